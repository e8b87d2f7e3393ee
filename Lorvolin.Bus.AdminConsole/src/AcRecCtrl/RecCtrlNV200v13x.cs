/*
 * Drives a recorder's setup and face-registration data over HTTP and FTP, with behaviour chosen
 * per API version by the class used. The v13x DownloadSetupFile logs in over HTTP and saves the
 * face-registration binary next to the target file. It then opens the FTP port through HTTP and
 * fetches the current setup file by FTP, either closing everything or handing the login key back
 * so the port stays open. UploadProperty either posts a face file directly, or downloads the
 * current setup with the port kept open, merges or copies the user's file, uploads it under that
 * key and deletes the temporary files. Credentials, ports and the address live in shared member
 * fields that UploadProperty and DownloadProperty fill before the download step reads them. The
 * v14x and v15x classes swap factory objects, add log entries or replace the upload flow, and
 * RecCtrlNV300 downloads a setup file and converts it into text output.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// Recorder controller that adds face-registration export/import and extra log downloads on top
    /// of RecCtrlNV200v12x.
    /// </summary>
    public class RecCtrlNV200v13x : RecCtrlNV200v12x
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlNV200v13x()
            : base ()
        {
        }

        /// <summary>
        /// セットアップファイルをダウンロードする(UIDとFTPポートを開いたままにする)
        /// </summary>
        /// <param name="ipAddr">IPアドレス(値渡し)</param>
        /// <param name="strWinSavePath">保存先パス(値渡し)</param>
        /// <param name="strWinSaveFileName">保存ファイル名(値渡し)</param>
        /// <param name="bKeepOpenFtpPort">FTP接続を維持したままにするか</param>
        /// <returns>ダウンロード結果</returns>
        protected int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bKeepOpenFtpPort)
        {
            // The UID is discarded here. With bKeepOpenFtpPort true the port stays open, but the
            // caller never receives the key needed to close it.
            string strUID = null;
            return DownloadSetupFile(ipAddr, strWinSavePath, strWinSaveFileName, bKeepOpenFtpPort, ref strUID);
        }

        /// <summary>
        /// セットアップファイルをダウンロードする(UIDとFTPポートを開いたままにする)
        /// </summary>
        /// <param name="ipAddr">IPアドレス(値渡し)</param>
        /// <param name="strWinSavePath">保存先パス(値渡し)</param>
        /// <param name="strWinSaveFileName">保存ファイル名(値渡し)</param>
        /// <param name="bKeepOpenFtpPort">FTP接続を維持したままにするか</param>
        /// <returns>ダウンロード結果</returns>
        protected int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bKeepOpenFtpPort, ref string strUID)
        {
            // Holds the coded result; on every path it ends as either the Config success code or
            // an error code built by DeviceCtrl.MakeDllRetCode.
            int nResult = 0;
            
            WebResult webResult = null;
            string strUploadFile = null;

            AdminConsoleException ace = null;
            Exception ex = null;
            
            ProtocolHttp httpCtrl = null;
            ProtocolFtpExt ftpExtCtrl = null;

            string strAuthorizationKey = string.Empty;
            FileCtrl fileCtrl = null;

            // Every failure inside is turned into an exception and mapped to a return code by the
            // catch blocks, so this method reports errors only through its return value.
            try
            {
                //初期化
                webResult = null;
                strUploadFile = null;
                ace = null;
                httpCtrl = null;
                ftpExtCtrl = null;
                strAuthorizationKey = string.Empty;

                //入力値チェック
                if (true == string.IsNullOrEmpty(strWinSavePath))
                {
                    //ディレクトリ名が設定されていない
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsInvalidParam, (int)Common.ConstParamErrDetail.ParamError));
                }

                // A path that is set but does not exist gets the same ParamError code as an empty
                // one, so callers cannot tell the two apart.
                if (!Directory.Exists(strWinSavePath))
                {
                    //指定されたディレクトリが存在しない
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsInvalidParam, (int)Common.ConstParamErrDetail.ParamError));
                }

                // Checked after the path, so a bad path is reported before a missing address.
                if (null == ipAddr)
                {
                    //IPアドレスが入力されていない
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsInvalidParam, (int)Common.ConstParamErrDetail.ParamError));
                }

                // Only IPv4 and IPv6 are accepted; any other family falls to the else branch and
                // returns AddressFamilyError.
                if (ipAddr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork
                    || ipAddr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                {
                    // Only IPv4 goes through IpValid, where a nonzero result means invalid; IPv6
                    // addresses go straight to login.
                    if (ipAddr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork
                        && 0 != AcCommon.CheckParam.IpValid((int)ipAddr.Address, 0, 0, 1)) // CIDRのチェック不要
                    {
                        //IPv4アドレスが不正
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsInvalidParam, (int)Common.ConstParamErrDetail.ParamError));
                    }

                    // Recorded before login so later calls on this instance target the same
                    // device.
                    m_IPAddress = ipAddr;
                    strAuthorizationKey = null;

                    //ログイン
                    nResult = Login(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword, ref strAuthorizationKey);
                    if (false == DeviceCtrl.IsSuccess(nResult))
                    {
                        //ログイン失敗
                        throw new AdminConsoleException(nResult);
                    }

                    //プロトコル用操作クラスのインスタンス生成
                    httpCtrl = CreateHttpCtrl();
                    // 60 * 1000 = 60000, applied to both send and receive.
                    httpCtrl.TimeoutSend = (60 * 1000);
                    httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

                    //ファイル保存クラスのインスタンス生成
                    fileCtrl = new FileCtrl();

                    //顔登録状況の取得
                    webResult = httpCtrl.HttpGet(string.Format(null, "/cgi-bin/facebinexport.cgi?UID={0:s}", strAuthorizationKey), ProtocolHttp.ResponseTypes.ByteArray);

                    if (false == httpCtrl.IsSuccess(webResult.StatusCode))
                    {
                        //顔登録情報取得失敗
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsUploadFaceStatus, webResult.StatusCode));
                    }

                    //ファイル名取得
                    string strFilenameNonExt = Path.GetFileNameWithoutExtension(strWinSaveFileName);


                    // The face file is written only when a body exists and the content type is
                    // exactly application/octet-stream. Any other response is skipped without
                    // error.
                    if (webResult.ResponseByteArray != null && webResult.ContentType == "application/octet-stream")
                    {
                        // The name is the save name without its extension plus _face.bin, so
                        // setup.dat in folder D becomes D\setup_face.bin. UploadProperty relies on
                        // this rule to find and delete the file.
                        nResult = fileCtrl.Save(webResult.ResponseByteArray, Path.Combine(strWinSavePath, strFilenameNonExt + "_face.bin"));
                        if (false == FileCtrl.IsSuccess(nResult))
                        {
                            //ファイル保存失敗
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsUploadFaceStatus, FileCtrl.GetDllErrDetail(nResult)));
                        }
                    }

                    //FTP接続のインスタンス生成
                    ftpExtCtrl = CreateFtpExtCtrl();

                    //FTPポートの解放
                    nResult = OpenPort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, strAuthorizationKey, false);
                    if (false == DeviceCtrl.IsSuccess(nResult))
                    {
                        //プロトコルエラー
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsControlPort, nResult));
                    }

                    //FTP接続
                    nResult = ftpExtCtrl.Connect();
                    // Each FTP step below wraps its code in its own error class (connect,
                    // directory change, download), so the result identifies which step failed.
                    if (false == ftpExtCtrl.IsSuccess(nResult))
                    {
                        //FTP接続失敗
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsFtpConnect, nResult));
                    }

                    //ディレクトリ変更
                    nResult = ftpExtCtrl.ChangeDirectory(this.SetupFolerName);
                    if (false == ftpExtCtrl.IsSuccess(nResult))
                    {
                        //ディレクトリ変更失敗
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsFtpDirChange, nResult));
                    }

                    //FTPファイルダウンロード
                    strUploadFile = System.IO.Path.Combine(strWinSavePath, strWinSaveFileName);
                    // Downloads CurSetupFileName into the save folder under the caller's file
                    // name.
                    nResult = ftpExtCtrl.DownloadFile(this.CurSetupFileName, strUploadFile);
                    if (false == ftpExtCtrl.IsSuccess(nResult))
                    {
                        //ダウンロード失敗
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsDownloadSetupFile, nResult));
                    }

                    // When the port is not kept open, the method closes the port and logs out
                    // itself. A close failure is thrown with its raw code, and the finally block
                    // then tries the cleanup again.
                    if (false == bKeepOpenFtpPort)
                    {
                        //FTPポートを閉じる
                        nResult = ClosePort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, strAuthorizationKey, false);
                        if (false == DeviceCtrl.IsSuccess(nResult))
                        {
                            //プロトコルエラー
                            throw new AdminConsoleException(nResult);
                        }

                        //ログアウト
                        Logout(IPv4Addr, m_nHttpPortNo, strAuthorizationKey);
                    }
                    else
                    {
                        // Handing the key out leaves the login and FTP port open. The caller then
                        // owns closing the port and logging out with that key, as UploadProperty
                        // does on a merge failure.
                        strUID = strAuthorizationKey;
                    }

                    // Success returns the Config detail code under ErrClsSuccess.
                    nResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsSuccess, DeviceCtrl.eDetailCodesSuccess.Config);
                }
                else
                {
                    //AddressFamilyが不正値
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsInvalidParam, (int)Common.ConstParamErrDetail.AddressFamilyError));

                }
            }
            catch (AdminConsoleException acex)
            {
                // Coded failures keep their own error code and are written to the application log.
                ace = acex;
                SharedInstance.AppLog.Write(ace.ToString());
                nResult = ace.ErrorCode;
            }
            catch (Exception exp)
            {
                // Any other exception is logged and reported as InvalidParam/ExceptionError,
                // losing its specific cause in the return value.
                ex = exp;
                SharedInstance.AppLog.Write(ex.ToString());
                //例外によるエラー
                nResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsInvalidParam, (int)Common.ConstParamErrDetail.ExceptionError);
            }
            finally
            {
                // Cleanup runs only on a failing result; a success with the port kept open leaves
                // the connection state for the caller.
                if (false == DeviceCtrl.IsSuccess(nResult))
                {
                    //セットアップファイルダウンロードが正常に行われていない

                    if (null != ftpExtCtrl && true == ftpExtCtrl.IsConnected)
                    {
                        //FTP接続が接続中 かつ、ダウンロードが完了していないとき

                        //FTP切断
                        ftpExtCtrl.Disconnect();
                    }

                    // The port is closed only if it is tracked as open. If closing fails, its
                    // ErrClsClosePort code replaces the earlier error in the result.
                    if (true == IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                    {
                        //FTP接続が接続中
                        //FTPポートを閉じる
                        int nCloseFtpPortResult = ClosePort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, strAuthorizationKey, false);
                        if (false == DeviceCtrl.IsSuccess(nCloseFtpPortResult))
                        {
                            //プロトコルエラー
                            nResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsClosePort, nCloseFtpPortResult);
                        }
                    }

                    //ログアウト
                    Logout(IPv4Addr, m_nHttpPortNo, strAuthorizationKey);

                }
            }

            // Logout is called on every failing result with whatever key had been set by then,
            // including failures that occurred before login.
            return nResult;
        }

        /// <summary>
        /// セットアップファイルをダウンロードする
        /// </summary>
        /// <param name="ipAddr">IPアドレス(値渡し)</param>
        /// <param name="strWinSavePath">保存先パス(値渡し)</param>
        /// <param name="strWinSaveFileName">保存ファイル名(値渡し)</param>
        /// <returns>ダウンロード結果</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName)
        {
            string strUID = null;
            // Plain download: the port is always closed and the key is not returned.
            return DownloadSetupFile(ipAddr, strWinSavePath, strWinSaveFileName, false, ref strUID);
        }

        /// <summary>
        /// プロパティファイルのアップロードを行う
        /// </summary>
        /// <param name="iPAddr">IPアドレス</param>
        /// <param name="uploadFileName">ファイル名</param>
        /// <returns>完了コード</returns>
        public override int UploadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password, string uploadFileName, string modelName, ref DeviceCtrl.StGetInfo getInfo)
        {
            // Compared with SharedInstance.EnableLog, so the temp-name log line is written only
            // when logging is enabled.
            bool bOutLog = true;

            int nResult;

            string tempSetupProperty;

            int nLogoutRsult;
            ProtocolHttp httpCtrl;

            string strUID = null;

            long nDataLengthMax;
            List<HttpContent> httpContentList;
            WebResult webResult;

            string[] arString;

            strUID = string.Empty;

            if (null == iPAddr)
            {
                //IPアドレスが設定されていない
                throw new ArgumentNullException("ipAddr");
            }

            string strSubFileName = Path.GetFileNameWithoutExtension(uploadFileName);
            // A face file is recognised by its name without extension split on '_': a_b_c_face.bin
            // gives four parts with "face" at index 3.
            arString = strSubFileName.Split('_');

            // The length test guards the index, so names with fewer than four parts take the
            // setup-file path.
            if (3 < arString.Length && "face" == arString[3])
            {
                // 顔登録ファイルがセットされた

                m_IPAddress = iPAddr;
                // This branch logs in with the passed port and credentials without storing them in
                // the member fields; only m_IPAddress is updated.
                strUID = null;

                //ログイン
                nResult = Login(iPAddr, httpPortNo, userName, password, ref strUID);
                // Failures in this branch are thrown as AdminConsoleException to the caller, not
                // returned as a code.
                if (false == DeviceCtrl.IsSuccess(nResult))
                {
                    //ログイン失敗
                    throw new AdminConsoleException(nResult);
                }

                //プロトコル用操作クラスのインスタンス生成
                httpCtrl = CreateHttpCtrl();
                httpCtrl.TimeoutSend = (60 * 1000);
                httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

                // Content作成
                httpContentList = new List<HttpContent>();
                //UID
                httpContentList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "UID", strUID, ProtocolHttp.EncryptType.None));
                //ファイル名
                httpContentList.Add(new HttpContent(ProtocolHttp.ContentType.File, "FACE_FILE", Path.GetFileName(uploadFileName), ProtocolHttp.EncryptType.None));
                // Posts the face file as multipart content. The UID text field carries the login
                // key, FACE_FILE carries the file name only, and uploadFileName is passed as the
                // file to send.
                webResult = httpCtrl.HttpPost("/cgi-bin/facebinimport.cgi", new ReadOnlyCollection<HttpContent>(httpContentList), uploadFileName, ProtocolHttp.ResponseTypes.String);

                if (false == httpCtrl.IsSuccess(webResult.StatusCode))
                {
                    //アップロード失敗
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsUploadFaceStatus, webResult.StatusCode));
                }


                //ログアウト
                nLogoutRsult = m_nHttpPortNo;
                // Logs out on the port held in m_nHttpPortNo with the key from this login.
                Logout(IPv4Addr, nLogoutRsult, strUID);

                // Returns the success code that Login produced.
                return nResult;
            }

            // Stored before the download because DownloadSetupFile reads these members to log in.
            m_strAdminUserName = userName;
            m_strAdminPassword = password;
            m_nFtpPortNo = ftpPortNo;
            m_nHttpPortNo = httpPortNo;

            // The temp name is the address text from ConvertIp plus 12 characters from
            // CreateRandString plus .tmp. It is placed under SharedInstance.DataPath, and its face
            // file later takes the same stem with _face.bin.
            tempSetupProperty = ConvertIp.ToString(iPAddr.GetAddressBytes()) + StdProtocolCommon.CreateRandString(12) + ".tmp";

            if (bOutLog == SharedInstance.EnableLog)
            {
                SharedInstance.AppLog.Write(string.Format(null, "ND400 download temporary file name : {0:s}", tempSetupProperty));
            }

            strUID = null;
            // Keeping the port open returns the login key in strUID, so the upload below reuses
            // the same session.
            nResult = DownloadSetupFile(iPAddr, SharedInstance.DataPath, tempSetupProperty, true, ref strUID);
            // If the download fails, its own cleanup has already closed the port and logged out,
            // so the error code is returned as is.
            if (DeviceCtrl.IsSuccess(nResult))
            {
                // DownloadSetupFile takes the folder and name separately; the full path is built
                // only now for the merge, upload and deletes.
                tempSetupProperty = Path.Combine(SharedInstance.DataPath, tempSetupProperty);

                // Upper length limit passed to the merge.
                nDataLengthMax = 1375206396L;

                // Merges the downloaded setup with the user's file according to
                // InputAllProperites. The result is then used from tempSetupProperty, which is the
                // file uploaded next.
                nResult = CreateDataFileControl().Merge(Constants.Nd2ConfigType.InputAllProperites, tempSetupProperty, uploadFileName, nDataLengthMax);
                if (FileCtrl.IsSuccess(nResult))
                {
                    //ファイル結合成功

                    //プロパティファイルのアップロード
                    nResult = UploadProperties(iPAddr, strUID, tempSetupProperty, true);

                    //結合したファイルを削除する
                    RemoveFile(tempSetupProperty);

                    //顔登録ファイルを削除する
                    {
                        string strTempFilenameNonExt = Path.GetFileNameWithoutExtension(tempSetupProperty);
                        string strTempFolderPath = Path.GetDirectoryName(tempSetupProperty);
                        // Deletes the face binary saved by DownloadSetupFile, named by the same
                        // stem + _face.bin rule.
                        RemoveFile(strTempFolderPath + @"\" + strTempFilenameNonExt + "_face.bin");
                    }
                }
                else
                {
                    //結合時エラー
                    nResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsFileMerge, nResult);

                    //FTPポートを閉じる
                    httpCtrl = CreateHttpCtrl();
                    // The download left the port open and the session logged in, so they are
                    // closed here with a new HTTP controller. The close result is ignored so the
                    // merge error stays the returned code.
                    ClosePort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, strUID, false);

                    //ログアウト
                    Logout(IPv4Addr, m_nHttpPortNo, strUID);

                    //結合したファイルを削除する
                    RemoveFile(tempSetupProperty);

                    //顔登録ファイルを削除する
                    RemoveFile(Path.Combine(Path.GetDirectoryName(tempSetupProperty), Path.GetFileNameWithoutExtension(tempSetupProperty) + "_face.bin"));
                }
            }

                // The downloaded setup file is used as the merge base here.
                return nResult;
        }

        /// <summary>
        /// プロパティ操作クラスの返却
        /// </summary>
        /// <returns>プロパティ操作クラス</returns>
        protected override RecProperties CreateRecorderProperty()
        {
            // Supplies the RecPropertiesV10 property handler for this version.
            return new RecPropertiesV10();
        }

        /// <summary>
        /// プロパティファイルの取り扱いクラスを返却
        /// </summary>
        /// <returns>「プロパティファイルの取り扱いクラス</returns>
        protected override DataFileCtrl CreateDataFileControl()
        {
            // Supplies the DataFileNv2V13x handler that UploadProperty uses for the merge.
            return new DataFileNv2V13x();
        }

        /// <summary>
        /// ログファイル情報を作成する(API用)
        /// </summary>
        protected override void CreateLogInformation()
        {
            // Base entries are added first, so the face alarm log and statistics entries come
            // after the inherited ones in m_LogInfoList.
            base.CreateLogInformation();

            //顔検出アラームログ
            this.m_LogInfoList.Add(new AcRecCamCtrl.LogInfoHttp(AcRecCamCtrl.LogInfoHttp.CGITypes.Fixed, "/cgi-bin/facealarmlogdl.cgi",
                                                                 AcProtocol.StdProtocolCommon.ResponseTypes.ByteArray, "facealarmlog.csv",
                                                                 AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsDownloadFaceAlarmLog));

            //顔統計情報ログ
            String strStart;
            String strEnd;
            // The statistics window is fixed when this method runs, not when the log is later
            // fetched.
            DateTime now = DateTime.Now;
            strStart = now.ToString("yyMMddHHmmss");
            DateTime time10Sec = now.AddSeconds(10);
            // AddSeconds rolls over correctly: a start of 235955 in HHmmss gives an end of 000005
            // on the next day.
            strEnd = time10Sec.ToString("yyMMddHHmmss");

            // 終了時刻は開始時刻の10秒後とする
            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed, 
                "/cgi-bin/statistics_csvdl.cgi?UID={0:s}&BASECH=0&STARTTIME=" + strStart + "&ENDTIME=" + strEnd,
                AcProtocol.StdProtocolCommon.ResponseTypes.String, strStart + "_statistics.csv",
                AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsDownloadStatistics));
        }
    }

    /// <summary>
    /// HDDレコーダ制御クラス(api ver1.4.x以上)
    /// </summary>
    public class RecCtrlNV200v14x : RecCtrlNV200v13x
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlNV200v14x()
            : base ()
        {
        }

        /// <summary>
        /// プロパティ操作クラスの返却
        /// </summary>
        /// <returns>プロパティ操作クラス</returns>
        protected override RecProperties CreateRecorderProperty()
        {
            // Same property handler as v13x.
            return new RecPropertiesV10();
        }

        /// <summary>
        /// プロパティファイルの取り扱いクラスを返却
        /// </summary>
        /// <returns>「プロパティファイルの取り扱いクラス</returns>
        protected override DataFileCtrl CreateDataFileControl()
        {
            // Same data-file handler as v13x.
            return new DataFileNv2V13x();
        }

        /// <summary>
        /// ログファイル情報を作成する(API用)
        /// </summary>
        protected override void CreateLogInformation()
        {
            // Runs the v13x list first, so these three entries follow the face alarm and
            // statistics logs.
            base.CreateLogInformation();

            //ストリームID情報ログファイル
            this.m_LogInfoList.Add(new AcRecCamCtrl.LogInfoHttp(AcRecCamCtrl.LogInfoHttp.CGITypes.Fixed, "/cgi-bin/as_getinfo.cgi?FILE=2",
                AcProtocol.StdProtocolCommon.ResponseTypes.ByteArray, "as_getinfo.html",
                AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsDownloadStreamID));

            //録画時間ログファイル
            this.m_LogInfoList.Add(new AcRecCamCtrl.LogInfoHttp(AcRecCamCtrl.LogInfoHttp.CGITypes.Fixed, "/cgi-bin/recordedtime.cgi", 
                AcProtocol.StdProtocolCommon.ResponseTypes.ByteArray, "recordedtime.html",
                AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsDownloadRecordedTime));

            //バージョン情報ログファイル
            string strTempName = AcProtocol.StdProtocolCommon.CreateRandString(6);
            // The random TEMP value is made once per CreateLogInformation call and stays in the
            // URL for every later download of this entry.
            this.m_LogInfoList.Add(new AcRecCamCtrl.LogInfoHttp(AcRecCamCtrl.LogInfoHttp.CGITypes.Fixed,
                "/cgi-bin/hdrctl.cgi?UID={0:s}&HTML=version.html&TEMP=" + strTempName, AcProtocol.StdProtocolCommon.ResponseTypes.ByteArray, "version.html",
                AcRecCamCtrl.DeviceCtrl.eErrClasses.ErrClsDownloadVersionHtml));
        }
    }
}

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// HDDレコーダ制御クラス(api ver1.5.x以上)
    /// </summary>
    public class RecCtrlNV200v15x : RecCtrlNV200v14x
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlNV200v15x()
            : base ()
        {
        }

        /// <summary>
        /// セットアップファイルをダウンロードする
        /// </summary>
        /// <param name="ipAddr">IPアドレス(値渡し)</param>
        /// <param name="strWinSavePath">保存先パス(値渡し)</param>
        /// <param name="strWinSaveFileName">保存ファイル名(値渡し)</param>
        /// <returns>ダウンロード結果</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName)
        {
            // Goes through the four-argument overload with the port closed afterwards and no key
            // returned.
            return DownloadSetupFile(ipAddr, strWinSavePath, strWinSaveFileName, false);
        }

        /// <summary>
        /// プロパティファイルのアップロードを行う
        /// </summary>
        /// <param name="iPAddr">IPアドレス</param>
        /// <param name="uploadFileName">ファイル名</param>
        /// <returns>完了コード</returns>
        public override int UploadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password, string uploadFileName, string modelName, ref DeviceCtrl.StGetInfo getInfo)
        {
            bool bOutLog = true;

            int nResult;

            string tempSetupProperty;
            string tempAlarmSetupProperty;

            int nLogoutRsult;
            ProtocolHttp httpCtrl;

            string strUID = null;

            List<HttpContent> httpContentList;
            WebResult webResult;

            string[] arString;

            // The face-file branch below works as in v13x; only the setup-file path after it
            // differs.
            strUID = string.Empty;

            if (null == iPAddr)
            {
                //IPアドレスが設定されていない
                throw new ArgumentNullException("ipAddr");
            }

            // 拡張子を除いたファイル名を取得
            string strSubFileName = Path.GetFileNameWithoutExtension(uploadFileName);
            // ファイル名の4番目の要素が"face"の場合は顔登録ファイル
            arString = strSubFileName.Split('_');

            // Needs at least four '_' parts with "face" at index 3; otherwise the file is treated
            // as a setup file.
            if(3 < arString.Length && "face" == arString[3])
            {
                // 顔登録ファイルがセットされた

                m_IPAddress = iPAddr;
                strUID = null;

                //ログイン
                nResult = Login(iPAddr, httpPortNo, userName, password, ref strUID);
                if (false == DeviceCtrl.IsSuccess(nResult))
                {
                    //ログイン失敗
                    throw new AdminConsoleException(nResult);
                }

                //プロトコル用操作クラスのインスタンス生成
                httpCtrl = CreateHttpCtrl();
                httpCtrl.TimeoutSend = (60 * 1000);
                httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

                // Content作成
                httpContentList = new List<HttpContent>();
                //UID
                httpContentList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "UID", strUID, ProtocolHttp.EncryptType.None));
                //ファイル名
                httpContentList.Add(new HttpContent(ProtocolHttp.ContentType.File, "FACE_FILE", Path.GetFileName(uploadFileName), ProtocolHttp.EncryptType.None));
                webResult = httpCtrl.HttpPost("/cgi-bin/facebinimport.cgi", new ReadOnlyCollection<HttpContent>(httpContentList), uploadFileName, ProtocolHttp.ResponseTypes.String);

                if (false == httpCtrl.IsSuccess(webResult.StatusCode))
                {
                    //アップロード失敗
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsUploadFaceStatus, webResult.StatusCode));
                }


                //ログアウト
                nLogoutRsult = m_nHttpPortNo;
                Logout(IPv4Addr, nLogoutRsult, strUID);

                // Returns Login's success code; any failure in this branch was thrown to the
                // caller instead.
                return nResult;
            }
            // Stored before the download because DownloadSetupFile reads these members to log in.
            m_strAdminUserName = userName;
            m_strAdminPassword = password;
            m_nFtpPortNo = ftpPortNo;
            m_nHttpPortNo = httpPortNo;

            tempSetupProperty = ConvertIp.ToString(iPAddr.GetAddressBytes()) + StdProtocolCommon.CreateRandString(12) + ".tmp";
            // A second temp name with the same address-plus-random pattern but a .bin extension,
            // used for a copy of the user's file.
            tempAlarmSetupProperty = ConvertIp.ToString(iPAddr.GetAddressBytes()) + StdProtocolCommon.CreateRandString(12) + ".bin";

            if (bOutLog == SharedInstance.EnableLog)
            {
                SharedInstance.AppLog.Write(string.Format(null, "ND400 download temporary file name : {0:s}", tempSetupProperty));
            }

            strUID = null;
            // The port is kept open so the returned key can be used for the upload below.
            nResult = DownloadSetupFile(iPAddr, SharedInstance.DataPath, tempSetupProperty, true, ref strUID);
            if (DeviceCtrl.IsSuccess(nResult))
            {
                tempSetupProperty = Path.Combine(SharedInstance.DataPath, tempSetupProperty);
                // アップロードするファイルをデータフォルダに複製する
                tempAlarmSetupProperty = Path.Combine(SharedInstance.DataPath, tempAlarmSetupProperty);
                if (null != tempAlarmSetupProperty)
                {
                    // No merge in this version: the user's file is copied as is into the data
                    // folder, overwriting any file with the same name. A copy failure throws and
                    // reaches the caller.
                    File.Copy(uploadFileName, tempAlarmSetupProperty, true);
                }

                //プロパティファイルのアップロード
                if (true == DeviceCtrl.UploadCam[(int)DeviceCtrl.UploadIndex.CamSettingInfo])
                {
                    nResult = UploadProperties(iPAddr, strUID, tempAlarmSetupProperty, true);                                            
                }
                else
                {
                    nResult = UploadProperties(iPAddr, strUID, tempAlarmSetupProperty, false);
                }

                //複製したファイルを削除する
                RemoveFile(tempAlarmSetupProperty);
                //ダウンロードしたファイルを削除する
                RemoveFile(tempSetupProperty);

                //顔登録ファイルを削除する
                {
                    string strTempFilenameNonExt = Path.GetFileNameWithoutExtension(tempSetupProperty);
                    string strTempFolderPath = Path.GetDirectoryName(tempSetupProperty);
                    RemoveFile(strTempFolderPath + @"\" + strTempFilenameNonExt + "_face.bin");
                }
            }

            return nResult;
        }

        /// <summary>
        /// プロパティ操作クラスの返却
        /// </summary>
        /// <returns>プロパティ操作クラス</returns>
        protected override RecProperties CreateRecorderProperty()
        {
            // Same property handler as earlier versions.
            return new RecPropertiesV10();
        }

        /// <summary>
        /// プロパティファイルの取り扱いクラスを返却
        /// </summary>
        /// <returns>「プロパティファイルの取り扱いクラス</returns>
        protected override DataFileCtrl CreateDataFileControl()
        {
            // Uses DataFileNv2V15x in place of the v13x data-file handler.
            return new DataFileNv2V15x();
        }
    }
}

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// HDDレコーダ制御クラス(NV200修正版)
    /// </summary>
    public class RecCtrlNV300 : RecCtrlNV200
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlNV300()
            : base ()
        {
        }

        /// <summary>
        /// プロパティファイルのダウンロードを行う
        /// </summary>
        /// <param name="iPAddr">IPアドレス</param>
        /// <param name="rootSavePath">保存先パス</param>
        /// <returns>完了コード</returns>
        public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password, string rootSavePath, string modelName, ref string fileName, ref DeviceCtrl.StGetInfo getInfo)
        {
            // Ends as the download error, an exception code, or the code mapped from the binary
            // conversion message.
            int nResult;
            string strSetupProperty;

            try
            {
                // Stored in the member fields before DownloadSetupFile is called.
                m_strAdminUserName = userName;
                m_strAdminPassword = password;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;
                AcForms.BinaryConvert AcFormsBinCvt;

                //セットアップファイル
                strSetupProperty = string.Format(null, "{0:s}_{1:s}_v{2:s}.bin", getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);

                nResult = DownloadSetupFile(iPAddr, rootSavePath, strSetupProperty);
                if (false == DeviceCtrl.IsSuccess(nResult))
                {
                    // Rethrown so the catch below returns the download's own code unchanged.
                    throw new AdminConsoleException(nResult);
                }
                else
                {
                    //ダウンロード成功

                    AcFormsBinCvt = new AcForms.BinaryConvert();

                    string strLoadedFile = Path.Combine(rootSavePath, strSetupProperty);
                    // Converted output goes into a ViewingData folder under the same root as the
                    // downloaded file.
                    string strOutDirPath = Path.Combine(rootSavePath, "ViewingData");

                    int nHeaderOffsetLimit;

                    // The header skip count depends on whether getInfo.name contains the checked
                    // model string: 4 when it does not, 5 when it does.
                    if (-1 == getInfo.name.IndexOf("NV250"))
                    {
                        nHeaderOffsetLimit = 4;
                    }
                    else
                    {
                        // NV250では、マージされているファイルのうち、先頭のヘッダを1つ多く読み飛ばす
                        nHeaderOffsetLimit = 5;
                    }

                    AcFormsBinCvt.BinaryConvertText(strLoadedFile, strOutDirPath, nHeaderOffsetLimit, -1);

                    // The result comes only from the converter's ResultMessage, mapped by
                    // DeviceCtrl.BinaryConvertResultChange.
                    nResult = DeviceCtrl.BinaryConvertResultChange(AcFormsBinCvt.ResultMessage);
                }
            }
            catch (AdminConsoleException ace)
            {
                // Errors here go to Debug output only, not to the application log used by
                // DownloadSetupFile.
                Debug.WriteLine(ace.ToString());
                nResult = ace.ErrorCode;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                //例外によるエラー
                nResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsInvalidParam, (int)Common.ConstParamErrDetail.ExceptionError);
            }

            return nResult;
        }
    }
}
