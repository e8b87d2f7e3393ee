/*
 * Downloads recorded video from the recorder behind an Asr500Component through the EvApi library
 * and reports progress to the thread that built this object. Callers first build file names with
 * GetDownloadFileNames or GetDownloadInfoFileNames, which split a time range into fixed-length
 * chunks per channel. StartDownloadFiles then turns each name into a local save path and a request
 * key, stores them in _saveFileName and _downloadFileName, and starts a worker thread running
 * DownloadThread. The worker issues one EvApi download per file and waits on _downloading, which
 * the EvApi status handler clears. The stop methods only set _stopFlg, which the worker checks
 * between steps.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Windows.Forms;
using System.Collections.Generic;

using CALRIVEX.Lib.EvApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
	/// <summary>
	/// ダウンロードを行うクラスです。
	/// </summary>
	public class DownloadComponent : IFtpDownload, ICommand, IDisposable
	{
		#region プライベート変数

		/// <summary>
		/// 非同期結果です。
		/// </summary>
		private IAsyncResult _asynResult;

		/// <summary>
		/// 装置です。
		/// </summary>
		private Asr500Component _equipment;

		/// <summary>
		/// ダウンロード中止フラグです。
		/// </summary>
		private bool _stopFlg;

		/// <summary>
		/// イベント制御用のコントロールです。
		/// </summary>
		private EventControl _eventCtrl;

		/// <summary>
		/// EvAPI コントロールです。
		/// </summary>
		private UserEvAPI _evAPI;
		/// <summary>
		/// Set true just before each EvApi download request and cleared by
		/// EvApiControl_DownloadStatusEvent when status 0 arrives. DownloadThread polls it, so it
		/// is written and read from different call paths, hence volatile.
		/// </summary>
		private volatile bool _downloading;
		/// <summary>
		/// 保存ファイル名です。
		/// </summary>
		private string[] _saveFileName;

		/// <summary>
		/// ダウンロードファイル名です。
		/// </summary>
		private string[] _downloadFileName;

		/// <summary>
		/// パスです。
		/// </summary>
		private string _path;

		/// <summary>
		/// Viewer指定フラグです。
		/// </summary>
		private bool _viewerCheck;

		/// <summary>
		/// 音声付き指定フラグです。
		/// </summary>
		private bool _audioCheck;

		/// <summary>
		/// ダウンロード単位時間です。
		/// </summary>
		private string _maxDownLoadTime = "1000";

		private const string EndFileName = ".tmp";
		/// <summary>
		/// Every generated name and every reported display name ends with this extension.
		/// </summary>
		private const string ImageFileExtension = ".avi";		//Ver1.1.3.0 対策２
		private const string AudioFileExtension = ".h3a";		//Ver1.1.3.0 対策２
		/// <summary>
		/// Inserted before the extension of each request key in StartDownloadFiles.
		/// DownloadThread's parser stops after the duration field, so these digits are not read
		/// back.
		/// </summary>
		private const string DownloadFiltering = "_00_00";
		private const string DownloadDirectoryName = "/MASTER_DATA/";
		private const string ViewerName = "/Viewer.exe";	// Ver1.1.2 9.2.2 ビューア機能プラス対応

		private const long MinimumFileSize = 2048;

		/// <summary>
		/// Format of the start and end times handed to UserEvAPI.Download, e.g. 2024/01/01
		/// 21:00:00.
		/// </summary>
		private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";
		#endregion

		#region パブリックメソッド
        public event EventHandler<DownloadEventArgs> DownloadEvent;
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

		/// <summary>
		/// ダウンロード用クラスのコンストラクタです。
		/// </summary>
		/// <param name="equipment">機器管理クラス</param>
		public DownloadComponent(IEquipment equipment)
		{
			// The cast throws InvalidCastException for a non-null equipment of another type. A
			// null equipment leaves the EvApi connection settings unset.
			_equipment = (Asr500Component)equipment;
			// Created here so its window handle belongs to the constructing thread; all download
			// events are later marshalled to that thread through it.
			_eventCtrl = new EventControl();
			_evAPI = new UserEvAPI();
			_evAPI.evDownloadStatus += new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(this.EvApiControl_DownloadStatusEvent);
			_evAPI.DownloadStatusEnable = 1;// enable back ground thread.
			if (_equipment != null)
			{
					_evAPI.IPAddr = _equipment.HostName;
					_evAPI.Port = (ushort)_equipment.HttpPort;
					_evAPI.UserName = _equipment.UserName;
					// The equipment keeps the password encoded; it is decoded only when handed to
					// EvApi.
					_evAPI.Password = SecureStringConverter.Decode(_equipment.Password);
			}
		}


		/// <summary>
		/// FTPイベントです。またスレッドセーフを考慮した非同期イベントです。
		/// </summary>
		/// <param name="downloadEventArgs">ダウンロードファイル名が入っています。</param>
		private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
		{
			// Runs on the control's thread via BeginInvoke. With no subscriber the event is
			// dropped.
			if (DownloadEvent != null)
			{
				DownloadEvent(this, downloadEventArgs);
			}
		}

		private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
		{
			if (DownloadFinalEvent != null)
			{
				DownloadFinalEvent(this, downloadFinalEventArgs);
			}
		}

        // IFtpDownload is called without the certificate error (timeline service 018).
        Collection<string> IFtpDownload.GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir, EXTENSION extension)
        {
            int certificateError;
            return GetDownloadInfoFileNames(chNo, startTime, endTime, dir, extension, out certificateError);
        }

		/// <summary>
		/// FTPイベントです。
		/// </summary>
		/// <param name="downloadEventArgs">ダウンロードファイル名が入っています。</param>
		private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
		{
			// FTPイベントを非同期実行し、メインスレッドに通知します。
			_eventCtrl.BeginInvoke(new AsyncDownloadEvent(AsyncFtpDownloadEvent), new object[] { downloadEventArgs });
		}

		/// <summary>
		/// BeginInvoke returns at once, so the worker never waits for the UI handlers to finish.
		/// </summary>
		private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
		{
			// FTPイベントを非同期実行し、メインスレッドに通知します。
			_eventCtrl.BeginInvoke(new AsyncDownloadFinalEvent(AsyncFtpDownloadFinalEvent), new object[] { downloadFinalEventArgs });
		}

		/// <summary>
		/// Same chunking and name layout as GetDownloadFileNames, but any failure after the null
		/// checks is logged and the names built so far are returned. An end before the start
		/// therefore yields an empty collection instead of an exception. certificateError is always
		/// 0.
		/// </summary>
		public Collection<string> GetDownloadInfoFileNames(int[] chNo,
											AsDateTime startTime, AsDateTime endTime, 
											int dir, EXTENSION extension, out int certificateError)
		{
            APLog.Print(
                "Asr500",
                APLog.LogLevel.Debug,
                "DownloadComponent.GetDownloadFileNames()");

            // Clears a stop request left from an earlier run; otherwise the next worker would stop
            // before its first file.
            this._stopFlg = false;

			// 認証エラー確認
			certificateError = 0;

            Collection<string> downloadFileNames = new Collection<string>();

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
            try
            {
			    DateTime st = startTime.LocalTime;
			    DateTime et = endTime.LocalTime;
			    if (et.CompareTo(st) < 0) // 2011/08/18 et > st を比較コードに修正
			    {
				    throw new ArgumentException("開始日付、終了日付が不正");
			    }
                TimeSpan timeSpan = et - st;
                int tMin =  (int)timeSpan.TotalMinutes;
                string tMinSec = tMin.ToString() + timeSpan.Seconds.ToString("00");
                int maxDownLoadMin = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
                if (maxDownLoadMin < 1 || maxDownLoadMin > 60)
                {
                    maxDownLoadMin = 10;
                }
                int generate = (tMin / maxDownLoadMin);
                _maxDownLoadTime = maxDownLoadMin.ToString("00") + "00";

                for (int i = 0; i < chNo.Length; i++)
			    {
                    for (int j = 0; j <= generate; j++)
					{
						string timeStart = st.AddMinutes(maxDownLoadMin * j).ToString("yyMMddHHmmss");

						string timeEnd;
                        if (j == generate)
						{
							timeEnd = (int.Parse(tMinSec) - ((generate) * maxDownLoadMin * 100)).ToString("0000");
						}
						else
						{
							timeEnd = _maxDownLoadTime;
						}
						if (timeEnd.Equals("0000"))
						{
							continue;
						}
						downloadFileNames.Add(_equipment.HostName + "_" + chNo[i].ToString("00")
										  + "_" + timeStart + "_" + timeEnd + ImageFileExtension);			//Ver1.1.3.0 対策２
					}
				}
            }
            catch (Exception ex)
            {
                APLog.Print(
                    "Asr500",
                    APLog.LogLevel.Debug,
                    "DownLoadComponent.GetDownloadInfoFileNames() Exception ex=" + ex);
            }
            return downloadFileNames;
		}

		/// <summary>
		/// ダウンロードファイル名(一覧)を取得します。
		/// </summary>
		/// <param name="chNo">CH番号</param>
		/// <param name="startTime">開始日付</param>
		/// <param name="endTime">終了日付</param>
		/// <param name="audioCheck">音声付き指定フラグ</param>
		/// <param name="extension">拡張子</param>
		/// <returns>ダウンロードファイル名(一覧)</returns>
		public Collection<string> GetDownloadFileNames(int[] chNo,
														AsDateTime startTime, AsDateTime endTime,
														bool audioCheck, EXTENSION extension)
		{
            APLog.Print(
                "Asr500",
                APLog.LogLevel.Debug,
                "DownloadComponent.GetDownloadFileNames()");

			this._stopFlg = false;

            Collection<string> downloadFileNames = new Collection<string>();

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

			DateTime st = startTime.LocalTime;
			DateTime et = endTime.LocalTime;
			if (et.CompareTo(st) < 0) // 2011/08/18 et > st を比較コードに修正
			{
				throw new ArgumentException("開始日付、終了日付が不正");
			}

			//1.1.0.0:FTPダウンロード、想定以上の長いダウンロード時間がかかる対応
			TimeSpan timeSpan = et - st;
			int tMin = (int)timeSpan.TotalMinutes;
			// Packs the range as minutes followed by two-digit seconds, e.g. 25 min 30 s gives
			// "2530".
			string tMinSec = tMin.ToString() + timeSpan.Seconds.ToString("00");

			// FTPDownloadTime is the chunk length in minutes; values outside 1 to 60 fall back to
			// 10.
			int maxDownLoadMin = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
			if (maxDownLoadMin < 1 || maxDownLoadMin > 60)
			{
				maxDownLoadMin = 10;
			}

			// Chunks run from 0 to generate inclusive: with 25 min 30 s and 10-minute chunks
			// generate is 2, giving three files starting at +0, +10 and +20 minutes.
			int generate = (tMin / maxDownLoadMin);		// 括りの分割数を maxDownLoadMin で再計算
			// Full chunk duration in MMSS form, e.g. 10 minutes gives "1000"; every chunk except
			// the last uses it.
			_maxDownLoadTime = maxDownLoadMin.ToString("00") + "00";



			for (int i = 0; i < chNo.Length; i++)
			{
                for (int j = 0; j <= generate; j++) // 2011/11/11 最後のファイルがダウンロードされなかったのでＮＧ
				{
					string timeStart = st.AddMinutes(maxDownLoadMin * j).ToString("yyMMddHHmmss");

					// 1.1.0.0 分割数により、時間を計算
					string timeEnd;
                    if (j == generate)
					{
						// Remaining MMSS for the last chunk, e.g. 2530 - 2*10*100 = 530, written
						// "0530". Full chunks are whole minutes, so subtracting minutes*100 only
						// changes the minute digits.
						timeEnd = (int.Parse(tMinSec) - ((generate) * maxDownLoadMin * 100)).ToString("0000");
					}
					else
					{
						timeEnd = _maxDownLoadTime;
					}
					// A range that is an exact multiple of the chunk length, e.g. 20 min 0 s,
					// leaves "0000" for the last chunk, and that chunk is skipped.
					if (timeEnd.Equals("0000"))
					{
						continue;
					}

                    // Layout is host_CH_yyMMddHHmmss_MMSS.avi, e.g. host_01_240101120000_1000.avi.
                    // StartDownloadFiles and DownloadThread parse this layout back, so all three
                    // must change together.
                    downloadFileNames.Add(_equipment.HostName + "_" + chNo[i].ToString("00")
									  + "_" + timeStart + "_" + timeEnd + ImageFileExtension);			//Ver1.1.3.0 対策２
				}
			}
			return downloadFileNames;
		}

        /// <summary>
        /// ダウンロードファイルの存在をチェックします。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイル名(一覧)</param>
        /// <param name="path">ダウンロード先ディレクトリ(フルパス格納)</param>
        /// <returns>０：存在しない　１：存在する</returns>
        public int CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            APLog.Print(
                "Asr500",
                APLog.LogLevel.Debug,
                "DownloadComponent.CheckFileNameinFolder()");

            // A null list or empty path throws instead of returning a code.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }

            try
            {
                // Returns 1 on the first exact, case-sensitive match with a file directly in path.
                // Returns 0 when nothing matches, including for an empty list. Returns -1 when
                // listing the directory fails, e.g. when it does not exist.
                string[] existFiles = Directory.GetFiles(path);
                foreach (string downloadFileName in downloadFileNameList)
                {
                    foreach (string existFile in existFiles)
                    {
                        if (Path.GetFileName(existFile).Equals(downloadFileName))
                        {
                            return 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print(
                    "Asr500",
                    APLog.LogLevel.Debug,
                    "DownloadComponent.CheckFileNameinFolder() exception=" + ex);
                return -1;
            }
            return 0;
        }

        // IFtpDownload is called without the certificate error (timeline service 018).
        int IFtpDownload.SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            int certificateError;
            return SvStartDownloadFiles(downloadFileNameList, path, viewerCheck, sdCheck, audioCheck, out certificateError);
        }

		/// <summary>
		/// ダウンロードを開始します。
		/// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイル名(一覧)</param>
		/// <param name="path">ダウンロード先ディレクトリ(フルパス格納)</param>
		/// <param name="viewerCheck">Viewerの指定フラグ</param>
		/// <param name="sdCheck">SDからのファイルか判定するフラグ(true:SDから、false:レコーダ)</param>
		public void StartDownloadFiles(Collection<string> downloadFileNameList, string path,
										bool viewerCheck, bool sdCheck, bool audioCheck)
		{
			APLog.Print("Asr500",
						APLog.LogLevel.Debug,
						"DownloadComponent.StartDownloadFiles()");

            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            string DownloadFiltering = "_00_00";
            // The two arrays are filled in step. Entry i of _saveFileName is the local target, and
            // entry i of _downloadFileName is the request key that DownloadThread parses.
            this._saveFileName = new string[downloadFileNameList.Count];
            this._downloadFileName = new string[downloadFileNameList.Count];

            int fileIndex = 0;
            foreach (string downloadFileName in downloadFileNameList)
            {
                this._saveFileName[fileIndex] = path + "\\" + downloadFileName;
                string tmpFileName = "";
                // Three backward searches find the underscore before the channel field, so a host
                // name that itself contains underscores is dropped whole. For example,
                // host_01_240101120000_1000.avi gives 01_240101120000_1000.avi.
                int sLoc = downloadFileName.LastIndexOf("_");
                sLoc = downloadFileName.LastIndexOf("_", sLoc - 1);
                sLoc = downloadFileName.LastIndexOf("_", sLoc - 1);
                if (sLoc > 0)
                {
                    tmpFileName = downloadFileName.Substring(sLoc + 1);
                }
                else
                {
                    tmpFileName = downloadFileName;
                }
                // Gives e.g. 01_240101120000_1000_00_00.avi.
                this._downloadFileName[fileIndex] = tmpFileName.Insert(tmpFileName.LastIndexOf("."), DownloadFiltering);
                fileIndex++;
            }

            // Stored before the thread starts because DownloadThread reads these fields instead of
            // taking arguments.
            this._path = path;
            this._viewerCheck = viewerCheck;
            this._audioCheck = audioCheck;

            // StartDownloadFiles returns as soon as the thread starts, and results arrive only
            // through DownloadEvent and DownloadFinalEvent.
            Thread th = new Thread(new ThreadStart(this.DownloadThread));
            th.Start();
		}

		/// <summary>
		/// Starts the worker and returns -1 at once with certificateError 0. The return value
		/// carries no download outcome.
		/// </summary>
		public int SvStartDownloadFiles(Collection<string> downloadFileNameList, string path,
										bool viewerCheck, bool sdCheck, bool audioCheck, out int certificateError)
		{
			certificateError = 0;
			StartDownloadFiles(downloadFileNameList, path, viewerCheck, sdCheck, audioCheck);
			return -1;
		}

		/// <summary>
		/// ダウンロードを中断します。
		/// </summary>
		public void StopDownloadFiles()
		{
			APLog.Print("Asr500",
						APLog.LogLevel.Debug,
						"DownloadComponent.StopDownloadFiles()");

			// The worker notices the flag before the next file, inside the completion poll, or
			// after a download call returns.
			_stopFlg = true;

			// Blocks only when an async result is held; otherwise it returns without waiting for
			// the worker.
			if (_asynResult != null)
			{
				// ダウンロードが終了するまで待ちます。
				_asynResult.AsyncWaitHandle.WaitOne();
			}
		}

		/// <summary>
		/// Non-blocking variant: it sets the flag and returns while the worker finishes its current
		/// step.
		/// </summary>
		public void SvStopDownloadFiles()
		{
			APLog.Print("Asr500",
						APLog.LogLevel.Debug,
						"DownloadComponent.StopDownloadFiles()");

			_stopFlg = true;
		}

		#endregion


		#region プライベートメソッド

		/// <summary>
		/// ダウンロードを行います。
		/// </summary>
		private void DownloadThread()
		{
			APLog.Print("Asr500",
						APLog.LogLevel.Debug,
						"DownloadComponent.FtpDownloadThread()");
			DownloadStatus downloadStatus = DownloadStatus.Failed;
			ViewerCopyResult result = ViewerCopyResult.SUCCEEDED;

			List<string> existFileList = new List<string>();
			try
			{
				// When Open fails every file is reported as failed, and the final event is still
				// raised unless a stop was requested.
				if (_evAPI.Open() == 0)
				{
					// ダウンロード開始
					for (int I = 0; I < _downloadFileName.Length; I++)
					{
						// 処理中断フラグ
						if (_stopFlg)
						{
							break;
						}
						// Display name is the save path's file name without directory or
						// extension, with .avi appended. The same name is used in every event for
						// this file.
						string saveFileName = _saveFileName[I].Substring(_saveFileName[I].LastIndexOf("\\") + 1,
									_saveFileName[I].LastIndexOf(".") - (_saveFileName[I].LastIndexOf("\\") + 1));			//Ver1.1.3.0 対策２
                        saveFileName = saveFileName + ImageFileExtension;		//Ver1.1.3.0 対策２
						// Each event carries the total file count so handlers can show progress.
						FtpDownloadEvent(
							new DownloadEventArgs(saveFileName, DownloadStatus.Downloading, _downloadFileName.Length));

						APLog.Print("Asr500",
									APLog.LogLevel.Debug,
									"DownloadComponent.FtpDownloadThread() ダウンロード開始：" + saveFileName);


						try
						{

							if (_stopFlg)
							{
								break;
							}
							int retAPI = 0;

							const uint userDataStream = 0x80000004;
							uint mediumMode = 0;
							string userValData;		// ユーザデーター番号の解析
							string sYY, sMM, sDD, sHH, sNN, sSS;
							TimeSpan tsHosei = new TimeSpan(9, 0, 0);		// いつものレコーダとの時刻差をカバー

							// The request key layout is CH_yyMMddHHmmss_MMSS_00_00.avi, and ll is
							// the underscore after the channel. The channel minus one becomes the
							// medium mode, so "01" gives 0.
							int ll = _downloadFileName[I].IndexOf("_", 0);
							mediumMode = UInt32.Parse(_downloadFileName[I].Substring(0, ll)) - 1;
							sYY = _downloadFileName[I].Substring(ll + 1, 2);
							sMM = _downloadFileName[I].Substring(ll + 3, 2);
							sDD = _downloadFileName[I].Substring(ll + 5, 2);
							sHH = _downloadFileName[I].Substring(ll + 7, 2);
							sNN = _downloadFileName[I].Substring(ll + 9, 2);
							sSS = _downloadFileName[I].Substring(ll + 11, 2);

							// Two-digit years are read as 20yy. With the 9-hour shift below,
							// 240101120000 becomes 2024/01/01 21:00:00.
							DateTime dt = new DateTime(
								Int32.Parse("20" + sYY), Int32.Parse(sMM), Int32.Parse(sDD),
								Int32.Parse(sHH), Int32.Parse(sNN), Int32.Parse(sSS));
							dt = dt + tsHosei;

							userValData = dt.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);

							// 時間パラメータの解析
							ll = _downloadFileName[I].IndexOf("_", ll + 1);
							sHH = _downloadFileName[I].Substring(ll + 1, 2);
							sNN = _downloadFileName[I].Substring(ll + 3, 2);

							// TimeSpan(hours, minutes, seconds) receives 0, MM and SS, so "1000"
							// is 10 minutes and "0530" is 5 min 30 s. The end time is the shifted
							// start plus that span.
							TimeSpan tsBunsan = new TimeSpan(0, int.Parse(sHH), int.Parse(sNN));
							DateTime dt2 = (dt + tsBunsan);

							string tmpValData = dt2.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);

							// Raised before the request so that a completion status arriving
							// during Download is not overwritten afterwards.
							_downloading = true;
							// The final argument is 1 with audio and 0 without; the other
							// arguments are identical.
							if (_audioCheck == true)
							{
								retAPI = _evAPI.Download(mediumMode, userValData, tmpValData, userDataStream,
															_saveFileName[I], 1);
							}
							else
							{
								retAPI = _evAPI.Download(mediumMode, userValData, tmpValData, userDataStream,
															_saveFileName[I], 0);
							}


							if (retAPI == 0)
							{
								// Polls every 100 ms until the status handler reports completion
								// or a stop is requested. There is no timeout, so without a
								// completion status only a stop ends the wait.
								while (_downloading)
								{
									if (_stopFlg == true)
									{
										break;
									}
									Thread.Sleep(100);
								}
								// Set even when the poll ended because of a stop. In that case the
								// stop check after this try deletes the file instead of reporting
								// it.
								downloadStatus = DownloadStatus.Succeeded;
							}
							else
							{
								_downloading = false;
								downloadStatus = DownloadStatus.Failed;
								// A failed request reports its completion and moves on to the
								// next file.
								FtpDownloadEvent(new DownloadEventArgs(saveFileName, downloadStatus, _downloadFileName.Length));
								continue;
							}

							// ファイルサイズチェック
							FileInfo fileInf = new FileInfo(_saveFileName[I]);
							// A file of 2048 bytes or less is treated as no data received, so it
							// is deleted and reported as no response.
							if (fileInf.Length <= MinimumFileSize)
							{
								downloadStatus = DownloadStatus.NonResponse;
								File.Delete(_saveFileName[I]);
								FtpDownloadEvent(new DownloadEventArgs(saveFileName, downloadStatus, _downloadFileName.Length));
								continue;
							}

						}
						catch (Exception ex)
						{
							// Parse errors in the request key, EvApi exceptions and a
							// never-written output file all end here. FileInfo.Length throws for a
							// missing file. Each is reported as Failed, and the loop moves on.
							APLog.Print("Asr500",
										APLog.LogLevel.Debug,
										"DownloadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);
							downloadStatus = DownloadStatus.Failed;
							FtpDownloadEvent(new DownloadEventArgs(saveFileName, downloadStatus, _downloadFileName.Length));
							continue;
						}

						// 処理中断フラグ
						if (_stopFlg)
						{
							// A stop during or after the transfer deletes the partly written file
							// and raises no completion event for it.
							DeleteFile(_saveFileName[I]);
							break;
						}

						APLog.Print("Asr500",
									APLog.LogLevel.Debug,
									"DownloadComponent.FtpDownloadThread() ダウンロード終了：" + saveFileName);
						// Reached only on success, so downloadStatus is Succeeded here.
						FtpDownloadEvent(new DownloadEventArgs(saveFileName, downloadStatus, _downloadFileName.Length));
					}
					// Also reached after a stop breaks the loop, so the connection is closed in
					// that case too.
					_evAPI.Close();
				}
				else
				{
					foreach (string saveFile in _saveFileName)
					{
						FtpDownloadEvent(new DownloadEventArgs(saveFile.Substring(saveFile.LastIndexOf("\\") + 1,
							saveFile.LastIndexOf(".") - (saveFile.LastIndexOf("\\") + 1)) + ImageFileExtension, DownloadStatus.Failed, _downloadFileName.Length));
					}
				}

				// 処理中断フラグ
				if (!_stopFlg)
				{
					// No final event follows a stop, so code that stops a download must not wait
					// for one.
					FtpDownloadFinalEvent(new DownloadFinalEventArgs(result));
				}
			}
			catch (Exception ex)
			{
                // Failures outside the per-file handler go to ExceptionManager on this worker
                // thread, not to the caller of StartDownloadFiles.
                ExceptionManager.Instance.ThrowException(ex);
			}
            
		}

		/// <summary>
		/// ファイルを削除します。
		/// </summary>
		/// <param name="deleteFileName">削除するファイル(フルパス)</param>
		private static void DeleteFile(string deleteFileName)
		{
			// Delete failures are only logged, so a stop completes even if the file cannot be
			// removed.
			if (!string.IsNullOrEmpty(deleteFileName))
			{
				APLog.Print("Asr500",
							APLog.LogLevel.Debug,
							"DownloadComponent.DeleteFile() ダウンロードファイル削除：" + deleteFileName);

				try
				{
					if (File.Exists(deleteFileName))
					{
						File.Delete(deleteFileName);
					}
				}
				catch (Exception ex)
				{
					APLog.Print("Asr500",
								APLog.LogLevel.Debug,
								"DownloadComponent.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + ex);
				}
			}
		}

        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the control destroys its handle; events can no longer be marshalled
                // after this.
                if (_eventCtrl != null)
                {
                    _eventCtrl.Dispose();
                    _eventCtrl = null;
                }
            }
        }

        #endregion

		#region コントロールクラス
		/// <summary>
		/// イベント制御用のコントロールです。
		/// </summary>
		private class EventControl : Control
		{
			/// <summary>
			/// EventControlクラスのコンストラクタです。
			/// </summary>
			public EventControl()
			{
				// Forces handle creation now, because BeginInvoke needs a handle and runs the call
				// on the thread that owns it.
				this.CreateControl();
			}
		}

		#endregion

		#region デリゲート

		// デリゲートでイベントを非同期に実行します。

		/// <summary>
		/// 通知イベントを非同期実行するデリゲートです。
		/// </summary>
		/// <param name="e">ダウンロード結果</param>
		private delegate void AsyncDownloadEvent(DownloadEventArgs e);

		/// <summary>
		/// Matches AsyncFtpDownloadFinalEvent so it can be passed to BeginInvoke.
		/// </summary>
		private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

		/// <summary>
		/// FTPダウンロードスレッドを実行するデリゲートです。
		/// </summary>
		private delegate void FTPConnectionDelegate(string[] saveFileName, string[] downloadFileName, ExistingRecorder equipment,
			string path, bool viewerCheck);

		#endregion

        #region EvApiControlイベントハンドラ
        /// <summary>
        /// Only status 0 is acted on, which ends the wait in DownloadThread; other values leave
        /// _downloading unchanged.
        /// </summary>
        public void EvApiControl_DownloadStatusEvent(Object sender, CALRIVEX.Lib.VIApi.DownloadStatus e)
        {
			if (e.Status == 0)
			{
				_downloading = false;
			}
        }
        #endregion
    }
}
