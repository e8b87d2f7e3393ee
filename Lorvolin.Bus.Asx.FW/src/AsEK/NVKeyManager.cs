using System.Security.Cryptography;
using System.Text;

namespace Lorvolin.Bus.Asx.FW.AsEK
{
    /// <summary>
    /// 機器の暗号化応答（CgiSender の MAC 指定時）を復号するキー管理
    /// The key is made from the device's MAC address, the user name and the password; the IV
    /// from the key. Decrypt is AES-CBC with PKCS7 padding.
    /// </summary>
    public class NVKeyManager
    {
        /// <summary>
        /// 復号キーを作成する
        /// </summary>
        public byte[] MakeKey(string macAddress, string userName, string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(macAddress + userName + password));
            }
        }

        /// <summary>
        /// キーから初期化ベクタを作成する
        /// </summary>
        public byte[] makeIV(byte[] key)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(key);
            }
        }

        /// <summary>
        /// 受信データを復号する
        /// </summary>
        public byte[] Decrypt(byte[] data, byte[] iv, byte[] key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                using (ICryptoTransform transform = aes.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }
}
