/*
 * Sends camera stream-setting CGIs and reduces each reply to a bool. The public sender classes
 * turn their typed settings into strings, in the order described in the CameraStreamCgi summary,
 * and hand them to CameraStreamCgi.Send. Send opens an HttpConnection and calls CgiSender.
 * CameraStreamCgiRetAnalyzer's bool reply is false only for an authentication failure, so callers
 * learn only whether credentials were rejected. VSeriesLiveImageSourceModeManager reads a model's
 * capability info rather than calling the camera.
 */
using System;
using System.Net;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラのストリーム設定CGIの結果: 認証エラー（HTTP 401）でなければ true。
    /// </summary>
    public class CameraStreamCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // Any status other than 401, including 404 or 500, yields true, so true does not mean
            // that the setting was applied.
            return statusCode != HttpStatusCode.Unauthorized && !authenticationErr;
        }
    }

    /// <summary>
    /// カメラのストリーム設定CGIの共通の送り方（カメラ系の機器コンポーネントが使う）。
    /// 引数の並びは CgiLib.xml の各 CGI の param の順（ストリーム種別、圧縮形式、その他）。
    /// 応答がなかったときは設定できなかったことだけをログに残し、認証エラーとはしない。
    /// </summary>
    internal static class CameraStreamCgi
    {
        public static bool Send(string cgiId, string hostName, int httpPort, string userName, SecureString password,
            string proxyName, int proxyPort, bool proxySetting, bool ssl, HttpConnection.AuthenticationType authentication,
            params string[] args)
        {
            try
            {
                HttpConnection connection = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting,
                    userName, password, ssl, authentication);
                object result = CgiSender.Instance.CallCgi(connection, cgiId, args);
                // A null or non-bool result counts as success; only a bool false returns false.
                return !(result is bool) || (bool)result;
            }
            catch (WebException ex)
            {
                APLog.Print("Equipments.Common", APLog.LogLevel.Debug, cgiId + " ★WebException ip=" + hostName + " ex=" + ex.Message);
                // Only WebException is caught here. Other exceptions propagate to the caller.
                return true;
            }
        }

        public static string Stream(StreamType streamType)
        {
            // The number is counted from Mpeg4_H264_1, so that member gives "1" and a member whose
            // value is two higher gives "3". Members with lower values give "0" or negative
            // numbers.
            return ((int)streamType - (int)StreamType.Mpeg4_H264_1 + 1).ToString();
        }

        public static string Format(CompressType imageFormat)
        {
            // The text is the enum member's own name, lowercased with the invariant culture, so
            // renaming a member changes what is sent.
            return imageFormat.ToString().ToLowerInvariant();
        }
    }

    /// <summary>カメラのストリームの接続モードを UDP にする（CameraInternetModeSet_Cgi）。</summary>
    public static class CameraInternetModeSetCgiSender
    {
        public static bool SendCgi(string hostName, int httpPort, string userName, SecureString password,
            CompressType imageFormat, StreamType streamType, string proxyName, int proxyPort, bool proxySetting,
            bool ssl, HttpConnection.AuthenticationType authentication)
        {
            return CameraStreamCgi.Send("CameraInternetModeSet_Cgi", hostName, httpPort, userName, password, proxyName, proxyPort,
                proxySetting, ssl, authentication, CameraStreamCgi.Stream(streamType), CameraStreamCgi.Format(imageFormat));
        }

        /// <summary>
        /// This overload uses Digest authentication.
        /// </summary>
        public static bool SendCgi(string hostName, int httpPort, string userName, SecureString password,
            CompressType imageFormat, StreamType streamType, string proxyName, int proxyPort, bool proxySetting, bool ssl)
        {
            return SendCgi(hostName, httpPort, userName, password, imageFormat, streamType, proxyName, proxyPort, proxySetting,
                ssl, HttpConnection.AuthenticationType.Digest);
        }
    }

    /// <summary>カメラのストリームの画質（大きさ・画質・フレームレート）を変える（CameraChangeStreamMode_Cgi）。</summary>
    public static class CameraChangeStreamModeCgiSender
    {
        public static bool SendCgi(string hostName, int httpPort, string userName, SecureString password,
            CompressType imageFormat, StreamType streamType, string proxyName, int proxyPort, bool proxySetting,
            int priority, int size1, int size2, string mode, int frameRate, bool ssl, HttpConnection.AuthenticationType authentication)
        {
            // The argument order is stream, format, priority, size1, size2, mode, frameRate.
            // Reordering these would send values into the wrong CGI parameters.
            return CameraStreamCgi.Send("CameraChangeStreamMode_Cgi", hostName, httpPort, userName, password, proxyName, proxyPort,
                proxySetting, ssl, authentication, CameraStreamCgi.Stream(streamType), CameraStreamCgi.Format(imageFormat),
                priority.ToString(), size1.ToString(), size2.ToString(), mode, frameRate.ToString());
        }
    }

    /// <summary>カメラのマルチキャストの自動送信を始める（CameraAutoStart_Cgi）。</summary>
    public static class CameraAutoStartCgiSender
    {
        public static bool SendCgi(string hostName, int httpPort, string userName, SecureString password,
            CompressType imageFormat, StreamType streamType, string proxyName, int proxyPort, bool proxySetting,
            bool ssl, HttpConnection.AuthenticationType authentication)
        {
            return CameraStreamCgi.Send("CameraAutoStart_Cgi", hostName, httpPort, userName, password, proxyName, proxyPort,
                proxySetting, ssl, authentication, CameraStreamCgi.Stream(streamType), CameraStreamCgi.Format(imageFormat));
        }
    }

    /// <summary>カメラの JPEG 配信の画質段階を変える（CameraChangeJpegMode_Cgi: 画質、チャンネル）。</summary>
    public static class CameraChangeJpegModeCgiSender
    {
        public static bool SendCgi(string hostName, int httpPort, string userName, SecureString password, string proxyName,
            int proxyPort, bool proxySetting, int level, int channel, bool ssl, HttpConnection.AuthenticationType authentication)
        {
            // This CGI takes no stream or format arguments, only the level and the channel.
            return CameraStreamCgi.Send("CameraChangeJpegMode_Cgi", hostName, httpPort, userName, password, proxyName, proxyPort,
                proxySetting, ssl, authentication, level.ToString(), channel.ToString());
        }
    }

    /// <summary>
    /// ライブの映像の取り方（カメラ・録画装置）を選べる V シリーズの機種か
    /// （機種の能力情報に "LiveImageSourceMode=1" がある）。
    /// </summary>
    public class VSeriesLiveImageSourceModeManager
    {
        /// <summary>
        /// The instance is created eagerly when the type initializes, so Instance needs no lock.
        /// </summary>
        private static readonly VSeriesLiveImageSourceModeManager _instance = new VSeriesLiveImageSourceModeManager();

        private VSeriesLiveImageSourceModeManager()
        {
        }

        public static VSeriesLiveImageSourceModeManager Instance
        {
            get { return _instance; }
        }

        public bool ContainsVSeries(string dispCatalogName)
        {
            string[] values;
            // The model must have a first value that is exactly the string "1"; a value such as "
            // 1" or "01" gives false. An empty model name returns false without a lookup.
            return !string.IsNullOrEmpty(dispCatalogName)
                && FW.Equipments.CapabilityInfoManager.Instance.Search(dispCatalogName, null, "LiveImageSourceMode", out values)
                && values != null && 0 < values.Length && "1" == values[0];
        }
    }
}
