/*
 * Adapts the NP502 camera control to model number 91. It turns a settings text into a queue of CGI
 * requests and sends them, reads a mask area and a camera memory block over HTTP, and pulls one
 * configuration file over FTP. Setdata1ParamToUpload scans the text with paired key and parameter
 * tables, which the static constructor fills, and returns parallel arrays that UploadSetdata1
 * sends in order. DownloadSetupFile fills the one-row address table that GetCamEvr reads through
 * CamEvrAddrSizeGet. Each method with a try block returns a DeviceCtrl.MakeDllRetCode value: an
 * AdminConsoleException keeps its code, any other exception becomes that method's main code with
 * detail 5002, and the finally block logs elapsed time.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	public class CamCtrlSW155 : CamCtrlNP502
	{
		/// <summary>
		/// Builds the one-row table that CamEvrAddrSizeGet indexes. The field is static, so every
		/// instance sees the latest assignment, and it stays null until this runs.
		/// </summary>
		protected override void CamEvrAddrSizeSet()
		{
			CamCtrlSW155.CAM_EXZOOM_155_DAT = new int[,]
			{
				{
					572,
					1,
					0
				}
			};
		}

		/// <summary>
		/// Fills the key tables and their parameter-name twins. Lookups pair entries by index, so
		/// each key table must keep the same length and order as its parameter table (16, 1, 10 and
		/// 29 entries). CAM_EXZOOM_155_DAT is not set here.
		/// </summary>
		static CamCtrlSW155()
		{
			CamCtrlSW155.IMAGE_ADJUST_155_TBL = new string[]
			{
				"WHITEBAL",
				"APERTURE",
				"SENSITIVITY",
				"BLC",
				"ALCELC",
				"MEGASD",
				"SHUTTER",
				"AGC",
				"DNR",
				"CHROMA",
				"PEDESTAL",
				"BW,",
				"DARKCOMP",
				"RVOL",
				"BVOL",
				"FACESD"
			};
			CamCtrlSW155.IMAGE_ADJUST_PARAM_155_TBL = new string[]
			{
				"whitebalance",
				"sharpness",
				"slowshutter",
				"blc",
				"alc_elc",
				"sd",
				"shutter",
				"agc",
				"dnr",
				"chroma",
				"pedestal",
				"black_white",
				"dark_revise",
				"rvol",
				"bvol",
				"sd_face"
			};
			CamCtrlSW155.IMAGE_ADJUST_155_TBL2 = new string[]
			{
				"CGI_IMAGE_ADJUST_MASKAREA"
			};
			// The parameter name already carries mask=set, so the finished pair reads
			// mask=set&maskarea= followed by the hex text.
			CamCtrlSW155.IMAGE_ADJUST_PARAM_155_TBL2 = new string[]
			{
				"mask=set&maskarea"
			};
			CamCtrlSW155.PRIVACYMODE_155_TBL = new string[]
			{
				"PRVULX1",
				"PRVULY1",
				"PRVBRX1",
				"PRVBRY1",
				"PRVULX2",
				"PRVULY2",
				"PRVBRX2",
				"PRVBRY2",
				"PRVMODE1",
				"PRVMODE2"
			};
			CamCtrlSW155.PRIVACYMODE_PARAM_155_TBL = new string[]
			{
				"area1_ulx",
				"area1_uly",
				"area1_brx",
				"area1_bry",
				"area2_ulx",
				"area2_uly",
				"area2_brx",
				"area2_bry",
				"zone1_display",
				"zone2_display"
			};
			// Each search takes the first occurrence anywhere in the text. A key that is a prefix
			// of another, such as VMDAREA of VMDAREA2 or VMDSENSE of VMDSENSE2, matches whichever
			// of the two appears first.
			CamCtrlSW155.VMDAREA_155_TBL = new string[]
			{
				"VMDULX1",
				"VMDULY1",
				"VMDBRX1",
				"VMDBRY1",
				"VMDULX2",
				"VMDULY2",
				"VMDBRX2",
				"VMDBRY2",
				"VMDULX3",
				"VMDULY3",
				"VMDBRX3",
				"VMDBRY3",
				"VMDULX4",
				"VMDULY4",
				"VMDBRX4",
				"VMDBRY4",
				"VMDAREA",
				"VMDAREA2",
				"VMDAREA3",
				"VMDAREA4",
				"VMDSTATUS1",
				"VMDSTATUS2",
				"VMDSTATUS3",
				"VMDSTATUS4",
				"VMDSENSE",
				"VMDSENSE2",
				"VMDSENSE3",
				"VMDSENSE4",
				"VMDLIGHTC"
			};
			CamCtrlSW155.VMDAREA_PARAM_155_TBL = new string[]
			{
				"area1_ulx",
				"area1_uly",
				"area1_brx",
				"area1_bry",
				"area2_ulx",
				"area2_uly",
				"area2_brx",
				"area2_bry",
				"area3_ulx",
				"area3_uly",
				"area3_brx",
				"area3_bry",
				"area4_ulx",
				"area4_uly",
				"area4_brx",
				"area4_bry",
				"area1_th",
				"area2_th",
				"area3_th",
				"area4_th",
				"area1_state",
				"area2_state",
				"area3_state",
				"area4_state",
				"area_sens",
				"area_sens2",
				"area_sens3",
				"area_sens4",
				"suspend_ld"
			};
		}

		public override int ModelNo
		{
			get
			{
				return 91;
			}
		}

		public CamCtrlSW155()
		{
		}

		/// <summary>
		/// Fills CAM_EXZOOM_155_DAT first, because CamEvrAddrSizeGet indexes that table and it is
		/// null until then.
		/// </summary>
		public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
		{
			CamEvrAddrSizeSet();
			return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, 2, bHttps);
		}

		/// <summary>
		/// Converts the settings text into requests and sends them one by one over a new
		/// ProtocolHttp built from the stored admin credentials and HTTP port. The first failing
		/// request stops the loop and returns main code 7069 with the protocol or HTTP status as
		/// detail. Requests already sent stay applied.
		/// </summary>
		public override int UploadSetdata1(IPAddress ipAddr, string strSetData, bool bHttps)
		{
			int nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			int[] iCGIhttpMethod = null;
			string[] strCGIName = null;
			string[] strCGIParm = null;
			AdminConsoleException acEx = null;
			string strCgiUrl = null;
			Exception sysEx = null;
			WebResult webResult = null;
			string strHttpRes = null;
			DateTime dtStart = DateTime.Now;
			try
			{
				nRet = Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
				if (!DeviceCtrl.IsSuccess(nRet))
				{
					throw new AdminConsoleException(nRet);
				}
				string strAdminPassword = m_strAdminPassword;
				string strAdminUserName = m_strAdminUserName;
				int nHttpPortNo = m_nHttpPortNo;
				ProtocolHttp protocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strAdminUserName, strAdminPassword);
				// For HTTPS the host is also given as the string ConvertIp builds from the address
				// bytes.
				if (bHttps)
				{
					protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}
				int nCgiCount = strCGIName.Length;
				for (int i = 0; i < nCgiCount; i++)
				{
					// Method code 1 hands the parameters to HttpPost. Any other code appends them
					// to the CGI path as a query string and uses HttpGet. Setdata1ParamToUpload in
					// this class queues only code 1.
					if (1 == iCGIhttpMethod[i])
					{
						int nHttpState = -1;
						strHttpRes = string.Empty;
						nRet = protocolHttp.HttpPost(strCGIName[i], string.Empty, strCGIParm[i], ref nHttpState, ref strHttpRes, bHttps);
						if (!protocolHttp.IsSuccess(nRet))
						{
							SharedInstance.AppLog.Write(string.Format(null, "CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", new object[]
							{
								protocolHttp.UriText,
								strCGIName[i],
								strCGIParm[i],
								nHttpState,
								strHttpRes,
								protocolHttp.LastOsError
							}));
							// The protocol result is kept as the detail part, so a caller can read
							// it back with DeviceCtrl.GetDllErrDetail.
							nRet = DeviceCtrl.MakeDllRetCode(7069, nRet);
							return nRet;
						}
					}
					else
					{
						strCgiUrl = string.Format("{0}?{1}", strCGIName[i], strCGIParm[i]);
						webResult = protocolHttp.HttpGet(strCgiUrl, ProtocolHttp.ResponseTypes.String, bHttps);
						if (!protocolHttp.IsSuccess(webResult.StatusCode))
						{
							SharedInstance.AppLog.Write(string.Format(null, "CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", new object[]
							{
								protocolHttp.UriText,
								strCGIName[i],
								strCGIParm[i],
								webResult.StatusCode,
								webResult.ResponseString,
								protocolHttp.LastOsError
							}));
							nRet = DeviceCtrl.MakeDllRetCode(7069, webResult.StatusCode);
							return nRet;
						}
					}
				}
				nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			}
			catch (AdminConsoleException e)
			{
				acEx = e;
				WriteAppLog(acEx);
				nRet = acEx.ErrorCode;
			}
			catch (Exception e)
			{
				sysEx = e;
				WriteAppLog(sysEx);
				nRet = DeviceCtrl.MakeDllRetCode(7069, 5002);
			}
			finally
			{
				// Runs on every exit, including the early returns inside the loop, so each call
				// writes one timing line.
				string strResult = DeviceCtrl.IsSuccess(nRet) ? "OK" : "NG";
				TimeSpan timeSpan = DateTime.Now - dtStart;
				Debug.WriteLine(string.Format("【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}", timeSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
			}
			return nRet;
		}

		/// <summary>
		/// Downloads one file from the camera over FTP into strWinSavePath, named
		/// strWinSaveFileName plus ".dat". When camNwInfo is null, it fetches the network info
		/// first. If FTP is then not reachable, it opens the FTP port over HTTP for this call and
		/// closes it again in finally.
		/// </summary>
		protected override int GetFTPInfo(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, CamNetworkInfo camNwInfo, bool bHttps)
		{
			int nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			int[] iIgnoreErrCodes = null;
			AdminConsoleException acEx = null;
			Exception sysEx = null;
			ProtocolFtpExt protocolFtpExt = null;
			LogInfoFtp logInfoFtp = null;
			bool bLoadedNwInfo = false;
			string strAdminPassword = m_strAdminPassword;
			string strAdminUserName = m_strAdminUserName;
			int nHttpPortNo = m_nHttpPortNo;
			ProtocolHttp protocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strAdminUserName, strAdminPassword);
			if (bHttps)
			{
				protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
			}
			DateTime dtStart = DateTime.Now;
			try
			{
				logInfoFtp = new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:\\", ".", "system.cfg", "C_Drive");
				// Only the folder download takes this list; the file branch below checks 550
				// inline.
				iIgnoreErrCodes = new int[]
				{
					550
				};
				if (!Directory.Exists(strWinSavePath))
				{
					Directory.CreateDirectory(strWinSavePath);
				}
				// bLoadedNwInfo records that this call, not the caller, looked up the network
				// info. The finally block then closes the FTP port only in that case.
				if (camNwInfo == null)
				{
					bLoadedNwInfo = true;
					camNwInfo = new CamNetworkInfo();
					nRet = camNwInfo.DownloadNetworkInfo(protocolHttp, bHttps);
					if (!DeviceCtrl.IsSuccess(nRet))
					{
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, nRet));
					}
					if (!camNwInfo.CanAccessFtp)
					{
						nRet = OpenPort(DeviceCtrl.UriSchemes.Ftp, protocolHttp, string.Empty, bHttps);
						if (!DeviceCtrl.IsSuccess(nRet))
						{
							throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, nRet));
						}
					}
				}
				string strAdminPassword2 = m_strAdminPassword;
				string strAdminUserName2 = m_strAdminUserName;
				int nFtpPortNo = m_nFtpPortNo;
				protocolFtpExt = new ProtocolFtpExt(ipAddr, nFtpPortNo, strAdminUserName2, strAdminPassword2);
				nRet = protocolFtpExt.Connect();
				if (!protocolFtpExt.IsSuccess(nRet))
				{
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, nRet));
				}
				// An empty name or "." means staying in the login folder.
				if (!string.IsNullOrEmpty(logInfoFtp.DriveName) && "." != logInfoFtp.DriveName)
				{
					nRet = protocolFtpExt.ChangeDirectory(logInfoFtp.DriveName);
					if (!protocolFtpExt.IsSuccess(nRet))
					{
						// A 550 on the drive change keeps the session and the download runs in
						// the current folder. Other failures abort the call.
						if (550 != nRet)
						{
							throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, nRet));
						}
					}
				}
				// The LogInfoFtp built above is a file unit, so the file branch runs. The folder
				// branch keeps the same 550 tolerance.
				if (LogInfoFtp.UnitTypes.Folder == logInfoFtp.UnitType)
				{
					nRet = DownloadFtpFolder(protocolFtpExt, logInfoFtp.FolderName, Path.Combine(strWinSavePath, logInfoFtp.SaveFolderName), iIgnoreErrCodes);
					if (!DeviceCtrl.IsSuccess(nRet) && 550 != DeviceCtrl.GetDllErrDetail(nRet))
					{
						throw new AdminConsoleException(nRet);
					}
				}
				else
				{
					string strFtpFilePath = string.Format("{0}", logInfoFtp.FileName);
					string strSaveFileName = string.Format("{0}.dat", strWinSaveFileName);
					nRet = protocolFtpExt.DownloadFile(strFtpFilePath, Path.Combine(strWinSavePath, strSaveFileName));
					// A detail of 550 counts as success, so the call returns OK even when the
					// camera reports no such file and nothing is saved.
					if (!protocolFtpExt.IsSuccess(nRet) && 550 != DeviceCtrl.GetDllErrDetail(nRet))
					{
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5010, nRet));
					}
				}
				protocolFtpExt.Disconnect();
				nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			}
			catch (AdminConsoleException e)
			{
				acEx = e;
				WriteAppLog(acEx);
				nRet = acEx.ErrorCode;
			}
			catch (Exception e)
			{
				sysEx = e;
				WriteAppLog(sysEx);
				nRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
			}
			finally
			{
				// Covers the exception paths, where the Disconnect inside the try block was
				// skipped.
				if (null != protocolFtpExt && protocolFtpExt.IsConnected)
				{
					protocolFtpExt.Disconnect();
				}
				if (bLoadedNwInfo && null != camNwInfo && !camNwInfo.CanAccessFtp && IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
				{
					int nCloseRet = ClosePort(DeviceCtrl.UriSchemes.Ftp, protocolHttp, string.Empty, bHttps);
					// A failed close replaces the result with main code 5012 even when the
					// download itself succeeded.
					if (!DeviceCtrl.IsSuccess(nCloseRet))
					{
						nRet = DeviceCtrl.MakeDllRetCode(5012, nCloseRet);
					}
				}
				string strResult = DeviceCtrl.IsSuccess(nRet) ? "OK" : "NG";
				TimeSpan timeSpan = DateTime.Now - dtStart;
				Debug.WriteLine(string.Format("【所要時間】FTPサーバー設定情報取得: {0}秒 IPv4Address:{1} 結果:{2}", timeSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
			}
			return nRet;
		}

		/// <summary>
		/// Asks the camera for its current mask area and appends it to resData as UTF-8 text, under
		/// the same key that Setdata1ParamToUpload searches for. resData must be non-null; a null
		/// array throws, and the general catch returns 5007/5002.
		/// </summary>
		protected override int GetSetdata_Mask(IPAddress ipAddr, ref byte[] resData, bool bHttps)
		{
			int nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			int nPos = 0;
			AdminConsoleException acEx = null;
			Exception sysEx = null;
			WebResult webResult = null;
			DateTime dtStart = DateTime.Now;
			try
			{
				webResult = null;
				string strAdminPassword = m_strAdminPassword;
				string strAdminUserName = m_strAdminUserName;
				int nHttpPortNo = m_nHttpPortNo;
				ProtocolHttp protocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strAdminUserName, strAdminPassword);
				if (bHttps)
				{
					protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}
				webResult = protocolHttp.HttpGet("/cgi-bin/image_adjust?mask=start", ProtocolHttp.ResponseTypes.String, bHttps);
				if (!protocolHttp.IsSuccess(webResult.StatusCode))
				{
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, webResult.StatusCode));
				}
				string responseString = string.Copy(webResult.ResponseString);
				Encoding utf8 = Encoding.UTF8;
				// The value starts right after the 14-character marker "var sMaskArea=" and runs
				// up to the next semicolon. For example, var sMaskArea=ABC; yields ABC.
				nPos = responseString.IndexOf("var sMaskArea=", 0);
				int startIndex = nPos + 14;
				int nLength = responseString.IndexOf(";", startIndex) - startIndex;
				string strMaskArea = responseString.Substring(startIndex, nLength);
				// No newline follows the appended value. If this text ends the data later given to
				// Setdata1ParamToUpload, that method finds no newline after the key and ends the
				// value at the next double quote instead.
				string strMaskData = "CGI_IMAGE_ADJUST_MASKAREA," + strMaskArea;
				byte[] maskBytes = new byte[utf8.GetByteCount(strMaskData)];
				maskBytes = utf8.GetBytes(strMaskData);
				// The old bytes come first and the mask text after them; resData is then replaced
				// by the longer array.
				byte[] mergedData = new byte[resData.Length + maskBytes.Length];
				for (int i = 0; i < resData.Length; i++)
				{
					mergedData[i] = resData[i];
				}
				for (int j = 0; j < maskBytes.Length; j++)
				{
					mergedData[resData.Length + j] = maskBytes[j];
				}
				resData = mergedData;
				nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			}
			catch (AdminConsoleException e)
			{
				acEx = e;
				WriteAppLog(acEx);
				nRet = acEx.ErrorCode;
			}
			catch (Exception e)
			{
				sysEx = e;
				WriteAppLog(sysEx);
				nRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
			}
			finally
			{
				string strResult = DeviceCtrl.IsSuccess(nRet) ? "OK" : "NG";
				TimeSpan timeSpan = DateTime.Now - dtStart;
				Debug.WriteLine(string.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}", timeSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
			}
			return nRet;
		}

		/// <summary>
		/// Only row 0 exists in CAM_EXZOOM_155_DAT, so a count of 1 or more returns false and
		/// leaves Addr and Size unchanged. The address is narrowed to short and the size to sbyte
		/// before SaCamStdafx2.__hex_box formats them. The third column is not read.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
		{
			if (GetCamEvrProcCnt < 1)
			{
				Addr = SaCamStdafx2.__hex_box((short)CamCtrlSW155.CAM_EXZOOM_155_DAT[GetCamEvrProcCnt, 0]);
				Size = SaCamStdafx2.__hex_box((sbyte)CamCtrlSW155.CAM_EXZOOM_155_DAT[GetCamEvrProcCnt, 1]);
				return true;
			}
			return false;
		}

		protected override void SetFTPInfo()
		{
			m_NewSetupFileName = "iprosetup.dat";
			m_SetupFolerName = "C:\\";
		}

		/// <summary>
		/// Reads one memory block through cam_evr and returns its address, size, data text and a
		/// block count of one through the ref arrays. It sends the request and sets
		/// m_GetCamEvrProcFlg only while m_GetCamEvrProcCnt is below 1. At 1 or more it clears the
		/// flag and returns OK without touching the arrays.
		/// </summary>
		protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
		{
			int nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			int nPos = 0;
			string strAddr = null;
			string strSize = null;
			AdminConsoleException acEx = null;
			Exception sysEx = null;
			WebResult webResult = null;
			string strCgi = null;
			DateTime dtStart = DateTime.Now;
			try
			{
				webResult = null;
				string strAdminPassword = m_strAdminPassword;
				string strAdminUserName = m_strAdminUserName;
				int nHttpPortNo = m_nHttpPortNo;
				ProtocolHttp protocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strAdminUserName, strAdminPassword);
				if (bHttps)
				{
					protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}
				if (m_GetCamEvrProcCnt >= 1)
				{
					m_GetCamEvrProcFlg = false;
					nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
				}
				else
				{
					m_GetCamEvrProcFlg = true;
					if (false == CamEvrAddrSizeGet(m_GetCamEvrProcCnt, ref strAddr, ref strSize))
					{
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, m_GetCamEvrProcCnt));
					}
					strCgi = string.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", strAddr, strSize);
					webResult = protocolHttp.HttpGet(strCgi, ProtocolHttp.ResponseTypes.String, bHttps);
					if (!protocolHttp.IsSuccess(webResult.StatusCode))
					{
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, webResult.StatusCode));
					}
					string responseString = string.Copy(webResult.ResponseString);
					Encoding utf8 = Encoding.UTF8;
					nPos = responseString.IndexOf("var sAddress", 0);
					int nStart = nPos + 16;
					// The address starts four characters past the 12-character marker and ends at
					// the next double quote. The markers must appear in the order sAddress, sSize,
					// sData, because each later search starts after the previous hit.
					int nAddrLength = responseString.IndexOf('"', nStart) - nStart;
					string strAddrHex = responseString.Substring(nStart, nAddrLength);
					// With AllowHexSpecifier, short.Parse accepts up to four hex digits and reads
					// 8000 to FFFF as negative; the ushort cast restores the unsigned value. More
					// digits overflow and end in the general catch with 7004/5002.
					ushort usAddr = (ushort)short.Parse(strAddrHex, NumberStyles.AllowHexSpecifier);
					byte[] addrBytes = BitConverter.GetBytes(usAddr);
					byte[] addrReversed = new byte[addrBytes.Length];
					// Reverses BitConverter's byte order, so on a little-endian machine the
					// address goes out high byte first: 1A2B becomes 1A then 2B.
					for (int i = 0; i < addrReversed.Length; i++)
					{
						addrReversed[i] = addrBytes[addrBytes.Length - 1 - i];
					}
					addData = addrReversed;
					nPos = responseString.IndexOf("var sSize", nPos + 1);
					nStart = nPos + 13;
					int nSizeLength = responseString.IndexOf('"', nStart) - nStart;
					string strSizeHex = responseString.Substring(nStart, nSizeLength);
					ushort usSize = (ushort)short.Parse(strSizeHex, NumberStyles.AllowHexSpecifier);
					// Unlike the address, the size keeps BitConverter's order: on a little-endian
					// machine 1A2B gives 2B then 1A.
					byte[] sizeBytes = BitConverter.GetBytes(usSize);
					sizeData = sizeBytes;
					nPos = responseString.IndexOf("var sData", nPos + 1);
					nStart = nPos + 13;
					int nDataLength = responseString.IndexOf('"', nStart) - nStart;
					// The data is kept as the UTF-8 bytes of the text between the quotes, not
					// parsed.
					string strData = responseString.Substring(nStart, nDataLength);
					byte[] dataBytes = new byte[utf8.GetByteCount(strData)];
					dataBytes = utf8.GetBytes(strData);
					resData = dataBytes;
					// numData is a fixed count of one block, in BitConverter byte order.
					ushort usNum = (ushort)short.Parse("1", NumberStyles.AllowHexSpecifier);
					byte[] numBytes = BitConverter.GetBytes(usNum);
					numData = numBytes;
					nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
				}
			}
			catch (AdminConsoleException e)
			{
				acEx = e;
				WriteAppLog(acEx);
				nRet = acEx.ErrorCode;
			}
			catch (Exception e)
			{
				sysEx = e;
				WriteAppLog(sysEx);
				nRet = DeviceCtrl.MakeDllRetCode(7004, 5002);
			}
			finally
			{
				string strResult = DeviceCtrl.IsSuccess(nRet) ? "OK" : "NG";
				TimeSpan timeSpan = DateTime.Now - dtStart;
				Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", timeSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
			}
			return nRet;
		}

		/// <summary>
		/// Scans strSetData for known keys and builds three parallel lists, one entry per request:
		/// method code, CGI path and parameter string. Groups follow in a fixed order: upsidedown,
		/// image adjust, mask, privacy mode, motion-detect areas. Each group is added only if at
		/// least one of its keys matched. The ref arrays are assigned only when some group was
		/// built; otherwise they keep what the caller passed.
		/// </summary>
		protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
		{
			int nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			int nValStart = 0;
			int nKeyPos = 0;
			int nValLen = 0;
			List<string> paramList = new List<string>();
			List<int> methodList = new List<int>();
			List<string> cgiNameList = new List<string>();
			List<string> cgiParmList = new List<string>();
			AdminConsoleException acEx = null;
			Exception sysEx = null;
			int nCgiGroupCount = 0;
			DateTime dtStart = DateTime.Now;
			try
			{
				nKeyPos = 0;
				nKeyPos = strSetData.IndexOf("UPSIDEDOWN", 0);
				if (nKeyPos >= 0)
				{
					// Most keys use this layout: skip the key plus two characters, and stop two
					// characters before the newline. For the line UPSIDEDOWN,"1" followed by CR
					// LF, nValStart lands on 1 and the length is 15-2-12 = 1.
					nValStart = nKeyPos + 12;
					nValLen = strSetData.IndexOf("\n", nValStart) + -2 - nValStart;
					string strUpsideDown = strSetData.Substring(nValStart, nValLen);
					nCgiGroupCount = 1;
					methodList.Add(1);
					cgiNameList.Add(string.Format("/cgi-bin/set_basic", new object[0]));
					cgiParmList.Add(string.Format("upsidedown={0}", strUpsideDown));
				}
				for (int i = 0; i < CamCtrlSW155.IMAGE_ADJUST_155_TBL.Length; i++)
				{
					nKeyPos = 0;
					nValStart = 0;
					nValLen = 0;
					// BW, counts only at the start of the text or right after a newline. Other
					// hits are skipped by moving one character on and searching again. Its value
					// starts one character past the key, since the comma is already part of the
					// key.
					if (CamCtrlSW155.IMAGE_ADJUST_155_TBL[i] == "BW,")
					{
						while (nKeyPos <= strSetData.Length)
						{
							nKeyPos = strSetData.IndexOf(CamCtrlSW155.IMAGE_ADJUST_155_TBL[i], nKeyPos);
							if (nKeyPos < 0)
							{
								break;
							}
							string strPrevChar = (0 == nKeyPos) ? "\n" : strSetData.Substring(nKeyPos - 1, 1);
							if ("\n" == strPrevChar)
							{
								nValStart = nKeyPos + CamCtrlSW155.IMAGE_ADJUST_155_TBL[i].Length + 1;
								nValLen = strSetData.IndexOf("\n", nValStart) + -2 - nValStart;
								string strBwValue = strSetData.Substring(nValStart, nValLen);
								paramList.Add(string.Format("{0}={1}", CamCtrlSW155.IMAGE_ADJUST_PARAM_155_TBL[i], strBwValue));
								break;
							}
							nKeyPos++;
						}
					}
					else
					{
						nKeyPos = strSetData.IndexOf(CamCtrlSW155.IMAGE_ADJUST_155_TBL[i], 0);
						if (nKeyPos >= 0)
						{
							nValStart = nKeyPos + CamCtrlSW155.IMAGE_ADJUST_155_TBL[i].Length + 2;
							nValLen = strSetData.IndexOf("\n", nValStart) + -2 - nValStart;
							// With no newline after the value the length goes negative; the value
							// then ends at the next double quote.
							if (nValLen < 0)
							{
								nValLen = strSetData.IndexOf("\"", nValStart) - nValStart;
							}
							string strAdjustValue = strSetData.Substring(nValStart, nValLen);
							paramList.Add(string.Format("{0}={1}", CamCtrlSW155.IMAGE_ADJUST_PARAM_155_TBL[i], strAdjustValue));
						}
					}
				}
				// Each image adjust group becomes three POSTs: get_camdetail with picture=detail,
				// then image_adjust twice with identical parameters.
				if (paramList.Count > 0)
				{
					nCgiGroupCount++;
					methodList.Add(1);
					cgiNameList.Add(string.Format("/cgi-bin/get_camdetail", new object[0]));
					cgiParmList.Add(string.Format("picture=detail", new object[0]));
					methodList.Add(1);
					cgiNameList.Add(string.Format("/cgi-bin/image_adjust", new object[0]));
					cgiParmList.Add(CombineCGIParms(paramList));
					methodList.Add(1);
					cgiNameList.Add(string.Format("/cgi-bin/image_adjust", new object[0]));
					cgiParmList.Add(CombineCGIParms(paramList));
					paramList.Clear();
				}
				for (int j = 0; j < CamCtrlSW155.IMAGE_ADJUST_155_TBL2.Length; j++)
				{
					nKeyPos = 0;
					nValStart = 0;
					nValLen = 0;
					if (CamCtrlSW155.IMAGE_ADJUST_155_TBL2[j] == "CGI_IMAGE_ADJUST_MASKAREA")
					{
						nKeyPos = strSetData.IndexOf(CamCtrlSW155.IMAGE_ADJUST_155_TBL2[j], 0);
						if (nKeyPos >= 0)
						{
							nValStart = nKeyPos + CamCtrlSW155.IMAGE_ADJUST_155_TBL2[j].Length + 2;
							nValLen = strSetData.IndexOf("\n", nValStart) + -2 - nValStart;
							if (nValLen < 0)
							{
								nValLen = strSetData.IndexOf("\"", nValStart) - nValStart;
							}
							string strMaskBits = strSetData.Substring(nValStart, nValLen);
							StringBuilder sbMask = new StringBuilder();
							// Exactly 48 characters form six bytes of eight characters each, the
							// first character being the top bit. For example, 10000001 gives 0x81,
							// written 81. A non-digit character adds nothing but still uses up a
							// bit position.
							if (strMaskBits.Length == 48)
							{
								int k = 0;
								while (k < strMaskBits.Length)
								{
									int nByteValue = 0;
									int nShift = 7;
									for (int l = 0; l < 8; l++)
									{
										string strBit = strMaskBits.Substring(l + k, 1);
										int nBitValue;
										if (true == int.TryParse(strBit, out nBitValue))
										{
											nByteValue = (nBitValue << nShift) + nByteValue;
										}
										nShift--;
									}
									// k++ together with k += 7 moves on to the next
									// eight-character group.
									k++;
									sbMask.Append(string.Format(null, "{0:x2}", nByteValue));
									k += 7;
								}
							}
							else
							{
								// Any other length sends twelve zero hex digits, the same length
								// as six encoded bytes.
								sbMask.Append("000000000000");
							}
							string strMaskHex = sbMask.ToString();
							strMaskHex = strMaskHex.ToUpper();
							paramList.Add(string.Format("{0}={1}", CamCtrlSW155.IMAGE_ADJUST_PARAM_155_TBL2[j], strMaskHex));
						}
					}
					else
					{
						// Entries other than the mask key are taken as plain text and upper-cased.
						nKeyPos = strSetData.IndexOf(CamCtrlSW155.IMAGE_ADJUST_155_TBL2[j], 0);
						if (nKeyPos >= 0)
						{
							nValStart = nKeyPos + CamCtrlSW155.IMAGE_ADJUST_155_TBL2[j].Length + 2;
							nValLen = strSetData.IndexOf("\n", nValStart) + -2 - nValStart;
							if (nValLen < 0)
							{
								nValLen = strSetData.IndexOf("\"", nValStart) - nValStart;
							}
							string strAdjustValue2 = strSetData.Substring(nValStart, nValLen);
							strAdjustValue2 = strAdjustValue2.ToUpper();
							paramList.Add(string.Format("{0}={1}", CamCtrlSW155.IMAGE_ADJUST_PARAM_155_TBL2[j], strAdjustValue2));
						}
					}
				}
				if (paramList.Count > 0)
				{
					nCgiGroupCount++;
					methodList.Add(1);
					cgiNameList.Add(string.Format("/cgi-bin/get_camdetail", new object[0]));
					cgiParmList.Add(string.Format("picture=detail", new object[0]));
					methodList.Add(1);
					cgiNameList.Add(string.Format("/cgi-bin/image_adjust", new object[0]));
					cgiParmList.Add(CombineCGIParms(paramList));
					methodList.Add(1);
					cgiNameList.Add(string.Format("/cgi-bin/image_adjust", new object[0]));
					cgiParmList.Add(CombineCGIParms(paramList));
					paramList.Clear();
				}
				for (int m = 0; m < CamCtrlSW155.PRIVACYMODE_155_TBL.Length; m++)
				{
					nKeyPos = 0;
					nValStart = 0;
					nValLen = 0;
					nKeyPos = strSetData.IndexOf(CamCtrlSW155.PRIVACYMODE_155_TBL[m], 0);
					if (nKeyPos >= 0)
					{
						nValStart = nKeyPos + CamCtrlSW155.PRIVACYMODE_155_TBL[m].Length + 2;
						// Privacy and motion-detect values have no double-quote fallback. A key
						// with no later newline gives a negative length, Substring throws, and the
						// general catch returns 5006/5002.
						nValLen = strSetData.IndexOf("\n", nValStart) + -2 - nValStart;
						string strPrivacyValue = strSetData.Substring(nValStart, nValLen);
						paramList.Add(string.Format("{0}={1}", CamCtrlSW155.PRIVACYMODE_PARAM_155_TBL[m], strPrivacyValue));
					}
				}
				if (paramList.Count > 0)
				{
					nCgiGroupCount++;
					methodList.Add(1);
					cgiNameList.Add(string.Format("/cgi-bin/privacymode", new object[0]));
					cgiParmList.Add(CombineCGIParms(paramList));
					paramList.Clear();
				}
				for (int n = 0; n < CamCtrlSW155.VMDAREA_155_TBL.Length; n++)
				{
					nKeyPos = 0;
					nValStart = 0;
					nValLen = 0;
					nKeyPos = strSetData.IndexOf(CamCtrlSW155.VMDAREA_155_TBL[n], 0);
					if (nKeyPos >= 0)
					{
						nValStart = nKeyPos + CamCtrlSW155.VMDAREA_155_TBL[n].Length + 2;
						nValLen = strSetData.IndexOf("\n", nValStart) + -2 - nValStart;
						// A zero length is widened to two characters starting at nValStart.
						nValLen = ((0 == nValLen) ? 2 : nValLen);
						string strVmdValue = strSetData.Substring(nValStart, nValLen);
						paramList.Add(string.Format("{0}={1}", CamCtrlSW155.VMDAREA_PARAM_155_TBL[n], strVmdValue));
					}
				}
				if (paramList.Count > 0)
				{
					nCgiGroupCount++;
					methodList.Add(1);
					cgiNameList.Add(string.Format("/cgi-bin/set_vmdarea", new object[0]));
					cgiParmList.Add(CombineCGIParms(paramList));
					paramList.Clear();
				}
				if (nCgiGroupCount > 0)
				{
					iCGIhttpMethod = methodList.ToArray();
					strCGIName = cgiNameList.ToArray();
					strCGIParm = cgiParmList.ToArray();
				}
				nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			}
			catch (AdminConsoleException e)
			{
				acEx = e;
				WriteAppLog(acEx);
				nRet = acEx.ErrorCode;
			}
			catch (Exception e)
			{
				sysEx = e;
				WriteAppLog(sysEx);
				nRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
			}
			finally
			{
				string strResult = DeviceCtrl.IsSuccess(nRet) ? "OK" : "NG";
				TimeSpan timeSpan = DateTime.Now - dtStart;
				Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", timeSpan.TotalSeconds, strResult));
			}
			return nRet;
		}

		/// <summary>
		/// Passes every argument unchanged to the base implementation.
		/// </summary>
		protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<int> iCGIhttpMethodList, List<string> strCGINameList, List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
		{
			return base.Setdata3ParamMergeFlgToUpload(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);
		}

		/// <summary>
		/// Rows of address, size and a third value; filled by CamEvrAddrSizeSet, not by the static
		/// constructor.
		/// </summary>
		protected static int[,] CAM_EXZOOM_155_DAT;

		/// <summary>
		/// Keys searched in the settings text; entry i is sent under the name at the same index of
		/// IMAGE_ADJUST_PARAM_155_TBL.
		/// </summary>
		protected static string[] IMAGE_ADJUST_155_TBL;

		protected static string[] IMAGE_ADJUST_PARAM_155_TBL;

		/// <summary>
		/// Mask key table, paired by index with IMAGE_ADJUST_PARAM_155_TBL2.
		/// </summary>
		protected static string[] IMAGE_ADJUST_155_TBL2;

		protected static string[] IMAGE_ADJUST_PARAM_155_TBL2;

		/// <summary>
		/// Privacy-zone keys, paired by index with PRIVACYMODE_PARAM_155_TBL; all matches go to
		/// /cgi-bin/privacymode in one request.
		/// </summary>
		protected static string[] PRIVACYMODE_155_TBL;

		protected static string[] PRIVACYMODE_PARAM_155_TBL;

		/// <summary>
		/// Motion-detect keys, paired by index with VMDAREA_PARAM_155_TBL and sent together to
		/// /cgi-bin/set_vmdarea.
		/// </summary>
		protected static string[] VMDAREA_155_TBL;

		protected static string[] VMDAREA_PARAM_155_TBL;
	}
}
