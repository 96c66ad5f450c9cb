/*
 * Encrypts and decrypts strings with a Rijndael transform pair built in the constructor from the
 * class-wide Key and IV. Text is converted through UTF-8 and ciphertext through Base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TextSecurity
{
    internal sealed partial class RijndaelStringCipher
    {
        private static byte[] Key;
        private static byte[] IV;
        private ICryptoTransform _Encryptor;
        private ICryptoTransform _Decryptor;
        private Encoding _Encoding;

        public RijndaelStringCipher()
        {
            Core.Bootstrap.Warmup();
            InitializeInstance(this);
            RijndaelManaged rijndael = new RijndaelManaged();
            _Encryptor = rijndael.CreateEncryptor(Key, IV);
            _Decryptor = rijndael.CreateDecryptor(Key, IV);
            _Encoding = new UTF8Encoding();
        }

        internal string Encrypt(string text)
        {
            // Null or empty input gives an empty string, not an encrypted empty block.
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            return Convert.ToBase64String(EncryptBytes(_Encoding.GetBytes(text)));
        }

        internal string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            return _Encoding.GetString(DecryptBytes(Convert.FromBase64String(text)));
        }

        internal byte[] EncryptBytes(byte[] data)
        {
            return Transform(data, _Encryptor);
        }

        internal byte[] DecryptBytes(byte[] data)
        {
            return Transform(data, _Decryptor);
        }

        /// <summary>
        /// Disposing the CryptoStream writes the final padded block, so ToArray must come after the
        /// using block; ToArray still works on the closed MemoryStream. With the default PKCS7
        /// padding and 16-byte blocks, 20 input bytes come out as 32.
        /// </summary>
        internal byte[] Transform(byte[] data, ICryptoTransform transform)
        {
            MemoryStream memoryStream = new MemoryStream();
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
            {
                cryptoStream.Write(data, 0, data.Length);
            }

            return memoryStream.ToArray();
        }
    }
}
