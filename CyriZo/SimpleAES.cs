/*
 * Turns a string into Base64 AES ciphertext using a 32-byte key and a 16-byte IV fixed in the
 * class, so equal input always gives equal output. The text goes to UTF-8 bytes, through an
 * encrypting CryptoStream into memory, and then to Base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CyriZo
{
    // Encrypts the SMB authorization message with AES so the ALNORIO can store it as text.
    public class SimpleAES
    {
        private static readonly byte[] Key = {
            241, 176, 59, 71, 65, 79, 130, 134, 225, 235, 248, 167, 93, 191, 118, 199,
            147, 130, 163, 189, 37, 180, 102, 4, 254, 154, 126, 246, 164, 176, 99, 66 };
        private static readonly byte[] Vector = {
            253, 13, 201, 71, 129, 56, 131, 162, 112, 1, 230, 127, 91, 7, 117, 188 };

        public string EncryptToString(string textValue)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(textValue);

            using (Aes aes = Aes.Create())
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The CryptoStream must be disposed before ToArray, because disposing writes the
                // final padded block.
                using (CryptoStream cs = new CryptoStream(memoryStream, aes.CreateEncryptor(Key, Vector), CryptoStreamMode.Write))
                {
                    cs.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }
    }
}
