/*
 * Turns a channel list and a time range into device recording file names, one per fixed-minute
 * window, and checks whether any of those files are already in a local folder. It then fetches
 * them over FTP from the device into temporary files, which are renamed once accepted.
 * StartDownloadFiles runs the transfer on a delegate's asynchronous thread and reports each file,
 * and the end of the run, through events posted via a hidden control. SvStartDownloadFiles does
 * the same work on the caller's thread and returns 0, 1 or -1. Both call a device CGI before the
 * first request, and again before an attempt that follows a network error. A shared stop flag is
 * polled by both transfer loops; the stop methods set it and only the two name-building methods
 * clear it, so one of those must be called before each new start after a stop.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Globalization;
using System.Text;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd300;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
	/// <summary>
	/// 録画データ自動収録機能(ND200)
	/// </summary>
	public class DownloadComponentNd200 : IFtpDownload, ICommand, IDisposable
	{
		/// <summary>
		/// ダウンロードイベントデリゲート
		/// </summary>
		private delegate void AsyncDownloadEvent(DownloadEventArgs e);

		/// <summary>
		/// ダウンロード完了後イベントデリゲート
		/// </summary>
		private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

		/// <summary>
		/// FTPダウンロードスレッドデリゲート
		/// </summary>
		private delegate void FTPConnectionDelegate(string[] saveFileName, string folder, string[] downloadFileName, Nd300Component equipment, string path, bool viewerCheck);

		/// <summary>
		/// ExEevent用Control
		/// </summary>
		private class EventControl : System.Windows.Forms.Control
		{
			/// <summary>
			/// Hidden control that exists only to give BeginInvoke a target, so download events
			/// raised on the worker thread are posted to the thread that built this component.
			/// </summary>
			public EventControl()
			{
				// BeginInvoke needs a window handle; creating the control here ties that handle to
				// the constructing thread, and posted events later run there.
				this.CreateControl();
			}

		}	
		
		#region メンバー変数

		/// <summary>
		/// 非同期のコールバック用オブジェクト
		/// </summary>
		private System.IAsyncResult _asynResult = null;

		/// <summary>
		/// 対象機器
		/// </summary>
		private Nd300Component _equipment;

		/// <summary>
		/// 処理中止フラグ
		/// </summary>
		private bool _stopFlg;

		/// <summary>
		/// イベントコントロール用汎用コントロール
		/// </summary>
		private EventControl _eventCtrl;

		/// <summary>
		/// N3N取得時のタイムアウト
		/// </summary>
		protected int _ftpN3nTimeout = 10000;

		/// <summary>
		/// N3N取得時のファイル間の待ち時間
		/// </summary>
		protected int _getN3nSplitInterval;

		/// <summary>
		/// 録画ファイル名の差分時間
		/// </summary>
		private string _maxDownLoadTime = "1000";

		/// <summary>
		/// 録画ビットレート履歴情報ファイル名の差分時間
		/// </summary>
		private string _maxInfoDownLoadTime = "3000";
		/// <summary>
		/// 一時ファイル拡張子
		/// </summary>
		const string EndFileName = ".tmp";

		/// <summary>
		/// 映像ファイル拡張子
		/// </summary>
		const string ImageFileExtension = ".n3r";

		/// <summary>
		/// 情報ファイル拡張子
		/// </summary>
		const string ImageInfoExtension = ".n3n";

		/// <summary>
		///　音声ファイル拡張子
		/// </summary>
		const string AudioFileExtension = ".n3a";

		/// <summary>
		/// ダウンロード時のフィルタリング
		/// </summary>
		private const string DownloadFiltering = "_00_00_00";

		/// <summary>
		/// SD付のダウンロード時のフィルタリング
		/// </summary>
		protected const string DownloadFilteringSD = "_80_00_00";

		/// <summary>
		/// SD付のフィルタリング
		/// </summary>
		protected const string FilteringSD = "_SD";

		/// <summary>
		/// ダウンロードディレクトリ
		/// </summary>
		private const string DownloadDirectoryName = "/MASTER_DATA/";

		/// <summary>
		/// ビューアファイル名
		/// </summary>
		private const string ViewerName = "/n3vsetupnx.exe";

		/// <summary>
		/// 最小ファイルサイズ
		/// </summary>
		private const long MinimumFileSize = 2048;

	    /// <summary>
	    /// Timeout in milliseconds for the request, reads and writes of the background transfer;
	    /// the device type's FtpDownloadTimeout replaces the default when it is set.
	    /// </summary>
	    private int _ftpTimeout = 10000;

	    /// <summary>
	    /// Number of extra attempts per file after the first, so each file gets this value plus one
	    /// tries; the constructor settles its final value from CollectRetryMax.
	    /// </summary>
	    private int _ftpDownloadMaxRetryCount = 2;

	    /// <summary>
	    /// Seconds the synchronous transfer waits before retrying a failed file, except after a
	    /// data-check failure, which waits 2 s instead.
	    /// </summary>
	    private int _collectRetryInterval;

	    #endregion

	    #region イベント

		/// <summary>
		/// ダウンロードイベント
		/// </summary>
		public event EventHandler<DownloadEventArgs> DownloadEvent;

		/// <summary>
		/// ダウンロード完了後イベント
		/// </summary>
		public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

		#endregion

		#region コンストラクタ
		
		/// <summary>
		/// DownLoadComponentNd200クラスのコンストラクタです。
		/// </summary>
		public DownloadComponentNd200(IEquipment equipment)
		{
			// A null equipment stays null and skips the device settings below; a non-null object
			// of another type makes this cast throw.
			this._equipment = (Nd300Component)equipment;
			_eventCtrl = new EventControl();

			// ダウンロードの設定をDBから読み出す
			if (this._equipment != null)
			{
				// Int32.Parse throws on a non-numeric entry, so a bad FtpDownloadTimeout stops
				// construction.
				if (!String.IsNullOrEmpty(this._equipment.EquipmentType.GetInfo("FtpDownloadTimeout")))
				{
					this._ftpTimeout = Int32.Parse(this._equipment.EquipmentType.GetInfo("FtpDownloadTimeout"));
				}
				// Both values come from TimelineManager and replace the field defaults as given,
				// with no range check.
				_ftpN3nTimeout = TimelineManager.Instance.GetAsInt("FtpN3nDownloadTimeout"); 
				_getN3nSplitInterval = TimelineManager.Instance.GetAsInt("getN3nSplitInterval"); 
				if (!String.IsNullOrEmpty(this._equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount")))
				{
					this._ftpDownloadMaxRetryCount = Int32.Parse(this._equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"));
				}
			}

			// Read after the device setting, so CollectRetryMax always decides the retry count;
			// anything outside 0 to 9 becomes 3, which gives four tries per file.
			this._ftpDownloadMaxRetryCount = TimelineManager.Instance.GetAsInt("CollectRetryMax");
            if (this._ftpDownloadMaxRetryCount < 0 || this._ftpDownloadMaxRetryCount >= 10)
			{
				// 不正値の時は3 
				this._ftpDownloadMaxRetryCount = 3;
			}
            // Kept within 0 to 300 seconds; any value outside that range falls back to 30.
            this._collectRetryInterval = TimelineManager.Instance.GetAsInt("CollectRetryInterval"); 
            if(_collectRetryInterval < 0 || _collectRetryInterval > 300) 
            {
                _collectRetryInterval = 30; 
            }
		}

		#endregion

		#region DownloadEvent

		/// <summary>
		/// ダウンロードイベント送出
		/// </summary>
		/// <param name="downloadEventArgs"></param>
		private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
		{
			// Runs on the control's thread through the posted delegate; with no subscribers the
			// event is simply dropped.
			if (DownloadEvent != null)
			{
				DownloadEvent.Invoke(this, downloadEventArgs);
			}
		}

		/// <summary>
		/// ダウンロード完了後イベント送出
		/// </summary>
		/// <param name="downloadFinalEventArgs"></param>
		private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
		{
			if (DownloadFinalEvent != null)
			{
				DownloadFinalEvent.Invoke(this, downloadFinalEventArgs);
			}
		}

		/// <summary>
		/// ダウンロードイベント通知
		/// </summary>
		/// <param name="downloadEventArgs"></param>
		private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
		{
			// BeginInvoke only queues the call and returns, so the worker thread never waits for
			// handlers to finish.
			_eventCtrl.BeginInvoke(new AsyncDownloadEvent(AsyncFtpDownloadEvent), new object[] { downloadEventArgs });

		}

		/// <summary>
		/// ダウンロード完了後イベント通知
		/// </summary>
		/// <param name="downloadFinalEventArgs"></param>
		private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
		{
			// Posted the same way as the per-file event; the background run raises it once, after
			// the last file, and only when not stopped.
			_eventCtrl.BeginInvoke(new AsyncDownloadFinalEvent(AsyncFtpDownloadFinalEvent), new object[] { downloadFinalEventArgs });
		}

		#endregion

        #region N2N収録

        /// <summary>
        /// 録画ビットレート履歴情報ファイル名の取得(N2N収録)
        /// </summary>
        /// <remarks>
        ///ファイル名は以下の形式で作ります。
        ///例) 装置名_チャンネル番号_開始日時(yyMMddHHmmss)_差分時間
        ///     ND200_01_071112133000_1000.n3N</remarks>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="startTime">開始時間</param>
        /// <param name="endTime">終了時間</param>
        public Collection<string> GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir, EXTENSION extension)
        {
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.GetDownloadFileNames()");
            // Clearing the stop flag here is what lets a later start run after a stop.
            this._stopFlg = false;
            Collection<string> downloadFileNameList = new Collection<string>();

            // 引数のチェック
            if (chNo == null)
            {
                throw new ArgumentNullException("chNo");
            }
            if (startTime == null)
            {
                throw new ArgumentNullException("startTime");
            }
            if (endTime == null)
            {
                throw new ArgumentNullException("endTime");
            }

            // The null checks above throw to the caller, but everything inside this try is only
            // logged, including the reversed-range ArgumentException, and the list built so far is
            // returned; for a reversed range that list is empty.
            try
            {
                DateTime baseDateTime;
                DateTime targetDateTime;
                // With dir 0 the end is moved back one minute in GMT, then turned back into local
                // time with the end's own time zone and summer-time flag. For example, 13:00 to
                // 14:00 with 30-minute windows becomes 13:00 to 13:59 and yields 13:00 with "3000"
                // and 13:30 with "2900".
                if (dir == 0)
                {
                    // 開始時刻から終了時刻の1分前までを取得
                    baseDateTime = startTime.LocalTime;
                    TimeSpan timeDiff = new TimeSpan(0, 1, 0);
                    targetDateTime = new AsDateTime(endTime.Gmt - timeDiff, endTime.TimeZone, endTime.Summertime).LocalTime;
                }
                else
                {
                    // 開始時刻から終了時刻までを取得
                    baseDateTime = startTime.LocalTime;
                    targetDateTime = endTime.LocalTime;
                }
                if (targetDateTime.CompareTo(baseDateTime) < 0)
                {
                    throw new ArgumentException("開始日付、終了日付が不正");
                }
                TimeSpan diffTime = targetDateTime - baseDateTime;
                int diffMinute = (int)diffTime.TotalMinutes;
                string lastFileTime = diffMinute.ToString() + diffTime.Seconds.ToString("00");

                // InfoDownload間隔
                int interval = ConstantManager.Instance.GetAsInt("FTPInfoDownloadTime");
                // FTPInfoDownloadTime is the window length in minutes; values outside 1 to 30 fall
                // back to 30.
                if (interval < 1 || interval > 30)
                {
                    // 不正値の時は30分とする
                    interval = 30;
                }
                int modCount = diffMinute / interval;
                // Window length times 100 as four digits, e.g. 30 gives "3000" and 5 gives "0500",
                // the same minutes-and-seconds form as the last window's value.
                this._maxInfoDownLoadTime = interval.ToString("00") + "00";

                // 構成部品：「装置名_チャンネル番号_開始日時(yyMMddHHmmss)_差分時間」
                for (int chIndex = 0; chIndex < chNo.Length; chIndex++)
                {
                    for (int i = 0; i <= modCount; i++)
                    {
                        string startTimeString = baseDateTime.AddMinutes(interval * i).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                        string diffTimeString;
                        if (i == modCount)
                        {
                            // 末尾の場合
                            diffTimeString = (int.Parse(lastFileTime) - (modCount * interval * 100)).ToString("0000");

                        }
                        else
                        {
                            diffTimeString = this._maxInfoDownLoadTime;
                        }
                        // A range that ends exactly on a window boundary leaves a last window of
                        // "0000", which is skipped rather than named.
                        if (!diffTimeString.Equals("0000"))
                        {
                            // Each name is HostName, the two-digit channel, the window start as
                            // yyMMddHHmmss and the window length, with .n3n; the outer loop is per
                            // channel, so all windows of the first channel come before the next
                            // channel.
                            downloadFileNameList.Add(this._equipment.HostName + "_" + chNo[chIndex].ToString("00") + "_" +
                                startTimeString + "_" + diffTimeString + ImageInfoExtension);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nd200", APLog.LogLevel.DEBUG, "DownLoadComponent.GetDownloadInfoFileNames() Exception ex=" + ex.ToString());
            }
            return downloadFileNameList;
        }
        #endregion

        #region N3N用GetDownloadFileName

        /// <summary>
		/// 録画画像ファイル名、音声ファイル名の取得
		/// </summary>
		/// <remarks>
		///ファイル名は以下の形式で作ります。
		///例) 装置名_チャンネル番号_開始日時(yyMMddHHmmss)_差分時間
		///     ND200_01_071112133000_1000.N3R</remarks>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="startTime">開始時間</param>
		/// <param name="endTime">終了時間</param>
		public Collection<string> GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, bool audioCheck, EXTENSION extension)
		{
			APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.GetDownloadFileNames()");
            // Clears the stop flag like the info-name method; unlike it, there is no try here, so
            // a reversed range throws to the caller, and the end time is used without the
            // one-minute shift.
            this._stopFlg = false;

			Collection<string> downloadFileNameList = new Collection<string>();

			// 引数のチェック
			if (chNo == null)
			{
				throw new ArgumentNullException("chNo");
			}
			if (startTime == null)
			{
				throw new ArgumentNullException("startTime");
			}
			if (endTime == null)
			{
				throw new ArgumentNullException("endTime");
			}

			// 開始時刻から終了時刻までを取得
			DateTime baseDateTime = startTime.LocalTime;
			DateTime targetDateTime = endTime.LocalTime;

			if (targetDateTime.CompareTo(baseDateTime) < 0)
			{
				throw new ArgumentException("開始日付、終了日付が不正");
			}

			// Worked example: start 13:30:00, end 14:45:20, FTPDownloadTime 30. diffMinute is 75,
			// lastFileTime is "75" plus "20" = "7520", and modCount is 75 / 30 = 2.
			TimeSpan diffTime = targetDateTime - baseDateTime;
			int diffMinute = (int)diffTime.TotalMinutes;
			string lastFileTime = diffMinute.ToString() + diffTime.Seconds.ToString("00");
			// ダウンロード間隔
			int interval = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
			if (interval < 1 || interval > 30)
			{
				// 不正値の時は30分とする
				interval = 30;
			}
			int modCount = diffMinute / interval;
			this._maxDownLoadTime = interval.ToString("00") + "00";

			// 構成部品：「装置名_チャンネル番号_開始日時(yyMMddHHmmss)_差分時間」
			for (int chIndex = 0; chIndex < chNo.Length; chIndex++)
			{
				// i runs from 0 to modCount, giving modCount full windows plus one tail; in the
				// example the starts are 13:30:00, 14:00:00 and 14:30:00.
				for (int i = 0; i <= modCount; i++)
				{
					string startTimeString = baseDateTime.AddMinutes(interval * i).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
					string diffTimeString;
					// The tail length is lastFileTime minus the full windows in the same form:
					// 7520 - 2 * 30 * 100 = 1520, i.e. 15 min 20 s. A 60-minute range gives 6000 -
					// 6000 = 0 and no tail. A 125 min 20 s range gives 12520 - 12000 = "0520".
					if (i == modCount)
					{
						// 末尾の場合
						diffTimeString = (int.Parse(lastFileTime) - (modCount * interval * 100)).ToString("0000");

					}
					else
					{
						diffTimeString = this._maxDownLoadTime;
					}
					if (!diffTimeString.Equals("0000"))
					{
                        downloadFileNameList.Add(this._equipment.HostName + "_" + chNo[chIndex].ToString("00") + "_" +
							startTimeString + "_" + diffTimeString + ImageFileExtension);
						// With audioCheck each window yields its .n3r name directly followed by
						// the matching .n3a name.
						if (audioCheck)
						{
                            downloadFileNameList.Add(this._equipment.HostName + "_" + chNo[chIndex].ToString("00") + "_" +
								startTimeString + "_" + diffTimeString + AudioFileExtension);
						}
					}
				}
			}
			// The result holds channels times windows names, doubled when audio is requested.
			return downloadFileNameList;
		}
        #endregion

		#region 存在確認

		/// <summary>
		/// ダウンロード対象の転送対象ファイルと存在ファイルの比較
		/// </summary>
		/// <param name="downloadFileNameList">ダウンロード対象の転送対象ファイル</param>
		/// <param name="path">ファイルのパス</param>
		/// <param name="sdCheck">適用</param>
		/// <returns>存在有無</returns>
		public int CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
		{
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.CheckFileNameinFolder()");
            // The result is 1 as soon as any listed name is found, 0 when none is, and -1 when the
            // lookup throws; a null list or an empty path throws instead.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path)) 
            {
                throw new ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }

			try
			{
                // 指定フォルダに存在するファイルを取得
                string[] existFileName = Directory.GetFiles(path);

                foreach (string strFileName in downloadFileNameList)
                {
                    // MultiDownloadFolder is read for each name; when non-zero, each file is
                    // looked up in its own subfolder instead of in the listing of path.
                    if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") != 0)
                    {
                        // Three LastIndexOf steps find the third underscore from the end. For
                        // "HOST_01_071112133000_1000.n3r" the subfolder is "HOST" and the local
                        // name is "01_071112133000_1000.n3r", which matches where
                        // StartDownloadFiles saves the file.
                        int tileindex = strFileName.LastIndexOf("_");
                        tileindex = strFileName.LastIndexOf("_", tileindex - 1);
                        tileindex = strFileName.LastIndexOf("_", tileindex - 1);
                        string subFolderName = tileindex > 0 ? strFileName.Substring(0, tileindex) : this._equipment.HostName;
                        string localName = tileindex > 0 ? strFileName.Substring(tileindex + 1) : strFileName;
                        // With sdCheck the _SD marker goes before the extension, the same way
                        // StartDownloadFiles adds it to saved names.
                        if (sdCheck)
                        {
                            localName = localName.Insert(localName.LastIndexOf("."), FilteringSD);
                        }
                        if (File.Exists(path + "/" + subFolderName + "/" + localName))
                        {
                            return 1;
                        }
                        continue;
                    }
                    // Flat mode compares bare file names against the listing taken once above; the
                    // comparison is ordinal and case-sensitive.
                    foreach (string strTemp in existFileName)
                    {
						string checkName = strFileName;						
						if (sdCheck)
						{
						    checkName = strFileName.Insert(strFileName.LastIndexOf("."), FilteringSD);
						}
                        if (Path.GetFileName(strTemp).Equals(checkName))
                        {
                            // 転送対象のファイルと存在したものが同じだったとき
                            // すでに存在したという結果を返す
                            return 1;
                        }
                    }
                }
			}
			catch (System.Exception ex)
			{
                // -1 also covers a missing or unreadable path, since Directory.GetFiles runs
                // inside this try.
                APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponent.CheckFileNameinFolder() exception=" + ex.ToString()); 
                // 例外が発生した場合、存在確認エラーを返す
                return -1;
			}

            // 転送対象のファイルと存在したものが一致しなかったので、
            // 存在はしていないという結果を返す
            return 0;
		}

		#endregion

		#region ダウンロード

		/// <summary>
		/// ダウンロード開始
		/// </summary>
		public void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
		{
			APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.StartDownloadFiles()");

            if (downloadFileNameList == null || string.IsNullOrEmpty(path)) 
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

			// Without sdCheck, the remote name gets DownloadFiltering before its extension and the
			// saved name gets nothing; with sdCheck, the remote name gets DownloadFilteringSD and
			// the saved name gets _SD.
			string downloadFiltering = DownloadFiltering;
			string downloadFilename = string.Empty;
			if (sdCheck)
			{
				downloadFiltering = DownloadFilteringSD;
				downloadFilename = FilteringSD;
			}
			// ダウンロード開始前にFTPステータスのアクションを呼ぶ
			this.SendFtpOnCgi();

			// The two arrays are filled in step, so index i of each refers to the same file.
			string [] saveFileName = new string[downloadFileNameList.Count];
			string [] downloadFileName = new string[downloadFileNameList.Count];
			int count = 0;

			// Only the last file's subfolder survives the loop and is passed to the thread, which
			// puts it in every event; it stays null when MultiDownloadFolder is 0.
			string subFolder = null;


			foreach (string filename in downloadFileNameList)
			{
				string hostName = "";
				// hostName ends up as the part after the third underscore from the end, e.g.
				// "01_071112133000_1000.n3r" from "HOST_01_071112133000_1000.n3r", or as the whole
				// name when there is no such underscore.
				int tileindex = filename.LastIndexOf("_");
                tileindex = filename.LastIndexOf("_", tileindex - 1);
                tileindex = filename.LastIndexOf("_", tileindex - 1);
                if (tileindex > 0)
                {
                    hostName = filename.Substring(tileindex + 1);
                }
                else
                {
                    hostName = filename;
                }
				// Flat mode saves under path with the full list name, e.g.
				// path/HOST_01_071112133000_1000_SD.n3r.tmp with sdCheck; the .tmp suffix is
				// removed on success.
				if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 0)
				{
					// 保存先は、”保存先フォルダ”＋”装置情報+チャンネル番号+開始日時+差分時間”＋拡張子（N3R、N3A）＋.tmp
					saveFileName[count] = path + "/" + filename.Insert(filename.LastIndexOf("."), downloadFilename) + EndFileName;
				}
				else
				{
					if (tileindex > 0)
					{
						subFolder = filename.Substring(0, tileindex);
					}
					else
					{
						subFolder = this._equipment.HostName;
					}
					// The subfolder is created here so the worker can open files in it.
					if (!Directory.Exists(path + "/" + subFolder))
					{
						Directory.CreateDirectory(path + "/" + subFolder);
					}
					saveFileName[count] = path + "/" + subFolder + "/" + hostName.Insert(hostName.LastIndexOf("."), downloadFilename) + EndFileName;
				}
				if (!this._equipment.ProxySetting)
				{
					downloadFileName[count] = "ftp://" + this._equipment.HostName + ":" + this._equipment.FtpPort + DownloadDirectoryName + hostName.Insert(hostName.LastIndexOf("."), downloadFiltering);
				}
				else
				{
					downloadFileName[count] = "ftp://" + this._equipment.HostName + ":" + this._equipment.FtpPort + "/user/ND200/MASTER_DATA/" + hostName.Insert(hostName.LastIndexOf("."), downloadFiltering);
				}
				count++;
			}

            // BeginInvoke returns at once and FtpDownloadThread runs asynchronously; its result is
            // kept so StopDownloadFiles can wait for it. No value comes back from this method, so
            // progress is seen only through events.
            FTPConnectionDelegate FtpEx = new FTPConnectionDelegate(FtpDownloadThread);
            _asynResult = FtpEx.BeginInvoke(saveFileName, subFolder, downloadFileName, this._equipment, path, viewerCheck, null, null);
		}
		#endregion

		#region ダウンロード（同期執行）

		/// <summary>
		/// ダウンロード開始
		/// </summary>
		/// <returns>正常時0、エラー時1、中止時-1を返す</returns>
		public int SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
		{
			APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.StartDownloadFiles()");

            if (downloadFileNameList == null || string.IsNullOrEmpty(path)) 
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

			string downloadFiltering = DownloadFiltering;
			string downloadFilename = string.Empty;
			int ret = 0;

			// SDフィルタリングを行うかどうか
			if (sdCheck)
			{
				downloadFiltering = DownloadFilteringSD;
				downloadFilename = FilteringSD;
			}

			// ダウンロード開始前にFTPステータスのアクションを呼ぶ
            this.SendFtpOnCgi();

			// Unlike StartDownloadFiles, every file is saved directly under path with no
			// subfolders, whatever MultiDownloadFolder says.
			string [] saveFileName = new string[downloadFileNameList.Count];
			string [] downloadFileName = new string[downloadFileNameList.Count];

			int count = 0;
			// ダウンロードファイル名称作成
			foreach (string filename in downloadFileNameList)
			{
                // 保存先は、”保存先フォルダ”＋”装置情報+チャンネル番号+開始日時+差分時間”＋拡張子（N3R、N3A）＋.tmp
                saveFileName[count] = path + "/" + filename.Insert(filename.LastIndexOf("."), downloadFilename) + EndFileName;

				string hostName = "";

				int tileindex = filename.LastIndexOf("_");
                tileindex = filename.LastIndexOf("_", tileindex - 1);
                tileindex = filename.LastIndexOf("_", tileindex - 1);
                if (tileindex > 0)
                {
                    hostName = filename.Substring(tileindex + 1);
                }
                else
                {
                    hostName = filename;
                }

				if (!this._equipment.ProxySetting)
				{
					downloadFileName[count] = "ftp://" + this._equipment.HostName + ":" + this._equipment.FtpPort + DownloadDirectoryName + hostName.Insert(hostName.LastIndexOf("."), downloadFiltering);
				}
				else
				{
					downloadFileName[count] = "ftp://" + this._equipment.HostName + ":" + this._equipment.FtpPort + "/user/ND200/MASTER_DATA/" + hostName.Insert(hostName.LastIndexOf("."), downloadFiltering);
				}
				count++;
			}

			// rcvFileSize, getStatus and retryFlg persist across files, so a file that ended in
			// Error makes the next file's first attempt call SendFtpOnCgi as well.
			long rcvFileSize = 0;
			DownloadStatus getStatus = DownloadStatus.Error;
			bool retryFlg = false;

			// リトライ実施時にシステムログが複数回出力されないよう出力済みログ一覧を作る。
			List<string> outputList = new List<string>();

			try
			{

				// ret starts at 0 and becomes 1 for any file that ends badly, while the loop
				// carries on with the next file; a stop returns -1 at once, and an unexpected
				// non-web exception returns 1 at once.
				for (int count2 = 0; count2 < downloadFileName.Length; count2++)
				{
					// stop のフラグを見てストップしたときは中止
					if (this._stopFlg == true)
					{
                        return -1;
					}
					// tmp is the saved name without folder and without .tmp, and is used only in
					// log lines here.
					string tmp = saveFileName[count2].Substring(saveFileName[count2].LastIndexOf("/") + 1, saveFileName[count2].LastIndexOf(".") - (saveFileName[count2].LastIndexOf("/") + 1));

					APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ダウンロード開始：" + tmp);

					FileStream writeStream = null;
					// retryCount runs from 0 up to the maximum, so a maximum of 3 gives four
					// attempts; a break ends the attempts for this file.
					for (int retryCount = 0; retryCount <= this._ftpDownloadMaxRetryCount; retryCount++)
					{
						try
						{
							// stop のフラグを見てストップしたときは中止
							if (this._stopFlg == true)
							{
								return -1;
							}
							// After a network error on the previous attempt, the device CGI is
							// called again before reconnecting.
							if (retryFlg && getStatus == DownloadStatus.Error)
							{
								this.SendFtpOnCgi();
							}
							FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(downloadFileName[count2]);
							//接続方式PASSIVE or ACTIVE
							reqFTP.UsePassive = this._equipment.FtpActionMode;
							// The synchronous path uses the N3N timeout, not _ftpTimeout, for the
							// request, reads and writes.
							reqFTP.ReadWriteTimeout = this._ftpN3nTimeout;
							reqFTP.Timeout = this._ftpN3nTimeout;
							// With KeepAlive false the connection is closed after each request, so
							// every attempt logs in afresh.
							reqFTP.KeepAlive = false;
							if (this._equipment.ProxySetting)
							{
								reqFTP.Proxy = new WebProxy(this._equipment.ProxyName, this._equipment.ProxyPort);
							}
							else
							{
								reqFTP.Proxy = null;
							}
							System.Net.ICredentials credentials = new System.Net.NetworkCredential(this._equipment.FtpUserName, this._equipment.FtpPassword);
							reqFTP.Credentials = credentials;
							//ファイルを受信する
							reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;

							using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
							{
								using (Stream responseStream = response.GetResponseStream())
								{
									//ストリームはバイナリモードで開かれます
									writeStream = new FileStream(saveFileName[count2], FileMode.Create);
									responseStream.ReadTimeout = this._ftpN3nTimeout;
									const int bufferSize = 1024;
									byte[] buffer = new byte[bufferSize];
									// readSize starts at the buffer size only so the loop is
									// entered. Each pass reads up to 1024 bytes and writes what it
									// got, ending after a read of 0. The stop flag is checked
									// before every chunk; a stop aborts the request, closes and
									// deletes the .tmp file and returns -1.
									int readSize = buffer.Length;
									//ファイルを読込み、保存する
									while (readSize != 0)
									{
										//ファイル書込み中に、stop のフラグを見て、ストップしたときはダウンロード中であったものも削除する
										if (this._stopFlg == true)
										{
											reqFTP.Abort();
											if (writeStream != null)
											{
												writeStream.Close();

												DeleteFile(saveFileName[count2]);
											}
											//戻り値を中止側に変更
											return -1;
									
										}
										readSize = responseStream.Read(buffer, 0, buffer.Length);
										//ストリームに出力する
										writeStream.Write(buffer, 0, readSize);
									}
									// Length is taken before Close, because a closed FileStream
									// can no longer report it.
									rcvFileSize = writeStream.Length;
									if (writeStream != null)
									{
										writeStream.Close();
									}
								}
							}

							// Removing .tmp and then taking from the last dot turns "x.n3r.tmp"
							// into ".n3r"; the comparisons below are case-sensitive against the
							// lowercase constants.
							string extensionCheck = saveFileName[count2].Substring(0, saveFileName[count2].LastIndexOf("."));
							extensionCheck = extensionCheck.Substring(extensionCheck.LastIndexOf("."));
							// 拡張子N3R、N3Aでサイズが2kb以下の場合
							if ((extensionCheck == ImageFileExtension || extensionCheck == AudioFileExtension)
								&& rcvFileSize <= MinimumFileSize)
							{
								// Video or audio of 2048 bytes or less, or an empty info file,
								// becomes MonitorDataoUmi: the temp file is deleted and no retry
								// follows.
								getStatus = DownloadStatus.MonitorDataoUmi;
								File.Delete(saveFileName[count2]);

								break;
							}
							else if (extensionCheck == ImageInfoExtension && rcvFileSize <= 0)
							{
								getStatus = DownloadStatus.MonitorDataoUmi;
								File.Delete(saveFileName[count2]);

								break;
							}

							// Information files go through the printable-text check; video and audio
							// files are binary. A failure deletes it and retries after 2 s.
							if (extensionCheck != ImageInfoExtension || this.x3nFileDataCheck(saveFileName[count2]))
							{
								// File.Move throws when the target exists, so an earlier copy is
								// deleted first and the status becomes OverWritten.
								getStatus = DownloadStatus.NormalEnded;
							
								if (File.Exists(saveFileName[count2].Substring(0, saveFileName[count2].LastIndexOf("."))))
								{
									APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ダウンロードファイル上書き：" + tmp);
									getStatus = DownloadStatus.OverWritten;
									File.Delete(saveFileName[count2].Substring(0, saveFileName[count2].LastIndexOf(".")));
								}
								File.Move(saveFileName[count2], saveFileName[count2].Substring(0, saveFileName[count2].LastIndexOf(".")));

								// Clearing retryFlg keeps the next file from calling the CGI on
								// its first attempt.
								retryFlg = false;
								break;
							}
							else
							{
								// An info file that failed the text check falls through to the
								// retry wait below with status N3DataoUmi.
								getStatus = DownloadStatus.N3DataoUmi;
								File.Delete(saveFileName[count2]);
							}
						}
						catch (WebException we)
						{
							APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 WebException ダウンロードエラー：" + we);
							// ファイルが残ると削除できないのでCloseする。
							if (writeStream != null)
							{
								try
								{
									writeStream.Close();
								}
								catch (IOException ie)
								{
									APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 WebException中のIOException ダウンロードエラー：" + ie);
								}
							}
							// 保存すべきシステムログのメッセージIDを格納
							string outputLogId = string.Empty;

							// FTP reply codes map to system log ids: 530 to the login id, 531 and
							// 551 both to the over-logins id, and any other code to the others id
							// with the code appended, e.g. ".../[550]". Failures that are not
							// protocol errors, such as timeouts, use the connect id.
							if (we.Status == WebExceptionStatus.ProtocolError)
							{
								switch ((int)((FtpWebResponse)we.Response).StatusCode)
								{
									case 530:
										outputLogId = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
										break;

									case 531:
										// 多重ログイン
										outputLogId = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
										break;

									case 551:
										// 多重GET
										outputLogId = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
										break;

									default:
										outputLogId = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", (int)((FtpWebResponse)we.Response).StatusCode);
										break;
								}
								APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.FtpDownloadThread() ProtocolError Status Code :" 
									+ (int)((FtpWebResponse)we.Response).StatusCode);
								APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.FtpDownloadThread() ProtocolError Status Description :" 
									+ ((FtpWebResponse)we.Response).StatusDescription);

							}
							else
							{
								outputLogId = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
								APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.FtpDownloadThread() ProtocolError以外 e.Status=" + we.Status.ToString());
							}

							// リトライ実施時にシステムログが複数回出力されないよう出力済みログと比較する。
							if (!string.IsNullOrEmpty(outputLogId))
							{
								// Each id is written at most once per call; outputList spans all
								// files, so a later file that fails the same way adds no new
								// system log.
								bool isLogOutput = false;
								for (int logIndex = 0; logIndex < outputList.Count;logIndex++ )
								{
									if (outputLogId == outputList[logIndex])
									{
										isLogOutput = true;
										break;
									}
								}
								if (!isLogOutput)
								{
									// システムログ出力
									if (this._equipment.FtpUserName != null && this._equipment.FtpUserName != "")
									{
										// The system log is written only when an FTP user name is
										// set; otherwise an error line goes to the application
										// log, and the id is marked as done either way.
										ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLogExt(outputLogId, _equipment.EquipmentId, 0, _equipment.FtpUserName);
									}
									else
									{
										APLog.Print("Nd300", APLog.LogLevel.ERROR_, string.Format("システムログ 出力エラー logId = {0}", outputLogId));
									}
									outputList.Add(outputLogId);
								}
							}

							// Error together with retryFlg makes the next attempt call
							// SendFtpOnCgi first.
							getStatus = DownloadStatus.Error;
							retryFlg = true;
						}
						catch (Exception e)
						{
							// Any non-web exception ends the whole call with 1, and the remaining
							// files are not tried.
							APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 Exception ダウンロードエラー：" + e);
							if (writeStream != null)
							{
								try
								{
									writeStream.Close();
								}
								catch (IOException ie)
								{
									APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 Exception中のIOException ダウンロードエラー：" + ie);
								}
							}
							getStatus = DownloadStatus.Error;
					
							// 戻り値を設定してここで返す
							return 1;
						}
						// stop のフラグを見てストップしたときはダウンロード中であったものも削除
						if (this._stopFlg == true)
						{
							// Reached only after a failed attempt; a stop at this point deletes
							// any leftover .tmp file and returns -1.
							DeleteFile(saveFileName[count2]);
							// 戻り値を設定してここで返す
							return -1;
						}

						APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ダウンロード失敗リトライ");
						// There is no wait after the last attempt. A data-check failure retries
						// after 2 s, and any other failure after _collectRetryInterval seconds.
						if (retryCount < this._ftpDownloadMaxRetryCount)
						{
							if (getStatus == DownloadStatus.N3DataoUmi)
							{
								Thread.Sleep(2000);
							}
							else
							{
								Thread.Sleep(this._collectRetryInterval * 1000);
							}
						}
					}

					// 戻り値に設定する値を判定
					if (getStatus == DownloadStatus.Error)
					{
						// Error and N3DataoUmi both leave ret at 1, the latter through the default
						// case; NormalEnded, OverWritten and MonitorDataoUmi leave it as it was.
						ret = 1;
					}

					switch (getStatus)
					{
						case DownloadStatus.NormalEnded:
						{
							break;
						}
						case DownloadStatus.MonitorDataoUmi:
						{
							break;
						}
						case DownloadStatus.OverWritten:
						{
							break;
						}
						default:
						{
							ret = 1;
							break;
						}

					}
					// 最後にBuffの开放
					if (writeStream != null)
					{
						// writeStream is non-null once any attempt opened it, even after success;
						// closing a closed stream does nothing, and DeleteFile removes only a .tmp
						// file still on disk, which after a successful rename no longer exists.
						writeStream.Close();
						writeStream.Dispose();
						writeStream = null;
						DeleteFile(saveFileName[count2]);

					}
					APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponent ダウンロード終了：" + tmp);
					// _getN3nSplitInterval milliseconds pass after each file before the next
					// request.
					Thread.Sleep(_getN3nSplitInterval);
				}
			}
			catch (Exception ex)
			{
				// Exceptions that escape the loop go to ExceptionManager; if that call returns,
				// ret is returned as it stood.
				ExceptionManager.Instance.ThrowException(ex);
			}
			return ret;
		}
		#endregion

        #region ダウンロード停止

        /// <summary>
        /// ダウンロードを中止します。
        /// </summary>
        public void StopDownloadFiles()
        {
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.StopDownloadFiles()");
            // Sets the flag polled by the background loop and then blocks until that run returns;
            // the wait covers whatever request, 1 KB read or one-second retry pause is in
            // progress.
            this._stopFlg = true;
            // With no run ever started nothing is awaited; a finished run's handle is already
            // signalled, so WaitOne returns at once.
            if (this._asynResult != null)
            {
                this._asynResult.AsyncWaitHandle.WaitOne();
            }
        }
        #endregion

        #region ダウンロード停止（同期執行）

        /// <summary>
        /// ダウンロードを中止します。
        /// </summary>
        public void SvStopDownloadFiles()
        {
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.StopDownloadFiles()");
            // Only raises the flag; SvStartDownloadFiles notices it at its next check and returns
            // -1 on its caller's thread.
            this._stopFlg = true;
        }

        #endregion

        #region ダウンロードThread

        /// <summary>
        /// 実際の FTPダウンロード処理を行います
        /// </summary>
		private void FtpDownloadThread(string[] saveFileName, string subFolder, string[] downloadFileName, Nd300Component equipment, string path, bool viewerCheck)
		{
			APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.FtpDownloadThread()");
            long rcvFileSize = 0;
            DownloadStatus getStatus = DownloadStatus.Error;
			bool retryFlg = false;
			// Stays NoCopy unless viewerCheck is set; a failed copy is logged and reported as NG
			// in the final event, and the downloads still go ahead.
			ViewerCopyResult viewerCopyResult	= ViewerCopyResult.NoCopy;
			// リトライ実施時にシステムログが複数回出力されないよう出力済みログ一覧を作る。
			List<string> outputList = new List<string>();

			#region viewerコピー
			if (viewerCheck)
			{
				try
				{
					string s = path + ViewerName;
					// Copies the viewer installer from the assembly folder into path, replacing
					// any copy already there.
					File.Copy(ConstantManager.GetAssemblyPath() + ViewerName, s, true);
					viewerCopyResult = ViewerCopyResult.OK;
				}
				catch (Exception ex)
				{
					APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 n3vsetupCopyエラー：" + ex);
					viewerCopyResult = ViewerCopyResult.NG;
				}
			}
			#endregion

			try
			{
				// Per file there is a Getting event, up to max plus one attempts, then an event
				// with the final status; status and retryFlg carry over to the next file as in the
				// synchronous path.
				for (int count2 = 0; count2 < downloadFileName.Length; count2++)
				{
					// stop のフラグを見てストップしたときは中止
					if (this._stopFlg == true)
					{
						return;
					}
					string tmp = saveFileName[count2].Substring(saveFileName[count2].LastIndexOf("/") + 1, saveFileName[count2].LastIndexOf(".") - (saveFileName[count2].LastIndexOf("/") + 1));

					// Each event carries the file's base name, the single subfolder passed in, and
					// the total file count.
					FtpDownloadEvent(new DownloadEventArgs(tmp, subFolder, DownloadStatus.Getting, downloadFileName.Length));

					APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ダウンロード開始：" + tmp);

					FileStream writeStream = null;
					for (int retryCount = 0; retryCount <= this._ftpDownloadMaxRetryCount; retryCount++)
					{
						try
						{
							// stop のフラグを見てストップしたときは中止
							if (this._stopFlg == true)
							{
								return;
							}
							if (retryFlg && getStatus == DownloadStatus.Error)
							{
								this.SendFtpOnCgi();
							}
							FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(downloadFileName[count2]);
							//接続方式PASSIVE or ACTIVE
							reqFTP.UsePassive = equipment.FtpActionMode;
							// Background transfers use _ftpTimeout rather than the N3N timeout.
							reqFTP.ReadWriteTimeout = this._ftpTimeout;
							reqFTP.Timeout = this._ftpTimeout;
							reqFTP.KeepAlive = false;
							if (equipment.ProxySetting)
							{
								reqFTP.Proxy = new WebProxy(equipment.ProxyName, equipment.ProxyPort);
							}
							else
							{
								reqFTP.Proxy = null;
							}
							System.Net.ICredentials credentials = new System.Net.NetworkCredential(this._equipment.FtpUserName, this._equipment.FtpPassword);
							reqFTP.Credentials = credentials;
							//ファイルを受信する
							reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;

							using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
							{
								using (Stream responseStream = response.GetResponseStream())
								{
									//ストリームはバイナリモードで開かれます
									writeStream = new FileStream(saveFileName[count2], FileMode.Create);
									responseStream.ReadTimeout = this._ftpTimeout;
									const int bufferSize = 1024;
									byte[] buffer = new byte[bufferSize];
									int readSize = buffer.Length;
									//ファイルを読込み、保存する
									while (readSize != 0)
									{
										//ファイル書込み中に、stop のフラグを見て、ストップしたときはダウンロード中であったものも削除する
										if (this._stopFlg == true)
										{
											// A stop during a file aborts the request, deletes the
											// partial .tmp file and returns with no further
											// events, neither per-file nor final.
											reqFTP.Abort();
											// 戻り値がエラーにならないように ここでダウンロードエラーのチェックを止める
											if (writeStream != null)
											{
												writeStream.Close();

												DeleteFile(saveFileName[count2]);
											}
											return;

										}
										readSize = responseStream.Read(buffer, 0, buffer.Length);
										//ストリームに出力する
										writeStream.Write(buffer, 0, readSize);
									}
									rcvFileSize = writeStream.Length;
									if (writeStream != null)
									{
										writeStream.Close();
									}
								}
							}

							string extensionCheck = saveFileName[count2].Substring(0, saveFileName[count2].LastIndexOf("."));
							extensionCheck = extensionCheck.Substring(extensionCheck.LastIndexOf("."));

							// 拡張子N3R、N3Aでサイズが2kb以下の場合
							if ((extensionCheck == ImageFileExtension || extensionCheck == AudioFileExtension)
								&& rcvFileSize <= MinimumFileSize)
							{
								getStatus = DownloadStatus.MonitorDataoUmi;
								File.Delete(saveFileName[count2]);

								break;
							}
							else if (extensionCheck == ImageInfoExtension && rcvFileSize <= 0)
							{
								getStatus = DownloadStatus.MonitorDataoUmi;
								File.Delete(saveFileName[count2]);

								break;
							}
							// No printable-text check runs on this path, so a non-empty info file
							// is accepted as received.
							getStatus = DownloadStatus.NormalEnded;

							if (File.Exists(saveFileName[count2].Substring(0, saveFileName[count2].LastIndexOf("."))))
							{
								APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ダウンロードファイル上書き：" + tmp);
								getStatus = DownloadStatus.OverWritten;
								File.Delete(saveFileName[count2].Substring(0, saveFileName[count2].LastIndexOf(".")));
							}
							File.Move(saveFileName[count2], saveFileName[count2].Substring(0, saveFileName[count2].LastIndexOf(".")));

							retryFlg = false;
							break;

						}
						catch (WebException we)
						{

							APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 WebException ダウンロードエラー：" + we);
							// ファイルが残ると削除できないのでCloseする。
							if (writeStream != null)
							{
								try
								{
									writeStream.Close();
								}
								catch (IOException ie)
								{
									APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 WebException中のIOException ダウンロードエラー：" + ie);
								}
							}
							// 保存すべきシステムログのメッセージIDを格納
							string outputLogId = string.Empty;

							// Same reply-code mapping and once-per-id system logging as
							// SvStartDownloadFiles, with outputList spanning all files of this
							// run.
							if (we.Status == WebExceptionStatus.ProtocolError)
							{
								switch ((int)((FtpWebResponse)we.Response).StatusCode)
								{
									case 530:
										outputLogId = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
										break;

									case 531:
										// 多重ログイン
										outputLogId = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
										break;

									case 551:
										// 多重GET
										outputLogId = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
										break;

									default:
										outputLogId = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", (int)((FtpWebResponse)we.Response).StatusCode);
										break;
								}
								APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.FtpDownloadThread() ProtocolError Status Code :" 
									+ (int)((FtpWebResponse)we.Response).StatusCode);
								APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.FtpDownloadThread() ProtocolError Status Description :" 
									+ ((FtpWebResponse)we.Response).StatusDescription);
							}
							else
							{
								outputLogId = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
								APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.FtpDownloadThread() ProtocolError以外 e.Status=" + we.Status.ToString());
							}

							// リトライ実施時にシステムログが複数回出力されないよう出力済みログと比較する。
							if (!string.IsNullOrEmpty(outputLogId))
							{
								bool isLogOutput = false;
								for (int count = 0; count < outputList.Count;count++ )
								{
									if (outputLogId == outputList[count])
									{
										isLogOutput = true;
										break;
									}
								}
								if (!isLogOutput)
								{
									// システムログ出力
                                    if (equipment.FtpUserName != null && equipment.FtpUserName != "")
                                    {
                                        ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLogExt(outputLogId, equipment.EquipmentId, 0, equipment.FtpUserName);
                                    }
                                    else
                                    {
                                        APLog.Print("Nd300", APLog.LogLevel.ERROR_, string.Format("システムログ 出力エラー logId = {0}", outputLogId));
                                    }
									outputList.Add(outputLogId);
								}
							}

							getStatus = DownloadStatus.Error;
							retryFlg = true;
						}
						catch (IOException ex)
						{ //IOException

							// An IOException from the local write is taken as a full card, and the
							// file is not retried; one wrapping a socket or web error counts as a
							// network failure and is retried like a WebException.
							APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★IOException ダウンロードエラー：" + ex);
							getStatus = DownloadStatus.CardFull;
							bool networkError = ex.InnerException is System.Net.Sockets.SocketException || ex.InnerException is WebException;
							if (networkError)
							{
								getStatus = DownloadStatus.Error;
								retryFlg = true;
							}

							if (writeStream != null)
							{
								try
								{
									writeStream.Close();
								}
								catch (IOException)
								{
								}
							}
							// ダウンロードしたファイルを削除
							DeleteFile(saveFileName[count2]);

							// カードフルの場合はリトライしない
							if (!networkError)
							{
								break;
							}
						}
						catch (Exception e)
						{
							APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 Exception ダウンロードエラー：" + e);
							if (writeStream != null)
							{
								try
								{
									writeStream.Close();
								}
								catch (IOException ie)
								{
									APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 Exception中のIOException ダウンロードエラー：" + ie);
								}
							}
							getStatus = DownloadStatus.Error;

							// Any other exception ends only this file's attempts, with Error, and
							// the loop moves on to the next file.
							break;
						}
						// stop のフラグを見てストップしたときはダウンロード中であったものも削除
						if (this._stopFlg == true)
						{
							DeleteFile(saveFileName[count2]);
							return;
						}

						APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ダウンロード失敗リトライ");
						// Every failed attempt waits a fixed 1 s, including the last;
						// _collectRetryInterval plays no part here.
						Thread.Sleep(1000);
					}

					// 最後にBuffの开放
					if (writeStream != null)
					{
						writeStream.Close();
						writeStream.Dispose();
						writeStream = null;
						DeleteFile(saveFileName[count2]);

					}
					APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ダウンロード終了：" + tmp);

					// Sent for every file not cut short by a stop, with the last status from its
					// attempts, e.g. Error when all tries failed.
					FtpDownloadEvent(new DownloadEventArgs(tmp, subFolder, getStatus, downloadFileName.Length));

				}
				//stop のフラグを見てストップしたときはViewerのステータスは更新しない
				if (this._stopFlg == false)
				{
					// A stop between files returns early at the top of the loop, so this event
					// follows only a run in which every file was processed.
					FtpDownloadFinalEvent(new DownloadFinalEventArgs(viewerCopyResult));
				}

			}
			catch (Exception ex)
			{
				ExceptionManager.Instance.ThrowException(ex);
			}
		}

		#endregion

		#region CGI呼出し
	
		/// <summary>
		/// FTP GETを行う前にCGIを呼ぶ
		/// </summary>
		private void SendFtpOnCgi()
		{
			APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200.SendFtpOnCgi()");

			// A device whose health check result is UnConnected is not called; a WebException from
			// the CGI is logged and ignored, so the FTP attempt still goes ahead, while other
			// exceptions reach the caller.
			if (this._equipment.HealthCheckResult != HealthCheckStatus.UnConnected)
			{
				try
				{
					HttpConnection httpCon = new HttpConnection(this._equipment.HostName, 
																this._equipment.HttpPort, 
																this._equipment.ProxyName, 
																this._equipment.ProxyPort,
																this._equipment.ProxySetting, 
																this._equipment.SslFlag);
					// Uses the device's HTTP port, proxy and SSL settings, with the value from
					// CgiSender.GetRandomValue as the only argument.
					CgiSender.Instance.CallCgi(httpCon, "ND200_FTP_On_Cgi", new string[] { CgiSender.GetRandomValue });
				}
				catch (WebException e)
				{
					APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ex=" + e.ToString());
				}
			}
		}
		#endregion

		#region ファイル削除
	
		/// <summary>
		/// ファイル削除
		/// </summary>
		private static void DeleteFile(string deleteFileName)
		{
			// null、空文字でなければ実行する
			if (!string.IsNullOrEmpty(deleteFileName))
			{
				// A missing file is skipped and any delete error is only logged, so callers can
				// pass any path without guarding it.
				APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ダウンロードファイル削除：" + deleteFileName);
				try
				{
					if (File.Exists(deleteFileName))
					{
						File.Delete(deleteFileName);
					}
				}
				catch (Exception e)
				{
					APLog.Print("Nd300", APLog.LogLevel.DEBUG, "DownloadComponentNd200 ダウンロードファイル削除エラー：" + e); 
				}
			}
		}

		/// <summary>
		/// 取り込まれたファイルの1行に0x20〜126以外が含まれる場合は、データの途中で途切れている。
		/// リトライ対象とする。
		/// </summary>
		/// <param name="filePath">
		/// チェックするファイルのフルパス
		/// </param>
		/// <returns>
		/// ファイルエラーなしの場合　true
		/// ファイルエラーありの場合　false
		/// </returns>
		private bool x3nFileDataCheck(string filePath)
		{
			// Reads the file as Shift_JIS line by line and fails it on any character below 0x20 or
			// from 127 up. ReadLine drops CR and LF, so line breaks pass, but a tab or any
			// Japanese character, which decodes above 127, fails. For example, "CH01,1000" passes
			// and a line holding a NUL fails. A read error also returns false, which makes the
			// caller retry.
			bool retValue = true;

			try
			{
				System.IO.StreamReader sr = null;
				// シフトJIS
				sr = new System.IO.StreamReader(filePath, System.Text.Encoding.GetEncoding("Shift_JIS"));

				string line;
				char[] werCode;
				while ((line = sr.ReadLine()) != null)
				{
					werCode = line.ToCharArray();
					for (int counter = 0; counter < werCode.Length; counter++)
					{
						if (werCode[counter] < 0x20 || werCode[counter] >= 127)
						{
							retValue = false;
							break;
						}
					}
					if (!retValue)
					{
						break;
					}
				}
				sr.Close();
			}
			catch (Exception ex)
			{
				retValue = false;
				APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponent.FileDataCheck() ★Exception ex =" + ex.ToString());
			}

			return retValue;
		}
		#endregion

		#region IDisposable メンバ

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the hidden event control and sets it to null, so a second Dispose does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this._eventCtrl != null)
				{
					this._eventCtrl.Dispose();	// ExEvent用Control
				    this._eventCtrl = null;
				}
			}
		}

		#endregion
	}
}
