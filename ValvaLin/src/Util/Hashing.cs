using System.Security.Cryptography;
using System.Text;

namespace Garnero.Client.Common.Util
{
    /// <summary>
    /// Content hashes sent with artifacts: SHA-512 as lower-case hex. Text is hashed as UTF-8.
    /// </summary>
    public static class Hashing
    {
        public static string CalculateSHA512Hash(string text)
        {
            return CalculateSHA512Hash(Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        public static string CalculateSHA512Hash(byte[] data)
        {
            using (var sha = SHA512.Create())
            {
                var hash = sha.ComputeHash(data);
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
