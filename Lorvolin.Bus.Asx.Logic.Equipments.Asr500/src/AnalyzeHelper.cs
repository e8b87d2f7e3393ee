/*
 * Pulls the value for a key out of a CGI response text. The value starts after "key=" or "key= "
 * and ends at the next end delimiter. Both static methods use the same lookup and return null when
 * the key or the delimiter is absent.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    public sealed class AnalyzeHelper
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AnalyzeHelper()
        {
        }

        /// <summary>
        /// cgiの結果を解析して、keyの指定値の文字列を取得。
        /// keyの文字列を含み、末尾にendDelimiterで区切られていること
        /// </summary>
        public static string Find(
            string cgiReturn, string key, string endDelimiter)
        {
            // A null key is an error, while a null cgiReturn just yields null.
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            if (cgiReturn != null)
            {
                // Only the first match counts, and it may be the tail of a longer key, e.g. "xa="
                // satisfies key "a".
                int index = cgiReturn.IndexOf(key + "=");
                if ((0 <= index))
                {
                    // The delimiter search starts at the key itself, so a last value with no
                    // trailing delimiter gets -1 and returns null.
                    int end_index = cgiReturn.IndexOf(endDelimiter, index);

                    if ((index < end_index))
                    {
                        int start = key.Length + 1;
                        int result_index = index + start;
                        // For "a=12&b=3", key "a" and "&": index 0, end_index 4, result_index 2,
                        // giving "12"; key "b" finds no "&" after it and gets null.
                        return cgiReturn.Substring(result_index, end_index - result_index);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// cgiの結果を解析して、keyの指定値の文字列を取得。
        /// keyの文字列を含み、末尾にendDelimiterで区切られていること
        /// </summary>
        public static string FindGetInfoData(
            string cgiReturn, string key, string endDelimiter)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            if (cgiReturn != null)
            {
                int index = cgiReturn.IndexOf(key + "= ");
                if ((0 <= index))
                {
                    int end_index = cgiReturn.IndexOf(endDelimiter, index);

                    if ((index < end_index))
                    {
                        // For "name= abc;", key "name" and ";": index 0, result_index 6, end_index
                        // 9, giving "abc".
                        int start = key.Length + 2; // 2:'='+1 
                        int result_index = index + start;
                        return cgiReturn.Substring(result_index, end_index - result_index);
                    }
                }
            }

            return null;
        }
    }
}
