/*
 * Drives a decoder device through HTTP CGI calls on top of the DeviceCtrl base: reading its serial
 * number, downloading and uploading its setup file, rebooting it, updating firmware and collecting
 * its logs. Each public operation builds its own ProtocolHttp from the caller's address, port and
 * credentials, and reports results as codes from MakeDllRetCode; failures inside try blocks are
 * raised as AdminConsoleException and turned back into its ErrorCode. Uploading chains
 * DownloadProperty, a file merge, Reboot and a POST, and every reboot is followed by a fixed 90
 * second sleep in WaitForReboot. DownloadLog walks the table that CreateLogInformation fills,
 * using the two CGI result checkers to decide when a paged log ends. Firmware update depends on
 * virtual hooks whose defaults here report failure.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Runtime.InteropServices;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcDocument;


namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
	/// <summary>
	/// Decoder flavour of DeviceCtrl; its overrides fix the device kind, CGI names, log sources and
	/// reboot timing.
	/// </summary>
	public class DecoderControl: DeviceCtrl
	{
		/// <summary>
		/// HTTP接続インスタンス
		/// </summary>
		protected ProtocolHttp m_httpCtrl = null;

		/// <summary>
        /// 基本ネットワーク情報
        /// </summary>
        private enum BasicNetworkInformation
        {
            Dhcp = 0,
            NwIp4,
            NwMask4,
            NwGate4,
            MtIp4,
            MtMask4,
            Dns,
            Primary,
            Secondary,
            HttpPort,
            NoOfItems,
        }

		// ■==============================================================
		#region PUBLIC ENUM

        /// <summary>
		///  変更するパラメータの種類
		/// </summary>
        public enum ParamKinds
        {
            DateNTPAdjustMode = 0,				// 日付NTP_自動調整モード
			DateNTPServerAddress,				// 日付NTP_サーバアドレス
			DateNTPServerPollingTime,			// 日付NTP_サーバポーリング時間

            DateTimeZone,						// 日付_タイムゾーン
			DateDisplayFormatTime,				// 日付_時刻指定空間
			DateDisplayFormatDate,				// 日付_日付指定空間
			DateSummerTimeType,					// 日付_夏時間種別

            RegistUserLevel,					// 登録ユーザレベル_登録ユーザレベル

            NetworkLineSpeed,					// ネットワーク_設定回線速度
        }

		/// <summary>
		/// 変更対象CGI種別
		/// </summary>
		public enum eCGIKinds
		{
			NTP = 0,							// NTP関係サーバ
			DateTimeFormat,						// 日時の形式
			SwitchSummerTime,					// サマータイム
			RegistUser,							// ユーザー登録
			NetworkLineSpeed,					// ネットワーク回線速度

			/// <summary>
			/// Max follows the last real kind, so its value of 5 equals the number of kinds
			/// registered in CreateCgiNameTable.
			/// </summary>
			Max
		}

		#endregion

		// ■=============================================================
		#region SET PROPERTY

		/// <summary>
        /// 装置情報処理インスタンスのデバイス種別を取得します。
        /// </summary>
        public override eSaDeviceKinds DeviceType
        {
            get
            {
                // Fixed device kind, also passed by IsFriendFirmwareType when comparing model
                // numbers.
                return eSaDeviceKinds.Decoder;
            }
        }

        /// <summary>
        /// 対象装置のModel
        /// </summary>
        public override int ModelNo // (Set値なし)
        {
            get
            {
                // No model number is set for this class, so -1 is reported for every instance.
                return -1;
            }
        }

		#endregion

		#region PUBLIC CONSTRUCTOR

		/// <summary>
		/// Constractor
		/// </summary>
		public DecoderControl()
			: base()
		{
		}

		#endregion

		#region PUBLIC METHOD

		/// <summary>
		/// シリアルNo.を取得する際に使用します。
		/// </summary>
		/// <param name="ipAddr">対象IPアドレス</param>
		/// <param name="httpPortNo">対象HTTPポート番号</param>
		/// <param name="userName">対象ユーザ名</param>
		/// <param name="password">対象パスワード</param>
		/// <param name="serialNo">取得シリアルNo.返却先</param>
		/// <returns>処理結果(対応する値が無い場合は0を返却)</returns>
		public int GetSerialNo(IPAddress ipAddr, int httpPortNo, string userName, string password,
			ref string serialNo)
		{
			// Built per call, so the address and credentials apply only to this request; no
			// timeouts are set here.
			ProtocolHttp httpCtrl = new ProtocolHttp(ipAddr, httpPortNo, userName, password);
			WebResult webRes = httpCtrl.HttpGet("/cgi-bin/getinfo?FILE=1", ProtocolHttp.ResponseTypes.String);
			// Only a 404 aborts: other failing status codes fall through to parsing the body, and
			// serialNo is left unchanged when the 404 path returns.
			if ((false == httpCtrl.IsSuccess(webRes.StatusCode)) && (404 == webRes.StatusCode))
			{	// Firmver 101では、存在しないルートに対して正常復帰する
				return MakeDllRetCode((int)eErrClasses.ErrClsGetSerialNo, 5043);	// ”ネットワーク接続に失敗しました。IPアドレスなどを確認してください。プロトコル_HTTPステータスコードのエラー発生”
			}

			// Takes whatever SaCamStdafx2.get_Item_ss2 finds after the "SerialNumber=" key in the
			// text response.
			serialNo = SaCamStdafx2.get_Item_ss2(webRes.ResponseString, "SerialNumber=");

			return MakeDllRetCode(DLL_OK, DLL_OK);
		}

		/// <summary>
		/// 設定ファイルのアップロード
		/// </summary>
		/// <param name="iPAddr">対象IPアドレス</param>
		/// <param name="httpPortNo">対象HTTPポート番号</param>
		/// <param name="ftpPortNo">対象FTPポート番号</param>
		/// <param name="userName">対象ユーザー名</param>
		/// <param name="password">対象パスワード</param>
		/// <param name="uploadFileName">アップロードする設定ファイル</param>
		/// <param name="modelName">モデル名</param>
		/// <param name="getInfo">ダウンロード情報構造体</param>
		/// <returns>処理結果(対応する値が無い場合は0を返却)</returns>
		public override int UploadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password, string uploadFileName, string modelName,
			ref DeviceCtrl.StGetInfo getInfo)
		{
			// A null address throws instead of returning a code, unlike every other failure in
			// this method.
			if (null == iPAddr)
			{
				throw new System.ArgumentNullException("iPAddr");
			}

			// A null or empty name skips the existence check and goes straight to
			// IsValidSetupFile; a named file that is missing yields detail 5028.
			if ((false == string.IsNullOrEmpty(uploadFileName)) && (false == File.Exists(uploadFileName)))
			{
				return MakeDllRetCode((int)eErrClasses.ErrClsUploadProperty, 5028);
			}

			// The setup file is checked against the DataFileGxd400V10x format before any network
			// traffic.
			int retCode = new DataFileGxd400V10x().IsValidSetupFile(uploadFileName);
			if (false == FileCtrl.IsSuccess(retCode))
			{
				return MakeDllRetCode((int)eErrClasses.ErrClsUploadProperty, GetDllErrDetail(retCode));
			}

			// GetInfo runs only when the caller passed none; the filled getInfo then goes to
			// DownloadProperty, which uses its name and ver for the default file name.
			if (null == getInfo)
			{
				retCode = GetInfo(iPAddr, httpPortNo, userName, password, modelName, ref getInfo);
				if (false == IsSuccess(retCode))
				{
					return MakeDllRetCode((int)eErrClasses.ErrClsUploadProperty, GetDllErrDetail(retCode));
				}
			}

			string mergeFilePath = string.Empty;
			try
			{
				ProtocolHttp httpCtrl = new ProtocolHttp(iPAddr, httpPortNo, userName, password);
				// Three minutes for send and receive, three times the one minute used by
				// DownloadProperty and Reboot.
				httpCtrl.TimeoutSend = 180000;
				httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

				// 現在の設定を取得し、アップロードファイルとマージする
				string downloadFileName = string.Empty;
				// The device's current settings are fetched into SharedInstance.WorkPath first; an
				// empty downloadFileName lets DownloadProperty choose the name, which comes back
				// through the ref parameter.
				retCode = DownloadProperty(iPAddr, httpPortNo, ftpPortNo, userName, password, SharedInstance.WorkPath, modelName, ref downloadFileName, ref getInfo);
				if (false == IsSuccess(retCode))
				{
					throw new AdminConsoleException(retCode);
				}

				DataFileGxd400 dataFile = (DataFileGxd400)CreateDataFileControl();
				// mergeFilePath is set before Merge, so the finally block deletes the downloaded
				// file whether the later merge, reboot or POST succeeds or fails.
				mergeFilePath = Path.Combine(SharedInstance.WorkPath, downloadFileName);
				const long MERGE_ITEMS = 1828196614L;
				// The file at mergeFilePath is the one posted below, so the merged content has to
				// end up there.
				retCode = dataFile.Merge(1, mergeFilePath, uploadFileName, MERGE_ITEMS);
				if (false == FileCtrl.IsSuccess(retCode))
				{
					throw new AdminConsoleException(retCode);
				}

				// The device is rebooted before the upload; Reboot itself sleeps 90 seconds
				// through WaitForReboot, so this step alone blocks the thread at least that long.
				retCode = Reboot(iPAddr, httpPortNo, userName, password);
				if (false == IsSuccess(retCode))
				{
					throw new AdminConsoleException(retCode);
				}

				// USER and PASS travel as text form fields with EncryptType.None, next to a FILE
				// part named after the merged file.
				List<HttpContent> postContents = new List<HttpContent>();
				postContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "USER", userName, ProtocolHttp.EncryptType.None));
				postContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "PASS", password, ProtocolHttp.EncryptType.None));
				postContents.Add(new HttpContent(ProtocolHttp.ContentType.File, "FILE", Path.GetFileName(mergeFilePath), ProtocolHttp.EncryptType.None));

				WebResult webRes = httpCtrl.HttpPost("/cgi-bin/getinfo", new ReadOnlyCollection<HttpContent>(postContents), mergeFilePath, ProtocolHttp.ResponseTypes.String);
				if (false == httpCtrl.IsSuccess(webRes.StatusCode))
				{
					// 8005 is used as the error class here, with the HTTP status as detail, unlike
					// the eErrClasses values above.
					throw new AdminConsoleException(MakeDllRetCode(8005, webRes.StatusCode));
				}

				// A successful status is not enough: the body must also contain "Upload Success."
				// in any letter case, else detail 5044.
				if (0 > webRes.ResponseString.IndexOf("Upload Success.", StringComparison.CurrentCultureIgnoreCase))
				{
					throw new AdminConsoleException(MakeDllRetCode(8005, 5044));
				}

				// Waits another 90 seconds after the upload before reporting success.
				WaitForReboot();

				return MakeDllRetCode(DLL_OK, DLL_OK);
			}
			catch (AdminConsoleException adEx)
			{
				// Codes already built by MakeDllRetCode inside the try block are returned
				// unchanged.
				return adEx.ErrorCode;
			}
			catch (Exception)
			{
				// Any other exception, such as one from the file or HTTP classes, becomes detail
				// 5002 under the upload class.
				return MakeDllRetCode((int)eErrClasses.ErrClsUploadProperty, 5002);
			}
			finally
			{
				// Empty only when the failure came before the download path was built, in which
				// case there is nothing to delete.
				if (false == string.IsNullOrEmpty(mergeFilePath))
				{
					FileCtrl.RemoveFile(mergeFilePath);
				}
			}
		}

        /// <summary>
        /// コンテンツダウンロード
        /// </summary>
        /// <param name="iPAddr">対象IPアドレス</param>
        /// <param name="httpPortNo">対象HTTPポート番号</param>
        /// <param name="ftpPortNo">対象FTPポート番号</param>
        /// <param name="userName">対象ユーザー名</param>
        /// <param name="password">対象パスワード</param>
        /// <param name="rootSavePath">保存箇所</param>
        /// <param name="fileName">取得バイナリファイル名</param>
        /// <param name="getInfo">ダウンロード情報構造体（onvifCamSearch.GetIpListInfoの値を使用する場合設定）  ※IPアドレス以外に指定しても無視します。</param>
        /// <returns>処理結果(対応する値が無い場合は0を返却)</returns>
        public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password, string rootSavePath, string modelName,
        	ref string fileName, ref DeviceCtrl.StGetInfo getInfo)
        {
        	if (null == iPAddr)
        	{
        		throw new System.ArgumentNullException("iPAddr");
        	}

        	// Same lazy GetInfo as UploadProperty; a getInfo supplied by the caller is used as
        	// given.
        	if (null == getInfo)
			{
				int retCode = GetInfo(iPAddr, httpPortNo, userName, password, modelName, ref getInfo);
				if (false == IsSuccess(retCode))
				{
					return MakeDllRetCode((int)eErrClasses.ErrClsDownloadProperty, GetDllErrDetail(retCode));
				}
			}

			try
			{
				ProtocolHttp httpCtrl = new ProtocolHttp(iPAddr, httpPortNo, userName, password);
				httpCtrl.TimeoutSend = 60000;
				httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

				WebResult webRes = null;
				FileCtrl fileCtrl = new FileCtrl();

				// FILE=3 is requested as a byte array and saved as is, with no text conversion.
				webRes = httpCtrl.HttpGet("/cgi-bin/getinfo?FILE=3", ProtocolHttp.ResponseTypes.ByteArray);
				if (false == httpCtrl.IsSuccess(webRes.StatusCode))
				{
					// 8004 serves as the error class, with the HTTP status as detail.
					throw new AdminConsoleException(MakeDllRetCode(8004, webRes.StatusCode));
				}

				if (true == string.IsNullOrEmpty(fileName))
				{
					// Default name is device name, address as ConvertIp renders it, and version;
					// name "D1" with ver "2.10" gives D1_<address>_v2.10.bin.
					fileName = string.Format("{0}_{1}_v{2}.bin", getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);
				}

				// The chosen name stays in fileName for the caller, which UploadProperty relies on
				// to build its merge path.
				int retCode = fileCtrl.Save(webRes.ResponseByteArray, Path.Combine(rootSavePath, fileName));
				if (false == FileCtrl.IsSuccess(retCode))
				{
					throw new AdminConsoleException(MakeDllRetCode((int)eErrClasses.ErrClsDownloadProperty, FileCtrl.GetDllErrDetail(retCode)));
				}

				return MakeDllRetCode(DLL_OK, DLL_OK);

			}
			catch (AdminConsoleException adEx)
			{
				return adEx.ErrorCode;
			}
			catch (Exception)
			{
				// 「データ取得に失敗しました（トランスコて演算エラー)」発生
				return MakeDllRetCode((int)eErrClasses.ErrClsDownloadProperty, 5002);
			}
		}

		#endregion

		#region INTERNAL METHOD

		/// <summary>
		/// プログラムアップデート処理
		/// </summary>
		/// <param name="iPAddr">対象IPアドレス</param>
		/// <param name="nHttpPortNo">対象HTTPポート番号</param>
		/// <param name="strUserName">対象ユーザー名</param>
		/// <param name="strPassword">対象パスワード</param>
		/// <param name="strFirmDataFile">バイナリファイル</param>
		/// <param name="modelName">モデルID</param>
		/// <returns>Dllエラーコード</returns>
		protected int UpdateFirmware(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, 
			string strFirmDataFile, string modelName, StGetInfo beforeGetinf)
		{
			int retCode;
			string strHttpRes = null;
			List<HttpContent> postContents = null;
			AdminConsoleException adEx = null;
			Exception ex = null;
			ProtocolHttp httpCtrl = null;
			string curFirmVer = string.Empty;
			// Without beforeGetinf the current version stays empty, and
			// CheckChangedFirmwareVersion receives an empty string to compare against.
			if (null != beforeGetinf)
			{
				curFirmVer = beforeGetinf.ver;
			}

			try
			{
				// The send timeout scales with the firmware file through
				// CalculateVersionUpSendTimeout and is copied to receive.
				int uploadSendTimeout = CalculateVersionUpSendTimeout(strFirmDataFile);
				// The connection is kept in the inherited m_protocolHttp field as well as in the
				// local.
				m_protocolHttp = httpCtrl = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
				httpCtrl.TimeoutSend = uploadSendTimeout;			// 本ウェイトを大きくすればするほど、装置側が遅くなる傾向があるが、大きくしておかないとタイムアウトするよ
				httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

				string verUpCgiName = string.Empty;

				postContents = null;
				// The hook supplies the CGI name and the form parts; the default below sets only
				// "update.cgi" and leaves postContents as it is.
				retCode = CreateVersionUpInformationForSystem(strUserName, strPassword, strFirmDataFile, ref verUpCgiName, ref postContents);
				if (false == IsSuccess(retCode))
				{
					throw new AdminConsoleException(MakeDllRetCode((int)eErrClasses.ErrClsCodeUpload, DeviceCtrl.GetDllErrDetail(retCode)));
				}

				int httpState = -1;
				strHttpRes = string.Empty;
				// ReadOnlyCollection needs a non-null list; a null postContents throws
				// ArgumentNullException, which ends as detail 5002.
				retCode = httpCtrl.HttpPostUploadS2(verUpCgiName, new ReadOnlyCollection<HttpContent>(postContents), strFirmDataFile, ref httpState, ref strHttpRes, true);
				// On a failed POST the HTTP state and the raw response are written to the app log
				// before the error is thrown.
				if (false == httpCtrl.IsSuccess(retCode))
				{
					SharedInstance.AppLog.Write(string.Format("Error : Update Firmware. HTTP POST ip:{0:s} HttpState:{1:d}", ConvertIp.ToString(iPAddr.GetAddressBytes()), httpState));
					SharedInstance.AppLog.Write(strHttpRes);
					throw new AdminConsoleException(MakeDllRetCode((int)eErrClasses.ErrClsCodeUpload, retCode));
				}

				// Lock is called with false for ExecutiveParallel right after the POST, before the
				// result check and the long reboot wait; the finally block repeats the call
				// whenever m_LockExecutiveParallel is still true.
				Lock(LockKids.ExecutiveParallel, false);

				// The response body decides success: text containing "Authorization error" maps to
				// detail 401, any other failure to 5024.
				if (false == IsSuccessVersionUpSystemSoftware(strHttpRes))
				{	// Errorを受け復帰しているので、何も取得できません！！
					SharedInstance.AppLog.Write(string.Format("Error : Update Firmware. ip:{0:s} Please check the sent http contents.", ConvertIp.ToString(iPAddr.GetAddressBytes())));
					SharedInstance.AppLog.Write(strHttpRes);

					if (0 <= strHttpRes.IndexOf("Authorization error", StringComparison.CurrentCultureIgnoreCase))
					{
						throw new AdminConsoleException(MakeDllRetCode((int)eErrClasses.ErrClsCodeUpload, 401));
					}
					throw new AdminConsoleException(MakeDllRetCode((int)eErrClasses.ErrClsCodeUpload, 5024));
				}

				// 再起動時間は装置依存、通信的ウェイトと最も長い再起動時間より、十分長くとっておく
				retCode = WaitForReboot(iPAddr, nHttpPortNo, strUserName, strPassword, 600000, 30000);
				// Returned directly instead of thrown, so this failure skips the WriteAppLog calls
				// in the catch blocks.
				if (false == IsSuccess(retCode))
				{
					return retCode;
				}

				// 以下、再起動後の状態チェック。実装しなくと良いが、存在ないよりは良い
				retCode = CheckChangedFirmwareVersion(iPAddr, nHttpPortNo, strUserName, strPassword, curFirmVer, modelName);
				if (false == IsSuccess(retCode))
				{
					throw new AdminConsoleException(retCode);
				}

				return MakeDllRetCode(DLL_OK, DLL_OK);
			}
			catch (AdminConsoleException exDll)
			{
				adEx = exDll;
				retCode = adEx.ErrorCode;
				Debug.WriteLine("Error update firmware! " + adEx.ToString());
				WriteAppLog(adEx);
			}
			catch (Exception exAll)
			{
				ex = exAll;
				retCode = MakeDllRetCode((int)eErrClasses.ErrClsCodeUpload, 5002);
				Debug.WriteLine("Error update firmware! " + ex.ToString());
				WriteAppLog(ex);
			}
			finally
			{
				if (true == m_LockExecutiveParallel)
				{
					Lock(LockKids.ExecutiveParallel, false);
				}
			}
			// Reached only from the catch blocks, each of which sets retCode.
			return retCode;
		}

		#endregion

		// ■=============================================================
		#region DevieControl Override

		/// <summary>
		/// Log情報を取得し出力する
		/// </summary>
		/// <param name="iPAddr">対象IPアドレス</param>
		/// <param name="httpPortNo">対象HTTPポート番号</param>
		/// <param name="ftpPortNo">対象FTPポート番号</param>
		/// <param name="telnetPortNo">対象TELNETポート番号</param>
		/// <param name="userName">対象ユーザー名</param>
		/// <param name="password">対象パスワード</param>
		/// <param name="savePath">ファイル保存パス</param>
		/// <param name="modelName">モデル名</param>
		/// <param name="getInfo">ダウンロード情報構造体（onvifCamSearch.GetIpListInfoの値を使用する場合設定）  ※IPアドレス以外に指定しても無視します。</param>
		/// <param name="bHttps">true:https</param>
		/// <returns>処理結果(対応する値が無い場合は0を返却)</returns>
		public override int DownloadLog(IPAddress iPAddr, 
			int httpPortNo, int ftpPortNo, int telnetPortNo, string userName, string password, 
			string savePath, string modelName, ref StGetInfo getInfo, bool bHttps)
		{
			int retCode;

			try
			{
				// getInfo is not fetched here as in the other operations; a null value makes
				// downloadInfo.name throw, which ends as detail 5002.
				StGetInfo downloadInfo = getInfo;
				// All logs of one run go under one folder named from the device name, address and
				// version.
				string logSavePath = Path.Combine(savePath, CreateSaveLogFolderName(downloadInfo.name, iPAddr, downloadInfo.ver));
				if (false == Directory.Exists(logSavePath))
				{
					Directory.CreateDirectory(logSavePath);
				}

				// Entries whose UriScheme is not Http are passed over by this loop.
				foreach (var loggInfo in m_LogInfoList)
				{
					if (DeviceCtrl.UriSchemes.Http == loggInfo.UriScheme)
					{
						bool isFinish = false;
						LogInfoHttp httpLogInf = (LogInfoHttp)loggInfo;
						string completeSavePath = Path.Combine(logSavePath, LogSaveRootFolder(UriSchemes.Http));
						if (false == Directory.Exists(completeSavePath))
						{
							Directory.CreateDirectory(completeSavePath);
						}

						// A new connection per entry, with a one minute timeout, RetryCnt 3 and
						// RetryInterval 3000 ms.
						ProtocolHttp httpCtrl = new ProtocolHttp(iPAddr, httpPortNo, userName, password);
						httpCtrl.TimeoutSend = 60000;
						httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;
						httpCtrl.RetryCnt = 3;
						httpCtrl.RetryInterval = 3000;
						WebResult webRes = null;
						FileCtrl fileCtrl = new FileCtrl();


						// 範囲取得の場合
						if (LogInfoHttp.CGITypes.Range1 == httpLogInf.CGIType)
						{
							// Pages run from RangeFrom up to but not including RangeTo; with 1 and
							// 4 the URIs get 1, 2 and 3.
							for (int i = httpLogInf.RangeFrom; i < httpLogInf.RangeTo; i++)
							{
								bool isSuccess = true;

								string uri = string.Format(httpLogInf.CGIText, i);
								webRes = httpCtrl.HttpGet(uri, httpLogInf.CGIResponseType, bHttps);
								// With a checker, Error fails the entry, EmptyContents or EndRange
								// mark this page as the last, and any other result such as NoLog
								// counts as success.
								if (null != httpLogInf.CheckCGIResult)
								{
									LogInfoHttp.CGIResults checkRes = httpLogInf.CheckCGIResult(httpCtrl, webRes);
									if (LogInfoHttp.CGIResults.Error == checkRes)
									{
										isSuccess = false;
									}
									else if ((LogInfoHttp.CGIResults.EmptyContents == checkRes) || (LogInfoHttp.CGIResults.EndRange == checkRes))
									{
										isFinish = true;
									}
								}
								else
								{
									// Without a checker only the status code decides.
									isSuccess = httpCtrl.IsSuccess(webRes.StatusCode);
								}

								if (false == isSuccess)
								{
									// One failing page aborts the whole log download, including
									// entries not yet reached.
									throw new AdminConsoleException(MakeDllRetCode((int)httpLogInf.ErrorClass, webRes.StatusCode));
								}

								// 以下保存処理
								string fileName;
								// An empty SaveFileName takes the name from the response's
								// filename header; otherwise the page number is formatted in, so
								// "nwlog{0}.html" with 3 gives nwlog3.html.
								if (true == string.IsNullOrEmpty(httpLogInf.SaveFileName))
								{
									fileName = GetLogFileName(webRes.Headers);
								}
								else
								{
									fileName = string.Format(httpLogInf.SaveFileName, i);
								}

								// Text is preferred over bytes; a response with neither writes
								// nothing, and the loop still goes on.
								if (!string.IsNullOrEmpty(webRes.ResponseString))
								{
									retCode = fileCtrl.Save(webRes.ResponseString, Path.Combine(completeSavePath, fileName));
									if (false == FileCtrl.IsSuccess(retCode))
									{
										throw new AdminConsoleException(MakeDllRetCode((int)httpLogInf.ErrorClass, FileCtrl.GetDllErrDetail(retCode)));
									}
								}
								else if (webRes.ResponseByteArray != null)
								{
									retCode = fileCtrl.Save(webRes.ResponseByteArray, Path.Combine(completeSavePath, fileName));
									if (false == FileCtrl.IsSuccess(retCode))
									{
										throw new AdminConsoleException(MakeDllRetCode((int)httpLogInf.ErrorClass, FileCtrl.GetDllErrDetail(retCode)));
									}
								}

								// The last page has already been saved by the time the loop is
								// left.
								if (true == isFinish)
								{
									break;
								}
							}
						}
						else
						{
							// 以下は非範囲系
							webRes = httpCtrl.HttpGet(httpLogInf.CGIText, httpLogInf.CGIResponseType, bHttps);
							if (false == httpCtrl.IsSuccess(webRes.StatusCode))
							{
								throw new AdminConsoleException(MakeDllRetCode((int)httpLogInf.ErrorClass, webRes.StatusCode));
							}

							if (!string.IsNullOrEmpty(webRes.ResponseString))
							{
								retCode = fileCtrl.Save(webRes.ResponseString, Path.Combine(completeSavePath, httpLogInf.SaveFileName));
								if (false == FileCtrl.IsSuccess(retCode))
								{
									throw new AdminConsoleException(MakeDllRetCode((int)httpLogInf.ErrorClass, FileCtrl.GetDllErrDetail(retCode)));
								}
							}
							else if (webRes.ResponseByteArray != null)
							{
								retCode = fileCtrl.Save(webRes.ResponseByteArray, Path.Combine(completeSavePath, httpLogInf.SaveFileName));
								if (false == FileCtrl.IsSuccess(retCode))
								{
									throw new AdminConsoleException(MakeDllRetCode((int)httpLogInf.ErrorClass, FileCtrl.GetDllErrDetail(retCode)));
								}
							}
						}
					}
				}

				return MakeDllRetCode(DLL_OK, DLL_OK);
			}
			catch (AdminConsoleException adEx)
			{
				return adEx.ErrorCode;
			}
			catch (Exception)
			{
				return MakeDllRetCode((int)eErrClasses.ErrClsDownloadLog, 5002);
			}
		}

		/// <summary>
		/// 再起動を開始します。
		/// </summary>
		/// <param name="iPAddr">対象IPアドレス</param>
		/// <param name="httpPortNo">対象HTTPポート番号</param>
		/// <param name="userName">対象ユーザー名</param>
		/// <param name="password">対象パスワード</param>
		/// <returns>処理結果(対応する値が無い場合は0を返却)</returns>
		public override int Reboot(IPAddress iPAddr, int httpPortNo, string userName, string password)
		{
			ProtocolHttp httpCtrl = new ProtocolHttp(iPAddr, httpPortNo, userName, password);
			httpCtrl.TimeoutSend = 60000;
			httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

			string uri = "/cgi-bin/sysCtl?CMD=restart";
			WebResult webRes = httpCtrl.HttpGet(uri, ProtocolHttp.ResponseTypes.String);
			if (false == httpCtrl.IsSuccess(webRes.StatusCode))
			{
				// Integer division gives the status class, so 503 gives 5; only 4xx and 5xx abort,
				// and other failing codes still lead to the wait and an OK result.
				int status = webRes.StatusCode / 100;
				if (4 == status || 5 == status)
				{
					return MakeDllRetCode((int)eErrClasses.ErrClsReboot, webRes.StatusCode);
				}
			}

			// Blocks for 90 seconds through the override below before reporting success.
			WaitForReboot();

			return MakeDllRetCode(DLL_OK, DLL_OK);
		}

		#endregion

		#region PROTECTED METHOD

		/// <summary>
		/// [Override] ＦＷ種別テーブル登録
		/// </summary>
		protected override void CreateCgiNameTable()
		{
			// Base entries are added first, then the five decoder CGI names keyed by eCGIKinds.
			base.CreateCgiNameTable();		// 共通

			m_CgiNameTable.Add((int)eCGIKinds.NTP, "servntpsetup");
			m_CgiNameTable.Add((int)eCGIKinds.DateTimeFormat, "daytimesetup");
			m_CgiNameTable.Add((int)eCGIKinds.SwitchSummerTime, "summertimesetup");
			m_CgiNameTable.Add((int)eCGIKinds.RegistUser, "usersetup");
			m_CgiNameTable.Add((int)eCGIKinds.NetworkLineSpeed, "nwbasesetup");
		}

        /// <summary>
        /// [Override] 更新情報を作成
        /// </summary>
        /// <param name="strUserName">対象ユーザ名</param>
        /// <param name="strPassword">対象パスワード</param>
        /// <param name="strFirmDataFile">バイナリファイル名</param>
		/// <param name="verUpCgiName">送信先名</param>
		/// <param name="httpContents">送信情報</param>
        /// <returns>処理結果(対応する値が無い場合は0を返却)</returns>
		protected virtual int CreateVersionUpInformationForSystem(string strUserName, string strPassword, string strFirmDataFile, 
			ref string verUpCgiName, ref List<HttpContent> httpContents)
		{
			// Only the CGI name is set; httpContents is left as passed in.
			verUpCgiName = "update.cgi";

			return MakeDllRetCode(DLL_OK, DLL_OK);
		}


		/// <summary>
		/// [Override] HTTP固有のプログラムアップデートの結果取得
		/// </summary>
		/// <param name="strHttpRes">HTTP応答インスタンス</param>
		/// <returns>Dllエラーコード</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		protected virtual bool IsSuccessVersionUpSystemSoftware(string strHttpRes)
		{
			// Returns false here, so unless overridden every upload response counts as a failed
			// update.
			return false;
		}


		/// <summary>
		/// [Override] プログラムアップデート後の状態チェック
		/// </summary>
		/// <param name="iPAddr">対象IPアドレス</param>
		/// <param name="nHttpPortNo">対象HTTPポート番号</param>
		/// <param name="strUserName">対象ユーザー名</param>
		/// <param name="strPassword">対象パスワード</param>
		/// <param name="strCurFirmVer">現在の</param>
		/// <param name="modelName">モデルID</param>
		/// <returns>Dllエラーコード</returns>
		protected virtual int CheckChangedFirmwareVersion(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strCurFirmVer, string modelName)
		{
			// Always an error with detail 5017 here, so UpdateFirmware cannot report success
			// unless this is overridden.
			return MakeDllRetCode((int)eErrClasses.ErrClsCodeUpload, 5017);
		}

		/// <summary>
		/// FW種別から互換製品か否かを調べる
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected bool IsFriendFirmwareType(int nModelNo1, int nModelNo2)
		{
			// Passes the decoder device kind to the base comparison.
			return IsFriendFirmwareType(eSaDeviceKinds.Decoder, nModelNo1, nModelNo2);
		}
		#endregion

		#region OVERRIDE METHOD

		/// <summary>
		/// ログファイル情報生成
		/// </summary>
		protected override void CreateLogInformation()
		{
			// Base entries come first. DownloadLog visits the list in insertion order: the system
			// log, then network log pages that CheckCGIResultNwLog can end early, then numbered
			// log files ended by CheckCGIResultGetLogFile, then the drive folder entries.
			base.CreateLogInformation();

			// システムログ
			m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed, "/cgi-bin/syslog?HTML=mainte_syslog.html", ProtocolHttp.ResponseTypes.String, 
				"mainte_syslog.html", eErrClasses.ErrClsDownloadLogSyslog));

			// ネットワーク診断ログ
			m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Range1, "/cgi-bin/nwlog?HTML=mainte_nwlog.html&list=next&mt_page={0}", ProtocolHttp.ResponseTypes.String, 
				"nwlog{0}.html", 1, 40, CheckCGIResultNwLog, eErrClasses.ErrClsDownloadLogNwLog));

			// ログファイル
			m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Range1, "/cgi-bin/getlogfile?FILE={0}", ProtocolHttp.ResponseTypes.ByteArray,
				string.Empty, 1, 99, CheckCGIResultGetLogFile, eErrClasses.ErrClsDownloadLogGetLogFile));

			// Driver_B
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, "B:", "log", "B_Drive"));

			// Driver_A
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, "A:", "log", "A_Drive"));

			// Driver_C
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, "C:", ".", "C_Drive"));


		}

		/// <summary>
        /// 再起動完了するまでの待機
        /// </summary>
        /// <returns></returns>
        protected override int WaitForReboot()
        {
			// 間違いなく90秒くらいかかる
            Thread.Sleep(90000);

			// The fixed sleep above never checks the device, so success is returned whatever its
			// state.
			return MakeDllRetCode(DLL_OK, DLL_OK);
		}
		#endregion
		#region PRIVATE METHOD

		/// <summary>
		/// ファイル名を取得する
		/// </summary>
		/// <param name="headers">Headers</param>
		/// <returns>出力するファイル名</returns>
		private string GetLogFileName(WebHeaderCollection headers)
		{
			// A null collection yields an empty name, as does a collection with no header
			// containing "filename=".
			if (null == headers)
			{
				return string.Empty;
			}
			
			string fileName = string.Empty;

			int idx;
			int headLen;
			const string FILE_NAME_HEADER = @"filename=";
			int headCnt = headers.Count;
			idx = 0;
			if (0 < headCnt)
			{
				for (;idx < headCnt;idx ++)
				{
					// headers[idx] is the value of the idx-th header, and the key is searched
					// anywhere in it, for example inside Content-Disposition.
					headLen = headers[idx].IndexOf(FILE_NAME_HEADER);
					if (0 > headLen)
					{
						continue;
					}

					// Everything after the key is kept, then line breaks, quotes, apostrophes and
					// semicolons are stripped; attachment; filename="sys.log" gives sys.log.
					fileName = headers[idx].Substring(FILE_NAME_HEADER.Length + headLen);
					fileName = fileName.Replace("\r", "");
					fileName = fileName.Replace("\n", "");
					fileName = fileName.Replace("\"", "");
					fileName = fileName.Replace("'", "");
					fileName = fileName.Replace(";", "");
					// GetFileName drops any directory part, and "." or ".." are cleared, leaving a
					// bare file name or an empty one.
					fileName = Path.GetFileName(fileName);
					if (("." == fileName) || (".." == fileName))
					{
						fileName = string.Empty;
					}
					// Only the first matching header is used.
					break;
				}
			}
			return fileName;
		}

		/// <summary>
		/// CgiResultCheckerCallback関数
		/// CGIに対する取得結果をチェックします
		/// </summary>
		/// <param name="http"></param>
		/// <param name="webRes"></param>
		/// <returns></returns>
		private LogInfoHttp.CGIResults CheckCGIResultNwLog(ProtocolHttp http, WebResult webRes)
		{
			if (true == http.IsSuccess(webRes.StatusCode))
			{
				// 最終ページの抽出
				string lastPage = SaCamStdafx2.get_Item_ss2(webRes.ResponseString, "var LogEvent = ");

				// No "var LogEvent = " value means the page has no entries.
				if (true == string.IsNullOrEmpty(lastPage))
				{
					return LogInfoHttp.CGIResults.EmptyContents;
				}

				// ”,”区切りで要素を分割。配列にして数をカウントする
				int range = lastPage.Split(',').Length;

				// The value is split on commas and the pieces counted, so "a,b,c" gives 3; one
				// piece or fewer counts as an empty page.
				if (1 >= range)
				{
					return LogInfoHttp.CGIResults.EmptyContents;
				}
				
				// 範囲取得切り上げ
				if (100 > range)
				{
					// Fewer than 100 items, such as 3, marks this as the last page; 100 or more
					// lets the loop request the next one.
					return LogInfoHttp.CGIResults.EndRange;
				}
				else
				{
					return LogInfoHttp.CGIResults.Ok;
				}
			}
			else
			{
				// A 500 is read as an empty page, which ends the range without an error.
				if (500 == webRes.StatusCode)
				{
					return LogInfoHttp.CGIResults.EmptyContents;
				}
				else
				{
                    // The status goes through ProtocolHttp.GetDllErrClass before the comparison
                    // with 404, which maps to EndRange; anything else fails the download.
                    if (404 == ProtocolHttp.GetDllErrClass(webRes.StatusCode))
					{
						//見つからなかった
						return LogInfoHttp.CGIResults.EndRange;
					}
					else
					{
						return LogInfoHttp.CGIResults.Error;
					}
				}
			}
		}

		/// <summary>
		/// CgiResultCheckerCallback関数
		/// CGIに対する取得結果をチェックします
		/// </summary>
		/// <param name="http"></param>
		/// <param name="webRes"></param>
		/// <returns></returns>
		private LogInfoHttp.CGIResults CheckCGIResultGetLogFile(ProtocolHttp http, WebResult webRes)
		{
			// Any successful status counts, without looking at the body.
			if (true == http.IsSuccess(webRes.StatusCode))
			{
				return LogInfoHttp.CGIResults.Ok;
			}
			else
			{
				// A 500 gives NoLog, which DownloadLog does not treat as an error, so the loop
				// moves on to the next number.
				if (500 == webRes.StatusCode)
				{
					// Screenshotがない場合も500が返る
					return LogInfoHttp.CGIResults.NoLog;
				}
				else
				{
					// A 404 ends the range; any other failure gives Error and aborts the log
					// download.
					if (404 == webRes.StatusCode)
					{
						//見つからなかった
						return LogInfoHttp.CGIResults.EndRange;
					}
					else
					{
						return LogInfoHttp.CGIResults.Error;
					}
				}
			}
		}
		#endregion
	}
}
