/*
 * Reads and writes the text stored on a recorder for the frame a video control is currently
 * showing, by sending CGI requests over HTTP. Both public methods first check the control belongs
 * to this recorder, then require that the recorder's health check is not NG and that it has a Uid.
 * Reading makes two calls in order: a play-info request, and only if the recorder reports mode 5,
 * a text request for the current frame. Writing sends the URL-encoded text for that frame in one
 * call. The frame is identified by a timestamp string built by GetCgiTimef, and a WebException is
 * logged and leaves the EquipUnHealth result in place.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using System.Net;
using System.Web;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// Textコンポーネントクラス
    /// </summary>
    [Serializable]
    public class TextComponent : IText, ICommand
    {
        /// <summary>
        /// 機器
        /// </summary>
        private ExistingRecorder _equipment;

        /// <summary>
        /// REC_MODE=5のとき、カレントVideoはpauseしている状態
        /// </summary>
        private const int REC_MODE_PAUSE = 5;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public TextComponent(IEquipment equipment)
        {
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // The cast throws InvalidCastException when the equipment is not an ExistingRecorder,
            // so this component only works with that type.
            this._equipment = (ExistingRecorder)equipment;
        }

        /// <summary>
        /// Textを取得します。
        /// </summary>
        /// <param name="activeX">Text取得先のアクティブ</param>
        /// <param name="text">記述文字</param>
        /// <returns>BUSからの戻り値</returns>
        public TextRet GetText(IVideoActiveX activeX, out string text)
        {
            APLog.Print("Asr500", APLog.LogLevel.Debug, "TextComponentAsr500.GetText(IVideoActiveX activeX, out string text)");

            text = null;
            // EquipUnHealth is the result for every path that does not reach success or the mode
            // check, including an unhealthy recorder, a missing Uid, no play info, no frame time
            // and a WebException.
            TextRet ret = TextRet.EquipUnHealth;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            if (_equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            // With an NG health check or no Uid, no request is sent at all.
            if (_equipment.HealthCheckResult != HealthCheckStatus.NG && !String.IsNullOrEmpty(_equipment.Uid))
            {
                try
                {
                    // One connection object is reused for both requests below.
                    HttpConnection con = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.SslFlag, false);

                    // CGI戻り値
                    TextCgiRet retVal;

                    // まず、再生モードを取得する
                    retVal = (TextCgiRet)CgiSender.Instance.CallCgi(
                        con, "Asr500PlayInfoGet_Cgi",
                        _equipment.Uid,
                        CgiSender.GetRandomValue);

                    // 戻り値が取得できなければ、即終了
                    if (retVal == null)
                    {
                        // Without play info it is unknown whether the video is paused, so the text
                        // request is not sent.
                        return ret;
                    }

                    // 一時停止モードの時、戻り値は 5。
                    if (retVal.PlayMode != REC_MODE_PAUSE)
                    {
                        // Text is read only while playback is paused, because the request is tied
                        // to a single frame.
                        ret = TextRet.NotSupportedMode;
                        return ret;
                    }

                    // カレントのフレームを取得する
                    string cgiFrameTime = GetCgiTimef(activeX);

                    // A missing or invalid frame time means no frame can be named in the request.
                    if (String.IsNullOrEmpty(cgiFrameTime))
                    {
                        return ret;
                    }

                    // Cgiコール
                    retVal = (TextCgiRet)CgiSender.Instance.CallCgi(
                        con, "Asr500GetText_Cgi",
                        _equipment.Uid,
                        ((EvVideo)activeX.UserControl).ChannelNo.ToString(),
                        ((EvVideo)activeX.UserControl).RecordNo,
                        cgiFrameTime,
                        CgiSender.GetRandomValue);

                    // 成功時

                    if (retVal != null)
                    {
                        // Text may still be null when the reply had an empty TEXT value.
                        text = retVal.Text;
                        ret = TextRet.Success;
                    }
                }

                catch (WebException e)
                {
                    // Network failures are logged as warnings instead of being thrown to the
                    // caller.
                    APLog.Print("Asr500", APLog.LogLevel.Warn, e.Message);
                }
            }
            return ret;
        }

        /// <summary>
        /// Textを設定します。
        /// </summary>
        /// <param name="activeX">Text取得先のアクティブ</param>
        /// <param name="text">記述文字</param>
        /// <returns>BUSからの戻り値</returns>
        public TextRet SetText(IVideoActiveX activeX, string text)
        {
            APLog.Print("Asr500", APLog.LogLevel.Debug, "TextComponentAsr500.SetText(IVideoActiveX activeX, string text)");
            // When text is null or empty, this empty value is sent, so the request still goes out
            // with an empty text parameter.
            string encoderText = "";
            TextRet ret = TextRet.EquipUnHealth;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            if (_equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            if (_equipment.HealthCheckResult != HealthCheckStatus.NG && !String.IsNullOrEmpty(_equipment.Uid))
            {
                if (!string.IsNullOrEmpty(text))
                {
                    // The text is URL-encoded because it travels as a CGI parameter.
                    encoderText = HttpUtility.UrlEncode(text);
                }
                
                try
                {
                    // カレントのフレームを取得する
                    string cgiFrameTime = GetCgiTimef(activeX);

                    // The frame time is checked before any connection is created.
                    if (String.IsNullOrEmpty(cgiFrameTime))
                    {
                        return ret;
                    }

                    HttpConnection con = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.SslFlag, false);
                    // アプリからText（字幕）の登録要求が来たら、指定されたTextを登録するCgiを送信する（※CgiSenderは送れてもエラーにならない）                    
                    CgiSender.Instance.CallCgi(con, "Asr500SetText_Cgi",
                        _equipment.Uid,
                        ((EvVideo)activeX.UserControl).ChannelNo.ToString(),
                        ((EvVideo)activeX.UserControl).RecordNo,
                        cgiFrameTime,
                        encoderText,
                        CgiSender.GetRandomValue);
                    // Success only means the request was sent without a WebException; the reply is
                    // not examined.
                    ret = TextRet.Success;
                }
                catch (WebException e)
                {
                    APLog.Print("Asr500", APLog.LogLevel.Warn, e.Message);
                }
            }
            // Any result other than Success means the request was not sent or a WebException
            // occurred.
            return ret;
        }

        /// <summary>
        /// 再生画像の時間情報を取得し、CGIで使用できるフォーマットに整える。
        /// </summary>
        /// <param name="activeX">アクティブコントロール</param>
        /// <returns>CGIで使用できるフォーマット化された再生画像取得時刻</returns>
        private static string GetCgiTimef(IVideoActiveX activeX)
        {
            string cgiFrameTime = null;

            try
            {
                // The control is assumed to be an EvVideo, which supplies the frame's date and
                // number.
                EvVideo video = (EvVideo)activeX.UserControl;

                // ローカル時刻をCGI文字列に変換
                AsDateTime frameTime = video.FrameDate;
                int currentFrameCount = video.FrameNo;

                // With no frame date the result stays null, and callers treat that as failure.
                if (frameTime != null)
                {

                    // Produces a 14-digit YYYYMMDDhhmmss string from the frame's local time.
                    cgiFrameTime = string.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", frameTime.LocalTime.Year, frameTime.LocalTime.Month, frameTime.LocalTime.Day, frameTime.LocalTime.Hour, frameTime.LocalTime.Minute, frameTime.LocalTime.Second);
                    //Cgiに渡すのはにYYYY形式で無く、YYにしているので先頭2文字を削除しておく
                    cgiFrameTime = cgiFrameTime.Remove(0, 2) + currentFrameCount.ToString("00");
                }
            }
            catch (ArgumentException e)
            {
                APLog.Print("Asr500", APLog.LogLevel.Debug, e.Message);
                cgiFrameTime = null;
            }

            return cgiFrameTime;
        }
    }
}
