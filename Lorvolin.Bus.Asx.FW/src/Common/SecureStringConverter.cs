/*
 * Converts between plain strings and SecureString. Encode appends each character to a new
 * SecureString. Decode copies the characters back out through unmanaged memory and then zeroes
 * that memory. Neither method throws; a failure yields an empty result instead.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Security;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public sealed class SecureStringConverter
    {
        private SecureStringConverter()
        {
        }

        /// <summary>
        /// セキュアストリング暗号化
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        public static System.Security.SecureString  Encode(string plainText)
        {
            System.Security.SecureString sec = new SecureString();
            try
            {
                // A null plainText throws here. The catch then returns a fresh empty SecureString
                // rather than the partly filled sec.
                foreach (char ch in plainText)
                {
                    sec.AppendChar(ch);
                }
                return sec; //セキュアストリング
            }
            catch 
            {
                return new System.Security.SecureString();
            }
        }

        /// <summary>
        /// セキュアストリング復号化
        /// </summary>
        /// <param name="encryptedText"></param>
        /// <returns></returns>
        public static string Decode(System.Security.SecureString encryptedText)
        {
            IntPtr pStr = IntPtr.Zero; //割り当てられた仕様しないメモリへのポインタ
            try
            {
                // The array is sized from Length, so Marshal.Copy reads exactly that many UTF-16
                // characters from the unmanaged buffer.
                char[] charChain = new char[encryptedText.Length]; //平らな文字列
                pStr = Marshal.SecureStringToCoTaskMemUnicode(encryptedText); //セキュアストリングを割り当てられた仕様しないメモリにコピー//

                //C++の用法と違って、コピーするものは、ポインタではなく、平らな文字列。
                Marshal.Copy(pStr, charChain, 0, charChain.Length);  //コピー
                return new string(charChain);
            }
            catch 
            {
                return string.Empty;
            }
            finally
            {
                // ZeroFreeCoTaskMemUnicode clears the unmanaged copy before freeing it. It runs
                // after both success and failure and is skipped only when no copy was allocated.
                if (pStr != IntPtr.Zero)
                {
                    Marshal.ZeroFreeCoTaskMemUnicode(pStr);
                }
            }
        }
    }
}
