/*
 * Logs on to a fisheye camera over HTTP or HTTPS and returns a LogOnInfo whose Result tells the
 * caller whether the device can serve the requested stream. SendCgi chooses the logon CGI name and
 * codec value from the image format and stream type. It adds a retry suffix through CheckRetry
 * and, in four-stream mode, a channel parameter, then sends the request through
 * CgiSender.Instance.CallCgi. For JPEG, ChangeJpegResolution turns the layout choices into a width
 * by looking up configured size names, converting them with ChangeJpegResolutionXML and filtering
 * them in CheckJpegResolutionRange. The reply's capture mode and image mode can then turn Result
 * into an error, and network failures become result codes instead of exceptions.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    // ----------------------------------------------
    /// <summary>
    /// エンコーダーログオンCGIを送信するsendCGIの拡張
    /// </summary>
    // ----------------------------------------------
    public static class EncoderLogOnCgiSender
    {

        private const string VCODEC_MPEG4_1 = "mpeg-4";       // MPGEG-4該当cameraの1系統目
        private const string VCODEC_MPEG4_2 = "mpeg-4_2";     // MPGEG-4該当cameraの2系統目
        /// <summary>
        /// SendCgi sends the plain H.264 and H.265 names for streamType 2 and the _2 names for
        /// streamType 3. In four-stream mode the channel is appended directly to these values, so
        /// h264 on channel 2 is sent as h264&amp;ch=2.
        /// </summary>
        private const string VCODEC_H264_1 = "h264";          // H.264該当cameraの1系統目
        private const string VCODEC_H264_2 = "h264_2";        // H.264該当cameraの2系統目
        private const string VCODEC_H265_1 = "h265";          // H.265該当cameraの1系統目
        private const string VCODEC_H265_2 = "h265_2";        // H.265該当cameraの2系統目
        /// <summary>
        /// Sent as the codec value on the JPEG path (cameraImageFormat 1) whatever streamType
        /// holds. The four-stream channel suffix is appended to it in the same way as to the video
        /// codec values.
        /// </summary>
        private const string VCODEC_JPEG = "jpeg";            // JPEG該当cameraの3系統目
        private const string VCODEC_MPEG4 = "mpeg-4";         // MPEG-4の共通コントロールのためのパラメータ
        /// <summary>
        /// Logon CGI used only by the JPEG path. SendCgi passes it through CheckRetry, so during a
        /// retry the name handed to CallCgi is this value followed by the retry suffix.
        /// </summary>
        private const string CGI_NAME_MPEG_OR_JPEG = "FishEyeCameraMpegJpeg_Getuid_Cgi";       // MPEG-4orJPEG該当cameraのログオンCGI
        /// <summary>
        /// Shared by the H.264 and H.265 paths, which differ only in the codec value they send, so
        /// changing this name affects both formats.
        /// </summary>
        private const string CGI_NAME_MPEG_OR_H264 = "FishEyeCameraMpegH264_Getuid_Cgi";       // MPEG-4orH264該当cameraのログオンCGI
        /// <summary>
        /// Suffix that CheckRetry appends when the state is DuringRetry. For example,
        /// FishEyeCameraMpegJpeg_Getuid_Cgi becomes FishEyeCameraMpegJpeg_Getuid_Cgi_Retry, and
        /// that full string is the CGI name CallCgi receives.
        /// </summary>
        private const string RETRY_CGI_NAME = "_Retry";       // ログオン再送する時に8番カメラパラメータを変えるためのCGI名

        // ----------------------------------------------
        /// <summary>
        /// ログオンCGI送信する。
        /// </summary>
        /// <param name="retry">リトライ状態</param>
        /// <param name="hostName">送信先ホスト名またはIPアドレス</param>
        /// <param name="httpPort">送信するときに用いるHTTSポート番号</param>
        /// <param name="userName">送信するときにホスト側にセットされるユーザ名</param>
        /// <param name="password">送信するときにホスト側にセットされるパスワード</param>
        /// <param name="cameraImageFormat">カメラ画像の形式</param>
        /// <param name="cameraResolution">カメラ画像の解像度</param>
        /// <param name="streamType">カメラ画像のストリーム</param>
        /// <param name="encoderChannel">チャンネル(ｎチャンネル機器のマルチ)</param>
        /// <param name="proxyName">使用するプロキシのIPアドレス</param>
        /// <param name="proxyPort">使用するプロキシのポート番号</param>
        /// <param name="proxySetting">プロキシの使用有無</param>
        /// <param name="fourStreamMode">4Stream画像視点機能の指定有無</param>
        /// <param name="screenNumber">画面分割モードの画面数</param>
        /// <param name="dispCatalogName">表示されるカタログ名</param>
        /// <param name="version">バージョン</param>
        /// <param name="layoutType">Jpegのレイアウトタイプ（縦、横）</param>
        /// <param name="aspectTYpe">Jpegのレイアウトタイプ（4：3、16：9）</param>
        /// <param name="ssl">SSL通信方式</param>
        /// <param name="authentication">認証方式</param>
        /// <returns>送信結果</returns>
        // ----------------------------------------------
        public static LogOnInfo SendCgi(RetryState retry, string hostName, int httpPort, string userName, System.Security.SecureString password, int cameraImageFormat,
                                       ResolutionType cameraResolution, int streamType, int encoderChannel, string proxyName, int proxyPort, bool proxySetting,
                                       int fourStreamMode, int screenNumber, string dispCatalogName, string version, AreaLayoutType layoutType, AreaQuoridorType aspectTYpe,
                                       bool ssl, HttpConnection.AuthenticationType authentication)
        {

            // ログオンCGI処理開始
            APLog.Print("FishEyeCamera", APLog.LogLevel.Info, "EncoderLogOnCgiSender.SendCgi()");

            // Created up front so the WebException handler always has an object to set Result on.
            // If CallCgi itself throws, the caller gets back this empty instance, not a partly
            // filled reply.
            LogOnInfo logonInfo = new LogOnInfo();
            string cgiName = string.Empty;

            // L2KW用
            string addParam = "";
            // Four-stream mode counts as on only when fourStreamMode is exactly 1; every other
            // value counts as off, here and in the image-mode check after the logon. With
            // encoderChannel 3 the suffix is &ch=3. It is glued onto the codec value rather than
            // sent as a separate array element.
            if (fourStreamMode == 1)
            {
                // Ｌ２ＫＷでは、fourStreamMode指定時は8番カメラcgiパラメータにchを指定する必要がある
                addParam = addParam + "&ch=" + encoderChannel.ToString();
            }

            // Only WebException is caught below. The ArgumentException thrown for an unknown image
            // format or stream type, and any exception raised inside ChangeJpegResolution, leave
            // SendCgi and reach the caller unchanged.
            try
            {
                //クラス定義
                HttpConnection connection = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password, ssl, authentication, false);

                #region Jpeg取得
                // cameraImageFormat 1 selects JPEG, 3 selects H.264 and 5 selects H.265. Only the
                // JPEG branch computes a resolution and applies the capture-mode width rules; the
                // video branches go straight to the four-stream check.
                if (cameraImageFormat == 1)
                {
                    // Jpegに変更
                    cgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG, retry);
                    // The returned object replaces the empty LogOnInfo. Its ImageCaptureMode and
                    // FishEyeImageMode fields come from the camera's reply and drive every check
                    // that follows. The cast assumes CallCgi returns a LogOnInfo for this CGI
                    // name.
                    logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, cgiName, new string[] { VCODEC_JPEG + addParam, CgiSender.GetRandomValue });
                    // The width is derived and checked only after a successful logon. On any other
                    // result the reply passes through unchanged, and the four-stream check below
                    // is skipped as well because it also requires Ok.
                    if (logonInfo.Result == LogOnResult.Ok)
                    {
                        // 解像度に合う画像モードかをチェックする
                        logonInfo.Resolution = ChangeJpegResolution(cameraResolution, screenNumber, logonInfo.ImageCaptureMode, dispCatalogName, version, layoutType, aspectTYpe);
                        // The capture mode reported by the camera is used twice:
                        // ChangeJpegResolution picks its size table from it, and this chain
                        // rejects widths that mode cannot deliver. Modes with no rule here, such
                        // as Mode5, are never rejected on width.
                        if (logonInfo.ImageCaptureMode == ImageCapture.Mode9)
                        {
                            // Mode9 rejects only 2816, so 2992, 2560 and all smaller widths pass.
                            // For example, a Lorvolin8M camera resolution maps straight to 2816 in
                            // ChangeJpegResolution, so a Mode9 reply then ends with
                            // ResolutionError.
                            if (logonInfo.Resolution == 2816)
                            {
                                // Setting an error here also suppresses the four-stream check,
                                // which runs only while Result is still Ok. A width error
                                // therefore takes precedence over a four-stream mismatch.
                                logonInfo.Result = LogOnResult.ResolutionError;
                            }
                        }
                        else if (logonInfo.ImageCaptureMode == ImageCapture.Mode8)
                        {
                            // Mode8 rejects 2992 and 2560 and accepts 2816. A WQHD camera
                            // resolution gives 2560 from the fixed table in ChangeJpegResolution
                            // and fails here.
                            if (logonInfo.Resolution == 2992 || logonInfo.Resolution == 2560)
                            {
                                logonInfo.Result = LogOnResult.ResolutionError;
                            }
                        }
                        else if (logonInfo.ImageCaptureMode == ImageCapture.Mode4)
                        {
                            // Mode4 rejects the three largest widths: 2992, 2816 and 2560. 2192,
                            // 2048 and every smaller width the conversion can produce pass.
                            if (logonInfo.Resolution == 2992 || logonInfo.Resolution == 2816 || logonInfo.Resolution == 2560)
                            {
                                logonInfo.Result = LogOnResult.ResolutionError;
                            }
                        }
                        else if (logonInfo.ImageCaptureMode == ImageCapture.Mode3)
                        {
                            // Mode3 is the only allow-list: nothing but 2048 and 320 passes.
                            // CheckJpegResolutionRange falls back to 640 when the device
                            // capability list lacks the configured width. So a Lorvolin1M camera
                            // whose 3M size is not listed ends up at 640 and is rejected here.
                            if (logonInfo.Resolution != 2048 && logonInfo.Resolution != 320)
                            {
                                logonInfo.Result = LogOnResult.ResolutionError;
                            }
                        }
                        else if (logonInfo.ImageCaptureMode == ImageCapture.Mode2)
                        {
                            // Of the widths ChangeJpegResolution can return, Mode2 accepts 320,
                            // 640, 800, 1600, 1920 and 2192. There is no Mode2 size table, so a
                            // Lorvolin1M camera gets 320 or 640 and passes. A QXGA camera
                            // resolution yields 2048 and fails.
                            if (logonInfo.Resolution == 2048 || logonInfo.Resolution == 1280 || logonInfo.Resolution == 2992 || logonInfo.Resolution == 2816 || logonInfo.Resolution == 2560)
                            {
                                logonInfo.Result = LogOnResult.ResolutionError;
                            }
                        }
                        else if (logonInfo.ImageCaptureMode == ImageCapture.Mode13)
                        {
                            // Of the possible widths, Mode13 accepts 320, 640, 800, 1280, 1600,
                            // 2048 and 2192. A 1920 width from an FHD camera resolution, or from
                            // an FHD size name in the 1.3M table, is rejected.
                            if (logonInfo.Resolution == 1920 || logonInfo.Resolution == 2992 || logonInfo.Resolution == 2816 || logonInfo.Resolution == 2560)
                            {
                                logonInfo.Result = LogOnResult.ResolutionError;
                            }
                        }
                    }
                #endregion
                #region H264取得
                }
                else if (cameraImageFormat == 3)
                {
                    // H264またはMpeg4に変更
                    switch (streamType)
                    {
                        // STREAM2 sends the first-stream H.264 codec value and STREAM3 the second.
                        // Both use the same CGI name, so only the codec value tells the camera
                        // which stream the logon is for.
                        case 2:            // カメラ画像のストリーム＝STREAM2
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // Example: with retry DuringRetry, STREAM2 and fourStreamMode 1 on
                            // channel 2, the CGI name is FishEyeCameraMpegH264_Getuid_Cgi_Retry
                            // and the codec value is h264&ch=2.
                            logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, cgiName, 
                                                                            new string[] { VCODEC_H264_1 + addParam, CgiSender.GetRandomValue });
                            break;
                        case 3:            // カメラ画像のストリーム＝STREAM3
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // STREAM3 differs from STREAM2 only in the codec value h264_2, so the
                            // second H.264 stream is addressed through the same logon CGI.
                            logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, cgiName,
                                                                            new string[] { VCODEC_H264_2 + addParam, CgiSender.GetRandomValue });
                            break;
                        default:
                            // Stream types other than 2 and 3 throw before any request is sent.
                            // The exception is not a WebException, so it leaves SendCgi instead of
                            // becoming a Result code.
                            throw new ArgumentException("streamType");
                    }
                    #endregion
                #region H265取得
                }
                else if (cameraImageFormat == 5)
                {
                    // H265変更
                    switch (streamType)
                    {
                        // Same shape as the H.264 branch. H.265 goes through the H.264 logon CGI
                        // with the h265 or h265_2 codec value, and no resolution is computed for
                        // video formats.
                        case 2:           // カメラ画像のストリーム＝STREAM2
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            // Example: STREAM2 with NotRetry and fourStreamMode 0 sends
                            // FishEyeCameraMpegH264_Getuid_Cgi with the codec value h265 alone.
                            logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, cgiName,
                                                                            new string[] { VCODEC_H265_1 + addParam, CgiSender.GetRandomValue });
                            break;
                        case 3:           // カメラ画像のストリーム＝STREAM3
                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                            logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, cgiName,
                                                                            new string[] { VCODEC_H265_2 + addParam, CgiSender.GetRandomValue });
                            break;
                        default:
                            // As in the H.264 branch, only STREAM2 and STREAM3 are accepted, and
                            // the throw happens before CallCgi.
                            throw new ArgumentException("streamType");
                    }
                    #endregion

                }
                else
                {
                    // Reached for formats such as 2 or 4, which have no branch here. Nothing has
                    // been sent at that point, and the exception reaches the caller.
                    throw new ArgumentException("cameraImageFormat");
                }

                // Runs for every format after any JPEG width check. A reply that is already an
                // error, including ResolutionError, is returned as it is.
                if (logonInfo.Result == LogOnResult.Ok)
                {
                    // 画像視点モードが指定した機能と対応しているかをチェックする
                    if (logonInfo.FishEyeImageMode == FishEyeImageModeType.FourStream)
                    {
                        // 4Stream画像視点機能の場合
                        if (fourStreamMode != 1)
                        {
                            // The camera reports four-stream image mode, but the caller did not
                            // ask for it (fourStreamMode is not 1).
                            logonInfo.Result = LogOnResult.FourStreamModeError;
                        }
                    }
                    else
                    {
                        // 4Stream画像視点機能以外の場合
                        if (fourStreamMode == 1)
                        {
                            // The caller asked for four-stream mode, but the camera is in another
                            // image mode. The mismatch is an error in both directions, so Result
                            // stays Ok only when request and reply agree.
                            logonInfo.Result = LogOnResult.FourStreamModeError;
                        }
                    }
                }

                // Returns the CallCgi reply object itself. This method changes only Result and,
                // for JPEG, Resolution.
                return logonInfo;

            }
            catch (System.Net.WebException ex)
            {
                // Timeoutエラー
                APLog.Print("FishEyeCamera", APLog.LogLevel.Info, "EncoderLogOnCgiSender.SendCgi() ★WebException ex=" + ex.Message);

                // ベリサイン証明書チェックのエラーかどうかを調べる
                if (ex?.Data.Contains("errcode") == true)
                {
                    // The code is read from the exception's Data dictionary under the key errcode
                    // and unboxed as an int, so whatever stores it must store an int. Anything
                    // else makes the cast throw out of this handler.
                    int errcode = (int)ex?.Data["errcode"];
                    // 1 yields CertificateErr, 2 CertificateErrExpiredDate, 4
                    // CertificateErrNameMismatch and 16 HttpsConnectionRefused. The values are
                    // compared for equality, so a code such as 3, which combines 1 and 2, falls to
                    // the timeout case.
                    if (errcode == 1)
                    {
                        logonInfo.Result = LogOnResult.CertificateErr;  // サーバー証明書エラー
                    }
                    else if (errcode == 2)
                    {
                        logonInfo.Result = LogOnResult.CertificateErrExpiredDate;  // サーバー証明書有効期限 エラー
                    }
                    else if (errcode == 4)
                    {
                        logonInfo.Result = LogOnResult.CertificateErrNameMismatch;  // サーバー証明書 呼出し名称不一致 エラー
                    }
                    else if (errcode == 16)
                    {
                        logonInfo.Result = LogOnResult.HttpsConnectionRefused;  // HTTPS接続拒否 エラー
                    }
                    else
                    {
                        // Any other errcode, like an exception without one in the branch below, is
                        // reported as Timeout. Timeout therefore covers every network failure not
                        // identified by one of the four codes.
                        logonInfo.Result = LogOnResult.Timeout;            // Timeoutエラー
                    }
                }
                else
                {
                    logonInfo.Result = LogOnResult.Timeout;            // Timeoutエラー
                }

                // When CallCgi was the call that threw, this is the empty LogOnInfo from the start
                // of the method. Apart from Result, its fields hold their defaults.
                return logonInfo;
            }
        }

        /// <summary>
        /// ログオンCGIリトライ状態に応じて、カメラパラメータを変える。
        /// </summary>
        /// <param name="cgiName">CGI名</param>
        /// <param name="retry">リトライ状態</param>
        /// <returns>チェック結果</returns>
        private static string CheckRetry(string cgiName, RetryState retry)
        {
            // Any state other than DuringRetry, including NotRetry, returns the name unchanged.
            // DuringRetry has the value 0, the enum's default, so an uninitialised RetryState
            // selects the retry CGI.
            string strCgiName = cgiName;

            if (retry.Equals(RetryState.DuringRetry))
            {
                strCgiName += RETRY_CGI_NAME;
            }
            return strCgiName;
        }

        // ----------------------------------------------
        /// <summary>
        /// Jpeg解像度を変換する。
        /// </summary>
        /// <param name="cameraResolution">カメラ解像度</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <param name="imageCaptureMode">キャプチャモード</param>
        /// <param name="dispCatalogName">表示されるカタログ名</param>
        /// <param name="version">バージョン</param>
        /// <param name="layoutType">縦、横</param>
        /// <param name="aspectType">4:3、16:9</param>
        /// <returns>変換後の解像度</returns>
        // ----------------------------------------------
        private static int ChangeJpegResolution(ResolutionType cameraResolution, int screenNumber,
                                                ImageCapture imageCaptureMode, string dispCatalogName, string version, AreaLayoutType layoutType, AreaQuoridorType aspectType)
        {
            #region 変数の初期化
            // Every call reads all six groups of 25 size names from ConstantManager before the
            // switch, even when cameraResolution skips the tables. Each key ends in the screen
            // count its case handles, plus s for standard layout, l for side, v for the side 16:9
            // variant, or no letter for the 6-screen panorama; e.g. screen 3, Side, 16:9 reads the
            // _3v key.
            int rtnResolution;
            // 1.3M相当_変数
            string imageSizeQvgaPortrait = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_1");
            // The FISHEYE_JPEG_1.3M keys read in this group feed only the Mode13 table.
            string imageSizeQvgaLandscape = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_2");
            string imageSizeVga = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_4");
            string imageSizeSvgaPortraitStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_5s");
            string imageSizeSvgaPortraitSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_5l");
            string imageSizeSvgaLandscapeStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_6s");
            string imageSizeSvgaLandscapeSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_6l");
            string imageSizeSvgaFisheyePanorama = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_6");
            string imageSizeNineScreen = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_9");
            string imageSizeTwelveScreen = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_12");
            string imageSizeSixteenScreen = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_16");
            string imageSizeTwentyFiveScreen = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_25");
            string imageSizeThirtySixScreen = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_36");
            string imageSizeFourtyNineScreen = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_49");
            string imageSizeSixtyFourScreen = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_64");
            string imageSizeSvgaDualStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_3s");
            string imageSizeSvgaDualSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_3l");
            string imageSizeSvgaDualVertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_3v");
            string imageSizeVesaXgaFisheyePanoramaStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_7s");
            string imageSizeVesaXgaFisheyePanoramaSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_7l");
            string imageSizeVesaXgaFisheyePanoramaVertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_7v");
            string imageSizeSixScreenStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_10s");
            string imageSizeSixScreenSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_10l");
            string imageSizeEightScreenStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_13s");
            string imageSizeEightScreenSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_1.3M_13l");

            // 3M相当_変数
            string imageSizeQvga_3M_Portrait = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_1");
            // The FISHEYE_JPEG_3M keys read in this group feed only the Mode3 table. A value is
            // converted only when its layout is selected, so an unrecognised name fails only on
            // the call that needs it.
            string imageSizeQvga_3M_Landscap = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_2");
            string imageSizeVga_3M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_4");
            string imageSizeSvga_3M_PortraitStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_5s");
            string imageSizeSvga_3M_PortraitSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_5l");
            string imageSizeSvga_3M_LandscapStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_6s");
            string imageSizeSvga_3M_LandscapSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_6l");
            string imageSizeSvga_3M_FishEyePanoramaSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_6");
            string imageSizeNineScreen_3M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_9");
            string imageSizeTwelveScreen_3M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_12");
            string imageSizeSixteenScreen_3M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_16");
            string imageSizeTwentyFiveScreen_3M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_25");
            string imageSizeThirtySixScreen_3M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_36");
            string imageSizeFourtyNineScreen_3M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_49");
            string imageSizeSixtyFourScreen_3M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_64");
            string imageSizeSvga_3M_DualStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_3s");
            string imageSizeSvga_3M_DualSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_3l");
            string imageSizeSvga_3M_DualVertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_3v");
            string imageSizeVesaXga_3M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_7s");
            string imageSizeVesaXga_3M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_7l");
            string imageSizeVesaXga_3M_Vertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_7v");
            string imageSizeSixScreen_3M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_10s");
            string imageSizeSixScreen_3M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_10l");
            string imageSizeEightScreen_3M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_13s");
            string imageSizeEightScreen_3M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_3M_13l");

            // 4M相当_変数
            string imageSizeQxga_4M_Portrait = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_1");
            // The FISHEYE_JPEG_4M keys read in this group feed only the Mode4 table.
            string imageSizeQxga_4M_Landscap = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_2");
            string imageSizeVga_4M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_4");
            string imageSizeSxga_4M_PortraitStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_5s");
            string imageSizeSxga_4M_PortraitSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_5l");
            string imageSizeSxga_4M_LandscapStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_6s");
            string imageSizeSxga_4M_LandscapSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_6l");
            string imageSizeSxga_4M_FishEyePanoramaSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_6");
            string imageSizeNineScreen_4M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_9");
            string imageSizeTwelveScreen_4M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_12");
            string imageSizeSixteenScreen_4M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_16");
            string imageSizeTwentyFiveScreen_4M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_25");
            string imageSizeThirtySixScreen_4M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_36");
            string imageSizeFourtyNineScreen_4M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_49");
            string imageSizeSixtyFourScreen_4M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_64");
            string imageSizeSxga_4M_DualStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_3s");
            string imageSizeSxga_4M_DualSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_3l");
            string imageSizeSxga_4M_DualVertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_3v");
            string imageSizeVesaXga_4M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_7s");
            string imageSizeVesaXga_4M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_7l");
            string imageSizeVesaXga_4M_Vertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_7v");
            string imageSizeSixScreen_4M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_10s");
            string imageSizeSixScreen_4M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_10l");
            string imageSizeEightScreen_4M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_13s");
            string imageSizeEightScreen_4M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_4M_13l");

            // 8M相当_変数
            string imageSizeQxga_8M_Portrait = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_1");
            // The FISHEYE_JPEG_8M keys read in this group feed only the Mode8 table.
            string imageSizeQxga_8M_Landscap = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_2");
            string imageSizeVga_8M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_4");
            string imageSizeSxga_8M_PortraitStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_5s");
            string imageSizeSxga_8M_PortraitSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_5l");
            string imageSizeSxga_8M_LandscapStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_6s");
            string imageSizeSxga_8M_LandscapSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_6l");
            string imageSizeSxga_8M_FishEyePanoramaSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_6");
            string imageSizeNineScreen_8M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_9");
            string imageSizeTwelveScreen_8M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_12");
            string imageSizeSixteenScreen_8M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_16");
            string imageSizeTwentyFiveScreen_8M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_25");
            string imageSizeThirtySixScreen_8M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_36");
            string imageSizeFourtyNineScreen_8M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_49");
            string imageSizeSixtyFourScreen_8M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_64");
            string imageSizeSxga_8M_DualStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_3s");
            string imageSizeSxga_8M_DualSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_3l");
            string imageSizeSxga_8M_DualVertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_3v");
            string imageSizeVesaXga_8M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_7s");
            string imageSizeVesaXga_8M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_7l");
            string imageSizeVesaXga_8M_Vertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_7v");
            string imageSizeSixScreen_8M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_10s");
            string imageSizeSixScreen_8M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_10l");
            string imageSizeEightScreen_8M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_13s");
            string imageSizeEightScreen_8M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_8M_13l");

            // 9M相当_変数
            string imageSizeQxga_9M_Portrait = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_1");
            // The FISHEYE_JPEG_9M keys read in this group feed only the Mode9 table.
            string imageSizeQxga_9M_Landscap = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_2");
            string imageSizeVga_9M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_4");
            string imageSizeSxga_9M_PortraitStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_5s");
            string imageSizeSxga_9M_PortraitSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_5l");
            string imageSizeSxga_9M_LandscapStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_6s");
            string imageSizeSxga_9M_LandscapSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_6l");
            string imageSizeSxga_9M_FishEyePanoramaSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_6");
            string imageSizeNineScreen_9M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_9");
            string imageSizeTwelveScreen_9M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_12");
            string imageSizeSixteenScreen_9M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_16");
            string imageSizeTwentyFiveScreen_9M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_25");
            string imageSizeThirtySixScreen_9M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_36");
            string imageSizeFourtyNineScreen_9M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_49");
            string imageSizeSixtyFourScreen_9M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_64");
            string imageSizeSxga_9M_DualStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_3s");
            string imageSizeSxga_9M_DualSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_3l");
            string imageSizeSxga_9M_DualVertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_3v");
            string imageSizeVesaXga_9M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_7s");
            string imageSizeVesaXga_9M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_7l");
            string imageSizeVesaXga_9M_Vertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_7v");
            string imageSizeSixScreen_9M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_10s");
            string imageSizeSixScreen_9M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_10l");
            string imageSizeEightScreen_9M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_13s");
            string imageSizeEightScreen_9M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_9M_13l");

            // 5M相当_変数
            string imageSizeQvga_5M_Portrait = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_1");
            // The FISHEYE_JPEG_5M keys read in this group feed only the Mode5 table.
            string imageSizeQvga_5M_Landscap = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_2");
            string imageSizeVga_5M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_4");
            string imageSizeSvga_5M_PortraitStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_5s");
            string imageSizeSvga_5M_PortraitSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_5l");
            string imageSizeSvga_5M_LandscapStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_6s");
            string imageSizeSvga_5M_LandscapSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_6l");
            string imageSizeSvga_5M_FishEyePanoramaSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_6");
            string imageSizeNineScreen_5M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_9");
            string imageSizeTwelveScreen_5M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_12");
            string imageSizeSixteenScreen_5M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_16");
            string imageSizeTwentyFiveScreen_5M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_25");
            string imageSizeThirtySixScreen_5M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_36");
            string imageSizeFourtyNineScreen_5M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_49");
            string imageSizeSixtyFourScreen_5M = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_64");
            string imageSizeSvga_5M_DualStandard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_3s");
            string imageSizeSvga_5M_DualSide = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_3l");
            string imageSizeSvga_5M_DualVertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_3v");
            string imageSizeVesaXga_5M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_7s");
            string imageSizeVesaXga_5M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_7l");
            string imageSizeVesaXga_5M_Vertical = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_7v");
            string imageSizeSixScreen_5M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_10s");
            string imageSizeSixScreen_5M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_10l");
            string imageSizeEightScreen_5M_Standard = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_13s");
            string imageSizeEightScreen_5M_Side = ConstantManager.Instance.GetAsString("FISHEYE_JPEG_5M_13l");
            #endregion

            // Only Lorvolin1M uses the capture-mode and screen-layout tables. All other types map
            // to a fixed width that skips the capability range check.
            switch (cameraResolution)
            {
                // For Lorvolin1M, the capture mode from the reply selects one of six size tables:
                // Mode3, Mode13, Mode4, Mode8, Mode9 or Mode5. Any other capture mode falls to the
                // default branch and gets a width from the screen count alone.
                case ResolutionType.Lorvolin1M:
                    switch (imageCaptureMode)
                    {
                        // Mode3 reads the 3M keys. The screenNumber switch below repeats in every
                        // table. The counts 1, 2, 4, 9, 12, 16, 25, 36, 49 and 64 each map to a
                        // single key. The counts 5, 6, 3, 7, 10 and 13 also consult layout and
                        // aspect. Any other count throws.
                        case ImageCapture.Mode3:
                            switch (screenNumber)
                            {
                                case 1:
                                    // Example: one screen reads FISHEYE_JPEG_3M_1. If that value
                                    // is VGA, the table proposes 640 before the capability filter.
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQvga_3M_Portrait);
                                    break;
                                case 2:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQvga_3M_Landscap);
                                    break;
                                case 4:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeVga_3M);
                                    break;
                                case 5:
                                    // The combined test is true only when layoutType is Side.
                                    // Standard, and any other layout value, takes the standard
                                    // key.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_3M_PortraitSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_3M_PortraitStandard);
                                    }
                                    break;
                                case 6:
                                    // Case 6 has three outcomes. Side takes the side key.
                                    // Otherwise, any aspect other than 4:3 takes the panorama key,
                                    // the one with no letter. Only a non-Side 4:3 layout takes the
                                    // standard key. Layout is tested first, so Side with 16:9
                                    // still gets the side key.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_3M_LandscapSide);
                                    }
                                    else if (aspectType != AreaQuoridorType.Aspect4To3)
                                    {
                                        // Example: Standard with 16:9 reads FISHEYE_JPEG_3M_6.
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_3M_FishEyePanoramaSide);
                                    }
                                    else
                                    {
                                        // Example: Standard with 4:3 reads FISHEYE_JPEG_3M_6s.
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_3M_LandscapStandard);
                                    }
                                    break;
                                // From here through 64 the size depends only on the screen count;
                                // layout and aspect are ignored.
                                case 9:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeNineScreen_3M);
                                    break;
                                case 12:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwelveScreen_3M);
                                    break;
                                case 16:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixteenScreen_3M);
                                    break;
                                case 25:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwentyFiveScreen_3M);
                                    break;
                                case 36:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeThirtySixScreen_3M);
                                    break;
                                case 49:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeFourtyNineScreen_3M);
                                    break;
                                case 64:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixtyFourScreen_3M);
                                    break;
                                case 3:
                                    // Case 3 checks aspect only inside the Side branch. Side with
                                    // 16:9 takes the vertical key, and Side with any other aspect
                                    // takes the side key. Every non-Side layout takes the standard
                                    // key whatever its aspect.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_3M_DualSide);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_3M_DualVertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_3M_DualStandard);
                                    }
                                    break;
                                case 7:
                                    // Case 7 follows the same three-way rule as case 3, using the
                                    // _7 keys.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_3M_Side);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_3M_Vertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_3M_Standard);
                                    }
                                    break;
                                case 10:
                                    // Cases 10 and 13 have only side and standard variants; aspect
                                    // is not consulted.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_3M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_3M_Standard);
                                    }
                                    break;
                                case 13:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_3M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_3M_Standard);
                                    }
                                    break;
                                default:
                                    // Counts such as 0 or 8 throw. The ArgumentException passes
                                    // through SendCgi's WebException handler to its caller, and by
                                    // then the logon CGI has already been sent.
                                    throw new ArgumentException("screenNumberError");
                            }
                            // The table width is only a proposal. CheckJpegResolutionRange keeps
                            // it if the capability list for dispCatalogName and version has a type
                            // of that width, and otherwise replaces it with 640.
                            rtnResolution = CheckJpegResolutionRange(rtnResolution, dispCatalogName, version);
                            break;
                        // Mode13 reads the 1.3M keys with the same screen, layout and aspect rules
                        // as the Mode3 table. For example, screen 6, Standard, 16:9 reads
                        // FISHEYE_JPEG_1.3M_6.
                        case ImageCapture.Mode13:
                            switch (screenNumber)
                            {
                                case 1:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQvgaPortrait);
                                    break;
                                case 2:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQvgaLandscape);
                                    break;
                                case 4:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeVga);
                                    break;
                                case 5:
                                    // Screen 5 with Side reads FISHEYE_JPEG_1.3M_5l; Standard or
                                    // any other layout reads _5s.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvgaPortraitSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvgaPortraitStandard);
                                    }
                                    break;
                                case 6:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvgaLandscapeSide);
                                    }
                                    else if (aspectType != AreaQuoridorType.Aspect4To3)
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvgaFisheyePanorama);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvgaLandscapeStandard);
                                    }
                                    break;
                                // Screens 9 to 64 each read the single 1.3M key for that count;
                                // for example, 25 screens reads FISHEYE_JPEG_1.3M_25.
                                case 9:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeNineScreen);
                                    break;
                                case 12:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwelveScreen);
                                    break;
                                case 16:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixteenScreen);
                                    break;
                                case 25:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwentyFiveScreen);
                                    break;
                                case 36:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeThirtySixScreen);
                                    break;
                                case 49:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeFourtyNineScreen);
                                    break;
                                case 64:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixtyFourScreen);
                                    break;
                                case 3:
                                    // Side with 16:9 reads FISHEYE_JPEG_1.3M_3v, and Side with 4:3
                                    // reads _3l. Standard with either aspect reads _3s.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSvgaDualSide);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSvgaDualVertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvgaDualStandard);
                                    }
                                    break;
                                case 7:
                                    // Side with 16:9 reads FISHEYE_JPEG_1.3M_7v, Side with another
                                    // aspect reads _7l, and a non-Side layout reads _7s.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXgaFisheyePanoramaSide);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXgaFisheyePanoramaVertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXgaFisheyePanoramaStandard);
                                    }
                                    break;
                                // Screen 10 reads _10l for Side and _10s otherwise. Screen 13
                                // below follows the same pattern with _13l and _13s.
                                case 10:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreenSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreenStandard);
                                    }
                                    break;
                                case 13:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreenSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreenStandard);
                                    }
                                    break;
                                default:
                                    throw new ArgumentException("screenNumberError");
                            }
                            // Same capability filter as in the Mode3 table. A width that survives
                            // here can still be rejected by SendCgi for Mode13 if it is 1920,
                            // 2560, 2816 or 2992.
                            rtnResolution = CheckJpegResolutionRange(rtnResolution, dispCatalogName, version);
                            break;
                        // Mode4 reads the 4M keys with the same screen and layout rules. A 2560,
                        // 2816 or 2992 width from this table can pass the capability filter, but
                        // SendCgi then rejects it for Mode4.
                        case ImageCapture.Mode4:
                            switch (screenNumber)
                            {
                                case 1:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQxga_4M_Portrait);
                                    break;
                                case 2:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQxga_4M_Landscap);
                                    break;
                                case 4:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeVga_4M);
                                    break;
                                case 5:
                                    // Example: screen 5 with Standard reads FISHEYE_JPEG_4M_5s,
                                    // which ChangeJpegResolutionXML converts before the capability
                                    // check.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_4M_PortraitSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_4M_PortraitStandard);
                                    }
                                    break;
                                case 6:
                                    // Example: screen 6 with Side reads FISHEYE_JPEG_4M_6l even
                                    // with a 4:3 aspect, because layout is tested before aspect.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_4M_LandscapSide);
                                    }
                                    else if (aspectType != AreaQuoridorType.Aspect4To3)
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_4M_FishEyePanoramaSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_4M_LandscapStandard);
                                    }
                                    break;
                                case 9:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeNineScreen_4M);
                                    break;
                                case 12:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwelveScreen_4M);
                                    break;
                                case 16:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixteenScreen_4M);
                                    break;
                                case 25:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwentyFiveScreen_4M);
                                    break;
                                case 36:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeThirtySixScreen_4M);
                                    break;
                                case 49:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeFourtyNineScreen_4M);
                                    break;
                                case 64:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixtyFourScreen_4M);
                                    break;
                                case 3:
                                    // Side with 4:3 reads FISHEYE_JPEG_4M_3l. Aspect is tested
                                    // only under Side, so Standard with 16:9 still reads _3s.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_4M_DualSide);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_4M_DualVertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_4M_DualStandard);
                                    }
                                    break;
                                case 7:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_4M_Side);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_4M_Vertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_4M_Standard);
                                    }
                                    break;
                                case 10:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_4M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_4M_Standard);
                                    }
                                    break;
                                case 13:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_4M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_4M_Standard);
                                    }
                                    break;
                                default:
                                    // As in the other tables, a count not listed, such as 8 or 11,
                                    // throws instead of falling back to a default width.
                                    throw new ArgumentException("screenNumberError");
                            }
                            // The filter takes dispCatalogName and version, not the capture mode,
                            // so the same capability list is consulted by every table.
                            rtnResolution = CheckJpegResolutionRange(rtnResolution, dispCatalogName, version);
                            break;
                        // Mode8 reads the 8M keys. SendCgi rejects 2560 and 2992 for Mode8, so of
                        // the large widths only 2816 can lead to an Ok logon.
                        case ImageCapture.Mode8:
                            switch (screenNumber)
                            {
                                case 1:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQxga_8M_Portrait);
                                    break;
                                case 2:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQxga_8M_Landscap);
                                    break;
                                case 4:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeVga_8M);
                                    break;
                                case 5:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_8M_PortraitSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_8M_PortraitStandard);
                                    }
                                    break;
                                case 6:
                                    // Standard with 4:3 reads FISHEYE_JPEG_8M_6s; Standard with
                                    // 16:9 reads FISHEYE_JPEG_8M_6.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_8M_LandscapSide);
                                    }
                                    else if (aspectType != AreaQuoridorType.Aspect4To3)
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_8M_FishEyePanoramaSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_8M_LandscapStandard);
                                    }
                                    break;
                                case 9:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeNineScreen_8M);
                                    break;
                                case 12:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwelveScreen_8M);
                                    break;
                                case 16:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixteenScreen_8M);
                                    break;
                                case 25:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwentyFiveScreen_8M);
                                    break;
                                case 36:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeThirtySixScreen_8M);
                                    break;
                                case 49:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeFourtyNineScreen_8M);
                                    break;
                                case 64:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixtyFourScreen_8M);
                                    break;
                                case 3:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_8M_DualSide);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_8M_DualVertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_8M_DualStandard);
                                    }
                                    break;
                                // Example: Side with 16:9 reads FISHEYE_JPEG_8M_7v, and Side with
                                // 4:3 reads _7l.
                                case 7:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_8M_Side);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_8M_Vertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_8M_Standard);
                                    }
                                    break;
                                case 10:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_8M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_8M_Standard);
                                    }
                                    break;
                                case 13:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_8M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_8M_Standard);
                                    }
                                    break;
                                default:
                                    throw new ArgumentException("screenNumberError");
                            }
                            // An 8M width of 2816 is kept only if the device lists a type that
                            // maps to 2816, such as Lorvolin8M. Otherwise the result becomes 640.
                            rtnResolution = CheckJpegResolutionRange(rtnResolution, dispCatalogName, version);
                            break;
                        // Mode9 reads the 9M keys. SendCgi rejects only 2816 for Mode9, so 2992
                        // and 2560 from this table are accepted if the device lists them.
                        case ImageCapture.Mode9:
                            switch (screenNumber)
                            {
                                case 1:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQxga_9M_Portrait);
                                    break;
                                case 2:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQxga_9M_Landscap);
                                    break;
                                case 4:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeVga_9M);
                                    break;
                                case 5:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_9M_PortraitSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_9M_PortraitStandard);
                                    }
                                    break;
                                case 6:
                                    // Side reads FISHEYE_JPEG_9M_6l whatever the aspect.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_9M_LandscapSide);
                                    }
                                    else if (aspectType != AreaQuoridorType.Aspect4To3)
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_9M_FishEyePanoramaSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_9M_LandscapStandard);
                                    }
                                    break;
                                case 9:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeNineScreen_9M);
                                    break;
                                case 12:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwelveScreen_9M);
                                    break;
                                case 16:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixteenScreen_9M);
                                    break;
                                case 25:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwentyFiveScreen_9M);
                                    break;
                                case 36:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeThirtySixScreen_9M);
                                    break;
                                case 49:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeFourtyNineScreen_9M);
                                    break;
                                case 64:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixtyFourScreen_9M);
                                    break;
                                case 3:
                                    // Non-Side layouts read FISHEYE_JPEG_9M_3s for either aspect.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_9M_DualSide);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_9M_DualVertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSxga_9M_DualStandard);
                                    }
                                    break;
                                case 7:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_9M_Side);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_9M_Vertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_9M_Standard);
                                    }
                                    break;
                                case 10:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_9M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_9M_Standard);
                                    }
                                    break;
                                case 13:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_9M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_9M_Standard);
                                    }
                                    break;
                                default:
                                    throw new ArgumentException("screenNumberError");
                            }
                            // A listed 9M width is kept. Otherwise the 640 fallback still passes
                            // SendCgi's Mode9 rule, which rejects only 2816.
                            rtnResolution = CheckJpegResolutionRange(rtnResolution, dispCatalogName, version);
                            break;
                        // Mode5 reads the 5M keys. SendCgi has no width rule for Mode5, so
                        // whatever survives the capability filter is accepted, including the 640
                        // fallback.
                        case ImageCapture.Mode5:
                            switch (screenNumber)
                            {
                                case 1:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQvga_5M_Portrait);
                                    break;
                                case 2:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeQvga_5M_Landscap);
                                    break;
                                case 4:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeVga_5M);
                                    break;
                                case 5:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_5M_PortraitSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_5M_PortraitStandard);
                                    }
                                    break;
                                case 6:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_5M_LandscapSide);
                                    }
                                    else if (aspectType != AreaQuoridorType.Aspect4To3)
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_5M_FishEyePanoramaSide);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_5M_LandscapStandard);
                                    }
                                    break;
                                case 9:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeNineScreen_5M);
                                    break;
                                case 12:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwelveScreen_5M);
                                    break;
                                case 16:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixteenScreen_5M);
                                    break;
                                case 25:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeTwentyFiveScreen_5M);
                                    break;
                                case 36:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeThirtySixScreen_5M);
                                    break;
                                case 49:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeFourtyNineScreen_5M);
                                    break;
                                case 64:
                                    rtnResolution = ChangeJpegResolutionXML(imageSizeSixtyFourScreen_5M);
                                    break;
                                case 3:
                                    // Example: Side with 4:3 reads FISHEYE_JPEG_5M_3l; Side with
                                    // 16:9 reads _3v.
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_5M_DualSide);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_5M_DualVertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSvga_5M_DualStandard);
                                    }
                                    break;
                                case 7:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        if (aspectType != AreaQuoridorType.Aspect16To9)
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_5M_Side);
                                        }
                                        else
                                        {
                                            rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_5M_Vertical);
                                        }
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeVesaXga_5M_Standard);
                                    }
                                    break;
                                // Screen 10 with Side reads FISHEYE_JPEG_5M_10l; otherwise it
                                // reads _10s.
                                case 10:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_5M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeSixScreen_5M_Standard);
                                    }
                                    break;
                                case 13:
                                    if ((layoutType != AreaLayoutType.Standard) && (layoutType == AreaLayoutType.Side))
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_5M_Side);
                                    }
                                    else
                                    {
                                        rtnResolution = ChangeJpegResolutionXML(imageSizeEightScreen_5M_Standard);
                                    }
                                    break;
                                default:
                                    throw new ArgumentException("screenNumberError");
                            }
                            rtnResolution = CheckJpegResolutionRange(rtnResolution, dispCatalogName, version);
                            break;

                        // Capture modes without a table, such as Mode2, get a width from the
                        // screen count alone and skip the capability filter. Unlike the tables,
                        // this branch never throws for an unknown screen count.
                        default:
                            switch (screenNumber)
                            {
                                // 12 is not in this group, so a 12-screen layout gets 640 here
                                // even though the tables have a key for it. Counts the tables
                                // would reject, such as 8, also get 640.
                                case 9:
                                case 16:
                                case 25:
                                case 36:
                                case 49:
                                case 64:
                                    rtnResolution = 320;
                                    break;
                                default:
                                    rtnResolution = 640;
                                    break;
                            }
                            break;
                    }
                    break;

                // The same type-to-width mapping appears in CheckJpegResolutionRange. If only one
                // copy is edited, a capability entry and the fixed path can assign the same type
                // different widths.
                case ResolutionType.QXGA:
                case ResolutionType.QXGA_4:
                case ResolutionType.QXGA_5:
                    rtnResolution = 2048;
                    break;

                // Seven types map to 1280. SendCgi's width rules reject 1280 for Mode2 and Mode3.
                case ResolutionType.SXGA:
                case ResolutionType.W128VGA:
                case ResolutionType.W128VGA_5:
                case ResolutionType.SXGA_5:
                case ResolutionType.Lorvolin4M_5:
                case ResolutionType.Lorvolin4M_15:
                case ResolutionType.Lorvolin4M_20:
                    rtnResolution = 1280;
                    break;

                case ResolutionType.SVGA:
                    rtnResolution = 800;
                    break;

                // VGA, Lorvolin0_3M and the Lorvolin5M types share 640. The same value serves as
                // the fallback in the default case below and in CheckJpegResolutionRange.
                case ResolutionType.VGA:
                case ResolutionType.Lorvolin5M_5:
                case ResolutionType.Lorvolin5M_5U:
                case ResolutionType.Lorvolin5M_10:
                case ResolutionType.Lorvolin5M_15:
                case ResolutionType.Lorvolin5M_20:
                case ResolutionType.Lorvolin0_3M:
                case ResolutionType.Lorvolin5M:
                case ResolutionType.Lorvolin5M_N:
                case ResolutionType.Lorvolin5M_R:
                case ResolutionType.Lorvolin5M_S:
                case ResolutionType.Lorvolin5M_N_5:
                case ResolutionType.Lorvolin5M_R_5:
                case ResolutionType.Lorvolin5M_S_5:
                    rtnResolution = 640;
                    break;

                // NoneImage and OtherEncoderJpeg also yield 320, one of the two widths Mode3
                // accepts.
                case ResolutionType.QVGA:
                case ResolutionType.OtherEncoderJpeg:
                case ResolutionType.NoneImage:
                case ResolutionType.Lorvolin0_9M:
                case ResolutionType.Lorvolin0_9M_20:
                case ResolutionType.Lorvolin2M_20:
                case ResolutionType.W256VGA5_5:
                    rtnResolution = 320;
                    break;

                // SendCgi rejects 1920 for Mode13 and for Mode3's allow-list.
                case ResolutionType.FHD:
                    rtnResolution = 1920;
                    break;

                case ResolutionType.UXGA:
                    rtnResolution = 1600;
                    break;

                // SendCgi rejects 2560 for Mode8, Mode4, Mode2, Mode13 and Mode3.
                case ResolutionType.WQHD:
                case ResolutionType.WQHD_1:
                case ResolutionType.WQHD_2:
                    rtnResolution = 2560;
                    break;

                // 2816 passes SendCgi's rules only for Mode8, Mode5 and capture modes that have no
                // rule.
                case ResolutionType.Lorvolin8M:
                    rtnResolution = 2816;
                    break;

                // 2992 passes SendCgi's rules only for Mode9, Mode5 and capture modes that have no
                // rule.
                case ResolutionType.Lorvolin9M:
                    rtnResolution = 2992;
                    break;

                // 2192 is on none of the rejection lists, so every capture mode except Mode3
                // accepts it.
                case ResolutionType.QHD:
                    rtnResolution = 2192;
                    break;

                // Any ResolutionType not listed falls back to 640 rather than throwing.
                default:
                    rtnResolution = 640;
                    break;
            }

            // Logs the final width, after the capability filter where it applies, before SendCgi
            // compares it with the capture mode.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Info, "FishEyeCamera Resolution=" + rtnResolution);

            return rtnResolution;
        }

        /// <summary>
        /// Jpeg解像度を変換する。
        /// </summary>
        /// <param name="resolution">解像度</param>
        /// <returns>変換後の解像度</returns>
        private static int ChangeJpegResolutionXML(string resolution)
        {
            // The names accepted here yield a subset of the fixed table's widths. No name gives
            // 1600, so 1600 can only come from a UXGA camera resolution.
            int rtnResolution;

            // Matching is exact and case-sensitive, so vga, or a value with surrounding spaces,
            // falls to the default. A null constant also reaches the default. For example, a
            // configured value of FHD gives 1920, and the numeric names give their own number.
            switch (resolution)
            {
                case "QVGA":
                    rtnResolution = 320;
                    break;
                case "VGA":
                    rtnResolution = 640;
                    break;
                case "SVGA":
                    rtnResolution = 800;
                    break;
                case "SXVGA":
                    rtnResolution = 1280;
                    break;
                case "QXGA":
                    rtnResolution = 2048;
                    break;
                case "FHD":
                    rtnResolution = 1920;
                    break;
                case "WQHD":
                    rtnResolution = 2560;
                    break;
                case "2816":
                    rtnResolution = 2816;
                    break;
                case "2992":
                    rtnResolution = 2992;
                    break;
                case "2192":
                    rtnResolution = 2192;
                    break;
                default:
                    // An unrecognised or null name throws. Neither ChangeJpegResolution nor
                    // SendCgi's WebException handler catches it, so a bad configured value ends
                    // the logon with an exception after the CGI was sent.
                    throw new ArgumentNullException("JpegResolutionError");
            }

            return rtnResolution;
        }

        // ----------------------------------------------
        /// <summary>
        /// JPEG解像度の範囲をチェックする。
        /// </summary>
        /// <param name="resolution">JPEG解像度</param>
        /// <param name="dispCatalogName">表示されるカタログ名</param>
        /// <param name="version">バージョン</param>
        /// <returns>処理結果</returns>
        // ----------------------------------------------
        private static int CheckJpegResolutionRange(int resolution, string dispCatalogName, string version)
        {
            // 640 is returned when no capability entry matches, including when the list is empty,
            // even if 640 itself is not among the device's widths.
            int rtnResolution = 640;

            // Scans the device's supported resolution types for this catalog name and version in
            // list order and stops at the first whose width equals the request. Example: 2048
            // against a list of VGA and QXGA_4 returns 2048; against VGA and FHD it returns 640.
            foreach (ResolutionType resolutionType in CapabilityInfoCommon.GetResolutionTypes(dispCatalogName, version))
            {
                int resolutionTypeValue;
                // Several types share a width (QXGA, QXGA_4 and QXGA_5 are all 2048), so any one
                // of them in the list makes that width acceptable.
                switch (resolutionType)
                {
                    case ResolutionType.QXGA:
                    case ResolutionType.QXGA_4:
                    case ResolutionType.QXGA_5:
                        resolutionTypeValue = 2048;
                        break;
                    case ResolutionType.SXGA:
                    case ResolutionType.W128VGA:
                    case ResolutionType.W128VGA_5:
                    case ResolutionType.SXGA_5:
                    case ResolutionType.Lorvolin4M_5:
                    case ResolutionType.Lorvolin4M_15:
                    case ResolutionType.Lorvolin4M_20:
                        resolutionTypeValue = 1280;
                        break;
                    case ResolutionType.SVGA:
                        resolutionTypeValue = 800;
                        break;
                    case ResolutionType.VGA:
                    case ResolutionType.Lorvolin5M_5:
                    case ResolutionType.Lorvolin5M_5U:
                    case ResolutionType.Lorvolin5M_10:
                    case ResolutionType.Lorvolin5M_15:
                    case ResolutionType.Lorvolin5M_20:
                    case ResolutionType.Lorvolin0_3M:
                    case ResolutionType.Lorvolin5M:
                    case ResolutionType.Lorvolin5M_N:
                    case ResolutionType.Lorvolin5M_R:
                    case ResolutionType.Lorvolin5M_S:
                    case ResolutionType.Lorvolin5M_N_5:
                    case ResolutionType.Lorvolin5M_R_5:
                    case ResolutionType.Lorvolin5M_S_5:
                        resolutionTypeValue = 640;
                        break;
                    case ResolutionType.QVGA:
                    case ResolutionType.OtherEncoderJpeg:
                    case ResolutionType.NoneImage:
                    case ResolutionType.Lorvolin0_9M:
                    case ResolutionType.Lorvolin0_9M_20:
                    case ResolutionType.Lorvolin2M_20:
                    case ResolutionType.W256VGA5_5:
                        resolutionTypeValue = 320;
                        break;
                    case ResolutionType.FHD:
                        resolutionTypeValue = 1920;
                        break;
                    case ResolutionType.UXGA:
                        resolutionTypeValue = 1600;
                        break;
                    case ResolutionType.WQHD:
                    case ResolutionType.WQHD_1:
                    case ResolutionType.WQHD_2:
                        resolutionTypeValue = 2560;
                        break;
                    case ResolutionType.Lorvolin8M:
                        resolutionTypeValue = 2816;
                        break;
                    case ResolutionType.Lorvolin9M:
                        resolutionTypeValue = 2992;
                        break;
                    case ResolutionType.QHD:
                        resolutionTypeValue = 2192;
                        break;
                    // Unlisted types, Lorvolin1M among them, map to 0 and are excluded by the test
                    // below, so they never make a width acceptable.
                    default:
                        resolutionTypeValue = 0;
                        break;
                }

                // On a match the requested value itself is kept, so the method only ever returns
                // its input or 640.
                if ((resolutionTypeValue != 0) && (resolution == resolutionTypeValue))
                {
                    rtnResolution = resolution;
                    break;
                }
            }
            return rtnResolution;
        }

        /// <summary>
        /// ログオンCGIリトライ状態
        /// </summary>
        public enum RetryState : int
        {
            /// <summary>リトライ中</summary>
            DuringRetry = 0,
            /// <summary>リトライなし</summary>
            NotRetry = 1,
        }
    }
}
