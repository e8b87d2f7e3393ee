/*
 * Builds the lists of recorder file names for a time range and fetches those files over FTP into a
 * local folder, reporting progress through events. GetDownloadFileNames and
 * GetDownloadInfoFileNames split the range into fixed-length chunks per channel and build names of
 * the form host_channel_start_length.extension. CheckFileNameINFolder tests whether any of those
 * names is already saved, and the two start methods map each name to a remote ftp URL and a local
 * .tmp path. StartDownloadFiles hands the work to FtpDownloadThread on a delegate thread that
 * raises DownloadEvent and DownloadFinalEvent through a hidden control, while SvStartDownloadFiles
 * downloads on the caller's thread and returns a result code. Both download loops share _stopFlg,
 * which the GetDownload* methods clear and the stop methods set, and both call SendFtpOnCgi before
 * downloading and again after a network failure.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400 {
    /// <summary>
    /// Serves one Nd400Component; the instance keeps the timeouts, retry count and intervals read
    /// in the constructor, plus the stop flag polled by whichever download is running.
    /// </summary>
    public class DownloadComponentHd600 : IFtpDownload, ICommand, IDisposable {
        public event EventHandler<DownloadEventArgs> DownloadEvent;
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

        /// <summary>
        /// Handle of the delegate call made by StartDownloadFiles, which StopDownloadFiles waits
        /// on; it stays null until the first StartDownloadFiles call, and stopping then does not
        /// block.
        /// </summary>
        private IAsyncResult _asynResult;
        private Nd400Component _equipment;
        /// <summary>
        /// Polled by both download loops before each file, each attempt and each 1 KB read. Only
        /// the GetDownload* methods set it back to false, so after a stop the start methods stop at
        /// their first check until a new file list is built.
        /// </summary>
        private bool _stopFlg;
        /// <summary>
        /// Timeout in milliseconds for FTP requests and stream reads made by FtpDownloadThread; a
        /// non-empty FtpDownloadTimeout value of the equipment type replaces the default.
        /// </summary>
        private int _ftpTimeout = 10000;
        /// <summary>
        /// Same kind of timeout, used only by SvStartDownloadFiles; read from the
        /// FtpN3nDownloadTimeout timeline setting when an equipment is given.
        /// </summary>
        protected int _ftpN3nTimeout = 10000;
        /// <summary>
        /// Retries after the first attempt, so each file gets up to this value plus one attempts;
        /// with the fallback of 3 that is four attempts.
        /// </summary>
        private int _ftpDownloadMaxRetryCount = 2;
        private EventControl _eventCtrl;
        /// <summary>
        /// Pause in milliseconds after each file in SvStartDownloadFiles, passed straight to
        /// Thread.Sleep.
        /// </summary>
        protected int _getN3nSplitInterval;
        /// <summary>
        /// Chunk length as an mmss string, e.g. 30 minutes gives "3000"; GetDownloadFileNames
        /// overwrites it with its configured chunk before using it.
        /// </summary>
        private string _maxDownLoadTime = "1000";
        /// <summary>
        /// Same for the .n3n info chunks, overwritten by GetDownloadInfoFileNames.
        /// </summary>
        private string _maxInfoDownLoadTime = "3000";
        /// <summary>
        /// Seconds to wait between failed attempts in SvStartDownloadFiles, kept within 0 to 300.
        /// </summary>
        private int _collectRetryInterval;

        /// <summary>
        /// Signature of FtpDownloadThread so StartDownloadFiles can start it with BeginInvoke.
        /// </summary>
        private delegate void FTPConnectionDelegate(string[] saveFileName, string folder,
            string[] downloadFileName, Nd400Component equipment, string path,bool viewerCheck);

        private delegate void AsyncDownloadEvent(DownloadEventArgs e);

        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

        /// <summary>
        /// Hidden control that lets the background download post events to the thread that built
        /// this object. CreateControl in the constructor creates it right away on that thread,
        /// which BeginInvoke later targets, so handlers run only while that thread processes
        /// messages.
        /// </summary>
        private class EventControl : System.Windows.Forms.Control {
            public EventControl() {
                CreateControl();
            }
        }

        /// <summary>
        /// Suffix on each local file while it is being written; the file gets its final name by
        /// dropping this suffix only after the size and content checks pass.
        /// </summary>
        private const string EndFileName = ".tmp";
        private const string ImageFileExtension = ".n3r";
        private const string ImageInfoExtension = ".n3n";
        private const string AudioFileExtension = ".n3a";
        /// <summary>
        /// Inserted before the extension of each remote file name when the FTP URL is built; local
        /// names never carry it.
        /// </summary>
        private const string DownloadFiltering = "_7fff_00_00";
        /// <summary>
        /// Remote folder used when no proxy is set; with a proxy the URL uses
        /// /user/HDR/MASTER_DATA/ instead.
        /// </summary>
        private const string DownloadDirectoryName = "/MASTER_DATA/";
        private const string ViewerName = "/n3vsetupnx.exe";
        protected const string ViewerDir = "/Viewer";
        /// <summary>
        /// Limit in bytes for .n3r and .n3a downloads: a file of this size or smaller is treated as
        /// IncorrectFormat and deleted.
        /// </summary>
        private const long MinimumFileSize = 2048;
        /// <summary>
        /// Reads the settings that drive downloads. The cast throws InvalidCastException for any
        /// other IEquipment type, while a null equipment skips the equipment-specific settings and
        /// leaves _ftpN3nTimeout at 10000 and _getN3nSplitInterval at 0. int.Parse throws
        /// FormatException if an equipment-type value is present but not a whole number.
        /// </summary>
        public DownloadComponentHd600(IEquipment equipment) {
            _equipment = (Nd400Component) equipment;
            _eventCtrl = new EventControl();
            if (_equipment != null) {
                if (!String.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout"))) {
                    _ftpTimeout = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout"));
                }
                _ftpN3nTimeout = TimelineManager.Instance.GetAsInt("FtpN3nDownloadTimeout");
                _getN3nSplitInterval = TimelineManager.Instance.GetAsInt("getN3nSplitInterval");
                if (!String.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"))) {
                    _ftpDownloadMaxRetryCount = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"));
                }
            }

            // The CollectRetryMax timeline setting replaces whatever retry count was set above,
            // with or without an equipment; values below 0 or from 10 upward become 3.
            _ftpDownloadMaxRetryCount = TimelineManager.Instance.GetAsInt("CollectRetryMax");
            if (_ftpDownloadMaxRetryCount < 0 || _ftpDownloadMaxRetryCount >= 10) {
                _ftpDownloadMaxRetryCount = 3;
            }
            // Interval in seconds; values below 0 or above 300 become 30.
            this._collectRetryInterval = TimelineManager.Instance.GetAsInt("CollectRetryInterval");
            if (_collectRetryInterval < 0 || _collectRetryInterval > 300) {
                _collectRetryInterval = 30;
            }
        }

        /// <summary>
        /// Runs on the event control's thread through BeginInvoke and does nothing when no handler
        /// is attached; AsyncFtpDownloadFinalEvent below works the same way for the final event.
        /// </summary>
        private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs) {
            if (DownloadEvent != null) {
                DownloadEvent(this, downloadEventArgs);
            }
        }

        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs) {
            if (DownloadFinalEvent != null) {
                DownloadFinalEvent(this, downloadFinalEventArgs);
            }
        }

        /// <summary>
        /// Posts the progress event and returns without waiting, so the download thread is not held
        /// up by slow handlers; the arguments object is read later on the other thread.
        /// </summary>
        private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs) {
            _eventCtrl.BeginInvoke(new AsyncDownloadEvent(AsyncFtpDownloadEvent),
                new object[] {downloadEventArgs});
        }

        private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs) {
            _eventCtrl.BeginInvoke(new AsyncDownloadFinalEvent(AsyncFtpDownloadFinalEvent),
                new object[] {downloadFinalEventArgs});
        }

        // IFtpDownload is called without the certificate error (timeline service 018).
        Collection<string> IFtpDownload.GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir, EXTENSION extension)
        {
            // The public overload only ever sets certificateError to 0, so discarding it here
            // loses no information.
            int certificateError;
            return GetDownloadInfoFileNames(chNo, startTime, endTime, dir, extension, out certificateError);
        }

        /// <summary>
        /// Builds the .n3n info file names for each channel by splitting the range into chunks of
        /// FTPInfoDownloadTime minutes, 1 to 30 with 30 as the fallback. Everything after the null
        /// checks is inside a try whose catch only logs, so a failure returns the names built so
        /// far, possibly none, instead of throwing.
        /// </summary>
        public Collection<string> GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime,
            int dir, EXTENSION extension, out int certificateError) {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.GetDownloadInfoFileNames()");
            // Clears any earlier stop so a new download cycle can run.
            _stopFlg = false;
            certificateError = 0;
            Collection<string> downloadFileNames = new Collection<string>();

            if (chNo == null) {
                throw new ArgumentNullException("chNo");
            }
            if (startTime == null) {
                throw new ArgumentNullException("startTime");
            }
            if (endTime == null) {
                throw new ArgumentNullException("endTime");
            }
            try {
                DateTime localStartTime, localEndTime;
                // With dir 0 the end is moved one minute earlier before splitting, e.g. 10:00 to
                // 11:00 becomes 10:00 to 10:59; any other dir uses the range as given.
                if (dir == 0) {
                    localStartTime = startTime.LocalTime;
                    // 1分前にする
                    var oneMinute = new TimeSpan(0, 1, 0);
                    localEndTime = new AsDateTime(endTime.Gmt - oneMinute, endTime.TimeZone, endTime.Summertime).
                        LocalTime;
                }
                else {
                    localStartTime = startTime.LocalTime;
                    localEndTime = endTime.LocalTime;
                }

                // Because this check is inside the try, the ArgumentException is caught below and
                // an empty list is returned; with dir 0, equal start and end also end up here
                // after the one-minute trim.
                if (localEndTime.CompareTo(localStartTime) < 0) {
                    throw new ArgumentException("開始日付、終了日付が不正");
                }

                // Worked example with 30-minute chunks: a span of 75 min 30 s gives totalMinute 75
                // and totalTime "7530", so downloadCount is 2 and the names get lengths "3000",
                // "3000" and 7530 - 2*30*100 = 1530, i.e. "1530", starting at +0, +30 and +60
                // minutes.
                TimeSpan ts = localEndTime - localStartTime;
                int totalMinute = (int) ts.TotalMinutes;
                // Joins the whole minutes and the two-digit seconds part, so parsed as a number
                // totalTime is minutes*100 + seconds; 125 min 5 s gives "12505".
                string totalTime = totalMinute + ts.Seconds.ToString("00");
                int time = ConstantManager.Instance.GetAsInt("FTPInfoDownloadTime");
                if (time < 1 || time > 30) {
                    time = 30;
                }

                // Number of full chunks; the inner loop runs one extra time for the remainder.
                int downloadCount = totalMinute / time;
                _maxInfoDownLoadTime = time.ToString("00") + "00";
                for (int i = 0; i < chNo.Length; i++) {
                    for (int j = 0; j <= downloadCount; j++) {
                        string startDownloadTime =
                            localStartTime.AddMinutes(time * j).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                        string endDownloadTime;
                        // The last chunk's length is the total in mmss form minus the full chunks
                        // in mmss form. When the span is an exact multiple of the chunk, such as
                        // 60 min 0 s with 30-minute chunks (6000 - 6000), the result is "0000".
                        if (j == downloadCount) {
                            endDownloadTime = (int.Parse(totalTime) - downloadCount * time * 100).ToString("0000");
                        }
                        else {
                            endDownloadTime = _maxInfoDownLoadTime;
                        }
                        // The empty remainder adds no name. Names join the host, the channel with
                        // at least two digits, the start as yyMMddHHmmss and the length as mmss
                        // with underscores.
                        if (!endDownloadTime.Equals("0000")) {
                            downloadFileNames.Add(_equipment.HostName + "_" + chNo[i].ToString("00") + "_" +
                                                  startDownloadTime + "_" + endDownloadTime + ImageInfoExtension);
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Only logs, so the caller receives the partial list.
                APLog.Print("Hd600", APLog.LogLevel.Debug,
                    "DownLoadComponent.GetDownloadInfoFileNames() Exception ex=" + ex.ToString());
            }
            return downloadFileNames;
        }

        /// <summary>
        ///   ダウンロードファイルを取得する
        /// </summary>
        /// <param name="chNo">
        ///   ch配列
        /// </param>
        /// <param name="startTime">
        ///   開始日付
        /// </param>
        /// <param name="endTime">
        ///   終了日付
        /// </param>
        /// <param name="audioCheck">
        ///   音声あり、なし
        /// </param>
        /// <param name="extension">
        ///   拡張子
        /// </param>
        /// <returns>
        ///   ダウンロード対象ファイル
        /// </returns>
        public Collection<string> GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime,
            bool audioCheck, EXTENSION extension) {
            // Same chunking as GetDownloadInfoFileNames but with FTPDownloadTime, no one-minute
            // trim of the end and no try, so a null argument or an end before the start throws to
            // the caller. For each chunk it adds the .n3r name and, when audioCheck is set, a
            // matching .n3a name right after it.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.GetDownloadFileNames()");
            _stopFlg = false;
            Collection<string> downloadFileNames = new Collection<string>();

            if (chNo == null) {
                throw new ArgumentNullException("chNo");
            }
            if (startTime == null) {
                throw new ArgumentNullException("startTime");
            }
            if (endTime == null) {
                throw new ArgumentNullException("endTime");
            }
            // Equal start and end are allowed: totalTime is "000", the only chunk is "0000" and
            // the list comes back empty.
            DateTime localStartTime = startTime.LocalTime;
            DateTime localEndTime = endTime.LocalTime;

            if (localEndTime.CompareTo(localStartTime) < 0) {
                throw new ArgumentException("開始日付、終了日付が不正");
            }

            TimeSpan ts = localEndTime - localStartTime;
            int totalMinute = (int) ts.TotalMinutes;
            string totalTime = totalMinute + ts.Seconds.ToString("00");
            int time = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
            if (time < 1 || time > 30) {
                time = 30;
            }

            // Example with 20-minute chunks over 45 min 0 s: downloadCount is 2 and the lengths
            // are "2000", "2000" and 4500 - 4000 = "0500"; with audio each chunk also gets an .n3a
            // twin, six names per channel.
            int downloadCount = totalMinute / time;
            _maxDownLoadTime = time.ToString("00") + "00";
            for (int i = 0; i < chNo.Length; i++) {
                for (int j = 0; j <= downloadCount; j++) {
                    string startDownloadTime =
                        localStartTime.AddMinutes(time * j).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                    string endDownloadTime;
                    if (j == downloadCount) {
                        endDownloadTime = (int.Parse(totalTime) - downloadCount * time * 100).ToString("0000");
                    }
                    else {
                        endDownloadTime = _maxDownLoadTime;
                    }
                    if (!endDownloadTime.Equals("0000")) {
                        downloadFileNames.Add(_equipment.HostName + "_" + chNo[i].ToString("00") + "_" +
                                              startDownloadTime + "_" + endDownloadTime + ImageFileExtension);
                        if (audioCheck) {
                            downloadFileNames.Add(_equipment.HostName + "_" + chNo[i].ToString("00") + "_" +
                                                  startDownloadTime + "_" + endDownloadTime + AudioFileExtension);
                        }
                    }
                }
            }
            return downloadFileNames;
        }

        /// <summary>
        ///   指定したURLのファイル存在確認
        /// </summary>
        /// <param name="downloadFileNameList">
        ///   ファイル一覧
        /// </param>
        /// <param name="path">
        ///   保存パス
        /// </param>
        /// <returns>
        ///   ファイル存在確認結果
        ///   1：同一ファイルあり
        ///   0：全く同一ファイルなし
        ///   -1：例外発生
        /// </returns>
        public int CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck) {
            // Returns 1 as soon as any listed name is already saved, 0 if none is, and -1 if the
            // folder cannot be listed or another error occurs; sdCheck is not used. Saved files
            // lose their .tmp suffix, so a finished download has exactly the listed name and an
            // unfinished .tmp file does not count.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.CheckFileNameinFolder()");
            if (downloadFileNameList == null || String.IsNullOrEmpty(path)) {
                throw new ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }
            try {
                // The listing is read once; flat mode compares each wanted name with it using an
                // exact, case-sensitive Equals, while subfolder mode ignores it and checks each
                // path with File.Exists.
                var files = Directory.GetFiles(path);
                foreach (string infoFile in downloadFileNameList) {
                    if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") != 0) {
                        // Saved under path/<host prefix>/ with the short name, as StartDownloadFiles saves it.
                        int idx = infoFile.LastIndexOf("_");
                        // The three searches find the third underscore from the end: for
                        // H_01_S_3000.n3r it lands before 01, giving subfolder H and short name
                        // 01_S_3000.n3r. A host name that itself contains underscores stays whole
                        // in the subfolder part.
                        if (idx > 0) idx = infoFile.LastIndexOf("_", idx - 1);
                        if (idx > 0) idx = infoFile.LastIndexOf("_", idx - 1);
                        // With fewer than three underscores idx ends at -1 or 0, so the whole name
                        // is looked up under a folder named after the equipment host.
                        string subfolder = (idx > 0) ? infoFile.Substring(0, idx) : _equipment.HostName;
                        string fileName = (idx > 0) ? infoFile.Substring(idx + 1) : infoFile;
                        if (File.Exists(path + "/" + subfolder + "/" + fileName)) {
                            return 1;
                        }
                        continue;
                    }
                    foreach (string file in files) {
                        if (Path.GetFileName(file)
                            .Equals(infoFile)) {
                            return 1;
                        }
                    }
                }
            }
            catch (Exception ex) {
                APLog.Print("Nd400", APLog.LogLevel.Debug,
                    "DownLoadComponentHd600.CheckFileNameinFolder() exception=" + ex.ToString());
                return -1;
            }
            return 0;
        }

        /// <summary>
        ///   ファイルのダウンロードを開始する
        /// </summary>
        /// <param name="downloadFileNameList">
        ///   ダウンロードリスト
        /// </param>
        /// <param name="path">
        ///   保存パス
        /// </param>
        /// <param name="sdCheck">
        ///   無効
        /// </param>
        /// <param name="viewerCheck">
        ///   viewerコピー有無
        /// </param>
        public void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck) {
            // Maps each listed name to a local .tmp path and an ftp URL, then starts
            // FtpDownloadThread on a delegate thread and returns without waiting; results arrive
            // through DownloadEvent and DownloadFinalEvent. sdCheck and audioCheck are not used
            // here.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.StartDownloadFiles()");
            if (downloadFileNameList == null || string.IsNullOrEmpty(path)) {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }
            string downloadFiltering = DownloadFiltering;
            string changeFileExtension = string.Empty;

            // FTP切り替え
            SendFtpOnCgi();

            // Both arrays are filled in list order, so entry i of each belongs to the same file.
            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] downloadFileName = new string[downloadFileNameList.Count];
            int index = 0;
            // FtpDownloadThread内で最後に格納パスを分かる用
            string subfolder = null;
            foreach (string file in downloadFileNameList) {
                string fileName = "";
                // The short name is everything after the third underscore from the end, as in
                // CheckFileNameINFolder; it forms the remote name and, in subfolder mode, the
                // local one.
                int idx = file.LastIndexOf("_");
                if (idx > 0) idx = file.LastIndexOf("_", idx - 1);
                if (idx > 0) idx = file.LastIndexOf("_", idx - 1);
                if (idx > 0) {
                    fileName = file.Substring(idx + 1);
                }
                else {
                    fileName = file;
                }

                // Flat mode keeps the full listed name, e.g. path/H_01_S_3000.n3r.tmp; subfolder
                // mode stores path/H/01_S_3000.n3r.tmp and creates the host folder first if it is
                // missing. A name with no '.' makes Insert throw, since LastIndexOf returns -1.
                if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 0) {
                    saveFileName[index] = path + "/" + file.Insert(file.LastIndexOf("."), changeFileExtension) + EndFileName;
                }
                else {
                    // $"{NAV_ID}_ch{CH番号}_yyyymmddhhmmss_yyyymmddhhmmss.n3r"からNAV_IDの抽出
                    if (idx > 0) {
                        // subfolder is overwritten for each file, so the thread receives the value
                        // from the last entry, and null in flat mode or for an empty list.
                        subfolder = file.Substring(0, idx);
                    }
                    else {
                        subfolder = _equipment.HostName;
                    }
                    if (!Directory.Exists(path + "/" + subfolder)) {
                        // ダウンロードディレクトリが存在しない場合は作成する
                        Directory.CreateDirectory(path + "/" + subfolder);
                    }
                    saveFileName[index] =
                        path + "/" + subfolder + "/" + fileName.Insert(fileName.LastIndexOf("."), changeFileExtension) + EndFileName;
                }
                // Host and port come from the equipment in both branches; ProxySetting only
                // changes the remote folder here, and later the proxy set on each request.
                if (!_equipment.ProxySetting) {
                    downloadFileName[index] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + DownloadDirectoryName +
                                              fileName.Insert(fileName.LastIndexOf("."), downloadFiltering);
                }
                else {
                    downloadFileName[index] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + "/user/HDR/MASTER_DATA/" +
                                              fileName.Insert(fileName.LastIndexOf("."), downloadFiltering);
                }
                index++;
            }
            //非同期処理でリストの数だけダウンロード処理を実施し、マルチスレッドを実現
            FTPConnectionDelegate ftpDelegate = FtpDownloadThread;
            // The arrays are handed to the thread as they are; the stored IAsyncResult is what
            // StopDownloadFiles waits on.
            _asynResult = ftpDelegate.BeginInvoke(saveFileName, subfolder, downloadFileName, _equipment, path, viewerCheck, null, null);
        }


        // IFtpDownload is called without the certificate error (timeline service 018).
        int IFtpDownload.SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            int certificateError;
            return SvStartDownloadFiles(downloadFileNameList, path, viewerCheck, sdCheck, audioCheck, out certificateError);
        }

        /// <summary>
        ///   ファイルのダウンロードを開始する
        /// </summary>
        /// <param name="downloadFileNameList">
        ///   ダウンロードリスト
        /// </param>
        /// <param name="path">
        ///   保存パス
        /// </param>
        /// <param name="sdCheck">
        ///   無効
        /// </param>
        /// <param name="viewerCheck">
        ///   viewerコピー有無
        /// </param>
        public int SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck, out int certificateError) {
            // Downloads every listed file on the calling thread and returns 0 when all succeeded,
            // 1 when any file ended Failed or noisy or an unexpected exception ended the run, and
            // -1 when a stop is seen. Local files always go directly under path with the full
            // listed name, whatever MultiDownloadFolder says. It uses _ftpN3nTimeout, the
            // configured retry interval and the per-file pause instead of the thread's fixed
            // one-second wait.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.StartDownloadFiles()");
            if (downloadFileNameList == null || string.IsNullOrEmpty(path)) {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            certificateError = 0;
            string downloadFiltering = DownloadFiltering;
            string changeFileExtension = string.Empty;
            int retErr = 0;
            // FTP切り替え
            SendFtpOnCgi();

            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] downloadFileName = new string[downloadFileNameList.Count];
            int index = 0;
            foreach (string file in downloadFileNameList) {
                saveFileName[index] = path + "/" + file.Insert(file.LastIndexOf("."), changeFileExtension) + EndFileName;

                string fileName = "";
                int idx = file.LastIndexOf("_");
                if (idx > 0) idx = file.LastIndexOf("_", idx - 1);
                if (idx > 0) idx = file.LastIndexOf("_", idx - 1);
                if (idx > 0) {
                    fileName = file.Substring(idx + 1);
                }
                else {
                    fileName = file;
                }

                if (!_equipment.ProxySetting) {
                    downloadFileName[index] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + DownloadDirectoryName +
                                              fileName.Insert(fileName.LastIndexOf("."), downloadFiltering);
                }
                else {
                    downloadFileName[index] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + "/user/HDR/MASTER_DATA/" +
                                              fileName.Insert(fileName.LastIndexOf("."), downloadFiltering);
                }
                index++;
            }

            // downloadStatus and cgiFlg carry over from one file to the next, and errorCodeList
            // limits each system-log id to one entry per call.
            long localFileSize = 0;
            DownloadStatus downloadStatus = DownloadStatus.Failed;
            bool cgiFlg = false;
            List<string> errorCodeList = new List<string>();
            try {
                for (int i = 0; i < downloadFileName.Length; i++) {
                    if (_stopFlg) {
                        retErr = -1;
                        return retErr;
                    }
                    // Bare file name between the last '/' and the last '.', i.e. without .tmp,
                    // used only in log lines.
                    String information = saveFileName[i].Substring(saveFileName[i].LastIndexOf("/") + 1,
                        saveFileName[i].LastIndexOf(".") - (saveFileName[i].LastIndexOf("/") + 1));
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "DownloadComponentHd600 ダウンロード開始：" + information);
                    FileStream file = null;

                    // Attempts run for j from 0 to _ftpDownloadMaxRetryCount. A success or a size
                    // error leaves with break; a network error or noise falls through to the wait
                    // and the next attempt.
                    for (int j = 0; j <= _ftpDownloadMaxRetryCount; j++) {
                        try {
                            if (_stopFlg) {
                                retErr = -1;
                                return retErr;
                            }
                            // After a failed attempt, including a previous file that failed on
                            // every attempt, FTP is switched on again through the CGI before this
                            // request.
                            if (cgiFlg && downloadStatus == DownloadStatus.Failed) {
                                SendFtpOnCgi();
                            }

                            FtpWebRequest ftpRequest = (FtpWebRequest) WebRequest.Create(downloadFileName[i]);
                            ftpRequest.UsePassive = _equipment.FtpActionMode;
                            // The same value bounds both the connect/response wait and reads on
                            // the data stream.
                            ftpRequest.ReadWriteTimeout = _ftpN3nTimeout;
                            ftpRequest.Timeout = _ftpN3nTimeout;
                            ftpRequest.KeepAlive = false;
                            if (_equipment.ProxySetting) {
                                ftpRequest.Proxy = new WebProxy(_equipment.ProxyName, _equipment.ProxyPort);
                            }
                            else {
                                ftpRequest.Proxy = null;
                            }

                            ftpRequest.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);
                            ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;

                            using (FtpWebResponse ftpResponse = (FtpWebResponse) ftpRequest.GetResponse()) {
                                using (Stream responseStream = ftpResponse.GetResponseStream()) {
                                    // FileMode.Create truncates any .tmp left by an earlier
                                    // attempt. The file is copied in 1 KB blocks until Read
                                    // returns 0, with a stop check before each block that aborts
                                    // the request, closes and deletes the partial file and returns
                                    // -1.
                                    file = new FileStream(saveFileName[i], FileMode.Create);
                                    responseStream.ReadTimeout = _ftpN3nTimeout;
                                    byte[] buffer = new byte[1024];
                                    int size = buffer.Length;
                                    while (size != 0) {
                                        if (_stopFlg) {
                                            ftpRequest.Abort();
                                            if (file != null) {
                                                file.Close();
                                                DeleteFile(saveFileName[i]);
                                            }
                                            retErr = -1;
                                            return retErr;
                                        }
                                        size = responseStream.Read(buffer, 0, buffer.Length);
                                        file.Write(buffer, 0, size);
                                    }
                                    // The size is taken before closing and feeds the checks below.
                                    localFileSize = file.Length;
                                    if (file != null) {
                                        file.Close();
                                    }
                                }
                            }
                            // Takes the extension under .tmp: path/H_01_S_3000.n3r.tmp becomes
                            // path/H_01_S_3000.n3r in the first step and .n3r in the second.
                            string fileSubString = saveFileName[i].Substring(0, saveFileName[i].LastIndexOf("."));
                            fileSubString = fileSubString.Substring(fileSubString.LastIndexOf("."));
                            // Size errors are not retried: IncorrectFormat breaks out at once. A
                            // .n3r or .n3a of 2048 bytes or less fails, a .n3n fails only when
                            // empty, and any other size goes on to the success branch, where only
                            // .n3n files get the content check.
                            if (((fileSubString == ImageFileExtension) || (fileSubString == AudioFileExtension)) && localFileSize <= MinimumFileSize) {
                                //File size 2K以下はエラーとする
                                downloadStatus = DownloadStatus.IncorrectFormat;
                                File.Delete(saveFileName[i]);
                                break;
                            }
                            else if (fileSubString == ImageInfoExtension && localFileSize <= 0) {
                                //File size 0byteはエラーとする
                                downloadStatus = DownloadStatus.IncorrectFormat;
                                File.Delete(saveFileName[i]);
                                break;
                            }
                            else {
                                //ノイズ判定、エラー時リトライ
                                if (fileSubString == ImageInfoExtension && !x3nFileDataCheck(saveFileName[i])) {
                                    // A .n3n containing characters outside printable ASCII is
                                    // deleted and retried, after a 2 s wait instead of the usual
                                    // interval; if every attempt finds noise the file ends as
                                    // FaiedNoise.
                                    downloadStatus = DownloadStatus.FaiedNoise;
                                    File.Delete(saveFileName[i]);
                                }else {
                                    downloadStatus = DownloadStatus.Successed;
                                    // File.Move does not overwrite, so an existing file with the
                                    // final name is deleted first and the status becomes Over.
                                    if (File.Exists(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")))) {
                                        APLog.Print("Nd400", APLog.LogLevel.Debug,
                                            "DownloadComponentHd600 ダウンロードファイル上書き：" + information);
                                        downloadStatus = DownloadStatus.Over;
                                        File.Delete(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                                    }
                                    File.Move(saveFileName[i], saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                                    // Clearing cgiFlg means the next file starts without
                                    // re-sending the FTP CGI.
                                    cgiFlg = false;
                                    break;
                                }
                            }
                        }
                        catch (WebException webEx) {
                            APLog.Print("Nd400", APLog.LogLevel.Debug,
                                "DownLoadComponentHd600.FtpDownloadThread() ★WebException ダウンロードエラー：" + webEx);

                            if (file != null) {
                                try {
                                    file.Close();
                                }
                                catch (IOException exx) {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" +
                                                exx);
                                }
                            }

                            string logId = string.Empty;
                            // Protocol errors with an FTP response are classified by the server's
                            // status code: 530 maps to the login id, 531 and 550 to the
                            // over-logins id, and any other code to the others id with the code
                            // appended, e.g. 421 gives SYS_LOG_DOWNLOAD_OTHERS_ERR/[421]. Any
                            // other failure, such as a timeout or refused connection, maps to the
                            // connect id.
                            if (webEx.Status == WebExceptionStatus.ProtocolError && webEx.Response is FtpWebResponse) {
                                int responseCode = (int) ((FtpWebResponse) webEx.Response).StatusCode;
                                switch (responseCode) {
                                    case 530:
                                        logId = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
                                        break;
                                    case 531:
                                    case 550:
                                        logId = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
                                        break;
                                    default:
                                        logId = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", responseCode);
                                        break;
                                }
                                APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "DownLoadComponentHd600.FtpDownloadThread() ProtocolError Status Code :" +
                                    responseCode);
                                APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "DownLoadComponentHd600.FtpDownloadThread() ProtocolError Status Description :" +
                                    ((FtpWebResponse) webEx.Response).StatusDescription);
                            }
                            else {
                                logId = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
                                APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "DownLoadComponentHd600.FtpDownloadThread() ProtocolError以外 e.Status=" +
                                    webEx.Status.ToString());
                            }

                            // Each id is written to the system log once per call, even across
                            // files; without an FTP user name it is only printed to the
                            // application log but still counted as written.
                            if (!string.IsNullOrEmpty(logId)) {
                                // エラーログの記録
                                bool outputFlg = false;
                                for (int codeIndex = 0; codeIndex < errorCodeList.Count; codeIndex++) {
                                    if (logId == errorCodeList[codeIndex]) {
                                        outputFlg = true;
                                        break;
                                    }
                                }
                                if (outputFlg == false) {
                                    if (_equipment.FtpUserName != null && _equipment.FtpUserName != "") {
                                        ASDBRemoteObjectWrapper.AddSystemErrorLogExt(logId,
                                            _equipment.EquipmentId, 0, _equipment.FtpUserName);
                                    }
                                    else {
                                        APLog.Print("Nd400", APLog.LogLevel.Error, string.Format("システムログ 出力エラー logId = {0}", logId));
                                    }
                                    errorCodeList.Add(logId);
                                }
                            }
                            // Marks the attempt failed and requests the FTP CGI before the next
                            // attempt; the loop then waits and retries.
                            downloadStatus = DownloadStatus.Failed;
                            cgiFlg = true;
                        }
                        catch (Exception ex) {
                            // Any other exception ends the whole call with 1 after closing the
                            // open stream.
                            APLog.Print("Nd400", APLog.LogLevel.Debug,
                                "DownLoadComponentHd600.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);
                            if (file != null) {
                                try {
                                    file.Close();
                                }
                                catch (IOException exx) {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" +
                                                exx);
                                }
                            }
                            downloadStatus = DownloadStatus.Failed;
                            retErr = 1;
                            return retErr;
                        }
                        // A stop that arrives around a failed attempt deletes the partial .tmp
                        // file and returns -1.
                        if (_stopFlg) {
                            DeleteFile(saveFileName[i]);
                            retErr = -1;
                            return retErr;
                        }
                        APLog.Print("Nd400", APLog.LogLevel.Debug, "DownloadComponentHd600 ダウンロード失敗リトライ");

                        // There is no wait after the final attempt.
                        if (j < _ftpDownloadMaxRetryCount) {
                            if (downloadStatus == DownloadStatus.FaiedNoise) {
                                Thread.Sleep(2000);
                            }
                            else {
                                Thread.Sleep(_collectRetryInterval * 1000);
                            }
                        }
                    }
                    // Failed and FaiedNoise make the result 1, while IncorrectFormat counts as
                    // handled, so a too-small file does not change the result. retErr is not
                    // reset, so one failed file keeps the result at 1 for the rest of the call.
                    if (downloadStatus == DownloadStatus.Failed) {
                        // ダウンロードに失敗した場合、結果を異常系に
                        retErr = 1;
                    }

                    switch (downloadStatus) {
                        case DownloadStatus.Successed:
                        case DownloadStatus.IncorrectFormat:
                        case DownloadStatus.Over:
                            break;
                        default:
                            retErr = 1;
                            break;
                    }

                    // Closes the last stream of this file; DeleteFile removes the .tmp only if it
                    // still exists, which it does not after a successful rename.
                    if (file != null) {
                        file.Close();
                        file.Dispose();
                        file = null;
                        DeleteFile(saveFileName[i]);
                    }

                    APLog.Print("Nd400", APLog.LogLevel.Debug, "DownloadComponentNv200 ダウンロード終了：" + information);
                    // Pause between files, also after the last one.
                    Thread.Sleep(_getN3nSplitInterval);
                }
            }
            catch (Exception ex) {
                // Errors outside the per-attempt handling, such as from the save path or the file
                // name parsing, are passed to ExceptionManager.
                ExceptionManager.Instance.ThrowException(ex);
            }
            return retErr;
        }

        /// <summary>
        ///   ファイルのダウンロードを停止する
        /// </summary>
        public void StopDownloadFiles() {
            // Asks the background download to stop and blocks until FtpDownloadThread returns at
            // its next stop check, so the wait can last until the current FTP call or one-second
            // pause ends. No DownloadFinalEvent is raised after a stop.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.StopDownloadFiles()");
            _stopFlg = true;
            if (_asynResult != null) {
                _asynResult.AsyncWaitHandle.WaitOne();
            }
        }

        public void SvStopDownloadFiles() {
            // Only sets the flag; SvStartDownloadFiles runs on its caller's thread, so this has an
            // effect only when called from another thread while that call runs, which then returns
            // -1 at its next check.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.StopDownloadFiles()");
            _stopFlg = true;
        }

        /// <summary>
        ///   1ファイルのダウンロードのスレッド
        /// </summary>
        /// <param name="saveFileName">
        ///   保存ファイル名一覧
        /// </param>
        /// <param name="subFolder">
        ///   サブフォルダ名（NAV_ID）
        /// </param>
        /// <param name="downloadFileName">
        ///   ダウンロードファイル名
        /// </param>
        /// <param name="equipment">
        ///   機器
        /// </param>
        /// <param name="path">
        ///   保存パス
        /// </param>
        /// <param name="viewerCheck">
        ///   viewerコピーのtrue or false
        /// </param>
        private void FtpDownloadThread(string[] saveFileName, string subFolder, string[] downloadFileName, 
            Nd400Component equipment, string path, bool viewerCheck) {
            // Background counterpart of SvStartDownloadFiles: it may first copy the viewer, then
            // downloads each file with up to _ftpDownloadMaxRetryCount + 1 attempts. It raises a
            // Progress event before and a result event after each file, then DownloadFinalEvent
            // with the viewer copy result unless stopped. It uses _ftpTimeout, waits a fixed
            // second between attempts, has no .n3n content check, and on an IOException or other
            // exception ends only the current file.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.FtpDownloadThread()");
            long localFileSize = 0;
            DownloadStatus downloadStatus = DownloadStatus.Failed;
            bool cgiFlg = false;
            ViewerCopyResult viewerCopyResult = ViewerCopyResult.Off;
            List<string> errorCodeList = new List<string>();

            // The copy is best effort: any failure sets Error and the downloads still go ahead.
            if (viewerCheck) {
                try {
                    string langdefault = RegistryRemoteObjectWrapper.GetStringRegistry("ASM300_Setting", "LanguageDefault");
                    DriveInfo dInfo = new DriveInfo(Path.GetPathRoot(path));

                    // With ja as the default language or a CD-ROM target, the whole Viewer folder
                    // tree is copied into path; otherwise only the single setup program is copied,
                    // and only this second branch sets the result to On.
                    if (langdefault == "ja" || dInfo.DriveType == DriveType.CDRom) {
                        var filePathList = Directory.GetFiles(ConstantManager.GetAssemblyPath() + ViewerDir, "*", SearchOption.AllDirectories);
                        // File.Copy does not create folders, so bin is made first for files under
                        // Viewer/bin; each copy keeps its path relative to Viewer and overwrites
                        // an existing file.
                        Directory.CreateDirectory(path + "/bin");
                        foreach (string filePath in filePathList) {
                            int index = filePath.LastIndexOf(ViewerDir);
                            string fileName = filePath.Substring(index + ViewerDir.Length);
                            File.Copy(filePath, path + fileName, true);
                        }
                    } else {
                        string dstfile = path + ViewerName;
                        File.Copy(ConstantManager.GetAssemblyPath() + ViewerName, dstfile, true);

                        viewerCopyResult = ViewerCopyResult.On;
                    }
                }
                catch (Exception ex) {
                    //エラーハンドリングは実施しない。
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                        "DownLoadComponentHd600.FtpDownloadThread() ★Exception n3vsetupCopyエラー：" + ex);
                    viewerCopyResult = ViewerCopyResult.Error;
                }
            }
            try {
                for (int i = 0; i < downloadFileName.Length; i++) {
                    // A stop ends the thread without DownloadFinalEvent.
                    if (_stopFlg) {
                        return;
                    }
                    string wkfile = saveFileName[i].Substring(saveFileName[i].LastIndexOf("/") + 1,
                        saveFileName[i].LastIndexOf(".") - (saveFileName[i].LastIndexOf("/") + 1));
                    // The progress event carries the bare name, the subfolder from
                    // StartDownloadFiles and the total file count.
                    FtpDownloadEvent(new DownloadEventArgs(wkfile, subFolder, DownloadStatus.Progress, downloadFileName.Length));
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                        "DownloadComponentHd600 ダウンロード開始：" + wkfile);
                    FileStream file = null;

                    for (int j = 0; j <= _ftpDownloadMaxRetryCount; j++) {
                        try {
                            if (_stopFlg) {
                                return;
                            }
                            if (cgiFlg && downloadStatus == DownloadStatus.Failed) {
                                SendFtpOnCgi();
                            }
                            
                            // Transfer mode and proxy come from the equipment argument,
                            // credentials from _equipment; StartDownloadFiles passes _equipment,
                            // so both are the same object.
                            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(downloadFileName[i]);
                            ftpRequest.UsePassive = equipment.FtpActionMode;
                            ftpRequest.ReadWriteTimeout = _ftpTimeout;
                            ftpRequest.Timeout = _ftpTimeout;
                            ftpRequest.KeepAlive = false;
                            if (equipment.ProxySetting) {
                                ftpRequest.Proxy = new WebProxy(equipment.ProxyName, equipment.ProxyPort);
                            }
                            else {
                                ftpRequest.Proxy = null;
                            }
                            ftpRequest.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);
                            ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                            using (FtpWebResponse ftpResponse =
                                (FtpWebResponse) ftpRequest.GetResponse()) {
                                using (Stream responseStream =
                                    ftpResponse.GetResponseStream()) {
                                    file = new FileStream(saveFileName[i], FileMode.Create);
                                    responseStream.ReadTimeout = _ftpTimeout;
                                    byte[] buffer = new byte[1024];
                                    int size = buffer.Length;
                                    while (size != 0) {
                                        if (_stopFlg) {
                                            ftpRequest.Abort();
                                            if (file != null) {
                                                file.Close();
                                                DeleteFile(saveFileName[i]);
                                            }
                                            return;
                                        }
                                        size = responseStream.Read(buffer, 0, buffer.Length);
                                        file.Write(buffer, 0, size);
                                    }
                                    localFileSize = file.Length;
                                    if (file != null) {
                                        file.Close();
                                    }
                                }
                            }
                            string fileSubString = saveFileName[i].Substring(0, saveFileName[i].LastIndexOf("."));
                            fileSubString = fileSubString.Substring(fileSubString.LastIndexOf("."));
                            // Same size rules as the synchronous loop; here every file that passes
                            // them is renamed without a content check.
                            if (((fileSubString == ImageFileExtension) || (fileSubString == AudioFileExtension))  && localFileSize <= MinimumFileSize) {
                                //File size 2K以下はエラーとする
                                downloadStatus = DownloadStatus.IncorrectFormat;
                                File.Delete(saveFileName[i]);
                                break;
                            }
                            else if (fileSubString == ImageInfoExtension && localFileSize <= 0) {
                                //File size 0byteはエラーとする
                                downloadStatus = DownloadStatus.IncorrectFormat;
                                File.Delete(saveFileName[i]);
                                break;
                            }
                            else {
                                downloadStatus = DownloadStatus.Successed;
                                if (File.Exists(
                                    saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")))) {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                                        "DownloadComponentHd600 ダウンロードファイル上書き：" + wkfile);
                                    downloadStatus = DownloadStatus.Over;
                                    File.Delete(saveFileName[i].Substring(0,
                                        saveFileName[i].LastIndexOf(".")));
                                }
                                File.Move(saveFileName[i],
                                    saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                            }
                            // Success and Over reach this point; leaving the loop skips the
                            // one-second retry wait.
                            cgiFlg = false;
                            break;
                        }
                        catch (WebException webEx) {
                            APLog.Print("Nd400", APLog.LogLevel.Debug,
                                "DownLoadComponentHd600.FtpDownloadThread() ★WebException ダウンロードエラー：" + webEx);

                            if (file != null) {
                                try {
                                    file.Close();
                                }
                                catch (IOException exx) {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" +
                                                exx);
                                }
                            }

                            string logId = string.Empty;
                            if (webEx.Status == WebExceptionStatus.ProtocolError && webEx.Response is FtpWebResponse) {
                                int responseCode = (int)((FtpWebResponse)webEx.Response).StatusCode;
                                switch (responseCode) {
                                    case 530:
                                        logId = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
                                        break;
                                    case 531:
                                    case 550:
                                        logId = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
                                        break;
                                    default:
                                        logId = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", responseCode);
                                        break;
                                }
                                APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "DownLoadComponentHd600.FtpDownloadThread() ProtocolError Status Code :" + responseCode);
                                APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "DownLoadComponentHd600.FtpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)webEx.Response).StatusDescription);
                            }
                            else {
                                logId = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
                                APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "DownLoadComponentHd600.FtpDownloadThread() ProtocolError以外 e.Status=" + webEx.Status.ToString());
                            }

                            if (!string.IsNullOrEmpty(logId)) {
                                // エラーログの記録
                                bool outputFlg = false;
                                for (int codeIndex = 0; codeIndex < errorCodeList.Count; codeIndex++) {
                                    if (logId == errorCodeList[codeIndex]) {
                                        outputFlg = true;
                                        break;
                                    }
                                }
                                if (outputFlg == false) {
                                    if (_equipment.FtpUserName != null && _equipment.FtpUserName != "") {
                                        ASDBRemoteObjectWrapper.AddSystemErrorLogExt(logId,
                                            _equipment.EquipmentId, 0, _equipment.FtpUserName);
                                    }
                                    else {
                                        APLog.Print("Nd400", APLog.LogLevel.Error, string.Format("システムログ 出力エラー logId = {0}", logId));
                                    }
                                    errorCodeList.Add(logId);
                                }
                            }
                            downloadStatus = DownloadStatus.Failed;
                            cgiFlg = true;
                        }
                        catch (IOException ioEx) {
                            // Any IOException raised during the attempt, for instance by the local
                            // file, the delete or the rename, marks OverWriteFault, removes the
                            // .tmp and moves to the next file without retrying.
                            APLog.Print("Nd400", APLog.LogLevel.Debug,
                                "DownLoadComponentNv200.FtpDownloadThread() ★IOException ダウンロードエラー：" + ioEx);
                            downloadStatus = DownloadStatus.OverWriteFault;
                            if (file != null) {
                                try {
                                    file.Close();
                                }
                                catch (IOException) {
                                }
                            }
                            DeleteFile(saveFileName[i]);
                            break;
                        }
                        catch (Exception ex) {
                            // Other exceptions end the current file as Failed without retry, and
                            // the loop continues with the next file.
                            APLog.Print("Nd400", APLog.LogLevel.Debug,
                                "DownLoadComponentHd600.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);
                            if (file != null) {
                                try {
                                    file.Close();
                                }
                                catch (IOException exx) {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" +
                                                exx);
                                }
                            }
                            downloadStatus = DownloadStatus.Failed;
                            break;
                        }
                        if (_stopFlg) {
                            DeleteFile(saveFileName[i]);
                            return;
                        }
                        APLog.Print("Nd400", APLog.LogLevel.Debug,
                            "DownloadComponentHd600 ダウンロード失敗リトライ");
                        // Fixed one-second wait, also after the final failed attempt.
                        Thread.Sleep(1000);
                    }
                    if (file != null) {
                        file.Close();
                        file.Dispose();
                        file = null;
                        DeleteFile(saveFileName[i]);
                    }
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                            "DownloadComponentHd600 ダウンロード終了：" + wkfile);
                    // Result event with the status the file ended in: Successed, Over,
                    // IncorrectFormat, OverWriteFault or Failed.
                    FtpDownloadEvent(new DownloadEventArgs(wkfile, subFolder, downloadStatus, downloadFileName.Length));
                }
                // The final event is raised only when the loop finished without a stop.
                if (!_stopFlg) {
                    FtpDownloadFinalEvent(new DownloadFinalEventArgs(viewerCopyResult));
                }
            }
            catch (Exception ex) {
                // Errors outside the per-attempt handling, such as from the file name parsing, go
                // to ExceptionManager; the final event is then not raised.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Calls the FTP_On_Cgi CGI on the recorder over HTTP before downloads. It is skipped when
        /// the last health check reported Error, and it needs a logon: after a fresh logon
        /// (Successed) it logs off again, while with OldLogOn it does not log off. A WebException
        /// from the CGI call is only logged, so the download attempt proceeds anyway.
        /// </summary>
        private void SendFtpOnCgi() {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.SendFtpOnCgi()");
            if (_equipment.HealthCheckResult != HealthCheckStatus.Error) {
                LogOnResult ret = _equipment.RetryContinueRecorderLogOn();
                if (ret == LogOnResult.Successed || ret == LogOnResult.OldLogOn) {
                    try {
                        HttpConnection connect = new HttpConnection(_equipment.HostName,
                            _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, 
                            _equipment.SslFlag, false);
                        CgiSender.Instance.CallCgi(connect, "FTP_On_Cgi", new string[] {_equipment.Uid,
                            CgiSender.GetRandomValue});
                    }
                    catch (WebException webEx) {
                        APLog.Print("Nd400", APLog.LogLevel.Debug, 
                            "DownLoadComponentHd600.SendFtpOnCgi() ★WebException ex=" + webEx.ToString());
                    }
                    if (ret == LogOnResult.Successed) {
                        _equipment.RecorderLogOff(NetworkErrorStatus.Normal);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the file if it exists, ignores a null or empty name and logs instead of throwing
        /// on failure, so cleanup paths can call it without their own try.
        /// </summary>
        private static void DeleteFile(string deleteFileName) {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponentHd600.DeleteFile()");
            if (!string.IsNullOrEmpty(deleteFileName)) {
                APLog.Print("Nd400", APLog.LogLevel.Debug,
                    "DownloadComponentHd600 ダウンロードファイル削除：" + deleteFileName);
                try {
                    if (File.Exists(deleteFileName)) {
                        File.Delete(deleteFileName);
                    }
                }
                catch (Exception ex) {
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                        "DownLoadComponentHd600.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + ex);
                }
            }
        }

        /// <summary>
        /// Returns true only if every character of every line, read as Shift_JIS, is printable
        /// ASCII from 0x20 to 0x7E. ReadLine strips CR and LF, so line breaks pass, but a tab or
        /// any multibyte character fails. A read error also returns false, which the caller treats
        /// as noise. An empty file passes here, but the caller has already rejected those.
        /// </summary>
        private bool x3nFileDataCheck(string filePath) {
            bool fileCheckRet = true;
            try {
                StreamReader sr = null;

                // ファイルリード（大量に読込むとメモリを大量消費するため、１行づつ読込む）
                sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS"));
                string wkLine;
                while ((wkLine = sr.ReadLine()) != null) {
                    char[] cList = wkLine.ToCharArray();
                    for (int i = 0; i < cList.Length; i++) {
                        if (cList[i] < 0x20 || cList[i] >= 0x7F) {
                            fileCheckRet = false;
                            break;
                        }
                    }
                    if (!fileCheckRet) {
                        break;
                    }
                }
                sr.Close();
            }
            catch (Exception ex) {
                //ファイルリード異常時はダウンロードエラーとする
                fileCheckRet = false;
                APLog.Print("Nd400", APLog.LogLevel.Debug,
                    "DownLoadComponent.FileDataCheck() ★Exception ex =" + ex.ToString());
            }
            return fileCheckRet;
        }

        /// <summary>
        /// Releases the hidden event control; a second call does nothing because the field is
        /// cleared.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing && _eventCtrl != null) {
                _eventCtrl.Dispose();
                _eventCtrl = null;
            }
        }
    }
}
