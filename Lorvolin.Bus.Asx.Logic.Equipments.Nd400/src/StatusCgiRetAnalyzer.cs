/*
 * Parses a status response made of "KEY=value" lines ending in CRLF into a StatusInfoData. Keys
 * are read in a fixed order, starting with the live-play and record flags. Per-channel record,
 * audio and live-audio values follow for channels 01 upward, until a channel's key is missing. The
 * remaining flags come after them. Success is returned only when the HTTP status is OK, the body
 * is non-empty and every required key is found; any other case returns a fresh object marked
 * AuthenticationErr. StrFind locates each key by a plain substring search on the whole text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CGI情報解析クラス
    /// </summary>
    /// <remarks>
    /// Command.Status_Cgiで使用するクラスです。<br/>
    /// CGI送信のレスポンスを解析し、解析結果を返します。
    /// </remarks>
    public class StatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// Marks the end of each value; StrFind reads digits up to the first CRLF after the key.
        /// </summary>
        private const string STATUS_LF = "\r\n";

        /// <summary>
        /// Upper bound on the per-channel scan.
        /// </summary>
        private const int MAX_CAMCH = 64;

        #region public method
        /// <summary>
        /// 返却された文字列の状態を判断し、内部状態に格納します
        /// </summary>
        /// <param name="cgi">返却されたCGIの値</param>
        /// <param name="statusCode">HTTPのステータスコード</param>
        /// <param name="authenticationErr">認証エラーかどうか</param>
        /// <returns>StatusInfo</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Nd400", APLog.LogLevel.CONTROL, "StatusCgiRetAnalyzer.Analyze()");

            StatusInfoData response = new StatusInfoData();
            // AuthenticationErr stands for every failure here, including a non-OK status or a
            // missing key.
            response.StatusResultInfo = StatusResultInfo.AuthenticationErr;

            // 取得したいレスポンス文字列(キーワード)が返却されていることを確認する
            int info = 0;

            // Each nested step runs only after the previous key was found, so one missing key
            // skips every value after it.
            if (HttpStatusCode.OK == statusCode && !String.IsNullOrEmpty(cgi) &&
                StrFind("LIVE_PLAY=", STATUS_LF, cgi, ref info))
            {
                response.LivePlay = info;

                if (StrFind("REC=", STATUS_LF, cgi, ref info))
                {
                    response.RecordChannelAll = info;

                    Dictionary<int, int> recordChannel = new Dictionary<int, int>();
                    Dictionary<int, int> audioCameraChannel = new Dictionary<int, int>();
                    Dictionary<int, int> liveAudioCameraChannel = new Dictionary<int, int>();
                    string keyWord = string.Empty;

                    // Channel numbers are zero-padded to two digits, so i = 3 searches for
                    // "REC_03CH=". The loop stops at the first channel without a REC key; a
                    // missing AUDIO or LIVE_AUDIO key also stops it after the REC entry is added,
                    // so the dictionaries can differ by one entry.
                    for (int i = 1; i <= MAX_CAMCH; i++)
                    {
                        keyWord = "REC_" + String.Format("{0:D2}", i) + "CH=";

                        if (StrFind(keyWord, STATUS_LF, cgi, ref info))
                        {
                            recordChannel.Add(i, info);

                            keyWord = "AUDIO_" + String.Format("{0:D2}", i) + "CH=";

                            if (!StrFind(keyWord, STATUS_LF, cgi, ref info))
                                break;

                            audioCameraChannel.Add(i, info);

                            keyWord = "LIVE_AUDIO_" + String.Format("{0:D2}", i) + "CH=";

                            if (!StrFind(keyWord, STATUS_LF, cgi, ref info))
                                break;

                            liveAudioCameraChannel.Add(i, info);
                        }
                        else
                            break;
                    }

                    // The dictionaries are assigned even when the channel loop stopped early; the
                    // status keys after them are still required.
                    response.RecordChannel = recordChannel;
                    response.AudioCameraChannel = audioCameraChannel;
                    response.LiveAudioChannel = liveAudioCameraChannel;

                    if (StrFind("COPY=", STATUS_LF, cgi, ref info))
                    {
                        response.Copy = info;

                        if (StrFind("BUSY=", STATUS_LF, cgi, ref info))
                        {
                            response.Busy = info;

                            if (StrFind("DELETE=", STATUS_LF, cgi, ref info))
                            {
                                response.Delete = info;

                                if (StrFind("ALARM=", STATUS_LF, cgi, ref info))
                                {
                                    response.Alarm = info;

                                    if (StrFind("ERR=", STATUS_LF, cgi, ref info))
                                    {
                                        response.Err = info;

                                        if (StrFind("ALARM_MSGNO=", STATUS_LF, cgi, ref info))
                                        {
                                            response.AlarmMsg = info;

                                            if (StrFind("PLAY_MODE=", STATUS_LF, cgi, ref info))
                                            {
                                                response.PlayMode = info;

                                                if (StrFind("PLAY_SPEED=", STATUS_LF, cgi, ref info))
                                                {
                                                    response.PlaySpeed = info;

                                                    if (StrFind("SD_DATA=", STATUS_LF, cgi, ref info))
                                                    {
                                                        response.ImageData = info;

                                                        if (StrFind("SD_BTN=", STATUS_LF, cgi, ref info))
                                                        {
                                                            response.SDRecordButton = info;

                                                            if (StrFind("EM_REC=", STATUS_LF, cgi, ref info))
                                                            {
                                                                response.EmergencyRecord = info;

                                                                if (StrFind("ALM_SUS=", STATUS_LF, cgi, ref info))
                                                                {
                                                                    response.AlarmControl = info;

                                                                    if (StrFind("PLAY_SDMODE=", STATUS_LF, cgi, ref info))
                                                                    {
                                                                        response.SDPlayMode = info;

                                                                        // 全ての情報が取得できたので、正常終了とする。
                                                                        response.StatusResultInfo = StatusResultInfo.Successful;
                                                                        return response;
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
            // Discards the partly filled object, so callers never receive values from an
            // incomplete parse.
            response = new StatusInfoData();
            response.StatusResultInfo = StatusResultInfo.AuthenticationErr;
            return response;
        }

        /// <summary>
        /// ステータス情報からキーワードに対応する値を取得します
        /// </summary>
        /// <param name="KeyWord">キーワード</param>
        /// <param name="KeyWordEnd">キーワード終了マーク</param>
        /// <param name="cgiRetStr">ステータス情報</param>
        /// <param name="info">取得したステータス情報(出力)</param>
        /// <returns>結果TRUE/FALSE</returns>
        private static bool StrFind(string KeyWord, string KeyWordEnd, string cgiRetStr, ref int info)
        {
            string cgiStr = cgiRetStr;
            // Reset so a false result leaves info at 0 rather than the previous key's value.
            info = 0;
            //キーワードの文字数
            int keyWordSize = KeyWord.Length;

            //取得したい情報のParamerterの位置を探索する
            int keyWordIndex = cgiStr.IndexOf(KeyWord);

            // An empty keyword returns false even though IndexOf finds it at position 0.
            if (keyWordIndex != -1 && 0 < keyWordSize)
            {
                //取得したい情報のパラメータ先頭位置を切り出し
                cgiStr = cgiStr.Substring(keyWordIndex + keyWordSize);

                //取得したい情報のパラメータ最終位置を探索する
                int keyWordEndIndex = cgiStr.IndexOf(KeyWordEnd);

                // For example, "BUSY=1\r\n" yields 1. An empty value, or no CRLF after the key,
                // returns true with info 0. Non-numeric text such as "1a" makes int.Parse throw
                // FormatException.
                if (0 < keyWordEndIndex && keyWordEndIndex != -1)
                {
                    info = int.Parse(cgiStr.Substring(0, keyWordEndIndex));
                    return true;
                }
                else
                {
                    info = 0;
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
