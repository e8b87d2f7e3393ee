// Stand-in for the outside Blowfish helper (BlowFishCS.BlowFish) with which 048's JsonUtil.SetCheckKey
// turns the client's MAC address into the face server's check_key. The cipher itself is
// BouncyCastle's Blowfish (the served BouncyCastle.Cryptography package): CBC with a random IV,
// zero-padded to whole blocks; the text returned is the IV followed by the cipher text, in hex.
using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

namespace BlowFishCS
{
    public class BlowFish
    {
        private readonly byte[] key;

        /// <param name="key">The key: hex digits when it is written so, else its UTF-8 bytes.</param>
        public BlowFish(string key)
        {
            this.key = IsHex(key) ? FromHex(key) : Encoding.UTF8.GetBytes(key);
        }

        public BlowFish(byte[] key)
        {
            this.key = (byte[])key.Clone();
        }

        public string Encrypt_CBC(string plainText)
        {
            byte[] iv = new byte[8];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(iv);
            byte[] data = Encoding.UTF8.GetBytes(plainText);
            byte[] padded = new byte[(data.Length + 7) / 8 * 8];
            Buffer.BlockCopy(data, 0, padded, 0, data.Length);
            byte[] output = Run(true, iv, padded);
            return ToHex(iv) + ToHex(output);
        }

        public string Decrypt_CBC(string cipherText)
        {
            byte[] all = FromHex(cipherText);
            byte[] iv = new byte[8];
            Buffer.BlockCopy(all, 0, iv, 0, 8);
            byte[] body = new byte[all.Length - 8];
            Buffer.BlockCopy(all, 8, body, 0, body.Length);
            return Encoding.UTF8.GetString(Run(false, iv, body)).TrimEnd('\0');
        }

        private byte[] Run(bool encrypt, byte[] iv, byte[] input)
        {
            CbcBlockCipher cbc = new CbcBlockCipher(new BlowfishEngine());
            cbc.Init(encrypt, new ParametersWithIV(new KeyParameter(key), iv));
            byte[] output = new byte[input.Length];
            for (int i = 0; i < input.Length; i += 8) cbc.ProcessBlock(input, i, output, i);
            return output;
        }

        private static bool IsHex(string s)
        {
            if (string.IsNullOrEmpty(s) || s.Length % 2 != 0) return false;
            foreach (char c in s) if (!Uri.IsHexDigit(c)) return false;
            return true;
        }

        private static byte[] FromHex(string s)
        {
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return b;
        }

        private static string ToHex(byte[] b)
        {
            StringBuilder sb = new StringBuilder(b.Length * 2);
            foreach (byte x in b) sb.Append(x.ToString("x2"));
            return sb.ToString();
        }
    }
}
