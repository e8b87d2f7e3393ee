/*
 * Reads and writes the telop text of a recorded clip on an Nd300 recorder through CGI calls over
 * HTTP. GetText first asks the device for its play state and requests the telop only when the clip
 * is paused. SetText URL-encodes the given text and sends it in a single call. Both methods need
 * the clip's frame time from the ActiveX control, which GetCgiTimef turns into a GMT time string.
 * WebExceptions are logged and reported as a TextRet value.
 */
using System;
using System.Net;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// テロップ再生/設置機能の実機プラグインです。
    /// </summary>
    public class TextComponent : IText, ICommand
    {
        #region メンバ変数

        /// <summary>
        /// テロップ機能を利用する機材です。
        /// </summary>
        private ExistingRecorder _equipment;

        /// <summary>
        /// 再生一時停止中状態コード
        /// </summary>
        private const int REC_MODE_PAUSE = 5;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// TextComponent のインスタンスを生成します。
        /// </summary>
        /// <param name="equipment">テロップ機能を利用する機材</param>
        /// <exception cref="ArgumentNullException">
        /// equipment が指定されなかった場合に発生します。
        /// </exception>
        public TextComponent(IEquipment equipment)
        {
            if(equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // The cast throws InvalidCastException for any equipment that is not an
            // ExistingRecorder, so this component works only with that type.
            this._equipment = (ExistingRecorder)equipment;
        }

        #endregion

        #region TEXT API
        #region IText メンバ

        /// <summary>
        /// 機器上からテロップを取得します。
        /// </summary>
        /// <param name="activeX">テロップ情報を取得する ActiveX</param>
        /// <param name="text">取得したテロップ文字列を返却するための out 引数</param>
        /// <returns>データ取得結果</returns>
        /// <exception cref="ArgumentNullException">
        /// activeX が指定されなかった場合に発生します。
        /// </exception>
        /// <exception cref="ArgumentException">
        /// 機材IDとactiveXのIdが一致しない場合に発生します。
        /// </exception>
        public TextRet GetText(IVideoActiveX activeX, out string text)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "TextComponent.GetText()");

            // text stays null on every path except a successful telop CGI call.
            text = null;
            // FailImperfect is the result for an unconnected device, a missing Uid, a null CGI
            // result, a frame time that could not be read, or a WebException.
            TextRet ret = TextRet.FailImperfect;
            if(activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // The ActiveX must belong to this same equipment, because its record number and frame
            // time are sent to this device.
            if(this._equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            // No request is sent when the last health check found the device unconnected or when
            // no Uid is set.
            if((this._equipment.HealthCheckResult != HealthCheckStatus.Unconnect) && !string.IsNullOrEmpty(this._equipment.Uid))
            {
                try
                {
                    // One connection, built from the equipment's host, port, proxy and SSL
                    // settings, serves both CGI calls below.
                    HttpConnection connection = new HttpConnection(this._equipment.HostName,
                                                                   this._equipment.HttpPort,
                                                                   this._equipment.ProxyName,
                                                                   this._equipment.ProxyPort,
                                                                   this._equipment.ProxySetting,
                                                                   this._equipment.SslFlag);

                    //再生状態取得CGI
                    TextCgiRet retCgi;
                    retCgi = (TextCgiRet)CgiSender.Instance.CallCgi(
                                            connection,
                                            "PlayInfoGet_Cgi",
                                            new string[] {
                                                this._equipment.Uid, 
                                                CgiSender.GetRandomValue
                                            });

                    // A null play-state result leaves the default FailImperfect.
                    if(retCgi != null)
                    {
                        //クリップ一時停止時のみテロップ取得可
                        if(retCgi.PlayMode == REC_MODE_PAUSE)
                        {
                            //テロップ取得CGI
                            string cgiTimef = GetCgiTimef(activeX);
                            // An empty frame time means the clip position could not be read, so
                            // the telop CGI is skipped and FailImperfect is returned.
                            if(!string.IsNullOrEmpty(cgiTimef))
                            {
                                // Parameters go in the order Uid, record number, frame time,
                                // random value, and the same variable is reused for this second
                                // reply.
                                retCgi = (TextCgiRet)CgiSender.Instance.CallCgi(
                                                        connection,
                                                        "GetText_Cgi",
                                                        new string[] { 
                                                            this._equipment.Uid,
                                                            ((AxWebMedia)activeX.AxHost).RecordNo,
                                                            cgiTimef,
                                                            CgiSender.GetRandomValue
                                                        });
                                if(retCgi != null)
                                {
                                    text = retCgi.Text;
                                    ret = TextRet.Success;
                                }
                            }
                        }
                        else
                        {
                            // Any play mode other than 5 means the clip is not paused, which is
                            // reported as FailNotPause without asking for the telop.
                            ret = TextRet.FailNotPause;
                        }
                    }
                }
                catch(WebException ex)
                {
                    // Network failures from either CGI call are logged and end in FailImperfect
                    // instead of propagating.
                    APLog.Print("Nd300", APLog.LogLevel.Error,
                        "TextComponent.GetText() ex=" + ex.Message);
                }
            }

            return ret;
        }

        /// <summary>
        /// 機器上にテロップを設置します。
        /// </summary>
        /// <param name="activeX">テロップ情報を取得しているActiveX</param>
        /// <param name="text">設置するテロップ文字列</param>
        /// <exception cref="ArgumentNullException">
        /// activeX が指定されなかった場合に発生します。
        /// </exception>
        /// <exception cref="ArgumentException">
        /// 機材IDとactiveXのIdが一致しない場合に発生します。
        /// </exception>
        public TextRet SetText(IVideoActiveX activeX, string text)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "TextComponent.SetText()");
            
            // Stays empty for null or empty text, so an empty telop value is sent in that case.
            string encodeText = "";
            TextRet ret = TextRet.FailImperfect;

            if(activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            if(this._equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            if((this._equipment.HealthCheckResult != HealthCheckStatus.Unconnect) && !string.IsNullOrEmpty(this._equipment.Uid))
            {
                if(!string.IsNullOrEmpty(text))
                {
                    // UrlEncode turns spaces into plus signs and non-ASCII characters into
                    // percent-escaped UTF-8 bytes before the text goes into the CGI parameters.
                    encodeText = System.Web.HttpUtility.UrlEncode(text);
                }
                try
                {
                    // The frame time is read before any connection is created, and without it
                    // nothing is sent.
                    string cgiTimef = GetCgiTimef(activeX);
                    if(!string.IsNullOrEmpty(cgiTimef))
                    {
                        //テロップ設置CGI
                        HttpConnection connection = new HttpConnection(this._equipment.HostName,
                                                                   this._equipment.HttpPort,
                                                                   this._equipment.ProxyName,
                                                                   this._equipment.ProxyPort,
                                                                   this._equipment.ProxySetting,
                                                                   this._equipment.SslFlag);
                        // The reply is discarded, so Success below means only that the call
                        // returned without a WebException.
                        CgiSender.Instance.CallCgi(
                                connection,
                                "SetText_Cgi",
                                new string[] {
                                                this._equipment.Uid, 
                                                ((AxWebMedia)activeX.AxHost).RecordNo,
                                                cgiTimef,
                                                encodeText,
                                                CgiSender.GetRandomValue
                                            });

                        ret = TextRet.Success;
                    }
                }
                catch(WebException ex)
                {
                    APLog.Print("Nd300", APLog.LogLevel.Error,
                        "TextComponent.SetText() ex=" + ex.Message);
                }
            }

            return ret;
        }

        /// <summary>
        ///  時刻情報を文字列で取得します
        /// </summary>
        /// <param name="activeX">テロップ情報を取得する ActiveX</param>
        private static string GetCgiTimef(IVideoActiveX activeX)
        {
            // Stays null when FrameDate is empty or when parsing or conversion throws
            // ArgumentException; both callers treat null as no frame time.
            string cgiTimef = null;
            try
            {
                AxWebMedia webMedia = (AxWebMedia)activeX.AxHost;
                //Frame情報の時刻取得
                if(!string.IsNullOrEmpty(webMedia.FrameDate))
                {
                    DateTime frameTime = 
                                AsDateTime.GetDateTimeFromString(webMedia.FrameDate, true);
                    // The frame time is taken as local time in the control's FrameTimeZone and
                    // converted so that its Gmt value can be sent.
                    AsDateTime convertFrameTime = AsDateTime.FromLocalTime(
                            frameTime, webMedia.FrameTimeZone, false);
                    DateTime gmtTime = convertFrameTime.Gmt;

                    // "yyMMddhhmmssff" の形式を作成します
                    cgiTimef = string.Format(null,
                            "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                            gmtTime.Year, gmtTime.Month, gmtTime.Day,
                            gmtTime.Hour, gmtTime.Minute, gmtTime.Second);
                    // Removing the first two characters drops the century from the four-digit
                    // year, leaving yyMMddHHmmss with a 24-hour hour.
                    cgiTimef = cgiTimef.Remove(0, 2);
                    // FrameMsec is padded to at least two digits, so 7 becomes 07 and the string
                    // grows to 14 characters.
                    cgiTimef += webMedia.FrameMsec.ToString("00", null);
                }
            }
            catch(ArgumentException ex)
            {
                // A frame date that cannot be parsed is logged and reported as null instead of
                // being thrown.
                APLog.Print("Nd300", APLog.LogLevel.Debug,
                    "TextComponent.GetCgiTimef() ex=" + ex.Message);
                cgiTimef = null;
            }

            return cgiTimef;
        }
        #endregion
        #endregion
    }
}
