/*
 * Downloads a batch of files from an Nd400 recorder over HTTP and saves them under a local folder.
 * StartDownloadFiles works out, for each requested name, the local save path and the name sent to
 * the recorder, then runs FtpDownloadThread on a background delegate. For each file, the thread
 * logs on to get a uid, fetches the body through GetN3Dl and writes it to disk, retrying on
 * failure, and reports progress through the download events. Failures are written to the system
 * log through AppendSystemLog, which writes each log id at most once per run because _strErrorList
 * is cleared at the start of every StartDownloadFiles call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    public class HttpDownloadComponent : DownloadComponentNv200
    {
        #region 定数・変数宣言

        /// <summary>
        /// The only system-log id this class writes; every failure path that records a system log
        /// uses it.
        /// </summary>
        private const string SYS_LOG_DOWNLOAD_ERR = "SYS_LOG_DOWNLOAD_ERR";
        /// <summary>
        /// Log ids already recorded in the current run, so that AppendSystemLog writes each one
        /// once per run; it is cleared by StartDownloadFiles before the background thread starts.
        /// </summary>
        private List<string> _strErrorList = new List<string>();
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">接続対象</param>
        public HttpDownloadComponent(IEquipment equipment)
            : base(equipment)
        {
        }

        /// <summary>
        /// ダウンロード開始
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイル名リスト</param>
        /// <param name="path">保存先パス</param>
        /// <param name="viewerCheck">ビューワの有無</param>
        /// <param name="sdCheck">SD DATAバックアップの有無</param>
        /// <param name="audioCheck">音声認識データバックアップの有無</param>
        public override void StartDownloadFiles(Collection<String> downloadFileNameList, String path, 
            Boolean viewerCheck, Boolean sdCheck, Boolean audioCheck)
        {
            // Builds the save path and recorder-side name for each entry, then starts the transfer
            // asynchronously and returns at once; completion is reported only through the download
            // events. Every name must contain a dot, or the Insert calls further down throw
            // ArgumentOutOfRangeException.
            APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.StartDownloadFiles()");
            if ((downloadFileNameList == null) || (String.IsNullOrEmpty(path)))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            // Inserted before the extension of each name sent to the recorder, so the local name
            // and the requested name can differ.
            String middleFileName = DownloadFiltering;
            string subFolder = string.Empty;
            String[] saveDownloadFileName = new String[downloadFileNameList.Count];
            String[] downloadFileName = new String[downloadFileNameList.Count];

            int i = 0;
            // After the loop this holds the folder of the last entry only, and is still null when
            // MultiDownloadFolder is 0; that single value is what the background thread passes to
            // every progress event.
            String subFolderName = null;
            foreach (String s in downloadFileNameList)
            {
                String tmpFileName = "";
                // Walks back to the third underscore from the end. For "cam_x_a_b.dat" the steps
                // give 7, then 5, then 3, so the file name becomes "x_a_b.dat" and the prefix
                // "cam". With fewer than three underscores, or one at index 0, next ends at 0 or
                // -1 and the whole name is used.
                int next = s.LastIndexOf("_");
                if (next > 0) next = s.LastIndexOf("_", next - 1);
                if (next > 0) next = s.LastIndexOf("_", next - 1);
                if (next > 0)
                {
                    tmpFileName = s.Substring(next + 1);
                }
                else
                {
                    tmpFileName = s;
                }

                // With MultiDownloadFolder set to 0, every file goes flat into path under its full
                // requested name. Otherwise each file goes into a subfolder named by its prefix,
                // or by the device host name when there is no prefix, and is saved under the
                // shortened name.
                if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 0)
                {
                    saveDownloadFileName[i] = path + "/" + s.Insert(s.LastIndexOf("."), subFolder) + EndFileName;
                }
                else
                {
                    if (next > 0)
                    {
                        subFolderName = s.Substring(0, next);
                    }
                    else
                    {
                        subFolderName = ((IndependEquipment)_equipment).HostName;
                    }

                    // Creates the subfolder before the background thread writes into it, so the
                    // FileStream there does not fail on a missing directory.
                    if (!System.IO.Directory.Exists(path + "/" + subFolderName))
                    {
                        System.IO.Directory.CreateDirectory(path + "/" + subFolderName);
                    }
                    saveDownloadFileName[i] = path + "/" + subFolderName + "/" + tmpFileName.Insert(tmpFileName.LastIndexOf("."), subFolder) + EndFileName;
                }

                // The name sent to the CGI is always built from the shortened name, even when the
                // local save path keeps the full name.
                downloadFileName[i] = tmpFileName.Insert(tmpFileName.LastIndexOf("."), middleFileName);
                i++;
            }

            // Resets the per-run log deduplication before the new thread can log anything.
            _strErrorList.Clear();

            DownloadComponentNv200.FTPConnectionDelegate downloadDelegate = new FTPConnectionDelegate(FtpDownloadThread);
            // The thread receives _equipment as its equipment argument, so the logon in
            // FtpDownloadThread and the logoff, which reads _equipment directly, address the same
            // device.
            _asynResult = downloadDelegate.BeginInvoke(saveDownloadFileName, subFolderName, downloadFileName, _equipment, path, viewerCheck, null, null);
        }

        /// <summary>
        /// N3crデータ取得
        /// </summary>
        /// <param name="uid">uid</param>
        public N3DlData GetN3Dl(String uid, String dlFile)
        {
            // Returns the CGI result without checking it; callers must test Result before using
            // Items. A WebException is logged and rethrown so the retry loop in FtpDownloadThread
            // can handle it.
            APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.GetN3Dl()");
            try
            {
                var conn = new HttpConnection(((IndependEquipment)_equipment).HostName, ((IndependEquipment)_equipment).HttpPort, ((IndependEquipment)_equipment).ProxyName, ((IndependEquipment)_equipment).ProxyPort, ((IndependEquipment)_equipment).ProxySetting, ((IndependEquipment)_equipment).UserName, ((IndependEquipment)_equipment).Password, ((IndependEquipment)_equipment).SslFlag, ((IndependEquipment)_equipment).Authentication, false);
                // Arguments for the download CGI, in this order: the logon uid, a fresh random
                // value from CgiSender, and the recorder-side file name.
                var args = new[] { uid, CgiSender.GetRandomValue, dlFile };
                return (N3DlData)CgiSender.Instance.CallDlCgi(conn, "HTTP_Download_Cgi", 1, _ftpTimeout, null, args);
            }
            catch (WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Info, "CatalogInfoComponentNv200.GetN3Dl() ★WebException ex=" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// FTPダウンロードスレッド
        /// </summary>
        /// <param name="saveFileName">保存ファイル名リスト</param>
        /// <param name="downloadFileName">ダウンロードファイル名リスト</param>
        /// <param name="equipment">FTP対象機器接続情報</param>
        /// <param name="path">保存先パス</param>
        protected override void FtpDownloadThread(string[] saveFileName, string subFolder, string[] downloadFileName, Nd400Component equipment, string path, Boolean viewerCheck)
        {
            // Runs on the delegate's thread. Each file gets up to _ftpDownloadMaxRetryCount + 1
            // attempts. The status left by the last attempt is reported for that file, and the
            // final event is raised only if no stop was requested.
            APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.HttpDownloadThread() START");
            DownloadStatus dlStatus = DownloadStatus.Error;
            // Stays None when no viewer copy is requested and also after a successful folder copy;
            // only the single-file copy and a failed copy change it.
            var vCopyResult = ViewerCopyResult.None;

            //ビューワコピー
            if (viewerCheck)
            {
                try
                {
                    string eaLanguage = Logic.RegistryRemoteObject.RegistryRemoteObjectWrapper.GetStringRegistry("ASM300_Setting", "LanguageDefault");
                    DriveInfo dInfo = new DriveInfo(Path.GetPathRoot(path));
                    // With Japanese as the default language, or a CD-ROM as the target drive, the
                    // whole viewer tree is copied; otherwise a single viewer file is copied.
                    if (eaLanguage == "ja" || dInfo.DriveType == DriveType.CDRom)
                    {
                        //フォルダコピー実行
                        var copyList = System.IO.Directory.GetFiles(ConstantManager.GetAssemblyPath() + ViewerDir, "*", System.IO.SearchOption.AllDirectories);
                        System.IO.Directory.CreateDirectory(path + "/bin");

                        foreach (var str in copyList)
                        {
                            // Keeps the part of the source path after ViewerDir, so the tree is
                            // recreated under path with the same relative layout.
                            var i = str.LastIndexOf(ViewerDir);
                            var dest = str.Substring(i + ViewerDir.Length);
                            System.IO.File.Copy(str, path + dest, true);
                        }
                    }
                    else
                    {
                        //ファイルコピー実行
                        string copyPath = path + ViewerName;
                        System.IO.File.Copy(ConstantManager.GetAssemblyPath() + ViewerName, copyPath, true);
                        vCopyResult = ViewerCopyResult.FtpCopyViewer2_6_1;
                    }
                }
                catch (Exception ex)
                {
                    // A viewer copy failure is only recorded in vCopyResult; the file downloads
                    // still go ahead.
                    APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.HttpDownloadThread() ★Exception n3vsetupCopyエラー：" + ex);
                    vCopyResult = ViewerCopyResult.Error;
                }
            }
            try
            {
                // 複数ファイルダウンロードループ
                for (int i = 0; i < downloadFileName.Length; i++)
                {
                    // 中止下場合は終了
                    if (_stopFlg)
                    {
                        return;
                    }

                    // Display name taken from the save path, between its last slash and its last
                    // dot.
                    string fileName = saveFileName[i].Substring(saveFileName[i].LastIndexOf("/") + 1,
                        saveFileName[i].LastIndexOf(".") - (saveFileName[i].LastIndexOf("/") + 1));

                    // ダウンロード画面にファイル名を表示
                    FtpDownloadEvent(new DownloadEventArgs(fileName, subFolder, DownloadStatus.Downloading, downloadFileName.Length));

                    APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent ダウンロード開始：" + fileName);

                    FileStream imageFile = null;
                    // The bound is inclusive, so a retry count of 2 gives three attempts.
                    for (int j = 0; j <= _ftpDownloadMaxRetryCount; j++)
                    {
                        // Reset on every attempt, so the finally block releases only a uid
                        // obtained in this attempt.
                        LogOnResult emLogonResult = LogOnResult.Empty ;
                        String sUid = string.Empty;

                        try
                        {
                            if (_stopFlg)
                            {
                                return;
                            }

                            // LogOnCGI送信とuid取得
                            emLogonResult = RecorderLogOnCgiSender.AcquireRecorderUId(
                            ((IndependEquipment)equipment).HostName,
                            ((IndependEquipment)equipment).HttpPort,
                            ((IndependEquipment)equipment).UserName,
                            ((IndependEquipment)equipment).Password,
                            ((IndependEquipment)equipment).ProxySetting,
                            ((IndependEquipment)equipment).ProxyName,
                            ((IndependEquipment)equipment).ProxyPort,
                            ((IndependEquipment)equipment).SslFlag,
                            ref sUid
                            );

                            // A continue inside this try runs the finally block and then starts
                            // the next attempt at once, skipping the stop check and the one-second
                            // wait below. The same holds for the CGI failure path.
                            if (LogOnResult.LogonOk != emLogonResult)
                            {
                                dlStatus = DownloadStatus.Error;
                                // Because of the per-run deduplication, repeated logon failures
                                // write only one system-log entry per run.
                                AppendSystemLog(SYS_LOG_DOWNLOAD_ERR, ((IndependEquipment)equipment).EquipmentId, ((IndependEquipment)equipment).UserName);
                                continue;
                            }

                            N3DlData dr = GetN3Dl(sUid, downloadFileName[i]);

                            if (dr.Result != CatalogInfoCallCgiResult.CallCgiOk)
                            {
                                dlStatus = DownloadStatus.Error;
                                continue;
                            }

                            // The body is disposed when this block ends, whether or not the file
                            // was written.
                            using (MemoryStream tempStream = dr.Items[0].HttpBody)
                            {
                                // A body no larger than MinimumFileSize ends the retries with
                                // status MaxLength, and no file is written.
                                if (tempStream.Length <= MinimumFileSize)
                                {
                                    dlStatus = DownloadStatus.MaxLength;
                                    break;
                                }

                                // The data is first written under the full save path; the move
                                // below then renames it to that path cut at its last dot.
                                imageFile = new FileStream(saveFileName[i], FileMode.Create);
                                tempStream.CopyTo(imageFile);
                                // ファイル閉じる
                                if (imageFile != null)
                                {
                                    // Set to null after closing so the finally block does not
                                    // close it again; if CopyTo throws, the finally block closes
                                    // the still-open stream.
                                    imageFile.Close();
                                    imageFile = null;
                                }
                            }

                            dlStatus = DownloadStatus.Normal;
                            
                            // If a file with the final name already exists, it is deleted and the
                            // status becomes OverWrite, because File.Move fails when the
                            // destination exists.
                            if (File.Exists(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf("."))))
                            {
                                APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent ダウンロードファイル上書き：" + fileName);
                                dlStatus = DownloadStatus.OverWrite;

                                // ファイルが既に存在した場合は削除後に処理を続行
                                File.Delete(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                            }

                            // Data保存
                            File.Move(saveFileName[i], saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                            
                            // Success ends the retry loop for this file.
                            break;
                        }
                        catch (WebException ex)
                        {
                            // After this handler, the loop falls through to the stop check and the
                            // one-second wait, so network errors are retried with a pause.
                            APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.HttpDownloadThread() ★WebException ダウンロードエラー：" + ex);

                            var logInfo = string.Empty;
                            // Status code and description go only to the trace log; every branch
                            // records the same system-log id.
                            if (ex.Status == WebExceptionStatus.ProtocolError && ex.Response is FtpWebResponse)
                            {
                                // FTPサーバーから返されたステータスコードを取得  
                                int intStatus = (int)((HttpWebResponse)ex.Response).StatusCode;
                                if (intStatus == 404)
                                {
                                    logInfo = SYS_LOG_DOWNLOAD_ERR;
                                }
                                else
                                {
                                    logInfo = SYS_LOG_DOWNLOAD_ERR;
                                }
                                APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.HttpDownloadThread() ProtocolError Status Code :" + intStatus.ToString());
                                APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.HttpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)ex.Response).StatusDescription);
                            }
                            else
                            {
                                logInfo = SYS_LOG_DOWNLOAD_ERR;
                                APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.HttpDownloadThread() ProtocolError以外 e.Status=" + ex.Status.ToString());
                            }

                            AppendSystemLog(logInfo, ((IndependEquipment)equipment).EquipmentId, ((IndependEquipment)equipment).UserName);
                            dlStatus = DownloadStatus.Error;
                        }
                        catch (Exception ex)
                        {
                            // Any other error ends the attempts for this file with status Error,
                            // and the loop moves on to the next file.
                            APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.HttpDownloadThread() ★Exception ダウンロードエラー：" + ex);
                            dlStatus = DownloadStatus.Error;

                            // これ以上無駄なリトライは行わない
                            break;
                        }
                        finally
                        {
                            try
                            {
                                // ファイル閉じる
                                if (imageFile != null)
                                {
                                    imageFile.Close();
                                }

                                // LogOff
                                if (LogOnResult.LogonOk == emLogonResult && !String.IsNullOrEmpty(sUid))
                                {
                                    // Frees the uid on the recorder after every attempt whose
                                    // logon succeeded, including after failed downloads.
                                    RecorderLogOnCgiSender.ReleaseRecorderUId(
                                    ((IndependEquipment)_equipment).HostName,
                                    ((IndependEquipment)_equipment).HttpPort,
                                    ((IndependEquipment)_equipment).ProxySetting,
                                    ((IndependEquipment)_equipment).ProxyName,
                                    ((IndependEquipment)_equipment).ProxyPort,
                                    sUid,
                                    ((IndependEquipment)_equipment).SslFlag);
                                }
                            }
                            catch (IOException ioe)
                            {
                                // Only an IOException here is caught; any other exception from the
                                // logoff escapes to the outer handler and ends the whole thread.
                                APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.HttpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + ioe);
                            }
                        }
                        
                        // On a stop request the file written under the full save path is deleted
                        // and the thread ends without the final event.
                        if (_stopFlg)
                        {
                            DeleteFile(saveFileName[i]);
                            return;
                        }
                        APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent ダウンロード失敗リトライ");
                        // Reached only after a WebException; it also runs after the last failed
                        // attempt, before the loop ends.
                        System.Threading.Thread.Sleep(1000);
                    }

                    // Sent once per file with the status of its last attempt, for example Error if
                    // every attempt failed.
                    APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent ダウンロード終了：" + fileName);
                    // ダウンロード画面に完了したファイル名を表示
                    FtpDownloadEvent(new DownloadEventArgs(fileName, subFolder, dlStatus, downloadFileName.Length));
                }

                // 中止下場合は終了
                if (!_stopFlg)
                {
                    // Reports completion and the viewer copy result; it is skipped when the run
                    // was stopped.
                    FtpDownloadFinalEvent(new DownloadFinalEventArgs(vCopyResult));
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from outside the retry handlers, such as failures in event
                // handlers or the logoff, which would otherwise be lost on the delegate thread.
                ExceptionManager.Instance.ThrowException(ex);
            }
            finally
            {
                APLog.Print("Nd400", APLog.LogLevel.Info, "HttpDownloadComponent.HttpDownloadThread() END");
            }
        }

        /// <summary>
        /// システムログ出力
        /// </summary>
        /// <param name="log_info">メッセージログ</param>
        private void AppendSystemLog(string log_info, int EquipmentId, string UserName)
        {
            // An empty log id is ignored. Any other id is recorded as sent even when no user name
            // is available, so a missing user name means that id is not written to the database
            // for the rest of the run.
            if (!string.IsNullOrEmpty(log_info))
            {
                var exitFlg = false;
                for (int i = 0; i < _strErrorList.Count; i++)
                {
                    if(log_info == _strErrorList[i])
                    {
                        exitFlg = true;
                        break;
                    }
                }

                if (!exitFlg)
                {
                    // The database entry needs a user name; without one, only a warning goes to
                    // the trace log.
                    if(UserName != null && UserName != "")
                    {
                        ASDBRemoteObjectWrapper.AddSystemErrorLogExt(log_info, EquipmentId, 0, UserName);
                    }
                    else
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Warning, string.Format("システムログ 出力エラー logId = {0}", log_info));
                    }
                    _strErrorList.Add(log_info);
                }
            }
        }
    }
}
