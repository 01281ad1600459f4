using System.Security.Cryptography;
using System.Text;

namespace ETModel
{
    /// <summary>
    /// Signatures of outside services' requests and callbacks.
    /// </summary>
    public static partial class Security
    {
        /// <summary>
        /// The MD5 of the text's UTF-8 bytes as 32 lowercase hex digits.
        /// </summary>
        public static string MD5(string text)
        {
            byte[] hash = System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text));
            return System.Convert.ToHexStringLower(hash);
        }
    }
}
