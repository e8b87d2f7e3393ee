using System;
using System.Security.Cryptography;
using System.Text;

namespace Lorvolin.Bus.Asx.FW.AsEK
{
    /// <summary>
    /// 暗号化キー管理（ユーザーDBの ATTACH KEY、プラグイン情報の暗号化に使うキー）
    /// The key is the same in every process and on every machine, so databases and registry
    /// values written by one program can be read by the others.
    /// </summary>
    public class AsEKManager
    {
        private const string KEY_SOURCE = "Lorvolin.Bus.Asx.FW.AsEK";

        /// <summary>
        /// 暗号化キーを取得する
        /// </summary>
        /// <returns>暗号化キー（16進文字列）</returns>
        public string getAsEK()
        {
            using (SHA256 sha = SHA256.Create())
            {
                return AESConverter.ToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(KEY_SOURCE)));
            }
        }
    }

    /// <summary>
    /// AES暗号化・復号化（結果は16進文字列）
    /// The IV comes from the key, so the same key and text always give the same cipher text
    /// (RegistryPlugin finds a value by encrypting its name again).
    /// </summary>
    public static class AESConverter
    {
        public static string Encode(string key, string plaintext)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (plaintext == null)
            {
                throw new ArgumentNullException("plaintext");
            }
            byte[] data = Encoding.UTF8.GetBytes(plaintext);
            using (Aes aes = Create(key))
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                return ToHex(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decode(string key, string encryptedText)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (encryptedText == null)
            {
                throw new ArgumentNullException("encryptedText");
            }
            byte[] data = new byte[encryptedText.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = byte.Parse(encryptedText.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null);
            }
            using (Aes aes = Create(key))
            using (ICryptoTransform transform = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes Create(string key)
        {
            Aes aes = Aes.Create();
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            using (SHA256 sha = SHA256.Create())
            using (MD5 md5 = MD5.Create())
            {
                aes.Key = sha.ComputeHash(keyBytes);
                aes.IV = md5.ComputeHash(keyBytes);
            }
            return aes;
        }

        internal static string ToHex(byte[] data)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                text.Append(data[i].ToString("x2", null));
            }
            return text.ToString();
        }
    }
}
