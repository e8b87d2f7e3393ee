/*
 * Encrypts strings to lowercase hex and back with Triple DES. Both key and IV are derived from a
 * caller-supplied key string. Plaintext is taken as UTF-16 bytes, encrypted with the provider's
 * default mode and padding, and written as two hex digits per byte. Decode reverses each step, so
 * it needs the same key string that Encode used.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public sealed class TdesConverter
    {
        private TdesConverter()
        {
        }

        /// <summary>
        /// トリプルデス暗号化
        /// </summary>
        /// <param name="key"></param>
        /// <param name="plaintext"></param>
        /// <returns></returns>
        public static string Encode(string key, string plaintext)
        {
            // 引数チェック
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (plaintext == null)
            {
                throw new ArgumentNullException("plaintext");
            }

            // 文字列を暗号化してバイト配列に変換
            byte[] data = Encrypt(plaintext, key);

            // 暗号化された値は16進数で表記する
            StringBuilder cipherText = new StringBuilder();
            
            // 数値化
            for (int i = 0; i < data.Length; i++)
            {
                // ToInt16 widens the byte, and "x2" always gives two lowercase digits. For
                // example, 0x0A becomes "0a", so the hex text is twice the cipher length.
                cipherText.Append(string.Format(null, "{0:x2}", System.Convert.ToInt16(data[i])));
            }

            return cipherText.ToString();
        }

        /// <summary>
        /// トリプルデス復号化
        /// </summary>
        /// <param name="key"></param>
        /// <param name="encryptedText"></param>
        /// <returns></returns>
        public static string Decode(string key, string encryptedText)
        {
            // 引数チェック
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (encryptedText == null)
            {
                throw new ArgumentNullException("encryptedText");
            }

            // Each pair of characters becomes one byte, and an odd trailing character is ignored.
            // A pair that is not valid hex throws FormatException.
            byte[] data = new byte[encryptedText.Length / 2];
            int offset = 0;

            // バイト配列を作成
            for (int i = 0; i < data.Length; i++)
            {
                string element = encryptedText.Substring(offset, 2);
                offset += 2;
                data[i] = byte.Parse(element, System.Globalization.NumberStyles.HexNumber, null);
            }

            return Decrypt(data, key);
        }

        /// <summary>
        /// トリプルデス暗号化
        /// </summary>
        /// <param name="plaintext"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static byte[] Encrypt(string plaintext, string key)
        {
            TripleDESCryptoServiceProvider tripleDesCryptographer
                = new TripleDESCryptoServiceProvider();

            // 暗号化復号化に使用するキーのセット
            tripleDesCryptographer.Key = GenerateKey(key, tripleDesCryptographer.Key.Length);
            // The key fills the provider's key length, 24 bytes by default, and the IV fills 8
            // bytes. Both come from GenerateKey on the same string, so the IV equals the first 8
            // key bytes.
            tripleDesCryptographer.IV = GenerateKey(key, tripleDesCryptographer.IV.Length);

            // 暗号化処理
            byte[] data = Encoding.Unicode.GetBytes(plaintext);
            System.IO.MemoryStream memory = new System.IO.MemoryStream();
            CryptoStream cryptStream = new CryptoStream(memory,
                tripleDesCryptographer.CreateEncryptor(tripleDesCryptographer.Key, tripleDesCryptographer.IV),
                CryptoStreamMode.Write);
            cryptStream.Write(data, 0, data.Length);
            // Close flushes the final padded block, so ToArray must come after it. For example, 3
            // characters become 6 UTF-16 bytes, which pad to one 8-byte block and give 16 hex
            // digits.
            cryptStream.Close();

            // 暗号データをバイト配列に格納
            byte[] cipherText = memory.ToArray();
            memory.Close();

            return cipherText;
        }

        /// <summary>
        /// トリプルデス復号化
        /// </summary>
        /// <param name="cryptData"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string Decrypt(byte[] cryptData, string key)
        {
            TripleDESCryptoServiceProvider tripleDesCryptographer = new TripleDESCryptoServiceProvider();
            // 暗号化復号化に使用するキーのセット
            tripleDesCryptographer.Key = GenerateKey(key, tripleDesCryptographer.Key.Length);
            tripleDesCryptographer.IV = GenerateKey(key, tripleDesCryptographer.IV.Length);

            System.IO.MemoryStream memory = new System.IO.MemoryStream();
            CryptoStream cryptStream = new CryptoStream(memory,
                tripleDesCryptographer.CreateDecryptor(tripleDesCryptographer.Key, tripleDesCryptographer.IV),
                CryptoStreamMode.Write);
            cryptStream.Write(cryptData, 0, cryptData.Length);
            // With a wrong key or altered data, the padding check at Close usually fails and
            // throws CryptographicException.
            cryptStream.Close();

            byte[] plainData = memory.ToArray();
            memory.Close();

            // The bytes are decoded as UTF-16 to mirror the Encoding.Unicode step in Encrypt.
            return Encoding.Unicode.GetString(plainData);
        }

        /// <summary>
        /// キー生成
        /// </summary>
        /// <param name="keyString"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private static byte[] GenerateKey(string keyString, int len)
        {
            byte[] key = new byte[len];
            for (int i = 0; i < len; i++)
            {
                // Each output byte is the key character at i modulo the string length plus i,
                // truncated to a byte. For example, "ab" with len 3 gives 97, 99, 99. An empty
                // keyString makes the modulo divide by zero.
                key[i] = (byte)(keyString[i % keyString.Length] + i);
            }

            return key;
        }
    }
}
