/*
 * Reads and writes caption text on a recorder through HTTP CGI calls, for the video control that
 * belongs to the same equipment. Both operations validate the control and require the recorder not
 * to be in Critical health and to have a Uid. Each locates the caption by channel, record number
 * and a timestamp that GetCgiTimef builds from the control's current frame. Reading first asks for
 * the play state and fetches text only while recording is paused. Network failures are logged and
 * reported as Error.
 */
using System;
using System.Net;
using System.Web;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// テキスト取得・設定機能を提供します。
    /// </summary>
    public class TextComponent : IText, ICommand
    {
        /// <summary>録画一時停止中</summary>
        private const int REC_MODE_PAUSE = 5;

        /// <summary>機器管理クラス</summary>
        private Common.ExistingRecorder _equipment;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public TextComponent(IEquipment equipment)
        {
            if(null == equipment)
            {
                throw new ArgumentNullException("equipment");
            }

            // The cast throws InvalidCastException when the equipment is not an ExistingRecorder;
            // later calls rely on its host, port, proxy settings and Uid.
            _equipment = (Common.ExistingRecorder)equipment;
        }

        /// <summary>
        /// テキストを取得します
        /// </summary>
        /// <param name="activeX">テキストを取得する動画制御部品</param>
        /// <param name="text">取得したテキスト</param>
        /// <returns>処理結果</returns>
        public TextRet GetText(IVideoActiveX activeX, out string text)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "TextComponentHd300.GetText(IVideoActiveX activeX, out string text)");
            text = null;
            // Error remains the result for Critical health, a missing Uid, a null play-state
            // reply, an empty timestamp, a null text reply or a WebException.
            TextRet resultItem = TextRet.Error;

            if (null == activeX)
            {
                throw new ArgumentNullException("activeX");
            }
            if (_equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            if (_equipment.HealthCheckResult != HealthCheckStatus.Critical && string.IsNullOrEmpty(_equipment.Uid) == false)
            {
                try
                {

                    HttpConnection connection = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);
                    
                    // 再生状態を取得し、録画一時停止中である事を条件に字幕取得CGIを実行する
                    TextCgiRet CgiRet = (TextCgiRet)CgiSender.Instance.CallCgi(connection, "HD300PlayInfoGet_Cgi", _equipment.Uid, CgiSender.GetRandomValue);
                    // The second CGI is sent only when the first reply reports play mode
                    // REC_MODE_PAUSE; any other mode returns NotPause without reading text.
                    if (CgiRet != null)
                    {
                        // 録画一時停止中である場合
                        if (CgiRet.PlayMode == REC_MODE_PAUSE)
                        {
                            // 字幕テキスト取得アクセス
                            string cgiTimef = GetCgiTimef(activeX);
                            if (!string.IsNullOrEmpty(cgiTimef))
                            {
                                // The control's AxHost must be an HDVideo; its channel number and
                                // record number, together with the frame timestamp, identify the
                                // caption to read.
                                CgiRet = (TextCgiRet)CgiSender.Instance.CallCgi(connection, "HD300GetText_Cgi", _equipment.Uid, ((Common.HDVideo)activeX.AxHost).ChannelNo.ToString(), ((Common.HDVideo)activeX.AxHost).RecordNo, cgiTimef, CgiSender.GetRandomValue);
                                if (CgiRet != null)
                                {
                                    text = CgiRet.Text;
                                    resultItem = TextRet.Success;
                                }
                            }
                        }
                        else
                        {
                            resultItem = TextRet.NotPause;
                        }
                    }
                }
                catch (WebException x)
                {
                    // Only WebException is caught; other exceptions, such as failed casts, reach
                    // the caller.
                    APLog.Print("Hd300", APLog.LogLevel.ERROR, x.Message);
                }
            }

            return resultItem;
        }

        /// <summary>
        /// テキストを設定します
        /// </summary>
        /// <param name="activeX">テキストを設定する動画制御部品</param>
        /// <param name="text">設定するテキスト</param>
        /// <returns>処理結果</returns>
        public TextRet SetText(IVideoActiveX activeX, string text)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "TextComponentHd300.SetText(IVideoActiveX activeX, string text)");
            String outputString = "";
            TextRet resultItem = TextRet.Error;

            if (null == activeX)
            {
                throw new ArgumentNullException("activeX");
            }
            if (_equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            if (_equipment.HealthCheckResult != HealthCheckStatus.Critical && string.IsNullOrEmpty(_equipment.Uid) == false)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    // The text is URL-encoded before it is passed as a CGI argument; a null or
                    // empty text is sent as an empty string, since outputString starts empty.
                    outputString = HttpUtility.UrlEncode(text);
                }

                // ＣＧＩを呼ぶ
                try
                {
                    string cgiTimef = GetCgiTimef(activeX);
                    if (!string.IsNullOrEmpty(cgiTimef))
                    {
                        HttpConnection connection = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);
                        CgiSender.Instance.CallCgi(connection, "HD300SetText_Cgi", _equipment.Uid, ((Common.HDVideo)activeX.AxHost).ChannelNo.ToString(), ((Common.HDVideo)activeX.AxHost).RecordNo, cgiTimef, outputString, CgiSender.GetRandomValue);
                        // Success is set as soon as the call returns, without inspecting its
                        // reply.
                        resultItem = TextRet.Success;
                    }
                }
                catch (WebException x)
                {
                    APLog.Print("Hd300", APLog.LogLevel.ERROR, x.Message);
                }
            }

            return resultItem;
        }

        /// <summary>
        ///録画機器に渡すための現在時刻情報を作成します
        /// </summary>
        /// <param name="activeX">動画制御部品</param>
        /// <returns>録画機器に渡すための現在時刻情報</returns>
        private static string GetCgiTimef(IVideoActiveX activeX)
        {
            string cgiTimef = null;
            try
            {
                Common.HDVideo hdv = (Common.HDVideo)activeX.AxHost;
                AsDateTime frameDateTime = hdv.FrameDate ;
                int frameNo = hdv.FrameNo ;
                if (frameDateTime != null)
                {
                    // Builds a 14-digit string running from year to second out of the frame's
                    // local time; with no frame date the method returns null.
                    cgiTimef = String.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", frameDateTime.LocalTime.Year, frameDateTime.LocalTime.Month,
                                        frameDateTime.LocalTime.Day, frameDateTime.LocalTime.Hour, frameDateTime.LocalTime.Minute,
                                        frameDateTime.LocalTime.Second);
                    // Dropping the first two characters leaves a two-digit year, and the frame
                    // number is appended with at least two digits, so frame 7 adds "07" and frame
                    // 123 adds "123".
                    cgiTimef = cgiTimef.Remove(0, 2) + frameNo.ToString("00");
                }
            }
            catch (ArgumentException x)
            {
                // An ArgumentException is logged at DEBUG and yields null, which makes both
                // callers skip their text CGI and return Error.
                APLog.Print("Hd300", APLog.LogLevel.DEBUG, x.Message);
                cgiTimef = null;
            }
            return cgiTimef;
        }
    }
}
