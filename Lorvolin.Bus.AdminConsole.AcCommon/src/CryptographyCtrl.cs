/*
 * Turns strings into Triple DES ciphertext written as lower-case hex, and back again. StringToTDes
 * and TDesToString wrap Encode and Decode, which convert between hex text and bytes around Encrypt
 * and Decrypt. Both of those derive the key and the IV from the same key string through
 * GenerateKey, sized to the provider's 24-byte key and 8-byte IV, so the same string must be used
 * on both sides. Text is handled as UTF-16 bytes (Encoding.Unicode) in both directions. All
 * members are static and the constructor is private, so the class is never instantiated.
 */
using System;
using System.IO;
using System.Text;
using System.Security;
using System.Security.Cryptography;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 暗号化処理
    /// </summary>
    public class CryptographyCtrl
    {
        private CryptographyCtrl()
        {
        }

        #region <<<<<< Method (public) >>>>>>
        /// <summary>
        /// Unlike TDesToString, nothing is caught here: a null key or text throws
        /// ArgumentNullException from Encode.
        /// </summary>
        public static void StringToTDes(string inText, string strKey, ref string outText)
        {
            outText = "";
            outText = Encode(strKey, inText);
        }

        public static bool TDesToString(string inText, string strKey, ref string outText)
        {
            outText = "";
            
            // Null or empty input fails here, before Decode runs, with outText left empty.
            if (string.IsNullOrEmpty(inText)) return false;

            try
            {
                // Decode can throw for a null key, for non-hex characters or for ciphertext that
                // does not decrypt under this key; every such exception becomes a false return
                // with an empty outText.
                outText =  Decode(strKey, inText);
            }
            catch (Exception)
            {
                outText = "";
                return false;
            }

            return true;
        }

        #endregion

        #region <<<<<< Method (Encode/Decode) >>>>>>
        /// <summary> 
        /// 暗号化処理 
        /// </summary> 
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
            
            // 暗号化 
            byte[] secret = Encrypt(plaintext, key);

            StringBuilder retval = new StringBuilder();

            // バイナリ配列を16進文字列に変換する 
            for (int i = 0; i < secret.Length; i++)
            {
                // Each byte becomes exactly two lower-case hex digits, so 0x0A gives "0a" and the
                // output is twice the ciphertext length.
                retval.Append(String.Format("{0:x2}", Convert.ToInt16(secret[i])));
            }
            return retval.ToString();
        }

        /// <summary> 
        /// 暗号化された文字列を復号して元の文字列にする 
        /// </summary> 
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

            // Two hex characters make one byte, and the length is halved with integer division, so
            // an odd-length input drops its last character.
            byte[] cryptData = new byte[encryptedText.Length / 2];

            // バイナリ配列を２桁ずつ16進数値に変換する 
            for (int index = 0, i = 0; i < cryptData.Length; i++)
            {
                // ２桁取得する 
                string hexString = encryptedText.Substring(index, 2);
                index += 2;
                // A pair that is not hex throws FormatException, which TDesToString catches.
                cryptData[i] = Byte.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
            }
            // 復号 
            return Decrypt(cryptData, key);
        }

        /// <summary>
        /// 文字列の暗号化
        /// </summary>
        /// <param name="plaintext">暗号化する文字列</param>
        /// <param name="key">暗号化キー</param>
        /// <returns>暗号文字列</returns>
        public static byte[] Encrypt(string plaintext, string key)
        {
            // TripleDESCryptoServiceProviderクラス取得
            TripleDESCryptoServiceProvider triple_des = new TripleDESCryptoServiceProvider();
            
            // 共通鍵生成
            triple_des.Key = GenerateKey(key, triple_des.Key.Length);

            // 初期化ベクトル生成
            triple_des.IV = GenerateKey(key, triple_des.IV.Length);

            byte[] encrypted;
            MemoryStream memory_stream;
            CryptoStream crypt_stream;

            // Stringをバイト配列に変換
            byte[] data = Encoding.Unicode.GetBytes(plaintext);

            // Cryptstreamを介してMemorystreamを書き込む
            memory_stream = new MemoryStream();
            // With the provider's default CBC mode and PKCS7 padding the output is a whole number
            // of 8-byte blocks; for example "AB" is 4 UTF-16 bytes, padded to 8, which Encode
            // writes as 16 hex characters.
            crypt_stream  = new CryptoStream(memory_stream
            , triple_des.CreateEncryptor(triple_des.Key,triple_des.IV)
            , CryptoStreamMode.Write);
            crypt_stream.Write(data, 0, data.Length);
            // Closing the CryptoStream flushes the final padded block into memory_stream, so it
            // must come before ToArray.
            crypt_stream.Close();

            // バイト配列の取り出し
            encrypted = memory_stream.ToArray();

            // ストリームを閉じる
            memory_stream.Close();

            return encrypted;
        }

        /// <summary>
        /// バイト配列の暗号解読
        /// </summary>
        /// <param name="cryptData">暗号化されたバイト配列</param>
        /// <param name="key">共通鍵の元になる文字列</param>
        /// <returns>解読されたデータを含む文字列</returns>
        public static string Decrypt(byte[] cryptData, string key)
        {
            // A null array yields an empty string rather than an exception.
            if (null == cryptData) return string.Empty;

            // TripleDESCryptoServiceProviderクラス取得
            TripleDESCryptoServiceProvider triple_des = new TripleDESCryptoServiceProvider();

            // 共通鍵生成
            triple_des.Key = GenerateKey(key, triple_des.Key.Length);

            // 初期化ベクトル生成
            triple_des.IV = GenerateKey(key, triple_des.IV.Length);

            MemoryStream memory_stream = new MemoryStream();
            CryptoStream crypt_stream = new CryptoStream(memory_stream
            , triple_des.CreateDecryptor(triple_des.Key, triple_des.IV)
            , CryptoStreamMode.Write);
            crypt_stream.Write(cryptData, 0, cryptData.Length);
            // Padding is checked when the last block is flushed here, so a wrong key or damaged
            // data typically throws CryptographicException at this call.
            crypt_stream.Close();

            // バイト配列の取り出し
            byte[] decrypted = memory_stream.ToArray();
            memory_stream.Close();

            // バイト配列を文字列に変換する
            return Encoding.Unicode.GetString(decrypted);
        }

        /// <summary>
        /// DES暗号化の共通鍵生成
        /// </summary>
        /// <param name="keyString">文字列</param>
        /// <param name="len">長さ</param>
        /// <returns>生成された共通鍵</returns>
        public static byte[] GenerateKey(string keyString, int len)
        {
            // Null in gives null out; Encode and Decode reject a null key before it can reach
            // here.
            if (null == keyString) return null;

            byte[] key = new byte[len];

            // keyStringで鍵を初期化
            for (int i = 0; i < len; i++)
            {
                // The key string is repeated cyclically and each character is offset by its
                // position, keeping the low 8 bits; for "ab" the first four bytes are 97, 99, 99,
                // 101.
                key[i] = (byte)(keyString[i % keyString.Length] + i);
            }
 
            return key;
        }
        #endregion
    }
}
