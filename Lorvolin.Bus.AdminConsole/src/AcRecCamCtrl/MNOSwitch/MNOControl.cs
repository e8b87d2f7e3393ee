/*
 * Acts as a device controller for a switch reached by HTTP, Telnet, FTP and ping, building on
 * DeviceCtrl. DownloadLog walks the entries from GetLogInfos for each protocol and saves every
 * reply under one local "Logs" folder, while the Telnet helpers (FlashWrite, FdbAgTimeWrite,
 * DownloadShowMacAddressString) log in, step through the switch's command prompts and send
 * commands. Errors inside a method are raised as AdminConsoleException carrying a two-part code
 * from MakeDllRetCode, then caught at the method's edge and turned into the int it returns.
 * WaitForReboot polls by ping, and the realtime callback records disconnected devices by MAC
 * address in a dictionary that it also locks on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;


namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl.MNOSwitch
{
    public partial class MNOControl : DeviceCtrl
    {
        #region 定数
        protected enum Timeout
        {
            CmdC = 10000,
            CmdEnable = 10000,
            CmdReboot = 10000,
            CmdShowMacAddr = 15000,
            CmdFlashWrite = 10000
        }

        protected enum eMaxValue
        {
            RetryCntTelnetConnect = 3,
            RetryIntervalTimeTelnetConnect = 10000,		// 10秒 = 10000ミリ秒
        }



        /// <summary>
        /// Column positions within one parsed row of MAC table output; NoOfColumn holds the column
        /// count, 2, so it is one past the last index.
        /// </summary>
        protected enum ShowMacAddrColumn
        {
            MacAddress = 0,
            PortNo = 1,

            NoOfColumn = 2,
        }
        #endregion

        #region 公開プロパティ

        /// <summary>
        /// Reports the recorder kind for every instance, whatever the device actually is.
        /// </summary>
        public override eSaDeviceKinds DeviceType
        {
            get { return eSaDeviceKinds.Recorder; }
        }

        #endregion


        #region スタティック関数
        /// <summary>
        /// Hides the base static with the same body, so unqualified IsSuccess calls inside this
        /// class resolve here and give the same answer as DeviceCtrl.IsSuccess.
        /// </summary>
        public new static bool IsSuccess(int nRetCode)
        {
            return DeviceCtrl.IsSuccess(nRetCode);
        }
        #endregion
        /// <summary>
        /// Telnet port used by the parameterless DownloadShowMacAddressList; the overloads that
        /// take no port pass a literal 23 instead of this field.
        /// </summary>
        protected int m_portNotelnet = 23;

        /// <summary>
        /// Gate for CallbackRealtimeDetectDevice: while false, every callback returns before
        /// touching the dictionary.
        /// </summary>
        protected bool m_bRealtimeDetectingDevice = false;

        /// <summary>
        /// Keyed by the MAC address text from ConvertMAC.ToString; the callback also uses this
        /// object as its lock, so it has to be assigned before detection is switched on.
        /// </summary>
        protected Dictionary<String, DetectedDeviceInfoCamera> m_detectedSwitchHash;

        private static BootpCamera s_bootpCamera;



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MNOControl()
            : base()
        {
        }

        #region Telnet操作

        /// <summary>
        /// Telnet接続時、入力文字が完了したとみなす場合の文字列
        /// アプリケーションはこのプロパティをオーバーライドして、機器に入力を促す文字列を返してください。
        /// </summary>
        protected virtual string TelnetCommandPromptNormal
        {
            // Prompt that the Telnet connect and the first command wait for; overrides can change
            // it, and the static methods read it from a fresh base instance, so they always get
            // ">".
            get { return ">"; }
        }

        /// <summary>
        /// Telnet接続時、入力文字が完了したとみなす場合の文字列
        /// アプリケーションはこのプロパティをオーバーライドして、機器に入力を促す文字列を返してください。
        /// </summary>
        protected virtual string TelnetCommandPromptEnable
        {
            get { return "#"; }
        }

        /// <summary>
        /// Telnet接続時、入力文字が完了したとみなす場合の文字列
        /// アプリケーションはこのプロパティをオーバーライドして、機器に入力を促す文字列を返してください。
        /// </summary>
        protected virtual string TelnetCommandPromptConfig
        {
            // Same text as the enable prompt, so a wait for the config prompt cannot tell the two
            // modes apart.
            get { return "#"; }
        }

        #endregion

        #region ログ情報取得

        /// <summary>
        /// 機器からログ情報ファイルを取得する
        /// </summary>
        /// <param name="iPAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号（HTTP）</param>
        /// <param name="nFtpPortNo">ポート番号（FTP）</param>
        /// <param name="telnetPortNo">ポート番号（TELNET）</param>
        /// <param name="strUserName">ユーザ名</param>
        /// <param name="strPassword">パスワード</param>
        /// <param name="strSaveRootPath">保存ルートパス</param>
        /// <param name="modelName">機種名</param>
        /// <param name="getInfo"></param>
        /// <param name="bHttps">https通信フラグ true:https通信、false:http通信</param>
        /// <returns>
        /// 取得に成功した場合：0
        /// 取得に失敗した場合：負の値スイッチの7セグメント表示値
        /// </returns>
        public override int DownloadLog(IPAddress iPAddr, int nHttpPortNo, int nFtpPortNo, int telnetPortNo, string strUserName, string strPassword, string strSaveRootPath, string modelName, ref StGetInfo getInfo, bool bHttps)
        {
            // Holds the current entry as its base type; each loop casts it to the protocol
            // subclass, and a wrong subtype throws InvalidCastException, which the general catch
            // turns into (5008, 5002).
            DeviceLogInfo infoWork = null;

            // Starts as success, is set to success again after all three sections, and is then
            // replaced only by an exception's code or by a port-close failure in finally.
            int nDownloadResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            LogInfoHttp infoHttp = null;
            #region 変数宣言
            LogInfoTelnet infoTelnet;

            LogInfoFtp infoFtp = null;

            // Created even when there are no HTTP entries, because the finally block passes it to
            // ClosePort when closing the FTP and Telnet ports.
            ProtocolHttp http = new ProtocolHttp( iPAddr, nHttpPortNo, strUserName, strPassword );

            ProtocolTelnet telnet = null;

            ProtocolFtpExt ftp = null;

            // Receives the ClosePort result in finally; a failure there overrides whatever
            // nDownloadResult held.
            int openedPort;

            int result;
            int nHttpStatus = 0;
            string strResultText;
            // Stays empty, so formatting a non-range CGIText with it fills any {0} with nothing;
            // it is also the parameter handed to ClosePort.
            string strParam = "";
            string url;
            string filename;
            string strTempURL;
            #endregion

            // Reused throughout: the HTTP save folder, then each Telnet file's full path, then
            // each FTP folder target.
            strTempURL = null;

            try
            {
                StGetInfo tempGetInfo = getInfo;

                // Local layout is root / CreateSaveLogFolderName(name, address, version) / Logs /
                // one subfolder per scheme from LogSaveRootFolder.
                string localFolderName = System.IO.Path.Combine( strSaveRootPath, CreateSaveLogFolderName(tempGetInfo.name, iPAddr, tempGetInfo.ver) );

                localFolderName = System.IO.Path.Combine(localFolderName, "Logs");

                // CreateDirectory also creates any missing parent folders; the Exists check only
                // skips the call when the folder is already there.
                if( !System.IO.Directory.Exists(localFolderName) )
                {
                    System.IO.Directory.CreateDirectory(localFolderName);
                }

                FileCtrl fileCtrl = new FileCtrl();

                #region HTTP(HTTPS)
                {

                    DeviceLogInfo[] arrayInfoHttp = null;
                    // Entries from index 0 are the ones cast to LogInfoHttp; indexes 2 and 1 below
                    // supply the Telnet and FTP entries.
                    arrayInfoHttp = this.GetLogInfos(0);

                    // With no HTTP entries no folder is made and no request is sent.
                    if (0 < arrayInfoHttp.Length)
                    {
                        strTempURL = System.IO.Path.Combine(localFolderName, this.LogSaveRootFolder(UriSchemes.Http));
                        if (!System.IO.Directory.Exists(strTempURL))
                        {
                            System.IO.Directory.CreateDirectory(strTempURL);
                        }

                        // 300 * 10 evaluates to 3000; these retry settings apply to every HTTP
                        // request made for the entries below.
                        http.RetryCnt = 3;
                        http.RetryInterval = 300 * 10;
                        infoHttp = null;

                        foreach (DeviceLogInfo info in arrayInfoHttp)
                        {
                            infoWork = info;
                            infoHttp = (LogInfoHttp)infoWork;

                            // Range entries issue one request per index from RangeFrom up to but
                            // not including RangeTo, and each index is put into both CGIText and
                            // SaveFileName as {0}; for RangeFrom 1 and RangeTo 4 that is three
                            // requests and three files, for indexes 1, 2 and 3.
                            if (LogInfoHttp.CGITypes.Range1 == infoHttp.CGIType)
                            {
                                // Set when the entry's checker reports EmptyContents or EndRange;
                                // the current reply is still saved before the loop breaks.
                                bool bDone = false;
                                for (int nRangeWork = infoHttp.RangeFrom; nRangeWork < infoHttp.RangeTo; ++nRangeWork)
                                {
                                    bool bOkWork = true;

                                    // パラメータ無し文字列 + アドレスレンジ対応
                                    strResultText = string.Format(null, infoHttp.CGIText, nRangeWork);

                                    // HTTP(S)Get
                                    WebResult webResultWork = null;
                                    // The string response type puts the body in ResponseString,
                                    // which is written out further down.
                                    webResultWork = http.HttpGet(strResultText, StdProtocolCommon.ResponseTypes.String, bHttps);

                                    // 応答判定処理あり
                                    if (null != infoHttp.CheckCGIResult)
                                    {
                                        // The entry's own delegate decides the outcome; Error
                                        // fails the entry, EmptyContents and EndRange end the
                                        // range, and any other result lets the loop go on to the
                                        // next index.
                                        LogInfoHttp.CGIResults cgiResult = infoHttp.CheckCGIResult(http, webResultWork);

                                        if (LogInfoHttp.CGIResults.Error == cgiResult)
                                        {
                                            bOkWork = false;
                                        }
                                        // アドレスレンジを飛ばして、正常終了する 又は 終了条件を満たし中断し、正常終了する
                                        else if (LogInfoHttp.CGIResults.EmptyContents == cgiResult || LogInfoHttp.CGIResults.EndRange == cgiResult)
                                        {
                                            bDone = true;
                                        }
                                    }
                                    // 応答判定処理なし
                                    else
                                    {
                                        // With no checker, the HTTP status code alone decides
                                        // whether this index succeeded.
                                        bOkWork = http.IsSuccess(webResultWork.StatusCode);
                                    }

                                    // エラー
                                    if (!bOkWork)
                                    {
                                        // The code pairs the entry's ErrorClass with the HTTP
                                        // status code, so the caller can tell which entry failed
                                        // and how.
                                        throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)infoHttp.ErrorClass, webResultWork.StatusCode));
                                    }

                                    // 保存
                                    filename = string.Format(null, infoHttp.SaveFileName, nRangeWork);
                                    // An empty or null body writes no file, but the range loop
                                    // keeps going.
                                    if (!string.IsNullOrEmpty(webResultWork.ResponseString))
                                    {
                                        result = fileCtrl.Save(webResultWork.ResponseString, System.IO.Path.Combine(strTempURL, filename));
                                        if (!FileCtrl.IsSuccess(result))
                                        {
                                            // A save failure pairs the entry's ErrorClass with the
                                            // file error detail taken from FileCtrl.
                                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)infoHttp.ErrorClass, FileCtrl.GetDllErrDetail(result)));
                                        }
                                    }

                                    // Breaking after the save means the reply that ended the range
                                    // is still kept on disk.
                                    if (bDone)
                                    {
                                        // アドレスレンジを飛ばして、正常終了する 又は 終了条件を満たし中断し、正常終了する
                                        break;
                                    }
                                } // for
                            }
                            else
                            {
                                // パラメータ無し文字列
                                strResultText = string.Format(null, infoHttp.CGIText, strParam);

                                // strResultText goes in as the request path and comes back through
                                // the ref parameter; whatever it holds after the call is what gets
                                // saved next.
                                result = http.HttpGet(strResultText, ref nHttpStatus, ref strResultText, bHttps);
                                // Here the error carries the raw HttpGet result rather than a
                                // status code.
                                if (!http.IsSuccess(result))
                                {
                                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)infoHttp.ErrorClass, result));
                                }

                                // ログ保存
                                result = fileCtrl.Save(strResultText, System.IO.Path.Combine(strTempURL, infoHttp.SaveFileName));
                                if (!FileCtrl.IsSuccess(result))
                                {
                                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)infoHttp.ErrorClass, FileCtrl.GetDllErrDetail(result)));
                                }
                            }
                        } // foreach(DeviceLogInfo info in arrayInfoHttp){
                    }
                }
                #endregion

                #region TELNET
                // One Telnet session serves all Telnet entries; it is opened only when at least
                // one entry exists.
                DeviceLogInfo[] arrayInfoTelnet = null;

                arrayInfoTelnet = this.GetLogInfos(2);

                if (0 < arrayInfoTelnet.Length)
                {
                    string telnetSaveRootPath = System.IO.Path.Combine(localFolderName, this.LogSaveRootFolder(UriSchemes.Telnet));
                    if (!System.IO.Directory.Exists(telnetSaveRootPath))
                    {
                        System.IO.Directory.CreateDirectory(telnetSaveRootPath);
                    }

                    telnet = new ProtocolTelnet();
                    url = string.Empty;
                    // Connects with a 15000 timeout and waits for the normal prompt; url is only
                    // the ref buffer for the reply text.
                    result = telnet.Connect(iPAddr, telnetPortNo, 15000, strUserName, strPassword, this.TelnetCommandPromptNormal, ref url);

                    if (!telnet.IsSuccess(result))
                    {
                        // Unlike the HTTP section, the raw Telnet result becomes the error code
                        // without an ErrorClass.
                        throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(result);
                    }

                    url = string.Empty;
                    strTempURL = string.Empty;

                    TelnetUnixCommandInformation[] infoCommand = null;

                    TelnetUnixCommandInformation unixInfo;
                    foreach (DeviceLogInfo info in arrayInfoTelnet)
                    {

                        infoWork = info;
                        infoTelnet = (LogInfoTelnet)infoWork;

                        // filename is used here as the text buffer for this entry's Telnet output,
                        // not as a name; each command's reply is appended after a "\r".
                        filename = string.Empty;

                        // The charset is set per entry, so entries with different encodings can
                        // share the session.
                        telnet.SetOption(ProtocolTelnet.OptionTelnet.CharCode, infoTelnet.Charset);

                        infoCommand = infoTelnet.GetCommand();
                        foreach (var infoCommandWork in infoCommand)
                        {
                            unixInfo = infoCommandWork;

                            // Each command's reply arrives in url, which is overwritten by every
                            // call.
                            result = telnet.SendCommand(unixInfo.Command, unixInfo.ExecuteAfterWaitTime, ref url);

                            if (!telnet.IsSuccess(result))
                            {
                                throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(result);
                            }

                            // Replies are joined, each led by "\r"; replies "A" and "B" give
                            // "\rA\rB".
                            filename = string.Concat(filename, string.Concat("\r", url));
                        }

                        // ログ出力
                        strTempURL = System.IO.Path.Combine(telnetSaveRootPath, infoTelnet.SaveFolderName);
                        strTempURL = System.IO.Path.Combine(strTempURL, infoTelnet.SaveFileName);

                        // Written to the Telnet folder / SaveFolderName / SaveFileName; a failure
                        // pairs code 5023 with the file error detail.
                        result = fileCtrl.Save(filename, strTempURL);
                        if (!FileCtrl.IsSuccess(result))
                        {
                            throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(
                                DeviceCtrl.MakeDllRetCode(5023, FileCtrl.GetDllErrDetail(result)));
                        }
                    }

                    // Reached only when every entry succeeded; on an exception the finally block
                    // disconnects instead.
                    telnet.Disconnect();
                }
                #endregion

                #region FTP
                DeviceLogInfo[] arrayInfoFtp1 = null;

                arrayInfoFtp1 = this.GetLogInfos(1);
                // This section checks for null rather than for length, so an empty array still
                // opens the FTP connection and then loops over nothing.
                if (null != arrayInfoFtp1)
                {
                    // Reassigns the strSaveRootPath parameter to the FTP subfolder;
                    // CreateDirectory does nothing if the folder already exists.
                    strSaveRootPath = System.IO.Path.Combine(localFolderName, this.LogSaveRootFolder(UriSchemes.Ftp));

                    System.IO.Directory.CreateDirectory(strSaveRootPath);

                    ftp = new ProtocolFtpExt();
                    ftp.Host = iPAddr;
                    ftp.PortNo = nFtpPortNo;
                    ftp.UserName = strUserName;
                    ftp.Password = strPassword;

                    result = ftp.Connect();
                    if (!ftp.IsSuccess(result))
                    {
                        // A connect failure is reported under class 5009 with the FTP result as
                        // detail.
                        throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, result));
                    }

                    // Handed to DownloadFtpFolder as the reply codes to treat specially; 550 is
                    // also the code tolerated by the checks below.
                    int[] nIgnoreCode = new int[1];
                    nIgnoreCode[0] = 550; // No such file or directory

                    foreach (DeviceLogInfo info in arrayInfoFtp1)
                    {
                        infoFtp = null;
                        infoWork = info;
                        infoFtp = (LogInfoFtp)infoWork;



                        // The directory change stays in effect on the shared connection for later
                        // entries; a 550 reply skips this entry, and any other failure ends the
                        // whole download with class 5013.
                        if (!string.IsNullOrEmpty(infoFtp.DriveName))
                        {
                            result = ftp.ChangeDirectory(infoFtp.DriveName);
                            if (!ftp.IsSuccess(result))
                            {
                                if (550 != result)
                                {
                                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, result));
                                }
                                else // 550はログ情報無し
                                {
                                    continue;
                                }

                            }
                        }

                        // フォルダの場合
                        if (LogInfoFtp.UnitTypes.Folder == infoFtp.UnitType)
                        {
                            // フォルダ構成情報取得表示
                            strTempURL = System.IO.Path.Combine(localFolderName, this.LogSaveRootFolder(UriSchemes.Ftp));

                            // Without SaveFolderName the folder's contents go straight into the
                            // FTP subfolder.
                            if (!string.IsNullOrEmpty(infoFtp.SaveFolderName))
                            {
                                strTempURL = System.IO.Path.Combine(strTempURL, infoFtp.SaveFolderName);
                            }

                            // A folder download that fails only with detail 550 is accepted and
                            // the loop continues.
                            result = this.DownloadFtpFolder(ftp, infoFtp.FolderName, strTempURL, nIgnoreCode);
                            if (!IsSuccess(result) && 550 != DeviceCtrl.GetDllErrDetail(result))
                            {
                                throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(result);
                            }
                        }
                        else
                        {
                            // Single files are saved directly in the FTP subfolder under FileName;
                            // SaveFolderName is not used on this path.
                            strResultText = System.IO.Path.Combine(localFolderName, this.LogSaveRootFolder(UriSchemes.Ftp));
                            filename = System.IO.Path.Combine(infoFtp.FolderName, infoFtp.FileName);

                            result = ftp.DownloadFile(filename, System.IO.Path.Combine(strResultText, infoFtp.FileName));
                            // A missing file (detail 550) counts as success, so an absent log does
                            // not fail the download.
                            if (!ftp.IsSuccess(result) && 550 != DeviceCtrl.GetDllErrDetail(result))
                            {
                                throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(result);
                            }
                        }
                    }
                }
                #endregion
                // Reached only when no section threw; the finally block can still override this
                // value.
                nDownloadResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException Ex)
            {
                // Carries the code built where the exception was thrown.
                nDownloadResult = Ex.ErrorCode;
            }
            catch (System.Exception)
            {
                // Any other exception, such as an I/O error while creating folders, is reported as
                // (5008, 5002).
                nDownloadResult = DeviceCtrl.MakeDllRetCode(5008, 5002);
            }
            finally
            {
                // Cleanup runs in this order: FTP disconnect, FTP port close, Telnet disconnect,
                // Telnet port close; a Telnet close failure overwrites a code set by a failed FTP
                // close.
                if (null != ftp)
                {
                    if (true == ftp.IsConnected)
                    {
                        ftp.Disconnect();
                    }
                }

                // Closing is requested through the HTTP object only when IsOpenedPort reports this
                // scheme's port as open; a failed close reports class 5012.
                if (true == this.IsOpenedPort(UriSchemes.Ftp))
                {
                    openedPort = this.ClosePort(UriSchemes.Ftp, http, strParam, bHttps);
                    if (!IsSuccess(openedPort))
                    {
                        nDownloadResult = DeviceCtrl.MakeDllRetCode(5012, openedPort);
                    }
                }

                if (null != telnet)
                {
                    if (true == telnet.IsConnected())
                    {
                        telnet.Disconnect();
                    }
                }

                if (true == IsOpenedPort(UriSchemes.Telnet))
                {
                    // A failed Telnet port close reports class 5022 and replaces any earlier
                    // result, including success.
                    openedPort = this.ClosePort(UriSchemes.Telnet, http, strParam, bHttps);
                    if (!IsSuccess(openedPort))
                    {
                        nDownloadResult = DeviceCtrl.MakeDllRetCode(5022, openedPort);
                    }
                }
            }

            return nDownloadResult;
        }
        #endregion

        #region 再起動


        /// <summary>
        /// Fills in the stored IPv4 address, HTTP port and admin credentials and hands them to the
        /// four-argument Reboot.
        /// </summary>
        public override int Reboot()
        {
            int retRes = 0;

            string AdminPassword = this.m_strAdminPassword;

            string strAdminUserName = this.m_strAdminUserName;

            int httpPortNo = this.m_nHttpPortNo;

            retRes = this.Reboot(this.IPv4Addr, httpPortNo, strAdminUserName, AdminPassword);

            return retRes;

        }
        #endregion

        #region スイッチ用
        /// <summary>
        /// Show Mac-AddressｺﾏﾝﾄﾞよりMACアドレス情報を取得する
        /// </summary>
        public virtual int DownloadShowMacAddressList(ref List<MacAddressInformation> macList)
        {
            // Runs in two steps, Telnet fetch then parse; in this class
            // AnalyzeShowMacAddressString always returns (9000, 5017), so success depends on a
            // subclass overriding it.
            int retResDownLoadShow;
            Exception exceptionObject = null;

            try
            {
                String macAddressText = String.Empty;


                String strAdminPassword = this.m_strAdminPassword;
                String strAdminUserName = this.m_strAdminUserName;

                // Uses the stored address and m_portNotelnet, 23 unless changed, with the stored
                // admin credentials.
                retResDownLoadShow = this.DownloadShowMacAddressString(this.m_IPAddress, this.m_portNotelnet, strAdminUserName, strAdminPassword, ref macAddressText);
                if (!DeviceCtrl.IsSuccess(retResDownLoadShow))
                {
                    return retResDownLoadShow;
                }

                retResDownLoadShow = this.AnalyzeShowMacAddressString(macAddressText, ref macList);
                if (!DeviceCtrl.IsSuccess(retResDownLoadShow))
                {
                    return retResDownLoadShow;
                }
                retResDownLoadShow = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (Exception ex)
            {
                exceptionObject = ex;
                SharedInstance.AppLog.Write(exceptionObject.ToString());
                // Any exception is logged and returned as (9000, 5002) instead of being thrown.
                retResDownLoadShow = DeviceCtrl.MakeDllRetCode(9000, 5002);
            }
            return retResDownLoadShow;
        }
        /// <summary>
        /// Returns (9000, 5017) unconditionally here; the int-address and port-less overloads below
        /// all end in this method, so they return the same value unless it is overridden.
        /// </summary>
        public virtual int DownloadShowMacAddressList(IPAddress iPAddr, int portNo, string userName, string password, ref List<MacAddressInformation> macList)
        {
            return DeviceCtrl.MakeDllRetCode(9000, 5017);
        }
        /// <summary>
        /// Show Mac-AddressｺﾏﾝﾄﾞよりMACアドレス情報を取得する
        /// </summary>
        /// <param name="iPv4Addr">ＩＰアドレス</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="macList">取得できたＭＡＣアドレス情報</param>
        /// <returns>
        /// 
        /// </returns>
        public virtual int DownloadShowMacAddressList(int iPv4Addr, int portNo, string userName, string password, ref List<MacAddressInformation> macList)
        {
            // Converts the packed int address to bytes for IPAddress before forwarding with the
            // given port.
            IPAddress ipAddr = new IPAddress(Lorvolin.Bus.AdminConsole.AcProtocol.Network.IntIPv4AddrToByteArry(iPv4Addr));

            return this.DownloadShowMacAddressList(ipAddr, portNo, userName, password, ref macList);
        }
        /// <summary>
        /// Show Mac-AddressｺﾏﾝﾄﾞよりMACアドレス情報を取得する
        /// </summary>
        /// <param name="iPAddr">ＩＰアドレス</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="macList">取得できたＭＡＣアドレス情報</param>
        /// <returns>
        /// 
        /// </returns>
        public virtual int DownloadShowMacAddressList(IPAddress iPAddr, string userName, string password, ref List<MacAddressInformation> macList)
        {
            // Fixes the port at 23, ignoring m_portNotelnet.
            return DownloadShowMacAddressList(iPAddr, 23, userName, password, ref macList);
        }

        public virtual int DownloadShowMacAddressList(int iPv4Addr, string userName, string password, ref List<MacAddressInformation> macList)
        {
            IPAddress ipAddr = new IPAddress(Lorvolin.Bus.AdminConsole.AcProtocol.Network.IntIPv4AddrToByteArry(iPv4Addr));
            return this.DownloadShowMacAddressList(ipAddr, 23, userName, password, ref macList);
        }

        /// <summary>
        /// フラッシュ領域に現状の設定を書き込む
        /// (状態をリブートしても維持)
        /// </summary>
        /// <param name="iPv4Addr">ＩＰアドレス</param>
        /// <returns>
        /// 
        /// </returns>
        public static int FlashWrite(ValueType iPv4Addr)
        {
            // Pings first and returns (5036, 5053) without connecting if that fails; otherwise it
            // logs in, sends "F" and then "y", disconnects and sleeps 15 seconds before returning
            // success. Failures of the two commands are only traced and never change the returned
            // code.
            int op, allResult;

            ProtocolTelnet telnet = null;
            ProtocolIcmp icmp = null;

            IPAddress ipAddr = null;

            Exception exceptionObject = null;

            // A throwaway instance is needed only because the prompt property belongs to
            // instances, and this method is static.
            MNOControl mnoControl = null;

            string res = null;
            string Address = null;

            res = string.Empty;

            try
            {
                // The unboxing cast works only when the boxed value is exactly an int; a boxed
                // long or uint throws InvalidCastException, which ends as (5036, 5002).
                ipAddr = new IPAddress(Lorvolin.Bus.AdminConsole.AcProtocol.Network.IntIPv4AddrToByteArry((int)iPv4Addr));
                icmp = new ProtocolIcmp();
                allResult = icmp.Ping(ipAddr);
                if (!icmp.IsSuccess(allResult))
                {
                    Trace.WriteLine("【DEBUG】スイッチのフラッシュ書き込み前Ping失敗");
                    return DeviceCtrl.MakeDllRetCode(5036, 5053);
                }

                mnoControl = new MNOControl();

                telnet = new ProtocolTelnet();
                Address = String.Empty;
                // Connects with the default MNO admin credentials, a 15000 timeout, and 3 retries
                // 10000 apart, the same values as eMaxValue.
                allResult = telnet.Connect(ipAddr, 23,
                    15000, SharedInstance.DefaultAdminUserNameMNO, SharedInstance.DefaultAdminPasswordMNO,
                    3, 10000,
                    mnoControl.TelnetCommandPromptNormal, ref Address);

                if (!telnet.IsSuccess(allResult))
                {
                    Trace.WriteLine("【DEBUG】フラッシュ書き込み接続失敗");
                    // The only catch is for System.Exception, so this code never reaches the
                    // caller; it is replaced by (5036, 5002).
                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode(9000, allResult));
                }
                op = telnet.SendCommand("F\n", 10000, ref res);
                if (!telnet.IsSuccess(op))
                {
                    Trace.WriteLine("【DEBUG】フラッシュ書き込みF押下失敗");
                }

                // The reply to "y" is stored in op but not examined.
                op = telnet.SendCommand("y\n", 10000, ref res);

                telnet.Disconnect();
                // The 15 second pause happens after disconnecting, so every successful call blocks
                // its thread for at least that long.
                Thread.Sleep(15000); // 15秒寝る

                allResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (System.Exception ex)
            {
                exceptionObject = ex;
                SharedInstance.AppLog.Write(exceptionObject.ToString());
                allResult = DeviceCtrl.MakeDllRetCode(5036, 5002);
            }
            finally
            {
                // Disconnects only if the session is still open, such as after an exception thrown
                // between connect and the explicit Disconnect.
                if (null != telnet)
                {

                    if (true == telnet.IsConnected())
                    {
                        telnet.Disconnect();
                    }
                }
            }
            return allResult;
        }

        /// <summary>
        /// FDB AGタイム書き込み
        /// (状態をリブートしても維持)
        /// </summary>
        /// <param name="iPv4Addr">IPアドレス</param>
        /// <param name="time">時間</param>
        /// <returns>
        /// 
        /// </returns>
        public static int FdbAgTimeWrite(ValueType iPv4Addr, int time)
        {
            // Logs in the same way as FlashWrite, then sends "c", "en" and "con", each waiting for
            // its prompt, and finally the aging-time command; step failures are only traced and do
            // not change the returned code. No pause follows the disconnect.
            int op, allResult;

            ProtocolTelnet telnet = null;
            ProtocolIcmp icmp = null;

            IPAddress ipAddr = null;

            Exception exceptionObject = null;

            MNOControl mnoControl = new MNOControl();

            string Add = null;
            string res = null;
            string Address = null;

            res = string.Empty;

            try
            {
                // The same unboxing rule as FlashWrite applies: only a boxed int passes the cast.
                ipAddr = new IPAddress(Lorvolin.Bus.AdminConsole.AcProtocol.Network.IntIPv4AddrToByteArry((int)iPv4Addr));
                icmp = new ProtocolIcmp();
                allResult = icmp.Ping(ipAddr);
                if (!icmp.IsSuccess(allResult))
                {
                    Trace.WriteLine("【DEBUG】スイッチのFDB AGタイム書き込み前Ping失敗");
                    return DeviceCtrl.MakeDllRetCode(5036, 5053);
                }

                mnoControl = new MNOControl();

                telnet = new ProtocolTelnet();
                Address = String.Empty;
                allResult = telnet.Connect(ipAddr, 23,
                    15000, SharedInstance.DefaultAdminUserNameMNO, SharedInstance.DefaultAdminPasswordMNO,
                    3, 10000,
                    mnoControl.TelnetCommandPromptNormal, ref Address);

                if (!telnet.IsSuccess(allResult))
                {
                    Trace.WriteLine("【DEBUG】FDB AGタイム書き込み接続失敗");
                    // As in FlashWrite, the general catch replaces this code with (5036, 5002).
                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode(9000, allResult));
                }

                string[] telnetCommandPrompt1 = new string[1];
                telnetCommandPrompt1[0] = mnoControl.TelnetCommandPromptNormal;

                // The array names the prompt expected after the command; the first step waits for
                // the normal prompt.
                op = telnet.SendCommand("c", 10000, telnetCommandPrompt1, ref res);
                if (!telnet.IsSuccess(op))
                {
                    Trace.WriteLine("【DEBUG】FDB AGタイム書き込みC押下失敗");
                }


                string[] telnetCommandPrompt2 = new string[1];
                telnetCommandPrompt2[0] = mnoControl.TelnetCommandPromptEnable;
                // Both "en" and "con" wait for "#", since the enable and config prompts share the
                // same text.
                op = telnet.SendCommand("en\r\n", 10000, telnetCommandPrompt2, ref res);
                if (!telnet.IsSuccess(op))
                {
                    Trace.WriteLine("【DEBUG】FDB AGタイム書き込みEN押下失敗");
                }

                string[] telnetCommandPrompt3 = new string[1];
                telnetCommandPrompt3[0] = mnoControl.TelnetCommandPromptConfig;
                op = telnet.SendCommand("con\r\n", 10000, telnetCommandPrompt3, ref res);
                if (!telnet.IsSuccess(op))
                {
                    Trace.WriteLine("【DEBUG】FDB AGタイム書き込みCON押下失敗");
                }

                // For time 300 this sends "mac-address-table aging-time 300\r\n".
                Add = string.Format(null, "mac-address-table aging-time {0}\r\n", time.ToString());
                string[] telnetCommandPrompt4 = new string[1];
                telnetCommandPrompt4[0] = mnoControl.TelnetCommandPromptConfig;

                op = telnet.SendCommand(Add, 10000, telnetCommandPrompt4, ref res);
                if (!telnet.IsSuccess(op))
                {
                    Trace.WriteLine("【DEBUG】FDB AGタイム書き込みmac-address-table aging-time {0}押下失敗", time.ToString());
                }


                telnet.Disconnect();

                allResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (System.Exception ex)
            {
                exceptionObject = ex;
                SharedInstance.AppLog.Write(exceptionObject.ToString());
                allResult = DeviceCtrl.MakeDllRetCode(5036, 5002);
            }
            finally
            {
                if (null != telnet)
                {

                    if (true == telnet.IsConnected())
                    {
                        telnet.Disconnect();
                    }
                }
            }
            return allResult;
        }
        #endregion

        /// <summary>
        /// 再起動完了待ち
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="maxWaitTime">最大待ち時間</param>
        /// <param name="pollingTime">リトライ時間</param>
        /// <returns>
        /// 再起動に成功した場合：0
        /// 再起動に失敗した場合：負の値スイッチの7セグメント表示値
        /// </returns>
        protected override int WaitForReboot(IPAddress ipAddr, string userName, string password,
                                             int maxWaitTime, int pollingTime)
        {
            // Fails at once with (5033, 5001) if the overall limit is shorter than one poll;
            // userName and password are not used here.
            int result;

            if (maxWaitTime < pollingTime)
            {
                return DeviceCtrl.MakeDllRetCode(5033, 5001);
            }

            // Clamps the interval to at least 500 ms, so 200 becomes 500.
            pollingTime = (pollingTime >= 500) ? pollingTime : 500;

            DateTime startTime = DateTime.Now;
            //PingProtocol使用
            ProtocolIcmp icmp = new ProtocolIcmp();

            // With instant pings, a 2500 limit and a 1000 interval, pings run near 0, 1000 and
            // 2000 ms; after the sleep ending near 3000 the elapsed time passes 2500 and the loop
            // stops.
            while (true)
            {
                result = icmp.Ping(ipAddr);
                if (icmp.IsSuccess(result))
                {
                    break;
                }

                // リトライ間隔
                System.Threading.Thread.Sleep(pollingTime);

                // リトライ経過時間
                TimeSpan nowElapsedTime = DateTime.Now - startTime;
                // The limit is checked only after a sleep, so the total wait can run over
                // maxWaitTime by up to one interval plus one ping.
                if (maxWaitTime < (int)nowElapsedTime.TotalMilliseconds)
                {
                    break;
                }
            }

            // result holds the last ping's outcome, which is success only if the loop ended
            // through the break on a good ping.
            if (icmp.IsSuccess(result))
            {
                return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }

            // On timeout the last ping result is returned as the detail under class 5033.
            return DeviceCtrl.MakeDllRetCode(5033, result);
        }

        #region 内部関数

        /// <summary>
        /// ログ情報を生成する
        /// </summary>
        protected override void CreateLogInformation()
        {
            // Adds nothing to the base behaviour.
            base.CreateLogInformation();
        }
        /// <summary>
        /// Show Mac-Addressｺﾏﾝﾄﾞ文字列を取得する
        /// </summary>
        protected virtual int DownloadShowMacAddressString(IPAddress iPAddr, int portNo, string userName, string password, ref string macAddressText)
        {
            // Pings first, then logs in, sends "c", "en" and the MAC table command, and keeps
            // paging while the newest output shows "stop press". Every error thrown in the try is
            // caught below, so the caller only ever sees (9000, 5053) for a failed ping or (9000,
            // 5002) for any later failure.
            int retResShowMacAddress;
            ProtocolTelnet telnet = new ProtocolTelnet();
            try
            {
                ProtocolIcmp icmp = new ProtocolIcmp();
                retResShowMacAddress = icmp.Ping(iPAddr);
                if (!icmp.IsSuccess(retResShowMacAddress))
                {
                    return DeviceCtrl.MakeDllRetCode(9000, 5053);
                }


                //接続
                DateTime dtTelnetStart = DateTime.Now;
                // dtStart is reset before each step, and its last value, taken just before the
                // table command, times the whole table fetch including paging.
                DateTime dtStart = dtTelnetStart;

                string strResult = string.Empty;
                retResShowMacAddress = telnet.Connect(iPAddr, portNo,
                                                15000, userName, password,
                                                this.TelnetCommandPromptNormal,
                                                ref strResult);
                if (!telnet.IsSuccess(retResShowMacAddress))
                {
                    String strLog = String.Format(" DownloadShowMacAddressString TELNET ERROR:{0}", retResShowMacAddress);

                    Debug.WriteLine(strLog);
                    SharedInstance.AppLog.Write(strLog);

                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode(9000, retResShowMacAddress));
                }

                TimeSpan tsTelnetTime = DateTime.Now - dtTelnetStart;
                Debug.WriteLine(String.Format("TELNET接続所要時間:{0}", tsTelnetTime.TotalSeconds));

                DateTime dtCommandCStart = DateTime.Now;
                dtStart = dtCommandCStart;

                strResult = string.Empty;

                string[] telnetCommandPrompt1 = new string[1];
                telnetCommandPrompt1[0] = this.TelnetCommandPromptNormal;

                retResShowMacAddress = telnet.SendCommand("c", 10000, telnetCommandPrompt1, ref strResult);
                if (!telnet.IsSuccess(retResShowMacAddress))
                {
                    String strLog = String.Format(" DownloadShowMacAddressString TELNET Command c ERROR:{0}", retResShowMacAddress);

                    Debug.WriteLine(strLog);
                    SharedInstance.AppLog.Write(strLog);

                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode(9000, retResShowMacAddress));
                }

                TimeSpan tsCommandCTime = DateTime.Now - dtCommandCStart;
                Debug.WriteLine(String.Format("c 所要時間:{0}", tsCommandCTime.TotalSeconds));

                DateTime dtCommandENStart = DateTime.Now;
                dtStart = dtCommandENStart;

                strResult = string.Empty;

                // Models 2 and 5 get "\r\n" line endings; every other model gets "\n".
                if (2 != this.ModelNo && 5 != this.ModelNo)
                {
                    string[] telnetCommandPrompt2 = new string[1];
                    telnetCommandPrompt2[0] = this.TelnetCommandPromptEnable;

                    retResShowMacAddress = telnet.SendCommand("en\n", 10000, telnetCommandPrompt2, ref strResult);
                }
                else
                {
                    string[] telnetCommandPrompt3 = new string[1];
                    telnetCommandPrompt3[0] = this.TelnetCommandPromptEnable;

                    retResShowMacAddress = telnet.SendCommand("en\r\n", 10000, telnetCommandPrompt3, ref strResult);
                }

                if (!telnet.IsSuccess(retResShowMacAddress))
                {
                    String strLog = String.Format(" DownloadShowMacAddressString TELNET Command en ERROR:{0}", retResShowMacAddress);

                    Debug.WriteLine(strLog);
                    SharedInstance.AppLog.Write(strLog);
                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode(9000, retResShowMacAddress));
                }

                TimeSpan tsCommandENTime = DateTime.Now - dtCommandENStart;
                Debug.WriteLine(String.Format("en 所要時間:{0}", tsCommandENTime.TotalSeconds));

                DateTime dtCommandShowMacStart = DateTime.Now;
                dtStart = dtCommandShowMacStart;
                strResult = string.Empty;

                if (2 != this.ModelNo && 5 != this.ModelNo)
                {
                    string[] telnetCommandPrompt4 = new string[2];
                    telnetCommandPrompt4[0] = this.TelnetCommandPromptEnable;
                    // "stop press" is added as a second prompt so that a paged reply returns at
                    // the pager line instead of waiting for "#".
                    telnetCommandPrompt4[1] = "stop press";
                    retResShowMacAddress = telnet.SendCommand("sh mac-address-table mac\n", 15000,
                                                                telnetCommandPrompt4,
                                                                ref strResult);
                }
                else
                {
                    string[] telnetCommandPrompt5 = new string[2];
                    telnetCommandPrompt5[0] = this.TelnetCommandPromptEnable;
                    telnetCommandPrompt5[1] = "stop press";
                    retResShowMacAddress = telnet.SendCommand("sh mac-address-table mac\r\n", 15000,
                                                            telnetCommandPrompt5,
                                                            ref strResult);
                }


                if (!telnet.IsSuccess(retResShowMacAddress))
                {
                    string strLog = String.Format(" DownloadShowMacAddressString TELNET Command sh mac-address-table mac ERROR:{0}", retResShowMacAddress);

                    Debug.WriteLine(strLog);
                    SharedInstance.AppLog.Write(strLog);
                    throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode(9000, retResShowMacAddress));
                }

                // strTemp collects the first page and then each later page; the text is kept raw,
                // with pager lines and prompts left in.
                string strTemp = strResult;
                while (true)
                {
                    // Only the newest chunk is checked, so paging stops on the first reply that
                    // lacks "stop press".
                    int index = strResult.IndexOf("stop press");
                    if (0 > index)
                    {
                        TimeSpan tsTime = DateTime.Now - dtStart;
                        Debug.WriteLine(String.Format("show mac 所要時間:{0}", tsTime.TotalSeconds));
                        macAddressText = strTemp;
                        return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                    }

                    strResult = string.Empty;

                    string[] telnetCommandPrompt2 = new string[2];
                    telnetCommandPrompt2[0] = this.TelnetCommandPromptEnable;
                    telnetCommandPrompt2[1] = "stop press";
                    // Sends a space to ask the pager for the next page and waits for either the
                    // prompt or another pager line.
                    retResShowMacAddress = telnet.SendCommand(" ", 15000,
                                                                telnetCommandPrompt2, ref strResult);
                    if (!telnet.IsSuccess(retResShowMacAddress))
                    {
                        String strLog = String.Format(" DownloadShowMacAddressString TELNET Command BLANK ERROR:{0}", retResShowMacAddress);

                        Debug.WriteLine(strLog);
                        SharedInstance.AppLog.Write(strLog);
                        throw new Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException(DeviceCtrl.MakeDllRetCode(9000, retResShowMacAddress));
                    }
                    strTemp += strResult;

                }
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                return DeviceCtrl.MakeDllRetCode(9000, 5002);
            }
            finally
            {
                // Dispose is called only together with Disconnect, on a session that is still
                // connected.
                if (true == telnet.IsConnected())
                {
                    telnet.Disconnect();
                    telnet.Dispose();
                }
            }
        }

        /// <summary>
        /// Parsing hook for subclasses; this version returns (9000, 5017) without touching macList.
        /// </summary>
        protected virtual int AnalyzeShowMacAddressString(string macAddressText, ref List<MacAddressInformation> macList)
        {
            return DeviceCtrl.MakeDllRetCode(9000, 5017);
        }

        #endregion



        #region リアルタイム検知機器コールバック
        /// <summary>
        /// Ignores everything unless detection is on and the reported kind is Camera; only entries
        /// whose operation code is BSUPSM_DISCONNECTED are recorded. Any exception, such as a
        /// failed cast, is logged and swallowed.
        /// </summary>
        private void CallbackRealtimeDetectDevice(eSaDeviceKinds deviceType, object detectedDeviceInfo)
        {
            if (false == m_bRealtimeDetectingDevice || eSaDeviceKinds.Camera != deviceType)
            {
                return;
            }

            try
            {
                // The dictionary itself is the lock object, so other code reading or changing it
                // has to lock on the same instance.
                System.Threading.Monitor.Enter(m_detectedSwitchHash);

                DetectedDeviceInfoCamera DetMnoSwitchInfo = (DetectedDeviceInfoCamera)detectedDeviceInfo;

                if (DetectedDeviceInfo.BSUPSM_DISCONNECTED == DetMnoSwitchInfo.OperationCode)
                {
                    //オペレーションコード(14:切断))
                    string strMacAddr = ConvertMAC.ToString( DetMnoSwitchInfo.MacAddr );

                    // Keyed by MAC text, so a repeat report for the same address replaces the
                    // earlier entry and the newest one is kept.
                    if (false == m_detectedSwitchHash.ContainsKey(strMacAddr))
                    {
                        m_detectedSwitchHash.Add(strMacAddr, DetMnoSwitchInfo);
                    }
                    else
                    {
                        m_detectedSwitchHash[strMacAddr] = DetMnoSwitchInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
            }
            finally
            {
                System.Threading.Monitor.Exit(m_detectedSwitchHash);
            }
        }
        #endregion

    }
}
