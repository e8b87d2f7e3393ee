/*
 * Collects diagnostic logs from a camera and fetches snapshot images over its HTTP interface.
 * DownloadLog walks m_LogInfoList and handles each entry in one of three ways: it saves HTTP CGI
 * responses, the combined output of telnet commands, or files pulled over FTP into a per-device
 * Logs folder. Before telnet or FTP work it opens that service with OpenPort, and its finally
 * block closes it again. OpenPort and ClosePort post a CGI request and record the outcome in
 * m_OpenedPortStateArry, and DownloadLog's cleanup asks IsOpenedPort whether each port still needs
 * closing. The snapshot methods request a JPEG from /cgi-bin/camera, keep it as a Bitmap, and can
 * shift the previous image and response code into the camera object's back slots, while
 * DetectCancel and IsAbort pass cancellation on to the shared s_bootpCamera.
 */
namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    using System;
    using System.Runtime.InteropServices;
    using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

    public partial class CamCtrl : DeviceCtrl
    {
        /// <summary>
        /// Returns a DLL return code instead of throwing. Every failure inside the loop is raised
        /// as an AdminConsoleException or other exception and turned into a code by the catch
        /// blocks. The first failing entry therefore ends the whole download, and files already
        /// written stay on disk. getInfo supplies the name and version used to name the device
        /// folder.
        /// </summary>
        public override int DownloadLog(System.Net.IPAddress iPAddr, int nHttpPortNo, int nFtpPortNo, int telnetPortNo, string strUserName, string strPassword, string strSaveRootPath, string modelName, ref StGetInfo getInfo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int errorCode;
            // One ProtocolHttp instance serves the HTTP log requests and also the OpenPort,
            // ClosePort and network-info calls. The timeout and retry settings applied below
            // therefore affect all of them, including the port closes in the finally block.
            Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolHttp http = new Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
            // For HTTPS the host is also set as an address string built from the raw address bytes
            // through ConvertIp.
            if (bHttps)
            {
                http.HostAddressHttps = Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
            }
            // Declared outside the try so the finally block can disconnect the last FTP client
            // and, through networkInfo, tell whether an FTP entry was reached at all.
            Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolFtpExt ftpClient = null;
            CamNetworkInfo networkInfo = null;
            try
            {
                string str;
                string str2;
                string str3;
                Lorvolin.Bus.AdminConsole.AcRecCamCtrl.LogInfoHttp.CGIResults results;
                string logFolder = null;
                // Logs land in strSaveRootPath\<device folder>\Logs, where CreateSaveLogFolderName
                // builds the device folder from the name, address and version. Each scheme then
                // gets its own subfolder from LogSaveRootFolder.
                logFolder = System.IO.Path.Combine(strSaveRootPath, CreateSaveLogFolderName(getInfo.name, iPAddr, getInfo.ver));
                logFolder = System.IO.Path.Combine(logFolder, "Logs");
                if (!System.IO.Directory.Exists(logFolder))
                {
                    System.IO.Directory.CreateDirectory(logFolder);
                }
                Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl ctrl = new Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl();
                // Send and receive timeouts of 60000 ms, with 3 retries spaced 3000 ms apart, are
                // set once here before any request is made.
                http.TimeoutSend = 60000;
                http.TimeoutRecv = http.TimeoutSend;
                http.RetryCnt = 3;
                http.RetryInterval = 3000;
                // Entries are processed in list order and dispatched on UriScheme. An entry whose
                // scheme is none of HTTP, telnet or FTP passes through the loop without effect.
                foreach (DeviceLogInfo logInfo in m_LogInfoList)
                {
                    // Download HTTP log.
                    if (logInfo.UriScheme == UriSchemes.Http)
                    {
                        LogInfoHttp httpLog = (LogInfoHttp)logInfo;
                        string path = System.IO.Path.Combine(logFolder, LogSaveRootFolder(UriSchemes.Http));
                        if (!System.IO.Directory.Exists(path))
                        {
                            System.IO.Directory.CreateDirectory(path);
                        }
                        // Range1 entries fetch a numbered series. CGIText is a format string that
                        // receives the index j, for j from RangeFrom up to but not including
                        // RangeTo, so RangeFrom 0 and RangeTo 3 request indexes 0, 1 and 2.
                        if (LogInfoHttp.CGITypes.Range1 == httpLog.CGIType)
                        {
                            // Set when the checker reports the series has ended. The current
                            // response is still saved before the loop breaks.
                            bool stopAfterSave = false;
                            for (int j = httpLog.RangeFrom; j < httpLog.RangeTo; j++)
                            {
                                Lorvolin.Bus.AdminConsole.AcProtocol.WebResult result;
                                bool isResultOk = true;
                                str2 = string.Format(null, httpLog.CGIText, j);
                                result = http.HttpGet(str2, httpLog.CGIResponseType, bHttps);
                                // With a CheckCGIResult delegate, its verdict replaces the
                                // status-code test: Error fails the entry, EmptyContents or
                                // EndRange marks the last page, and any other result continues.
                                // Without a delegate, only the HTTP status decides.
                                if (null != httpLog.CheckCGIResult)
                                {
                                    results = httpLog.CheckCGIResult(http, result);
                                    if (LogInfoHttp.CGIResults.Error == results)
                                    {
                                        isResultOk = false;
                                    }
                                    else if ((LogInfoHttp.CGIResults.EmptyContents == results) || (LogInfoHttp.CGIResults.EndRange == results))
                                    {
                                        stopAfterSave = true;
                                    }
                                }
                                else
                                {
                                    isResultOk = http.IsSuccess(result.StatusCode);
                                }
                                if (!isResultOk)
                                {
                                    // The error detail is the HTTP status code even when the
                                    // delegate, not the status, rejected the response.
                                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode((int)httpLog.ErrorClass, result.StatusCode));
                                }
                                // Saved file names are numbered from index plus one. With
                                // RangeFrom 0, the request for index 0 is saved with number 1,
                                // index 1 with number 2, and so on.
                                int fileNumber = j + 1;
                                str3 = string.Format(null, httpLog.SaveFileName, fileNumber);
                                // A text response takes priority over a byte response. When the
                                // string is empty and the byte array is null, nothing is written
                                // and no error is raised.
                                if (!string.IsNullOrEmpty(result.ResponseString))
                                {
                                    errorCode = ctrl.Save(result.ResponseString, System.IO.Path.Combine(path, str3));
                                    if (!Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.IsSuccess(errorCode))
                                    {
                                        throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode((int)httpLog.ErrorClass, Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.GetDllErrDetail(errorCode)));
                                    }
                                }
                                else if (null != result.ResponseByteArray)
                                {
                                    errorCode = ctrl.Save(result.ResponseByteArray, System.IO.Path.Combine(path, str3));
                                    if (!Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.IsSuccess(errorCode))
                                    {
                                        throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode((int)httpLog.ErrorClass, Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.GetDllErrDetail(errorCode)));
                                    }
                                }
                                if (stopAfterSave)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Non-range entries issue one GET with CGIText used as is and save
                            // under SaveFileName. CheckCGIResult is not consulted here, so any
                            // status that IsSuccess rejects fails the entry.
                            Lorvolin.Bus.AdminConsole.AcProtocol.WebResult singleResult = http.HttpGet(httpLog.CGIText, httpLog.CGIResponseType, bHttps);
                            if (!http.IsSuccess(singleResult.StatusCode))
                            {
                                throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode((int)httpLog.ErrorClass, singleResult.StatusCode));
                            }
                            if (!string.IsNullOrEmpty(singleResult.ResponseString))
                            {
                                errorCode = ctrl.Save(singleResult.ResponseString, System.IO.Path.Combine(path, httpLog.SaveFileName));
                                if (!Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.IsSuccess(errorCode))
                                {
                                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode((int)httpLog.ErrorClass, Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.GetDllErrDetail(errorCode)));
                                }
                            }
                            else if (null != singleResult.ResponseByteArray)
                            {
                                errorCode = ctrl.Save(singleResult.ResponseByteArray, System.IO.Path.Combine(path, httpLog.SaveFileName));
                                if (!Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.IsSuccess(errorCode))
                                {
                                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode((int)httpLog.ErrorClass, Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.GetDllErrDetail(errorCode)));
                                }
                            }
                        }
                        continue;
                    }
                    // Download TELNET log.
                    if (logInfo.UriScheme == UriSchemes.Telnet)
                    {
                        LogInfoTelnet telnet = (LogInfoTelnet)logInfo;
                        // The telnet service is opened through an HTTP CGI before connecting. A
                        // successful OpenPort marks telnet as open, which makes the finally block
                        // close it again even if a later step throws.
                        errorCode = OpenPort(UriSchemes.Telnet, http, string.Empty, bHttps);
                        if (!IsSuccess(errorCode))
                        {
                            throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(errorCode);
                        }
                        string telnetFolder = System.IO.Path.Combine(logFolder, LogSaveRootFolder(UriSchemes.Telnet));
                        if (!System.IO.Directory.Exists(telnetFolder))
                        {
                            System.IO.Directory.CreateDirectory(telnetFolder);
                        }
                        Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolTelnet telnetClient = new Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolTelnet();
                        // Connects on telnetPortNo with a 15000 ms timeout, logging in with the
                        // same credentials as the HTTP calls.
                        errorCode = telnetClient.Connect(iPAddr, telnetPortNo, 15000, strUserName, strPassword);
                        if (!telnetClient.IsSuccess(errorCode))
                        {
                            throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(errorCode);
                        }
                        str2 = string.Empty;
                        str3 = string.Empty;
                        str = string.Empty;
                        // Before any command is sent, the terminal size is set to 240 columns by
                        // 24 (0x18) rows and the character set is taken from the log entry.
                        System.Drawing.Size networkSize = new System.Drawing.Size(240, 0x18);
                        telnetClient.SetOption(Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolTelnet.OptionTelnet.ScreenCharacters, networkSize);
                        telnetClient.SetOption(Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolTelnet.OptionTelnet.CharCode, telnet.Charset);
                        // Commands run in the order GetCommand yields them, each with its
                        // ExecuteAfterWaitTime. Their outputs are joined into str2 with CRLF
                        // before each one, so outputs A and B give "\r\nA\r\nB".
                        foreach (TelnetUnixCommandInformation information in telnet.GetCommand())
                        {
                            errorCode = telnetClient.SendCommand(information.Command, information.ExecuteAfterWaitTime, ref str3);
                            if (!telnetClient.IsSuccess(errorCode))
                            {
                                throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(errorCode);
                            }
                            str2 = str2 + "\r\n" + str3;
                        }
                        // The combined text is saved as one file at
                        // telnetFolder\SaveFolderName\SaveFileName.
                        str = System.IO.Path.Combine(telnetFolder, telnet.SaveFolderName);
                        str = System.IO.Path.Combine(str, telnet.SaveFileName);
                        errorCode = ctrl.Save(str2, str);
                        if (!Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.IsSuccess(errorCode))
                        {
                            throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode(0x139f, Lorvolin.Bus.AdminConsole.AcFileIO.FileCtrl.GetDllErrDetail(errorCode)));
                        }
                        // The telnet session is disconnected here after a successful save; the
                        // telnet port itself is closed later in the finally block.
                        telnetClient.Disconnect();
                        continue;
                    }

                    // Download FTP log.
                    if (logInfo.UriScheme == UriSchemes.Ftp)
                    {
                        LogInfoFtp ftp = (LogInfoFtp)logInfo;
                        string path = System.IO.Path.Combine(logFolder, LogSaveRootFolder(UriSchemes.Ftp));
                        // Directory.CreateDirectory does nothing when the folder already exists,
                        // so no Exists check is needed here.
                        System.IO.Directory.CreateDirectory(path);
                        // Assigning networkInfo is what later lets the finally block consider
                        // closing the FTP port. The close is therefore only attempted once an FTP
                        // entry has been reached.
                        networkInfo = new CamNetworkInfo();
                        errorCode = networkInfo.DownloadNetworkInfo(http, bHttps);
                        if (!IsSuccess(errorCode))
                        {
                            throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode(0x1b87, errorCode));
                        }
                        // The FTP port is opened only when the camera reports FTP as not
                        // reachable. m_IsExecOpenFtpPort records that this call opened it, so a
                        // port that was already open is left open afterwards.
                        if (!networkInfo.CanAccessFtp)
                        {
                            errorCode = OpenPort(UriSchemes.Ftp, http, string.Empty, bHttps);
                            if (!IsSuccess(errorCode))
                            {
                                throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode(0x1393, errorCode));
                            }
                            m_IsExecOpenFtpPort = true;
                        }
                        // A new client is created and connected for every FTP entry and
                        // disconnected at the end of that entry. ftpClient keeps the latest one so
                        // the finally block can disconnect it after a failure.
                        ftpClient = new Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolFtpExt(iPAddr, strUserName, strPassword);
                        errorCode = ftpClient.Connect();
                        if (!ftpClient.IsSuccess(errorCode))
                        {
                            throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode(0x1391, errorCode));
                        }
                        // 0x226 is the one code tolerated as a missing file or folder. It is
                        // passed to DownloadFtpFolder and checked again against the results below.
                        int[] expectedCodesOfFileNotFound = new int[] { 0x226 };
                        // An empty DriveName or "." keeps the login directory. Otherwise a failed
                        // directory change with code 0x226 disconnects and skips the entry
                        // quietly, and any other failure ends the download.
                        if (!(string.IsNullOrEmpty(ftp.DriveName) || ("." == ftp.DriveName)))
                        {
                            errorCode = ftpClient.ChangeDirectory(ftp.DriveName);
                            if (!ftpClient.IsSuccess(errorCode))
                            {
                                if (0x226 != errorCode)
                                {
                                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(MakeDllRetCode(0x1395, errorCode));
                                }
                                ftpClient.Disconnect();
                                continue;
                            }
                        }
                        // Folder entries copy the remote FolderName into path\SaveFolderName. A
                        // result whose detail is 0x226 counts as success.
                        if (LogInfoFtp.UnitTypes.Folder == ftp.UnitType)
                        {
                            errorCode = DownloadFtpFolder(ftpClient, ftp.FolderName, System.IO.Path.Combine(path, ftp.SaveFolderName), expectedCodesOfFileNotFound);
                            if (!(IsSuccess(errorCode) || (0x226 == GetDllErrDetail(errorCode))))
                            {
                                throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(errorCode);
                            }
                        }
                        else
                        {
                            // savePath is the same FTP root as path, extended with SaveFolderName.
                            string savePath = System.IO.Path.Combine(logFolder, LogSaveRootFolder(UriSchemes.Ftp));
                            savePath = System.IO.Path.Combine(savePath, ftp.SaveFolderName);
                            if (!System.IO.Directory.Exists(savePath))
                            {
                                System.IO.Directory.CreateDirectory(savePath);
                            }
                            // The remote path is joined with a forward slash, so FolderName "logs"
                            // and FileName "a.txt" give "logs/a.txt", and the local copy keeps
                            // FileName.
                            string remoteFileName = string.Format("{0}/{1}", ftp.FolderName, ftp.FileName);
                            errorCode = ftpClient.DownloadFile(remoteFileName, System.IO.Path.Combine(savePath, ftp.FileName));
                            // A missing file (detail 0x226) is accepted, and the entry then ends
                            // without a local copy.
                            if (!ftpClient.IsSuccess(errorCode) && (0x226 != GetDllErrDetail(errorCode)))
                            {
                                throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(errorCode);
                            }
                        }
                        ftpClient.Disconnect();
                    }
                }
                // Reached only when every entry finished without an exception.
                errorCode = MakeDllRetCode(DLL_OK, DLL_OK);
            }
            catch (Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException exception)
            {
                // Each catch logs the exception and picks the return code. An
                // AdminConsoleException carries its own code, while a too-long path and any other
                // exception each map to a fixed code.
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(exception.ToString());
                errorCode = exception.ErrorCode;
            }
            catch (System.IO.PathTooLongException exception)
            {
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(exception.ToString());
                errorCode = MakeDllRetCode(0x1390, 0x13a2);
            }
            catch (Exception exception)
            {
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(exception.ToString());
                errorCode = MakeDllRetCode(0x1390, 0x138a);
            }
            finally
            {
                // Cleanup runs on success and failure alike, in this order: disconnect a
                // still-connected FTP client, close the FTP port if this call opened it, then
                // close telnet if it is marked open.
                if ((null != ftpClient) && ftpClient.IsConnected)
                {
                    ftpClient.Disconnect();
                }
                // A close failure overwrites errorCode, so a download that otherwise succeeded
                // still returns the close error. When both closes fail, the telnet code is set
                // last and is the one returned.
                if ((null != networkInfo) && (m_IsExecOpenFtpPort && IsOpenedPort(UriSchemes.Ftp)))
                {
                    int closeResult = ClosePort(UriSchemes.Ftp, http, string.Empty, bHttps);
                    if (!IsSuccess(closeResult))
                    {
                        errorCode = MakeDllRetCode(0x1394, closeResult);
                    }
                    // The flag is cleared whether or not the close succeeded.
                    m_IsExecOpenFtpPort = false;
                }
                // Unlike FTP, telnet is closed whenever IsOpenedPort reports it open, without
                // checking whether this call opened it.
                if (IsOpenedPort(UriSchemes.Telnet))
                {
                    int closeResult = ClosePort(UriSchemes.Telnet, http, string.Empty, bHttps);
                    if (!IsSuccess(closeResult))
                    {
                        errorCode = MakeDllRetCode(0x139e, closeResult);
                    }
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Sends the open CGI (value 1) for FTP or telnet and records the result in
        /// m_OpenedPortStateArry at the index of typ. For any other scheme no request is sent, the
        /// call returns success and the slot is still marked open.
        /// </summary>
        public override int OpenPort(UriSchemes typ, Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolHttp http, string uid, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int retCode = MakeDllRetCode(DLL_OK, DLL_OK);
            int errorClass = -1;
            string responseText = null;
            CGIText cgiText = null;
            if (UriSchemes.Ftp == typ)
            {
                cgiText = CreateCGIText(eCGIKinds.CamCgiOpenClosePortFtp, 1);
                errorClass = 0x1393;
            }
            else if (UriSchemes.Telnet == typ)
            {
                cgiText = CreateCGIText(eCGIKinds.CamCgiOpenClosePortTelnet, 1);
                errorClass = 0x139d;
            }
            if (null != cgiText)
            {
                int statusCode = -1;
                // Success is judged by HttpPost's return value, which also becomes the detail of
                // the error code on failure.
                int postResult = http.HttpPost(cgiText.CGIName, cgiText.CGIParm, ref statusCode, ref responseText, bHttps);
                if (!http.IsSuccess(postResult))
                {
                    retCode = MakeDllRetCode(errorClass, postResult);
                }
            }
            // A failed open clears the slot, so IsOpenedPort reports the port closed and
            // DownloadLog's cleanup does not try to close it.
            if (IsSuccess(retCode))
            {
                m_OpenedPortStateArry[(int)typ] = true;
                return retCode;
            }
            m_OpenedPortStateArry[(int)typ] = false;
            return retCode;
        }

        /// <summary>
        /// Mirrors OpenPort: posts the same CGI kind with value 0 and updates the same slot in
        /// m_OpenedPortStateArry.
        /// </summary>
        public override int ClosePort(UriSchemes typ, Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolHttp http, string uid, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int retCode = MakeDllRetCode(DLL_OK, DLL_OK);
            int errorClass = -1;
            string responseText = null;
            CGIText cgiText = null;
            if (UriSchemes.Ftp == typ)
            {
                cgiText = CreateCGIText(eCGIKinds.CamCgiOpenClosePortFtp, 0);
                errorClass = 0x139d;
            }
            else if (UriSchemes.Telnet == typ)
            {
                cgiText = CreateCGIText(eCGIKinds.CamCgiOpenClosePortTelnet, 0);
                errorClass = 0x139e;
            }
            if (null != cgiText)
            {
                int statusCode = -1;
                int postResult = http.HttpPost(cgiText.CGIName, cgiText.CGIParm, ref statusCode, ref responseText, bHttps);
                if (!http.IsSuccess(postResult))
                {
                    retCode = MakeDllRetCode(errorClass, postResult);
                }
            }
            // A failed close leaves the slot marked open, so a later IsOpenedPort check still sees
            // the port as open. Other schemes send nothing and are marked closed.
            if (IsSuccess(retCode))
            {
                m_OpenedPortStateArry[(int)typ] = false;
                return retCode;
            }
            m_OpenedPortStateArry[(int)typ] = true;
            return retCode;
        }

        /// <summary>
        /// Requests cancellation of the shared s_bootpCamera task, then blocks the calling thread,
        /// checking TaskState every 500 ms until it reads 0. It returns at once when no such task
        /// exists.
        /// </summary>
        public static void DetectCancel()
        {
            if (null != s_bootpCamera)
            {
                s_bootpCamera.Cancel();
                if (0 != s_bootpCamera.TaskState)
                {
                    do
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    while (0 != s_bootpCamera.TaskState);
                }
            }
        }

        /// <summary>
        /// Stores the abort flag in the static m_IsAbort and passes it on to s_bootpCamera when one
        /// exists. The flag is kept even when there is none.
        /// </summary>
        public static void IsAbort([MarshalAs(UnmanagedType.U1)] bool bAbort)
        {
            m_IsAbort = bAbort;
            if (null != s_bootpCamera)
            {
                s_bootpCamera.IsCancel(bAbort);
            }
        }

        /// <summary>
        /// Fetches one snapshot for camera, optionally writes it as &lt;getInfo.name&gt;.jpg under
        /// rootSavePath, and stores it in camera.BitmapData. With backflag set, the previous bitmap
        /// and response code move to the back slots first, so the camera object holds the last two
        /// results.
        /// </summary>
        public int GetSnapshotCameraImage(System.Net.IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string rootSavePath, ref StGetInfo getInfo,
                                            Lorvolin.Bus.AdminConsole.AcSettingCtrl.CameraBase camera, [MarshalAs(UnmanagedType.U1)] bool backflag, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int retCode = -1;
            System.Drawing.Bitmap imageBitmap = null;
            string pathName = string.Empty;
            // A null or empty rootSavePath leaves pathName empty. The file write is then skipped,
            // but the bitmap is still stored on the camera.
            if (!string.IsNullOrEmpty(rootSavePath))
            {
                pathName = string.Format(null, "{0}.jpg", getInfo.name);
                pathName = System.IO.Path.Combine(rootSavePath, pathName);
            }
            // Only 320, 640 and 1280 (0x500) pass through unchanged; any other size falls back to
            // 320, so 800 becomes 320.
            int imageSize = camera.JpegImageSize;
            switch (imageSize)
            {
                case 320:
                case 640:
                case 0x500:
                    break;

                default:
                    if (0x500 != imageSize)
                    {
                        imageSize = 320;
                    }
                    break;
            }
            int nChNo = camera.ChNoDesignation;
            retCode = GetSnapshotCameraImageRetry(iPAddr, nHttpPortNo, strUserName, strPassword, imageSize, ref imageBitmap, nChNo, bHttps);
            // On failure with backflag, only the response code is shifted to the back slot.
            // BitmapBack and BitmapData keep their earlier images.
            if (!IsSuccess(retCode))
            {
                if (backflag)
                {
                    camera.CGISendResponseCodeBack = camera.CGISendResponseCode;
                }
                return retCode;
            }
            try
            {
                // If saving the file throws, the catch returns an error and BitmapData keeps its
                // earlier image, because the assignment below is skipped.
                if (! string.IsNullOrEmpty(pathName))
                {
                    imageBitmap.Save(pathName, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                // The back copy must happen before BitmapData is replaced; otherwise BitmapBack
                // would receive the new image.
                if (backflag)
                {
                    camera.BitmapBack = camera.BitmapData;
                    camera.CGISendResponseCodeBack = camera.CGISendResponseCode;
                }
                camera.BitmapData = imageBitmap;
                retCode = MakeDllRetCode(DLL_OK, DLL_OK);
            }
            catch (ArgumentNullException exception)
            {
                // Both catches log the exception and return the same code.
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(exception.ToString());
                retCode = MakeDllRetCode(0x1b80, 0x138a);
            }
            catch (Exception exception)
            {
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(exception.ToString());
                retCode = MakeDllRetCode(0x1b80, 0x138a);
            }
            return retCode;
        }

        /// <summary>
        /// Performs a single GET of /cgi-bin/camera for a JPEG of resolution nSize, returns it
        /// through imageBitmap, and keeps the connection's EncryptState in m_nEncryptState. In this
        /// overload bHttps comes before nChNo in the parameter list.
        /// </summary>
        public int GetSnapshotCameraImage(System.Net.IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, int nSize, ref System.Drawing.Bitmap imageBitmap, [MarshalAs(UnmanagedType.U1)] bool bHttps, int nChNo)
        {
            int retCode = -1;
            DateTime now = DateTime.Now;
            System.Random random = new System.Random();
            // page is a random number from 1000 to 99999, because Next excludes the upper bound,
            // so successive calls usually request different URLs.
            int queryPage = random.Next(0x3e8, 0x186a0);
            string resourceName = string.Empty; 
            // A channel of -1 leaves out the ch parameter. Otherwise the zero-based nChNo is sent
            // one-based, so 0 becomes ch=1.
            if (nChNo == -1)
            {
                resourceName = string.Format(null, "/cgi-bin/camera?resolution={0:d}&page={1:d}", nSize, queryPage);
            }
            else
            {
                resourceName = string.Format(null, "/cgi-bin/camera?resolution={0:d}&page={1:d}&ch={2:d}", nSize, queryPage, nChNo + 1);
            }
            try
            {
                Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolHttp http = new Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                if (bHttps)
                {
                    http.HostAddressHttps = Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                }
                System.Drawing.Image src = null;
                int statusCode = 0;
                retCode = http.HttpGet(resourceName, ref statusCode, ref src, bHttps);
                if (http.IsSuccess(retCode))
                {
                    // The image is copied into a new Bitmap before src is disposed, so the
                    // returned bitmap does not depend on the disposed source.
                    imageBitmap = new System.Drawing.Bitmap(src);
                    src.Dispose();
                    // EncryptState is recorded only after a successful request.
                    m_nEncryptState = http.EncryptState;
                    retCode = MakeDllRetCode(DLL_OK, DLL_OK);
                }
                else
                {
                    // On failure the HTTP status code, not HttpGet's return value, becomes the
                    // error detail.
                    retCode = MakeDllRetCode(0x1b80, statusCode);
                }
            }
            catch (Exception exception)
            {
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(exception.ToString());
                retCode = MakeDllRetCode(0x1b80, 0x138a);
            }
            finally
            {
                // Whatever the outcome, the elapsed seconds since entry, the address and OK or NG
                // are written to debug output.
                string resultText;
                if (IsSuccess(retCode))
                {
                    resultText = "OK";
                }
                else
                {
                    resultText = "NG";
                }
                TimeSpan span = DateTime.Now - now;
                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】カメラサムネイル取得: {0}秒 IPv4Address:{1} 結果:{2}", span.TotalSeconds, Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()), resultText));
            }
            return retCode;
        }
    }
}
