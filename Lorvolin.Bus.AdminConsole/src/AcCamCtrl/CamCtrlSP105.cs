/*
 * Camera control for one model that inherits its parent's behaviour and overrides how a settings
 * text becomes camera CGI requests, how one file is fetched over FTP, and how the privacy mask is
 * read back. Setdata1ParamToUpload searches the settings text for keys from parallel key and
 * parameter-name tables and builds an ordered list of HTTP method, CGI path and parameter strings.
 * UploadSetdata1 sends that list to the camera in order and stops at the first failure.
 * GetSetdata_Mask appends the mask read from the camera to a settings buffer under the same label
 * the upload parser searches for. GetFTPInfo, GetSetdata_Mask, GetCamEvr, UploadSetdata1 and
 * Setdata1ParamToUpload each return a code from DeviceCtrl.MakeDllRetCode, log caught exceptions,
 * and write their elapsed time to debug output.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{

	// =============================================================================
	// = SP105 用 情報取得定義 処理中に再利用するパラメータ名//
	// =============================================================================
	
	public class CamCtrlSP105 : CamCtrlNP502
	{
		
		/// <summary>
		/// Keys searched for in the settings text. Entry i pairs with entry i of
		/// IMAGE_ADJUST_PARAM_105_TBL, so both tables must keep the same order and length (17
		/// each). "BW," keeps its comma so that a search for it cannot match inside BWLEVEL or
		/// BWTIME, and Setdata1ParamToUpload handles it in its own branch.
		/// </summary>
		protected static string[] IMAGE_ADJUST_105_TBL = new string[]{
			"WHITEBAL", "APERTURE", "SENSITIVITY", "BLC", "ALCELC", "WDR", "SHUTTER", "AGC", "DNR", "CHROMA", "PEDESTAL", 
			"BW,", "BWLEVEL", "BWTIME", "DARKCOMP", "RVOL", "BVOL"
		};
		
		/// <summary>
		/// CGI parameter names sent to image_adjust, aligned by index with IMAGE_ADJUST_105_TBL. A
		/// value found for APERTURE is sent as sharpness=value, and a value found for WDR is sent
		/// as sd=value.
		/// </summary>
		protected static string[] IMAGE_ADJUST_PARAM_105_TBL = new string[]{
			"whitebalance", "sharpness", "slowshutter", "blc", "alc_elc", "sd", "shutter", "agc", "dnr", "chroma", "pedestal", 
			"black_white", "black_white_level", "black_white_time", "dark_revise", "rvol", "bvol"
		};
		
		/// <summary>
		/// The single mask-area key, handled by the bit-packing branch of Setdata1ParamToUpload and
		/// written under the same label by GetSetdata_Mask.
		/// </summary>
		protected static string[] IMAGE_ADJUST_105_TBL2 = new string[]{"CGI_IMAGE_ADJUST_MASKAREA"};
		
		/// <summary>
		/// The name already contains "mask=set&amp;", so the pair produced is
		/// mask=set&amp;maskarea= followed by 12 hex digits.
		/// </summary>
		protected static string[] IMAGE_ADJUST_PARAM_105_TBL2 = new string[]{"mask=set&maskarea"};
		
		/// <summary>
		/// Privacy-zone keys, aligned by index with PRIVACYMODE_PARAM_105_TBL (10 each). They hold
		/// the corner coordinates of two rectangles, then one entry per zone.
		/// </summary>
		protected static string[] PRIVACYMODE_105_TBL = new string[]{
			"PRVULX1", "PRVULY1", "PRVBRX1", "PRVBRY1", "PRVULX2", "PRVULY2", "PRVBRX2", "PRVBRY2", "PRVMODE1", "PRVMODE2"
		};
		
		protected static string[] PRIVACYMODE_PARAM_105_TBL = new string[]{
			"area1_ulx", "area1_uly", "area1_brx", "area1_bry", "area2_ulx", "area2_uly", "area2_brx", "area2_bry", "zone1_display", "zone2_display"
		};
		
		/// <summary>
		/// Motion-detection keys, aligned by index with VMDAREA_PARAM_105_TBL (29 each). They hold
		/// the corners of four areas, then the VMDAREA, VMDSTATUS and VMDSENSE values for each
		/// area, then VMDLIGHTC.
		/// </summary>
		protected static string[] VMDAREA_105_TBL = new string[]{
			"VMDULX1", "VMDULY1", "VMDBRX1", "VMDBRY1", "VMDULX2", "VMDULY2", "VMDBRX2", "VMDBRY2", "VMDULX3", "VMDULY3", "VMDBRX3", "VMDBRY3", "VMDULX4", "VMDULY4", "VMDBRX4", "VMDBRY4", "VMDAREA", "VMDAREA2", 
			"VMDAREA3", "VMDAREA4", "VMDSTATUS1", "VMDSTATUS2", "VMDSTATUS3", "VMDSTATUS4", "VMDSENSE", "VMDSENSE2", "VMDSENSE3", "VMDSENSE4", "VMDLIGHTC"
		};
		
		/// <summary>
		/// Parameter names for set_vmdarea. The VMDAREA keys map to areaN_th, the VMDSTATUS keys to
		/// areaN_state, and VMDLIGHTC to suspend_ld.
		/// </summary>
		protected static string[] VMDAREA_PARAM_105_TBL = new string[]{
			"area1_ulx", "area1_uly", "area1_brx", "area1_bry", "area2_ulx", "area2_uly", "area2_brx", "area2_bry", "area3_ulx", "area3_uly", "area3_brx", "area3_bry", "area4_ulx", "area4_uly", "area4_brx", "area4_bry", 
			"area1_th", "area2_th", "area3_th", "area4_th", "area1_state", "area2_state", "area3_state", "area4_state", "area_sens", "area_sens2", "area_sens3", "area_sens4", "suspend_ld"
		};

		// ------------------------------------------------------------------------
		// パブリックメソッド
		// ------------------------------------------------------------------------
		
		public override int ModelNo
		{
			get
			{
				return 54;
			}
		}
		
		public CamCtrlSP105() : base()
		{
		}
		
		/// <summary>
		/// Fetches the setup file through the base class's FTP-port routine, passing a fixed false
		/// as its fourth argument and the caller's HTTPS choice.
		/// </summary>
		public override int DownloadSetupFile(System.Net.IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
		{
			return base.DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
		}
		
		/// <summary>
		/// Converts the settings text into CGI requests and sends them one by one with the admin
		/// credentials. It returns success only when every request succeeds. The first failing
		/// request is logged with its URI, parameters, HTTP state and response, and its code is
		/// returned without sending the rest, so any earlier requests stay applied on the camera.
		/// </summary>
		public override int UploadSetdata1(System.Net.IPAddress ipAddr, string strSetData, bool bHttps)
		{
			int ret = CGlobal.COMPLETE_SUCCESS_CODE;
			int retForMethod = 0;
			
			int[] iCGIhttpMethod = null;
			string[] strCGIName = null;
			string[] strCGIParm = null;
			
			string uriText = null;
			
			WebResult webRes = null;
			
			AdminConsoleException exAcCns = null;
			Exception ex = null;
			
			DateTime dtTimeStart = System.DateTime.Now;
			try
			{
				// =============================================================================
				// = 設定データからCGIパラメータ生成
				// =============================================================================
				
				ret = this.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
				// A conversion failure is rethrown so that the AdminConsoleException catch logs it
				// and returns the conversion's own code unchanged.
				if (!DeviceCtrl.IsSuccess(ret))
				{
					throw new AdminConsoleException(ret);
				}
				
				// =============================================================================
				// = カメラ側へアップロード
				// =============================================================================
				
				string adminUserName = m_strAdminUserName;
				string adminPassword = m_strAdminPassword;
				int httpPortNo = m_nHttpPortNo;
				ProtocolHttp clsProtHttp = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);
				// For HTTPS the host is set to the text form of ipAddr's address bytes.
				if (true == bHttps)
				{
					clsProtHttp.HostAddressHttps = Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes());
				}
				
				int iCgiStep = 0;
				// If the conversion found no settings, the arrays are still null here. This line
				// then throws, and the general catch returns SC_U_HTTP_POST_NG with
				// CL_SYS_EXCEPTION.
				int iCgiLen = strCGIName.Length;
				for (iCgiStep = 0; iCgiStep < iCgiLen; iCgiStep++)
				{
					// Method code 1 sends a POST with the parameters as the body. Any other code
					// sends a GET with the parameters appended after "?". Setdata1ParamToUpload in
					// this class only produces code 1.
					if (iCGIhttpMethod[iCgiStep] == 1)
					{
						// Both are reset before each POST so that a value left by an earlier
						// request cannot appear in this request's failure log.
						retForMethod = -1;
						uriText = string.Empty;
						ret = clsProtHttp.HttpPost(strCGIName[iCgiStep], string.Empty, strCGIParm[iCgiStep], ref retForMethod, ref uriText, bHttps);
						if (!clsProtHttp.IsSuccess(ret))
						{
							string strLogMsg = string.Format(null, "CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", clsProtHttp.UriText, strCGIName[iCgiStep], strCGIParm[iCgiStep], retForMethod, uriText, clsProtHttp.LastOsError);
							Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(strLogMsg);
							
							// Returning here still runs the finally block, so the timing line is
							// written before the method exits.
							return DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_HTTP_POST_NG, ret);
						}
					}
					else
					{
						string cgiParam = strCGIName[iCgiStep] + "?" + strCGIParm[iCgiStep];
						webRes = clsProtHttp.HttpGet(cgiParam, ProtocolFtpExt.ResponseTypes.String, bHttps);
						if (!(clsProtHttp.IsSuccess(webRes.StatusCode)))
						{
							string strLogMsg = string.Format(null, "CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", clsProtHttp.UriText, strCGIName[iCgiStep], strCGIParm[iCgiStep], webRes.StatusCode, webRes.ResponseString, clsProtHttp.LastOsError);
							Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(strLogMsg);
							
							return DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_HTTP_POST_NG, webRes.StatusCode);
						}
					}
				}
				
				// Reached only when every request in the list has succeeded.
				ret = DeviceCtrl.MakeDllRetCode(CGlobal.COMPLETE_SUCCESS_CODE, CGlobal.COMPLETE_SUCCESS_CODE);
			}
			catch (AdminConsoleException ex1)
			{
				exAcCns = ex1;
				this.WriteAppLog(exAcCns);
				ret = exAcCns.ErrorCode;
			}
			catch (System.Exception ex2)
			{
				ex = ex2;
				this.WriteAppLog(ex);
				ret = DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_HTTP_POST_NG, (int) EDeviceCtrlSysErrCode.CL_SYS_EXCEPTION);
			}
			finally
			{
				string strResultText;
				if (DeviceCtrl.IsSuccess(ret))
				{
					strResultText = "OK";
				}
				else
				{
					strResultText = "NG";
				}
				TimeSpan timeDifResult = System.DateTime.Now - dtTimeStart;
				System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}", timeDifResult.TotalSeconds, Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes()), strResultText));
			}
			
			return ret;
		}
		
		/// <summary>
		/// Downloads one file from the camera over FTP and saves it in strWinSavePath under
		/// strWinSaveFileName plus ".dat". When camNwInfo is null, the method reads the network
		/// settings itself, opens the FTP port if the camera reports no FTP access, and closes that
		/// port again in finally. When the caller passes camNwInfo, the port is left exactly as the
		/// caller set it.
		/// </summary>
		protected override int GetFTPInfo(System.Net.IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, CamNetworkInfo camNwInfo, bool bHttps)
		{
			int ret = CGlobal.COMPLETE_SUCCESS_CODE;
			int retForWork = 0;
			bool bPortOpenFlg = false;
			
			ProtocolFtpExt ftpPro = null;
			
			LogInfoFtp logInfoFtp = null;
			string saveFolder = null;
			int[] iSkipCode = null;
			
			string fileName = null;
			
			string fileNameFromCamera = null;
			
			AdminConsoleException exAcCns = null;
			Exception ex = null;
			
			DateTime dtTimeStart = System.DateTime.Now;
			
			string adminPassword = m_strAdminPassword;
			string adminUserName = m_strAdminUserName;
			int httpPortNo = m_nHttpPortNo;
			// Built before the try so that it is in scope for the port close in finally. An
			// exception thrown while building it is not caught by this method.
			ProtocolHttp clsProtHttp = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);
			if (true == bHttps)
			{
				clsProtHttp.HostAddressHttps = Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes());
			}
			try
			{
				// =============================================================================
				// = Windows側作業フォルダのチェック
				// =============================================================================
				
				logInfoFtp = new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:\\", ".", "system.cfg", "C_Drive");
				saveFolder = strWinSavePath;
				// Creates the local target folder when it is missing, so the download below has
				// somewhere to write.
				if (!(System.IO.Directory.Exists(strWinSavePath)))
				{
					System.IO.Directory.CreateDirectory(strWinSavePath);
				}
				
				// =============================================================================
				// = カメラ側からネットワーク設定情報を取得
				// =============================================================================
				
				if (camNwInfo == null)
				{
					// Set before any request, so the finally block knows that this call, not the
					// caller, is responsible for closing the port.
					bPortOpenFlg = true;
					
					camNwInfo = new CamNetworkInfo();
					
					// Reads the camera's network settings over HTTP. The CanAccessFtp value from
					// this read decides below whether the port must be opened.
					ret = camNwInfo.DownloadNetworkInfo(clsProtHttp, bHttps);
					if (!DeviceCtrl.IsSuccess(ret))
					{
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_FTP_NWINFO_NG, ret));
					}
					
					if (!(camNwInfo.CanAccessFtp))
					{
						// The FTP port is opened through HTTP only when access is reported as
						// unavailable. A failure here ends the method with SC_U_FTP_OPEN_NG.
						ret = OpenPort(DeviceCtrl.UriSchemes.Ftp, clsProtHttp, string.Empty, bHttps);
						if (!(DeviceCtrl.IsSuccess(ret)))
						{
							throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_FTP_OPEN_NG, ret));
						}
					}
				}
				
				// =============================================================================
				// = カメラ側よりロギング情報を取得
				// =============================================================================
				
				string ftpPassword = m_strAdminPassword;
				string ftpUserName = m_strAdminUserName;
				int ftpPortNo = m_nFtpPortNo;
				// FTP uses the same admin credentials as HTTP but a separate port number,
				// m_nFtpPortNo.
				ftpPro = new ProtocolFtpExt(ipAddr, ftpPortNo, ftpUserName, ftpPassword);
				ret = ftpPro.Connect();
				if (!(ftpPro.IsSuccess(ret)))
				{
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_FTP_CONNECT_NG, ret));
				}
				
				// The missing-item code is passed to DownloadFtpFolder as a code to skip, matching
				// how the single-file path below tolerates a missing file.
				iSkipCode = new int[]{(int) EFtpErrCode.SC_U_NOT_FTP_EXIST};
				
				//ロギング対象ディレクトリ
				if (!(string.IsNullOrEmpty(logInfoFtp.DriveName)) && "." != logInfoFtp.DriveName)
				{
					// An empty drive name or "." leaves the session in its login directory.
					ret = ftpPro.ChangeDirectory(logInfoFtp.DriveName);
					if (!(ftpPro.IsSuccess(ret)))
					{
						// A missing directory is allowed: the connection is kept and the later
						// download runs in the current folder.
						if ((int) EFtpErrCode.SC_U_NOT_FTP_EXIST != ret)
						{
							throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_FTP_CD_NG, ret));
						}
					}
				}
				
				if (LogInfoFtp.UnitTypes.Folder == logInfoFtp.UnitType)
				{
					// In folder mode the whole camera folder is copied into a subfolder named
					// SaveFolderName. A result whose detail is the missing-item code counts as
					// success.
					ret = DownloadFtpFolder(ftpPro, logInfoFtp.FolderName, System.IO.Path.Combine(strWinSavePath, logInfoFtp.SaveFolderName), iSkipCode);
					if (!DeviceCtrl.IsSuccess(ret) && (int) EFtpErrCode.SC_U_NOT_FTP_EXIST != DeviceCtrl.GetDllErrDetail(ret))
					{
						//エラーコードの場合は抜ける
						throw new AdminConsoleException(ret);
					}
				}
				else
				{
					// In file mode the camera file is saved as strWinSaveFileName plus ".dat", so
					// "cam01" is written to strWinSavePath\cam01.dat. A file missing on the camera
					// is not an error, so the method can succeed with nothing written.
					fileNameFromCamera = string.Format("{0}", logInfoFtp.FileName);
					fileName = string.Format("{0}.dat", strWinSaveFileName);
					ret = ftpPro.DownloadFile(fileNameFromCamera, System.IO.Path.Combine(strWinSavePath, fileName));
					if (!ftpPro.IsSuccess(ret) && (int) EFtpErrCode.SC_U_NOT_FTP_EXIST != DeviceCtrl.GetDllErrDetail(ret))
					{
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_FTP_GET_NG, ret));
					}
				}
				
				// The finally block disconnects again only while the connection is still open,
				// which covers the exception paths that skip this line.
				ftpPro.Disconnect();
				
				ret = DeviceCtrl.MakeDllRetCode(CGlobal.COMPLETE_SUCCESS_CODE, CGlobal.COMPLETE_SUCCESS_CODE);
			}
			catch (AdminConsoleException ex1)
			{
				exAcCns = ex1;
				this.WriteAppLog(exAcCns);
				ret = exAcCns.ErrorCode;
			}
			catch (System.Exception ex2)
			{
				ex = ex2;
				this.WriteAppLog(ex);
				ret = DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_COMMON_MODULE, (int) EDeviceCtrlSysErrCode.CL_SYS_EXCEPTION);
			}
			finally
			{
				if (((ftpPro != null)) && true == ftpPro.IsConnected)
				{
					ftpPro.Disconnect();
				}
				
				// The port is closed only when this call opened it. The flag must be set, the
				// network state must be known, the camera must have had no FTP access, and the
				// port must still be recorded as open.
				if ((true == bPortOpenFlg) && camNwInfo != null && !(camNwInfo.CanAccessFtp))
				{
					if (true == this.IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
					{
						retForWork = this.ClosePort(DeviceCtrl.UriSchemes.Ftp, clsProtHttp, string.Empty, bHttps);
						if (!(DeviceCtrl.IsSuccess(retForWork)))
						{
							// A close failure replaces the result even after a successful
							// download, so the method then reports failure although the file was
							// fetched.
							ret = DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_FTP_CLOTE_NG, retForWork);
						}
					}
				}
				
				string strResultText;
				if (DeviceCtrl.IsSuccess(ret))
				{
					strResultText = "OK";
				}
				else
				{
					strResultText = "NG";
				}
				TimeSpan timeDifResult = System.DateTime.Now - dtTimeStart;
				System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】FTPサーバー設定情報取得: {0}秒 IPv4Address:{1} 結果:{2}", timeDifResult.TotalSeconds, Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes()), strResultText));
			}
			
			return ret;
		}
		
		/// <summary>
		/// Reads the privacy mask from the camera and appends it to resData as UTF-8 text:
		/// "CGI_IMAGE_ADJUST_MASKAREA," followed by the value. That label is the key
		/// Setdata1ParamToUpload later parses. resData must not be null, and it is left unchanged
		/// whenever an error code is returned.
		/// </summary>
		protected override int GetSetdata_Mask(System.Net.IPAddress ipAddr, ref byte[] resData, bool bHttps)
		{
			int ret = CGlobal.COMPLETE_SUCCESS_CODE;
			int iStartPos = 0;
			WebResult webRes = null;
			AdminConsoleException exAcCns = null;
			Exception ex = null;
			
			System.Text.Encoding encEnc = null;
			DateTime dtTimeStart = System.DateTime.Now;
			try
			{
				webRes = null;
				
				string adminPassword = m_strAdminPassword;
				string adminUserName = m_strAdminUserName;
				int httpPortNo = m_nHttpPortNo;
				ProtocolHttp clsProtHttp = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);
				if (true == bHttps)
				{
					clsProtHttp.HostAddressHttps = Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes());
				}
				
				// Requests image_adjust with mask=start and treats the whole response as text to
				// search.
				webRes = clsProtHttp.HttpGet("/cgi-bin/image_adjust?mask=start", ProtocolFtpExt.ResponseTypes.String, bHttps);
				if (!(clsProtHttp.IsSuccess(webRes.StatusCode)))
				{
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_COMMON_MODULE, webRes.StatusCode));
				}
				
				string wkStr = string.Copy(webRes.ResponseString);

				encEnc = System.Text.Encoding.UTF8;

				//マスクデータ
				iStartPos = 0;
				// The value is the text after "var sMaskArea=" (14 characters, hence +14) up to
				// the next ";". A marker at index 100 gives a value start of 114; a ";" at 162
				// then gives a length of 48. If no ";" follows, the length is negative, Substring
				// throws, and the general catch returns SC_COMMON_MODULE with CL_SYS_EXCEPTION.
				iStartPos = wkStr.IndexOf("var sMaskArea=", iStartPos);
				int iLength = iStartPos + 14;
				int iMaskLength = (wkStr.IndexOf(";", iLength) - iLength);
				string maskData = wkStr.Substring(iLength, iMaskLength);

				string resStrMaskData = "CGI_IMAGE_ADJUST_MASKAREA," + maskData;
				byte[] byteMask = new byte[encEnc.GetByteCount(resStrMaskData)];
				byteMask = encEnc.GetBytes(resStrMaskData);
				
				// A new array holds the old bytes followed by the mask bytes and then replaces the
				// caller's reference, so the array passed in is not modified.
				byte[] byteResData = new byte[resData.Length + byteMask.Length];
				int iByteResDataStep = 0;
				
				for (iByteResDataStep = 0; iByteResDataStep < resData.Length; iByteResDataStep++)
				{
					byteResData[iByteResDataStep] = resData[iByteResDataStep];
				}
				for (iByteResDataStep = 0; iByteResDataStep < byteMask.Length; iByteResDataStep++)
				{
					byteResData[resData.Length + iByteResDataStep] = byteMask[iByteResDataStep];
				}

				resData = byteResData;
				ret = DeviceCtrl.MakeDllRetCode(CGlobal.COMPLETE_SUCCESS_CODE, CGlobal.COMPLETE_SUCCESS_CODE);
			}
			catch (AdminConsoleException ex1)
			{
				exAcCns = ex1;
				this.WriteAppLog(exAcCns);
				ret = exAcCns.ErrorCode;
			}
			catch (System.Exception ex2)
			{
				ex = ex2;
				this.WriteAppLog(ex);
				ret = DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_COMMON_MODULE, (int) EDeviceCtrlSysErrCode.CL_SYS_EXCEPTION);
			}
			finally
			{
				string strResultText;
				if (DeviceCtrl.IsSuccess(ret))
				{
					strResultText = "OK";
				}
				else
				{
					strResultText = "NG";
				}
				TimeSpan timeDifResult = System.DateTime.Now - dtTimeStart;
				System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}", timeDifResult.TotalSeconds, Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes()), strResultText));
			}
			
			return ret;
		}
		
		/// <summary>
		/// This model supplies no camera-section data. All four output buffers are set to null and
		/// success is returned without contacting the camera, so callers must accept null buffers.
		/// </summary>
		protected override int GetCamEvr(System.Net.IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
		{
			int ret = CGlobal.COMPLETE_SUCCESS_CODE;
			
			AdminConsoleException exAcCns = null;
			Exception ex = null;
			
			DateTime dtTimeStart = System.DateTime.Now;
			try
			{
				addData = null;
				sizeData = null;
				resData = null;
				numData = null;
				
				ret = DeviceCtrl.MakeDllRetCode(CGlobal.COMPLETE_SUCCESS_CODE, CGlobal.COMPLETE_SUCCESS_CODE);
			}
			catch (AdminConsoleException ex1)
			{
				exAcCns = ex1;
				this.WriteAppLog(exAcCns);
				ret = exAcCns.ErrorCode;
			}
			catch (System.Exception ex2)
			{
				ex = ex2;
				this.WriteAppLog(ex);
				ret = DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_EVOLUTION_GET_NG, (int) EDeviceCtrlSysErrCode.CL_SYS_EXCEPTION);
			}
			finally
			{
				string strResultText;
				if (DeviceCtrl.IsSuccess(ret))
				{
					strResultText = "OK";
				}
				else
				{
					strResultText = "NG";
				}
				TimeSpan timeDifResult = System.DateTime.Now - dtTimeStart;
				System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", timeDifResult.TotalSeconds, Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes()), strResultText));
			}
			
			return ret;
		}
		
		/// <summary>
		/// Searches strSetData for each key in the four table pairs and builds up to four groups of
		/// requests, in this order: image adjustment, mask area, privacy zones, motion detection. A
		/// group is added only if at least one of its keys was found. The output arrays are
		/// replaced only when a group exists; otherwise they keep what the caller passed. Except
		/// for "BW,", each key uses its first match in the text. Text that pushes Substring out of
		/// range ends the whole conversion with SC_U_PRM_CONV_NG.
		/// </summary>
		protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
		{
			int ret = CGlobal.COMPLETE_SUCCESS_CODE;
			// Matches a string made only of decimal digits. It is used to test each single mask
			// character.
			System.Text.RegularExpressions.Regex objReg = new System.Text.RegularExpressions.Regex("^[0123456789]*$", System.Text.RegularExpressions.RegexOptions.None);
			
			int iCgiCnt = 0;
			
			int iTblStep = 0;
			int iStartPos = 0;
			int iIndexPos = 0;
			int iEndPos = 0;
			
			List<string> lstCGIParm = new List<string>();
			List<int> lstCGImethod = new List<int>();
			
			List<string> lstCGIName = new List<string>();
			List<string> lstCGIParms = new List<string>();
			
			string strTmpParam = "";
			string strParamValue = "";
			
			string maskWork = "";
			int iTmpInt;
			int iTmpShift;
			
			string strResultText = "";
			
			AdminConsoleException exAcCns = null;
			Exception ex = null;
			
			DateTime dtTimeStart = System.DateTime.Now;
			try
			{
				// =============================================================================
				// = 画質調整
				// =============================================================================
				
				for (iTblStep = 0; iTblStep < IMAGE_ADJUST_105_TBL.Length; iTblStep++)
				{
					iStartPos = 0;
					iIndexPos = 0;
					iEndPos = 0;
					
					
					// For "BW," the value starts one character after the key, because the comma is
					// already part of the key. Every other key skips two characters.
					if (IMAGE_ADJUST_105_TBL[iTblStep] == "BW,")
					{
						do
						{
							// After a match that is not at a line start, the search restarts one
							// character further on. The loop ends when IndexOf returns -1 or when
							// a line-start match has been used.
							iStartPos = strSetData.IndexOf(IMAGE_ADJUST_105_TBL[iTblStep], iStartPos);
							if (iStartPos <= strSetData.Length && iStartPos >= 0)
							{
								// The byte before the match must be a newline, so "BW," only
								// matches at the start of a line and not inside another key; a
								// match at index 0 also counts as the start of a line.
								strResultText = (0 == iStartPos) ? "\n" : strSetData.Substring(iStartPos - 1, 1);
								if (strResultText == "\n")
								{
									iIndexPos = iStartPos + IMAGE_ADJUST_105_TBL[iTblStep].Length + 1;
									// The length is the distance to the next newline minus two, so
									// the two characters before the newline are excluded. With no
									// newline the result is negative, and the value ends at the
									// next double quote instead.
									iEndPos = (strSetData.IndexOf("\n", iIndexPos) + (-2 - iIndexPos));
									if (iEndPos < 0)
									{
										iEndPos = (strSetData.IndexOf("\"", iIndexPos) - iIndexPos);
									}
									strParamValue = strSetData.Substring(iIndexPos, iEndPos);
									
									lstCGIParm.Add(IMAGE_ADJUST_PARAM_105_TBL[iTblStep] + "=" + strParamValue);
									break;
								}
								
								iStartPos += 1;
							}
						}
						while (!(iStartPos > strSetData.Length || iStartPos < 0));
						continue;
					}
					// For other keys the value starts at the key length plus two. "AGC" found at
					// 10 gives a start of 15; with the next newline at 19, the length is 19 - 2 -
					// 15 = 2.
					iStartPos = strSetData.IndexOf(IMAGE_ADJUST_105_TBL[iTblStep], 0);
					if (iStartPos >= 0)
					{
						iIndexPos = iStartPos + IMAGE_ADJUST_105_TBL[iTblStep].Length + 2;
						iEndPos = (strSetData.IndexOf("\n", iIndexPos) + (-2 - iIndexPos));
						if (iEndPos < 0)
						{
							iEndPos = (strSetData.IndexOf("\"", iIndexPos) - iIndexPos);
							
						}
						strParamValue = strSetData.Substring(iIndexPos, iEndPos);



						lstCGIParm.Add(IMAGE_ADJUST_PARAM_105_TBL[iTblStep] + "=" + strParamValue);
					}
				}
				
				if (lstCGIParm.Count > 0)
				{
					// Image adjustment adds three POSTs: get_camdetail with picture=detail first,
					// then image_adjust twice with the same body that CombineCGIParms builds from
					// all the pairs found.
					iCgiCnt = iCgiCnt + 1;
					
					
					lstCGImethod.Add(1);
					lstCGIName.Add(string.Format("/cgi-bin/get_camdetail"));
					lstCGIParms.Add(string.Format("picture=detail"));
					
					lstCGImethod.Add(1);
					lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
					lstCGIParms.Add(CombineCGIParms(lstCGIParm));
					
					lstCGImethod.Add(1);
					lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
					lstCGIParms.Add(CombineCGIParms(lstCGIParm));
					
					// Cleared so the next group starts without this group's pairs.
					lstCGIParm.Clear();
				}
				
				
				// =============================================================================
				// = 画質調整 (2)
				// =============================================================================
				
				for (iTblStep = 0; iTblStep < IMAGE_ADJUST_105_TBL2.Length; iTblStep++)
				{
					iStartPos = 0;
					iIndexPos = 0;
					iEndPos = 0;
					
					
					if (IMAGE_ADJUST_105_TBL2[iTblStep] == "CGI_IMAGE_ADJUST_MASKAREA")
					{
						iStartPos = strSetData.IndexOf(IMAGE_ADJUST_105_TBL2[iTblStep], 0);
						if (iStartPos >= 0)
						{
							iIndexPos = iStartPos + IMAGE_ADJUST_105_TBL2[iTblStep].Length + 2;
							iEndPos = (strSetData.IndexOf("\n", iIndexPos) + (-2 - iIndexPos));
							if (iEndPos < 0)
							{
								iEndPos = (strSetData.IndexOf("\"", iIndexPos) - iIndexPos);
								
							}
							strTmpParam = strSetData.Substring(iIndexPos, iEndPos);
							strParamValue = "";
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							// A 48-character mask is packed eight characters per byte, most
							// significant first, into 6 bytes. These are written as 12 uppercase
							// hex digits. Any other length sends 12 zeros instead.
							if (strTmpParam.Length == 48)
							{
								for (iIndexPos = 0; iIndexPos < strTmpParam.Length; iIndexPos++)
								{
									iTmpInt = 0;
									iTmpShift = 7; // １ビット分の右にシフトするように7
									
									//それぞれビットをみる
									
									for (iStartPos = 0; iStartPos < 8; iStartPos++)
									{
										// Each digit character is shifted into its bit position,
										// and a non-digit adds nothing. For example, "10000001"
										// gives 128 + 1 = 129, written as 81.
										maskWork = strTmpParam.Substring(iStartPos + iIndexPos, 1);
										if (objReg.IsMatch(maskWork))
										{
											iTmpInt += Convert.ToInt32(maskWork) << iTmpShift;
										}
										
										iTmpShift--;
									}

									sb.Append(String.Format("{0:x2}", iTmpInt));
									// Adding 7 here and 1 in the loop header moves to the next
									// group of eight characters.
									iIndexPos = (iIndexPos + 7);
								}
							}
							else
							{
								sb.Append("000000000000");
							}
							
							
							strParamValue = sb.ToString();
							strParamValue = strParamValue.ToUpper();

							lstCGIParm.Add(IMAGE_ADJUST_PARAM_105_TBL2[iTblStep] + "=" + strParamValue);
						}
					}
					else
					{
						iStartPos = strSetData.IndexOf(IMAGE_ADJUST_105_TBL2[iTblStep], 0);
						if (iStartPos >= 0)
						{
							iIndexPos = iStartPos + IMAGE_ADJUST_105_TBL2[iTblStep].Length + 2;
							iEndPos = (strSetData.IndexOf("\n", iIndexPos) + (-2 - iIndexPos));
							if (iEndPos < 0)
							{
								iEndPos = (strSetData.IndexOf("\"", iIndexPos) - iIndexPos);
								
							}
							strParamValue = strSetData.Substring(iIndexPos, iEndPos);
							strParamValue = strParamValue.ToUpper();

							lstCGIParm.Add(IMAGE_ADJUST_PARAM_105_TBL2[iTblStep] + "=" + strParamValue);
						}
					}
				}
				
				if (lstCGIParm.Count > 0)
				{
					iCgiCnt = iCgiCnt + 1;
					
					
					lstCGImethod.Add(1);
					lstCGIName.Add(string.Format("/cgi-bin/get_camdetail"));
					lstCGIParms.Add(string.Format("picture=detail"));
					
					lstCGImethod.Add(1);
					lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
					lstCGIParms.Add(CombineCGIParms(lstCGIParm));
					
					lstCGImethod.Add(1);
					lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
					lstCGIParms.Add(CombineCGIParms(lstCGIParm));
					
					lstCGIParm.Clear();
				}
				
				
				// =============================================================================
				// = プライバシーゾーン
				// =============================================================================
				
				for (iTblStep = 0; iTblStep < PRIVACYMODE_105_TBL.Length; iTblStep++)
				{
					iStartPos = 0;
					iIndexPos = 0;
					iEndPos = 0;
					
					
					iStartPos = strSetData.IndexOf(PRIVACYMODE_105_TBL[iTblStep], 0);
					if (iStartPos >= 0)
					{
						iIndexPos = iStartPos + PRIVACYMODE_105_TBL[iTblStep].Length + 2;
						iEndPos = (strSetData.IndexOf("\n", iIndexPos) + (-2 - iIndexPos));
						// A privacy key on the last line, without a newline, gives a negative
						// length; the value then ends at the next double quote, as above.
						if (iEndPos < 0)
						{
							iEndPos = (strSetData.IndexOf("\"", iIndexPos) - iIndexPos);
						}
						strParamValue = strSetData.Substring(iIndexPos, iEndPos);



						lstCGIParm.Add(PRIVACYMODE_PARAM_105_TBL[iTblStep] + "=" + strParamValue);
					}
				}
				
				if (lstCGIParm.Count > 0)
				{
					// Privacy zones are sent in one POST to privacymode, with no get_camdetail
					// request before it.
					iCgiCnt = iCgiCnt + 1;
					
					
					lstCGImethod.Add(1);
					lstCGIName.Add(string.Format("/cgi-bin/privacymode"));
					lstCGIParms.Add(CombineCGIParms(lstCGIParm));
					
					lstCGIParm.Clear();
				}
				
				// =============================================================================
				// = 動体検知
				// =============================================================================
				for (iTblStep = 0; iTblStep < VMDAREA_105_TBL.Length; iTblStep++)
				{
					iStartPos = 0;
					iIndexPos = 0;
					iEndPos = 0;
					
					
					iStartPos = strSetData.IndexOf(VMDAREA_105_TBL[iTblStep], 0);
					if (iStartPos >= 0)
					{
						iIndexPos = iStartPos + VMDAREA_105_TBL[iTblStep].Length + 2;
						iEndPos = (strSetData.IndexOf("\n", iIndexPos) + (-2 - iIndexPos));
						if (iEndPos < 0)
						{
							iEndPos = (strSetData.IndexOf("\"", iIndexPos) - iIndexPos);
						}
						
						// For motion-detection keys, a computed length of exactly zero takes two
						// characters instead of none.
						strParamValue = strSetData.Substring(iIndexPos, iEndPos == 0? 2: iEndPos);



						lstCGIParm.Add(VMDAREA_PARAM_105_TBL[iTblStep] + "=" + strParamValue);
					}
				}
				
				if (lstCGIParm.Count > 0)
				{
					iCgiCnt = iCgiCnt + 1;
					
					
					lstCGImethod.Add(1);
					// Motion detection is also sent in a single POST, to set_vmdarea.
					lstCGIName.Add(string.Format("/cgi-bin/set_vmdarea"));
					lstCGIParms.Add(CombineCGIParms(lstCGIParm));
					
					lstCGIParm.Clear();
				}
				
				// =============================================================================
				// = ＣＧＩパラメータ生成終了処理
				// =============================================================================
				
				if (iCgiCnt > 0)
				{
					// iCgiCnt counts groups, not requests. The three arrays come from lists filled
					// in step, so index i in each array describes the same request.
					iCGIhttpMethod = lstCGImethod.ToArray();
					strCGIName = lstCGIName.ToArray();
					strCGIParm = lstCGIParms.ToArray();
				}
				
				ret = DeviceCtrl.MakeDllRetCode(CGlobal.COMPLETE_SUCCESS_CODE, CGlobal.COMPLETE_SUCCESS_CODE);
			}
			catch (AdminConsoleException ex1)
			{
				exAcCns = ex1;
				this.WriteAppLog(exAcCns);
				ret = exAcCns.ErrorCode;
			}
			catch (System.Exception ex2)
			{
				ex = ex2;
				this.WriteAppLog(ex);
				ret = DeviceCtrl.MakeDllRetCode((int) EDeviceCtrlErrCode.SC_U_PRM_CONV_NG, (int) EDeviceCtrlSysErrCode.CL_SYS_EXCEPTION);
			}
			finally
			{
				// strResultText, used earlier for the "BW," line-start check, is reused here for
				// the timing line.
				if (DeviceCtrl.IsSuccess(ret))
				{
					strResultText = "OK";
				}
				else
				{
					strResultText = "NG";
				}
				TimeSpan timeDifResult = System.DateTime.Now - dtTimeStart;
				System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", timeDifResult.TotalSeconds, strResultText));
			}
			
			return ret;
		}
		
		/// <summary>
		/// Stores this model's setup file name and setup folder in the inherited fields.
		/// </summary>
		protected override void SetFTPInfo()
		{
			m_NewSetupFileName = "sp306setup.dat";
			m_SetupFolerName = "C:\\";
		}
	}
}
