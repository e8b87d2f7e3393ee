/*
 * Builds recorder file names for a time range, downloads those files from the recorder and stores
 * them in a local folder. Downloads go over FTP or, in secure mode, through an HTTP(S) CGI. The
 * two name builders split the range for each channel into fixed-length slices and put the start
 * time and slice length into each name. CheckFileNameINFolder and both start methods later split
 * those names back into a host part and a remote part. StartDownloadFiles runs FtpDownloadThread
 * on a thread pool thread and reports progress through events posted to the constructor's thread,
 * while SvStartDownloadFiles downloads on the caller's thread and returns a code. Both write each
 * file under a ".tmp" name, check its size before renaming it, and stop at their next check of the
 * shared _stopFlg.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FwIEquipment = Lorvolin.Bus.Asx.FW.Equipments.IEquipment;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// PC録画装置のダウンロードを制御するクラス
    /// </summary>
    public class DownloadComponent : IFtpDownload, Lorvolin.Bus.Asx.FW.Common.ICommand, IDisposable
    {	
		/// <summary>
		/// Raised only by FtpDownloadThread, once with Starting before each file and once with that
		/// file's final status after it; handlers run on the thread that created this object,
		/// because the call is posted through _eventCtrl.
		/// </summary>
		public event EventHandler<DownloadEventArgs> DownloadEvent;

		/// <summary>
		/// Raised once after FtpDownloadThread has gone through every file without a stop request,
		/// carrying the result of the viewer copy; a stop or an exception outside the per-attempt
		/// handlers means it is not raised.
		/// </summary>
		public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

        /// <summary>
        /// Handle of the FtpDownloadThread call started by StartDownloadFiles, which
        /// StopDownloadFiles waits on; it is never cleared, so waiting on a call that already
        /// finished returns at once.
        /// </summary>
        private IAsyncResult _asynResult;
        /// <summary>
        /// Recorder that supplies host, ports, credentials, proxy and security settings; many calls
        /// cast it to IndependEquipment to read the same kind of values.
        /// </summary>
        private Nd400Component _equipment;
        /// <summary>
        /// Stop request shared by both download paths. The two stop methods set it and only the two
        /// name-building methods clear it, so after a stop no download proceeds until a new name
        /// list has been built. The loops check it before each file, before each attempt and before
        /// each 1024-byte read.
        /// </summary>
        private bool _stopFlg;
        /// <summary>
        /// Hidden control created on the constructor's thread; events are posted to that thread
        /// through its BeginInvoke.
        /// </summary>
        private EventControl _eventCtrl;
        /// <summary>
        /// Millisecond timeout used by FtpDownloadThread for the request, read/write and stream
        /// reads; the constructor replaces it when the equipment type defines "FtpDownloadTimeout".
        /// </summary>
        private int _ftpTimeout = 10000;
        /// <summary>
        /// Millisecond timeout used instead of _ftpTimeout by SvStartDownloadFiles, for both its
        /// HTTP and its FTP requests; the constructor reads it from TimelineManager whenever an
        /// equipment is given.
        /// </summary>
        protected int _ftpN3nTimeout = 10000; // (2016Z400-)n3nファイル取得用タイムアウト時間

        /// <summary>
        /// Retries after the first attempt, so each file gets this value plus one attempts. The
        /// constructor finally sets it from "CollectRetryMax", using 3 when that is below 0 or at
        /// least 10.
        /// </summary>
        private int _ftpDownloadMaxRetryCount = 2;
		/// <summary>
		/// Milliseconds that SvStartDownloadFiles sleeps after each file, the last one included.
		/// </summary>
		protected int _getN3nSplitInterval; // n3n取得を分割する際のインターバル時間
		
		/// <summary>
		/// Seconds that SvStartDownloadFiles waits between failed attempts, kept within 0 to 300 by
		/// the constructor; an info-file data error waits 2 seconds instead.
		/// </summary>
		private int _collectRetryInterval = 0;

        /// <summary>
        /// Suffix of the file while it is written; only a fully read file that passes the size
        /// check is renamed to the name without it.
        /// </summary>
        private const string EndFileName = ".tmp";
        /// <summary>
        /// Image files; they count as empty at or below MinimumFileSize, like audio files.
        /// </summary>
        private const string ImageFileExtension = ".n3r";
        /// <summary>
        /// Info files; these only need to be non-empty and, in SvStartDownloadFiles, to pass
        /// x3nFileDataCheck.
        /// </summary>
        private const string ImageInfoExtension = ".n3n";		
        /// <summary>
        /// GetDownloadFileNames adds one name with this extension for every image slice when
        /// audioCheck is set.
        /// </summary>
        private const string AudioFileExtension = ".n3a";

        /// <summary>
        /// Inserted before the extension of the remote name: "01_yyMMddHHmmss_1000.n3r" is
        /// requested as "01_yyMMddHHmmss_1000_00_00_00.n3r". DownloadFilteringSD takes its place
        /// when sdCheck is set.
        /// </summary>
        private const string DownloadFiltering = "_00_00_00";
        protected const string DownloadFilteringSD = "_80_00_00";
        /// <summary>
        /// Inserted before the extension of the local name when sdCheck is set, so that
        /// "...1000.n3r" is saved as "...1000_SD.n3r"; CheckFileNameINFolder inserts it the same
        /// way to find these files.
        /// </summary>
        protected const string FilteringSD = "_SD";
        /// <summary>
        /// Remote folder for FTP without a proxy; with a proxy the start methods use
        /// "/user/ND400/MASTER_DATA/" instead.
        /// </summary>
        private const string DownloadDirectoryName = "/MASTER_DATA/";
        /// <summary>
        /// Single file copied next to the downloads when the language is not "ja" and the target is
        /// not a CD-ROM.
        /// </summary>
        private const string ViewerName = "/n3vsetupnx.exe";
        /// <summary>
        /// Folder below the assembly path whose whole tree is copied when the language is "ja" or
        /// the target is a CD-ROM.
        /// </summary>
        protected const string ViewerDir = "/Viewer";
        /// <summary>
        /// 2048 bytes; an image or audio file of this size or smaller is treated as having no data.
        /// </summary>
        private const long MinimumFileSize = 2 * 1024;

        /// <summary>
        /// Full-slice length in minutes-and-seconds form; GetDownloadFileNames overwrites it with
        /// the interval followed by "00", so an interval of 10 gives "1000".
        /// </summary>
        private string _maxDownLoadTime = "1000";
        /// <summary>
        /// The same for info files, overwritten by GetDownloadInfoFileNames; an interval of 30
        /// gives "3000".
        /// </summary>
        private string _maxInfoDownLoadTime = "3000";

        #region 本体機器情報ダウンロードファイル名称取得

        // IFtpDownload is called without the certificate error (timeline service 018).
        Collection<string> IFtpDownload.GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir, EXTENSION extension)
        {
            // The called method sets certificateError to 0 and no path in it changes the value, so
            // discarding it here loses nothing.
            int certificateError;
            return GetDownloadInfoFileNames(chNo, startTime, endTime, dir, extension, out certificateError);
        }

        /// <summary>
        /// 本体機器情報ダウンロードファイル名称取得
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="dir"></param>
        /// <param name="certificateError">PCレコーダーにて証明書エラーが発生した場合の戻り値有効</param>
        /// <returns></returns>
        public Collection<string> GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir, EXTENSION extension, out int certificateError)
        {
            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.GetDownloadInfoFileNames()");

            // Clears a stop request left by an earlier download, so building a new name list is
            // what makes downloading possible again.
            this._stopFlg = false;
            certificateError = 0;
            Collection<string> fileNames = new Collection<string>();
            // These argument checks run before the try block and reach the caller; later errors,
            // including an end before the start, are logged and swallowed.
            if (chNo == null)
                throw new ArgumentNullException("chNo");
            if (startTime == null)
                throw new ArgumentNullException("startTime");
            if (endTime == null)
                throw new ArgumentNullException("endTime");

            DateTime startDt;
            DateTime endDt;
            // With dir 0 the end is moved one minute earlier, keeping time zone and summer time.
            // For 10:00 to 11:00 at interval 30 the span becomes 59 minutes and gives slices
            // "3000" and "2900". Without the shift it gives "3000", "3000" and a zero slice that
            // is skipped.
            if (dir == 0)
            {
                startDt = startTime.LocalTime;
                TimeSpan t = new TimeSpan(0, 1, 0);
                endDt = new AsDateTime(endTime.Gmt - t, endTime.TimeZone, endTime.Summertime).LocalTime;
            }
            else
            {
                startDt = startTime.LocalTime;
                endDt = endTime.LocalTime;
            }
            int _channel = 0;
            DateTime _downloadStartTime = new DateTime();
            int _endTime = 0;
            // Any exception inside this block is only logged; the caller then gets the names built
            // up to that point, possibly none.
            try
            {
                if (endDt.CompareTo(startDt) < 0)
                    throw new ArgumentException("開始日付、終了日付が不正");

                TimeSpan ts = endDt - startDt;
                // Whole minutes only; the leftover seconds are added separately in the next step.
                int min = (int)ts.TotalMinutes;

                // Joins whole minutes and two-digit seconds into one minutes-and-seconds number:
                // 25 min 30 s gives "2530", and 125 min 5 s gives "12505".
                string minutes = min.ToString() + ts.Seconds.ToString("00");

                // 画像情報ダウンロード
                int interval = ConstantManager.Instance.GetAsInt("FTPInfoDownloadTime");
                // An interval outside 1 to 30 minutes falls back to 30 for info files, whereas
                // image names fall back to 10.
                if (interval < 1 || interval > 30) interval = 30;
                // Number of full slices. The loop runs fullSlices+1 times so the remainder gets its own
                // slice. Example: 25 minutes at interval 10 gives fullSlices 2, so j runs 0..2.
                int fullSlices = min / interval;
                // Length string for every slice except the last: interval 10 gives "1000", meaning
                // 10 minutes 00 seconds.
                _maxInfoDownLoadTime = interval.ToString("00") + "00";

                for (int i = 0; i < chNo.Length; i++)
                {
                    for (int j = 0; j <= fullSlices; j++)
                    {
                        // _downloadStartTime, _channel and _endTime feed only the exception log,
                        // to show where building the names stopped.
                        _downloadStartTime = startDt.AddMinutes(interval * j);
                        string str = startDt.AddMinutes(interval * j).ToString("yyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                        string secondstr;
                        if (j == fullSlices)
                        {
                                // The last slice is the total minus the full slices, in the same
                                // form: with 2530 and interval 10, 2530 − 2×10×100 = 530, written
                                // "0530".
                                _endTime = (int.Parse(minutes, null) - (fullSlices * interval * 100));
                                secondstr = ((int.Parse(minutes, null) - (fullSlices * interval * 100))).ToString("0000", null);
                        }
                        else
                        {
                            secondstr = _maxInfoDownLoadTime;
                        }
                        // The last slice is "0000" when the span is an exact multiple of the
                        // interval; it is skipped so that no name has a zero length.
                        if (!secondstr.Equals("0000"))
                        {
                            _channel = chNo[i];
                            // Gives names like "Host_01_yyMMddHHmmss_1000.n3n", with a two-digit
                            // channel; the last three underscores are what later code counts from
                            // the right to split off the host part.
                            fileNames.Add(this._equipment.HostName + "_" + chNo[i].ToString("00") + "_" + str + "_" + secondstr + ImageInfoExtension);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.GetDownloadInfoFileNames() Exception ex=" + ex.ToString() + " Ch=" + _channel.ToString() + " Start=" + startDt.ToString() + " End=" + endDt.ToString() + " DlStart=" + _downloadStartTime.ToString() + " DlEnd=" + _endTime.ToString() );
            }
            return fileNames;
        }

        #endregion

        #region ダウンロードファイル名称取得

        /// <summary>
        /// ダウンロードファイル名称取得
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="audioCheck"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public Collection<string> GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, bool audioCheck, EXTENSION extension)
        {
            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.GetDownloadFileNames()");

            // Clears any stop request, as the info-name builder does, so a following download can
            // run.
            this._stopFlg = false;
            Collection<string> fileNames = new Collection<string>();
            if (chNo == null)
                throw new ArgumentNullException("chNo");
            if (startTime == null)
                throw new ArgumentNullException("startTime");
            if (endTime == null)
                throw new ArgumentNullException("endTime");

            DateTime startDt = startTime.LocalTime;
            DateTime endDt = endTime.LocalTime;

            // Unlike GetDownloadInfoFileNames, this check and any later error reach the caller,
            // because this method has no try block.
            if (endDt.CompareTo(startDt) < 0)
                throw new ArgumentException("開始日付、終了日付が不正");

            TimeSpan ts = endDt - startDt;
            int min = (int)ts.TotalMinutes;

            string minutes = min.ToString() + ts.Seconds.ToString("00");

            int interval = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
            // Falls back to 10 minutes here, against 30 for info files; 25 min 0 s then gives
            // "1000", "1000" and "0500".
            if (interval < 1 || interval > 30) interval = 10;
            int fullSlices = min / interval;
            _maxDownLoadTime = interval.ToString("00") + "00";
            for (int i = 0; i < chNo.Length; i++)
            {
                for (int j = 0; j <= fullSlices; j++)
                {
                    string str = startDt.AddMinutes(interval * j).ToString("yyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                    string secondstr;
                    if (j == fullSlices)
                    {
                        // Last slice in minutes-and-seconds form, computed the same way as in
                        // GetDownloadInfoFileNames.
                        secondstr = ((int.Parse(minutes, null) - (fullSlices * interval * 100))).ToString("0000", null);
                    }
                    else
                    {
                        secondstr = _maxDownLoadTime;
                    }
                    if (!secondstr.Equals("0000"))
                    {
                        fileNames.Add(this._equipment.HostName + "_" + chNo[i].ToString("00") + "_" + str + "_" + secondstr + ImageFileExtension);

                        // The audio name shares the image name's start time and length and differs
                        // only in its extension.
                        if (audioCheck)
                        {
                            fileNames.Add(this._equipment.HostName + "_" + chNo[i].ToString("00") + "_" + str + "_" + secondstr + AudioFileExtension);
                        }
                    }
                }
            }
            return fileNames;
        }

        #endregion

        #region ファイル名存在確認

        /// <summary>
        /// ファイル名存在確認
        /// </summary>
        /// <param name="downloadFileNameList"></param>
        /// <param name="path"></param>
        /// <param name="sdCheck"></param>
        /// <returns>内部エラー(-1)　存在しない(0)　存在する(1)</returns>
        public int CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            // Returns 1 as soon as any listed name already exists where StartDownloadFiles saves it
            // (directly in path, or in its subfolder with MultiDownloadFolder), 0 if none do,
            // and -1 if the folder cannot be listed.
            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.CheckFileNameinFolder()");

            // An empty list is allowed and returns 0; only a null list or an empty path throws.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new System.ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }
          
            try
            {
                // Lists only the top level of path, and only the MultiDownloadFolder 0 branch uses
                // it; a missing folder throws here and makes the method return -1.
                string[] filePath = Directory.GetFiles(path);
                foreach (string name in downloadFileNameList)
                {
                    if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") != 0)
                    {
                        // Saved under path/<host part>/ without the host part, as StartDownloadFiles saves it.
                        int underLine = name.LastIndexOf("_");
                        // Three searches from the right find the underscore before the channel:
                        // "Host_01_yyMMddHHmmss_1000.n3r" gives folder "Host" and file
                        // "01_yyMMddHHmmss_1000.n3r", and a host with underscores stays whole.
                        // With fewer underscores the host name and the full name are used.
                        if (underLine > 0) underLine = name.LastIndexOf("_", underLine - 1);
                        if (underLine > 0) underLine = name.LastIndexOf("_", underLine - 1);
                        string folderName = (underLine > 0) ? name.Substring(0, underLine) : this._equipment.HostName;
                        string _name = (underLine > 0) ? name.Substring(underLine + 1) : name;
                        if (sdCheck)
                        {
                            // Matches the local name StartDownloadFiles writes with sdCheck, such
                            // as "01_yyMMddHHmmss_1000_SD.n3r".
                            _name = _name.Insert(_name.LastIndexOf("."), FilteringSD);
                        }
                        if (File.Exists(path + "/" + folderName + "/" + _name))
                        {
                            return 1;
                        }
                        continue;
                    }
                    // Compares exact, case-sensitive file names, with "_SD" added when sdCheck is
                    // set, against every file in the folder.
                    foreach (string compName in filePath)
                    {
                        String compareName = name;
                        if (sdCheck)
                        {
                            compareName = name.Insert(name.LastIndexOf("."), FilteringSD);
                        }
                        if (Path.GetFileName(compName).Equals(compareName))
                        {
                            return 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent.CheckFileNameinFolder() exception=" + ex.ToString());
                // Any listing or path error makes the result -1, which callers must tell apart
                // from 0, "none found".
                return -1;
            }
            
            return 0;
        }


        #endregion


        #region ダウンロードスレッド動作開始

        /// <summary>
        /// ダウンロードスレッド動作開始
        /// </summary>
        /// <param name="downloadFileNameList"></param>
        /// <param name="path"></param>
        /// <param name="viewerCheck"></param>
        public void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.StartDownloadFiles()");
            // An empty list passes this check and still sends the CGI and starts a thread that
            // finds nothing to download.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new System.ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            // Remote names get the filtering part, and local names get fsd only when sdCheck is
            // set.
            string filtering = DownloadFiltering;
            string fsd = string.Empty;

            if(sdCheck)
            {
                filtering = DownloadFilteringSD;
                fsd = FilteringSD;
            }

            // Sends FTP_On_Cgi to the recorder before any file is requested; SendFtpOnCgi does
            // nothing when the last health check was Ng.
            SendFtpOnCgi();

            // The two arrays are parallel: index i holds the local ".tmp" path and the remote URL
            // of the same listed file.
            string[] saveFileName = new string[downloadFileNameList.Count];

            string[] downloadFileName = new string[downloadFileNameList.Count];

            int i = 0;
            string folderName = null;

            foreach (string name in downloadFileNameList)
            {
                string _name = "";
                string imageName = "";

                //親フォルダ名を抽出する
                int underLine = name.LastIndexOf("_");
                // Same right-to-left split as in CheckFileNameINFolder; _name is the file name
                // without the host part.
                if (underLine > 0) underLine = name.LastIndexOf("_", underLine - 1);
                if (underLine > 0) underLine = name.LastIndexOf("_", underLine - 1);

                if (underLine > 0)
                {
                    _name = name.Substring(underLine + 1);
                }
                else
                {
                    _name = name;
                }

                //保存フォルダ指定（1: サブフォルダ記録あり、0 :なし）
                if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 0)
                {
                    // With MultiDownloadFolder 0 the full name is kept:
                    // path/Host_01_yyMMddHHmmss_1000_SD.n3r.tmp with sdCheck, or without "_SD".
                    saveFileName[i] = path + "/" + name.Insert(name.LastIndexOf("."), fsd) + EndFileName;
                }
                else
                {
                    if (underLine > 0)
                    {
                        folderName = name.Substring(0 ,underLine);
                    }
                    else
                    {
                        folderName = this._equipment.HostName;
                    }

                    // Creates path/Host on first use, so files from several hosts land in separate
                    // subfolders.
                    if (!Directory.Exists(path + "/" + folderName))
                    {
                        Directory.CreateDirectory(path + "/" + folderName);
                    }
                    saveFileName[i] = path + "/" + folderName + "/" + _name.Insert(_name.LastIndexOf("."), fsd) + EndFileName;
                }

                imageName = _name;

                if (!(this._equipment as IndependEquipment).ProxySetting)
                {
                    downloadFileName[i] = "ftp://" + (this._equipment as IndependEquipment).HostName + ":" + this._equipment.FtpPort.ToString() + DownloadDirectoryName + imageName.Insert(imageName.LastIndexOf("."), filtering);
                }
                else
                {
                    // 2017Z400-
                    downloadFileName[i] = "ftp://" + (this._equipment as IndependEquipment).HostName + ":" + this._equipment.FtpPort.ToString() + "/user/ND400/MASTER_DATA/" + imageName.Insert(imageName.LastIndexOf("."), filtering);
                }

                i++;
            }

			// folderName passed on is the one set for the last name in the list, or null with
			// MultiDownloadFolder 0; FtpDownloadThread reports it as subFolder in every event.
			// BeginInvoke returns at once, and the thread runs until it finishes or sees a stop.
			FTPConnectionDelegate d = new FTPConnectionDelegate(this.FtpDownloadThread);
			this._asynResult = d.BeginInvoke(saveFileName, folderName, downloadFileName, this._equipment, path, viewerCheck, null, null);
		}

        #endregion


		#region ダウンロードスレッド動作開始(サブ用) 
        // IFtpDownload is called without the certificate error (timeline service 018).
        int IFtpDownload.SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            int certificateError;
            return SvStartDownloadFiles(downloadFileNameList, path, viewerCheck, sdCheck, audioCheck, out certificateError);
        }

        /// <summary>
        /// ダウンロードスレッド動作開始(同期動作)
        /// </summary>
        /// <param name="downloadFileNameList"></param>
        /// <param name="path"></param>
        /// <param name="viewerCheck"></param>
        /// <returns>
        /// 正常 0
        /// 異常 1
        /// 中止 -1
        /// </returns>
        public int SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck, out int certificateError)
        {
            // Synchronous version used for batch collection. It returns 0 when every file ends as
            // Normal, NoImageData or Overwrite, 1 on any other outcome or failed logon, and -1
            // when stopped. The secure-mode UID is released on every return after the logon.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponent.SvStartDownloadFiles()");
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new System.ArgumentNullException("SvStartDownloadFiles ParameterErr");
            }

            // certificateError is set to 0 here and no later path in this method changes it.
            certificateError = 0;
            string filtering = DownloadFiltering;
            string fsd = string.Empty;
            int compCode = 0;
            if (sdCheck)
            {
                filtering = DownloadFilteringSD;
                fsd = FilteringSD;
            }
            string CHANNEL = string.Empty;
            // In secure mode a recorder UID is acquired into CHANNEL and used in every URL; if the
            // logon fails the method returns 1 before touching any file, so there is no UID to
            // release.
            if (this._equipment.Security)
            {
                if (RecorderLogOnCgiSender.AcquireRecorderUIdOnly(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting,
                this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.SslFlag, ref CHANNEL) != LogOnResult.Succeed)
                {
                    return 1;
                }
            }
            else
            {
            SendFtpOnCgi();
            }

            string[] saveFileName = new string[downloadFileNameList.Count];

            string[] downloadFileName = new string[downloadFileNameList.Count];

            int i = 0;
            // Unlike StartDownloadFiles, every file is saved directly in path under its full name,
            // with fsd and ".tmp" added, whatever MultiDownloadFolder is set to.
            foreach (string name in downloadFileNameList)
            {
                //1ファイル分の保存パス先の正当性は上位層にて判断しているが念のため
                //バッチ処理のダウンロードの場合はファイル名が重複しないように配置されているため問題はない。
                //単体実行の場合は、同じ名前のファイルが存在する可能性があるが1ファイル毎の処理のであり問題はない。
                saveFileName[i] = path + "/" + name.Insert(name.LastIndexOf("."), fsd) + EndFileName;
                string _name = "";
                string imageName = "";

                //親フォルダ名を抽出する
                int underLine = name.LastIndexOf("_");
                if (underLine > 0) underLine = name.LastIndexOf("_", underLine - 1);
                if (underLine > 0) underLine = name.LastIndexOf("_", underLine - 1);

                if (underLine > 0)
                {
                    _name = name.Substring(underLine + 1);
                }
                else
                {
                    _name = name;
                }
                // Secure mode requests http(s)://host:HttpPort/cgi-bin/n3dl.cgi with the acquired
                // UID, a fresh random TEMP value and the filtered remote name as NAME.
                if (this._equipment.Security)
                {
                    string[] channelImage;
                    channelImage = _name.Split(new char[] { '_', '.' });
                    string chID = channelImage[0];
                    string recDate = channelImage[1];
                    string fileExtension = channelImage[2];

                    string HttpOrHttps = "";
                    if (this._equipment.SslFlag)
                    {
                        HttpOrHttps = "https";
                    }
                    else
                    {
                        HttpOrHttps = "http";
                    }

                    // 2017Z400-
                    
                    downloadFileName[i] = HttpOrHttps + "://" + (this._equipment as IndependEquipment).HostName + ":" + (this._equipment as IndependEquipment).HttpPort.ToString() 
                        + "/cgi-bin/n3dl.cgi?UID=" + CHANNEL + "&TEMP=" + CgiSender.GetRandomValue + "&NAME=" 
                        + _name.Insert(_name.LastIndexOf("."), filtering);
                }
                else if (!(this._equipment as IndependEquipment).ProxySetting)
                {
                    downloadFileName[i] = "ftp://" + (this._equipment as IndependEquipment).HostName + ":" + this._equipment.FtpPort.ToString() + DownloadDirectoryName + _name.Insert(_name.LastIndexOf("."), filtering);
                }
                else
                {
                    // 2017Z400-
                    downloadFileName[i] = "ftp://" + (this._equipment as IndependEquipment).HostName + ":" + this._equipment.FtpPort.ToString() + "/user/ND400/MASTER_DATA/" + _name.Insert(_name.LastIndexOf("."), filtering);
                }

                i++;
            }

            // These values live across all files: a file that ended in ConnectError makes the
            // first attempt for the next file send FTP_On_Cgi again. errList keeps each system-log
            // id to one entry per call.
            long imageSize = 0;
            DownloadStatus resultStatus = DownloadStatus.Error;
            bool retryFlg = false;
            List<string> errList = new List<string>();

            try
            {
                for (int j = 0; j < downloadFileName.Length; j++)
                {
                    if (this._stopFlg)
                    {
                        return -1;
                    }

                    // 2014Z400-
                    string savefilename = saveFileName[j].Substring(saveFileName[j].LastIndexOf("/") + 1, saveFileName[j].LastIndexOf(".") -( saveFileName[j].LastIndexOf("/") + 1));
                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent ダウンロード開始：" + savefilename);
                    FileStream target = null;

                    // Attempt numbers run from 0 up to the maximum inclusive; a 3 allows four
                    // attempts for the file.
                    for (int retry = 0; retry <= this._ftpDownloadMaxRetryCount; retry++)
                    {
                        try
                        {
                            if (this._stopFlg)
                            {
                                return -1;
                            }

                            // FTP_On_Cgi is sent again only after an attempt that ended in a
                            // WebException, before the request is retried.
                            if (retryFlg && (resultStatus == DownloadStatus.ConnectError))
                            {
                            SendFtpOnCgi();
                            }

                            // 2017Z400-
                            if (this._equipment.Security)
                            {
                                // HTTP GET with the n3n timeout and no keep-alive; Proxy set to
                                // null bypasses any default system proxy when no proxy is
                                // configured.
                                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(downloadFileName[j]);
                                request.ReadWriteTimeout = this._ftpN3nTimeout; // (2016Z400-)n3nファイル取得用タイムアウト時間
                                request.Timeout = this._ftpN3nTimeout; // (2016Z400-)n3nファイル取得用タイムアウト時間
                                request.KeepAlive = false;
                                if ((this._equipment as IndependEquipment).ProxySetting)
                                {
                                    request.Proxy = new WebProxy((this._equipment as IndependEquipment).ProxyName, (this._equipment as IndependEquipment).ProxyPort);
                                }
                                else
                                {
                                    request.Proxy = null;
                                }
                                request.Credentials = new NetworkCredential((this._equipment as IndependEquipment).UserName, (this._equipment as IndependEquipment).Password);
                                request.Method = "GET";
                                using (WebResponse response = request.GetResponse())
                                {
                                    using (Stream stream = response.GetResponseStream())
                                    {
                                        // FileMode.Create truncates a ".tmp" left by an earlier
                                        // attempt, so each attempt writes the file from the start.
                                        target = new FileStream(saveFileName[j], FileMode.Create);
                                        stream.ReadTimeout = this._ftpN3nTimeout; // (2016Z400-)n3nファイル取得用タイムアウト時間
                                        byte[] readBuffer = new byte[1024];
                                        int numReadBytes = readBuffer.Length;
                                        // numReadBytes starts at the buffer length so the loop
                                        // runs at least once; it ends when Read returns 0 at end
                                        // of stream. A stop seen between reads aborts the request,
                                        // deletes the partial file and returns -1, and the finally
                                        // block releases the UID.
                                        while (numReadBytes != 0)
                                        {
                                            // 中止要求が発行された場合
                                            if (this._stopFlg)
                                            {
                                                request.Abort();
                                                if (target != null)
                                                {
                                                    target.Close();
                                                    DeleteFile(saveFileName[j]);
                                                }

                                                return -1;
                                            }
                                            numReadBytes = stream.Read(readBuffer, 0, readBuffer.Length);
                                            target.Write(readBuffer, 0, numReadBytes);
                                        }

                                        // The size is taken before the stream is closed and drives
                                        // the empty-file check below.
                                        imageSize = target.Length;
                                        if (target != null)
                                        {
                                            target.Close();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // FTP retrieval uses the equipment's FTP credentials and takes
                                // passive or active mode from FtpActionMode; timeouts are the same
                                // n3n timeout as the HTTP branch.
                                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(downloadFileName[j]);
                                request.UsePassive = this._equipment.FtpActionMode;
                                request.ReadWriteTimeout = this._ftpN3nTimeout;
                                request.Timeout = this._ftpN3nTimeout;
                                request.KeepAlive = false;
                                if ((this._equipment as IndependEquipment).ProxySetting)
                                {
                                    request.Proxy = new WebProxy((this._equipment as IndependEquipment).ProxyName, (this._equipment as IndependEquipment).ProxyPort);
                                }
                                else
                                {
                                    request.Proxy = null;
                                }
                                request.Credentials = new NetworkCredential(this._equipment.FtpUserName, this._equipment.FtpPassword);
                                request.Method = "RETR";
                                using (WebResponse response = request.GetResponse())
                                {
                                    using (Stream stream = response.GetResponseStream())
                                    {
                                        target = new FileStream(saveFileName[j], FileMode.Create);
                                        stream.ReadTimeout = this._ftpN3nTimeout;
                                        byte[] readBuffer = new byte[1024];
                                        int numReadBytes = readBuffer.Length;
                                        while (numReadBytes != 0)
                                        {
                                            // 中止要求が発行された場合
                                            if (this._stopFlg)
                                            {
                                                request.Abort();
                                                if (target != null)
                                                {
                                                    target.Close();
                                                    DeleteFile(saveFileName[j]);
                                                }

                                                return -1;
                                            }
                                            numReadBytes = stream.Read(readBuffer, 0, readBuffer.Length);
                                            target.Write(readBuffer, 0, numReadBytes);
                                        }

                                        imageSize = target.Length;
                                        if (target != null)
                                        {
                                            target.Close();
                                        }
                                    }
                                }
                            }

                            // ファイルサイズチェック
                            string extension = saveFileName[j].Substring(0, saveFileName[j].LastIndexOf("."));
                            extension = extension.Substring(extension.LastIndexOf("."));

                            // && binds tighter than ||, so this reads as "image or audio of at
                            // most 2048 bytes, or info of 0 bytes". A 2048-byte image gives
                            // NoImageData and a 2049-byte one goes on. NoImageData ends the
                            // attempts and does not count as failure.
                            if (((extension == ImageFileExtension) || (extension == AudioFileExtension)) && (imageSize <= MinimumFileSize)
                                || (extension == ImageInfoExtension) && (imageSize <= 0))
                            {
                                resultStatus = DownloadStatus.NoImageData;
                                File.Delete(saveFileName[j]);
                                break;
                            }

                            //カメラ情報ファイルデータチェック
                            //2014Z400-
                            if (extension == ImageInfoExtension && !x3nFileDataCheck(saveFileName[j]))
                            {
                                resultStatus = DownloadStatus.InfoFileDataError;
                                File.Delete(saveFileName[j]);
                            }
                            else
                            {

                            resultStatus = DownloadStatus.Normal;

                            // An earlier file with the final name is deleted and replaced; the
                            // status becomes Overwrite, which still counts as success.
                            if (File.Exists(saveFileName[j].Substring(0, saveFileName[j].LastIndexOf("."))))
                            {
                                //2014Z400-
                                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent ダウンロードファイル上書き：" + savefilename);
                                resultStatus = DownloadStatus.Overwrite;
                                File.Delete(saveFileName[j].Substring(0, saveFileName[j].LastIndexOf(".")));
                            }

                            File.Move(saveFileName[j], saveFileName[j].Substring(0, saveFileName[j].LastIndexOf(".")));
                            retryFlg = false;
                            break;

                            }
                        }
                        catch (System.Net.WebException e)
                        {
                            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread() ★WebException ダウンロードエラー：" + e );
                            if (target != null)
                            {
                                try
                                {
                                    target.Close();
                                }
                                catch (IOException ioe)
                                {
                                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + ioe);
                                }
                            }
                            string logId = string.Empty;
                            // Only FTP protocol errors get their own ids: 530, 531, or any other
                            // code appended, such as "SYS_LOG_DOWNLOAD_OTHERS_ERR/[550]". HTTP
                            // errors in secure mode and all other statuses use the connect-error
                            // id.
                            if (e.Status == WebExceptionStatus.ProtocolError && e.Response is FtpWebResponse)
                            {
                                int statusCode = (int)((FtpWebResponse)e.Response).StatusCode;

                                //ProtocolErrorのログ出力条件変更
                                switch (statusCode)
                                {
                                    case 530: /* Not logged in */
                                        logId = "SYS_LOG_DOWNLOAD_LOGIN_ERR"; /* Not logged in */
                                        break;
                                    case 531: /* Login incorrect */
                                        logId = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR"; /* Login incorrect */
                                        break;
                                    default:
                                        logId = "SYS_LOG_DOWNLOAD_OTHERS_ERR"
                                            + string.Format("/[{0}]", statusCode); /* Others error */
                                        break;
                                }

                                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, 
                                    "DownloadComponent.FtpDownloadThread() " +
                                    "ProtocolError Status Code :" + statusCode);
                                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, 
                                    "DownloadComponent.FtpDownloadThread() " +
                                    "ProtocolError Status Description :" + ((FtpWebResponse)e.Response).StatusDescription);
                            }
                            else
                            {
                                // ProtocolError以外発生時はInfoを出力強制
                                logId = "SYS_LOG_DOWNLOAD_CONNECT_ERR";// No ftp Connection
                                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent.FtpDownloadThread() " +
                                    "ProtocolError以外 e.Status=" + e.Status);
                            }

                            if (!string.IsNullOrEmpty(logId))
                            {
                                // ログ重複抑止処理
                                bool targetFlg = false;
                                // Skips an id already written during this call, so repeated
                                // attempts do not flood the system log; different status codes
                                // still give different ids.
                                for (int count = 0; count < errList.Count; count++)
                                {
                                    if (logId == errList[count])
                                    {
                                        targetFlg = true;
                                        break;
                                    }
                                }

                                if (!targetFlg)
                                {
                                    // システムログ出力
                                    if ((this._equipment.FtpUserName != null) && (this._equipment.FtpUserName != ""))
                                    {
                                        ASDBRemoteObjectWrapper.AddSystemErrorLogExt(logId, this._equipment.EquipmentId, 0, this._equipment.FtpUserName);
                                    }
                                    else
                                    {
                                        APLog.Print("Nd400",  APLog.LogLevel.ERROR, string.Format("システムログ 出力エラー logId = {0}", logId));
                                    }
                                    errList.Add(logId);
                                }
                            }
                            // This status together with retryFlg makes the next attempt send
                            // FTP_On_Cgi first.
                            resultStatus = DownloadStatus.ConnectError;
                            retryFlg = true;
                        }
                        catch (Exception e)
                        {
                            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + e);
                            if (target != null)
                            {
                                try
                                {
                                    target.Close();
                                }
                                catch (IOException ioe)
                                {
                                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" + ioe);
                                }
                            }
                            resultStatus = DownloadStatus.ConnectError;
                            return 1;
                        }

                        // Runs only after an attempt that did not break out: a WebException or an
                        // info-file data error. A stop here deletes the partial file and returns
                        // -1.
                        if (this._stopFlg)
                        {
                            DeleteFile(saveFileName[j]);
                            return -1;
                        }
                        else
                        {
                            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent ダウンロード失敗リトライ");

                            // リトライ間隔
                            if (retry < _ftpDownloadMaxRetryCount)
                            {
                                // 情報ファイルデータ異常の場合はsleepを変更
                                if (resultStatus == DownloadStatus.InfoFileDataError)
                                {
                                    Thread.Sleep(2000);
                                }
                                else
                                {
                                    Thread.Sleep(_collectRetryInterval * 1000);
                                }
                            }
                        }
                    }

                    // ダウンロード失敗リトライの後、正常チェック
                    if (resultStatus == DownloadStatus.ConnectError)
                    {
                        compCode = 1;
                    }

                    // 完了状態の判断
                    switch (resultStatus)
                    {
                        case DownloadStatus.Normal:
                        case DownloadStatus.NoImageData:
                        case DownloadStatus.Overwrite:
                            break;
                        default:
                            compCode = 1;
                            break;
                    }

                    // target still refers to the stream after a successful attempt, so this block
                    // runs for almost every file. Deleting the ".tmp" path removes a partial file
                    // left by failed attempts and finds nothing after a rename.
                    if (target != null)
                    {
                        target.Close();
                        target.Dispose();
                        target = null;
                        DeleteFile(saveFileName[j]);
                    }
                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent ダウンロード終了：" + savefilename);

                    // Spaces out successive requests to the recorder; the sleep also follows the
                    // last file.
                    Thread.Sleep(_getN3nSplitInterval);
                }
            }
            catch (Exception e)
            {
                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent.SvStartDownloadFiles Exception e=" + e);
                // Exceptions outside the per-attempt handlers are passed to ExceptionManager.
                ExceptionManager.Instance.ThrowException(e);
            }
            finally
            {
                if (this._equipment.Security)
                {
                    // Gives back the UID acquired at the start, also on -1 or 1 returns inside the
                    // loop.
                    RecorderLogOnCgiSender.ReleaseRecorderUId(this._equipment.HostName, this._equipment.HttpPort, (this._equipment as IndependEquipment).ProxySetting,
                        (this._equipment as IndependEquipment).ProxyName, (this._equipment as IndependEquipment).ProxyPort, CHANNEL, this._equipment.SslFlag);
                }
            }
            // 0 only if every file ended as Normal, NoImageData or Overwrite.
            return compCode;
        }
#endregion
        #region ダウンロード停止

        /// <summary>
        /// ダウンロード停止
        /// </summary>
        public void StopDownloadFiles()
        {
            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.StopDownloadFiles()");
            // Blocks the caller until FtpDownloadThread returns: at its next stop check, or after
            // a blocked read ends, which can take up to the read timeout. If no asynchronous
            // download has been started it returns at once.
            this._stopFlg = true;
            if (this._asynResult != null)
            {
                this._asynResult.AsyncWaitHandle.WaitOne();
            }
        }

        /// <summary>
        /// ダウンロード停止
        /// </summary>
        public void SvStopDownloadFiles()
        {
            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.SvStopDownloadFiles()");
            // Does not wait; SvStartDownloadFiles sees the flag on its own thread and returns -1.
            this._stopFlg = true;
        }

        #endregion

        private delegate void AsyncDownloadEvent(DownloadEventArgs e);
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);
        /// <summary>
        /// Matches FtpDownloadThread so StartDownloadFiles can run it through BeginInvoke on a
        /// thread pool thread.
        /// </summary>
        private delegate void FTPConnectionDelegate(string[] saveFileName, string folder, string[] downloadFileName, Nd400Component equipment, string path,bool viewerCheck);

        /// <summary>
        /// Runs on the thread that owns _eventCtrl; the null check covers the case where no handler
        /// is attached.
        /// </summary>
        private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            if (this.DownloadEvent != null)
            {
                this.DownloadEvent.Invoke(this, downloadEventArgs);
            }
        }

        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            if (this.DownloadFinalEvent != null)
            {
                this.DownloadFinalEvent.Invoke(this, downloadFinalEventArgs);
            }
        }

        /// <summary>
        /// Posts the event and returns without waiting, so slow handlers do not hold up the
        /// download; posted calls run in the order they were posted.
        /// </summary>
        private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            _eventCtrl.BeginInvoke(new AsyncDownloadEvent(this.AsyncFtpDownloadEvent), new object[] { downloadEventArgs });
        }

        private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            _eventCtrl.BeginInvoke(new AsyncDownloadFinalEvent(this.AsyncFtpDownloadFinalEvent), new object[] { downloadFinalEventArgs });
        }

        /// <summary>
        /// ダウンロードスレッドメイン処理
        /// </summary>
        /// <param name="saveFileName"></param>
        /// <param name="downloadFileName"></param>
        /// <param name="equipment"></param>
        /// <param name="path"></param>
        /// <param name="viewerCheck"></param>
        private void FtpDownloadThread(string[] saveFileName, string subFolder, string[] downloadFileName, Nd400Component equipment, string path, bool viewerCheck)
        {
            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread()");
            long imageSize = 0;
            DownloadStatus resultStatus = DownloadStatus.Error;
            bool retryFlg = false;
            ViewerCopyResult result = ViewerCopyResult.None;
            List<string> errList = new List<string>();

            // The viewer is copied before any file is downloaded; a copy error is recorded in
            // result and the downloads still run.
            if (viewerCheck)
            {
                try
                {
                    string lang = RegistryRemoteObjectWrapper.GetStringRegistry("ASM300_Setting", "LanguageDefault");
                    DriveInfo currentDriveInfo = new DriveInfo( Path.GetPathRoot(path) );

                    // Japanese language or a CD-ROM target copies the whole Viewer tree, after
                    // creating the "bin" subfolder; any other case copies only the setup program.
                    if ( (lang == "ja") || (currentDriveInfo.DriveType == DriveType.CDRom) )
                    {
                        string[] viewerFiles = Directory.GetFiles(ConstantManager.GetAssemblyPath() + ViewerDir, "*", SearchOption.AllDirectories);
                        Directory.CreateDirectory(path + @"/bin");
                        foreach (string file in viewerFiles)
                        {
                            // Keeps each file's path relative to the Viewer folder, the part after
                            // its last "/Viewer", and copies it to the same place under path,
                            // overwriting existing files.
                            int viewerDirIndex = file.LastIndexOf(ViewerDir);

                            string viewerFile = file.Substring(viewerDirIndex + ViewerDir.Length);
                            File.Copy(file, path + viewerFile, true);
                        }
                    }
                    else
                    {

                        string VIEWRER_NAME = path + ViewerName;

                        File.Copy(ConstantManager.GetAssemblyPath() + ViewerName , VIEWRER_NAME, true);

                        // Reported to handlers in DownloadFinalEvent once all files are done.
                        result = ViewerCopyResult.EnglishConfirmDialog;
                    }
                }
                catch (Exception e)
                {
                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread() ★Exception n3vsetupCopyエラー：" + e);
                    result = ViewerCopyResult.CopyViewerError;
                }
            }

            try
            {
                for (int j = 0; j < downloadFileName.Length; j++)
                {
                    // A stop returns at once, without a final event and without an end event for
                    // the file.
                    if (this._stopFlg)
                    {
                        return;
                    }
                    string savefilename = saveFileName[j].Substring(saveFileName[j].LastIndexOf("/") + 1, 
                       saveFileName[j].LastIndexOf(".") - (saveFileName[j].LastIndexOf("/") + 1));
					
					// ダウンロード開始を出力
                    FtpDownloadEvent(new DownloadEventArgs(savefilename, subFolder, DownloadStatus.Starting, downloadFileName.Length));
                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent ダウンロード開始：" + savefilename);
                    FileStream target = null;

                    for (int retry = 0; retry <= this._ftpDownloadMaxRetryCount; retry++)
                    {
                        try
                        {
                            if (this._stopFlg)
                            {
                                return;
                            }

                            if (retryFlg && (resultStatus == DownloadStatus.ConnectError))
                            {
                            SendFtpOnCgi();
                            }

                            // This path always uses FTP with _ftpTimeout, never the secure HTTP
                            // CGI or the n3n timeout used by SvStartDownloadFiles.
                            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(downloadFileName[j]);
                            request.UsePassive = equipment.FtpActionMode;
                            request.ReadWriteTimeout = this._ftpTimeout;
                            request.Timeout = this._ftpTimeout;
                            request.KeepAlive = false;
                            if ((equipment as IndependEquipment).ProxySetting)
                            {
                                request.Proxy = new WebProxy((equipment as IndependEquipment).ProxyName, (equipment as IndependEquipment).ProxyPort);
                            }
                            else
                            {
                                request.Proxy = null;
                            }
                            request.Credentials = new NetworkCredential(this._equipment.FtpUserName, this._equipment.FtpPassword);
                            request.Method = "RETR";
                            using (WebResponse response = request.GetResponse())
                            {
                                using (Stream stream = response.GetResponseStream())
                                {
                                    target = new FileStream(saveFileName[j], FileMode.Create);
                                    stream.ReadTimeout = this._ftpTimeout;
                                    byte[] readBuffer = new byte[1024];
                                    int numReadBytes = readBuffer.Length;
                                    while (numReadBytes != 0)
                                    {
                                        // 中止要求が発行された場合
                                        if (this._stopFlg)
                                        {
                                            request.Abort();
                                            if (target != null)
                                            {
                                                target.Close();
                                                DeleteFile(saveFileName[j]);
                                            }
                                            return;
                                        }
                                        numReadBytes = stream.Read(readBuffer, 0, readBuffer.Length);
                                        target.Write(readBuffer, 0, numReadBytes);
                                    }

                                    imageSize = target.Length;
                                    if (target != null)
                                    {
                                        target.Close();
                                    }
                                }
                            }

                            // ファイルサイズチェック
                            string extension = saveFileName[j].Substring(0, saveFileName[j].LastIndexOf("."));
                            extension = extension.Substring(extension.LastIndexOf("."));

                            // Same size rule as the synchronous path, but info files get no
                            // x3nFileDataCheck here.
                            if (((extension == ImageFileExtension) || (extension == AudioFileExtension)) && (imageSize <= MinimumFileSize)
                                || extension == ImageInfoExtension && imageSize <= 0)
                            {
                                resultStatus = DownloadStatus.NoImageData;
                                File.Delete(saveFileName[j]);
                                break;
                            }

                            resultStatus = DownloadStatus.Normal;

                            // An existing file with the final name is replaced and reported as
                            // Overwrite.
                            if (File.Exists(saveFileName[j].Substring(0, saveFileName[j].LastIndexOf("."))))
                            {
                                //2014Z400-
                                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent ダウンロードファイル上書き：" + savefilename);
                                resultStatus = DownloadStatus.Overwrite;
                                File.Delete(saveFileName[j].Substring(0, saveFileName[j].LastIndexOf(".")));
                            }

                            File.Move(saveFileName[j], saveFileName[j].Substring(0, saveFileName[j].LastIndexOf(".")));
                            retryFlg = false;
                            break;
                        }
                        catch (System.Net.WebException e)
                        {
                            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread() ★WebException ダウンロードエラー：" + e);
                            if (target != null)
                            {
                                try
                                {
                                    target.Close();
                                }
                                catch (IOException ioe)
                                {
                                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + ioe);
                                }
                            }
                            string logId = string.Empty;
                            // Same log-id mapping and duplicate suppression as in
                            // SvStartDownloadFiles, with one errList for the whole thread.
                            if (e.Status == WebExceptionStatus.ProtocolError && e.Response is FtpWebResponse)
                            {
                                int statusCode = (int)((FtpWebResponse)e.Response).StatusCode;

                                //ProtocolErrorのログ出力条件変更
                                switch (statusCode)
                                {
                                    case 530: /* Not logged in */
                                        logId = "SYS_LOG_DOWNLOAD_LOGIN_ERR"; /* Not logged in */
                                        break;
                                    case 531: /* Login incorrect */
                                        logId = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR"; /* Login incorrect */
                                        break;
                                    default:
                                        logId = "SYS_LOG_DOWNLOAD_OTHERS_ERR"
                                            + string.Format("/[{0}]", statusCode); /* Others error */
                                        break;
                                }

                                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, 
                                    "DownloadComponent.FtpDownloadThread() " +
                                    "ProtocolError Status Code :" + statusCode);
                                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, 
                                    "DownloadComponent.FtpDownloadThread() " +
                                    "ProtocolError Status Description :" + ((FtpWebResponse)e.Response).StatusDescription);
                            }
                            else
                            {
                                // ProtocolError以外発生時はInfoを出力強制
                                logId = "SYS_LOG_DOWNLOAD_CONNECT_ERR";// No ftp Connection
                                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent.FtpDownloadThread() " +
                                    "ProtocolError以外 e.Status=" + e.Status);
                            }

                            if (!string.IsNullOrEmpty(logId))
                            {
                                // ログ重複抑止処理
                                bool targetFlg = false;
                                for (int count = 0; count < errList.Count; count++)
                                {
                                    if (logId == errList[count])
                                    {
                                        targetFlg = true;
                                        break;
                                    }
                                }

                                if (!targetFlg)
                                {
                                    // システムログ出力
                                    if ((this._equipment.FtpUserName != null) && this._equipment.FtpUserName != "")
                                    {
                                        ASDBRemoteObjectWrapper.AddSystemErrorLogExt(logId, this._equipment.EquipmentId, 0, this._equipment.FtpUserName);
                                    }
                                    else
                                    {
                                        APLog.Print("Nd400",  APLog.LogLevel.ERROR, string.Format("システムログ 出力エラー logId = {0}", logId));
                                    }
                                    errList.Add(logId);
                                }
                            }
                            resultStatus = DownloadStatus.ConnectError;
                            retryFlg = true;
                        }
                        // 2019G400cT1-
                        catch (System.IO.IOException e)
                        {
                            APLog.Print("Nd400",
                                        APLog.LogLevel.DEBUG,
                                        "DownLoadComponentNv200.FtpDownloadThread() ★IOException ダウンロードエラー：" + e);
                            resultStatus = DownloadStatus.SDError;
                            if (target != null)
                            {
                                try
                                {
                                    target.Close();
                                }
                                catch (IOException)
                                {
                                }
                            }
                            DeleteFile(saveFileName[j]);
                            break;
                        }
                        catch (Exception e)
                        {
                            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + e);
                            if (target != null)
                            {
                                try
                                {
                                    target.Close();
                                }
                                catch (IOException ioe)
                                {
                                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" + ioe);
                                }
                            }
                            resultStatus = DownloadStatus.ConnectError;
                            break;
                        }

                        // 中止の場合FtpDownloadEvent()を呼ばずに即リターンする
                        if (this._stopFlg)
                        {
                            DeleteFile(saveFileName[j]);
                            return;
                        }
                        else
                        {
                            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent ダウンロード失敗リトライ");
                        }
                        //ファイルダウンロード失敗間隔を一秒に変更
                        Thread.Sleep(1000);

                    }
                    // Closing again and deleting the ".tmp" path removes a partial file left by
                    // failed attempts; after a successful rename DeleteFile finds nothing.
                    if (target != null)
                    {
                        target.Close();
                        target.Dispose();
                        target = null;
                        DeleteFile(saveFileName[j]);
                    }
                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent ダウンロード終了：" + savefilename);

                    // Reports the file's last status: ConnectError if every attempt failed, or
                    // SDError, NoImageData, Normal or Overwrite.
                    FtpDownloadEvent(new DownloadEventArgs(savefilename, subFolder, resultStatus, downloadFileName.Length));
                }
                if (!this._stopFlg)
                {
                    FtpDownloadFinalEvent(new DownloadFinalEventArgs(result));
                }
            }
            catch (Exception e)
            {
                ExceptionManager.Instance.ThrowException(e);
            }
        }

        /// <summary>
        /// ポート切替え用CGI送信
        /// </summary>
        private void SendFtpOnCgi()
        {
            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.SendFtpOnCgi()");
            
            // When the last health check was Ng, nothing is sent and no error is raised; the
            // download then tries the recorder anyway.
            if ( (this._equipment as IndependEquipment).HealthCheckResult != HealthCheckStatus.Ng )
            {
                LogOnResult logOnRes = this._equipment.RetryContinueRecorderLogOn();
	            // The CGI is also sent when the logon returns Undefinedned; any other result skips
	            // it.
	            if (LogOnResult.Succeed == logOnRes ||
	                LogOnResult.Undefinedned == logOnRes)
	            {
	                try
	                {
	                    // CGIの送信(FTP_On_Cgi)                
                        HttpConnection httpCon = new HttpConnection(
                            (this._equipment as IndependEquipment).HostName,
                            (this._equipment as IndependEquipment).HttpPort,
                            (this._equipment as IndependEquipment).ProxyName,
                            (this._equipment as IndependEquipment).ProxyPort,
                            (this._equipment as IndependEquipment).ProxySetting,
                            (this._equipment as IndependEquipment).SslFlag,
                            false);
                        // The call carries the recorder's current Uid and a fresh random value.
                        CgiSender.Instance.CallCgi(httpCon, "FTP_On_Cgi",
                                                       new string[]{
	                                                     this._equipment.Uid,
	                                                     CgiSender.GetRandomValue});
	                }
	                catch (System.Net.WebException ex)
	                {
	                    // A WebException is only logged; the caller goes on to request the file as
	                    // if the CGI had been sent.
	                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.SendFtpOnCgi() ★WebException ex=" + ex);
                    }
                    // Logs off only when this call's logon returned Succeed, so an Undefinedned
                    // result leaves the session as it was.
                    if (LogOnResult.Succeed == logOnRes)
                    {
	                    this._equipment.RecorderLogOff(NetworkErrorStatus.Normal);
                	}
            	}
            }
        }

        /// <summary>
        /// 指定されたファイルを削除する。
        /// </summary>
        /// <param name="deleteFileName">削除するファイル名</param>
        private static void DeleteFile(string deleteFileName)
        {
            APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.DeleteFile()");
            // Ignores a null or empty name and a missing file; delete errors are only logged, so
            // cleanup never interrupts a download or a stop.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownloadComponent ダウンロードファイル削除：" + deleteFileName);
                try
                {
                    if (System.IO.File.Exists(deleteFileName))
                    {
                        System.IO.File.Delete(deleteFileName);
                    }
                }
                catch (Exception e)
                {
                    APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + e);
                }
            }
        }

        /// <summary>
        /// n3n ファイルデータチェック
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>正常 True、異常 False</returns>
        private bool x3nFileDataCheck(string filePath)
        {
            bool result = true;
            try
            {
                StreamReader fileReader = null;
                // Decodes the file as Shift_JIS, so double-byte characters become single chars
                // above 0x7F.
                fileReader = new System.IO.StreamReader(filePath, Encoding.GetEncoding("Shift_JIS"));
                String data;
                // ReadLine drops the line breaks, so CR and LF are never checked.
                while ((data = fileReader.ReadLine()) != null)
                {
                    char[] charData = data.ToCharArray();
                    for (int i = 0; i < charData.Length; i++)
                    {
                        // Every char must lie in the printable ASCII range 0x20 to 0x7E: a line
                        // "CH01,Front" passes, while a tab (0x09) or any Japanese character fails
                        // the whole file.
                        if (charData[i] < (char)0x20 ||
                            charData[i] >= (char)0x7F)
                        {
                            result = false;
                            break;
                        }
                    }
                    if (!result)
                    {
                        break;
                    }
                }
                fileReader.Close();
            }
            catch (Exception e)
            {
                // A file that cannot be opened or read counts as bad data.
                result = false;

                APLog.Print("Nd400",  APLog.LogLevel.DEBUG, "DownLoadComponent.FileDataCheck() ★Exception ex =" + e);
            }
            return result;
        }

        /// <summary>
        /// CreateControl creates the window handle in the constructor, so BeginInvoke works from
        /// the first event and posted calls run on the thread that built this object.
        /// </summary>
        private class EventControl : Control
        {
            public EventControl()
            {
                CreateControl();
            }
        }

        #region DisposePattern

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposeパターンを使用して解放を行う
        /// </summary>
        /// <param name="disposing">
        /// 明示的な呼出し(Dispose)であれば true を指定する。
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // After this _eventCtrl is null, and a download thread still posting events would fail
            // at its next event; calling StopDownloadFiles first waits for the thread to end.
            if (disposing && this._eventCtrl != null)
            {
                this._eventCtrl.Dispose();
                this._eventCtrl = null;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DownloadComponent(FwIEquipment equipment)
        {
            // The cast throws InvalidCastException for other equipment types; a null equipment
            // stays null and skips the equipment-type settings below.
            _equipment = (Nd400Component)equipment;
            _eventCtrl = new EventControl();

            if (_equipment != null)
            {
                // int.Parse throws a FormatException when the equipment type holds a non-numeric
                // timeout.
                if (!string.IsNullOrEmpty(this._equipment.EquipmentType.GetInfo("FtpDownloadTimeout")))
                {
                    this._ftpTimeout = int.Parse(this._equipment.EquipmentType.GetInfo("FtpDownloadTimeout"), null);
                }

                // Read for every non-null equipment, without a range check, and used by both the
                // HTTP and the FTP branches of SvStartDownloadFiles.
                this._ftpN3nTimeout = TimelineManager.Instance.GetAsInt("FtpN3nDownloadTimeout"); // (2016Z400-)n3nファイル取得用タイムアウト時間

                this._getN3nSplitInterval = TimelineManager.Instance.GetAsInt("getN3nSplitInterval");

                if (!string.IsNullOrEmpty(this._equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount")))
                {
                    this._ftpDownloadMaxRetryCount = int.Parse(this._equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"), null);
                }
            }

            // Replaces any count read from the equipment type above: "CollectRetryMax" 2 gives 3
            // attempts per file, while 12 falls back to 3 retries, that is 4 attempts.
            _ftpDownloadMaxRetryCount = TimelineManager.Instance.GetAsInt("CollectRetryMax");
            if ( (_ftpDownloadMaxRetryCount < 0 ) || (_ftpDownloadMaxRetryCount >= 10))
            {
                _ftpDownloadMaxRetryCount = 3;
            }

            // Seconds between retries in SvStartDownloadFiles; a value below 0 or above 300
            // becomes 30.
            _collectRetryInterval = TimelineManager.Instance.GetAsInt("CollectRetryInterval");
            if ( (_collectRetryInterval < 0) || (_collectRetryInterval > 300))
            {
                _collectRetryInterval = 30;
            }

        }
    }
}
