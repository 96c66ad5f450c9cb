/*
 * Turns strings into Base64 ciphertext and back, using Rijndael with a fixed static key and IV.
 * The constructor builds one encryptor and one decryptor per instance. Encrypt and Decrypt then
 * wrap UTF-8 and Base64 conversion around TransformBytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Mailmerge4Act.Plugin.Classes
{
    public sealed class AESHelper
    {
        /// <summary>
        /// These are shared by all instances. A 32-byte key selects 256-bit AES.
        /// </summary>
        private static readonly byte[] key = new byte[32];
        private static readonly byte[] iv = new byte[16];
        ICryptoTransform _encryptorTransform;
        ICryptoTransform _decryptorTransform;
        UTF8Encoding _encoder;

        public AESHelper()
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            // RijndaelManaged defaults to a 128-bit block, CBC mode and PKCS7 padding. For
            // example, "Hello" (5 bytes) pads to one 16-byte block, which gives 24 Base64
            // characters.
            _encryptorTransform = rijndaelCipher.CreateEncryptor(key, iv);
            _decryptorTransform = rijndaelCipher.CreateDecryptor(key, iv);
            _encoder = new UTF8Encoding();
        }

        public string Encrypt(string unencrypted)
        {
            if (string.IsNullOrEmpty(unencrypted))
                return "";
            return Convert.ToBase64String(EncryptBytes(_encoder.GetBytes(unencrypted)));
        }

        public string Decrypt(string encrypted)
        {
            if (string.IsNullOrEmpty(encrypted))
                return "";
            // Bad Base64 throws FormatException. Ciphertext made with another key or IV normally
            // fails on its padding with CryptographicException.
            return _encoder.GetString(DecryptBytes(Convert.FromBase64String(encrypted)));
        }

        internal byte[] EncryptBytes(byte[] buffer)
        {
            return TransformBytes(buffer, _encryptorTransform);
        }

        internal byte[] DecryptBytes(byte[] buffer)
        {
            return TransformBytes(buffer, _decryptorTransform);
        }

        internal byte[] TransformBytes(byte[] buffer, ICryptoTransform transform)
        {
            MemoryStream memoryStream = new MemoryStream();
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
            {
                cryptoStream.Write(buffer, 0, buffer.Length);
            }
            return memoryStream.ToArray();
        }
    }
}
