/*
 * Turns a string into URL-safe Base64 of a random IV, the AES ciphertext and a truncated
 * HMAC-SHA256 tag, and reverses it. Encrypt and Decrypt share the one Key derived once at type
 * load, which serves both the cipher and the tag, and Decrypt checks the tag before decrypting.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CALDARIO.Common
{
    /// <summary>
    /// Packs a short text (credentials, a reset token) into a URL-safe string and back. The text
    /// is AES-encrypted under the program's fixed key and sealed with an HMAC, so Decrypt gives ""
    /// for anything this class did not encrypt.
    /// </summary>
    public static class SuperLightEncrypt
    {
        /// <summary>
        /// SHA-256 gives 32 bytes, so Aes runs with a 256-bit key, the same on every run.
        /// </summary>
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("CALDARIO.Common.SuperLightEncrypt"));
        private const int IvLength = 16;
        /// <summary>
        /// HMAC-SHA256 yields 32 bytes; only the first 16 are kept and appended.
        /// </summary>
        private const int MacLength = 16;

        public static string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                // A fresh IV per call, so the same text encrypts to a different string each time.
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                byte[] cipher;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                byte[] body = aes.IV.Concat(cipher).ToArray();
                // Layout is IV, ciphertext, tag; a 5-byte text pads to one 16-byte block, giving
                // 16+16+16 = 48 bytes and 64 Base64 characters.
                return Convert.ToBase64String(body.Concat(Mac(body)).ToArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }

        public static string Decrypt(string encrypted)
        {
            try
            {
                string base64 = (encrypted ?? "").Trim().Replace('-', '+').Replace('_', '/');
                // Restores the padding removed by Encrypt: 43 characters get (4 - 3) % 4 = 1 '=',
                // 44 get none.
                byte[] data = Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
                // 48 bytes is the least Encrypt can produce, since padding always leaves at least
                // one cipher block.
                if (data.Length < IvLength + MacLength + 16)
                    return "";
                byte[] body = data.Take(data.Length - MacLength).ToArray();
                // Any changed byte in the IV or ciphertext alters the tag, so such input gives ""
                // without decrypting.
                if (!Mac(body).SequenceEqual(data.Skip(body.Length)))
                    return "";
                using (Aes aes = Aes.Create())
                {
                    aes.Key = Key;
                    aes.IV = body.Take(IvLength).ToArray();
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                        return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(body, IvLength, body.Length - IvLength));
                }
            }
            catch (FormatException)
            {
                // Text that is not Base64 after the character swaps ends here.
                return "";
            }
            catch (CryptographicException)
            {
                // A padding failure during decryption ends here.
                return "";
            }
        }

        private static byte[] Mac(byte[] body)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Key))
                return hmac.ComputeHash(body).Take(MacLength).ToArray();
        }
    }
}
