/*
 * Extracts the value of one key from a CGI response laid out as key=value followed by a delimiter,
 * returning null when it cannot be found.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    public sealed class AnalyzeHelper
    {
        private AnalyzeHelper() { }

        /// <summary>
        /// パラメータを検索し、指定した文字列で終端位置を決定して戻り値とする
        /// </summary>
        public static string Find(string cgiReturn, string key, string endDelimiter)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (cgiReturn != null)
            {
                // Searching for "key=" puts the value right after the equals sign; the first
                // occurrence wins.
                int indexOfKey = cgiReturn.IndexOf(key + "=");
                if (indexOfKey >= 0)
                {
                    //終端位置
                    int endPoint = cgiReturn.IndexOf(endDelimiter, indexOfKey);
                    // The delimiter search starts at the key, so earlier delimiters are ignored; a
                    // missing delimiter gives -1 and the method returns null.
                    if (indexOfKey < endPoint)
                    {
                        //"key="の後の文字列位置
                        int glayPoint = key.Length + 1;
                        //value文字列の開始位置
                        int startPoint = indexOfKey + glayPoint;
                        // Example: "a=1&b=22&" with key "b" and "&" finds the key at 4 and the
                        // delimiter at 8, starts at 6 and returns "22".
                        return cgiReturn.Substring(startPoint, endPoint - startPoint);
                    }
                }
            }
            return null;
        }
    }
}
