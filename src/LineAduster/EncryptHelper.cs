/*
 * Turns strings into Base64 and back, and into an MD5 digest in hex. Every conversion goes through
 * Encoding.Default, so the bytes, and therefore the outputs, follow the platform's default text
 * encoding.
 */
using System;

namespace LineAduster
{
    public static class EncryptHelper
    {
        public static string Base64Encode(string source)
        {
            return Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(source));
        }

        public static string Base64Decode(string encoded)
        {
            return System.Text.Encoding.Default.GetString(Convert.FromBase64String(encoded));
        }

        public static string MD5(string source)
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(source));
            // Removing the dashes that BitConverter puts between bytes leaves 32 uppercase hex
            // digits.
            return BitConverter.ToString(retVal).Replace("-", "");
        }
    }
}
