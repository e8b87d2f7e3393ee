/*
 * Adapts the shared ND200/300 recorder control to one model: it supplies that model's constants,
 * reboots the unit over HTTP, and performs extension-unit firmware updates. An update runs from
 * UpdateFirmwareExtend to CreateVersionUpInformationForExtend. That step encrypts the credentials,
 * reads the unit's current extension versions through GetCurrentFirmwareExtendVersion and marks
 * which slots to install. The form and file are then posted, and the code waits for the device to
 * reboot. The IsSupportVersionUp overloads decide which update kinds and files are accepted,
 * comparing the device's system version with SystemVersionCanVersionUpExtendUnit. Results are
 * packed codes from DeviceCtrl.MakeDllRetCode; exceptions raised inside a method are turned into
 * such codes before it returns.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
	/// <summary>
	/// Everything not overridden here comes from RecCtrlND200300; members below replace
	/// model-specific values or steps of the base flow.
	/// </summary>
	public class RecCtrlND300 : RecCtrlND200300
	{
		/// <summary>
		/// Always false for this model, whatever the connection.
		/// </summary>
		protected override bool NeedOpenFtpPort
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
		public override string SystemVersionCanVersionUpExtendUnit
		{
			get
			{
				return DeviceCtrl.ND300SystemVersionCanVersionUpExtendUnit;
			}
		}

		/// <summary>
		/// The same CGI path is read by GetCurrentFirmwareExtendVersion with GET and hard-coded
		/// again as the POST target in CreateVersionUpInformationForExtend, so changing one does
		/// not change the other.
		/// </summary>
		public override string CGIGetCurrentDetailFirmwareVersion
		{
			get
			{
				return "/cgi-bin/ext-update.cgi";
			}
		}


		/// <summary>
		/// Label strings matched by the base class; each getter builds a new array on every call,
		/// so a caller that edits the result cannot affect later calls.
		/// </summary>
		protected override string[] KeywordsHddCapacity
		{
			get
			{
				return new string[] { "Normal LV Size :", "Event LV Size :" };
			}
		}
		protected override string[] KeywordsDiskSize
		{
			get
			{
				return new string[] { "Disk Size :" };
			}
		}
		protected override string[] KeywordsOperationMode
		{
			get
			{
				return new string[] { "Mode :" };
			}
		}
		protected override string ConfigPathFileName
		{
			get
			{
				return "/data/USER_DATA/configinf.txt";
			}
		}

		/// <summary>
		/// Includes the trailing space, so only the exact two-character text "$ " matches.
		/// </summary>
		protected override string TelnetCommandCatalogConfigFileWaitResponseBreakKeyword
		{
			get
			{
				return "$ ";
			}
		}


		public RecCtrlND300()
			: base()
		{
		}

		/// <summary>
		/// Never contacts the device; every call returns the ErrCame/Unsupported code, and serialNo
		/// is left as passed in.
		/// </summary>
		public override int GetSerialNo(IPAddress ipAddr, int httpPortNo, string userName, string password, ref string serialNo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
		{
			//not support
			return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCame, (int)DeviceCtrl.DllRetErrDetailCame.Unsupported);
		}

		/// <summary>
		/// Fetches the extension-update page and turns the EXT_VERSION line into one string per
		/// unit. On an empty body it still returns success and leaves firmwareVersions unchanged,
		/// so callers must handle whatever value they passed in.
		/// </summary>
		public override int GetCurrentFirmwareExtendVersion(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, ref string[] firmwareVersions)
		{
			const string keyword = "EXT_VERSION";

			string sTmp;
			int iFrom, iTo, iTmp;
			ProtocolHttp p = new ProtocolHttp(ipAddr, nHttpPortNo, strUser, strPass);

			iFrom = -1;

			// get http response.
			WebResult webResult = p.HttpGet(CGIGetCurrentDetailFirmwareVersion,
				 StdProtocolCommon.ResponseTypes.String);
			if (!p.IsSuccess(webResult.StatusCode))
			{
				return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrHttp, webResult.StatusCode);
			}
			if (!String.IsNullOrEmpty(webResult.ResponseString))
			{
				//get string from keyword

				//EXT_VERSION = new Array("1.01.0","","");
				// ↓
				//"1.01.0","","		

				iFrom = webResult.ResponseString.IndexOf(keyword, StringComparison.CurrentCultureIgnoreCase);

				// A page without the keyword is reported as ErrProgram/ErrorUnexpection rather
				// than as an HTTP error.
				if (0 >= iFrom)
				{
					return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrProgram, (int)DeviceCtrl.DllRetErrDetailProgram.ErrorUnexpection);
				}

				iFrom += keyword.Length;
				iTmp = webResult.ResponseString.IndexOf("\n", iFrom);
				iTo = webResult.ResponseString.IndexOf("\r", iFrom);
				int ji;
				// Takes whichever of "\n" and "\r" comes first after the keyword, and the end of
				// the string when neither exists, so CRLF, LF-only and unterminated last lines all
				// end the slice correctly.
				if (iTmp < 0 || (iTo >= 0 && iTmp >= iTo))
				{
					ji = iTo;
				}
				else
				{
					ji = iTmp;
				}
				if (ji < 0)
				{
					ji = webResult.ResponseString.Length;
				}
				iTo = ji;
				sTmp = webResult.ResponseString.Substring(iFrom, iTo - iFrom);


				// Removes the JavaScript syntax piece by piece. For example, ` = new
				// Array("1.01.0","","");` becomes `1.01.0,,`, which splits into "1.01.0", "" and
				// "". Empty entries are kept as empty strings.
				sTmp = sTmp.Replace(" ", String.Empty);
				sTmp = sTmp.Replace("=", String.Empty);
				sTmp = sTmp.Replace("new", String.Empty);
				sTmp = sTmp.Replace("Array", String.Empty);
				sTmp = sTmp.Replace("(", String.Empty);
				sTmp = sTmp.Replace(")", String.Empty);
				sTmp = sTmp.Replace(";", String.Empty);
				sTmp = sTmp.Replace("\r", String.Empty);
				sTmp = sTmp.Replace("\n", String.Empty);
				sTmp = sTmp.Replace("\t", String.Empty);
				sTmp = sTmp.Replace("\"", String.Empty);
				sTmp = sTmp.Replace("'", String.Empty);
				firmwareVersions = sTmp.Split(new Char[] { ',' });
			}
			return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrNone,
					(int)DeviceCtrl.DllRetErrDetailNone.Success);
		}

		/// <summary>
		/// Both timeouts are 60 s because the unit may stop answering while it handles the reset
		/// request.
		/// </summary>
		public override int Reboot(IPAddress iPAddr, int httpPortNo, string userName, string password)
		{
			ProtocolHttp p = new ProtocolHttp(iPAddr, httpPortNo, userName, password);
			p.TimeoutSend = 60 * 1000;
			p.TimeoutRecv = p.TimeoutSend;
			//Send
			WebResult webResult = p.HttpGet("/cgi-bin/update.cgi?RESET=1", StdProtocolCommon.ResponseTypes.String);
			if (false == p.IsSuccess(webResult.StatusCode))
			{
				//No response when reboot is OK
				int iClass = webResult.StatusCode / 100;
				// Only 4xx and 5xx statuses count as failure; any other unsuccessful status, such
				// as a dropped connection, is treated as a successful reboot.
				if (4 == iClass || 5 == iClass)
				{//400-599 is error
					return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrHttp,
						webResult.StatusCode);
				}
			}
			return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrNone,
				(int)DeviceCtrl.DllRetErrDetailNone.Success);
		}
		protected override int WaitForReboot()
		{
			// A fixed 270 s block on the calling thread, with no connection check inside this
			// method.
			Thread.Sleep(270000);
			//Sleep(ND-300-BL904 defined 270 sec, then check connect
			return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrNone,
				(int)DeviceCtrl.DllRetErrDetailNone.Success);
		}

		protected override void CreateLogInformation()
		{
			base.CreateLogInformation();

			// Added after the base entries, so the base list order is kept and this folder comes
			// last.
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, "/user/ND300/USER_DATA/"));
		}

		/// <summary>
		/// Builds the multipart form for the extension update in a fixed field order: USER, PASS,
		/// KEY, EXTFILE, INSTALL, then one IN/SELEXT pair per selected unit. It also relabels
		/// extendUnitVersions for display. Any failure returns early with httpContents only partly
		/// filled.
		/// </summary>
		protected override int CreateVersionUpInformationForExtend(IPAddress iPAddr, int nHttpPortNo, string strUserName,
			string strPassword, string strFirmDataFile,
			ref string verUpCgiName, ref System.Collections.Generic.List<HttpContent> httpContents,
			ref string[] extendUnitVersions)
		{
			int i;
			string[] versions;
			int maxUnit;
			bool fInstallFile;

			string encryptedUserName,
				encryptedPassword;

			encryptedUserName = null;

			encryptedPassword = null;

			verUpCgiName = "/cgi-bin/ext-update.cgi";

			httpContents = new System.Collections.Generic.List<HttpContent>();

			// Encrypt login ID
			EncryptBCD encryptBCD = new EncryptBCD();
			encryptedUserName = string.Empty;
			// The same literal serves as the encryption key for both credentials and is sent in
			// clear as the KEY field, so all three must change together.
			if (false == encryptBCD.Encrypt(
				strUserName, "123456", 32, ref encryptedUserName))
			{
				return DeviceCtrl.MakeDllRetCode(
				(int)DeviceCtrl.DllRetErrType.ErrProgram,
				(int)DeviceCtrl.DllRetErrDetailProgram.ErrorEncryptPassword);
			}
			httpContents.Add(new HttpContent(
				ProtocolHttp.ContentType.Text, "USER",
				encryptedUserName, ProtocolHttp.EncryptType.None));

			// Encrypt login passwd
			encryptedPassword = string.Empty;
			if (false == encryptBCD.Encrypt(
				strPassword, "123456", 32, ref encryptedPassword))
			{
				return DeviceCtrl.MakeDllRetCode(
				(int)DeviceCtrl.DllRetErrType.ErrProgram,
				(int)DeviceCtrl.DllRetErrDetailProgram.ErrorEncryptPassword);
			}
			httpContents.Add(new HttpContent(
				ProtocolHttp.ContentType.Text, "PASS",
				encryptedPassword, ProtocolHttp.EncryptType.None));

			httpContents.Add(new HttpContent(
				ProtocolHttp.ContentType.Text, "KEY", "123456",
				ProtocolHttp.EncryptType.None));
			// Only the file name goes into the form; the file content itself is passed separately
			// to HttpPost by UpdateFirmwareExtend.
			httpContents.Add(new HttpContent(
				ProtocolHttp.ContentType.File, "EXTFILE", Path.GetFileName(strFirmDataFile),
				ProtocolHttp.EncryptType.None));
			string strInstall = "INSTALL";
			httpContents.Add(new HttpContent(
				ProtocolHttp.ContentType.Text,
				strInstall, strInstall, ProtocolHttp.EncryptType.None));

			//Get current firmware extend version
			int ret = this.GetCurrentFirmwareExtendVersion(iPAddr, nHttpPortNo, strUserName,
				strPassword, ref extendUnitVersions);
			if (false == DeviceCtrl.IsSuccess(ret))
			{
				return ret;
			}

			//Check and set install flag
			fInstallFile = false;
			i = 0;
			versions = extendUnitVersions;
			if (0 < versions.Length)
			{
				do
				{
					// A unit is selected when its version string has no "-", and that includes
					// empty strings. For versions "1.01.0", "-", "" the fields IN1/SELEXT1 and
					// IN3/SELEXT3 are added, and slot 2 is skipped. Numbering is 1-based.
					if (0 > versions[i].IndexOf("-"))
					{
						//State that there are File.
						httpContents.Add(new HttpContent(
							ProtocolHttp.ContentType.Text, string.Format(CultureInfo.InvariantCulture, "IN{0}", (i + 1)), String.Empty,
							ProtocolHttp.EncryptType.None));
						httpContents.Add(new HttpContent(
							ProtocolHttp.ContentType.Text, string.Format(CultureInfo.InvariantCulture, "SELEXT{0}", (i + 1)), "on",
							ProtocolHttp.EncryptType.None));
						fInstallFile = true;
					}
					i++;
					versions = extendUnitVersions;
				} while (i < versions.Length);
			}
			// If every slot contains "-", nothing can be installed and the update is refused
			// before anything is posted.
			if (false == fInstallFile)
			{
				return DeviceCtrl.MakeDllRetCode(
				(int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
				(int)DeviceCtrl.DllRetErrDetailProgram.ERR_updExtConTentFormatFile);
			}

			//Convert to per model extend unit name
			versions = extendUnitVersions;
			if (null != versions)
			{
				// The last element is taken as the built-in unit and all earlier ones as numbered
				// extensions. For example, "1.01.0", "", "" becomes "EXT1 1.01.0", "EXT2 ",
				// "Built-in ". This runs after the form fields are built, so the labels never
				// reach the device.
				maxUnit = versions.Length - 1;
				for (i = 0; i < maxUnit; i++)
				{
					extendUnitVersions[i] = String.Format(CultureInfo.InvariantCulture, "EXT{0} {1}", (i + 1), extendUnitVersions[i]);
				}
				extendUnitVersions[i] = String.Format(CultureInfo.InvariantCulture, "Built-in {0}", extendUnitVersions[i]);
			}

			return DeviceCtrl.MakeDllRetCode(
				(int)DeviceCtrl.DllRetErrType.ErrNone,
				(int)DeviceCtrl.DllRetErrDetailNone.Success);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool IsSupportVersionUp(RecCtrl.VersionUpKinds verUpType, string versionUpSystemFileName, string versionUpFileName)
		{
			bool fRet = false;
			try
			{
				int curMajor, curMinor;
				VersionUpFile targetFileHandle = new VersionUpFile(versionUpSystemFileName);
				curMajor = curMinor = 0;
				int iRetCode = targetFileHandle.GetVersion(
					VersionUpFile.VersionUpFileType.System, (SystemAdmin.ModelRecorder)this.ModelNo, ref curMajor, ref curMinor);

				if (false == targetFileHandle.IsSuccess(iRetCode))
				{
					throw new AdminConsoleException(
						DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
						(int)DeviceCtrl.DllRetErrDetailCtrlPrg.ErrGetVersionSysFw));
				}

				if (RecCtrl.VersionUpKinds.VerUpExtend == verUpType)
				{
					int canMajor = 0;
					int canMinor = 0;
					VersionUpFile tempHandle = new VersionUpFile();
					tempHandle.SplitVersion(this.SystemVersionCanVersionUpExtendUnit, ref canMajor, ref canMinor);
					// Refuses when the required minimum is newer than the current version. For
					// example, a required 2.10 against a current 2.05 gives 2 == 2 and 10 > 5, so
					// the result is false. An equal version passes.
					if (canMajor > curMajor || (canMajor == curMajor && canMinor > curMinor))
					{
						throw new AdminConsoleException(
							DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
							(int)DeviceCtrl.DllRetErrDetailCtrlPrg.ErrCurSysVerNotSupportExtUpFw));
					}
					fRet = true;
				}
				else
				{
					// Non-extension kinds are passed to the overload below, with the version just
					// read as the current version.
					fRet = this.IsSupportVersionUp(verUpType, curMajor, curMinor, versionUpFileName);
				}
			}
			catch (AdminConsoleException)
			{
				fRet = false;
			}
			catch (Exception)
			{
				fRet = false;
			}

			return fRet;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool IsSupportVersionUp(
			RecCtrl.VersionUpKinds verUpType, int curVerMajor, int curVerMinor, string versionUpfileName)
		{
			bool fSupport = false;
			int iVerMajor, iVerMinor;

			VersionUpFile targetFileHandle;
			ResultCheckFirmwareFileName fwFileNameCheckResult = null;

			fSupport = false;
			try
			{
				if (RecCtrl.VersionUpKinds.VerUpSystem == verUpType)
				{
					targetFileHandle = new VersionUpFile(versionUpfileName);

					int tempMajor = 0;
					int tempMinor = 0;
					int iRet = targetFileHandle.GetVersion(
						VersionUpFile.VersionUpFileType.System, (SystemAdmin.ModelRecorder)this.ModelNo,
						ref tempMajor, ref tempMinor);

					if (false == targetFileHandle.IsSuccess(iRet))
					{
						throw new AdminConsoleException(
							DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
							(int)DeviceCtrl.DllRetErrDetailCtrlPrg.ErrGetVersionSysFw));
					}
					fSupport = true; // no need to check version in this case.
				}
				else if (RecCtrl.VersionUpKinds.VerUpOS == verUpType)
				{
					targetFileHandle = new VersionUpFile(versionUpfileName);

					iVerMajor = iVerMinor = 0;
					int iRet = targetFileHandle.GetVersion(
						VersionUpFile.VersionUpFileType.OS, (SystemAdmin.ModelRecorder)this.ModelNo, ref iVerMajor,
						ref iVerMinor);
					if (false == targetFileHandle.IsSuccess(iRet))
					{
						throw new AdminConsoleException(
							DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
							(int)DeviceCtrl.DllRetErrDetailCtrlPrg.ErrGetVersionOsFw));
					}
					fSupport = true;
				}
				else if (RecCtrl.VersionUpKinds.VerUpExtend == verUpType)
				{
					targetFileHandle = new VersionUpFile(versionUpfileName);
					fwFileNameCheckResult = null;

					int iRet =
						targetFileHandle.CheckValidFormatVersionUpFile(
						VersionUpFile.VersionUpFileType.Extend, ref fwFileNameCheckResult);
					if (false == targetFileHandle.IsSuccess(iRet))
					{
						throw new AdminConsoleException(
							DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
							(int)DeviceCtrl.DllRetErrDetailCtrlPrg.ErrOpenExtFw));
					}

					iVerMajor = 0;
					iVerMinor = 0;
					VersionUpFile tempHandle = new VersionUpFile();
					// The same minimum-version comparison as the file-based overload, but applied
					// to the caller's curVerMajor and curVerMinor.
					tempHandle.SplitVersion(this.SystemVersionCanVersionUpExtendUnit, ref iVerMajor, ref iVerMinor);

					if (iVerMajor > curVerMajor || (iVerMajor == curVerMajor && iVerMinor > curVerMinor))
					{
						throw new AdminConsoleException(
							DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
							(int)DeviceCtrl.DllRetErrDetailCtrlPrg.ErrCurSysVerNotSupportExtUpFw));
					}

					fSupport = true;
				}
			}
			catch (AdminConsoleException)
			{
				fSupport = false;
			}
			catch (Exception)
			{
				fSupport = false;
			}

			return fSupport;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool IsSupportVersionUp(RecCtrl.VersionUpKinds verUpType)
		{
			bool fSupport = false;

			if (RecCtrl.VersionUpKinds.VerUpSystem == verUpType ||
				RecCtrl.VersionUpKinds.VerUpOS == verUpType ||
				RecCtrl.VersionUpKinds.VerUpExtend == verUpType)
			{
				fSupport = true;
			}

			return fSupport;
		}

		/// <summary>
		/// Runs one full extension update and returns a packed code. It never throws:
		/// AdminConsoleException keeps its own ErrorCode, and any other exception becomes
		/// ErrCtrlPrg/ErrUnexpected. Both are logged when an application log exists.
		/// </summary>
		protected override int UpdateFirmwareExtend(IPAddress iPAddr, int nHttpPortNo, string strUserName,
																								 string strPassword, string extendVersionUpFileName)
		{
			int iRetCode = (int)DeviceCtrl.DllRetErrType.ErrNone;
			WebResult webResult = null;
			AdminConsoleException aceFlow = null;
			Exception ex = null;
			System.Collections.Generic.List<HttpContent> httpContents = null;
			string sVerUrl = null;
			httpContents = null;
			int ret;
			int TimeoutSendForVersionUp;
			string[] extendVersions = null;
			ProtocolHttp http = null;
			webResult = null;

			try
			{
				sVerUrl = string.Empty;
				httpContents = null;
				extendVersions = null;

				ret = this.CreateVersionUpInformationForExtend(
					iPAddr, nHttpPortNo,
					strUserName, strPassword,
					extendVersionUpFileName,
					ref sVerUrl, ref httpContents, ref extendVersions);
				if (false == DeviceCtrl.IsSuccess(ret))
				{
					// Keeps the detail from the preparation step but changes its type to
					// ErrCtrlPrg. For example, an ErrProgram/ErrorEncryptPassword failure is
					// returned as ErrCtrlPrg/ErrorEncryptPassword.
					throw new AdminConsoleException(
						DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
						DeviceCtrl.GetDllErrDetail(ret)));
				}

				// The send timeout comes from the update file through
				// CalculateVersionUpSendTimeout, and the receive timeout is set to the same value.
				TimeoutSendForVersionUp =
					this.CalculateVersionUpSendTimeout(extendVersionUpFileName);

				//initialize the cgi protocol
				http = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
				http.TimeoutSend = TimeoutSendForVersionUp;
				http.TimeoutRecv = http.TimeoutSend;

				//Send
				webResult = http.HttpPost(
					sVerUrl,
					new ReadOnlyCollection<HttpContent>(httpContents),
					extendVersionUpFileName,
					StdProtocolCommon.ResponseTypes.String);
				if (false == http.IsSuccess(webResult.StatusCode))
				{
					SharedInstance.AppLog.Write(String.Format(null,
						"Error : Ext version up. ip:{0:s} HttpState:{1:d}",
						ConvertIp.ToString(iPAddr.GetAddressBytes()),
						webResult.StatusCode));
					// The HTTP status itself becomes the detail, under the ErrCtrlPrg type rather
					// than ErrHttp.
					throw new AdminConsoleException(
						DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
						webResult.StatusCode));
				}

				if (false == this.IsSuccessVersionUpSystemExtend(webResult.ResponseString))
				{
					SharedInstance.AppLog.Write(String.Format(null,
						"Error : Ext version up. ip:{0:s} " +
						"Please check the sent http contents.",
						ConvertIp.ToString(iPAddr.GetAddressBytes())));
					SharedInstance.AppLog.Write(webResult.ResponseString);
					// Tells an authorization failure apart from other rejected responses by
					// looking for that exact text in the body; the search is case-sensitive.
					if (0 <= webResult.ResponseString.IndexOf("Authorization error"))
					{
						throw new AdminConsoleException(
							DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg, (int)DeviceCtrl.DllRetErrDetailHttp.ErrUnathorized));
					}
					else
					{
						throw new AdminConsoleException(
							DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.DllRetErrType.ErrCtrlPrg, (int)DeviceCtrl.DllRetErrDetailCtrlPrg.ErrRespNotEnoughOrBadFormat));
					}
				}

				//waiting for reboot
				ret = this.WaitForReboot(iPAddr, nHttpPortNo, strUserName, strPassword,
					7200000, 60000);
				if (false == DeviceCtrl.IsSuccess(ret))
				{
					return ret;
				}

				iRetCode = DeviceCtrl.MakeDllRetCode(
					(int)DeviceCtrl.DllRetErrType.ErrNone,
					(int)DeviceCtrl.DllRetErrDetailNone.Success);
			}
			catch (AdminConsoleException ex2)
			{
				aceFlow = ex2;
				iRetCode = (int)(aceFlow.ErrorCode);
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(aceFlow.ToString());
				}
			}
			catch (Exception ex3)
			{
				ex = ex3;
				iRetCode = DeviceCtrl.MakeDllRetCode(
					(int)DeviceCtrl.DllRetErrType.ErrCtrlPrg,
					(int)DeviceCtrl.DllRetErrDetailCtrlPrg.ErrUnexpected);
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(ex.ToString());
				}
			}
			return iRetCode;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool IsSuccessVersionUpSystemExtend(string strHttpRes)
		{
			// Accepts every response body, so for this model UpdateFirmwareExtend depends on the
			// HTTP status check alone.
			return true;
		}
	}
}
