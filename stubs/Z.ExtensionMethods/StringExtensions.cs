/*
 * Stand-in for the Z.ExtensionMethods package, which NuGet does not serve here: only the string
 * extensions the plug-in calls. EncryptRSA and DecryptRSA use a persisted RSA key container named
 * by the key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        public static string EncryptRSA(this string text, string key)
        {
            using var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key });
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key });
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }

        /// <summary>The text between the first before and the next after; empty when either is missing.</summary>
        public static string GetBetween(this string text, string before, string after)
        {
            int start = text.IndexOf(before, StringComparison.Ordinal);
            if (start < 0) return "";
            start += before.Length;
            int end = text.IndexOf(after, start, StringComparison.Ordinal);
            return end < 0 ? "" : text.Substring(start, end - start);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }
    }
}
