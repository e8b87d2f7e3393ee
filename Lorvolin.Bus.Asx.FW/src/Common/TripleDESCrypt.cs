/*
 * Encrypts text with Triple DES in CBC mode with PKCS7 padding, using a key that depends on the
 * current month. Encode turns UTF-8 text into URL-encoded cipher bytes. Decode takes the raw
 * cipher bytes and returns the UTF-8 text. Key and IV are recomputed on every access. The two hex
 * helpers convert between bytes and lowercase hex text.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Web;

namespace Lorvolin.Bus.Asx.FW.Common
{
	/// <summary>
	/// 暗号化補助クラス
	/// </summary>
	public sealed class TripleDESCrypt
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private TripleDESCrypt()
		{
		}

        /// <summary>
        /// 暗号化キー
        /// </summary>
        public static byte[] ENCRYPT_KEY
        {
            get
            {
                // 年月スタンプ
                byte[] key = Encoding.ASCII.GetBytes("YOUR_ENCRYPT_KEY" + DateTime.Now.ToString("yyyyMM"));
                // The key is built from fixed text plus the local year and month, hashed with
                // SHA-256, and cut to the first 24 of the 32 hash bytes to make a 192-bit key. As
                // a result, cipher text decodes only with the key of the month in which it was
                // made.
                byte[] retKey = new byte[24];
                SHA256Managed sha = new SHA256Managed();
                byte[] HashResult = sha.ComputeHash(key);
                for (int i = 0; i < 24; ++i)
                {
                    retKey[i] = HashResult[i];
                }
                return retKey;
            }
        }

		/// <summary>
		/// 暗号化ベクトル
		/// </summary>
		public static byte[] ENCRYPT_IV
		{
			get
			{
                // The IV is eight ASCII bytes, which is exactly one 64-bit block.
                return Encoding.ASCII.GetBytes("12345678");
			}
		}

		/// <summary>
		/// 暗号化
		/// </summary>
		/// <param name="plaintext">平文</param>
		/// <returns>byte</returns>
		public static string Encode(string plaintext)
		{
			// Null or empty input returns an empty string without any encryption.
			if( string.IsNullOrEmpty(plaintext) == true )
			{
				return "";
			}
			byte[] inpdata = Encoding.UTF8.GetBytes(plaintext);

            // 暗号化用プロバイダの取得
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            provider.BlockSize = 64;
            provider.KeySize = 192;
            provider.Mode = CipherMode.CBC;
            provider.Padding = PaddingMode.PKCS7;

            // 暗号化
            MemoryStream mem = new MemoryStream();
            CryptoStream cs = new CryptoStream(mem, provider.CreateEncryptor(ENCRYPT_KEY, ENCRYPT_IV), CryptoStreamMode.Write);
            cs.Write(inpdata, 0, inpdata.Length);
            cs.Close();

            byte[] encode = mem.ToArray();
            // The result is the URL-encoded form of the cipher bytes. Decode expects the raw
            // bytes, so the caller must reverse the URL encoding first.
            return HttpUtility.UrlEncode(encode);
		}

		/// <summary>
		/// 復号化
		/// </summary>
		/// <param name="cryptData">byte</param>
		/// <returns>文字列</returns>
		public static string Decode(byte[] cryptData)
		{
			// Null or empty input returns an empty string.
			if( cryptData == null || cryptData.Length == 0 )
			{
				return "";
			}

            // 復号化用プロバイダの取得
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            MemoryStream mem = new MemoryStream();
            // Decryption uses the key of the current month, taken fresh from ENCRYPT_KEY.
            CryptoStream cs = new CryptoStream(mem, provider.CreateDecryptor(ENCRYPT_KEY, ENCRYPT_IV), CryptoStreamMode.Write);
            provider.BlockSize = 64;
            provider.KeySize = 192;
            provider.Mode = CipherMode.CBC;
            provider.Padding = PaddingMode.PKCS7;

            // 復号化
            cs.Write(cryptData, 0, cryptData.Length);
            cs.Close();

            byte[] buf = mem.ToArray();

			// The bytes are decoded as UTF-8 to mirror the encoding step in Encode.
			return Encoding.UTF8.GetString(buf);
		}

        /// <summary>
        /// 16進数化
        /// </summary>
        /// <param name="aryQuery"></param>
        /// <returns></returns>
        private static string ArrayTorHexStrnig(byte[] aryQuery)
        {
            if (aryQuery == null || aryQuery.Length == 0)
            {
                return "";
            }
            StringBuilder stb = new StringBuilder();
            for (int i = 0; i < aryQuery.Length; ++i)
            {
                // Each byte becomes two lowercase hex digits. For example, 255 becomes "ff".
                stb.Append(string.Format("{0:x2}", aryQuery[i]));
            }
            return stb.ToString();
        }

        /// <summary>
        /// 16進数化された文字列をbyte配列に変換する
        /// </summary>
        /// <param name="sCyptData"></param>
        /// <returns></returns>
        private static byte[] HexStrnigToArray(string sCyptData)
        {
            if (string.IsNullOrEmpty(sCyptData))
            {
                return new byte[0];
            }
            // Each pair of characters becomes one byte, so an odd trailing character is dropped.
            // Text that is not valid hex throws FormatException.
            byte[] aryRet = new byte[sCyptData.Length / 2];
            for (int i = 0; i < aryRet.Length; ++i)
            {
                string sCyptedData = sCyptData.Substring(i * 2, 2);
                aryRet[i] = byte.Parse(sCyptedData, System.Globalization.NumberStyles.HexNumber);
            }
            return aryRet;
        }

    }
}
