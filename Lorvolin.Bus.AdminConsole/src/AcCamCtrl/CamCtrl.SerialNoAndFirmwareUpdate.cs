/*
 * Drives a networked camera over HTTP or HTTPS through ProtocolHttp: writing blocks of camera
 * settings through the cam_evr CGI, reading a serial number out of the version-up page, and
 * running a firmware update. Results are returned as codes built by MakeDllRetCode from a main
 * number and a detail number. UploadCamEvr and UpdateFirmware catch exceptions and turn them into
 * such codes. UpdateFirmware picks which one or two files to send and in what order, and posts
 * each one to the upload CGI. It waits for a reboot after each file, checks that the version
 * changed, and for some models triggers an HTML reinitialisation followed by a second reboot wait.
 * The ExecutiveParallel lock is toggled around these waits and released in a finally block.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using ModelCamera = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.ModelCamera;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public partial class CamCtrl : DeviceCtrl
    {
        /// <summary>
        /// Sends one cam_evr write for each index from 0 to idataNum-1, taking strEEPROM, strByte
        /// and strCamEvr at the same index, so each array needs at least idataNum entries; the ref
        /// parameters are only read. If idataNum is zero or negative, no request is sent and the OK
        /// code is returned.
        /// </summary>
        public virtual int UploadCamEvr(IPAddress ipAddr,ref int idataNum,ref string[] strEEPROM,ref string[] strByte,ref string[] strCamEvr,[MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            var RetDll = 0;
            int     nHttpStatus  = 0;
            string  strResult    = null;
            string  strParam     = null;
            string  strUserName  = null;
            string  strpassword  = null;
            int     nHttpPortNo = 0;
            Exception expErr     = null;
            AdminConsoleException  objAcEx  = null;
            ProtocolHttp  objProtocolHttp  = null;
            // Taken before the try so that the finally block can log the total time on every path,
            // failures included.
            DateTime dtstart = DateTime.Now;
            DateTime dtend;
	        TimeSpan dtspan;
	        string sResult;

            try
            {
                //2013/10/02 ポート番号を外から取得するよう変更する。
                strpassword = m_strAdminPassword;
                strUserName = m_strAdminUserName;
                nHttpPortNo = m_nHttpPortNo;

                // Port and credentials come from the instance fields rather than from parameters,
                // so they must hold the intended values before this is called.
                objProtocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strUserName, strpassword);
                // For HTTPS the dotted address text is stored as HostAddressHttps, and bHttps is
                // also passed to every HttpPost below.
                if(bHttps)objProtocolHttp.HostAddressHttps =  ConvertIp.ToString(ipAddr.GetAddressBytes());


		        for(int cnt=0; cnt<idataNum; cnt++)
                { 
		           nHttpStatus=-1; 
		           strResult=string.Empty;
                   // Example: strEEPROM[0]="0010", strByte[0]="2", strCamEvr[0]="AB12" gives
                   // "mode=we&add=0010&size=2&data=AB12"; string.Format inserts the values as they
                   // are, with no encoding.
                   strParam = string.Format("mode=we&add={0}&size={1}&data={2}", strEEPROM[cnt], strByte[cnt], strCamEvr[cnt]);                                                                         

                   RetDll = objProtocolHttp.HttpPost(@"/cgi-bin/cam_evr", string.Empty, strParam, ref nHttpStatus, ref strResult,bHttps);                                                                               

			       if(objProtocolHttp.IsSuccess(RetDll)==false)
			       {
                       SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                                                      objProtocolHttp.UriText, @"/cgi-bin/cam_evr", strParam, nHttpStatus, strResult, objProtocolHttp.LastOsError));
				       // Stops at the first failed write; writes already accepted for earlier
				       // indexes stay on the camera. The returned code pairs 7007 with the raw
				       // post result.
				       return MakeDllRetCode(7007,RetDll);
			       }                                                                                                                                                               
		      }

			
		    // Reached only when every write in the loop succeeded.
		    RetDll = MakeDllRetCode(DLL_OK, DLL_OK);

	    //=========================================================================================
	    // 例外、例外処理                                                                          
	    //=========================================================================================
        }
        catch (AdminConsoleException ex)
        {
	        objAcEx = ex;
	        WriteAppLog(objAcEx);
	        // Both catch blocks log the exception and return the same 7007/5002 pair, so the
	        // caller cannot tell the two exception kinds apart by code.
	        RetDll = MakeDllRetCode(7007,5002);
        }
	    catch(Exception ex)
        {     
	        expErr =ex;
	        WriteAppLog(expErr);
	        RetDll = MakeDllRetCode(7007,5002);                                                              
	    }   
        finally
        {
	        // Also runs on the early return from the loop. On that path RetDll still holds the raw
	        // HttpPost result, not the 7007 code that is returned, and that raw value is what gets
	        // judged here.
	        if(true == IsSuccess(RetDll))
		        sResult="OK";
	        else
                sResult = "NG";

            dtend = DateTime.Now;
	        dtspan = dtend - dtstart;
            // The elapsed time goes only to debug output, not to the application log.
            Debug.WriteLine(string.Format("【所要時間】カメラ部設定アップロード: {0}秒 IPv4Address:{1} 結果:{2}",
		        dtspan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), sResult));
        }

        return RetDll;
    }


        public virtual int UploadFTPInfo(IPAddress ipAddr, byte[] getsyscfgData, string[] strFileDataAll, CamNetworkInfo camNwInfo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Returns the fixed 5006/5017 pair without sending any request; because the method is
            // virtual, a derived controller can replace it.
            return MakeDllRetCode(5006, 5017);
        }

        /// <summary>
        /// Act推奨
        /// </summary>
        public virtual int UploadSetdata3(IPAddress ipAddr,string strSetData,CamNetworkInfo camNwInfo,long mergeFlg, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Same fixed 5006/5017 pair with no request made; the arguments do not affect the
            // result.
            return MakeDllRetCode(5006, 5017);
        }

        /// <summary>
        /// Serial No取得 
        /// </summary>
        public virtual int GetSerialNo(IPAddress ipAddr, int httpPortNo, string userName, string password, ref string serialNo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // serialNo is cleared first, so it is empty on every failure path. A null address
            // returns a bare 9, not a MakeDllRetCode value.
            serialNo = string.Empty;
            if (ipAddr == null)
                return 9;

            WebResult webRes;
            var objWeb = new ProtocolHttp(ipAddr, httpPortNo, userName, password);
            const string cSearchKeyWordSoft = "sSiri = ";
            const string cSearchKeyWordSeri = "sSeri = ";

            if (bHttps) objWeb.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            // Fetches the version-up page with headers and body; the serial number is then cut out
            // of ResponseString by GetKeywordString.
            webRes = objWeb.HttpGet("/admin/setup_verup.html", ProtocolHttp.ResponseTypes.HeaderBodyAll, bHttps);
            if (objWeb.IsSuccess(webRes.StatusCode))
            {
                //2012/02/08バージョン番号取得キー文字列を分離
                string stKeyWord = cSearchKeyWordSoft;
                var sRes = GetKeywordString(stKeyWord, webRes.ResponseString);
                serialNo = sRes;
                // If the first key found nothing, try the second key.
                if (string.IsNullOrEmpty(sRes))
                {
                    stKeyWord = cSearchKeyWordSeri;
                    serialNo = GetKeywordString(stKeyWord, webRes.ResponseString);
                }
                // Success is reported even when neither key was found, so an OK code can come back
                // with an empty serialNo.
                return MakeDllRetCode(DLL_OK, DLL_OK);
            }
            // On failure the detail part of the code is the HTTP status of the page request.
            return MakeDllRetCode(5018, webRes.StatusCode);
        }
        /// <summary>
        /// Same steps and keys as GetSerialNo, but the page is requested through HttpGetDigest.
        /// bHttps only sets HostAddressHttps and is not passed to the request. This method is not
        /// virtual.
        /// </summary>
        public int GetSerialNoDigest(IPAddress ipAddr, int httpPortNo, string userName, string password, ref string serialNo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            serialNo = string.Empty;
            if (ipAddr == null)
                return 9;

            WebResult webRes;
            var objWeb = new ProtocolHttp(ipAddr, httpPortNo, userName, password);
            const string cSearchKeyWordSoft = "sSiri = ";
            const string cSearchKeyWordSeri = "sSeri = ";

            if (bHttps) objWeb.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            webRes = objWeb.HttpGetDigest("/admin/setup_verup.html", ProtocolHttp.ResponseTypes.HeaderBodyAll);
            if (objWeb.IsSuccess(webRes.StatusCode))
            {
                //2012/02/08バージョン番号取得キー文字列を分離
                string stKeyWord = cSearchKeyWordSoft;
                var sRes = GetKeywordString(stKeyWord, webRes.ResponseString);
                serialNo = sRes;
                if (string.IsNullOrEmpty(sRes))
                {
                    stKeyWord = cSearchKeyWordSeri;
                    serialNo = GetKeywordString(stKeyWord, webRes.ResponseString);
                }
                return MakeDllRetCode(DLL_OK, DLL_OK);
            }
            return MakeDllRetCode(5018, webRes.StatusCode);
        }
        /// <summary>
        /// Basic-authentication twin of GetSerialNoDigest: same page, keys and return codes, using
        /// HttpGetBasic.
        /// </summary>
        public int GetSerialNoBasic(IPAddress ipAddr, int httpPortNo, string userName, string password, ref string serialNo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            serialNo = string.Empty;
            if (ipAddr == null)
                return 9;

            WebResult webRes;
            var objWeb = new ProtocolHttp(ipAddr, httpPortNo, userName, password);
            const string cSearchKeyWordSoft = "sSiri = ";
            const string cSearchKeyWordSeri = "sSeri = ";

            if (bHttps) objWeb.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            webRes = objWeb.HttpGetBasic("/admin/setup_verup.html", ProtocolHttp.ResponseTypes.HeaderBodyAll);
            if (objWeb.IsSuccess(webRes.StatusCode))
            {
                //2012/02/08バージョン番号取得キー文字列を分離
                string stKeyWord = cSearchKeyWordSoft;
                var sRes = GetKeywordString(stKeyWord, webRes.ResponseString);
                serialNo = sRes;
                if (string.IsNullOrEmpty(sRes))
                {
                    stKeyWord = cSearchKeyWordSeri;
                    serialNo = GetKeywordString(stKeyWord, webRes.ResponseString);
                }
                return MakeDllRetCode(DLL_OK, DLL_OK);
            }
            return MakeDllRetCode(5018, webRes.StatusCode);
        }

        /// <param name="strCurFirmVer"> firmware version.</param>
        public virtual int UpdateFirmware(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strCurFirmVer, string strFirmDataFile, string strBinDataFile, string modelName, [MarshalAs(UnmanagedType.U1)] bool bHttps, [MarshalAs(UnmanagedType.U1)] bool bAuth)
        {   
            // Returns the DLL code of the first failing step, the version-check code when its
            // detail is 5020, or OK. Note that extBin holds the extension of strFirmDataFile and
            // extImg that of strBinDataFile.
            int nRetDll = 0;
            // Upload order table. By default the firm file is first and the bin file second, but
            // only the first entry is sent unless updateFileNum becomes 2.
            string[] strFileTbl = new string[2];     
            strFileTbl[0] = strFirmDataFile;
            strFileTbl[1] = strBinDataFile;
            var extBin = Path.GetExtension(strFirmDataFile);
            var extImg = Path.GetExtension(strBinDataFile);
            
            //2013/10/23 timeout対応 
            int updateFileNum =1;
            // The order and count are reconsidered only when a bin file path is given and the file
            // exists; otherwise the firm file is sent alone.
            if (!string.IsNullOrEmpty(strBinDataFile) && true == File.Exists(strBinDataFile))
            {
                ResultCheckFirmwareFileName result = null;
                ResultCheckFirmwareFileName resultImg = null;
                var fileBin = new VersionUpFile(strBinDataFile);
                var fileImg = new VersionUpFile(strFirmDataFile);
                // result describes the bin file and resultImg the firm file; both are checked as
                // System-type version-up files.
                fileBin.CheckValidFormatVersionUpFile(VersionUpFile.VersionUpFileType.System, ref result);
                fileImg.CheckValidFormatVersionUpFile(VersionUpFile.VersionUpFileType.System, ref resultImg);

                if (0 == string.Compare(extBin, ".img", true) && 0 == string.Compare(extImg, ".img", true))
                {
                    // Only the first four characters of the bin file's version take part in the
                    // string comparison below, e.g. "1.40xx" becomes "1.40".
                    string bufBinVer = result.Version.Substring(0, 4);
                    // These are string comparisons, not numeric ones. Example: ModelNo 100 with
                    // current version "1.20" matches, because "1.20" sorts before "1.30".
                    if ((97 <= ModelNo && ModelNo <= 104) && 0 > strCurFirmVer.CompareTo("1.30")
                    || (116 <= ModelNo && ModelNo <= 118) && 0 > strCurFirmVer.CompareTo("1.04"))
                    {
                        // Continuing the example, "1.20" sorts before "1.40", so the bin file goes
                        // first and the firm file second. If the current version is not older, the
                        // firm file is sent alone.
                        if (0 > strCurFirmVer.CompareTo(bufBinVer))
                        {
                            //img->bin
                            strFileTbl[0] = strBinDataFile;
                            strFileTbl[1] = strFirmDataFile;
                            updateFileNum = 2;
                        }
                    }
                    else if (FirmUploadTwoStepModel(modelName))
                    {
                        int bufImgVerMajor = 0;
                        int bufImgVerMinor = 0;
                        int bufBinVerMajor = 0;
                        int bufBinVerMinor = 0;
                        int curFirmVerMajor = 0;
                        int curFirmVerMinor = 0;

                        // SplitVersion fills the major and minor numbers from each version string,
                        // so the following tests compare integers.
                        SplitVersion(resultImg.Version, ref bufImgVerMajor, ref bufImgVerMinor);
                        SplitVersion(result.Version, ref bufBinVerMajor, ref bufBinVerMinor);
                        SplitVersion(strCurFirmVer, ref curFirmVerMajor, ref curFirmVerMinor);

                        // Example: firm file 9.99, current 1.50 and bin file 2.00 send the firm
                        // file, then the bin file. With current 2.10, only the bin file is sent. A
                        // firm file that is not 9.99 is sent alone.
                        if (bufImgVerMajor == 9 && bufImgVerMinor == 99)
                        {
                            if (curFirmVerMajor < 2 &&
                                curFirmVerMinor >= 0 &&
                                bufBinVerMajor >= 2 &&
                                bufBinVerMinor >= 0)
                            {
                                //9.99->2.0 or later
                                //img->bin
                                strFileTbl[0] = strFirmDataFile;
                                strFileTbl[1] = strBinDataFile;
                                updateFileNum = 2;
                            }
                            else
                            {
                                //bin->- 
                                strFileTbl[0] = strBinDataFile;
                                // The empty second slot is never read, because updateFileNum stays
                                // 1.
                                strFileTbl[1] = string.Empty;
                            }
                        }
                        else
                        {
                            // img->-
                            strFileTbl[0] = strFirmDataFile;
                            strFileTbl[1] = string.Empty;
                        }
                    }
                }
                else if (0 == string.Compare(extBin, ".img", true))
                {
                    // A firm .img paired with a .bin sends both, firm file first. Any other
                    // pairing of extensions keeps a single upload.
                    updateFileNum = 0 == string.Compare(extImg, ".bin", true) ?  2: updateFileNum;
                }
            }
            //  ここから本文
            var dtstart = DateTime.Now;
            AdminConsoleException objAcEx = null;
            Exception expErr = null;
            // objAcHttp and objAcProtocolHttp refer to the same instance, so timeouts and retry
            // settings made through either one apply to both.
            var objAcProtocolHttp = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
            var objAcHttp = objAcProtocolHttp;
            var strip = ConvertIp.ToString(iPAddr.GetAddressBytes());
            try
            {
                if (true == bHttps)
                {
                    objAcHttp = objAcProtocolHttp;
                    objAcProtocolHttp.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                }

                int nCamResCode = -1;
                int nResposeCode = -1;
                string szResponseString = string.Empty;
                int retryCnt = 0;
                TimeSpan ts;
                DateTime dt;
                for (int cntFile = 0; cntFile <   updateFileNum; cntFile++)
                {
                    //FirmVer更新処理がなぜ先なのかわからないが,timeout=60だと更新(バイナリ送信)できないためここで調整
                    var nTimeout = CalculateVersionUpSendTimeout(strFileTbl[cntFile]);
                    objAcHttp.TimeoutSend = nTimeout;
                    objAcHttp.TimeoutRecv = objAcHttp.TimeoutSend;
                    //				
		            // 2012/04/08	ファーム更新用パケット作成			
                    var lstPostContent = new System.Collections.Generic.List<HttpContent>();
                    SharedInstance.AppLog.Write(
                        string.Format("IP:{0} Now Sending... new firmware data! Send timeout:{1}", strip, nTimeout));
                
                    // The "pics" part carries only the file name; HttpPostUploadS2 gets the full
                    // path separately as its third argument.
                    lstPostContent.Add(new HttpContent(ProtocolHttp.ContentType.File, "pics",
                        Path.GetFileName(strFileTbl[cntFile])));
                    // The "initial" field is 1 when DeviceCtrl.InitialVersionUP is set and 0
                    // otherwise.
                    if (DeviceCtrl.InitialVersionUP == false)
                    {
                        lstPostContent.Add(new HttpContent(ProtocolHttp.ContentType.Text, "initial", 0));
                    }
                    else
                    {
                        lstPostContent.Add(new HttpContent(ProtocolHttp.ContentType.Text, "initial", 1));
                    }
                    var extensions = Path.GetExtension(strFileTbl[cntFile]);

                    // The extension of the file in the current slot picks the path: .bin files
                    // retry on HTTP 500, while others get one attempt and fail with 7061.
                    if (0 == string.Compare(extensions, ".bin", true, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        // This Randomnum field is added only for .bin uploads.
                        lstPostContent.Add(new HttpContent(ProtocolHttp.ContentType.Text, "Randomnum", "9999999999999999"));
                        // retryCnt is declared outside the file loop and never reset, so all bin
                        // uploads in one call share five attempts; if all five fail with HTTP 500,
                        // 7060 is thrown after the loop and the reboot wait does not run.
                        while(retryCnt < 5)
                        {
                            retryCnt += 1;
                            // Example: the first attempt returns HTTP 500, the code sleeps 60 s,
                            // and a successful second attempt breaks out. Any other failure status
                            // throws 7060 at once.
                            nCamResCode = objAcHttp.HttpPostUploadS2(@"/cgi-bin/upload", new ReadOnlyCollection<HttpContent>(lstPostContent), strFileTbl[cntFile], ref nResposeCode, ref szResponseString, bAuth);
                            if (true == objAcHttp.IsSuccess(nCamResCode))
                            {
                                break;
                            }
                            else if(500 == nResposeCode)
                            {
                                // it takes a little bit more when electric supply is so equilibrio especially in under power power supply
                                System.Threading.Thread.Sleep(60000);
                            }
                            else
                            {
                                SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}",
                                    objAcHttp.UriText, @"upload", nResposeCode, szResponseString, objAcProtocolHttp.LastOsError));
                                throw new AdminConsoleException(
                              MakeDllRetCode(7060, nResposeCode));
                            }
                        }
                        // Reached after five attempts that all returned 500, or after earlier
                        // files used up the shared attempts.
                        if (false == objAcHttp.IsSuccess(nCamResCode))
                        {
                            SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}",
                                objAcHttp.UriText, @"upload", nResposeCode, szResponseString, objAcProtocolHttp.LastOsError));
                            throw new AdminConsoleException(MakeDllRetCode(7060, nResposeCode));
                        }
                    }
                    else
                    {
                        nCamResCode = objAcHttp.HttpPostUploadS2(@"/cgi-bin/upload", new ReadOnlyCollection<HttpContent>(lstPostContent), strFileTbl[cntFile], ref nResposeCode, ref szResponseString, bAuth);
                        if (false == objAcHttp.IsSuccess(nCamResCode))
                        {
                            SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}",
                                    objAcHttp.UriText, @"upload", nResposeCode, szResponseString, objAcProtocolHttp.LastOsError));
                            // A failure of a non-.bin upload uses main code 7061, with the HTTP
                            // response code as detail.
                            throw new AdminConsoleException(MakeDllRetCode(7061, nResposeCode));
                        }
                    }
                #region debug
                    // For a second file this span also covers the previous file's reboot waits,
                    // because dtstart is reset only just before the sleep below.
                    ts = DateTime.Now - dtstart;
                    dt = DateTime.Now;
                    SharedInstance.AppLog.Write(
                        string.Format("{0} IP:{1} ファームウェアファイル送信所要時間:{2}   Now waiting for reboot...",
                            dt.ToString(), strip, ts.ToString()));
                    // The ExecutiveParallel lock is released during the reboot wait and taken
                    // again only after every file has been sent.
                    Lock(LockKids.ExecutiveParallel, false);
                    dtstart = DateTime.Now;
                    System.Threading.Thread.Sleep(60*1000);

                    int cnt = 0;

                    // Models for which IsModelUniphierS returns 0 wait two minutes before the
                    // reboot check; others wait one.
                    cnt = DeviceInfoBasic.IsModelUniphierS((ModelCamera)ModelNo);
                    if (cnt == 0)
                    {
                        System.Threading.Thread.Sleep(60 * 1000);
                    }

                    // ChkBoxPing picks the ping-based wait. Otherwise WaitForRebootNotPing gets
                    // 1,200,000 ms (20 minutes) and 60,000 ms.
                    if (ChkBoxPing == true)
                    {
                        nRetDll = WaitForEndofUpdateFirmware(iPAddr, nHttpPortNo, strUserName, strPassword, bHttps);
                    }
                    else
                    {
                        nRetDll = WaitForRebootNotPing(iPAddr, nHttpPortNo, strUserName, strPassword, 20 * 60 * 1000, 60 * 1000, bHttps);
                    }
                    if (DeviceCtrl.IsSuccess(nRetDll) == false)
                    {                           
                        // Returning here skips the version check; the finally block still runs.
                        return nRetDll;
                    }

                    // Extra settle time applies only to two-file updates: an .img followed by a
                    // .bin waits 3 minutes after the .img, and two .img files wait 30 s after each
                    // one.
                    if (2 == updateFileNum)
                    {
                        if (0 == string.Compare(extensions, ".img", true, System.Globalization.CultureInfo.CurrentCulture) && 0 == string.Compare(extImg, ".bin", true, System.Globalization.CultureInfo.CurrentCulture))
                        {
                            System.Threading.Thread.Sleep(3 * 60 * 1000);    
                        }
                        else if (0 == string.Compare(extensions, ".img", true, System.Globalization.CultureInfo.CurrentCulture) && 0 == string.Compare(extImg, ".img", true, System.Globalization.CultureInfo.CurrentCulture))
                        {
                            System.Threading.Thread.Sleep(30 * 1000);
                        }
                    }
                }
                ts = DateTime.Now - dtstart;
                dt = DateTime.Now;
                SharedInstance.AppLog.Write(string.Format("{0} IP:{1} ファーム更新に伴う、カメラの自発的再起動待ち所要時間:{2}", dt.ToString(), strip, ts.ToString()));
                // The lock is taken again before the version check, and held until the unlock
                // inside the HTML step or the finally block.
                Lock(LockKids.ExecutiveParallel, true);
                #endregion

                #region Version会合!
                var checking = DateTime.Now;
                dtstart = checking;
                // A failure whose detail is 5020 does not throw. It is kept and becomes the
                // method's result at the end.
                int nRetChkVer = CheckChangedFirmwareVersion(iPAddr, nHttpPortNo, strUserName, strPassword, strCurFirmVer, modelName, bHttps);
                if (DeviceCtrl.IsSuccess(nRetChkVer) == false &&
                        5020 != GetDllErrDetail(nRetChkVer))
                {
                        throw new AdminConsoleException(nRetChkVer);
                }
                ts = DateTime.Now - checking;
                dt = DateTime.Now;
                Debug.WriteLine(string.Format("{0} IP:{1} カメラバージョン変更確認所要時間:{2}", dt.ToString(), strip, ts.ToString()));
                #endregion

                #region InitialHTML更新
                // make sure that below process is always done.
                objAcHttp.RetryCnt = 3;
                // These retry settings stay on the shared instance for every later request,
                // including the HTML reinitialisation.
                objAcHttp.RetryInterval =5000;

                dtstart = DateTime.Now;
                checking = dtstart;
                // Only models for which IsModelUniphierS returns 0 get the HTML reinitialisation
                // and the second reboot wait.
                if (DeviceInfoBasic.IsModelUniphierS((ModelCamera)ModelNo) == 0)
                {
                    objAcHttp.TimeoutSend = 60*1000;
                    objAcHttp.TimeoutRecv = objAcHttp.TimeoutSend;
                    nCamResCode = objAcHttp.HttpGet(@"/cgi-bin/initial?cmd=html", ref nResposeCode, ref szResponseString, bAuth);
                    if (objAcHttp.IsSuccess(nCamResCode) == false)
                    {
                        SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}",
                                objAcHttp.UriText, @"initial?cmd=html", nResposeCode, szResponseString, objAcHttp.LastOsError));
                        // The detail here is nCamResCode, not the HTTP status.
                        throw new AdminConsoleException(MakeDllRetCode(7039, nCamResCode));
                    }
                    ts = DateTime.Now - checking;
                    dt = DateTime.Now;
                    Debug.WriteLine(string.Format("{0} IP:{1} カメラHTML初期化所要時間:{2}", dt.ToString(), strip, ts.ToString()));
                    Lock(LockKids.ExecutiveParallel, false);

                    checking = DateTime.Now;
                    dtstart = checking;
                    long checkWaitTimeout = 20 * 60 * 1000;
                    long checkWaitWebSres = 30 * 1000;
                    // Waits for the reboot caused by the HTML reinitialisation, with 20 minutes as
                    // the limit and 30 s passed as the second timing argument.
                    nRetDll = WaitForReboot(iPAddr, nHttpPortNo, strUserName, strPassword, checkWaitTimeout, checkWaitWebSres, bHttps);
                    if (DeviceCtrl.IsSuccess(nRetDll) == false)
                    {
                        return nRetDll;
                    }
                    ts = DateTime.Now - checking;
                    dt = DateTime.Now;
                    Debug.WriteLine(string.Format("{0} IP:{1} カメラHTML初期化後の再起動所要時間:{2}", dt.ToString(), strip, ts.ToString()));
                }
                #endregion
                // The method reports OK or the tolerated 5020 version result. Every other failure
                // has already thrown or returned.
                if (5020 == GetDllErrDetail(nRetChkVer))
                {
		            nRetDll = nRetChkVer;
                }
                else
                {
                    nRetDll = MakeDllRetCode(DLL_OK, DLL_OK);
                }
            }
            catch (AdminConsoleException ex)
            {
                objAcEx = ex;
                // The code built where the exception was thrown is returned unchanged; any other
                // exception maps to 5005/5002.
                nRetDll = objAcEx.ErrorCode;
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateFirmError:{1}", strip, objAcEx.ToString()));
                SharedInstance.AppLog.Write((objAcEx.ToString()));
            }
            catch (Exception ex)
            {
                expErr = ex;
                nRetDll = MakeDllRetCode(5005, 5002);
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateFirmError:{1}", strip, expErr.ToString()));
                SharedInstance.AppLog.Write((expErr.ToString()));
            }
            finally
            {
                // Runs after early returns and exceptions too, and releases the lock whenever
                // m_LockExecutiveParallel is true.
                if (m_LockExecutiveParallel == true)
                {
                    //LOCK解除
                    Lock(LockKids.ExecutiveParallel, false);
                }
            }
            return nRetDll;
        }
    }
}
