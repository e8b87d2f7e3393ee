/*
 * Logs on to a camera by calling a get-UID CGI whose name and codec argument depend on the image
 * format and stream, and returns the resulting LogOnInfo. Jpeg uses one CGI name with the jpeg
 * codec, while Mpeg-4 and H.264 share another name and pass a per-stream codec string. CheckRetry
 * appends a suffix to the name when the call is a retry. A WebException becomes a result code on
 * the LogOnInfo, while an unsupported format or stream throws ArgumentException to the caller.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
	using System;
	using System.Net;
	using System.Security;
	
	using Lorvolin.Bus.Asx.FW.APLogLib;
	using Lorvolin.Bus.Asx.FW.CgiLib;

	/// <summary>
	/// LogOnCgiSender Class
	/// </summary>
	public static class LogOnCgiSender
	{
		/// <summary>Mpeg-4の変数名</summary>
		private const string VCODEC_MPEG4_1 = "mpeg-4";

		/// <summary>Mpeg-4_2の変数名</summary>
		private const string VCODEC_MPEG4_2 = "mpeg-4_2";

		/// <summary>H.264の変数名</summary>
		private const string VCODEC_H264_1 = "h264";

		/// <summary>H.264_2の変数名</summary>
		private const string VCODEC_H264_2 = "h264_2";

		/// <summary>Mpeg-4_3の変数名</summary>
		private const string VCODEC_MPEG4_3 = "mpeg-4_3";

		/// <summary>Mpeg-4_4の変数名</summary>
		private const string VCODEC_MPEG4_4 = "mpeg-4_4";

		/// <summary>H.264_3の変数名</summary>
		private const string VCODEC_H264_3 = "h264_3";

		/// <summary>H.264_4の変数名</summary>
		private const string VCODEC_H264_4 = "h264_4";

		/// <summary>Jpegの変数名</summary>
		private const string VCODEC_JPEG = "jpeg";

		/// <summary>Mpeg-4の変数名</summary>
		private const string VCODEC_MPEG4 = "mpeg-4";

		/// <summary>画像取得のCGI名称</summary>
		private const string CGI_NAME_MPEG_OR_JPEG = "CapabilityCameraMpegJpeg_Getuid_Cgi";

		/// <summary>画像取得のCGI名称</summary>
		private const string CGI_NAME_MPEG_OR_H264 = "CapabilityCameraMpegH264_Getuid_Cgi";

		
		/// <summary>リトライの際に付与する修飾文字名称</summary>
		private const string RETRY_CGI_NAME = "_Retry";

		/// <summary>
		///  リトライ状態
		/// </summary>
		public enum RetryState
		{
			/// <summary>
			/// リトライ中
			/// </summary>
			DuringRetry,

			/// <summary>
			/// 初回時
			/// </summary>
			NotRetry,
		}

		/// <summary>
		/// カメラ接続処理
		/// </summary>
		/// <param name="retry">リトライ状態</param>
		/// <param name="hostName">カメラのＩＰアドレス</param>
		/// <param name="httpPort">カメラのＨＴＴＰポート番号</param>
		/// <param name="userName">カメラのユーザ名</param>
		/// <param name="password">カメラのパスワード</param>
		/// <param name="cameraImageFormat">使用する画像フォーマット</param>
		/// <param name="cameraResolution">使用する解像度</param>
		/// <param name="streamType">Mpeg-4・H.264使用時のストリーム種別</param>
		/// <param name="proxyName">プロキシのホスト名、未使用時はemptyをセット</param>
		/// <param name="proxyPort">プロキシのポート番号、未使用時は０をセット</param>
		/// <param name="proxySetting">プロキシ利用時はtrue、転送しないときはfalse</param>
		/// <param name="audioSetting">音声設定：「有、無」を選択</param>
		/// <param name="ssl">SSLの利用設定：「有、無」を選択</param>
		/// <param name="authentication">認証方式：「Basic認証、Digest認証」を選択</param>
		/// <returns>カメラCGIのレスポンス</returns>
		public static LogOnInfo SendCgi(RetryState retry, string hostName, int httpPort, string userName, SecureString password, CompressType cameraImageFormat, ResolutionType cameraResolution, StreamType streamType, string proxyName, int proxyPort, bool proxySetting, bool audioSetting, bool ssl, HttpConnection.AuthenticationType authentication)
		{
            APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "LogOnCgiSender.AcquireCameraUId()");
			// If CallCgi throws, this default object is what the catch block fills in and returns,
			// so the caller sees default fields with only Result set.
			LogOnInfo cameraInfo = new LogOnInfo();
			String cgiName = string.Empty;
			try
			{
				// One connection object carries the host, proxy, credentials, SSL and
				// authentication settings for the single CGI call made below.
				HttpConnection connect = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password, ssl, authentication, false);

				// 40000番台対応修正 START --------------------------------------------------------
				if (cameraImageFormat == CompressType.Jpeg)
				{
					// For example, a first attempt calls CapabilityCameraMpegJpeg_Getuid_Cgi and a
					// retry calls CapabilityCameraMpegJpeg_Getuid_Cgi_Retry.
					cgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG, retry);
					cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_JPEG, CgiSender.GetRandomValue);
					// A null reply is returned as is. For Jpeg, capture mode Mode13 combined with
					// a requested VGA resolution becomes ResolutionError, while Mode3 and every
					// other mode keep the camera's result.
					if (cameraInfo != null && cameraInfo.ImageCaptureMode != ImageCapture.Mode3)
					{
						if (cameraInfo.ImageCaptureMode == ImageCapture.Mode13)
						{
							if (cameraResolution == ResolutionType.VGA)
							{
								cameraInfo.Result = LogOnResult.ResolutionError;
							}
						}
					}
				}
				else if (cameraImageFormat == CompressType.Mpeg4)
				{
					// Each stream picks its codec string: Stream1 sends plain mpeg-4, Stream2
					// sends mpeg-4_2, Stream3 sends mpeg-4_3 and Stream4 sends mpeg-4_4.
					switch (streamType)
					{
						case StreamType.Stream1:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_1, CgiSender.GetRandomValue);
							break;
						// Stream1To2 sends the same codec string as Stream1.
						case StreamType.Stream1To2:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_1, CgiSender.GetRandomValue);
							break;
						case StreamType.Stream2:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_2, CgiSender.GetRandomValue);
							break;
						case StreamType.Stream3:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_3, CgiSender.GetRandomValue);
							break;
						case StreamType.Stream4:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_MPEG4_4, CgiSender.GetRandomValue);
							break;
						// ArgumentException is not a WebException, so it passes through the catch
						// below to the caller.
						default:
							throw new ArgumentException("cameraImageFormat");
					}
				}
				else if (cameraImageFormat == CompressType.H264)
				{
					// Uses the same stream-to-codec mapping as Mpeg-4, with the h264 strings.
					switch (streamType)
					{
						case StreamType.Stream1:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_1, CgiSender.GetRandomValue);
							break;
						case StreamType.Stream1To2:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_1, CgiSender.GetRandomValue);
							break;
						case StreamType.Stream2:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_2, CgiSender.GetRandomValue);
							break;
						case StreamType.Stream3:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_3, CgiSender.GetRandomValue);
							break;
						case StreamType.Stream4:
							cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
							cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, VCODEC_H264_4, CgiSender.GetRandomValue);
							break;
						default:
							throw new ArgumentException("cameraImageFormat");
					}
				}
				else
				{
					// Any format other than Jpeg, Mpeg-4 or H.264 is rejected before any CGI is
					// called.
					throw new ArgumentException("cameraImageFormat");
				}
				// 40000番台対応修正 END --------------------------------------------------------

				return cameraInfo;
			}
			catch (WebException e)
			{
				APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "LogOnCgiSender.AcquireCameraUId() ★WebException ex=" + e.Message);

				if (cameraInfo != null)
				{
					// Codes 0x1, 0x2, 0x4 and 0x10 give the certificate and HTTPS results. A
					// missing or other code gives Timeout.
					if (true == e?.Data.Contains("errcode"))
					{
						int errCode = (int)e?.Data["errcode"];
						switch (errCode)
						{
							// SSL証明書エラー
							case 0x1:
								cameraInfo.Result = LogOnResult.CertificateErr;
								break;
							// SSL証明書エラー（期限切れ）
							case 0x2:
								cameraInfo.Result = LogOnResult.CertificateErrExpiredDate;
								break;
							// SSL証明書エラー（接続先ホスト名不一致）
							case 0x4:
								cameraInfo.Result = LogOnResult.CertificateErrNameMismatch;
								break;
							// HTTPS通信での接続不許可
							case 0x10:
								cameraInfo.Result = LogOnResult.HttpsConnectionRefused;
								break;
							// その他の場合タイムアウトの結果を設定
							default:
								cameraInfo.Result = LogOnResult.Timeout;
								break;
						}
					}
					else
					{
						cameraInfo.Result = LogOnResult.Timeout;
					}
				}

				// Returning instead of rethrowing lets the caller branch on Result alone.
				return cameraInfo;
			}
		}

		/// <summary>
		/// リトライ可否の有無により、cgiのパスと文法を決める
		/// </summary>
		/// <param name="cgiName">cgi名称</param> 
		/// <param name="retry">リトライを制御するパラメータ</param>
		/// <returns>連結済みのcgi名称</returns>
		private static string CheckRetry(string cgiName, RetryState retry)
		{
			String checkedCgiName = cgiName;

			// Only DuringRetry adds the suffix, and NotRetry returns the name unchanged.
			if (retry.Equals(RetryState.DuringRetry))
			{
				checkedCgiName += RETRY_CGI_NAME;
			}

			return checkedCgiName;
		}
	}
}
