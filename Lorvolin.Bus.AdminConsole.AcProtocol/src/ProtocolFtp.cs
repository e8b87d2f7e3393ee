/*
 * Downloads, uploads and deletes files on an FTP server, using the host, port, timeout,
 * credentials and proxy kept by the StdProtocolCommon base. Each download or upload opens its own
 * ProtocolFtpExt session, which connects, changes directory, sets the transfer mode, transfers and
 * disconnects. Deletion instead builds an FtpWebRequest through the overridden
 * CreateBaseWebRequest and sends it with the base SendRequest. The single-string overloads
 * normalise backslashes and split the path before delegating. Failures come back as int codes, and
 * exception text is kept in m_strLastOsErr.
 */
using System;
using System.Net;
using System.IO;
using System.Runtime.ExceptionServices;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	/// FTPプロトコル実装クラスです
	/// </summary>
	public class ProtocolFtp : StdProtocolCommon
	{
		/// <summary>
		/// Only CreateBaseWebRequest reads this, so it affects the DeleteFile request path but not
		/// the ProtocolFtpExt transfers.
		/// </summary>
		protected bool m_bPassive;
		/// <summary>
		/// Copied into ProtocolFtpExt.UseBinary before each GetFile and PutFile transfer; the
		/// constructor sets it to true.
		/// </summary>
		protected bool m_bBinary;
		// 基底クラスの値をこの名前で読む（送受信のタイムアウトは同じ値で設定される）
		protected int m_Timeout { get { return m_nSendTimeout; } }
		protected string m_userName { get { return m_strUserName; } }
		protected string m_password { get { return m_strPassword; } }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ProtocolFtp(string hostName, int portNo, int timeout, string userName, string password)
			: base(Uri.UriSchemeFtp, hostName, portNo, timeout, userName, password)
		{
			// If setup fails after the base constructor has run, the partly built object is
			// disposed before the exception is rethrown.
			try
			{
				this.m_bBinary = true;
			}
			catch
			{
				this.Dispose(true);
				throw;
			}
		}

		#region "ファイル操作メソッド"

		/// <summary>
		/// FTPダウンロードメソッド
		/// </summary>
		public int GetFile(string ftpPath, string ftpFile, string localSavePath, string localSaveFile, ref int ftpStatusCode)
		{
			// All four parts must be non-empty; otherwise no connection is attempted and
			// ErrCode_Protocol_ArgumentErr is returned.
			if (!String.IsNullOrEmpty(ftpPath) &&
				!String.IsNullOrEmpty(ftpFile) &&
				!String.IsNullOrEmpty(localSavePath) &&
				!String.IsNullOrEmpty(localSaveFile))
			{

				int ret = 0;
				ProtocolFtpExt outFtp = new ProtocolFtpExt();

				outFtp.TimeoutSend = this.m_Timeout;
				outFtp.TimeoutRecv = this.m_Timeout;

				string userName = m_userName;
				string password = m_password;

				// The host of m_BaseUri goes through ConvertIp.ToInt before Connect; a failed
				// connect returns its code directly, without calling Disconnect.
				ret = outFtp.Connect(ConvertIp.ToInt(this.m_BaseUri.Host), userName, password);
				if (!outFtp.IsSuccess(ret))
					return ret;

				if (!String.IsNullOrEmpty(ftpPath))
				{
					ret = (outFtp.ChangeDirectory(ftpPath));
					if (!outFtp.IsSuccess(ret))
					{
						outFtp.Disconnect();
						return ret;
					}
				}

				string localPathFile = ConcatPathFileName(localSavePath, localSaveFile);

				bool bBinary = m_bBinary;

				outFtp.UseBinary = bBinary;

				try
				{
					ret = outFtp.DownloadFile(ftpFile, localPathFile, true);
				}
				catch (Exception e)
				{
					// On any exception the message is kept in m_strLastOsErr and 2001 is returned.
					this.m_strLastOsErr = e.Message;
					outFtp.Disconnect();
					return 2001;
				}
				finally
				{
					// Runs on success and failure alike, so the session is disconnected after
					// every transfer attempt.
					outFtp.Disconnect();
				}

				// Any code that ProtocolFtpExt reports as success is mapped to
				// CommonDef.FTPSuccessCode; other codes pass through unchanged.
				return outFtp.IsSuccess(ret) ? CommonDef.FTPSuccessCode : ret;
			}

			return CommonDef.ErrCode_Protocol_ArgumentErr;
		}

		/// <summary>
		/// FTPダウンロードメソッド
		/// </summary>
		public int GetFile(string ftpPathFile, string localSavePathFile, ref int ftpStatusCode)
		{
			if (!String.IsNullOrEmpty(ftpPathFile) &&
				!String.IsNullOrEmpty(localSavePathFile))
			{

				// Pairs of backslashes are replaced before single ones, so each pair collapses to
				// one slash; any backslash left over then becomes a slash.
				ftpPathFile = ftpPathFile.Replace("\\\\", "/");
				ftpPathFile = ftpPathFile.Replace("\\", "/");
				localSavePathFile = localSavePathFile.Replace("\\\\", "/");
				localSavePathFile = localSavePathFile.Replace("\\", "/");

				// A path with no directory part, such as a.txt, gives an empty directory name, so
				// the four-part overload returns ErrCode_Protocol_ArgumentErr.
				return this.GetFile(
								Path.GetDirectoryName(ftpPathFile),
								Path.GetFileName(ftpPathFile),
								Path.GetDirectoryName(localSavePathFile),
								Path.GetFileName(localSavePathFile),
								ref ftpStatusCode);
			}

			return CommonDef.ErrCode_Protocol_ArgumentErr;

		}

		/// <summary>
		/// FTPアップロードメソッド
		/// </summary>
		public int PutFile(string localPath, string localFile, string ftpSavePath, string ftpSaveFile, ref int ftpStatusCode)
		{
			if (!String.IsNullOrEmpty(localPath) &&
				!String.IsNullOrEmpty(localFile) &&
				!String.IsNullOrEmpty(ftpSavePath) &&
				!String.IsNullOrEmpty(ftpSaveFile))
			{

				int ret = 0;
				ProtocolFtpExt outFtp = new ProtocolFtpExt();

				outFtp.TimeoutSend = this.m_Timeout;
				outFtp.TimeoutRecv = this.m_Timeout;

				string userName = m_userName;
				string password = m_password;

				ret = outFtp.Connect(ConvertIp.ToInt(this.m_BaseUri.Host), userName, password);
				if (!outFtp.IsSuccess(ret))
					return ret;

				if (!String.IsNullOrEmpty(ftpSavePath))
				{
					ret = (outFtp.ChangeDirectory(ftpSavePath));
					if (!outFtp.IsSuccess(ret))
					{
						outFtp.Disconnect();
						return ret;
					}
				}

				string pathFileName = ConcatPathFileName(localPath, localFile);

				bool bBinary = m_bBinary;

				outFtp.UseBinary = bBinary;

				try
				{
					ret = outFtp.UploadFile(
											pathFileName,
											ftpSaveFile,
											false);

					// Set only when UploadFile returns without throwing; it holds the raw session
					// code from before the success mapping below.
					ftpStatusCode = ret;
				}
				catch (Exception e)
				{
					this.m_strLastOsErr = e.Message;
					ret = 2001;
				}
				finally
				{
					outFtp.Disconnect();
				}

				return outFtp.IsSuccess(ret) ? CommonDef.FTPSuccessCode : ret;
			}

			return CommonDef.ErrCode_Protocol_ArgumentErr;
		}

		/// <summary>
		/// FTPアップロードメソッド
		/// </summary>
		public int PutFile(string localPathFile, string ftpPathFile, ref int ftpStatusCode)
		{
			if (!String.IsNullOrEmpty(localPathFile) &&
				!String.IsNullOrEmpty(ftpPathFile))
			{

				ftpPathFile = ftpPathFile.Replace("\\\\", "/");
				ftpPathFile = ftpPathFile.Replace("\\", "/");
				localPathFile = localPathFile.Replace("\\\\", "/");
				localPathFile = localPathFile.Replace("\\", "/");

				// Same normalising and splitting as the single-path GetFile; a bare file name on
				// either side gives ErrCode_Protocol_ArgumentErr.
				return this.PutFile(Path.GetDirectoryName(localPathFile),
									Path.GetFileName(localPathFile),
									Path.GetDirectoryName(ftpPathFile),
									Path.GetFileName(ftpPathFile),
									ref ftpStatusCode);
			}

			return CommonDef.ErrCode_Protocol_ArgumentErr;

		}

		/// <summary>
		/// FTPファイル削除メソッド
		/// </summary>
		public int DeleteFile(string ftpPath, string ftpFile, ref int ftpStatusCode)
		{

			if (!String.IsNullOrEmpty(ftpPath) &&
				!String.IsNullOrEmpty(ftpFile))
			{

				// Joined with a slash by ConcatPathFileName (for example, logs and a.txt give
				// logs/a.txt), then deleted through the relative-path overload.
				string relPath = ConcatPathFileName(ftpPath, ftpFile);

				return this.DeleteFile(relPath, ref ftpStatusCode);

			}

			return CommonDef.ErrCode_Protocol_ArgumentErr;
		}

		/// <summary>
		/// FTPファイル削除メソッド（相対パス指定）
		/// </summary>
		public int DeleteFile(string relPath, ref int ftpStatusCode)
		{
			if (String.IsNullOrEmpty(relPath))
				return CommonDef.ErrCode_Protocol_ArgumentErr;

			WebRequest request;
			// The request is built by the overridden CreateBaseWebRequest, so passive mode,
			// credentials, proxy and timeout apply here; any code other than FTPSuccessCode stops
			// before sending.
			int ret = CreateBaseWebRequest(this.m_BaseUri, this.m_nPortNo, this.m_nSendTimeout, relPath.Replace('\\', '/'), out request);
			if (CommonDef.FTPSuccessCode != ret)
				return ret;

			request.Method = WebRequestMethods.Ftp.DeleteFile;
			WebResponse response = null;
			ret = SendRequest(request, ref response);
			// The FTP status code is reported only when a response came back, and that response is
			// then closed.
			if (null != response)
			{
				ftpStatusCode = (int)((FtpWebResponse)response).StatusCode;
				response.Close();
			}
			return ret;
		}

		/// <summary>
		/// パスとファイル名の足し算メソッド
		/// </summary>
		public static string ConcatPathFileName(string pathName, string fileName)
		{
			// Returns String.Empty if either part is null or empty. Only the path's backslashes
			// are converted: dir\sub plus a.txt gives dir/sub/a.txt, and dir/ plus a.txt gives
			// dir/a.txt without a doubled slash.
			if (!String.IsNullOrEmpty(pathName) &&
				!String.IsNullOrEmpty(fileName))
			{
				//  バックスラッシュをスラッシュに変換
				pathName = pathName.Replace('\\',  '/');

				string name = string.Empty;

				//  ファイル名をパス名に付加する
				if ('/' == pathName[pathName.Length - 1])
				{
					name = pathName + fileName;
				}
				else
				{
					name = pathName + "/" + fileName;
				}

				return name;
			}

			return String.Empty;
		}
		
		#endregion


		#region "プロパティ"

		/// <summary>
		/// パッシブモードの有無
		/// </summary>
		public bool UsePassive
		{
			get { return m_bPassive; }
			set { m_bPassive = value; }
		}

		/// <summary>
		/// バイナリ転送の有無
		/// </summary>
		public bool UseBinary
		{
			get { return this.m_bBinary; }
			set { this.m_bBinary = value; }
		}

		#endregion


		#region "オーバーライドメソッド"

		/// <summary>
		/// FTP接続の共通部分を生成するメソッドです
		/// </summary>
		protected override int CreateBaseWebRequest(Uri ftpUri, int portNo, int sendTimeout, string relPath, out WebRequest ftpRequest)
		{
			//  親クラスの同じメソッドを呼び出し
			//  200                     : 正常
			//  それ以外                : エラー
			int ret = base.CreateBaseWebRequest(ftpUri, portNo, sendTimeout, relPath, out ftpRequest);
			if (CommonDef.FTPSuccessCode != ret)
				return ret;

			//  親クラスで生成したオブジェクトをFTPWebRequest型に型変換
			FtpWebRequest ftp = ftpRequest as FtpWebRequest;

			// ReadWriteTimeout reuses the send timeout; KeepAlive false closes the control
			// connection after each request.
			try
			{
				//  送信期限を設定
				ftp.ReadWriteTimeout = this.m_Timeout;

				//  認証設定
				ftp.Credentials = new NetworkCredential(this.m_userName, this.m_password);

				//  パッシブモードの指定
				ftp.UsePassive = this.m_bPassive;

				//  接続の継続
				ftp.KeepAlive = false;

				//  Proxyの適用
				if (null != this.m_Proxy)
				{
					ftp.Proxy = this.m_Proxy;
				}
			}

			catch (NotSupportedException e2)
			{
				// Exceptions raised while configuring the request become codes: URI and
				// null-argument problems give UriGenerateErr, security denials give
				// SocketSecurityErr and anything else gives 2001. Each one's message is kept in
				// m_strLastOsErr.
				ret = CommonDef.ErrCode_Protocol_UriGenerateErr;
				m_strLastOsErr = e2.Message;
			}
			catch (System.UriFormatException e3)
			{
				ret = CommonDef.ErrCode_Protocol_UriGenerateErr;
				m_strLastOsErr = e3.Message;
			}
			catch (ArgumentNullException e4)
			{
				ret = CommonDef.ErrCode_Protocol_UriGenerateErr;
				m_strLastOsErr = e4.Message;
			}
			catch (System.Security.SecurityException e5)
			{
				ret = CommonDef.ErrCode_Protocol_SocketSecurityErr;
				m_strLastOsErr = e5.Message;
			}
			catch (Exception e)
			{
				ret = 2001;
				m_strLastOsErr = e.Message;
			}
			return ret;
		}
		#endregion


		#region デストラクタ
		/// <summary>
		/// クラスインスタンスの削除メソッド
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// The class holds nothing of its own to release, so both paths only forward to the
			// base Dispose with the same flag.
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion
	}
}
