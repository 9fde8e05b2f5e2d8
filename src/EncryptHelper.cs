using System;
using System.Security.Cryptography;
using System.Text;

namespace CommonHelper
{
    /// <summary>
    /// AES (CBC, PKCS7) over UTF-8 text with the program's own fixed key; the cipher text is Base64.
    /// </summary>
    public class EncryptHelper
    {
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("EleInvoicePrint.EncryptHelper"));
        private static readonly byte[] IV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("EleInvoicePrint.EncryptHelper"));

        public string AESEncrypt(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Returns "" for text that is not Base64 or was not encrypted with this key.
        /// </summary>
        public string AESDecrypt(string text)
        {
            try
            {
                using (Aes aes = Aes.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, IV))
                {
                    byte[] data = Convert.FromBase64String(text);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
