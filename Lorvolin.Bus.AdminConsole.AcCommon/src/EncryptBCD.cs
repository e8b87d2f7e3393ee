/*
 * Scrambles a text into a hex string of fixed length. Each of the encryptLength ASCII bytes (zero
 * past the end of the text) is XORed with the previous output byte and then passed through every
 * key byte in turn. Each result is written as two lower-case hex digits.
 */
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    public class EncryptBCD
    {
        public EncryptBCD()
        {
        }
        public bool Encrypt(string orgText, string strKey, int encryptLength, ref string encryptString)
        {
            byte             nEncrypt;
            byte             tempValue = 0x00;
            int              nCnt;
            int              keyRoop;
            int              keyCharacterLength;
            string           strValue;
            byte[]           orgTextBuffer;
            byte[]           keyCharacterBuffer;

            orgTextBuffer = System.Text.Encoding.ASCII.GetBytes(orgText);
            keyCharacterBuffer = System.Text.Encoding.ASCII.GetBytes(strKey);

            strValue = string.Empty;
            for(int i = 0; i < encryptLength; i++)
            {
                if (i < orgTextBuffer.Length)
                {
                    nEncrypt = orgTextBuffer[i];
                }
                else
                {
                    nEncrypt = 0x00;
                }

                if (0 != i)
                {
                    nEncrypt = (byte)((uint)tempValue ^ (uint)nEncrypt);
                }

                for(keyRoop = 0, keyCharacterLength = keyCharacterBuffer.Length; keyRoop < keyCharacterLength; keyRoop++)
                {
                    tempValue = keyCharacterBuffer[keyRoop];
                    // For each key byte k the value becomes (k XOR n) - k, wrapping modulo 256.
                    // With text "A", key "B" and length 2 the output is "c141": 0x41 gives 0xC1,
                    // then the padding byte 0x00 XORed with 0xC1 gives 0xC1, which becomes 0x41.
                    nEncrypt = (byte)(((uint)tempValue ^ (uint)nEncrypt) - tempValue);
                }

                tempValue = nEncrypt;

                strValue += string.Format("{0:x2}", nEncrypt);
            }
            encryptString = strValue;

            return true;
        }
    }
}
