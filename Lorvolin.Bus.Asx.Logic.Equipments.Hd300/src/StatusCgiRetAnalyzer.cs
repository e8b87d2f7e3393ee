/*
 * Turns the text body of an HD300 status CGI reply into a StatusInfoData object through the
 * ICgiRetAnalyzer interface. Analyze accepts the body only with HTTP 200 and non-empty text, then
 * reads a fixed sequence of KEY=value lines, each through StrFind, which searches the whole body
 * for the key and parses the integer up to the next CR+LF. The channel keys REC_01CH= to REC_32CH=
 * are gathered into a dictionary keyed by channel number. Apart from a parse exception, callers
 * get either every field filled with AnalyzeSucceed or a new blank object marked
 * CommunicationError.
 */
using System.Collections.Generic;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{

    /// <summary>
    /// HD300ステータスCGI用結果分析器クラス
    /// </summary>
    public class StatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// セパレータ文字列
        /// </summary>
        private const string STATUS_LF = "\r\n";

        /// <summary>
        /// 最大カメラ数:32
        /// </summary>
        private const int MAX_CAMCH = 32;

        #region ICgiRetAnalyzerメンバ

        /// <summary>
        /// CGI結果文字分析処理
        /// </summary>
        /// <param name="cgi">CGI結果文字列 </param>
        /// <param name="statusCode">HttpStatusCode </param>
        /// <returns>ステータスCGI結果情報クラスのインスタンス</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // The entry is logged at Debug level before any check, so the call is recorded even
            // when the reply is rejected.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "StatusCgiRetAnalyzer.Analyze()");

            // ステータス取得用返却クラス
            StatusInfoData status = new StatusInfoData();
            // The status starts as an error and is set to success only after every key has been
            // read.
            status.StatusResultInfo = StatusResultInfo.CommunicationError;

            // 分析用一時変数。
            int tmp = 0;

            // 通信(200)が発生してインスタンスが正常に生成された場合のCGI文字列チェック
            if (statusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(cgi))
            {
                // LIVE_PLAY(ライブ再生中)の取得
                if (StrFind("LIVE_PLAY=", STATUS_LF, cgi, out tmp))
                {
                    // Each StrFind call searches the full cgi text from its start, so the lines of
                    // the reply need not come in the order of these checks; only the order of the
                    // checks decides which missing key ends the chain first.
                    status.LivePlay = tmp;

                    // REC(録画中)の取得
                    if (StrFind("REC=", STATUS_LF, cgi, out tmp))
                    {
                        // The value of REC= is stored whole in RecordChannelAll, and the
                        // per-channel values follow in the loop below.
                        status.RecordChannelAll = tmp;

                        // REC_WW=で始まるパラメータ(ch分 1～32)をキーとした内部Dictionary作成
                        Dictionary<int, int> ret = new Dictionary<int, int>();

                        // キー「REC_NNCH」
                        // 32回ループしてKay「REC_NNCH」設定
                        for (int i = 1; i <= StatusCgiRetAnalyzer.MAX_CAMCH; i++)
                        {
                            // The loop runs from i = 1 to 32 inclusive, so a reply is accepted
                            // only if it carries all 32 channel lines.
                            string recProKey = string.Empty; // キー(REC_NNCH)

                            // REC_WWの設定
                            recProKey = "REC_" + string.Format(null, "{0:D2}", i) + "CH=";

                            // The channel number is padded to two digits, so i = 5 gives REC_05CH=
                            // and i = 32 gives REC_32CH=; a reply with only 16 channel lines fails
                            // here at i = 17.
                            if (!StrFind(recProKey, STATUS_LF, cgi, out tmp))
                            {
                                // A fresh object is returned so that values read before the
                                // failure are discarded.
                                status = new StatusInfoData();
                                status.StatusResultInfo = StatusResultInfo.CommunicationError;
                                // Returning here skips every later key and gives the same blank
                                // error result as the fall-through at the end of the method.
                                return status; // 通信エラー
                            }
                            else
                            {
                                // Channel numbers 1 to 32 occur once each within one call, so Add
                                // never meets a duplicate key here.
                                ret.Add(i, tmp);
                            }
                        }
                        // The dictionary is assigned only after all 32 channels are read, so a
                        // partial channel map is never stored.
                        status.RecordChannel = ret;

                        // COPY(コピー中)の取得
                        if (StrFind("COPY=", STATUS_LF, cgi, out tmp))
                        {
                            // From here every key follows the same pattern of storing its value
                            // and then testing the next key; the first key StrFind cannot find
                            // drops out of the nesting to the blank error result at the end.
                            status.Copy = tmp;
                            // BUSY(検索中)の取得
                            if (StrFind("BUSY=", STATUS_LF, cgi, out tmp))
                            {
                                status.Busy = tmp;
                                // DELETE(削除中)の取得
                                if (StrFind("DELETE=", STATUS_LF, cgi, out tmp))
                                {
                                    status.Delete = tmp;
                                    // ALARM(警報あり)の取得
                                    if (StrFind("ALARM=", STATUS_LF, cgi, out tmp))
                                    {
                                        status.Alarm = tmp;
                                        // ERR(装置異常)の取得
                                        if (StrFind("ERR=", STATUS_LF, cgi, out tmp))
                                        {
                                            // ERR= is a separate key from ALARM=, and each is
                                            // searched on its own in the whole text.
                                            status.Err = tmp;
                                            // ALARM_MSG#(警報用メッセージ内容番号?)の取得
                                            if (StrFind("ALARM_MSGNO=", STATUS_LF, cgi, out tmp))
                                            {
                                                // The key searched is ALARM_MSGNO=, and its number
                                                // is stored in AlarmMsg.
                                                status.AlarmMsg = tmp;
                                                // PLAY_MODE(再生方法)の取得
                                                if (StrFind("PLAY_MODE=", STATUS_LF, cgi, out tmp))
                                                {
                                                    status.PlayMode = tmp;
                                                    // PLAY_SPEED(再生速度)の取得
                                                    if (StrFind("PLAY_SPEED=", STATUS_LF, cgi, out tmp))
                                                    {
                                                        status.PlaySpeed = tmp;
                                                        // SD_DATA(画像保存データ)の取得
                                                        if (StrFind("SD_DATA=", STATUS_LF, cgi, out tmp))
                                                        {
                                                            // The value of SD_DATA= is stored in ImageData.
                                                            status.ImageData = tmp;
                                                            // SD_BTN(SD画像保存ボタン状態)の取得
                                                            if (StrFind("SD_BTN=", STATUS_LF, cgi, out tmp))
                                                            {
                                                                status.SDRecordButton = tmp;
                                                                // EM_REC(緊急録画状態)の取得
                                                                if (StrFind("EM_REC=", STATUS_LF, cgi, out tmp))
                                                                {
                                                                    status.EmergencyRecord = tmp;
                                                                    // ALM_SUS(警報制御状態)の取得
                                                                    if (StrFind("ALM_SUS=", STATUS_LF, cgi, out tmp))
                                                                    {
                                                                        status.AlarmControl = tmp;
                                                                        // PLAY_SDMODE(SD画像再生状態)の取得
                                                                        if (StrFind("PLAY_SDMODE=", STATUS_LF, cgi, out tmp))
                                                                        {
                                                                            // PLAY_SDMODE= is the last of the 15 named keys;
                                                                            // reaching this line means every one of them and all
                                                                            // 32 channel keys were found.
                                                                            status.SDPlayMode = tmp;

                                                                            // 通信(200)が発生して
                                                                            // インスタンスが正常に生成して
                                                                            // CGI文字列が適切に解析できた場合、

                                                                            // ステータス情報を返却
                                                                            status.StatusResultInfo = StatusResultInfo.AnalyzeSucceed;
                                                                            // This is the only return that reports
                                                                            // AnalyzeSucceed.
                                                                            return status; // 取得成功
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // データ取得に至らない場合の処理
            status = new StatusInfoData();
            // Reached when the status code is not 200, the body is null or empty, or any named key
            // is missing; the partly filled object is replaced so its values are not passed on.
            status.StatusResultInfo = StatusResultInfo.CommunicationError;
            return status;
        }

        /// <summary>
        /// CGI文字列から該当文字列を検出し、
        /// 取得した値をinfo(out引数)にセットする処理
        /// </summary>
        /// <param name="keyWord">キーワード</param>
        /// <param name="keyWordEnd">検出文字列</param>
        /// <param name="cgiRetStr">検出対象文字列</param>
        /// <param name="info">取得値</param>
        /// <returns>true:検出成功 false:検出失敗</returns>
        private static bool StrFind(string keyWord, string keyWordEnd, string cgiRetStr, out int info)
        {
            // 検出対象文字列
            string cHeck = cgiRetStr;

            // 出力引数初期化
            info = 0;
            // キーワード文字列の長さ
            int length = keyWord.Length;
            // 検出対象文字列にキーワードが存在するか
            int index = cHeck.IndexOf(keyWord);

            // IndexOf with a string key uses culture-sensitive comparison. The first match wins,
            // so a key that is the tail of another key, such as REC= inside EM_REC=, can match the
            // wrong line if that line comes first.
            if (-1 != index && 0 < length)
            {
                // 切り取り文字列保持
                cHeck = cHeck.Substring(index + length);
                // 切り取り文字列からCR+LF(検出対象文字)を検出
                int end = cHeck.IndexOf(keyWordEnd);

                // CR+LFの切り取り文字列が有り(0以外)かつ、
                // 検出対象文字列に検出対象文字が存在
                if (0 < end && -1 != end)
                {
                    // 切り取り文字列保持
                    info = int.Parse(cHeck.Substring(0, end), null);
                    // For keyWord LIVE_PLAY= and text LIVE_PLAY=1\r\nREC=0\r\n, the cut text is
                    // 1\r\nREC=0\r\n, end is 1, and "1" is parsed to 1. int.Parse with a null
                    // provider uses the current culture and throws on text that is not a whole
                    // number or lies outside int range; nothing here catches it, so it leaves
                    // Analyze as an exception.
                    return true;
                }

                // 値が空、またはCR+LFが存在しない場合は0を返却
                info = 0;
                // Returning true with 0 means a key at the end of the reply with no CR+LF after it
                // never causes a parse failure.
                return true;
            }

            // The only false result, reached when the key is absent from the text or the key
            // itself is empty; this is what makes Analyze give up on a reply.
            return false;
        }

        #endregion
    }
}
