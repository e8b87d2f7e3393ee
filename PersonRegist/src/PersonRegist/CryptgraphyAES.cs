/*
 * Decrypts data laid out as a 16-byte AES IV followed by AES-256-CBC ciphertext with PKCS7
 * padding, using the UTF-8 bytes of a key string as the AES key. Four entry points accept a byte
 * array, a Base64 string or a MemoryStream. Each one splits off the leading IV, passes the rest to
 * a decrypting CryptoStream and collects the plaintext. Three of them get their configured
 * provider from GetAesCryptoServiceProviderBase and return the input itself when decryption
 * throws. In every overload, input no longer than one IV is passed back untouched, and null input
 * yields null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PersonRegist
{
    /// <summary>
    /// 連携情報暗号化処理クラス
    /// </summary>
    class CryptgraphyAES
    {
        #region 定数定義
        #endregion

        #region メンバ定数 byte
        #endregion

        #region メンバ定数 Int32
        #endregion

        #region メンバ定数 UInt32
        #endregion

        #region メンバ定数 Int16
        #endregion

        #region メンバ定数 string
        #endregion

        #region メンバ定数 その他
        #endregion

        #region メンバ変数 byte
        #endregion

        #region メンバ変数 Int32
        /// <summary>
        /// Chunk size for the loops that drain a CryptoStream; any positive value gives the same
        /// output and only changes how many Read calls are made.
        /// </summary>
        private const Int32 buf_siz = 1024;   // 読込バッファサイズ
        #endregion

        #region メンバ変数 UInt32
        #endregion

        #region メンバ変数 Int16
        #endregion

        #region メンバ変数 string
        #endregion

        #region メンバ変数 その他
        #endregion

        #region メソッド群(byte)

        /// <summary>
        /// 復号化（byte[]）
        /// </summary>
        /// <param name="src"></param>
        /// <param name="key"></param>
        /// <returns>復号化したバイト配列</returns>
        public static Byte[] Decrypt(Byte[] src, string key)
        {
            // Stays null only when src is null; this overload has no try/catch, so a bad key or
            // corrupt padding throws to the caller.
            Byte[] result = null;

            if (src != null)
            {
                using (AesCryptoServiceProvider provider = new AesCryptoServiceProvider())
                {
                    // An input of 16 bytes or fewer holds at most the IV and no ciphertext block,
                    // so it is handed back as is rather than decrypted.
                    if (src.Length <= 16)
                    {
                        return src;
                    }

                    //初期化
                    provider.BlockSize = 128;
                    // KeySize is set before Key; the Key setter then takes the UTF-8 bytes of key,
                    // and a byte count that is not a valid AES key length makes it throw.
                    provider.KeySize = 256;
                    provider.Mode = CipherMode.CBC;
                    provider.Padding = PaddingMode.PKCS7;

                    //鍵の設定・取得
                    provider.Key = Encoding.UTF8.GetBytes(key);

                    //先頭部分からIVサイズ分のデータをIVに入力する
                    byte[] iv = new byte[provider.IV.Length];
                    // The first 16 bytes of src are the IV, e.g. for a 48-byte src bytes 0–15
                    // become the IV and bytes 16–47 the ciphertext.
                    Array.Copy(src, iv, iv.Length);
                    provider.IV = iv;

                    using (ICryptoTransform transform = provider.CreateDecryptor())
                    {
                        // Wraps only the ciphertext part of src without copying it, so this
                        // stream's Length is the count, 32 in the 48-byte example.
                        using (MemoryStream secret = new MemoryStream(src, iv.Length, src.Length - iv.Length))
                        {
                            //secretに書いてあるストリームを指定して(CryptoStreamMode.Read)
                            using (CryptoStream crypt = new CryptoStream(secret, transform, CryptoStreamMode.Read))
                            {
                                // PKCS7 unpadding only removes bytes, so the ciphertext length
                                // bounds the plaintext: 32 ciphertext bytes decrypt to between 16
                                // and 31 bytes.
                                result = new Byte[secret.Length];

                                // Shrinks the buffer to the byte count the single Read reported,
                                // e.g. from 32 to 20 for a 20-byte plaintext.
                                Array.Resize(ref result, crypt.Read(result, 0, result.Length));

                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region メソッド群(string)

        /// <summary>
        /// 復号化（文字列）
        /// </summary>
        /// <param name="src"></param>
        /// <param name="key"></param>
        /// <returns>復号化した文字列</returns>
        public static string Decrypt(string src, string key)
        {
            if (src != null)
            {
                try
                {
                    // Any failure in this block, including a non-Base64 src or a key of invalid
                    // length, lands in the catch below and returns src.
                    using (AesCryptoServiceProvider aes = GetAesCryptoServiceProviderBase(Encoding.UTF8.GetBytes(key)))
                    {
                        using (MemoryStream secret = new MemoryStream(Convert.FromBase64String(src)))
                        {
                            // Decoded data no longer than the IV carries no ciphertext, so the
                            // original Base64 text is returned rather than the decoded bytes.
                            if (secret.Length <= aes.IV.Length)
                            {
                                return src;
                            }

                            //先頭部分からIVサイズ分のデータをIVに入力する
                            byte[] iv = new byte[aes.IV.Length];
                            // Reading the IV advances secret to offset 16, which is where the
                            // CryptoStream then starts reading ciphertext.
                            secret.Read(iv, 0, iv.Length);
                            aes.IV = iv;

                            using (ICryptoTransform transform = aes.CreateDecryptor())
                            {
                                //secretに書いてあるストリームを指定して(CryptoStreamMode.Read)
                                using (CryptoStream crypt = new CryptoStream(secret, transform, CryptoStreamMode.Read))
                                {
                                    using (StreamReader sr = new StreamReader(crypt))
                                    {
                                        // StreamReader decodes the plaintext as UTF-8 by default,
                                        // honouring a byte order mark if one is present.
                                        return sr.ReadToEnd();
                                    }

                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Bad Base64, a wrong key and padding errors all end here, so the caller can't
                    // tell an undecryptable value from plaintext that equals src.
                    return src;
                }
            }
            return null;
        }
        #endregion

        #region メソッド群(MemoryStream)
        /// <summary>
        /// 復号化（MemoryStream）
        /// </summary>
        /// <param name="src"></param>
        /// <param name="key"></param>
        /// <returns>復号化した文字列のMemoryStream</returns>
        public static MemoryStream Decrypt(MemoryStream src, string key)
        {
            if (src != null)
            {
                try
                {
                    using (AesCryptoServiceProvider aes = GetAesCryptoServiceProviderBase(Encoding.UTF8.GetBytes(key)))
                    {
                        // Rewinds first, so the IV is always taken from the stream's start
                        // whatever position the caller left it at.
                        src.Position = 0;
                        if (src.Length <= aes.IV.Length)
                        {
                            // Returns the same instance, left at position 0.
                            return src;
                        }

                        //先頭部分からIVサイズ分のデータをIVに入力する
                        byte[] iv = new byte[aes.IV.Length];
                        src.Read(iv, 0, iv.Length);
                        aes.IV = iv;

                        // Disposing the CryptoStream below also closes src by default, so src
                        // can't be read again after a successful call.
                        using (ICryptoTransform transform = aes.CreateDecryptor())
                        {
                            //srcに書いてあるストリームを指定して(CryptoStreamMode.Read)
                            using (CryptoStream crypt = new CryptoStream(src, transform, CryptoStreamMode.Read))
                            {
                                // The result belongs to the caller and is left positioned at its
                                // end after the writes, so it must be rewound before reading.
                                MemoryStream mem = new MemoryStream();
                                byte[] readBuff = new byte[buf_siz];
                                int readSiz = 0;

                                do
                                {
                                    // Read returns 0 only at the end of the decrypted data, which
                                    // ends the loop; padding is checked when the last block is
                                    // read, so a wrong key or corrupt tail throws here.
                                    readSiz = crypt.Read(readBuff, 0, readBuff.Length);
                                    if (readSiz > 0)
                                    {
                                        mem.Write(readBuff, 0, readSiz);
                                    }
                                }
                                while (readSiz > 0);

                                return mem;
                            }
                        }

                    }
                }
                catch (Exception)
                {
                    // ToArray copies src's whole contents from its start and still works on a
                    // closed MemoryStream, so the fallback is a fresh stream at position 0 holding
                    // the original bytes.
                    return new MemoryStream(src.ToArray());
                }
            }
            return null;
        }
        #endregion

        #region メソッド群(byte)
        /// <summary>
        /// 復号化（byte[]）
        /// </summary>
        /// <param name="src"></param>
        /// <param name="key"></param>
        /// <returns>復号化したバイト配列</returns>
        public static Byte[] Decrypt2(Byte[] src, string key)
        {
            // Same layout as the byte-array Decrypt, but reads the plaintext in 1024-byte chunks
            // until none remain, and returns src instead of throwing on any failure.
            if (src != null)
            {
                try
                {
                    using (AesCryptoServiceProvider aes = GetAesCryptoServiceProviderBase(Encoding.UTF8.GetBytes(key)))
                    {
                        using (MemoryStream secret = new MemoryStream(src))
                        {
                            if (secret.Length <= aes.IV.Length)
                            {
                                return src;
                            }

                            //先頭部分からIVサイズ分のデータをIVに入力する
                            byte[] iv = new byte[aes.IV.Length];
                            secret.Read(iv, 0, iv.Length);
                            aes.IV = iv;

                            using (ICryptoTransform transform = aes.CreateDecryptor())
                            {
                                //secretに書いてあるストリームを指定して(CryptoStreamMode.Read)
                                using (CryptoStream crypt = new CryptoStream(secret, transform, CryptoStreamMode.Read))
                                {
                                    using (MemoryStream mem = new MemoryStream())
                                    {
                                        byte[] readBuff = new byte[buf_siz];
                                        int readSiz = 0;

                                        do
                                        {
                                            readSiz = crypt.Read(readBuff, 0, readBuff.Length);
                                            if (readSiz > 0)
                                            {
                                                mem.Write(readBuff, 0, readSiz);
                                            }
                                        }
                                        while (readSiz > 0);

                                        // ToArray returns exactly the bytes written, so no
                                        // trimming is needed here.
                                        return mem.ToArray();
                                    }

                                }
                            }
                        }
                    }
                }
                catch
                {
                    // The same array instance is returned, not a copy.
                    return src;
                }
            }
            return null;
        }
        #endregion

        #region メソッド群(共通)
        /// <summary>
        /// Returns a new provider configured for CBC, PKCS7 and the given key; the caller owns and
        /// disposes it, and sets the IV from each input's first 16 bytes.
        /// </summary>
        private static AesCryptoServiceProvider GetAesCryptoServiceProviderBase(byte[] key)
        {
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 256;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = key;
            return aes;
        }
        #endregion
    }
}
