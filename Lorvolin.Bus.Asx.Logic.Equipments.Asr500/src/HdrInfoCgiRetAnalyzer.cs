/*
 * Reads camera titles for numbered channels out of a CGI response, in which each value sits after
 * a formatted key and runs up to a CRLF. Analyze builds an HdrInfoData from a CgiError result, a
 * null item collection and false. GetValue is the shared lookup: it formats the key with a channel
 * number and searches the response. AddHdrInfoItem cleans each title and adds it with its channel
 * number. GetCamereTitleCount counts how many channels in a row, starting at 1, have a value.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;
using System;
using System.Collections.ObjectModel;
using System.Net;
using APLogLib = Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// 送出CGIの処理結果を解析するクラスです。
    /// </summary>
    public class HdrInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public HdrInfoCgiRetAnalyzer()
        {
        }

        /// <summary>
        /// 指定されたcgi処理結果を解析し、解析処理結果を返却します。
        /// </summary>
        /// <param name="cgi">解析する対象のcgi。</param>
        /// <param name="statusCode">httpのHttpStatusCode。</param>
        /// <param name="authenticationErr">認証エラーが発生した場合はtrue。それ以外はfalse。</param>
        /// <returns>解析処理結果を返却します。</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // エラー判定
            CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.CgiError; 
            Collection<HdrInfoItem> addresses = null;

            return new HdrInfoData(result, addresses, false);
        }

        /// <summary>
        /// 指定されたメッセージの特定箇所の文字列を取得します。
        /// </summary>
        /// <param name="cgiReturn">取得する対象のcgiメッセージ。</param>
        /// <param name="ch">取得する箇所。16領域ある領域の何番目かを指定する。</param>
        /// <param name="fmt">取得する文字列の書式。</param>
        /// <param name="value">取得した文字列。</param>
        /// <returns>成功した場合はtrue。それ以外はfalse。</returns>
        private static bool GetValue(string cgiReturn, short ch, string fmt, ref string value)
        {
            // The format receives ch as its argument, so a format such as "HDR_{0:D2}_TITLE" with
            // ch 3 gives the key "HDR_03_TITLE". The null provider means the current culture is
            // used.
            string searchTarget = string.Format(null, fmt, ch);
            string result = AnalyzeHelper.Find(cgiReturn, searchTarget, "\r\n");
            // A null result counts as not found, and value is only assigned on success, so on
            // failure the caller's string stays as it was.
            if (result != null)
            {
                value = result;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// "写真"で始まるチャンネルのカメラタイトルを画面領域に格納します。
        /// </summary>
        /// <param name="cgiReturn">送出CGI応答</param>
        /// <param name="fmts">カメラタイトル。</param>
        /// <param name="startChannelCount">写真チャンネルカウント始め。</param>
        /// <param name="endChannelCount">写真チャンネルカウント終わり。</param>
        /// <param name="colHdrinfoItem">radiko送出情報コレクション。</param>
        /// <returns>成功した場合はtrue。それ以外はfalse。</returns>
        private static bool AddHdrInfoItem(string cgiReturn, string fmts, short startChannelCount, short endChannelCount, ref Collection<HdrInfoItem> colHdrinfoItem)
        {
            // "\\\\" is two backslash characters, so a backslash pair becomes one space. Any
            // single backslash left over is deleted by the later Replace, so "A\\B" gives "A B"
            // but "A\B" gives "AB".
            string[] sdf = { "!", "^","@","[","]","\\\\","$","%","\'","=","~","`","{","}","<",">","|","_" };
            string fmt = "";
            // The range is inclusive. If startChannelCount is greater than endChannelCount,
            // nothing is added and the method returns true.
            for (short i = startChannelCount; i <= endChannelCount; i++)
            {
                // The method stops at the first missing channel and returns false, but items
                // already added for earlier channels stay in the collection.
                if (!GetValue(cgiReturn, i, fmts, ref fmt))
                {
                    APLogLib.APLog.Print("Asr500", APLogLib.APLog.LogLevel.Error
                    , "HdrInfoCgiRetAnalyzer.AddHdrInfoItem() " + fmts + " 不正(null)");
                    return false;
                }

                string s = fmt;
                foreach (String m in sdf)
                {
                    s = s.Replace(m, " ");
                }
                s = s.Replace("\\","");

                // The original is compared only for logging, and the stored item always gets the
                // cleaned title.
                if(!s.Equals(fmt))
                {
                    APLogLib.APLog.Print("Asr500", APLogLib.APLog.LogLevel.Error, "HdrInfoCgiRetAnalyzer.AddHdrInfoItem() ch=" + i + ", カメラタイトル変更[" + fmt + "]-->[" + s + "]");
                }

                HdrInfoItem hdrinfoitem = new HdrInfoItem(s, i);
                colHdrinfoItem.Add(hdrinfoitem);
            }
            return true;
        }

        /// <summary>
        /// 送出情報の獲得個数を取得します。
        /// </summary>
        /// <param name="cgiReturn">送出CGI応答</param>
        /// <param name="fmt">HDR_XX_TITLEを取得、individual_hdr.cgiのカメラタイトル分だけ増えていく。</param>
        /// <returns>送出情報の獲得個数</returns>
        private static int GetCamereTitleCount(string cgiReturn, string fmt)
        {
            string s = "";
            int count = 0;
            // The method stops at the first gap, so the count is 0 to 16. For example, if channels
            // 1, 2 and 4 have values, the result is 2.
            for (int i = 1; i <= 16; i++)
            {
                if (!GetValue(cgiReturn, (short)i, fmt, ref s))
                {
                    APLogLib.APLog.Print("Asr500", APLogLib.APLog.LogLevel.Error
                    , "HdrInfoCgiRetAnalyzer.GetCamereTitleCount() " + fmt + " 不正(null)");
                    break;
                }
                ++count;
            }
            return count;
        }
    }
}
