/*
 * Encrypts text with a fixed key and IV: the public Encrypt appends the current date, and the
 * private overload applies Rijndael and returns Base64 text.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Importer
{
    class Utils
    {
        #region Encryption

        private static byte[] arrKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static byte[] arrIV = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public static string Encrypt(string strRawData)
        {
            // The date is appended in month-day-year format after a semicolon, so the same input
            // gives different ciphertext on different days.
            strRawData += ";" + DateTime.Now.ToString("MM-dd-yyyy");
            return Encrypt(strRawData, arrKey, arrIV);
        }

        /// <summary>
        /// A 128-bit key and block in CBC mode with PKCS7 padding is AES-128, so the UTF-8 bytes
        /// are padded to a multiple of 16 and 5 input bytes become 16 before Base64 encoding.
        /// </summary>
        private static string Encrypt(string text, byte[] arrKey, byte[] arrIV)
        {
            RijndaelManaged cipher = new RijndaelManaged();
            cipher.Mode = CipherMode.CBC;
            cipher.Padding = PaddingMode.PKCS7;
            cipher.KeySize = 128;
            cipher.BlockSize = 128;
            cipher.Key = arrKey;
            cipher.IV = arrIV;
            ICryptoTransform encryptor = cipher.CreateEncryptor();
            byte[] array = System.Text.Encoding.UTF8.GetBytes(text);
            byte[] arrEncryptedData = encryptor.TransformFinalBlock(array, 0, array.Length);
            string strEncryptedData = Convert.ToBase64String(arrEncryptedData);
            return strEncryptedData;
        }
        #endregion
    }
}
