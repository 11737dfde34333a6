using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Common.Util
{
    /// <summary>
    /// Encrypts short secrets (stored passwords) into base64 text and back. AES-256 in CBC mode
    /// with a fresh random IV for every call, followed by an HMAC-SHA256 over IV and cipher text,
    /// so text this class did not produce is refused. The keys are fixed in the class.
    /// </summary>
    public static class Encrypter
    {
        private const int IvLength = 16;

        private const int MacLength = 32;

        private static readonly byte[] CipherKey = Convert.FromBase64String("zNgFlbn+X4u9WaO0sD2HYsnAzlhk/kbuGqI93H0yAJw=");

        private static readonly byte[] MacKey = Convert.FromBase64String("Oo0vCbVXj+by7JkOOqnXFFSWyKjbEeoSqDFFOe7Wmrs=");

        /// <summary>
        /// Encrypts the text (UTF-8) and returns it as base64: IV, cipher text, HMAC.
        /// </summary>
        public static string Encrypt(string plainText)
        {
            if (plainText == null)
            {
                throw new ArgumentNullException("plainText");
            }
            byte[] plain = Encoding.UTF8.GetBytes(plainText);
            using (Aes aes = CreateAes())
            {
                aes.GenerateIV();
                byte[] cipher;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                }
                using (var result = new MemoryStream())
                {
                    result.Write(aes.IV, 0, IvLength);
                    result.Write(cipher, 0, cipher.Length);
                    byte[] body = result.ToArray();
                    byte[] mac = ComputeMac(body, body.Length);
                    result.Write(mac, 0, mac.Length);
                    return Convert.ToBase64String(result.ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses <see cref="Encrypt"/>. Null or empty text (a secret never stored) gives an
        /// empty string. Any text that Encrypt did not produce throws: <see cref="FormatException"/>
        /// when it is not base64, <see cref="CryptographicException"/> otherwise.
        /// </summary>
        public static string Decrypt(string encryptedText)
        {
            if (string.IsNullOrEmpty(encryptedText))
            {
                return string.Empty;
            }
            byte[] data = Convert.FromBase64String(encryptedText.Trim());
            int bodyLength = data.Length - MacLength;
            if (bodyLength < IvLength + 16 || (bodyLength - IvLength) % 16 != 0)
            {
                throw new CryptographicException("暗号化された文字列ではありません。");
            }
            byte[] expected = ComputeMac(data, bodyLength);
            int diff = 0;
            for (int i = 0; i < MacLength; i++)
            {
                diff |= expected[i] ^ data[bodyLength + i];
            }
            if (diff != 0)
            {
                throw new CryptographicException("暗号化された文字列ではありません。");
            }

            using (Aes aes = CreateAes())
            {
                byte[] iv = new byte[IvLength];
                Array.Copy(data, 0, iv, 0, IvLength);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, IvLength, bodyLength - IvLength);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.KeySize = 256;
            aes.Key = CipherKey;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }

        private static byte[] ComputeMac(byte[] data, int length)
        {
            using (var hmac = new HMACSHA256(MacKey))
            {
                return hmac.ComputeHash(data, 0, length);
            }
        }
    }
}
