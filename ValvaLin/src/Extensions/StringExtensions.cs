/*
 * Extension forms of string.IsNullOrEmpty and its negation. They work on a null reference, because
 * an extension call passes null through as the argument.
 */
namespace ValvaLin.Extensions
{
    public static class StringExtensions
    {
        public static bool IsNotNullOrEmpty(this string @this)
        {
            return !string.IsNullOrEmpty(@this);
        }

        public static bool IsNullOrEmpty(this string @this)
        {
            return string.IsNullOrEmpty(@this);
        }

    }
}
