/*
 * Downloads recorded video from a VI recorder through LibVIAPILight into a local folder and
 * reports progress through events. A caller first builds file names with GetDownloadFileNames or
 * GetDownloadInfoFileNames, which split a time range into fixed-length segments for each channel.
 * It then passes those names to StartDownloadFiles, which stores save paths and request names in
 * fields and starts DownloadThread on a new thread. That thread parses each request name back into
 * camera, start time and duration, calls the API, and polls a flag that the API's status callback
 * clears. Progress and final events are posted through a private control, so handlers run on the
 * thread that built this component, and the stop methods raise a flag that the thread checks
 * between steps.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using CALRIVEX.Lib.VIApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// Download 機能を実装したロジック
    /// </summary>
    public class DownloadComponent : IFtpDownload, ICommand, IDisposable
    {
        /// <summary>
        /// イベント通知コントロールは独自に定義すること
        /// </summary>
        private class EventControl : Control
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public EventControl()
            {
                //コントロールのハンドルが生成されてから以下の関数を呼び出すこと
                this.CreateControl();
            }
        }

        private IAsyncResult _asynResult;

        private delegate void FTPConnectionDelegate(string[] saveFileName, string[] downloadFileName, ExistingRecorder equipment, string path, bool viewerCheck);

        /// <summary>
        /// Null when the constructor's argument is not a VIComponent; the name builders and
        /// DownloadThread read HostName and CameraList from it.
        /// </summary>
        private VIComponent _equipment;
        /// <summary>
        /// Cleared by both name builders and set by the stop methods; DownloadThread checks it
        /// before each file, while polling for completion and after each download.
        /// </summary>
        private bool _stopFlg;

        #region プライベート変数

        /// <summary>
        /// eventHandling用
        /// </summary>
        private EventControl _eventCtrl;

        /// <summary>
        /// One API instance, opened and closed once per DownloadThread run; its status callback
        /// drives _downloading.
        /// </summary>
        private LibVIAPILight _viAPI;

        /// <summary>
        /// Set true just before each Download call and cleared by EvApiControl_DownloadStatusEvent
        /// when the API reports status 0; the polling loop in DownloadThread waits on it.
        /// </summary>
        private bool _downloading;

        /// <summary>
        /// Full local paths (the path, a backslash and the listed name), parallel by index to
        /// _downloadFileName.
        /// </summary>
        private string[] _saveFileName;

        /// <summary>
        /// Request names cut down to channel_start_duration with DownloadFiltering inserted before
        /// the extension, e.g. 00_090102213001_1000_00_00.avi; DownloadThread parses camera, time
        /// and duration from them.
        /// </summary>
        private string[] _downloadFileName;

        /// <summary>
        /// 保存先フォルダ
        /// </summary>
        private string _path;

        /// <summary>
        /// ビューアチェックフラグ
        /// </summary>
        private bool _viewerCheck;
        /// <summary>
        /// Chooses the last Download argument: 1 when true, 0 when false.
        /// </summary>
        private bool _audioCheck;

        /// <summary>
        /// ダウンロード時最大時間
        /// </summary>
        private string _maxDownLoadTime = "1000";

        #endregion

        #region 定数

        private const string EndFileName = ".tmp";

        /// <summary>
        /// Extension of every generated list name and of the names reported in download events.
        /// </summary>
        private const string ImageFileExtension = ".avi";
        private const string AudioFileExtension = ".h3a";

        /// <summary>
        /// Inserted before the extension of each request name by StartDownloadFiles.
        /// </summary>
        private const string DownloadFiltering = "_00_00";

        private const string DownloadDirectoryName = "/MASTER_DATA/";

        private const string ViewerName = "/Viewer.exe";

        /// <summary>
        /// Downloaded files of this many bytes or fewer are deleted and reported as NODATA_ERROR.
        /// </summary>
        private const long MinimumFileSize = 2048;

        /// <summary>
        /// Format for the API time arguments after conversion to UTC; DownloadThread then inserts a
        /// U after the space, e.g. 2009/01/02 U12:30:01.
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";

        #endregion

        #region エラー、完了などのイベント

        /// <summary>
        /// Ftpダウンロードのイベントを発行する
        /// </summary>
        public event EventHandler<DownloadEventArgs> DownloadEvent;

        /// <summary>
        /// Ftpダウンロードのイベントを発行する
        /// </summary>
        /// <param name="e"></param>
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);

        /// <summary>
        /// 最終Ftpダウンロードのイベントを発行する
        /// </summary>
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

        /// <summary>
        /// Ftpダウンロードのイベントを発行する
        /// </summary>
        /// <param name="e"></param>
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">対象機器</param>
        public DownloadComponent(IEquipment equipment)
        {
            // For any other equipment type this yields null; the API then gets no connection
            // settings, and later uses of _equipment throw.
            this._equipment = equipment as VIComponent;

            // Created here so that its handle belongs to the constructing thread; the BeginInvoke
            // calls in FtpDownloadEvent and FtpDownloadFinalEvent need that handle.
            this._eventCtrl = new EventControl();
            this._viAPI = new LibVIAPILight();
            // Completion of a transfer is signalled only through this callback, and
            // DownloadThread's polling loop depends on it.
            this._viAPI.evDownloadStatus += new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(EvApiControl_DownloadStatusEvent);
            this._viAPI.DownloadStatusEnable = 1;
            if (this._equipment != null)
            {
                // Connection settings come from the equipment; the stored password is decoded
                // before it is handed to the API.
                this._viAPI.IPAddr = this._equipment.HostName;
                this._viAPI.Port = (UInt16)this._equipment.HttpPort;
                this._viAPI.UserName = this._equipment.UserName;
                this._viAPI.Password = SecureStringConverter.Decode(this._equipment.Password);
            }
        }

        #region private Delegate，Event処理

        /// <summary>
        /// Runs on the event control's thread through BeginInvoke; the null check skips raising the
        /// event when no handler is attached.
        /// </summary>
        private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            if (this.DownloadEvent != null)
            {
                this.DownloadEvent(this, downloadEventArgs);
            }
        }

        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            if (this.DownloadFinalEvent != null)
            {
                this.DownloadFinalEvent(this, downloadFinalEventArgs);
            }
        }

        /// <summary>
        /// FtpDownload状態通知を行う。
        /// </summary>
        /// <param name="downloadEventArgs">ダウンロードイベント通知を行う為の引数</param>
        private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // BeginInvoke queues the call and returns at once, so the download thread never waits
            // on handlers, and events reach them in the order they were queued.
            this._eventCtrl.BeginInvoke(new AsyncDownloadEvent(this.AsyncFtpDownloadEvent), new object[] { downloadEventArgs });
        }

        /// <summary>
        /// 最終FtpDownload状態通知を行う。
        /// </summary>
        /// <param name="downloadFinalEventArgs">最終ダウンロードイベント通知を行う為の引数</param>
        private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // Goes into the same queue as the progress events, so handlers receive it after every
            // earlier progress event.
            this._eventCtrl.BeginInvoke(new AsyncDownloadFinalEvent(this.AsyncFtpDownloadFinalEvent), new object[] { downloadFinalEventArgs });
        }

        #endregion



        /// <summary>
        /// ダウンロード情報ファイル名リスト取得
        /// </summary>
        /// <param name="chNo">機器のチャンネル番号</param>
        /// <param name="startTime">開始時間</param>
        /// <param name="endTime">終了時間</param>
        /// <param name="dir">タイプ</param>
        /// <param name="extension">拡張子</param>
        /// <returns></returns>
        public Collection<string> GetDownloadInfoFileNames(Int32[] chNo, AsDateTime startTime, AsDateTime endTime, Int32 dir, EXTENSION extension)
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.GetDownloadFileNames()");

            // Clears an earlier stop so that a following StartDownloadFiles can run.
            this._stopFlg = false;

            Collection<string> downloadList = new Collection<string>();

            // These checks run before the try, so they reach the caller; errors inside the try are
            // logged, and whatever names were built so far are returned.
            if (chNo == null) { throw new ArgumentNullException("chNo"); }
            if (startTime == null) { throw new ArgumentNullException("startTime"); }
            if (endTime == null) { throw new ArgumentNullException("endTime"); }

            try
            {
                DateTime startT = startTime.LocalTime;
                DateTime endT = endTime.LocalTime;

                if (endT.CompareTo(startT) < 0) { throw new ArgumentException("開始日付、終了日付が不正"); }

                TimeSpan timeSpan = endT - startT;
                // Whole minutes of the span; the seconds are appended below to form an MMSS-style
                // number, e.g. 25 min 30 s gives 2530.
                int minTimeSpan = (int)timeSpan.TotalMinutes;
                string min5TimeSpan = minTimeSpan.ToString() + timeSpan.Seconds.ToString("00");

                // Segment length in minutes comes from configuration and is forced to 10 when it
                // lies outside 1 to 60.
                int TimeRange = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
                if ((TimeRange < 1) || (TimeRange > 60))
                {
                    TimeRange = 10;
                }
                // Number of full segments; the loop runs countMax + 1 times so that the remainder
                // gets its own segment.
                int countMax = minTimeSpan / TimeRange;

                // Full-segment duration as MMSS, e.g. 10 minutes gives 1000.
                this._maxDownLoadTime = TimeRange.ToString("00") + "00";

                for (int chNoIndex = 0; chNoIndex < chNo.Length; chNoIndex++)
                {
                    for (int count = 0; count <= countMax; count++)
                    {
                        // Segment start in local time as yyMMddHHmmss, advanced by one segment
                        // length per step.
                        string _startTime = startT.AddMinutes((TimeRange * count)).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);

                        string _durtion = "";

                        if (count == countMax)
                        {
                            // Remainder after the full segments: for 10:00:00 to 10:25:30 with
                            // 10-minute segments, countMax is 2 and this gives 2530 - 2000 = 0530,
                            // after two 1000 segments starting at 10:00 and 10:10.
                            _durtion = (int.Parse(min5TimeSpan) - countMax * TimeRange * 100).ToString("0000");
                        }
                        else
                        {
                            _durtion = this._maxDownLoadTime;
                        }
                        // An exact multiple leaves 0000 here (e.g. a 20-minute span gives 2000 -
                        // 2000), so no empty last segment is added.
                        if (!_durtion.Equals("0000"))
                        {
                            //  ファイル名　 "<IP>"_"<ch>"_"<Date>"_"<Duration Time>"
                            //  ex    xx.xx.xx.xx_00_090102213001_1000.avi
                            downloadList.Add(this._equipment.HostName +
                                         "_" + chNo[chNoIndex].ToString("00") +
                                         "_" + _startTime + "_" + _durtion
                                         + ImageFileExtension);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG,
                        "DownLoadComponent.GetDownloadInfoFileNames() Exception ex=" + ex.ToString());
            }

            return downloadList;
        }

        /// <summary>
        /// ダウンロード情報ファイル名リスト取得
        /// </summary>
        /// <param name="chNo">機器のチャンネル番号</param>
        /// <param name="startTime">開始時間</param>
        /// <param name="endTime">終了時間</param>
        /// <param name="audioCheck">音声チェック</param>
        /// <param name="extension">拡張子</param>
        /// <returns></returns>
        public Collection<string> GetDownloadFileNames(Int32[] chNo, AsDateTime startTime, AsDateTime endTime, Boolean audioCheck, EXTENSION extension)
        {
            // Same segmentation as GetDownloadInfoFileNames but without the catch, so an end time
            // before the start, a parse failure or a null equipment reaches the caller.
            APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.GetDownloadFileNames()");

            this._stopFlg = false;

            Collection<string> downloadList = new Collection<string>();

            if (chNo == null) { throw new ArgumentNullException("chNo"); }
            if (startTime == null) { throw new ArgumentNullException("startTime"); }
            if (endTime == null) { throw new ArgumentNullException("endTime"); }

            DateTime startT = startTime.LocalTime;
            DateTime endT = endTime.LocalTime;

            if (endT.CompareTo(startT) < 0) { throw new ArgumentException("開始日付、終了日付が不正"); }

            TimeSpan timeSpan = endT - startT;
            int minTimeSpan = (int)timeSpan.TotalMinutes;
            string min5TimeSpan = minTimeSpan.ToString() + timeSpan.Seconds.ToString("00");

            int TimeRange = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
            if ((TimeRange < 1) || (TimeRange > 60))
            {
                TimeRange = 10;
            }
            int countMax = minTimeSpan / TimeRange;

            this._maxDownLoadTime = TimeRange.ToString("00") + "00";

            for (int chNoIndex = 0; chNoIndex < chNo.Length; chNoIndex++)
            {
                for (int count = 0; count <= countMax; count++)
                {
                    string _startTime = startT.AddMinutes((TimeRange * count)).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                    string _durtion = "";

                    if (count == countMax)
                    {
                        _durtion = (int.Parse(min5TimeSpan) - countMax * TimeRange * 100).ToString("0000");
                    }
                    else
                    {
                        _durtion = this._maxDownLoadTime;
                    }
                    if (!_durtion.Equals("0000"))
                    {
                        //  ファイル名　 "<IP>"_"<ch>"_"<Date>"_"<Duration Time>"
                        //  ex    xx.xx.xx.xx_00_090102213001_1000.avi
                        downloadList.Add(this._equipment.HostName +
                                     "_" + chNo[chNoIndex].ToString("00") +
                                     "_" + _startTime + "_" + _durtion
                                     + ImageFileExtension);
                    }
                }
            }

            return downloadList;
        }



        /// <summary>
        /// Returns 1 as soon as any listed name equals a file name in the folder exactly (ordinal,
        /// case-sensitive), 0 when none match, and -1 when listing the folder fails, e.g. because
        /// the folder does not exist.
        /// </summary>
        public int CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.CheckFileNameinFolder()");

            // A null list or an empty path throws instead of returning -1.
            if ((downloadFileNameList == null) || (String.IsNullOrEmpty(path)))
            {
                throw new ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }
            try
            {
                //フォルダ内に存在する全てのファイルを得る
                string[] files = Directory.GetFiles(path);

                //総当たりで調査する
                foreach (String fileName in downloadFileNameList)
                {
                    foreach (String file in files)
                    {
                        if (Path.GetFileName(file).Equals(fileName))
                        {
                            return 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.CheckFileNameinFolder() exception=" + ex.ToString());
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// ダウンロード開始
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイル名リスト</param>
        /// <param name="path">保存先フォルダ</param>
        /// <param name="viewerCheck">ビューアチェックフラグ</param>
        public void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.StartDownloadFiles()");

            if ((downloadFileNameList == null) || (String.IsNullOrEmpty(path)))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            // Each listed name becomes a save path and a request name: for
            // xx.xx.xx.xx_00_090102213001_1000.avi the three LastIndexOf calls find the underscore
            // before 00, leaving 00_090102213001_1000.avi, and the insert makes
            // 00_090102213001_1000_00_00.avi.
            string stacksd = DownloadFiltering;
            this._saveFileName = new string[downloadFileNameList.Count];
            this._downloadFileName = new string[downloadFileNameList.Count];
            int cnt = 0;
            foreach (string fileName in downloadFileNameList)
            {
                // The save path keeps the full listed name, so the event names that DownloadThread
                // rebuilds from it match the list.
                this._saveFileName[cnt] = path + "\\" + fileName;

                string stackFileName = "";
                int startInd = fileName.LastIndexOf("_");
                startInd = fileName.LastIndexOf("_", startInd - 1);
                startInd = fileName.LastIndexOf("_", startInd - 1);
                // When the third underscore from the end is at index 0, the whole name is used.
                if (startInd > 0)
                {
                    stackFileName = fileName.Substring(startInd + 1);
                }
                else
                {
                    stackFileName = fileName;
                }
                this._downloadFileName[cnt] = stackFileName.Insert(stackFileName.LastIndexOf("."), stacksd);
                cnt++;
            }
            // DownloadThread reads these fields and the two arrays, so all of them are set before
            // the thread starts.
            this._path = path;
            this._viewerCheck = viewerCheck;
            this._audioCheck = audioCheck;

            // Runs on a new foreground thread; this method returns without waiting, and results
            // arrive only through the events.
            Thread ftpDownLoadThread = new Thread(new ThreadStart(this.DownloadThread));
            ftpDownLoadThread.Start();
        }


        /// <summary>
        /// ダウンロード開始
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイル名リスト</param>
        /// <param name="path">保存先フォルダ</param>
        /// <param name="viewerCheck">ビューアチェックフラグ</param>
        public int SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            StartDownloadFiles(downloadFileNameList, path, viewerCheck, sdCheck, audioCheck);

            // Returns -1 every time, after the download thread has been started.
            return -1;
        }

        /// <summary>
        /// ダウンロード停止
        /// </summary>
        public void StopDownloadFiles()
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.StopDownloadFiles()");

            // The download thread sees this before its next file, during the completion poll, or
            // after the current Download call; in the last two cases it deletes the file in
            // progress, and a stop also suppresses the final event.
            this._stopFlg = true;

            if (this._asynResult != null)
            {
                this._asynResult.AsyncWaitHandle.WaitOne();
            }
        }
        public void SvStopDownloadFiles()
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.StopDownloadFiles()");

            // Sets the same flag but returns without waiting.
            this._stopFlg = true;
        }


        /// <summary>
        /// ダウンロードを行うエンジン
        /// </summary>
        private void DownloadThread()
        {
            APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.FtpDownloadThread()");

            // downloadStatus carries each file's result into its closing event; viewerErrorStatus
            // stays OPERATION_SUCCESSFUL for the final event.
            DownloadStatus downloadStatus = DownloadStatus.DOWNLOAD_ERROR;
            ViewerCopyResult viewerErrorStatus = ViewerCopyResult.OPERATION_SUCCESSFUL;

            try
            {
                int ret = 0;

                // A return of 0 from Open counts as connected; any other value reports every file
                // as DOWNLOAD_ERROR without calling Download.
                if (this._viAPI.Open() == 0)
                {
                    //保存ファイル数ダウンロード
                    for (int cnt = 0; cnt < this._downloadFileName.Length; cnt++)
                    {
                        if (this._stopFlg)
                        {
                            break;
                        }
                        // Event name: the save path's file name without its directory and
                        // extension, plus .avi.
                        string fileName = this._saveFileName[cnt].Substring(this._saveFileName[cnt].LastIndexOf('\\') + 1,
                                                                  this._saveFileName[cnt].LastIndexOf('.') - (this._saveFileName[cnt].LastIndexOf('\\') + 1)) + ImageFileExtension;
                        // Each file is announced with DOWNLOAD_STATE and the total file count
                        // before its download starts.
                        this.FtpDownloadEvent(new DownloadEventArgs(fileName, DownloadStatus.DOWNLOAD_STATE, this._downloadFileName.Length));
                        APLog.Print("VI", APLog.LogLevel.DEBUG,
                            "DownloadComponent.FtpDownloadThread() ダウンロード開始：" + fileName);

                        try
                        {
                            if (this._stopFlg)
                            {
                                break;
                            }

                            ret = 0;
                            UInt32 CurrentMode = 0x80000000 + 4 + (1 << 8);
                            UInt32 CurrentSID = 0;

                            String FromTime = "", ToTime = "";
                            TimeSpan Duration = new TimeSpan(0, 0, 0);

                            // Parsed by position: the camera number up to the first underscore,
                            // then twelve digits yyMMddHHmmss, then four digits MMSS for the
                            // duration.
                            string fileNameNoExt = this._downloadFileName[cnt];

                            string cameraNo, year, month, day, hours, minutes, seconds, tmm, tss;
                            int splitPos = fileNameNoExt.IndexOf("_");

                            cameraNo = fileNameNoExt.Substring(0, splitPos);
                            // The camera number indexes CameraList to get the ID passed to
                            // Download.
                            CurrentSID = (UInt32)this._equipment.CameraList[int.Parse(cameraNo)].AllocID;

                            year = fileNameNoExt.Substring(splitPos + 1, 2);
                            month = fileNameNoExt.Substring((splitPos + 1) + 2, 2);
                            day = fileNameNoExt.Substring((splitPos + 1) + 4, 2);

                            hours = fileNameNoExt.Substring((splitPos + 1) + 6, 2);
                            minutes = fileNameNoExt.Substring((splitPos + 1) + 8, 2);
                            seconds = fileNameNoExt.Substring((splitPos + 1) + 10, 2);

                            // The two-digit year is read as 20yy; the time is local and is
                            // converted to UTC below.
                            DateTime FromDT = new DateTime(int.Parse("20" + year), int.Parse(month), int.Parse(day), int.Parse(hours), int.Parse(minutes), int.Parse(seconds));
                            String Tmp = FromDT.ToUniversalTime().ToString(DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                            // Inserts U after the space, e.g. 2009/01/02 12:30:01 becomes
                            // 2009/01/02 U12:30:01.
                            FromTime = Tmp.Substring(0, Tmp.IndexOf(" ") + 1) + "U" + Tmp.Substring(Tmp.IndexOf(" ") + 1);

                            splitPos = fileNameNoExt.IndexOf("_", splitPos + 1);

                            tmm = fileNameNoExt.Substring(splitPos + 1, 2);
                            tss = fileNameNoExt.Substring(splitPos + 1 + 2, 2);

                            // A duration of 1000 gives 10 min 0 s, so ToTime is FromTime plus ten
                            // minutes.
                            Duration = new TimeSpan(0, int.Parse(tmm), int.Parse(tss));
                            DateTime ToDT = FromDT + Duration;
                            Tmp = ToDT.ToUniversalTime().ToString(DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                            ToTime = Tmp.Substring(0, Tmp.IndexOf(" ") + 1) + "U" + Tmp.Substring(Tmp.IndexOf(" ") + 1);

                            // Set before Download is called, so a callback that arrives during the
                            // call clears it and this assignment cannot undo that.
                            this._downloading = true;
                            if (this._audioCheck)
                            {
                                ret = this._viAPI.Download(CurrentSID, FromTime, ToTime, CurrentMode, this._saveFileName[cnt], 1);
                            }
                            else
                            {
                                ret = this._viAPI.Download(CurrentSID, FromTime, ToTime, CurrentMode, this._saveFileName[cnt], 0);
                            }
                            // A zero return means the transfer started; the loop polls every 100
                            // ms until the callback clears _downloading or a stop is requested,
                            // then marks the file successful.
                            if (ret == 0)
                            {
                                while (this._downloading)
                                {
                                    if (this._stopFlg)
                                    {
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(100);
                                }
                                downloadStatus = DownloadStatus.DOWNLOAD_SUCCESSFUL;
                            }
                            else
                            {
                                // On a nonzero return this file is reported as failed and the loop
                                // moves on to the next one.
                                this._downloading = false;
                                downloadStatus = DownloadStatus.DOWNLOAD_ERROR;
                                this.FtpDownloadEvent(new DownloadEventArgs(fileName, downloadStatus, this._downloadFileName.Length));
                                continue;
                            }

                            // FileInfo.Length throws if the file was never written, which lands in
                            // the catch below; a file of MinimumFileSize bytes or fewer is deleted
                            // and reported as NODATA_ERROR.
                            System.IO.FileInfo fi = new System.IO.FileInfo(this._saveFileName[cnt]);
                            if (fi.Length <= MinimumFileSize)
                            {
                                downloadStatus = DownloadStatus.NODATA_ERROR;
                                System.IO.File.Delete(this._saveFileName[cnt]);
                                this.FtpDownloadEvent(new DownloadEventArgs(fileName, downloadStatus, this._downloadFileName.Length));
                                continue;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A parse or API failure reports only this file as failed and
                            // continues with the next.
                            APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);
                            downloadStatus = DownloadStatus.DOWNLOAD_ERROR;
                            this.FtpDownloadEvent(new DownloadEventArgs(fileName, downloadStatus, this._downloadFileName.Length));
                            continue;
                        }

                        if (this._stopFlg)
                        {
                            //エラーでダウンロードされたファイルを削除し終了する
                            DeleteFile(this._saveFileName[cnt]);
                            break;
                        }

                        APLog.Print("VI", APLog.LogLevel.DEBUG,
                                    "DownloadComponent.FtpDownloadThread() ダウンロード終了：" + fileName);
                        // Closing event for this file, carrying the status set after polling.
                        this.FtpDownloadEvent(new DownloadEventArgs(fileName, downloadStatus, this._downloadFileName.Length));
                    }

                    // Close runs only after Open succeeded; an exception outside the per-file try
                    // skips it.
                    this._viAPI.Close();
                }
                else
                {
                    foreach (string saveFile in this._saveFileName)
                    {
                        this.FtpDownloadEvent(new DownloadEventArgs(saveFile.Substring(saveFile.LastIndexOf('\\') + 1,
                            saveFile.LastIndexOf('.') - (saveFile.LastIndexOf('\\') + 1)) + ImageFileExtension, DownloadStatus.DOWNLOAD_ERROR, this._downloadFileName.Length));
                    }
                }

                // The final event is sent even when Open failed, after each file is reported as
                // failed, but it is suppressed after a stop.
                if (!this._stopFlg)
                {
                    this.FtpDownloadFinalEvent(new DownloadFinalEventArgs(viewerErrorStatus));
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the per-file handling go to ExceptionManager on this worker
                // thread.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ファイル削除メソッド
        /// </summary>
        /// <param name="deleteFileName">削除ファイル名</param>
        private static void DeleteFile(string deleteFileName)
        {
            // Null or empty names are ignored, and delete failures are only logged, so cleanup
            // after a stop does not throw.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.DeleteFile() ダウンロードファイル削除：" + deleteFileName);

                try
                {
                    if (File.Exists(deleteFileName))
                    {
                        File.Delete(deleteFileName);
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("VI", APLog.LogLevel.DEBUG, "DownloadComponent.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + ex);
                }
            }
        }

        #region IDisposable メンバー


        /// <summary>
        /// リソース破棄
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            //デストラクタの呼出しを抑止します。
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソース破棄
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースの解放を示すフラグ
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the event control and nulls the field, so a second Dispose does
                // nothing.
                if (this._eventCtrl != null)
                {
                    this._eventCtrl.Dispose();
                    this._eventCtrl = null;
                }
                
            }
        }

        #endregion

        #region VIAPI intarface

        /// <summary>
        /// Callback to report a download error occurred or the download has been successful.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        public void EvApiControl_DownloadStatusEvent(object sender, CALRIVEX.Lib.VIApi.DownloadStatus e)
        {
            // Only status 0 ends the wait in DownloadThread; any other status is ignored, and
            // polling then continues until a stop.
            if (e.Status == 0) { this._downloading = false; }
        }
        #endregion
    }
}
