/*
 * Performs a camera logon over CGI and returns the LogOnInfo parsed by CgiSender. First an
 * HttpConnection is built from the caller's host, credential, proxy, SSL and authentication
 * settings. Then the compression type and stream type select which of two getuid CGIs to call and
 * which codec keyword to pass. During a retry, "_Retry" is appended to the CGI name. JPEG results
 * get an extra resolution check, and a WebException is turned into a Timeout result rather than
 * thrown.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Security;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// ログイン、リトライログインをCGI通信を行う。
    /// </summary>
    public static class LogOnCgiSender
    {
        #region -- constants -----------------------------------------------------------------------
        /// <summary> 画像圧縮タイプ:mpeg-4_1 </summary>
        private const string VCODEC_MPEG4_1 = "mpeg-4";
        /// <summary> 画像圧縮タイプ:mpeg-4_2 </summary>
        private const string VCODEC_MPEG4_2 = "mpeg-4_2";
        /// <summary> 画像圧縮タイプ:h264_1 </summary>
        private const string VCODEC_H264_1 = "h264";
        /// <summary> 画像圧縮タイプ:h264_2 </summary>
        private const string VCODEC_H264_2 = "h264_2";
        /// <summary> 画像圧縮タイプ:jpeg </summary>
        private const string VCODEC_JPEG = "jpeg";

        /// <summary> 重畳情報取得_URI </summary>
        private const string CGI_NAME_MPEG_OR_JPEG = "FixedCameraMpegJpeg_Getuid_Cgi";
        /// <summary> 重畳情報取得_URI </summary>
        private const string CGI_NAME_MPEG_OR_H264 = "FixedCameraMpegH264_Getuid_Cgi";

        /// <summary> リトライキーワード </summary>
        private const string RETRY_CGI_NAME = "_Retry";

        /// <summary> 切替前の映像音声伝送方式 </summary>
        private const string VCODEC_MPEG4 = "mpeg-4";
        #endregion

        #region -- enum ----------------------------------------------------------------------------
        /// <summary> リトライ状態 </summary>
        public enum RetryState
        {
            /// <summary>
            /// Set by LogOnRetry's background thread so the CGI name gets the retry suffix.
            /// </summary>
            DuringRetry,    // リトライ中
            /// <summary>
            /// Used for a logon that is not part of the retry loop, which keeps the base CGI name
            /// unchanged.
            /// </summary>
            NotRetry        // 非リトライ
        }
        #endregion

        #region -- public method ------------------------------------------------------------------

        /// <summary>
        /// Unsupported combinations of compression and stream throw ArgumentException. Only
        /// WebException is caught below, so that exception reaches the caller.
        /// </summary>
        public static LogOnInfo SendCgi(
            RetryState retry,
            string hostName,
            int httpPort,
            string userName,
            SecureString password,
            CompressType cameraImageFormat,
            ResolutionType cameraResolution,
            StreamType streamType,
            string proxyName,
            int proxyPort,
            bool proxySetting,
			bool ssl,
			HttpConnection.AuthenticationType authentication)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnCgiSender.AcquireCameraUId()");

            // This default instance is what the catch block marks as Timeout. CallCgi is the last
            // call in each branch, so on a WebException the assignment never happens and this
            // instance is the one returned.
            LogOnInfo logOnInfo = new LogOnInfo();
            string cgiName = string.Empty;// FT2STERR

            try
            {
                HttpConnection connection = new HttpConnection(
                        hostName,
                        httpPort,
                        proxyName,
                        proxyPort,
                        proxySetting,
                        userName,
                        password,
                        ssl, authentication, false);


                // 圧縮タイプがJPEGの場合
                if (cameraImageFormat == CompressType.Jpeg)
                {
                    // リトライキーワード判定
                    cgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG, retry);

                    // NMSLG-05-005-01 ログイン通信時にMpeg4・JPEGのCGIを使用する
                    logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
                        connection,
                        cgiName,
                        VCODEC_JPEG, CgiSender.GetRandomValue);

                    // 各モード以外の解像度設定時にはエラーを応答とする(再設定を要求したいため)
                    if (null != logOnInfo)
                    {
                        // For JPEG, the camera's capture mode limits the resolutions it accepts.
                        // Mode3 with UXGA, XGA or SXGA becomes ResolutionError, while Mode3 with
                        // VGA or QVGA keeps the result the camera returned.
                        if (logOnInfo.ImageCaptureMode == ImageCapture.Mode3)
                        {
                            // Mode3(VGA)の場合、VGAを超える解像度をエラーとする
                            switch (cameraResolution)
                            {
                                case ResolutionType.UXGA:
                                case ResolutionType.XGA:
                                case ResolutionType.SXGA:
                                    logOnInfo.Result = LogOnResult.ResolutionError;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (logOnInfo.ImageCaptureMode == ImageCapture.Mode13)
                        {
                            // Mode13(UXGA)と同じ場合、解像度QVGA・VGAをエラーとする
                            if (cameraResolution == ResolutionType.QVGA ||
                                cameraResolution == ResolutionType.VGA)
                            {
                                // Mode13 rejects the small resolutions instead. For example,
                                // Mode13 with VGA becomes ResolutionError, while Mode13 with SXGA
                                // is left as returned. Other capture modes are not checked.
                                logOnInfo.Result = LogOnResult.ResolutionError;
                            }
                        }
                    }
                    // The JPEG path returns early, skipping the MPEG-4/H.264 branches. If CallCgi
                    // returned null, the cast yields null and null is returned.
                    return logOnInfo;
                    // NMSLG-05-005-01 ログイン通信時にMpeg4・JPEGのCGIを使用する 終了
                }

                // 圧縮タイプがMpeg4の場合
                if (cameraImageFormat == CompressType.Mpeg4)
                {

                    // MPEG-4 maps Stream1 to the MPEG/JPEG CGI with "mpeg-4", Stream3 to the
                    // MPEG/H.264 CGI with "mpeg-4", and Stream4 to the MPEG/H.264 CGI with
                    // "mpeg-4_2". Any other stream throws.
                    switch (streamType)
                    {
                        case StreamType.Stream1:
                            // リトライキーワード判定
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG, retry);

                            // mpeg4通信(mpeg4_1)
                            logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
                                connection,
                                cgiName,
                                VCODEC_MPEG4, CgiSender.GetRandomValue);
                            break;

                        case StreamType.Stream3:
                            // リトライキーワード判定
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            // mpeg4通信(h264)
                            logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
                                connection,
                                cgiName,
                                VCODEC_MPEG4, CgiSender.GetRandomValue);
                            break;

                        case StreamType.Stream4:
                            // リトライキーワード判定
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            // mpeg4通信(mpeg4_2)
                            logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
                                connection,
                                cgiName,
                                VCODEC_MPEG4_2, CgiSender.GetRandomValue);
                            break;
                        default:
                            throw new ArgumentException("cameraImageFormat");
                    }
                }
                // 圧縮タイプがH.264の場合
                else if (cameraImageFormat == CompressType.H264)
                {
                    // H.264 supports only Stream3 ("h264") and Stream4 ("h264_2"), both through
                    // the MPEG/H.264 CGI. Other streams throw.
                    switch (streamType)
                    {
                        case StreamType.Stream3:
                            // リトライキーワード判定
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            // h264通信(h264_1)
                            logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
                                connection,
                                cgiName,
                                VCODEC_H264_1, CgiSender.GetRandomValue);
                            break;

                        case StreamType.Stream4:
                            // リトライキーワード判定
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            // h264通信(h264_2)
                            logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
                                connection,
                                cgiName,
                                VCODEC_H264_2, CgiSender.GetRandomValue);

                            break;
                        default:
                            throw new ArgumentException("cameraImageFormat");
                    }
                }
                else
                {
                    // Compression types other than JPEG, MPEG-4 and H.264 are rejected here.
                    throw new ArgumentException("cameraImageFormat");
                }
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("FixedCamera", APLog.LogLevel.INFO, "LogOnCgiSender.AcquireCameraUId() ★WebException ex=" + ex.Message);
                // Network failures, whether from building the connection or from CallCgi, are
                // reported as Timeout. LogOnRetry compares this result with the previous one to
                // decide whether to notify.
                logOnInfo.Result = LogOnResult.Timeout;
            }

            // Returns whatever CallCgi produced for MPEG-4 and H.264, which may be null, or the
            // Timeout instance after a WebException.
            return logOnInfo;
        }
        #endregion
        /// <summary>
        /// リトライキーワードを設定されたCGIに付加する。
        /// </summary>
        /// <param name="cgiName"></param>
        /// <param name="retry"></param>
        /// <returns></returns>
        private static string CheckRetry(string cgiName, RetryState retry)
        {
            // For example, "FixedCameraMpegH264_Getuid_Cgi" with DuringRetry becomes
            // "FixedCameraMpegH264_Getuid_Cgi_Retry". With NotRetry the name is returned
            // unchanged.
            string ret = cgiName;
            if (retry.Equals(RetryState.DuringRetry))
            {
                ret += RETRY_CGI_NAME;
            }

            return ret;
        }
    }
}
