using System;
using System.Buffers.Text;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ETModel
{
    public static partial class Security
    {
        private static string s_KeyPath;

        private static byte[] s_Key;

        /// <summary>
        /// The text encrypted (AES, a new IV each time, before the cipher text) with the key of
        /// Data/Security.json ("Key64", 32 bytes in Base64), in URL-safe Base64: the charge server
        /// puts its address into an order's extend field this way, and the store callback brings
        /// it back to Decrypt64.
        /// </summary>
        public static string Encrypt64(string text)
        {
            using Aes aes = Aes.Create();
            aes.Key = GetKey();
            byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
            byte[] bytes = new byte[aes.IV.Length + cipher.Length];
            aes.IV.CopyTo(bytes, 0);
            cipher.CopyTo(bytes, aes.IV.Length);
            return Base64Url.EncodeToString(bytes);
        }

        /// <summary>
        /// The text of Encrypt64; a text that is not one of its results throws (FormatException,
        /// CryptographicException).
        /// </summary>
        public static string Decrypt64(string text)
        {
            byte[] bytes = Base64Url.DecodeFromChars(text ?? throw new FormatException("no text"));
            using Aes aes = Aes.Create();
            aes.Key = GetKey();
            int ivLength = aes.BlockSize / 8;
            if (bytes.Length <= ivLength)
                throw new FormatException("too short");
            byte[] plain = aes.DecryptCbc(bytes.AsSpan(ivLength), bytes.AsSpan(0, ivLength));
            return Encoding.UTF8.GetString(plain);
        }

        private static byte[] GetKey()
        {
            string path = Path.Combine(App.DataPath ?? "Data", "Security.json");
            if (s_Key == null || s_KeyPath != path)
            {
                s_Key = Convert.FromBase64String(DData.RestoreJson(File.ReadAllText(path)).QueryString("Key64"));
                s_KeyPath = path;
            }
            return s_Key;
        }
    }
}
