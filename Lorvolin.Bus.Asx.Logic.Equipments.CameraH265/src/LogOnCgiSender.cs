/*
 * Logs on to the camera by sending one of three getuid CGIs and returns the LogOnInfo it yields.
 * The compression type picks the CGI name (JPEG has one, MPEG-4 and H.264 share one, H.265 has its
 * own) and, together with the stream type, the codec string sent as its argument; CheckRetry
 * appends "_Retry" to the name when a retry is requested. For JPEG the returned capture mode is
 * checked against the requested resolution. Network failures come back as a Timeout result, while
 * unsupported format or stream values throw ArgumentException.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using CamComon = Lorvolin.Bus.Asx.Logic.Equipments.CameraH265;
using System.Security;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>ログオンCGISender(VYCodecタイプ対応用)</summary>
    /// <remarks>
    /// ログオンCGISender(VYCodecタイプ対応用)
    /// </remarks>
    public static class LogOnCgiSender
    {
        #region 定数
        /// <summary>VCodec：mpeg-4_1</summary>
        private const string VCODEC_MPEG4_1 = "mpeg-4";
        /// <summary>VCodec：mpeg-4_2</summary>
        private const string VCODEC_MPEG4_2 = "mpeg-4_2";
        /// <summary>VCodec：h264_1</summary>
        private const string VCODEC_H264_1 = "h264";
        /// <summary>VCodec：h264_2</summary>
        private const string VCODEC_H264_2 = "h264_2";
        /// <summary>VCodec：jpeg</summary>
        private const string VCODEC_JPEG = "jpeg";
        /// <summary>VCodec：mpeg-4</summary>
        private const string VCODEC_MPEG4 = "mpeg-4";
        /// <summary>VCodec：H265_1</summary>
        private const string VCODEC_H265_1 = "h265";
        /// <summary>VCodec：H265_2</summary>
        private const string VCODEC_H265_2 = "h265_2";
        /// <summary>VCodec：mpeg-4_3</summary>
        private const string VCODEC_MPEG4_3 = "mpeg-4_3";
        /// <summary>VCodec：mpeg-4_4</summary>
        private const string VCODEC_MPEG4_4 = "mpeg-4_4";
        /// <summary>VCodec：h264_3</summary>
        private const string VCODEC_H264_3 = "h264_3";
        /// <summary>VCodec：h264_4</summary>
        private const string VCODEC_H264_4 = "h264_4";
        /// <summary>VCodec：H265_3</summary>
        private const string VCODEC_H265_3 = "h265_3";
        /// <summary>VCodec：H265_4</summary>
        private const string VCODEC_H265_4 = "h265_4";
        /// <summary>CGI名：H265CameraMpegJpeg_Getuid_Cgi</summary>
        private const string CGI_NAME_MPEG_OR_JPEG = "H265CameraMpegJpeg_Getuid_Cgi";
        /// <summary>CGI名：H265CameraMpegH264_Getuid_Cgi</summary>
        private const string CGI_NAME_MPEG_OR_H264 = "H265CameraMpegH264_Getuid_Cgi";
        /// <summary>CGI名：H265CameraMpegH265_Getuid_Cgi</summary>
        private const string CGI_NAME_MPEG_OR_H265 = "H265CameraMpegH265_Getuid_Cgi";
        /// <summary>CGI名の_Retryで検索を行うかのフラグのenum</summary>
        public enum RetryState
        {
            /// <summary>_Retryで検索を行う</summary>
            DuringRetry,
            /// <summary>_Retryで検索を行わない</summary>
            NotRetry
        }
        /// <summary>CGI名に付属する文字列</summary>
        private const string RETRY_CGI_NAME = "_Retry";
        #endregion


        #region メソッド

        /// <summary>
        /// カメラのCGIからUIDを取得する（H.264）
        /// </summary>
        /// <param name="retry">『_Retry』で検索をするかどうかのフラグ</param>
        /// <param name="hostName">ホスト名</param>
        /// <param name="httpPort">ポート番号</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="cameraImageFormat">CompressType」</param>
        /// <param name="cameraResolution">cameraResolution」</param>
        /// <param name="streamType">StreamType」</param>
        /// <param name="proxyName">プロクシー名</param>
        /// <param name="proxyPort">プロクシーポート</param>
        /// <param name="proxySetting">プロクシー設定情報</param>
        /// <param name="audioSetting">音声データ受信設定</param>
        /// <param name="ssl">SSL設定</param>
        /// <param name="authentication">認証実行設定</param>
        /// <returns>CGI結果データ</returns>
        public static LogOnInfo SendCgi(RetryState retry, string hostName, int httpPort, string userName, SecureString password, CompressType cameraImageFormat, ResolutionType cameraResolution, StreamType streamType, string proxyName, int proxyPort, bool proxySetting, bool audioSetting, bool ssl, HttpConnection.AuthenticationType authentication)
        {
            // The log text says AcquireCameraUId, which is the name to search for in the debug
            // log.
            APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "LogOnCgiSender.AcquireCameraUId()");
            // Created up front so the WebException handler has an object to mark Timeout if
            // CallCgi throws before any assignment; a null returned by CallCgi replaces it and is
            // returned as is.
            LogOnInfo ret = new LogOnInfo();
            string cgiName = string.Empty;

            // Only WebException is caught here; ArgumentException from the branches below and any
            // other failure reach the caller.
            try
            {
                // HTTPコネクション作成
                HttpConnection connect = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password, ssl, authentication);

                // JPEG ignores streamType and always sends the "jpeg" codec string.
                if (cameraImageFormat == CompressType.JPEG)
                {
                    // Example: with DuringRetry this sends "H265CameraMpegJpeg_Getuid_Cgi_Retry";
                    // with NotRetry the name is unchanged.
                    cgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG, retry);
                    // CGI送信
                    ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_JPEG, CgiSender.GetRandomValue);
                    //Jpegがでかい解像度を設定できるカメラ
                    if (ret != null && ret.ImageCaptureMode != ImageCapture.Mode3)
                    {
                        // Mode3 skips the checks; Mode13 refuses RES_16VGA, and Mode2 or any other
                        // mode leaves the result as the camera returned it.
                        if (ret.ImageCaptureMode == ImageCapture.Mode13)
                        {
                            // Only Result is changed; the other fields stay as CallCgi returned
                            // them.
                            if (cameraResolution == ResolutionType.RES_16VGA)
                            {
                                // 解像度あわせ
                                ret.Result = LogOnResult.ResolutionError;
                            }
                        }
                        //基本Jpegのみのニーズしかないので 2 はチェックしない
                        else if (ret.ImageCaptureMode == ImageCapture.Mode2)
                        {
                        }
                    }
                }
                else if (cameraImageFormat == CompressType.MPEG4)
                {
                    // MPEG-4 and H.264 share CGI_NAME_MPEG_OR_H264 and differ only in the codec
                    // string.
                    switch (streamType)
                    {
                        // MPEG4_CIF_1 and MPEG4_1 both send stream 1's codec string "mpeg-4",
                        // which has no numeric suffix; streams 2 to 4 use the "_2" to "_4"
                        // strings.
                        case StreamType.MPEG4_CIF_1:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_1, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_1:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_1, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_2:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_2, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_3:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_3, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_4:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_4, CgiSender.GetRandomValue);
                            break;
                        default:
                            // Any other stream type is rejected; the exception message names
                            // cameraImageFormat even though streamType is the unmatched value.
                            throw new ArgumentException("cameraImageFormat");

                    }
                }
                else if (cameraImageFormat == CompressType.H264)
                {
                    // Same stream mapping as MPEG-4 with "h264" codec strings, so MPEG4_3 here
                    // sends "h264_3"; the stream type names keep the MPEG4 prefix for every codec.
                    switch (streamType)
                    {
                        case StreamType.MPEG4_CIF_1:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_1, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_1:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_1, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_2:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_2, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_3:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_3, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_4:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_4, CgiSender.GetRandomValue);
                            break;
                        default:
                            throw new ArgumentException("cameraImageFormat");
                    }
                }
                else if (cameraImageFormat == CompressType.H265)
                {
                    // H.265 uses its own CGI name; for example MPEG4_2 sends "h265_2" to
                    // "H265CameraMpegH265_Getuid_Cgi", or to its "_Retry" variant.
                    switch (streamType)
                    {
                        // MPEG4_CIF_1 is treated as stream 1 here as well.
                        case StreamType.MPEG4_CIF_1:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H265_1, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_1:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H265_1, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_2:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H265_2, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_3:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H265_3, CgiSender.GetRandomValue);
                            break;
                        case StreamType.MPEG4_4:
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);
                            // CGI送信
                            ret = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H265_4, CgiSender.GetRandomValue);
                            break;
                        default:
                            throw new ArgumentException("cameraImageFormat");
                    }
                }
                else
                {
                    // Compression types other than JPEG, MPEG4, H264 and H265 are rejected before
                    // any request is sent.
                    throw new ArgumentException("cameraImageFormat");
                }
                // The result is returned as cast from CallCgi, including any ResolutionError set
                // above.
                return ret;
            }
            catch (WebException ex)
            {
                // Only the exception message is logged here, not the full ToString with the stack
                // trace as in AudioStatusCgiSender.
                APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "LogOnCgiSender.AcquireCameraUId() ★WebException ex=" + ex.Message);
                if (ret != null)
                {
                    // The caller gets a Timeout result instead of an exception; other fields keep
                    // whatever values the object had.
                    ret.Result = LogOnResult.Timeout;
                }

                return ret;
            }
        }

        /// <summary>
        /// CGI名が"_Retry"を含むかどうかの判定を行う
        /// </summary>
        /// <param name="cgiName">cgi名</param>
        /// <param name="retry">『_Retry』で検索をするかどうかのフラグ</param>
        /// <returns>CGI名</returns>
        private static string CheckRetry(string cgiName, RetryState retry)
        {
            // String concatenation builds a new string, so the constant passed in is not changed.
            string tempResult = cgiName;
            // _Retryで検索を行うかの判別
            if (retry.Equals(RetryState.DuringRetry))
            {
                // Gives, for example, "H265CameraMpegH265_Getuid_Cgi_Retry".
                tempResult += RETRY_CGI_NAME;
            }
            // With NotRetry the name comes back unchanged.
            return tempResult;
        }

        #endregion

    }

}
