/*
 * Reads the text of elements under /xml_data through the inherited XmlCtrl lookup, and cuts the
 * value that follows a keyword out of multi-line text.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// 設定 XML ファイル（/xml_data 配下の要素を読み書きする XmlCtrl）
    /// </summary>
    public class XmlDoc : XmlCtrl, IDisposable
    {
        /// <summary>
        /// /xml_data/ 配下の要素のテキストを取得する
        /// </summary>
        public bool GetText(string strElementPath, ref string strValue)
        {
            // Both the result and strValue are exactly what GetXmlText gives; nothing is added
            // here.
            return GetXmlText(strElementPath, ref strValue);
        }

        /// <summary>
        /// テキスト中のキーワードの後ろ（行末まで）を取り出す。キーワードがなければ空文字列。
        /// </summary>
        public string GetKeywordString(string strKeyword, string strText)
        {
            if (string.IsNullOrEmpty(strKeyword) || string.IsNullOrEmpty(strText))
            {
                return string.Empty;
            }
            int nStart = strText.IndexOf(strKeyword, StringComparison.Ordinal);
            if (0 > nStart)
            {
                return string.Empty;
            }
            nStart += strKeyword.Length;
            // Only the first ordinal match counts. For example, keyword "Id=" in "Id=42\r\nX=1"
            // gives nStart 0+3=3 and nEnd 5, so "42" is returned. With no CR or LF after the
            // keyword, the rest of the text is returned.
            int nEnd = strText.IndexOfAny(new char[] { '\r', '\n' }, nStart);
            return (0 > nEnd) ? strText.Substring(nStart) : strText.Substring(nStart, nEnd - nStart);
        }

        public void Dispose()
        {
        }
    }
}
