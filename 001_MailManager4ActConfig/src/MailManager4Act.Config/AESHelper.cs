using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;

namespace MailManager4Act.Config
{
    /// <summary>
    /// Encrypts and decrypts strings with one key and IV shared by every instance. The output is
    /// Base64, so it can be stored in text settings.
    /// </summary>
    public sealed class AESHelper
    {
        // placeholder: supply the 256-bit key
        private static readonly byte[] _rgbK = new byte[32];
        // placeholder: supply the 128-bit IV
        private static readonly byte[] _rgbIV = new byte[16];
        private readonly ICryptoTransform _encryptorTransform, _decryptorTransform;
        private readonly UTF8Encoding _encoding;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AESHelper()
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            // Both transforms are built once here and reused for every call on this instance.
            this._encryptorTransform = rijndael.CreateEncryptor(_rgbK, _rgbIV);
            this._decryptorTransform = rijndael.CreateDecryptor(_rgbK, _rgbIV);
            this._encoding = new UTF8Encoding();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Encrypt(string unencrypted)
        {
            // Null and empty both give an empty string, so a null value comes back as "" after a
            // round trip.
            if (string.IsNullOrEmpty(unencrypted))
            {
                return "";
            }
            return Convert.ToBase64String(EncryptBytes(this._encoding.GetBytes(unencrypted)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Decrypt(string encrypted)
        {
            if (string.IsNullOrEmpty(encrypted))
            {
                return "";
            }
            // Throws FormatException on input that is not Base64, and can throw
            // CryptographicException on data not made with this key and IV.
            return this._encoding.GetString(DecryptBytes(Convert.FromBase64String(encrypted)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal byte[] EncryptBytes(byte[] data)
        {
            return Transform(data, this._encryptorTransform);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal byte[] DecryptBytes(byte[] data)
        {
            return Transform(data, this._decryptorTransform);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal byte[] Transform(byte[] data, ICryptoTransform transform)
        {
            // Disposing the CryptoStream flushes the final padded block into the MemoryStream, so
            // ToArray must come after the dispose or the last block is lost.
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
            try
            {
                cryptoStream.Write(data, 0, data.Length);
            }
            finally
            {
                if (cryptoStream != null)
                    cryptoStream.Dispose();
            }
            return memoryStream.ToArray();
        }
	}
}
