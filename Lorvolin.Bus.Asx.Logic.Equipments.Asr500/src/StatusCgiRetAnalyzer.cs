/*
 * Turns the text body of a Status.cgi reply into a StatusInfoData object. Analyze parses only when
 * the HTTP status is OK and the body is non-empty. It then reads each KEY=value field in a fixed
 * nested order through StrFind and stores each number on the result. A missing field ends parsing
 * and yields a fresh object marked Error. The object is marked Completion only when every field,
 * including all 32 per-channel recording flags, has been found. Each lookup scans the whole body
 * from its start.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// Status.cgi電文解析クラス
    /// </summary>
    public class StatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>改行コード</summary>
        private const string STATUS_LF = "\r\n";
        /// <summary>MAXチャンネル数</summary>
        private const int MAX_CAMCH = 32;

        #region ICgiRetAnalyzer メンバ

        /// <summary>Status.cgi電文を解析</summary>
        /// <param name="cgiRet">Status.cgiレスポンス</param>
        /// <param name="statusCode">HttpWebResponse.StatusCode</param>
        /// <param name="authenticationErr">認証エラーが有るかどうか</param>
        /// <returns>StatusInfoオブジェクトへ変換しObjectに詰めて返す</returns>
        public object Analyze(string cgiRet, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Asr500", APLog.LogLevel.Debug, "StatusCgiRetAnalyzer.Analyze()");

            // Error is the default outcome; the Error returns below build a fresh object instead
            // of reusing this one.
            StatusInfoData errorStatusInfoData = new StatusInfoData();
            errorStatusInfoData.StatusResultInfo = StatusResultInfo.Error;	//参照の受信結果
            // Shared output slot for every StrFind call; StrFind sets it to 0 first, so a value
            // never carries over from the previous field.
            int iValue = 0;

            //指定のキーワードが有るかを調べて、見つかったら情報を更新する。
            if (HttpStatusCode.OK == statusCode && !string.IsNullOrEmpty(cgiRet))
            {
                // Each key is located with IndexOf across the whole body, so the first occurrence
                // of that text wins wherever it sits; a missing key sends control to the Error
                // return at the end.
                if (StrFind("LIVE_PLAY=" , STATUS_LF , cgiRet ,ref iValue ))
                {
                    //ライブ/再生モード
                    StatusInfoData statusInfoData =new StatusInfoData();
                    statusInfoData.LivePlay = iValue;

                    if (StrFind("REC=", STATUS_LF, cgiRet, ref iValue))
                    {
                        //全CH録画中 0:録画していない 1:録画中
                        statusInfoData.RecordChannelAll = iValue;

                        Dictionary<int, int> tmpRecordChannel = new Dictionary<int, int>();
                        // Channel numbers are zero-padded to two digits, so i = 5 searches for
                        // REC_05CH= and i = 32 for REC_32CH=.
                        for (int i = 1; i <= MAX_CAMCH; i++)
                        {
                            // 1～32chの録画状態の取得
                            if (!StrFind("REC_" + string.Format("{0:D2}", i) + "CH=", STATUS_LF, cgiRet, ref iValue))
                            {
                                // Unlike the other fields, a missing channel field returns here at
                                // once with a new Error object.
                                errorStatusInfoData = new StatusInfoData();
                                errorStatusInfoData.StatusResultInfo = StatusResultInfo.Error;	//参照の受信結果
                                return errorStatusInfoData;
                            }

                            // Keys 1 to 32 are each added once per call, so Add never meets a
                            // duplicate key.
                            tmpRecordChannel.Add(i, iValue);
                        }
                        statusInfoData.RecordChannel = tmpRecordChannel;

                        if (StrFind("COPY=", STATUS_LF, cgiRet, ref iValue))
                        {
                            //コピー関連
                            statusInfoData.Copy = iValue;

                            if (StrFind("BUSY=", STATUS_LF, cgiRet, ref iValue))
                            {
                                //処理中警告 0:処理中なし 1:処理中あり
                                statusInfoData.Busy = iValue;

                                if (StrFind("DELETE=", STATUS_LF, cgiRet, ref iValue))
                                {
                                    //削除処理中
                                    statusInfoData.Delete = iValue;

                                    if (StrFind("ALARM=", STATUS_LF, cgiRet, ref iValue))
                                    {
                                        //アラーム 0:警告無し 1:警告有り 1～
                                        statusInfoData.Alarm = iValue;

                                        if (StrFind("ERR=", STATUS_LF, cgiRet, ref iValue))
                                        {
                                            //ハードウェア障害 0:障害無し 正:障害番号 正:障害あり
                                            statusInfoData.Err = iValue;

                                            if (StrFind("ALARM_MSGNO=", STATUS_LF, cgiRet, ref iValue))
                                            {
                                                //アラーム番号
                                                statusInfoData.AlarmMsg = iValue;

                                                if (StrFind("PLAY_MODE=", STATUS_LF, cgiRet, ref iValue))
                                                {
                                                    //再生モード
                                                    statusInfoData.PlayMode = iValue;

                                                    if (StrFind("PLAY_SPEED=", STATUS_LF, cgiRet, ref iValue))
                                                    {
                                                        //早送り/巻き戻し倍速
                                                        statusInfoData.PlaySpeed = iValue;

                                                        if (StrFind("SD_DATA=", STATUS_LF, cgiRet, ref iValue))
                                                        {
                                                            //映像書込み
                                                            statusInfoData.ImageData = iValue;

                                                            if (StrFind("SD_BTN=", STATUS_LF, cgiRet, ref iValue))
                                                            {
                                                                //SDReダーボタン押し下げ
                                                                statusInfoData.SDRecordButton = iValue;

                                                                if (StrFind("EM_REC=", STATUS_LF, cgiRet, ref iValue))
                                                                {
                                                                    //非常記録中 0:記録なし 1:記録中
                                                                    statusInfoData.EmergencyRecord = iValue;

                                                                    if (StrFind("ALM_SUS=", STATUS_LF, cgiRet, ref iValue))
                                                                    {
                                                                        //警報制御中 0:警報なし、記録終了 1:警報あり
                                                                        statusInfoData.AlarmControl = iValue;

                                                                        if (StrFind("PLAY_SDMODE=", STATUS_LF, cgiRet, ref iValue))
                                                                        {
                                                                            //SDメモリカード書込み中 0:再生中 1:再生異常

                                                                            statusInfoData.SDPlayMode = iValue;

                                                                            // Completion is set only here, after every field
                                                                            // from LIVE_PLAY to PLAY_SDMODE and all 32 channel
                                                                            // flags were found; a partly filled result is never
                                                                            // returned.
                                                                            statusInfoData.StatusResultInfo = StatusResultInfo.Completion;	//参照の受信結果

                                                                            return statusInfoData;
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
            // Reached when the status is not OK, the body is null or empty, or any non-channel key
            // is missing; the partly filled statusInfoData is discarded.
            errorStatusInfoData = new StatusInfoData();
            errorStatusInfoData.StatusResultInfo = StatusResultInfo.Error;	//参照の受信結果
            return errorStatusInfoData;
        }

        #endregion

        /// <summary>文字列の検索を行う</summary>
        /// <param name="KeyWord">検索開始文字</param>
        /// <param name="KeyWordEnd">検索終了文字</param>
        /// <param name="cgiRetStr">検索対象の文字列</param>
        /// <param name="info">戻り値</param>
        /// <returns></returns>
        private static bool StrFind(String KeyWord, String KeyWordEnd, String cgiRetStr, ref int info)
        {
            // Returns false only when KeyWord is absent or empty, and returns true once it is
            // found, even if no value follows. The text after KeyWord up to the first KeyWordEnd
            // is parsed as an int. For LIVE_PLAY=2 followed by CRLF, the remainder is 2 plus CRLF,
            // the end sits at index 1, and info becomes 2.
            String TmpCgiRetStr = cgiRetStr;
            info = 0;
            // 検索文字列の長さを取得
            int iKeyWordNum = KeyWord.Length;

            // 文字列中の検索開始文字の場所を求める
            int iKeyWordPos = TmpCgiRetStr.IndexOf(KeyWord);
            // 検索開始文字はあったか
            if ((-1 != iKeyWordPos) && (0 < iKeyWordNum))
            {
                // Drops everything up to and including the key, so the end search starts at the
                // value itself.
                TmpCgiRetStr = TmpCgiRetStr.Substring(iKeyWordPos + iKeyWordNum);

                // 文字列中の検索終了文字の場所を求める
                int iKeyWordEndPos = TmpCgiRetStr.IndexOf(KeyWordEnd);
                // 検索終了文字はあったか
                if ((0 < iKeyWordEndPos) && (-1 != iKeyWordEndPos))
                {
                    // int.Parse throws FormatException or OverflowException for non-numeric or
                    // too-large text; neither this method nor Analyze catches it, so it leaves
                    // Analyze.
                    info = int.Parse(TmpCgiRetStr.Substring(0, iKeyWordEndPos));
                    return true;
                }
                else
                {
                    // Reached when no CRLF follows the key or the CRLF comes right after it. A
                    // final field with no trailing line break, or an empty value such as ALARM=
                    // followed by CRLF, therefore counts as found with value 0.
                    info = 0;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
