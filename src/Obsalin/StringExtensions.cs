using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringExtensions
    {
        public static string Left(this string s, int n) => s.Substring(0, Math.Min(n, s.Length));

        public static string Right(this string s, int n) => s.Substring(s.Length - Math.Min(n, s.Length));

        /// <summary>
        /// The text after the first start up to the next end; "" where either is missing.
        /// </summary>
        public static string GetBetween(this string s, string start, string end)
        {
            int from = s.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            int to = s.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : s.Substring(from, to - from);
        }

        public static string[] Split(this string s, string separator, StringSplitOptions options) => s.Split(new[] { separator }, options);

        public static string EncryptRSA(this string s, string key)
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(s), false));
        }

        public static string DecryptRSA(this string s, string key)
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), false));
        }

        /// <summary>
        /// An XML key, or for an empty key the program's own key pair, kept in a named key container.
        /// </summary>
        static RSACryptoServiceProvider Rsa(string key)
        {
            if (key != "")
            {
                var rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString(key);
                return rsa;
            }
            return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Obsalin" });
        }
    }
}
