/*
 * Downloads a camera's setup data to the PC and packs it into a PCS file under the chosen save
 * folder and file name. DownloadSetupFile_Multi validates the save folder and address, then runs
 * the steps in a fixed order, each returning a DLL return code: fetch setdata over HTTP, read
 * network info, switch the camera's FTP server on around GetFTPInfo when direct FTP access is not
 * allowed, check for an SD change, then fetch mask data and the motion event records. The
 * collected data goes to a versioned PCS writer, a copy of setdata is saved for screen comparison,
 * and the leftover .dat file is deleted. The HTTP helpers share the instance's admin credentials
 * and HTTP port, log their elapsed time, and turn exceptions into return codes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.IO;
using System.Web;
using System.Diagnostics;
using System.Text;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcForms;



namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ操作
    /// </summary>
    public partial class CamCtrl : DeviceCtrl
    {
        /// <summary>
        /// ダウンロード・保存
        /// </summary>
        protected int DownloadSetupFile_Multi(
            IPAddress ipAddr
            ,string strWinSavePath
            ,string strWinSaveFileName
            ,[MarshalAs(UnmanagedType.U1)] bool bKeepOpenFtpPort
            ,int intSetVer
            ,[MarshalAs(UnmanagedType.U1)] bool bHttps
            )
        {
            // Any step that fails returns its own code at once; the later steps and the .dat
            // cleanup are then skipped.
            int nRet = -1;
            try
            {
                byte[] resSetdata = null;
                // Each motion event round below can add one entry to each list, so index n in
                // every list is meant to hold data from the same round.
                ArrayList numDataList = null;
                ArrayList addDataList = null;
                ArrayList sizeDataList = null;
                ArrayList resCamEvrList = null;


                byte[] numData = null;
                byte[] resCamEvr = null;
                byte[] sizeData = null;
                byte[] addData = null;
                byte[] mbSetdata = null;

                CamNetworkInfo camNetworkInfo = null;


                resCamEvrList   = new ArrayList();
                sizeDataList    = new ArrayList();
                addDataList     = new ArrayList();
                numDataList = new ArrayList();


                // The save folder must be non-empty and already exist; nothing here creates it,
                // apart from the ViewingData subfolder later on.
                if (true == string.IsNullOrEmpty(strWinSavePath))
                {
                    throw new AdminConsoleException(MakeDllRetCode(ERR.COMMON_PARAM, ERL.ARGUMENT));
                }

                if (!Directory.Exists(strWinSavePath))
                {
                    //指定フォルダ存在チェック
                    throw new AdminConsoleException(MakeDllRetCode(ERR.COMMON_PARAM, ERL.ARGUMENT));
                }


                if (null == ipAddr)
                {
                    throw new AdminConsoleException(MakeDllRetCode(ERR.COMMON_PARAM, ERL.ARGUMENT));
                }
                else
                {
                    // IPv4 addresses must pass CheckParam.IpValid. IPv6 addresses are accepted
                    // without further checks, and any other address family is rejected.
                    if (AddressFamily.InterNetwork == ipAddr.AddressFamily)
                    {
                        if (0 != CheckParam.IpValid((int)ipAddr.Address, 0, 0, 1))
                        {
                            throw new AdminConsoleException(MakeDllRetCode(ERR.COMMON_PARAM, ERL.ARGUMENT));
                        }
                    }
                    else if (AddressFamily.InterNetworkV6 == ipAddr.AddressFamily)
                    {
                    }
                    else
                    {
                        // IPv4 or IPv6 以外
                        throw new AdminConsoleException(MakeDllRetCode(ERR.COMMON_PARAM, ERL.ARGUMENT));
                    }
                }

                // The address is stored on the instance before any camera request, so the
                // overridable steps called later in this flow can read it from the field.
                m_IPAddress = ipAddr;

                //[setdata]の取得
                nRet = GetSetdata(ipAddr, ref resSetdata, bHttps);

                // The raw setdata bytes are the base for the PCS file; without them the download
                // stops here.
                if (!IsSuccess(nRet))
                {
                    return nRet;
                }

                // mbSetdata is passed by ref to GetSetdata_Mask below, so an override may replace
                // the setdata bytes that end up in the PCS and ViewingData files.
                mbSetdata = resSetdata;


                // On success, camNetworkInfo is set. Its CanAccessFtp flag decides whether this
                // method must turn the camera's FTP server on and off itself.
                nRet = CheckedFTPpermission(ipAddr, ref camNetworkInfo, bHttps);

                if (!IsSuccess(nRet))
                {
                    return nRet;
                }

                #region FTP設定
                //カメラ内蔵のメモリ情報、FTP許可チェック不可の場合FTPサーバの稼動状態を設定
                if (camNetworkInfo.CanAccessFtp == false)
                {
                    //FTP利用：1
                    nRet = SetFTPserver(ipAddr, 1, bHttps);
                    // The FTP server is switched on only when access was not already allowed; if
                    // switching it on fails, nothing has changed and the method just returns.
                    if (!IsSuccess(nRet))
                    {
                        return nRet;
                    }
                }

                //[FTP root directory files info]の取得
                nRet = GetFTPInfo(ipAddr, strWinSavePath, strWinSaveFileName, camNetworkInfo, bHttps);
                if (!IsSuccess(nRet))
                {
                    // Best-effort restore: the result of switching FTP back off is ignored, so the
                    // caller gets the GetFTPInfo error rather than a shutdown error.
                    if (camNetworkInfo.CanAccessFtp == false)
                    {
                        SetFTPserver(ipAddr, 0, bHttps);
                    }
                    return nRet;
                }

                //カメラ内蔵のメモリ情報、FTP許可チェック不可の場合FTPサーバの稼動状態を設定
                if (camNetworkInfo.CanAccessFtp == false)
                {
                    //FTP利用：0
                    nRet = SetFTPserver(ipAddr, 0, bHttps);
                    // After a successful FTP read, the server is switched back off only in the
                    // case where this method turned it on. A failure here still aborts the whole
                    // download.
                    if (!IsSuccess(nRet))
                    {
                        return nRet;
                    }
                }

                #endregion

                
                //SD切換が発生した場合、カメラをリスタートさせる
                nRet = SDCardChangeCamera(ipAddr, strWinSavePath, strWinSaveFileName, bHttps);
                // Only the return code is used here; a failure ends the download before the mask
                // and event data are fetched.
                if (!IsSuccess(nRet))
                {
                    return nRet;
                }

                //[setdata(マスク情報)]の取得
                nRet = GetSetdata_Mask(ipAddr, ref mbSetdata, bHttps);
                // The base GetSetdata_Mask returns CAM_UNSUPPORTED, so this flow can only finish
                // on a camera class that overrides it.
                if (!IsSuccess(nRet))
                {
                    return nRet;
                }


                //[motion Event Record(動き検知記録)]の取得
                int i = 0;
                // Calls GetCamEvr once per round, with at most 65535 rounds. A round is kept going
                // only if GetCamEvr sets m_GetCamEvrProcFlg back to true; with the flag left
                // false, a single call ends the loop.
                for (i = 0; i < 65535; i++)
                {
                    resCamEvr = null;
                    sizeData = null;
                    addData = null;
                    // m_GetCamEvrProcCnt tells GetCamEvr which round is running (0, 1, 2, ...).
                    // The flag is cleared first so that a round ends the loop unless the override
                    // asks for more.
                    m_GetCamEvrProcCnt = i;
                    m_GetCamEvrProcFlg = false;
                    nRet = GetCamEvr(ipAddr, ref numData, ref addData, ref sizeData, ref resCamEvr, bHttps);
                    if (!IsSuccess(nRet))
                    {
                        // On a failing round, the shared counter and flag are reset before
                        // returning, so a later call does not start with a stale round number.
                        m_GetCamEvrProcCnt = 0;
                        m_GetCamEvrProcFlg = false;
                        return nRet;
                    }

                    if (numData != null)
                    {
                        // Only non-null outputs are added. If an override leaves one output null
                        // in some round, the lists can differ in length and stop lining up by
                        // round.
                        numDataList.Add(numData);
                    }

                    if (addData != null)
                    {
                        addDataList.Add(addData);
                    }

                    if (sizeData != null)
                    {
                        sizeDataList.Add(sizeData);
                    }

                    if (resCamEvr != null)
                    {
                        resCamEvrList.Add(resCamEvr);
                    }

                    // The outputs are cleared so a value from this round cannot be added again if
                    // the next call leaves a ref untouched.
                    resCamEvr = null;
                    sizeData = null;
                    addData = null;
                    numData = null;

                    if (m_GetCamEvrProcFlg == false)
                    {
                        break;
                    }
                }


                //[PCSファイルの作成]
                if (intSetVer != 2)
                {
                    // Any intSetVer other than 2, including the overload's default of 1, picks the
                    // original multi-record layout; 2 picks the Ver2 layout.
                    nRet = CreatePCSFile_Multi(strWinSavePath, strWinSaveFileName, ref mbSetdata, ref numDataList, ref addDataList, ref sizeDataList, ref resCamEvrList);
                }
                else
                {
                    nRet = CreatePCSFile_MultiVer2(strWinSavePath, strWinSaveFileName, ref mbSetdata, ref numDataList, ref addDataList, ref sizeDataList, ref resCamEvrList);
                }
                if (!IsSuccess(nRet))
                {
                    return nRet;
                }

                //カメラ画面比較用のSetData保存
                string strSaveViewingFolderPath = null;
                // Sits under the save folder, for example C:\Save\ViewingData, and is created when
                // it does not exist yet.
                strSaveViewingFolderPath = System.IO.Path.Combine(strWinSavePath, "ViewingData");
                if (!System.IO.Directory.Exists(strSaveViewingFolderPath))
                {
                    System.IO.Directory.CreateDirectory(strSaveViewingFolderPath);
                }

                // The setdata bytes, possibly replaced by the mask step, are decoded as UTF-8 text
                // for DiffControl, which stores them keyed by the camera address string and the
                // save file name.
                string strSetData = Encoding.UTF8.GetString(mbSetdata);
                DiffControl diffCtrl = new DiffControl();
                diffCtrl.SaveCGIFile(ipAddr.ToString(), strSetData, strSaveViewingFolderPath, strWinSaveFileName);


                //不要になった.datファイルを削除する
                string strDelDatFileFullPath = string.Format("{0}.dat", strWinSaveFileName);
                // The .dat under the save name is what CreatePCSFile embeds in a PCS file. It is
                // deleted only after the PCS file and the comparison copy are written.
                strDelDatFileFullPath = System.IO.Path.Combine(strWinSavePath, strDelDatFileFullPath);
                FileCtrl.RemoveFile(strDelDatFileFullPath);

                // Success is reported only after the .dat removal call has returned.
                nRet = MakeDllRetCode(ERR.SUCCESS, ERR.SUCCESS);

            }
            catch (AdminConsoleException ace)
            {
                // An AdminConsoleException already carries a DLL return code, and that code is
                // passed through unchanged.
                SharedInstance.AppLog.Write(ace.ToString());
                nRet = ace.ErrorCode;
            }
            catch (Exception ex)
            {
                // Any other exception, such as a file system error, is reported as
                // COMMON_PARAM/HeapAlloc, whatever its real cause.
                SharedInstance.AppLog.Write(ex.ToString());
                nRet = MakeDllRetCode(ERR.COMMON_PARAM, ERL.HeapAlloc);
            }

            return nRet;
        }

        /// <summary>
        /// Overload without a version argument; it always uses intSetVer 1, which selects
        /// CreatePCSFile_Multi.
        /// </summary>
        protected int DownloadSetupFile_Multi(
            IPAddress ipAddr
            , string strWinSavePath
            , string strWinSaveFileName
            , [MarshalAs(UnmanagedType.U1)] bool bKeepOpenFtpPort
            , [MarshalAs(UnmanagedType.U1)] bool bHttps
            )
        {
            return DownloadSetupFile_Multi(
                ipAddr
                , strWinSavePath
                , strWinSaveFileName
                , bKeepOpenFtpPort
                , 1
                , bHttps
                );
        }


        /// <summary>
        /// FTP許可チェック
        /// </summary>
        /// <param name="ipAddr">IPAddress</param>
        /// <param name="camNwInfo">CamNetworkInfo</param>
        /// <returns>リターンコード</returns>
        protected int CheckedFTPpermission(IPAddress ipAddr, ref CamNetworkInfo camNwInfo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Reads the camera's network settings into a new CamNetworkInfo, using the admin name,
            // password and HTTP port stored on the instance.
            int nRet = -1;
            string result;
            String adminPass = null;
            String adminName = null;
            int httpPortNo = -1;

            CamNetworkInfo netWorkInfo;
            DateTime startTime = DateTime.Now;

            try
            {
                ProtocolHttp ph;
                WebResult wr = null;

                //管理者パスワードを取得
                adminPass = m_strAdminPassword;

                //管理者名を取得
                adminName = m_strAdminUserName;

                //HTTPポート番号を取得
                httpPortNo = m_nHttpPortNo;
                //Http処理インスタンス生成
                ph = new ProtocolHttp(
                    ipAddr,
                    httpPortNo,
                    adminName,
                    adminPass);

                // For HTTPS, the host name is set to the address rendered from its raw bytes by
                // ConvertIp.
                if (bHttps == true)
                {
                    ph.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                //ネットワーク情報取得
                netWorkInfo = new CamNetworkInfo();

                // The object is handed to the caller before the download runs, so on a failed
                // download the ref still points to this possibly unfilled instance.
                camNwInfo = netWorkInfo;
                nRet = netWorkInfo.DownloadNetworkInfo(ph, bHttps);
                // A failed download is rethrown so that the catch below returns its code
                // unchanged.
                if (IsSuccess(nRet) == false)
                {
                    throw new AdminConsoleException(nRet);
                }

                nRet = MakeDllRetCode(ERR.SUCCESS, ERR.SUCCESS);
            }
            catch (AdminConsoleException acex)
            {
                WriteAppLog(acex);
                nRet = acex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                nRet = MakeDllRetCode(ERR.COMMON_PARAM, ERL.HeapAlloc);
            }
            finally
            {

                // Only feeds the Debug timing line; the return value is not changed in finally.
                if (IsSuccess(nRet))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                TimeSpan ts = DateTime.Now - startTime;
                Debug.WriteLine(String.Format("【所要時間】FTP許可チェック: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), result));
            }
            return nRet;
        }
        protected int CheckedFTPpermission(IPAddress ipAddr, ref CamNetworkInfo camNwInfo)
        {
            // Overload for plain HTTP; it passes bHttps false.
            return CheckedFTPpermission(ipAddr, ref camNwInfo, false);
        }

        /// <summary>
        /// FTPサーバの稼動状態を設定
        /// </summary>
        /// <param name="ipAddr">IPAddress</param>
        /// <param name="setftpserver">FTPサーバ運転状態</param>
        /// <returns>リターンコード</returns>
        protected int SetFTPserver(IPAddress ipAddr, int setftpserver, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Posts ftpserver=N to /cgi-bin/set_server to set the FTP server state; the caller in
            // this file uses 1 to switch it on and 0 to switch it off.
            int nRet = -1;
            AdminConsoleException ace = null;
            Exception exc = null;
            String httpMemo = null;
            int httpState = -1;
            String adminPass = null;
            String adminName = null;
            int httpPortNo = -1;

            string result = null;
            DateTime startTime = DateTime.Now;

            try
            {

                //管理者パスワードを取得
                adminPass = m_strAdminPassword;

                //管理者名を取得
                adminName = m_strAdminUserName;

                //HTTPポート番号を取得
                httpPortNo = m_nHttpPortNo;

                //Http処理インスタンス生成
                ProtocolHttp ph = new ProtocolHttp(
                    ipAddr,
                    httpPortNo,
                    adminName,
                    adminPass);

                if (bHttps == true)
                {
                    ph.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // Reset before each post so the error log shows only this request's HTTP status
                // and response text.
                httpState = -1;
                httpMemo = String.Empty;

                //Http Post処理
                nRet = ph.HttpPost(
                    "/cgi-bin/set_server",
                    String.Empty,
                    String.Format("ftpserver={0}", setftpserver),
                    ref httpState,
                    ref httpMemo,
                    bHttps);

                // On failure, the log records the URI, CGI path, parameters, HTTP status, response
                // text and OS error before the code is returned.
                if (!ph.IsSuccess(nRet))
                {
                    SharedInstance.AppLog.Write(
                        string.Format(null, "CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                            ph.UriText, "/cgi-bin/set_server", String.Format("ftpserver={0}", setftpserver), httpState, httpMemo, ph.LastOsError));
                    // The raw HttpPost code is wrapped under ERR.CAM. The finally block still
                    // runs, but it sees the unwrapped nRet for its OK/NG timing line.
                    return MakeDllRetCode(ERR.CAM, nRet);
                }
                nRet = MakeDllRetCode(ERR.SUCCESS, ERR.SUCCESS);
            }
            catch (AdminConsoleException ex)
            {
                ace = ex;
                WriteAppLog(ace);
                nRet = ace.ErrorCode;
            }
            catch (Exception ex)
            {
                exc = ex;
                WriteAppLog(exc);
                nRet = MakeDllRetCode(ERR.COMMON_PARAM, ERL.HeapAlloc);
            }
            finally
            {

                // Only used for the Debug timing line.
                if (IsSuccess(nRet))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                TimeSpan ts = DateTime.Now - startTime;
                Debug.WriteLine(String.Format("【所要時間】FTPサーバー設定: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), result));
            }
            return nRet;
        }

        /// <summary>
        /// [FTP root directory files info]の取得
        /// </summary>
        /// <param name="ipAddr">IPAddress</param>
        /// <param name="strWinSavePath">保存先のパス</param>
        /// <param name="strWinSaveFileName">保存先のファイル名</param>
        /// <param name="camNwInfo">CamNetworkInfo</param>
        /// <returns>リターンコード</returns>
        protected virtual int GetFTPInfo(IPAddress ipAddr, string strWinSavePath, String strWinSaveFileName, CamNetworkInfo camNwInfo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // The base version has no FTP listing and always returns CAM_UNSUPPORTED; camera
            // classes that support the download override it.
            return MakeDllRetCode(ERR.COMMON_PARAM, ERL.CAM_UNSUPPORTED);
        }

        /// <summary>
        /// [setdata]の取得
        /// </summary>
        /// <param name="ipAddr">IPAddress</param>
        /// <param name="resData">取得データ格納場所</param>
        /// <returns>リターンコード</returns>
        protected int GetSetdata(IPAddress ipAddr, ref byte[] resData, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Fetches /cgi-bin/setdata as raw bytes; resData is written only when the HTTP status
            // counts as success.
            int nRet = -1;
            WebResult wr = null;
            string result = null;
            DateTime startTime = DateTime.Now;
            try
            {

                String adminPass = null;
                String adminName = null;
                int httpPortNo = -1;


                //管理者パスワードを取得
                adminPass = m_strAdminPassword;

                //管理者名を取得
                adminName = m_strAdminUserName;

                //HTTPポート番号を取得
                httpPortNo = m_nHttpPortNo;
                //Http処理インスタンス生成
                ProtocolHttp ph = new ProtocolHttp(
                    ipAddr,
                    httpPortNo,
                    adminName,
                    adminPass);

                if (bHttps == true)
                {
                    ph.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                //[setdata]の取得
                wr = ph.HttpGet(
                    "/cgi-bin/setdata",
                    ProtocolHttp.ResponseTypes.ByteArray,
                    bHttps);

                // A failed status is turned into a COMMON_NETWORK code that keeps the HTTP status
                // as its detail, so the catch below returns it unchanged.
                if (!ph.IsSuccess(wr.StatusCode))
                {
                    throw new AdminConsoleException(MakeDllRetCode(ERR.COMMON_NETWORK, wr.StatusCode));
                }

                resData = wr.ResponseByteArray;
                nRet = MakeDllRetCode(ERR.SUCCESS, ERR.SUCCESS);

            }
            catch (AdminConsoleException aex)
            {
                WriteAppLog(aex);
                nRet = aex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Unlike the other helpers, an unexpected exception here is reported under
                // COMMON_NETWORK instead of COMMON_PARAM.
                nRet = MakeDllRetCode(ERR.COMMON_NETWORK, ERL.HeapAlloc);
            }
            finally
            {
                if (IsSuccess(nRet))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                TimeSpan ts = DateTime.Now - startTime;
                Debug.WriteLine(String.Format("【所要時間】付加情報データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), result));

            }

            return nRet;
        }



        /// <summary>
        /// Default with no mask support: it returns CAM_UNSUPPORTED and leaves resData as it is.
        /// </summary>
        protected virtual int GetSetdata_Mask(IPAddress ipAddr, ref byte[] resData, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            return MakeDllRetCode(ERR.COMMON_PARAM, ERL.CAM_UNSUPPORTED);
        }

        /// <summary>
        /// Default returns success without touching resData, so callers keep whatever bytes they
        /// passed in.
        /// </summary>
        protected virtual int GetSetdata_iVMDBitmap(IPAddress ipAddr, ref byte[] resData, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            return MakeDllRetCode(ERR.SUCCESS, ERR.SUCCESS);
        }

        /// <summary>
        /// [motion Event Record(動き検知記録)]の取得
        /// </summary>
        /// <param name="ipAddr">IPAddress</param>
        /// <param name="numData">Camicf数データ</param>
        /// <param name="addData">付加情報データ</param>
        /// <param name="sizeData">付加情報サイズデータ</param>
        /// <param name="resData">取得データ格納場所</param>
        /// <returns>リターンコード</returns>
        protected virtual int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Default returns CAM_UNSUPPORTED without touching any output or m_GetCamEvrProcFlg,
            // so the download loop stops after the first round.
            return MakeDllRetCode(ERR.COMMON_PARAM, ERL.CAM_UNSUPPORTED);
        }

        /// <summary>
        /// PCSファイルの作成
        /// </summary>
        /// <param name="strWinSavePath">保存先のパス</param>
        /// <param name="strWinSaveFileName">保存先のファイル名</param>
        /// <param name="bsetData">SetData</param>
        /// <param name="numData">Camicf数データ</param>
        /// <param name="addData">付加情報データ</param>
        /// <param name="sizeData">付加情報サイズデータ</param>
        /// <returns>リターンコード</returns>
        protected int CreatePCSFile(
            string strWinSavePath
            , string strWinSaveFileName
            , ref byte[] bsetData
            , ref byte[] numData
            , ref byte[] addData
            , ref byte[] sizeData
            , ref byte[] bCamEvr)
        {
            // Writes a single-record PCS file: a 28-byte header, then the existing .dat content,
            // the setdata bytes and an optional motion event section.
            int nRet = 0;
            string result = null;
            DateTime startTime = DateTime.Now;
            string CSKey = string.Empty;
            // The two ASCII bytes "CS" open the header; UTF-8 encodes them as 2 bytes.
            CSKey = "CS";

            AdminConsoleException exc = null;
            Exception ex = null;


            FileStream fs = null;

            byte[] tmp   = null;

            byte[] datData = null;//既存.datファイルのデータ

            byte[] bLhead   = null;
            byte[] bheadSum = null;

            byte[] bDatFileSize = null;

            byte[] bSetFileSize = null;
            byte[] bSetBLKSize = null;

            byte[] bCamFileSize = null;
            byte[] bCamBLKSize = null;

            byte[] resData      = null;

            //ヘッダ先頭値
            UInt16 headVal = 1;

            //acc状態
            int accState = 0;

            //headSum
            int  miSizeHead = 28;

            // The header fields named FileSize act as start offsets within the PCS file, and
            // BLKSize is the length of the block that starts there.
            int cnt_dat_size = 0;//.dat実ファイルサイズ

            // Offset where setdata starts, for example 28 + 100 = 128 when the .dat file is 100
            // bytes long.
            int miSetFileSize = 0;//SetData.DAT実ファイルサイズ
            int miSetBLKSize = 0;//SetData.DAT総ブロックサイズ

            // Offset where the motion event section starts, that is the setdata offset plus the
            // setdata length.
            int miCamFileSize = 0;//camicf数データサイズ
            int miCamBLKSize = 0; //camicf数データ総ブロックサイズ

            //転送先のパスにPCSファイルを作成
            //指定フォルダが存在する場合のみ実行
            try
            {
                //存在チェック
                string strPath = null;

                // The .dat file is read whole from <save path>\<name>.dat. When it is missing, its
                // size counts as 0 and nothing from it is embedded.
                strPath = string.Format(strWinSavePath + "\\" + strWinSaveFileName + ".dat");

                if (System.IO.File.Exists(strPath))
                {
                    datData = System.IO.File.ReadAllBytes(strPath);
                    cnt_dat_size = datData.Length;
                }
                else
                {
                    cnt_dat_size = 0;
                }

                //読み込んだSETDATAのバイト長を取得
                if (null != bsetData)
                {

                    // The setdata offset counts the 28-byte header plus the embedded .dat bytes.
                    // For example, 0 + 28 = 28 when there is no .dat file and setdata follows the
                    // header directly.
                    miSetFileSize = cnt_dat_size + miSizeHead;
                    miSetBLKSize = bsetData.Length;

                }
                else
                {

                    //バイト作成用の初期化
                    miSetFileSize = 0;
                    miSetBLKSize = 0;

                }

                //読み込んだcamicf数データのバイト長を取得
                if (null != numData)
                {

                    // A byte's decimal text always parses, so accState ends up equal to
                    // numData[0]; for example, a byte of 0x03 gives 3. Only that first byte is
                    // used.
                    if (int.TryParse(numData[0].ToString(), out accState) == false)
                    {
                        //番外編or設定による対応
                        accState = 0;
                    }
                    else
                    {
                        //accStateを10進化させておく
                        byte bA0 = numData[0];
                        accState = int.Parse(bA0.ToString());
                    }

                    //camicfデータが無い場合blk部を空にする
                    if (null != bCamEvr)
                    {

                        // A zero count means the event header fields stay 0 and no additional,
                        // size or event bytes are written.
                        if (accState != 0)
                        {
                            miCamFileSize = miSetBLKSize + miSetFileSize;
                            // Example: with 100 event bytes, 10 additional bytes and 1 size byte,
                            // the block length is 100 + 10 - 1 + 1 = 110.
                            miCamBLKSize = bCamEvr.Length + addData.Length - 1 + sizeData.Length;
                        }
                        else
                        {
                            //ACCステータスが０だったらヘッダ部0ブロック部0
                            miCamFileSize = 0;
                            miCamBLKSize = 0;
                        }
                    }
                    else
                    {
                        miCamFileSize = 0;
                        miCamBLKSize = 0;

                    }

                }
                else
                {

                    //バイト作成用の初期化
                    accState = 0;
                    miCamFileSize = 0;
                    miCamBLKSize = 0;

                }

                // When the folder is missing, no file is written and nRet keeps its initial 0.
                if (true == Directory.Exists(strWinSavePath))
                {


                    //保存フォルダを保存対象ファイルに切り替える書き込み終了後に閉じる必要あり！
                    fs = new FileStream(string.Format(strWinSavePath + "\\" + strWinSaveFileName + ".pcs"), FileMode.Create, FileAccess.Write);

                    // Header layout: "CS"(2) head(2) 28(4) dat size(4) set offset(4) set length(4)
                    // event offset(4) event length(4), which adds up to 28 bytes.
                    byte[] bCSKey = System.Text.Encoding.UTF8.GetBytes(CSKey);

                    tmp = BitConverter.GetBytes(headVal);

                    //バイト順を反転する
                    bLhead = new byte[tmp.Length];
                    // Reverses BitConverter's host byte order; on the usual little-endian host
                    // this gives big-endian, so headVal 1 becomes 00 01.
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        bLhead[i] = tmp[tmp.Length - i - 1];
                    }

                    // The same reversal turns 28 into 00 00 00 1C; each of the six 4-byte fields
                    // below is reversed the same way.
                    tmp = BitConverter.GetBytes(miSizeHead);

                    //バイト順を反転する
                    bheadSum = new byte[tmp.Length];
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        bheadSum[i] = tmp[tmp.Length - i - 1];
                    }

                    //.datファイルサイズ用
                    tmp = BitConverter.GetBytes(cnt_dat_size);

                    //バイト順を反転する
                    bDatFileSize = new byte[tmp.Length];
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        bDatFileSize[i] = tmp[tmp.Length - i - 1];
                    }

                    //SetData保存用サイズ用
                    tmp = BitConverter.GetBytes(miSetFileSize);

                    //バイト順を反転する
                    bSetFileSize = new byte[tmp.Length];
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        bSetFileSize[i] = tmp[tmp.Length - i - 1];
                    }

                    tmp = BitConverter.GetBytes(miSetBLKSize);

                    //バイト順を反転する
                    bSetBLKSize = new byte[tmp.Length];
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        bSetBLKSize[i] = tmp[tmp.Length - i - 1];
                    }


                    //camicf保存用サイズ用
                    tmp = BitConverter.GetBytes(miCamFileSize);

                    //バイト順を反転する
                    bCamFileSize = new byte[tmp.Length];
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        bCamFileSize[i] = tmp[tmp.Length - i - 1];
                    }


                    //camicf数データのブロック長
                    tmp = BitConverter.GetBytes(miCamBLKSize);

                    //バイト順を反転する
                    bCamBLKSize = new byte[tmp.Length];
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        bCamBLKSize[i] = tmp[tmp.Length - i - 1];
                    }


                    // The buffer size is the sum of all header pieces, 28 bytes with the types
                    // used here, which matches miSizeHead.
                    resData = new byte[
                        bCamBLKSize.Length//数データブロック長
                        +
                        bCamFileSize.Length//数データファイルサイズ
                        +
                        bSetBLKSize.Length//setデータのブロック長
                        +
                        bSetFileSize.Length//setデータのファイルサイズ
                        +
                        bDatFileSize.Length//.datファイルサイズ
                        +
                        bheadSum.Length
                        +
                        bLhead.Length
                        +
                        bCSKey.Length
                        ];

                    // The pieces go to offsets 0, 2, 4 and 8, each one right after the previous
                    // piece.
                    bCSKey.CopyTo(resData, 0);
                    bLhead.CopyTo(resData, bCSKey.Length);
                    bheadSum.CopyTo(resData, bLhead.Length + bCSKey.Length);
                    bDatFileSize.CopyTo(resData, bheadSum.Length + (bLhead.Length + bCSKey.Length));

                    // bheadSum.Length * 2 stands for the two 4-byte fields before this one
                    // (headSum and dat size), giving offsets 12, 16, 20 and 24.
                    bSetFileSize.CopyTo(resData, ((bheadSum.Length) * 2) + (bLhead.Length + bCSKey.Length));
                    bSetBLKSize.CopyTo(resData, ((bheadSum.Length) * 2) + (bSetFileSize.Length + bLhead.Length + bCSKey.Length));

                    bCamFileSize.CopyTo(resData, ((bheadSum.Length) * 2) + (bSetBLKSize.Length + bSetFileSize.Length + bLhead.Length + bCSKey.Length));
                    bCamBLKSize.CopyTo(resData, ((bheadSum.Length) * 2) + (bCamFileSize.Length + bSetBLKSize.Length + bSetFileSize.Length + bLhead.Length + bCSKey.Length));


                    // データを全部書き込む
                    for (int intFileCnt = 0; intFileCnt < resData.Length; intFileCnt++)
                    {
                        // The header is written first, then the data in the same order the offsets
                        // assume: .dat, setdata, then the event section.
                        fs.WriteByte(resData[intFileCnt]);
                    }

                    //.datデータを書き出し
                    if (null != datData)
                    {
                        // The .dat bytes sit right after the header at offset 28, which is where
                        // the set offset calculation expects them.
                        for (int intFileCnt = 0; intFileCnt < datData.Length; intFileCnt++)
                        {
                            fs.WriteByte(datData[intFileCnt]);
                        }
                    }


                    if (null != bsetData)
                    {
                        // setdata starts at miSetFileSize, directly after the .dat bytes.
                        for (int intFileCnt = 0; intFileCnt < bsetData.Length; intFileCnt++)
                        {
                            fs.WriteByte(bsetData[intFileCnt]);
                        }
                    }

                    //camicf数データを書き出し
                    if (null != numData)
                    {
                        // The count byte is written whenever numData exists, even when it is 0.
                        fs.WriteByte(numData[0]);
                    }

                    //camicfが0なら実行しない
                    if (accState != 0)
                    {

                        // The additional bytes, the first byte of the size data and the event
                        // bytes follow only when the count is non-zero.
                        if (null != addData)
                        {
                            for (int intCnt = 0; intCnt < addData.Length; intCnt++)
                            {
                                fs.WriteByte(addData[intCnt]);
                            }
                        }


                        //記録ファイルサイズを格納する
                        if (null != sizeData)
                        {
                            fs.WriteByte(sizeData[0]);
                        }


                        //resCamEvrを書き出し
                        if (null != bCamEvr)
                        {
                            for (int intFileCnt = 0; intFileCnt < bCamEvr.Length; intFileCnt++)
                            {
                                fs.WriteByte(bCamEvr[intFileCnt]);
                            }
                        }
                    }


                    // 終了処理

                    //解放処理
                    tmp = null;

                    bLhead = null;
                    bheadSum = null;

                    bDatFileSize = null;

                    bSetFileSize = null;
                    bSetBLKSize = null;

                    bCamFileSize = null;
                    bCamBLKSize = null;

                    resData = null;

                    // The stream is closed here before success is set; FileMode.Create has already
                    // replaced any earlier .pcs file of the same name.
                    fs.Close();

                    nRet = MakeDllRetCode(ERR.SUCCESS, ERR.SUCCESS);
                }
            }
            catch (AdminConsoleException ace)
            {
                exc = ace;
                WriteAppLog(exc);
                // Both exception kinds are reported with the same fixed code, so the original
                // error code of an AdminConsoleException is not passed on.
                nRet = MakeDllRetCode(7062, ERL.HeapAlloc);
            }
            catch (Exception aex)
            {
                ex = aex;
                WriteAppLog(ex);
                nRet = MakeDllRetCode(7062, ERL.HeapAlloc);
            }
            finally
            {

                // Only used for the Debug timing line; the returned code is the one set in try or
                // catch.
                if (IsSuccess(nRet))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                TimeSpan ts = DateTime.Now - startTime;
                Debug.WriteLine(String.Format("【所要時間】PCSファイル生成処理: {0}秒 結果:{1}", ts.TotalSeconds, result));

            }

            // Returns the success code, the error code from a catch, or 0 when the save folder did
            // not exist.
            return nRet;

        }

    }
}
