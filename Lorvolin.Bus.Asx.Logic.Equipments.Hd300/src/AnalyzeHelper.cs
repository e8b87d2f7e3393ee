/*
 * Static helpers that pull one value out of a CGI response string by key. Each finds the first
 * occurrence of the key followed by its separator, then the first end delimiter at or after that
 * point, and returns the text in between. Both return null when the response is null, the key is
 * absent, or no delimiter follows. Find expects "key=value" and FindGetInfoData expects "key=
 * value" with one space after the equals sign.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// CGI応答解析支援の為のクラスです
    /// </summary>
    public sealed class AnalyzeHelper
    {
        /// <summary>
        /// The private constructor stops instances being created, so the class is used only through
        /// its static methods.
        /// </summary>
        private AnalyzeHelper(){}

        /// <summary>
        /// CGIの戻り値を解析し、指定された項目の値を返すメソッドです。
        /// </summary>
        /// <param name="cgiReturn">CGIからの応答</param>
        /// <param name="key">検索するキー名</param>
        /// <param name="endDelimiter">終端区切り文字</param>
        /// <returns>そのキーのCGI応答の値</returns>
        public static string Find(string cgiReturn, string key, string endDelimiter)
        {
            // A null key is rejected before any search; a null response is not an error and simply
            // yields null.
            if (key == null) { throw new System.ArgumentNullException("key"); }

            if (cgiReturn != null)
            {
                // 要素を検索

                int indexPos = cgiReturn.IndexOf(key + "=");

                // ヒットした場合のみ、下記の処理を行う
                if (0 <= indexPos)
                {
                    // 要素の終わり位置検索する
                    int endPos = cgiReturn.IndexOf(endDelimiter, indexPos);

                    // 要素の終りの位置が要素の位置より後ろだったら、
                    // 該当する値を返す
                    if (indexPos < endPos)
                    {
                        // The extra 1 skips the "=" sign, so the value starts at 4 + 2 = 6 in the
                        // example.
                        int keyLength = key.Length + 1;

                        int indexStartingAddress = indexPos + keyLength;

                        // Length is endPos minus start, 8 - 6 = 2, which gives "22" and excludes
                        // the delimiter.
                        string result = cgiReturn.Substring(indexStartingAddress, (endPos - indexStartingAddress));

                        return result;
                    }
                }

                return null;

            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// CGIの戻り値を解析し、指定された項目の値を返すメソッドです。
        /// </summary>
        /// <param name="cgiReturn">CGIからの応答</param>
        /// <param name="key">検索するキー名</param>
        /// <param name="endDelimiter">終端区切り文字</param>
        /// <returns>そのキーのCGI応答の値</returns>
        public static string FindGetInfoData(string cgiReturn, string key, string endDelimiter)
        {
            if (key == null) { throw new System.ArgumentNullException("key"); }

            if (cgiReturn != null)
            {
                // 要素を検索

                int indexPos = cgiReturn.IndexOf(key + "= ");

                // ヒットした場合のみ、下記の処理を行う
                if (0 <= indexPos)
                {
                    // 要素の終わり位置検索する
                    int endPos = cgiReturn.IndexOf(endDelimiter, indexPos);

                    // 要素の終りの位置が要素の位置より後ろだったら、
                    // 該当する値を返す
                    if (indexPos < endPos)
                    {
                        // The extra 2 skips both "=" and the space. Example: "Model= HD&" with key
                        // "Model" gives start 0 + 5 + 2 = 7 and endPos 9, so the result is "HD".
                        int keyLength = key.Length + 2;

                        int indexStartingAddress = indexPos + keyLength;

                        string result = cgiReturn.Substring(indexStartingAddress, (endPos - indexStartingAddress));

                        return result;
                    }
                }

                return null;

            }
            else
            {
                return null;
            }
        }
    }
}
