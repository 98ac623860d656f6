/*
 * Encrypt and Decrypt are inverses that share one static key, the 32-byte SHA-256 hash of a fixed
 * phrase. AES therefore runs with a 256-bit key in its default CBC mode with PKCS7 padding. Every
 * Encrypt call draws a fresh IV, so the same text gives a different result each time. Decrypt
 * reads the IV back from the first block-sized bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace UpdaterInstaller.Common
{
    /// <summary>
    /// Encrypts the values this program stores (registry settings, API credentials in the
    /// database) with AES; the random IV is kept in front of the cipher text, all in Base64.
    /// </summary>
    public static class SecurityHandler
    {
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("SelviNix settings"));

        public static string Encrypt(string plainText)
        {
            // Null and empty both give an empty string, and Decrypt maps empty back to empty, so
            // null does not round-trip.
            if (string.IsNullOrEmpty(plainText))
                return string.Empty;

            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(Key, aes.IV))
            {
                byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                byte[] cipherBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                // For example, "hello" is 5 bytes, which pad to one 16-byte block. Adding the
                // 16-byte IV gives 32 bytes, which is 44 Base64 characters.
                byte[] result = new byte[aes.IV.Length + cipherBytes.Length];
                aes.IV.CopyTo(result, 0);
                cipherBytes.CopyTo(result, aes.IV.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;

            // Input that is not valid Base64 throws a FormatException here.
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, iv))
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
                }
            }
        }
    }
}
