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
            23, 101, 7, 188, 54, 219, 3, 96, 141, 77, 12, 230, 65, 199, 38, 150,
            9, 247, 120, 33, 176, 88, 211, 45, 160, 2, 94, 133, 71, 254, 18, 207 };
        private static readonly byte[] Vector = {
            146, 64, 191, 11, 227, 99, 30, 172, 5, 238, 83, 117, 201, 40, 159, 26 };

        public string EncryptToString(string textValue)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(textValue);

            using (Aes aes = Aes.Create())
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(memoryStream, aes.CreateEncryptor(Key, Vector), CryptoStreamMode.Write))
                {
                    cs.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }
    }
}
