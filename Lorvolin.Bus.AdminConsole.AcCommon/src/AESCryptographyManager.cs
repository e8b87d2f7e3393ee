/*
 * Encrypts and decrypts strings with AES using a 256-bit key, a 128-bit block, CBC mode and PKCS7
 * padding, and carries ciphertext as Base64 text. An instance holds an index into the embedded
 * password table, and its Encode and Decode pass that password to the static EncryptStringAES and
 * DecryptStringAES. Both static methods rebuild the key and IV through CreateCommonKey with a
 * fixed salt and iteration count. The same password therefore always yields the same key and IV,
 * so text encrypted under one password decrypts under that same password alone.
 */
using System;
using System.Text;

using System.Security.Cryptography;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    public class AESCryptographyManager
    {
        /// <summary>
        /// The ordinals 0, 1 and 2 are positions in m_KeyString, so adding or reordering members
        /// must keep both lists aligned.
        /// </summary>
        public enum KeyID
        {
            BootAdmin = 0,
            FirmVerUpTmp,
            Authentication,
        };
        /// <summary>
        /// Shared by every instance; Encode and Decode read the entry at m_KeyID, so this order
        /// defines which password each KeyID selects.
        /// </summary>
        private static string[] m_KeyString =
        {
            "BOOTADMIN_KEY_PLACEHOLDER",
            "FIRMVERUPTMP_KEY_PLACEHOLDER",
            "AUTHENTICATION_KEY_PLACEHOLDER",
        };
        private int m_KeyID;

        /// <summary>
        /// The index is stored without a range check; a value outside 0..2 surfaces only later, as
        /// an IndexOutOfRangeException from Encode or Decode.
        /// </summary>
        public AESCryptographyManager(int keyID)
        {
            m_KeyID = keyID;
        }

        // 暗号化
        public string Encode(string plaintext)
        {
            if (plaintext == null)
            {
                throw new ArgumentNullException("plaintext");
            }

            // Only null is rejected here, so an empty string encrypts to one full padding block of
            // 16 bytes, which is 24 Base64 characters.
            return EncryptStringAES(m_KeyString[m_KeyID], plaintext);
        }
        
        // 暗号化：静的メソッド
        public static string EncryptStringAES(string password, string encryptingString)
        {
            // 引数の詳細チェック
            if (String.IsNullOrWhiteSpace(password) == true)
            {
                // A password that is empty or only whitespace also lands here, so callers see
                // ArgumentNullException rather than ArgumentException.
                throw new ArgumentNullException("password");
            }

            if (encryptingString == null)
            {
                throw new ArgumentNullException("encryptingString");
            }

            // インスタンス作成
            AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider();
            // These four settings must match DecryptStringAES exactly, or decryption fails or
            // returns garbage.
            aesProvider.KeySize = 256;
            aesProvider.BlockSize = 128;
            aesProvider.Mode = CipherMode.CBC;
            aesProvider.Padding = PaddingMode.PKCS7;

            // 共通鍵、初期化ベクトル作成
            byte[] key = null;
            byte[] iv = null;
            // KeySize 256 and BlockSize 128 make CreateCommonKey return a 32-byte key and a
            // 16-byte IV, the sizes that the Key and IV setters accept here.
            CreateCommonKey(password, aesProvider.KeySize, ref key, aesProvider.BlockSize, ref iv);
            aesProvider.Key = key;
            aesProvider.IV = iv;

            // 暗号化対象文字列を、UTF-8に変換して暗号化する
            byte[] srcByte = Encoding.UTF8.GetBytes(encryptingString);
            // PKCS7 always adds 1 to 16 bytes, so "abc" (3 UTF-8 bytes) becomes 16 bytes of
            // ciphertext and 24 Base64 characters, and a 16-byte input becomes 32.
            return (Convert.ToBase64String(aesProvider.CreateEncryptor().TransformFinalBlock(srcByte, 0, srcByte.Length)));
        }

        // 復号化
        public string Decode(string encryptedText)
        {
            if (encryptedText == null)
            {
                throw new ArgumentNullException("encryptedText");
            }

            // An empty or whitespace string passes this null check but is rejected inside
            // DecryptStringAES.
            return DecryptStringAES(m_KeyString[m_KeyID], encryptedText);
        }
        
        // 復号化：静的メソッド
        public static string DecryptStringAES(string password, string dencryptingString)
        {
            // 引数の詳細チェック
            if (String.IsNullOrWhiteSpace(dencryptingString))
            {
                // The ciphertext is checked before the password here, the reverse of
                // EncryptStringAES, so with both invalid the exception names dencryptingString.
                throw new ArgumentNullException("dencryptingString");
            }

            if (String.IsNullOrWhiteSpace(password))
            {
                throw new ArgumentNullException("password");
            }

            // インスタンス作成
            AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider();
            aesProvider.KeySize = 256;
            aesProvider.BlockSize = 128;
            aesProvider.Mode = CipherMode.CBC;
            aesProvider.Padding = PaddingMode.PKCS7;

            // 共通鍵、初期化ベクトル作成
            byte[] key = null;
            byte[] iv = null;
            CreateCommonKey(password, aesProvider.KeySize, ref key, aesProvider.BlockSize, ref iv);
            aesProvider.Key = key;
            aesProvider.IV = iv;

            // 復号化処理
            byte[] srcByte = Convert.FromBase64String(dencryptingString);
            byte[] dstByte = aesProvider.CreateDecryptor().TransformFinalBlock(srcByte, 0, srcByte.Length);

            return Encoding.UTF8.GetString(dstByte);
        }

        // 共通鍵、初期化ベクトル作成
        private static void CreateCommonKey(string password, int keySize, ref byte[] key, int blockSize, ref byte[] iv)
        {
            // The salt is constant, which keeps the derived key and IV identical across calls;
            // changing it makes all earlier ciphertext undecryptable.
            byte[] salt = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");  // solt
            var safePassword = new Rfc2898DeriveBytes(password, salt);  // password,solt
            // The count has to be set before the first GetBytes call, since the bytes are derived
            // at that point.
            safePassword.IterationCount = 1000;				// 疑似乱数反復数

            // Successive GetBytes calls continue a single derived stream, so the key is its first
            // 32 bytes and the IV its next 16; swapping these two lines changes both values and
            // breaks existing ciphertext.
            key = safePassword.GetBytes(keySize / 8);		// key
            iv = safePassword.GetBytes(blockSize / 8);		// iv
        }
    }
}
