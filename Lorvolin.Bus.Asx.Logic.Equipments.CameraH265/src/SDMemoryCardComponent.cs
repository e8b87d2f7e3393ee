using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// SDメモリカード操作（"SDMemoryCardOperation"）: the camera's SD memory card over the camera's FTP
    /// server, for the SD log list windows (009 SDLogListDispForm, 017 SDLogDisplayWindow) and the
    /// camera SD downloads (009/017 DownloadForm, 019 DownloadQueueModel).
    /// The card holds one folder per log: the 1st log (alarm recordings, imageType 0) in /sd/alarm, the
    /// 2nd log (manual recordings, imageType 1) in /sd/manual. Each folder keeps the camera's log of its
    /// recorded files, sdlog.csv, one line a file:
    /// "file name,size,file time,recording (alarm) time,event type,id" (times yyyy/MM/dd HH:mm:ss, event
    /// type as FtpOperationLib.FileEventType); the files of one recording share its time, which the
    /// lists show one entry each. The list is the folder's files (NLST) as the log describes them; a
    /// file downloads by its path on the card into the chosen folder under its own name.
    /// </summary>
    public class SDMemoryCardComponent : ICameraFtpDownload, ICommand, IDisposable
    {
        /// <summary>ログの種別ごとのフォルダ（imageType 0: 第1ログ（警報）、1: 第2ログ（手動））</summary>
        private static readonly string[] LogFolders = { "/sd/alarm", "/sd/manual" };
        /// <summary>フォルダ内の録画ログ</summary>
        private const string LogFileName = "sdlog.csv";
        /// <summary>手動録画の一覧のイベント種別（FtpOperationLib.FtpGetFileListLib と同じ）</summary>
        private const int EVENT_TYPE_MANUAL = 10;
        private const int FILE_ATTRIBUTE_NORMAL = 0x80;

        private const int RET_OK = 0;
        private const int RET_NG = -1;
        // FtpOperationLib.ErrorCode: the SD log window's DispErrorMessage reads these
        private const int ERR_AUTHENTICATION = 721;
        private const int ERR_NO_URL = 722;
        private const int ERR_CONNECTION = 723;
        private const int ERR_SD_ACCESS = 724;
        private const int ERR_LIST_FORMAT = 725;

        protected readonly IndependEquipment _equipment;
        private EventControl _eventCtrl;
        private string _uid;
        private string _host;
        private int _ftpPort = 21;
        private bool _passive = true;
        private int _ftpTimeout = 10000;
        // a download runs while it is the latest started and not stopped (StopFTPDownload moves it on)
        private int _download;

        /// <summary>ファイルのダウンロード結果（開始・OK・NG・データなし）</summary>
        public event EventHandler<CameraDownloadEventArgs> DownloadEvent;

        /// <summary>全てのファイルダウンロードが終了した時</summary>
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

        /// <summary>
        /// コンストラクタ（EquipmentManager がカメラごとに一度作る）
        /// </summary>
        public SDMemoryCardComponent(IEquipment equipment)
        {
            _equipment = (IndependEquipment)equipment;
            // created on the caller's (window's) thread: the results are raised there
            _eventCtrl = new EventControl();
            SetFTPParameta();
        }

        /// <summary>カメラの UID（ダウンロードキューが渡す）</summary>
        public string Uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// FTP の接続先を設定します: the camera's address, its FTP port (T_MEQUIPMENT), the system's
        /// FTP mode (passive / active) and the download timeout (constants FTPDownloadTime, seconds).
        /// </summary>
        public int SetFTPParameta()
        {
            try
            {
                _host = string.IsNullOrEmpty(_equipment.ConvertedHostName) ? _equipment.HostName : _equipment.ConvertedHostName;
                EquipmentModel model = null;
                if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(_equipment.EquipmentId, ref model) && null != model && 0 < model.FtpPortNo)
                {
                    _ftpPort = model.FtpPortNo;
                }
                SystemSettingModel system = null;
                if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref system) && null != system)
                {
                    _passive = system.FtpMode;
                }
                int seconds = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
                if (0 < seconds)
                {
                    _ftpTimeout = seconds * 1000;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("CameraH265", APLog.LogLevel.ERROR, "SDMemoryCardComponent.SetFTPParameta() " + ex.Message);
                return RET_NG;
            }
            return string.IsNullOrEmpty(_host) ? ERR_NO_URL : RET_OK;
        }

        /// <summary>
        /// SD のログ一覧を読みます（一覧は fFtpFileList に足される）。
        /// </summary>
        /// <param name="imageType">0: 第1ログ（警報）、1: 第2ログ（手動）</param>
        /// <param name="fFtpFileList">一覧</param>
        /// <returns>0: OK、721 認証、722 URL なし、723 接続、724 SD アクセス、725 ログの形式</returns>
        public int GetLogFileList(int imageType, ref List<FoFtpFileListInfoDisp> fFtpFileList)
        {
            if (imageType < 0 || LogFolders.Length <= imageType || string.IsNullOrEmpty(_host))
            {
                return ERR_NO_URL;
            }
            string folder = LogFolders[imageType];
            string names, log;
            try
            {
                names = Encoding.ASCII.GetString(Request(folder + "/", WebRequestMethods.Ftp.ListDirectory));
                log = Encoding.UTF8.GetString(Request(folder + "/" + LogFileName, WebRequestMethods.Ftp.DownloadFile));
            }
            catch (WebException ex)
            {
                APLog.Print("CameraH265", APLog.LogLevel.ERROR, "SDMemoryCardComponent.GetLogFileList() " + ex.Message);
                return ErrorCode(ex);
            }
            HashSet<string> onCard = new HashSet<string>(names.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            List<FoFtpFileListInfoDisp> read = new List<FoFtpFileListInfoDisp>();
            foreach (string line in log.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = line.Split(',');
                int size, eventType;
                DateTime fileTime, alarmTime;
                if (6 != f.Length || !int.TryParse(f[1], out size) || !int.TryParse(f[4], out eventType)
                    || !DateTime.TryParseExact(f[2], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out fileTime)
                    || !DateTime.TryParseExact(f[3], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out alarmTime))
                {
                    return ERR_LIST_FORMAT;
                }
                // a file the log names but the card no longer holds (overwritten) is not listed
                if (!onCard.Contains(f[0]))
                {
                    continue;
                }
                FoFtpFileListInfoDisp item = new FoFtpFileListInfoDisp();
                item.cFilePath = folder + "/" + f[0];
                item.lFileSize = size;
                item.cCreateTD = f[2];
                item.cLastWriteTD = f[2];
                item.lFileAttributes = FILE_ATTRIBUTE_NORMAL;
                item.cAlarmDate = f[3];
                item.lEventType = (0 == imageType) ? eventType : EVENT_TYPE_MANUAL;
                item.cID = f[5];
                read.Add(item);
            }
            fFtpFileList.AddRange(read);
            return RET_OK;
        }

        /// <summary>
        /// ダウンロードを開始します（別スレッド）: each file (its path on the card, from the log list)
        /// is saved in path under its own name; each result is raised as DownloadEvent, then
        /// DownloadFinalEvent unless stopped.
        /// </summary>
        public virtual void StartFTPDownload(Collection<String> downloadFileNameList, String path, Boolean FileType, Boolean stream2, Collection<SDDownloadInfo> downloadList)
        {
            int download = NextDownload();
            List<string> files = new List<string>(downloadFileNameList);
            Thread thread = new Thread(() => DownloadThread(download, files, path));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>ダウンロードを中断します。</summary>
        public void StopFTPDownload()
        {
            Interlocked.Increment(ref _download);
        }

        /// <summary>Starts a new download (the earlier one stops); its number for Stopped.</summary>
        protected int NextDownload()
        {
            return Interlocked.Increment(ref _download);
        }

        protected bool Stopped(int download)
        {
            return download != Volatile.Read(ref _download);
        }

        private void DownloadThread(int download, List<string> files, string path)
        {
            int done = 0;
            foreach (string file in files)
            {
                if (Stopped(download))
                {
                    return;
                }
                string remote = file.StartsWith("/") ? file : LogFolders[0] + "/" + file;
                string name = remote.Substring(remote.LastIndexOf('/') + 1);
                Raise(new CameraDownloadEventArgs(name, CameraDownloadStatus.Downloading, files.Count, done));
                CameraDownloadStatus status;
                byte[] data = null;
                try
                {
                    data = Request(remote, WebRequestMethods.Ftp.DownloadFile);
                    status = CameraDownloadStatus.DownloadOk;
                }
                catch (WebException ex)
                {
                    APLog.Print("CameraH265", APLog.LogLevel.ERROR, "SDMemoryCardComponent.DownloadThread() " + remote + " " + ex.Message);
                    FtpWebResponse response = ex.Response as FtpWebResponse;
                    status = (null != response && FtpStatusCode.ActionNotTakenFileUnavailable == response.StatusCode)
                        ? CameraDownloadStatus.NotData : CameraDownloadStatus.DownloadNg;
                }
                if (null != data)
                {
                    try
                    {
                        File.WriteAllBytes(Path.Combine(path, name), data);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("CameraH265", APLog.LogLevel.ERROR, "SDMemoryCardComponent.DownloadThread() " + ex.Message);
                        status = CameraDownloadStatus.DataWriteError;
                    }
                }
                if (Stopped(download))
                {
                    return;
                }
                done++;
                Raise(new CameraDownloadEventArgs(name, status, files.Count, done));
            }
            RaiseFinal(new DownloadFinalEventArgs(ViewerCopyResult.None));
        }

        /// <summary>
        /// ファイルが存在しているか確認します。
        /// </summary>
        /// <returns>1: 保存先に同じ名前のファイルがある、0: ない、-1: 保存先を読めない</returns>
        public int CheckFileNameINFolder(Collection<String> downloadFileNameList, String path)
        {
            if (!Directory.Exists(path))
            {
                return -1;
            }
            foreach (string file in downloadFileNameList)
            {
                if (File.Exists(Path.Combine(path, file.Substring(file.LastIndexOf('/') + 1))))
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>One FTP request to the camera; the answer's bytes.</summary>
        private byte[] Request(string remotePath, string method)
        {
            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create("ftp://" + _host + ":" + _ftpPort + remotePath);
            ftp.Method = method;
            ftp.UsePassive = _passive;
            ftp.KeepAlive = false;
            ftp.Timeout = _ftpTimeout;
            ftp.ReadWriteTimeout = _ftpTimeout;
            ftp.Proxy = _equipment.ProxySetting ? new WebProxy(_equipment.ProxyName, _equipment.ProxyPort) : null;
            ftp.Credentials = new NetworkCredential(_equipment.UserName, _equipment.Password);
            using (WebResponse response = ftp.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>The list's error code of a failed FTP request.</summary>
        private static int ErrorCode(WebException ex)
        {
            FtpWebResponse response = ex.Response as FtpWebResponse;
            if (null == response)
            {
                return ERR_CONNECTION;
            }
            switch (response.StatusCode)
            {
                case FtpStatusCode.NotLoggedIn:
                    return ERR_AUTHENTICATION;
                case FtpStatusCode.ActionNotTakenFileUnavailable:
                    return ERR_SD_ACCESS;
                default:
                    return ERR_CONNECTION;
            }
        }

        protected void Raise(CameraDownloadEventArgs e)
        {
            EventControl ctrl = _eventCtrl;
            if (null != ctrl && !ctrl.IsDisposed)
            {
                ctrl.BeginInvoke(new Action(() => { if (null != DownloadEvent) DownloadEvent(this, e); }));
            }
        }

        protected void RaiseFinal(DownloadFinalEventArgs e)
        {
            EventControl ctrl = _eventCtrl;
            if (null != ctrl && !ctrl.IsDisposed)
            {
                ctrl.BeginInvoke(new Action(() => { if (null != DownloadFinalEvent) DownloadFinalEvent(this, e); }));
            }
        }

        #region SD の CGI 操作（SDMemoryCardCgiOperation（SDMemoryCardCgiComponent）のもの。FTP の操作は持たない）
        public virtual bool getMp4List(String dataFrom, String dataTo, Boolean stream2, ref GetMp4ListInfoCommon searchResult)
        {
            return false;
        }

        public virtual bool getRecordingSummary(ref GetRecordingSummaryInfoCommon recordingSummary, Boolean stream2)
        {
            return false;
        }

        public virtual bool getRecordingSeqSearchResults(String searchToken, Boolean extInfo, ref GetRecSeqSearchResultsInfoCommon searchResult)
        {
            return false;
        }

        public virtual bool FindRecordingSeqs(String dataFrom, String dataTo, Boolean stream2, ref FindRecSeqInfoCommon frsic)
        {
            return false;
        }

        public virtual HttpStatusCode GetSetData(ref Dictionary<String, String> dic)
        {
            return HttpStatusCode.NotImplemented;
        }

        public virtual bool setCameraUID(Mutex mutex, SharedMemoryName shareMemName, ref bool sendCgi)
        {
            return false;
        }

        public virtual bool getCameraUIDHealthCheck(Mutex mutex, SharedMemoryName shareMemName, Boolean formCloseFlag)
        {
            return false;
        }

        public virtual bool getSDRecordingSearchResult(String type, String from, String fromDate, String to, String toDate, String page, String channel, String device,
            Mutex mutex, SharedMemoryName shareMemName, ref GetRecSeqSearchResultsInfoCommon searchResult)
        {
            return false;
        }

        public virtual bool getSDFileID(String res_type, String get_type, String alm_kind, String time_info, String channel, String device, String uid,
            Mutex mutex, SharedMemoryName shareMemName, ref Collection<String> searchResult)
        {
            return false;
        }
        #endregion

        /// <summary>終了処理（イベントコントロールの解放）</summary>
        public void Dispose()
        {
            StopFTPDownload();
            if (null != _eventCtrl)
            {
                _eventCtrl.Dispose();
                _eventCtrl = null;
            }
        }

        /// <summary>
        /// 画面スレッドでイベントを上げるためのコントロール（作ったスレッドにハンドルが結び付く）
        /// </summary>
        private class EventControl : Control
        {
            public EventControl()
            {
                CreateControl();
            }
        }
    }
}
