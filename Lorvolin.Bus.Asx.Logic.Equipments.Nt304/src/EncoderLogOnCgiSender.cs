/*
 * Sends the login status CGI that fetches a UID for one encoder channel and returns the resulting
 * LogOnInfo. SendCgi picks the CGI name and the codec argument from the image format and stream
 * type. CheckRetry appends "_Retry" during a retry, and the call to CgiSender passes the codec, a
 * random value and the channel number. A WebException is turned into a LogOnInfo whose Result
 * names the failure. An unsupported format or stream type throws ArgumentException to the caller.
 */
using System;
using System.Net;
using System.Security;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
	/// <summary>
	/// ログインステータスCGI送信クラス
	/// </summary>
	public static class EncoderLogOnCgiSender
	{
		/// <summary>
		/// リトライ状態
		/// </summary>
		public enum RetryState
		{
			/// <summary>
			/// リトライ中
			/// </summary>
			DuringRetry = 0,
			/// <summary>
			/// 非リトライ中
			/// </summary>
			NotRetry = 1
		}

		/// <summary>
		/// ビデオコーデック[mpeg-4]１
		/// </summary>
		private const string VCODEC_MPEG4_1 = "mpeg-4";
		/// <summary>
		/// ビデオコーデック[mpeg-4]２
		/// </summary>
		private const string VCODEC_MPEG4_2 = "mpeg-4_2";
		/// <summary>
		/// ビデオコーデック[h264]１
		/// </summary>
		private const string VCODEC_H264_1 = "h264";
		/// <summary>
		/// ビデオコーデック[h264]２
		/// </summary>
		private const string VCODEC_H264_2 = "h264_2";
		/// <summary>
		/// ビデオコーデック[jpeg]１
		/// </summary>
		private const string VCODEC_JPEG = "jpeg";
		/// <summary>
		/// ビデオコーデック[mpeg-4]
		/// </summary>
		private const string VCODEC_MPEG4 = "mpeg-4";
		/// <summary>
		/// NT304[MPEG4_or_JPEG]のGetUIDCGI名
		/// </summary>
		private const string CGI_NAME_MPEG_OR_JPEG = "NT304MpegJpeg_Getuid_Cgi";
		/// <summary>
		/// NT304[MPEG4_or_H264]のGetUIDCGI名
		/// </summary>
		private const string CGI_NAME_MPEG_OR_H264 = "NT304MpegH264_Getuid_Cgi";
		/// <summary>
		/// 再送用CGI名称の修正
		/// </summary>
		private const string RETRY_CGI_NAME = "_Retry";

		/// <summary>
		/// ログインステータスCGIを送信し、ステータス情報を返す
		/// </summary>
		/// <param name="retry">実行状態</param>
		/// <param name="hostName">ホスト名</param>
		/// <param name="httpPort">HTTPポート</param>
		/// <param name="userName">ユーザ名</param>
		/// <param name="password">パスワード</param>
		/// <param name="cameraImageFormat">カメラ撮像フォーマット</param>
		/// <param name="cameraResolution">カメラ解像度(Jpeg用)</param>
		/// <param name="streamType">ストリームタイプ</param>
		/// <param name="encoderChannel">エンコーダID</param>
		/// <param name="proxyName">プロキシサーバ</param>
		/// <param name="proxyPort">プロキシポート</param>
		/// <param name="proxySetting">プロキシ要否</param>
		/// <param name="ssl">SSL接続要否</param>
		/// <param name="authentication">認証方式</param>
		/// <returns>ログイン結果</returns>
		public static LogOnInfo SendCgi(RetryState retry, string hostName, int httpPort, string userName, SecureString password, int cameraImageFormat, int cameraResolution, int streamType, int encoderChannel, string proxyName, int proxyPort, bool proxySetting, bool ssl, HttpConnection.AuthenticationType authentication)
		{
            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "EncoderLogOnCgiSender.SendCgi()");
			//UIDの初期値を設定
			LogOnInfo logOnInfo = new LogOnInfo();

			// Every branch that sends a request assigns cgiName first, so this empty value is
			// never sent.
			string cgiName = string.Empty;

			// Only WebException is caught here. The ArgumentException thrown by the switches below
			// leaves the method, as does any other exception.
			try
			{
				//HTTP接続用の接続情報を生成
				HttpConnection connect = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password, ssl, authentication, false);

				// Format 1 uses the MpegJpeg CGI with "jpeg" for any stream type. Format 2 uses
				// MpegJpeg with "mpeg-4" for stream 0, and MpegH264 with "mpeg-4" or "mpeg-4_2"
				// for streams 2 and 3. Format 3 uses MpegH264 with "h264" or "h264_2" for streams
				// 2 and 3. For example, format 3 with stream 3 during a retry calls
				// "NT304MpegH264_Getuid_Cgi_Retry" with "h264_2".
				switch (cameraImageFormat)
				{
                    case 1:     //JPEG
						cgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG,retry);
						logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
							connect,
							cgiName,
							new string[] { VCODEC_JPEG, CgiSender.GetRandomValue, encoderChannel.ToString() }
							);

                        // A JPEG login whose reported capture mode is D1 becomes JpegD1Error,
                        // replacing whatever Result was returned, even Ok. The null check guards
                        // the property read when CallCgi yields null, and in that case null is
                        // returned.
                        if ( logOnInfo != null && logOnInfo.ImageCaptureMode == ImageCapture.ModeD1 )
                        {
                            logOnInfo.Result = LogOnResult.JpegD1Error;
                        }
						break;
                    case 2:     //MPEG4
						// Stream type 1 is not accepted for MPEG4 and throws, as does any value
						// other than 0, 2 or 3.
						switch (streamType)
						{
                            case 0:     //STREAM_MPEG4_1:
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG,retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
									connect,
									cgiName,
									new string[] { VCODEC_MPEG4, CgiSender.GetRandomValue ,encoderChannel.ToString() }
									);
								break;
							case 2:     //STREAM_MPEG4_1_AND_H264_1:
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264,retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
									connect,
									cgiName,
									new string[] { VCODEC_MPEG4, CgiSender.GetRandomValue, encoderChannel.ToString() }
									);
								break;
                            case 3:     //STREAM_MPEG4_2_AND_H264_2:
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264,retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
									connect,
									cgiName,
									new string[] { VCODEC_MPEG4_2, CgiSender.GetRandomValue ,encoderChannel.ToString() }
									);
								break;
							default:
								throw new ArgumentException("streamType");
						}
						break;
					case 3:     //H264
						// H.264 needs one of the two combined stream types, so 0, 1 and any other
						// value throw.
						switch (streamType)
						{
							case 2:     //STREAM_MPEG4_1_AND_H264_1:
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
									connect,
									cgiName,
									new string[] { VCODEC_H264_1, CgiSender.GetRandomValue, encoderChannel.ToString() }
									);
								break;
							case 3:     //STREAM_MPEG4_2_AND_H264_2:
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
									connect,
									cgiName,
									new string[] { VCODEC_H264_2, CgiSender.GetRandomValue, encoderChannel.ToString() }
									);
								break;
							default:
								throw new ArgumentException("streamType");
						}
						break;
					default:
						// Formats other than 1, 2 or 3 throw before any request is sent.
						throw new ArgumentException("cameraImageFormat");
				}

				return logOnInfo;
			}
			catch (WebException ex)
			{
                APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "EncoderLogOnCgiSender.SendCgi() ★WebException ex=" + ex.Message);
				// logOnInfo here is the object built at the top of the method, with Result NG from
				// Clear, because the failed CallCgi assigned nothing. Codes 1, 2, 4 and 16 set
				// certificate or HTTPS results, and any other code, or a missing entry, becomes
				// Timeout.
				if (ex.Data.Contains("errcode"))
				{
					int errCode = (int)ex.Data["errcode"];
					if (errCode == 1)
					{
						logOnInfo.Result = LogOnResult.CertificateErr;
					}
					else if (errCode == 2)
					{
						logOnInfo.Result = LogOnResult.CertificateErrExpiredDate;
					}
					else if (errCode == 4)
					{
						logOnInfo.Result = LogOnResult.CertificateErrNameMismatch;
					}
					else if (errCode == 16)
					{
						logOnInfo.Result = LogOnResult.HttpsConnectionRefused;
					}
					else
					{
						logOnInfo.Result = LogOnResult.Timeout;
					}
				}
				else
				{
					logOnInfo.Result = LogOnResult.Timeout;
				}
				return logOnInfo;
			}
		}

		/// <summary>
		/// リトライ用CGI名称を組み立てる
		/// </summary>
		/// <param name="cgiName">CGI名称</param>
		/// <param name="retry">実行状態</param>
		/// <returns>CGI名称</returns>
		private static string CheckRetry(string cgiName, RetryState retry)
		{
			string result = cgiName;
			// The suffix is added only for DuringRetry, so "NT304MpegJpeg_Getuid_Cgi" becomes
			// "NT304MpegJpeg_Getuid_Cgi_Retry", while NotRetry returns the name unchanged.
			if (retry.Equals(RetryState.DuringRetry))
			{
				result += RETRY_CGI_NAME;
			}
			return result;
		}
	}
}
