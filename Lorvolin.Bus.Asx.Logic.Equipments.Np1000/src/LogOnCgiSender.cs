/*
 * Sends the UID-fetch logon CGI to an Np1000 device and turns the reply into a LogOnInfo. Callers
 * reach one shared instance through Instance. They pick the codec argument through the image
 * format code, and mark retries with RetryState, which changes the CGI name. A WebException comes
 * back as a LogOnInfo whose Result is Timeout rather than as an exception.
 */
using System;
using System.Net;
using System.Security;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	/// LogOnCgiSender の概要の説明です。
	/// </summary>
	public class LogOnCgiSender
	{
		/// <summary>
		/// SendCgi accepts only these two format codes and maps them to the two codec strings
		/// below; any other code throws ArgumentException.
		/// </summary>
		private const int IMAGE_JPEG = 1;
		private const int IMAGE_MPEG = 2;
		private const string VCODEC_JPEG = "jpeg";
		private const string VCODEC_MPEG4 = "mpeg-4";

		/// <summary>
		/// UID取得CGI名
		/// </summary>
		private const string CGI_NAME = "Np1000_Getuid_Cgi";

		/// <summary>
		/// リトライ時に付与するCGIのサフィックス
		/// </summary>
		private const string RETRY_CGI_NAME = "_Retry";

		/// <summary>
		/// Instanceプロパティ用フィールド
		/// </summary>
		private static LogOnCgiSender _logOnCgiSender = null;

		/// <summary>
		/// 同期ロックオブジェクト
		/// </summary>
		private static object _syncRoot = new object();

		#region Instanceプロパティ
		/// <summary>
		/// LogOnCgiSender のインスタンスを1つだけ生成する為のプロパティ
		/// </summary>
		public static LogOnCgiSender Instance
		{
			get
			{
				// Double-checked locking: the outer test skips the lock once the instance exists,
				// and the inner test keeps two threads that both saw null from creating two
				// instances.
				if( _logOnCgiSender == null )
				{
					lock( _syncRoot )
					{
						if( _logOnCgiSender == null )
						{
							_logOnCgiSender = new LogOnCgiSender();
						}
					}
				}
				return _logOnCgiSender;
			}
		}
		#endregion
		#region コンストラクタ
		/// <summary>
		/// LogOnCgiSender のコンストラクタ
		/// </summary>
		public LogOnCgiSender()
		{
		}
		#endregion

		/// <summary>
		/// Cgiを送る
		/// </summary>
		public LogOnInfo SendCgi(
			RetryState retry,
			string hostName,
			int httpPort,
			string userName,
			SecureString password,
			int cameraImageFormat,
			string proxyName,
			int proxyPort,
			bool proxySetting,
			bool ssl,
			HttpConnection.AuthenticationType authentication)
		{
			APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnCgiSender.SendCgi()");

			LogOnInfo result = new LogOnInfo();
			string cgiName = string.Empty;

			try
			{
				// 通信クラスを作成
				HttpConnection connection = new HttpConnection(
					hostName, httpPort,
					proxyName, proxyPort, proxySetting,
					userName, password,
					ssl, authentication, false);

				if( cameraImageFormat == IMAGE_JPEG )
				{
					cgiName = CheckRetry( CGI_NAME, retry );
					result = ( LogOnInfo )CgiSender.Instance.CallCgi(connection, cgiName, new string[]{ VCODEC_JPEG, CgiSender.GetRandomValue });
				}
				else if( cameraImageFormat == IMAGE_MPEG )
				{
					cgiName = CheckRetry( CGI_NAME, retry );
					result = ( LogOnInfo )CgiSender.Instance.CallCgi(connection, cgiName, new string[]{ VCODEC_MPEG4, CgiSender.GetRandomValue });
				}
				else
				{
					// Only WebException is caught below, so this exception, and any other error
					// from the connection or CallCgi, reaches the caller.
					throw new ArgumentException("cameraImageFormat");
				}

				return result;
			}
			catch( WebException exception )
			{
				APLog.Print(Np1000Component.LOGGER_NAME, APLog.LogLevel.Info, "LogOnCgiSender.SendCgi() ★WebException ex=" + exception.Message);
				// 通信失敗したら通信不可とする
				result.Result = LogOnResult.Timeout;
				// When the exception comes from the connection or CallCgi, result is still the
				// object made at entry, so apart from Result it holds the LogOnInfo constructor
				// defaults, such as an empty Uid.
				return result;
			}
		}

		/// <summary>
		/// リトライ時は、CGI名にリトライ用サフィックスを付与する
		/// </summary>
		private string CheckRetry( string cgiName, RetryState retry )
		{
			string retryCgiName = cgiName;

			if( retry.Equals( RetryState.DuringRetry ) )
			{
				// For example Np1000_Getuid_Cgi becomes Np1000_Getuid_Cgi_Retry while retrying;
				// NotRetry keeps the plain name.
				retryCgiName += RETRY_CGI_NAME;
			} 			

			return retryCgiName;
		}

		#region 列挙体
		public enum RetryState
		{
			DuringRetry,		// リトライ処理中
			NotRetry			// 初回ログイン時
		}
		#endregion
	}
}
