using System.Text.RegularExpressions;

namespace Garnero.Client.Common.Util
{
    public static class Validation
    {
        private static readonly Regex EmailRegex =
            new Regex(@"^[^@\s""<>()\[\],;:]+@[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?(?:\.[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?)+$", RegexOptions.Compiled);

        /// <summary>
        /// True for a plain SMTP address such as "a.b@example.com". Exchange legacy DNs
        /// ("/O=ORG/OU=...") and display names are not addresses and fail.
        /// </summary>
        public static bool TestEmailRegex(string address)
        {
            return !string.IsNullOrWhiteSpace(address) && EmailRegex.IsMatch(address.Trim());
        }
    }
}
