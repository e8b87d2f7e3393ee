/*
 * Builds the expected names of .n3r and .n3n files for a set of channels and a time range, checks
 * whether any of them already exist locally, and downloads them over FTP into a local folder. A
 * caller usually builds names with GetDownloadFileNames or GetDownloadInfoFileNames, may test them
 * with CheckFileNameINFolder, and then calls StartDownloadFiles or SvStartDownloadFiles.
 * StartDownloadFiles runs FtpDownloadThread on a pool thread through a delegate's BeginInvoke and
 * reports progress through events that are posted to the thread that built the component.
 * SvStartDownloadFiles downloads on the calling thread and returns a result code instead. Every
 * file is written under a ".tmp" name and renamed only after it passes the size checks, so a final
 * name is never left holding a partial file. The shared _stopFlg is cleared by the name builders
 * and set by the stop methods, and the download loops poll it between files, between attempts and
 * between 1 KB reads.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// N3Rファイルダウンロードを行うクラスです。
    /// </summary>
    public class DownloadComponent : IFtpDownload, ICommand, IDisposable
    {
        #region メンバ定義
        /// <summary>
        /// 非同期呼び出しで使用します。
        /// </summary>
        private IAsyncResult _asynResult;

        /// <summary>
        /// 機器の宣言をします。
        /// </summary>
        private Nd300Component _equipment;

        /// <summary>
        /// 中止フラグ
        /// </summary>
        private bool _stopFlg;

        /// <summary>
        /// イベントコントロール
        /// </summary>
        private EventControl _eventCtrl;

        /// <summary>
        /// HDDレコーダーからSDへN3Rファイルのダウンロード時の間隔
        /// </summary>
        protected int _getN3nSplitInterval = 0;

        /// <summary>
        /// データ収集失敗の再試行を行なう間隔
        /// </summary>
        private int _collectRetryInterval = 0;

        /// <summary>
        /// ターミナルブロックとして使用する拡張子を記載します。
        /// </summary>
        private const string EndFileName = ".tmp";

        /// <summary>
        /// 拡張子 N3Rを変数に格納します。
        /// </summary>
        private const string ImageFileExtension = ".n3r";

        /// <summary>
        /// 拡張子 N3Nを変数に格納します。
        /// </summary>
        private const string ImageInfoExtension = ".n3n";

        /// <summary>
        /// フィルターを付けるときに使用します。
        /// </summary>
        private const string DownloadFiltering = "_00_00_00";

        /// <summary>
        /// SD専用の N3Rファイルのダウンロード時に使用するファイル名の機種識別子を定義します。
        /// </summary>
        protected const string DownloadFilteringSD = "_80_00_00";

        /// <summary>
        /// SDのフィルターを付けるときに使用します。
        /// </summary>
        protected const string FilteringSD = "_SD";

        /// <summary>
        /// 保存先フォルダ名
        /// </summary>
        private const string DownloadDirectoryName = "/MASTER_DATA/";

        /// <summary>
        /// Viewer名
        /// </summary>
        private const string ViewerName = "/n3vsetupnx.exe";

        /// <summary>
        /// 最小ファイルサイズを定義する
        /// </summary>
        private const long MinimumFileSize = 2 * 1024;

        /// <summary>
        /// FTPタイムアウト(mS)
        /// </summary>
        protected int _ftpN3nTimeout = 10000;
        #endregion

        #region プロパティ定義
        /// <summary>
        /// ファイルダウンロードを開始するのに使用します。
        /// </summary>
        private string _maxDownLoadTime = "1000";

        /// <summary>
        /// _maxInfoDownLoadTime プロパティを宣言します。
        /// </summary>
        private string _maxInfoDownLoadTime = "3000";

        /// <summary>
        /// Ftpのタイムアウト時間を格納します。
        /// </summary>
        private int _ftpTimeout = 10000;

        /// <summary>
        /// Ftpのファイルダウンロードリトライ回数を格納します。
        /// </summary>
        private int _ftpDownloadMaxRetryCount = 2;
        #endregion

        #region コンストラクタ定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DownloadComponent(IEquipment equipment)
        {
            // The cast needs an Nd300Component: any other IEquipment type makes it throw, and null
            // stays null, which skips the equipment-specific settings below. The EventControl is
            // built on this same constructing thread, so its handle exists before any download
            // starts, and every later BeginInvoke on it runs the event handlers on this thread.
            _equipment = (Nd300Component)equipment;

            // 画面スレッド上でデリゲート登録を行うためにここでイベントコントロールの生成を行う。
            // イベント発生毎にのハンドル生成に関するパフォーマンスの問題がある対策
            _eventCtrl = new EventControl();

            // When no equipment is given, the FTP timeout keeps its 10000 ms default, but the
            // global timeline settings further down are still read.
            if (null != _equipment)
            {
                // タイムアウトセット
                if (!string.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout")))
                {
                    // An empty or missing setting keeps the default of 10000 ms. A non-numeric
                    // value makes int.Parse throw a FormatException, and that exception escapes
                    // the constructor.
                    _ftpTimeout = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout"));
                }

                // This value, in milliseconds, is used as both the request timeout and the read
                // timeout only in SvStartDownloadFiles. FtpDownloadThread uses _ftpTimeout
                // instead.
                _ftpN3nTimeout = TimelineManager.Instance.GetAsInt("FtpN3nDownloadTimeout");

                // This is the pause in milliseconds that SvStartDownloadFiles waits after each
                // file, via Thread.Sleep, before it requests the next one.
                _getN3nSplitInterval = TimelineManager.Instance.GetAsInt("getN3nSplitInterval");


                // ダウンロードリトライ回数セット
                if (!string.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount")))
                {
                    _ftpDownloadMaxRetryCount = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"));
                }
            }

            // データ収集リトライ回数
            _ftpDownloadMaxRetryCount = TimelineManager.Instance.GetAsInt("CollectRetryMax");

            // The accepted range is 0 to 9, and anything outside it becomes 3. Both retry loops
            // run Count from 0 up to and including this value, so a value of 3 allows up to 4
            // attempts per file, and 0 still allows one.
            if (_ftpDownloadMaxRetryCount < 0 || _ftpDownloadMaxRetryCount >= 10)
            {
                _ftpDownloadMaxRetryCount = 3;      // 規定値=3
            }

            // データ収集リトライを行う場合の間隔(s)
            _collectRetryInterval = TimelineManager.Instance.GetAsInt("CollectRetryInterval");

            // This is the wait in seconds between retries in SvStartDownloadFiles, kept between 0
            // and 300. For example, -5 or 301 becomes 30, which the retry wait multiplies into
            // Thread.Sleep(30000).
            if (_collectRetryInterval < 0 || _collectRetryInterval > 300)
            {
                _collectRetryInterval = 30;          // 規定値=30s
            }
        }
        #endregion

        #region イベント定義
        /// <summary>
        /// N3Rファイルダウンロード中に発生するイベントです。
        /// </summary>
        public event EventHandler<DownloadEventArgs> DownloadEvent;

        /// <summary>
        /// N3Rファイルダウンロード終了後に発生するイベントです。
        /// </summary>
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;
        #endregion

        #region デリゲート定義
        /// <summary>
        /// マルチスレッドで画面を描画するのに使用します。
        /// </summary>
        /// <param name="e"></param>
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);

        /// <summary>
        /// マルチスレッドで画面を描画するのに使用します。
        /// </summary>
        /// <param name="e"></param>
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

        /// <summary>
        /// デリゲートを生成します。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="downloadFileName"></param>
        /// <param name="equipment"></param>
        /// <param name="path"></param>
        private delegate void FTPConnectionDelegate(string[] saveFileName, string folder, string[] downloadFileName, Nd300Component equipment, string path, bool viewerCheck);
        #endregion

        #region イベント定義
        /// <summary>
        /// N3Rファイルダウンロードをメインスレッド上で発生させるためのイベント
        /// </summary>
        /// <param name="downloadEventArgs"></param>
        private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // This runs on the EventControl's thread, because FtpDownloadEvent posts it there.
            // When no handler is subscribed, the progress notice is simply dropped.
            if (null != DownloadEvent) DownloadEvent(this, downloadEventArgs);
        }

        /// <summary>
        /// N3Rファイルダウンロードをメインスレッド上で発生させるためのイベント
        /// </summary>
        /// <param name="downloadFinalEventArgs"></param>
        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // This runs on the EventControl's thread, posted by FtpDownloadFinalEvent. When no
            // handler is subscribed, nothing happens.
            if (null != DownloadFinalEvent) DownloadFinalEvent(this, downloadFinalEventArgs);
        }

        /// <summary>
        /// N3Rファイルダウンロードをメインスレッド上で発生させるためのイベント
        /// EventControlクラスよりイベント毎のハンドル作成に時間を取られるため、
        /// アプリケーション起動時にEventControlクラスのハンドルを作成しておく
        /// </summary>
        /// <param name="downloadEventArgs"></param>
        private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // Control.BeginInvoke queues the call to the thread that created _eventCtrl and
            // returns at once. The download thread therefore never waits for UI handlers, and
            // handlers run in the order the notices were posted.
            _eventCtrl.BeginInvoke(new AsyncDownloadEvent(AsyncFtpDownloadEvent), downloadEventArgs);
        }

        /// <summary>
        /// N3Rファイルダウンロードをメインスレッド上で発生させるためのイベント
        /// EventControlクラスよりイベント毎のハンドル作成に時間を取られるため、
        /// アプリケーション起動時にEventControlクラスのハンドルを作成しておく
        /// </summary>
        /// <param name="downloadFinalEventArgs"></param>
        private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // This uses the same queued marshalling as FtpDownloadEvent. Because the worker posts
            // this notice after all its per-file notices, the handlers see it last.
            _eventCtrl.BeginInvoke(new AsyncDownloadFinalEvent(AsyncFtpDownloadFinalEvent), downloadFinalEventArgs);
        }
        #endregion

        #region IDownloadメンバ
        /// <summary>
        /// 画面で指定されたチャンネルと時刻から名前を作ります。
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="extension"></param>
        /// <param name="downloadFileNameList"></param>
        /// <returns></returns>
        public Collection<string>  GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir, EXTENSION extension)
        {
            // Builds one .n3n name per channel for each time slice of the range. Clearing _stopFlg
            // here means a stop request from an earlier run does not cancel the next download.
            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.GetDownloadFileNames()");

            _stopFlg = false;

            Collection<string> downloadFileNameList = new Collection<string>();

            // These null checks sit outside the try block and reach the caller. Any failure inside
            // the try, including the reversed-range ArgumentException, is only logged, and the
            // method returns whatever names it had built so far, possibly none.
            if (chNo == null)
            {
                throw new ArgumentNullException("chNo");
            }

            if (null == startTime)
            {
                throw new ArgumentNullException("startTime");
            }

            if (null == endTime)
            {
                throw new ArgumentNullException("endTime");
            }

            try
            {
                //引数から開始日時を取得する
                DateTime stTime, edTime;
                // When dir is 0, the end time is pulled back one minute before slicing, so a range
                // of 10:00:00 to 11:00:00 becomes a 59-minute span. Any other dir value uses both
                // times exactly as given.
                if (dir == 0)
                {
                    // （順方向）
                    stTime = startTime.LocalTime;
                    TimeSpan oneMinutes = new TimeSpan(0, 1, 0);
                    // The end is rebuilt from its Gmt value minus one minute, keeping the original
                    // TimeZone and Summertime values, and then converted to local time like the
                    // start.
                    edTime = new AsDateTime((endTime.Gmt - oneMinutes), endTime.TimeZone, endTime.Summertime).LocalTime;
                }
                else
                {
                    // 逆方向
                    stTime = startTime.LocalTime;
                    edTime = endTime.LocalTime;
                }

                // A negative CompareTo means the end lies before the start. Equal times pass this
                // check, give a zero span and produce no names, because the only slice has length
                // "0000".
                if (0 > edTime.CompareTo(stTime))
                {
                    throw new ArgumentException("開始日付、終了日付が不正");
                }

                //差分時間取得
                TimeSpan diffTime = edTime - stTime;
                int totalMinutes = (int)diffTime.TotalMinutes;
                // Whole minutes are joined to two-digit seconds, so a span of 65 min 30 s gives
                // "6530". Parsing it gives minutes*100 + seconds, the same MMSS layout that the
                // name suffix uses.
                string totalTime = totalMinutes.ToString() + diffTime.Seconds.ToString("00");

                // Slice length in minutes. Values below 1 or above 30 fall back to 30, which keeps
                // the "MM" part of every suffix at two digits.
                int i = ConstantManager.Instance.GetAsInt("FTPInfoDownloadTime");
                if (1 > i || 30 < i)
                {
                    i = 30;
                }

                // Integer division gives the number of full slices. The loop below runs one more
                // time than this to cover the remainder, for example 59 / 30 = 1, so there are two
                // passes.
                int maxDownLoadTimeCnt = totalMinutes / i;

                //_maxDownLoadTime define 00 <= x <= 30;
                _maxInfoDownLoadTime = i.ToString("00") + "00";

                //CH数だけループ
                for (int chCnt = 0; chCnt < chNo.Length; chCnt++)
                {
                    //ダウンロード回数分ループ定義「yyMMddHHmmss_nnnn」形式
                    for (int cnt = 0; cnt <= maxDownLoadTimeCnt; cnt++)
                    {
                        //ダウンロード時間求める
                        string downloadTime = stTime.AddMinutes(i * cnt).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);

                        // Each slice starts at stTime plus i*cnt minutes, formatted as
                        // yyMMddHHmmss with the invariant culture so the digits do not depend on
                        // the user's calendar settings.
                        string downloadMinutes;

                        //最終の場合分岐
                        if (cnt == maxDownLoadTimeCnt)
                        {
                            //最終回は差分の時間を入れる
                            downloadMinutes = (int.Parse(totalTime) - (maxDownLoadTimeCnt * i) * 100).ToString("0000");
                        }
                        else
                        {
                            // A full slice gets i as two digits plus "00", for example "3000" for
                            // 30 minutes.
                            downloadMinutes = _maxInfoDownLoadTime;
                        }

                        // Worked example with i = 30 and a 59-minute span: the first name gets
                        // "3000", and the last gets 5900 - 1*30*100 = 2900. With an exact
                        // 60-minute span the remainder is "0000", and that slice is skipped so no
                        // zero-length name is produced.
                        if (!downloadMinutes.Equals("0000"))
                        {
                            // The name layout is HostName_CC_yyMMddHHmmss_MMSS.n3n, with the
                            // channel padded to two digits. StartDownloadFiles and
                            // CheckFileNameINFolder later split such a name at the third
                            // underscore from the end to separate the host part.
                            downloadFileNameList.Add(_equipment.HostName + "_" + chNo[chCnt].ToString("00") + "_" + downloadTime + "_" + downloadMinutes + ImageInfoExtension);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is written at verbose level only. The caller gets a short or empty
                // list, never an exception.
                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownLoadComponent.GetDownloadInfoFileNames() Exception ex=" + ex.ToString());
            }

            return downloadFileNameList;
        }

        public Collection<string> GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, bool audioCheck, EXTENSION extension)
        {
            // Uses the same slicing as GetDownloadInfoFileNames, but without the one-minute trim,
            // with FTPDownloadTime as the slice length and with the .n3r extension. This method
            // has no try block, so every exception reaches the caller.
            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.GetDownloadFileNames()");

            _stopFlg = false;

            Collection<string> downloadFileNameList = new Collection<string>();

            if (chNo == null)
            {
                throw new ArgumentNullException("chNo");
            }

            if (null == startTime)
            {
                throw new ArgumentNullException("startTime");
            }

            if (null == endTime)
            {
                throw new ArgumentNullException("endTime");
            }

            //引数から開始日時を取得する
            DateTime stTime = startTime.LocalTime;
            // Both ends are used exactly as given, whatever the direction.
            DateTime edTime = endTime.LocalTime;

            // Unlike the info-name builder, this ArgumentException is not caught, so a reversed
            // range fails the call.
            if (0 > edTime.CompareTo(stTime))
            {
                throw new ArgumentException("開始日付、終了日付が不正");
            }

            //差分時間取得
            TimeSpan diffTime = edTime - stTime;
            int totalMinutes = (int)diffTime.TotalMinutes;
            // Same MMSS encoding as above: 75 min 0 s gives "7500".
            string totalTime = totalMinutes.ToString() + diffTime.Seconds.ToString("00");

            int i = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
            if (1 > i || 30 < i)
            {
                i = 30;
            }

            // Worked example: 10:00:00 to 11:15:00 with i = 30 gives 75 minutes and
            // maxDownLoadTimeCnt = 75 / 30 = 2, so each channel gets three names, ending "3000",
            // "3000" and 7500 - 6000 = "1500".
            int maxDownLoadTimeCnt = totalMinutes / i;

            //_maxDownLoadTime define 00 <= x <= 30;
            _maxDownLoadTime = i.ToString("00") + "00"; ;

            //CH数だけループ
            for (int chCnt = 0; chCnt < chNo.Length; chCnt++)
            {
                //ダウンロード回数分ループ定義「yyMMddHHmmss_nnnn」形式
                for (int cnt = 0; cnt <= maxDownLoadTimeCnt; cnt++)
                {
                    //ダウンロード時間求める
                    string downloadTime = stTime.AddMinutes(i * cnt).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);

                    string downloadMinutes;

                    //最終の場合分岐
                    if (cnt == maxDownLoadTimeCnt)
                    {
                        //最終回は差分の時間を入れる
                        downloadMinutes = (int.Parse(totalTime) - (maxDownLoadTimeCnt * i) * 100).ToString("0000");
                    }
                    else
                    {
                        // A full slice carries the fixed "<i>00" suffix stored in
                        // _maxDownLoadTime.
                        downloadMinutes = _maxDownLoadTime;
                    }

                    if (!downloadMinutes.Equals("0000"))
                    {
                        // The layout is HostName_CC_yyMMddHHmmss_MMSS.n3r, and a final slice of
                        // "0000" is left out as in the info version.
                        downloadFileNameList.Add(_equipment.HostName + "_" + chNo[chCnt].ToString("00") + "_" + downloadTime + "_" + downloadMinutes + ImageFileExtension);
                    }
                }
            }

            return downloadFileNameList;
        }

        /// <summary>
        /// 画面で指定されたチャンネルと時刻から作られたファイル名に該当するものが指定フォルダにあるか確認します。
        /// </summary>
        /// <param name="downloadFileNameList"></param>
        /// <param name="path"></param>
        /// <param name="sdCheck"></param>
        ///<returns></returns>
        public int CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            // Returns 1 as soon as any listed name is found locally, 0 when none are found, and -1
            // when listing or testing throws.
            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.CheckFileNameinFolder()");

            // An empty list passes this check and returns 0 without touching the disk beyond
            // listing the folder.
            if (downloadFileNameList == null || String.IsNullOrEmpty(path))
            {
                throw new System.ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }

            try
            {
                //指定パスからファイル一覧を取得
                string[] downloadFileName = Directory.GetFiles(path);

                //ダウンロードファイルリストから比較
                foreach (string ch in downloadFileNameList)
                {
                    // MultiDownloadFolder is read again for each name. A non-zero value means
                    // StartDownloadFiles saved files in per-host subfolders, so the test looks for
                    // path/<host part>/<rest> directly instead of searching the top-level listing.
                    if ((ConstantManager.Instance.GetAsInt("MultiDownloadFolder")) != 0)
                    {
                        // Saved under path/<name prefix>/ without the prefix, as StartDownloadFiles saves it.
                        int delimiter = ch.LastIndexOf("_");
                        // The three LastIndexOf calls find the third underscore from the end. For
                        // "HOST_01_T_3000.n3r" the folder is "HOST" and the file is
                        // "01_T_3000.n3r", and any underscores inside the host part stay in the
                        // folder name.
                        delimiter = ch.LastIndexOf("_", delimiter - 1);
                        delimiter = ch.LastIndexOf("_", delimiter - 1);
                        // A delimiter of 0, meaning the split underscore is the first character,
                        // falls back to the equipment's HostName as folder and to the whole name
                        // as file.
                        string deviceIDfolder = (delimiter > 0) ? ch.Substring(0, delimiter) : _equipment.HostName;
                        string deviceFileName = (delimiter > 0) ? ch.Substring(delimiter + 1) : ch;
                        if (sdCheck)
                        {
                            // Inserts "_SD" before the extension, matching the local name
                            // StartDownloadFiles uses when sdCheck is set, for example
                            // "01_T_3000_SD.n3r".
                            deviceFileName = deviceFileName.Insert(deviceFileName.LastIndexOf("."), FilteringSD);
                        }
                        // Tests the final name without ".tmp", so a download still in progress or
                        // one that failed and left only a temp file does not count as present.
                        if (File.Exists(path + "/" + deviceIDfolder + "/" + deviceFileName))
                        {
                            return (1);
                        }
                        continue;
                    }
                    // Flat mode compares each file name in path, without its directory, using an
                    // ordinal, case-sensitive match. Subfolders are not searched.
                    foreach (string file in downloadFileName)
                    {
                        //SDチェック
                        string fileName = ch;

                        if (sdCheck)
                        {
                            fileName = ch.Insert(ch.LastIndexOf("."), FilteringSD);
                        }

                        if (Path.GetFileName(file).Equals(fileName))
                        {
                            return (1);
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.CheckFileNameinFolder() exception=" + ex.ToString());
                // Any exception gives -1. For example, a missing path makes Directory.GetFiles
                // throw DirectoryNotFoundException.
                return(-1);
            }

            return (0);
        }

        /// <summary>
        /// 検索ボタンを押して表示されたリストをダウンロードします。
        /// </summary>
        /// <param name="downloadFileNameList"></param>
        /// <param name="path"></param>
        /// <param name="viewerCheck"></param>
        /// <param name="sdCheck"></param>
        public void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            // Builds a local save name and a remote FTP URL for each entry, then starts
            // FtpDownloadThread through the delegate's BeginInvoke and returns without waiting.
            // The worker runs on a pool thread, with no completion callback, and _asynResult is
            // kept so StopDownloadFiles can wait for it. The folder argument handed to the worker
            // is the one computed for the last entry, and is null in flat mode.
            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.StartDownloadFiles()");

            if (downloadFileNameList == null || String.IsNullOrEmpty(path))
            {
                throw new System.ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            // The suffix goes into the remote name before its extension. When sdCheck is set, it
            // becomes DownloadFilteringSD, and "_SD" is also inserted into the local name.
            string download = DownloadFiltering;
            string sdDownload = string.Empty;

            //検索結果分の配列2つ確保
            if (sdCheck)
            {
                download = DownloadFilteringSD;
                sdDownload = FilteringSD;
            }

            // These are parallel arrays: index k of saveFileName and index k of downloadFileName
            // always describe the same list entry.
            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] downloadFileName = new string[downloadFileNameList.Count];

            int cnt = 0;

            string deviceIDfolder = null;

            foreach (string fileName in downloadFileNameList)
            {
                string deviceFileName = "";
                // This is the same split at the third underscore from the end as in
                // CheckFileNameINFolder. deviceFileName drops the host part, which the remote file
                // name does not contain.
                int delimiter = fileName.LastIndexOf("_");
                delimiter = fileName.LastIndexOf("_", delimiter - 1);
                delimiter = fileName.LastIndexOf("_", delimiter - 1);

                if (delimiter > 0)
                {
                    deviceFileName = fileName.Substring(delimiter + 1);
                }
                else
                {
                    deviceFileName = fileName;
                }

                // 2013.06.17 データー拾い上げ分け対応追加
                if ((ConstantManager.Instance.GetAsInt("MultiDownloadFolder")) == 0)
                {
                    // Flat mode gives, for example, path/HOST_01_T_3000_SD.n3r.tmp when sdCheck is
                    // set. Without sdCheck, sdDownload is empty and the Insert adds nothing.
                    saveFileName[cnt] = path + "/" + fileName.Insert(fileName.LastIndexOf("."), sdDownload) + DownloadComponent.EndFileName;
                }
                else
                {
                    // In folder mode the host part of the name becomes a subfolder of path, and
                    // the local file keeps only the rest of the name.
                    if (delimiter > 0)
                    {
                        deviceIDfolder = fileName.Substring(0, delimiter);
                    }
                    else
                    {
                        deviceIDfolder = _equipment.HostName;
                    }

                    //ディレクトリチェック
                    if (!Directory.Exists(path + "/" + deviceIDfolder))
                    {
                        // The subfolder is created here, on the caller's thread, before the worker
                        // starts, so the worker can open files in it directly.
                        Directory.CreateDirectory(path + "/" + deviceIDfolder);
                    }

                    // 2013.06.17 データー拾い上げ分け対応追加。親フォルダを先に作成しておこう。
                    saveFileName[cnt] = path + "/" + deviceIDfolder + "/" + deviceFileName.Insert(deviceFileName.LastIndexOf("."), sdDownload) + DownloadComponent.EndFileName;
                }

                if (!_equipment.ProxySetting)
                {
                    downloadFileName[cnt] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + DownloadDirectoryName + deviceFileName.Insert(deviceFileName.LastIndexOf("."), download);
                }
                else
                {
                    // With a proxy the request path on the server differs. The proxy host and port
                    // themselves are set on each request inside the download loop.
                    downloadFileName[cnt] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + "/user/ND300/MASTER_DATA/" + deviceFileName.Insert(deviceFileName.LastIndexOf("."), download);
                }

                // cnt advances once per entry, so both arrays end fully filled in list order.
                cnt++;
            }

            //デリゲートを生成
            FTPConnectionDelegate ftpConnectionDelegate = new FTPConnectionDelegate(FtpDownloadThread);

            //デリゲートを生成(第７引数以降は非同期コールバック) GUIスレッド以外当たっていてのスレッド開始
            //ダウンロード中はUI処理を動かす
            _asynResult = ftpConnectionDelegate.BeginInvoke(saveFileName, deviceIDfolder, downloadFileName, _equipment, path, viewerCheck,  null, null);
        }

        /// <summary>
        /// 検索ボタンを押して表示されたリストをダウンロードします。
        /// </summary>
        /// <param name="downloadFileNameList"></param>
        /// <param name="path"></param>
        /// <param name="viewerCheck"></param>
        /// <param name="sdCheck"></param>
        public int SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            // This is the synchronous counterpart of StartDownloadFiles: the caller blocks until
            // all files are handled. It returns 0 when every file ends in success, overwrite or
            // too-small deletion, 1 when any file fails, and -1 when a stop is requested.
            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.StartDownloadFiles()");

            if (downloadFileNameList == null || String.IsNullOrEmpty(path))
            {
                throw new System.ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            string download = DownloadFiltering;
            string sdDownload = string.Empty;
            int ret = 0;

            //検索結果分の配列2つ確保
            if (sdCheck)
            {
                download = DownloadFilteringSD;
                sdDownload = FilteringSD;
            }

            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] downloadFileName = new string[downloadFileNameList.Count];

            int cnt = 0;

            foreach (string fileName in downloadFileNameList)
            {
                // The local name is always flat under path, whatever MultiDownloadFolder says, for
                // example path/HOST_01_T_3000.n3r.tmp.
                saveFileName[cnt] = path + "/" + fileName.Insert(fileName.LastIndexOf("."), sdDownload) + DownloadComponent.EndFileName;

                string deviceFileName = "";
                int delimiter = fileName.LastIndexOf("_");
                delimiter = fileName.LastIndexOf("_", delimiter - 1);
                delimiter = fileName.LastIndexOf("_", delimiter - 1);

                if (delimiter > 0)
                {
                    deviceFileName = fileName.Substring(delimiter + 1);
                }
                else
                {
                    deviceFileName = fileName;
                }

                if (!_equipment.ProxySetting)
                {
                    downloadFileName[cnt] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + DownloadDirectoryName + deviceFileName.Insert(deviceFileName.LastIndexOf("."), download);
                }
                else
                {
                    downloadFileName[cnt] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + "/user/ND300/MASTER_DATA/" + deviceFileName.Insert(deviceFileName.LastIndexOf("."), download);
                }

                cnt++;
            }

            // length and downloadStatus are carried across attempts, and each attempt overwrites
            // them before they are read.
            long length = 0;

            DownloadStatus downloadStatus = DownloadStatus.DOWNLOAD_ERROR;

            // Lists the system-log codes already recorded during this call, so each code is
            // written to the system error log at most once per call, across all files and retries.
            List<string> saveReturnLogCode = new List<string>();

            try
            {
                for (int idx = 0; idx < downloadFileName.Length; idx++)
                {
                    // Checked before each file, so a stop between files returns -1 without opening
                    // another connection.
                    if (_stopFlg)
                    {
                        return (-1);
                    }

                    // Takes the text between the last '/' and the last '.', so
                    // ".../HOST_01_T_3000.n3r.tmp" gives "HOST_01_T_3000.n3r". It is used only in
                    // log lines.
                    string deviceFileName = saveFileName[idx].Substring(saveFileName[idx].LastIndexOf("/") + 1, saveFileName[idx].LastIndexOf(".") - (saveFileName[idx].LastIndexOf("/") + 1));

                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロード開始：" + deviceFileName);

                    // Declared outside the retry loop so that, after the loop, the stream can be
                    // closed and any leftover .tmp file deleted.
                    FileStream fs = null;

                    //ダウンロードリトライ繰り返し
                    for (int Count = 0; Count <= _ftpDownloadMaxRetryCount ; Count++)
                    {
                        try
                        {
                            // Checked at the start of each attempt, so a stop during a retry wait
                            // takes effect before the next connection.
                            if (_stopFlg)
                            {
                                return (-1);
                            }

                            //ダウンロード先情報設定
                            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(downloadFileName[idx]);

                            // FtpActionMode is passed straight to UsePassive: true selects passive
                            // transfers, false selects active ones.
                            ftp.UsePassive = _equipment.FtpActionMode;

                            //タイムアウト設定 mSec
                            ftp.ReadWriteTimeout = _ftpN3nTimeout;
                            // Timeout limits the wait for the server's reply in GetResponse, and
                            // ReadWriteTimeout limits each stream read. Both use _ftpN3nTimeout
                            // milliseconds here.
                            ftp.Timeout = _ftpN3nTimeout;

                            // With KeepAlive off, the control connection closes after each
                            // request, so every attempt logs in afresh.
                            ftp.KeepAlive = false;

                            if (_equipment.ProxySetting)
                            {
                                // A WebProxy built from the equipment's host and port is used for
                                // this request. Setting Proxy to null makes the request connect
                                // directly instead of using the system default proxy.
                                ftp.Proxy = new WebProxy(_equipment.ProxyName, _equipment.ProxyPort);
                            }
                            else
                            {
                                ftp.Proxy = null;
                            }

                            ftp.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);
                            ftp.Method = WebRequestMethods.Ftp.DownloadFile;

                            //サーバの動作の取得
                            using (WebResponse ftpResponse = ftp.GetResponse())
                            using (Stream ftpStream = ftpResponse.GetResponseStream())
                            {
                                //ダウンロードファイルを作成
                                fs = new FileStream(saveFileName[idx], FileMode.Create);

                                //ダウンロード開始
                                ftpStream.ReadTimeout = _ftpN3nTimeout;
                                // Copies in 1 KB chunks. count starts at the buffer length so the
                                // loop is entered. Read returns 0 at the end of the stream, which
                                // ends the loop after a harmless zero-byte write.
                                byte[] buffer = new byte[1024];
                                int count = buffer.Length;

                                while (count != 0)
                                {
                                    // Checked before every chunk. A stop aborts the request,
                                    // closes and deletes the temp file, and returns -1 from inside
                                    // the using blocks, which still dispose the response and its
                                    // stream.
                                    if (_stopFlg)
                                    {
                                        ftp.Abort();

                                        if (fs != null)
                                        {
                                            fs.Close();

                                            //ダウンロード完了すると「.tmp」から「.n3r/n3n」に拡張子名を変えて完了する
                                            DeleteFile(saveFileName[idx]);
                                        }
                                        return (-1);
                                    }

                                    count = ftpStream.Read(buffer, 0, buffer.Length);

                                    fs.Write(buffer, 0, count);
                                }

                                // The length is read before Close, because the size checks below
                                // need it after the stream is shut.
                                length = fs.Length;

                                if (fs != null)
                                {
                                    fs.Close();
                                }
                            }

                            //拡張子取得
                            string fileExtension = saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf("."));
                            // The extension comes from the name with ".tmp" removed: "x.n3r.tmp"
                            // gives "x.n3r", then ".n3r".
                            fileExtension = fileExtension.Substring(fileExtension.LastIndexOf("."));

                            // An .n3r of at most 2048 bytes, or an empty .n3n, is treated as
                            // holding no data: the temp file is deleted, the status becomes
                            // DOWNLOAD_ERROR_DELETE and no retry follows. The result check below
                            // counts this status as success.
                            if ((fileExtension == ImageFileExtension && length <= MinimumFileSize) ||
                                (fileExtension == ImageInfoExtension && length <= 0))
                            {
                                downloadStatus = DownloadStatus.DOWNLOAD_ERROR_DELETE;
                                File.Delete(saveFileName[idx]);
                                
                                //リトライしても無駄な処理カット
                                break;
                            }

                            // Only .n3n files get a content check. On failure the temp file is
                            // deleted and the retry loop continues, with the short 2-second wait
                            // below.
                            if (fileExtension == ImageInfoExtension && !x3nFileDataCheck(saveFileName[idx]))
                            {
                                downloadStatus = DownloadStatus.DOWNLOAD_DEVICE_INIT;
                                File.Delete(saveFileName[idx]);
                                // リトライさせたいのでbreakしない
                            }
                            else
                            {
                                downloadStatus = DownloadStatus.DOWNLOAD_SUCCESS;

                                // The final name is the save name without ".tmp". An existing file
                                // under that name is deleted first and the status becomes
                                // DOWNLOAD_SUCCESS_OVERWRITE.
                                if (File.Exists(saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf("."))))
                                {
                                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロードファイル上書き：" + deviceFileName);

                                    downloadStatus = DownloadStatus.DOWNLOAD_SUCCESS_OVERWRITE;

                                    File.Delete(saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf(".")));
                                }

                                // File.Move throws when the target already exists, which is why
                                // any old file was deleted just before. The rename is what makes
                                // the download visible under its final name.
                                File.Move(saveFileName[idx], saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf(".")));

                                //リトライしても無駄な処理カット
                                break;
                            }
                        }
                        catch (WebException ex)
                        {
                            // Login, server and connection failures arrive here. The attempt is
                            // recorded as DOWNLOAD_ERROR and retried if attempts remain.
                            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent WebException ダウンロードエラー：" + ex);

                            if (fs != null)
                            {
                                try
                                {
                                    fs.Close();
                                }
                                catch (IOException ioEx)
                                {
                                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent WebException中のIOException ダウンロードエラー：" + ioEx);
                                }
                            }

                            string saveReturnLogIDCode = string.Empty;

                            //プロトコルエラー発生時にはエラーログ出力 2011/06/20
                            if (ex.Status == WebExceptionStatus.ProtocolError)
                            {
                                // A protocol error carries the server's reply, and its FTP status
                                // code chooses the system-log code below.
                                int responseStatusCode = (int)((FtpWebResponse)ex.Response).StatusCode;

                                switch (responseStatusCode)
                                {
                                    case 530: //ID・NGがNGの場合のログを管理する
                                        saveReturnLogIDCode = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
                                        break;
                                    case 531:
                                    case 551: //ID・OKが多重承認NGの場合のログを管理する
                                        saveReturnLogIDCode = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
                                        break;
                                    default: //その他FTPエラー
                                        // Other codes get the number appended, so two different
                                        // reply codes each produce their own single log entry.
                                        saveReturnLogIDCode = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", responseStatusCode);
                                        break;
                                }

                                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.FtpDownloadThread() ProtocolError Status Code :" + responseStatusCode);
                                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.FtpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)ex.Response).StatusDescription);
                            }
                            else
                            {
                                saveReturnLogIDCode = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
                                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.FtpDownloadThread() ProtocolError以外 e.Status=" + ex.Status.ToString());
                            }

                            // The deduplication means that three files all failing with reply 530
                            // produce one login-error entry in the system error log.
                            if (!string.IsNullOrEmpty(saveReturnLogIDCode))
                            {
                                bool IsAdded = false;

                                for (int captionCount = 0; captionCount < saveReturnLogCode.Count; captionCount++)
                                {
                                    if (saveReturnLogIDCode == saveReturnLogCode[captionCount])
                                    {
                                        IsAdded = true;
                                        break;
                                    }
                                }

                                // When FtpUserName is null or empty, only a local log line is
                                // written, but the code is still recorded so the same local line
                                // is not repeated.
                                if (!IsAdded)
                                {
                                    // 2012/10/01 FWPJで使用時NPEが発生するのでチェックを追加
                                    if (null != _equipment.FtpUserName && "" != _equipment.FtpUserName)
                                    {
                                        // 2012/09/20 FWPJ対応により引数1つ追加
                                        ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLogExt(saveReturnLogIDCode, _equipment.EquipmentId, 0, _equipment.FtpUserName);
                                    }
                                    else
                                    {
                                        // 2012/10/01 NPEが発生していたのでログを残すようにした
                                        APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_ERROR, string.Format("システムログ 出力エラー logId = {0}", saveReturnLogIDCode));
                                    }
                                    saveReturnLogCode.Add(saveReturnLogIDCode);
                                }
                            }

                            // Marks the attempt as failed so the retry wait and the result check
                            // treat it as a download error.
                            downloadStatus = DownloadStatus.DOWNLOAD_ERROR;
                        }
                        catch (Exception ex)
                        {
                            // Any other exception ends the whole call at once with 1, and the
                            // remaining files are not attempted.
                            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent Exception ダウンロードエラー：" + ex);

                            if (fs != null)
                            {
                                try
                                {
                                    fs.Close();
                                }
                                catch (IOException ioEx)
                                {
                                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent Exception中のIOException ダウンロードエラー：" + ioEx);
                                }
                            }

                            downloadStatus = DownloadStatus.DOWNLOAD_ERROR;

                            return (1);
                        }

                        //ダウンロード中止リクエストが来たらReturnする
                        if (_stopFlg)
                        {
                            // After a failed attempt, a pending stop deletes any temp file left
                            // for this entry and returns -1.
                            DeleteFile(saveFileName[idx]);
                            return (-1);
                        }
                        
                        //ダウンロード失敗
                        APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロード失敗リトライ");

                        //リトライ回数が残っている場合、一定時間経ってから再試行を行なう
                        if (Count < _ftpDownloadMaxRetryCount)
                        {
                            // Waits 2 seconds after a failed .n3n content check and
                            // _collectRetryInterval seconds after any other failure. No wait
                            // follows the last attempt.
                            if (downloadStatus == DownloadStatus.DOWNLOAD_DEVICE_INIT)
                            {
                                //No3nFileの場合非常に時間がかかるのでwaitは短くする
                                Thread.Sleep(2000);
                            }
                            else
                            {
                                Thread.Sleep(_collectRetryInterval * 1000);
                            }
                        }
                    }
                    if (downloadStatus == DownloadStatus.DOWNLOAD_ERROR)
                    {
                        ret = 1;
                    }
                    // Only success, overwrite and too-small deletion leave ret alone.
                    // DOWNLOAD_ERROR and every other status, such as DOWNLOAD_DEVICE_INIT after
                    // the final attempt, set ret to 1.
                    switch (downloadStatus)
                    {
                        case DownloadStatus.DOWNLOAD_SUCCESS:
                        case DownloadStatus.DOWNLOAD_ERROR_DELETE:
                        case DownloadStatus.DOWNLOAD_SUCCESS_OVERWRITE:
                            break;
                        default:
                            ret = 1;
                            break;
                    }

                    // fs stays non-null even after a successful rename, because it is closed but
                    // not cleared, so this block runs for nearly every file. Closing an already
                    // closed FileStream does nothing, and DeleteFile removes the .tmp file only if
                    // it still exists.
                    if (fs != null)
                    {
                        //ダウンロード完了すると「.tmp」から「.n3r/n3n」に拡張子名を変えて完了する
                        // オープン中のファイルハンドルクローズ
                        fs.Close();
                        fs.Dispose();
                        fs = null;

                        DeleteFile(saveFileName[idx]);
                    }
                    // After each file the thread sleeps _getN3nSplitInterval milliseconds before
                    // requesting the next one.
                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロード終了：" + deviceFileName);

                    //抜けるモデルを変えたのでループで繰り返し
                    System.Threading.Thread.Sleep(_getN3nSplitInterval);
                }
            }
            catch (Exception e)
            {
                // Exceptions from outside the per-attempt handlers, such as a failing delete of an
                // old file, are passed to ExceptionManager. If that call returns, the ret built so
                // far is returned.
                ExceptionManager.Instance.ThrowException(e);
            }
            return (ret);
        }


        /// <summary>
        /// ダウンロードを中止します。
        /// </summary>
        public void StopDownloadFiles()
        {
            // Sets the flag and then blocks until the FtpDownloadThread run started by
            // StartDownloadFiles returns. The worker sees the flag only between files, attempts or
            // 1 KB reads, so the wait can last until a pending read, request timeout or 1-second
            // retry pause ends. With no run started, there is nothing to wait for.
            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.StopDownloadFiles()");

            _stopFlg = true;

            if (null != _asynResult)
            {
                _asynResult.AsyncWaitHandle.WaitOne();
            }
        }

        /// <summary>
        /// ダウンロードを中止します。
        /// </summary>
        public void SvStopDownloadFiles()
        {
            // SvStartDownloadFiles runs on its caller's thread, so this has to be called from
            // another thread. It only sets the flag and does not wait.
            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.StopDownloadFiles()");

            _stopFlg = true;
        }
        #endregion

        #region プライベートメンバ
        /// <summary>
        /// FTPでファイルをダウンロードし、ダウンロード中、ダウンロード終了後のイベントを発生させます。
        /// </summary>
        /// <param name="saveFileName"></param>
        /// <param name="folder"></param>
        /// <param name="downloadFileName"></param>
        /// <param name="equipment"></param>
        /// <param name="path"></param>
        /// <param name="viewerCheck"></param>
        private void FtpDownloadThread(string[] saveFileName, string subFolder, string[] downloadFileName, Nd300Component equipment, string path, bool viewerCheck)
        {
            // Body of the asynchronous download. It posts a start notice and an end notice for
            // each file, then one final notice, all through EventControl so UI handlers run on the
            // owning thread.
            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.FtpDownloadThread()");

            long length = 0;

            DownloadStatus downloadStatus = DownloadStatus.DOWNLOAD_ERROR;
            // Stays NONE when viewerCheck is false. The final notice reports this value whether or
            // not the downloads succeed.
            ViewerCopyResult viewerResult = ViewerCopyResult.NONE;

            // Tracks the system-log codes already recorded during this run, so each code is logged
            // at most once per run.
            List<string> saveReturnLogCode = new List<string>();


            //viewerの存在するフォルダにコピー
            if (viewerCheck)
            {
                try
                {
                    // Copies the viewer from the assembly folder next to the downloaded files,
                    // replacing any existing copy. A failure is recorded only in viewerResult, and
                    // the downloads still go ahead.
                    string filePath = path + DownloadComponent.ViewerName;

                    System.IO.File.Copy(ConstantManager.GetAssemblyPath() + DownloadComponent.ViewerName, filePath, true);

                    viewerResult = ViewerCopyResult.SUCCESS;

                }
                catch (Exception ex)
                {
                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent n3vsetupCopyエラー：" + ex);
                    viewerResult = ViewerCopyResult.ERROR;
                }
            }

            try
            {
                // Files are handled one at a time, in list order.
                for (int idx = 0; idx < downloadFileName.Length; idx++)
                {
                    if (_stopFlg)
                    {
                        // A stop between files returns without a final notice.
                        return;
                    }

                    // The display name runs from the last '/' to the last '.', for example
                    // "HOST_01_T_3000.n3r". It is also sent in the start notice posted next,
                    // together with DOWNLOAD_STATUS_OK and the total file count, so handlers can
                    // show progress.
                    string deviceFileName = saveFileName[idx].Substring(saveFileName[idx].LastIndexOf("/") + 1, saveFileName[idx].LastIndexOf(".") - (saveFileName[idx].LastIndexOf("/") + 1));

                    //ダウンロード開始イベント
                    FtpDownloadEvent(new DownloadEventArgs(deviceFileName, subFolder, DownloadStatus.DOWNLOAD_STATUS_OK, downloadFileName.Length));
                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロード開始：" + deviceFileName);

                    FileStream fs = null;

                    //ダウンロードリトライ繰り返し
                    for (int Count = 0; Count <= _ftpDownloadMaxRetryCount; Count++)
                    {
                        try
                        {
                            if (_stopFlg)
                            {
                                return;
                            }

                            //ダウンロード先情報設定
                            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(downloadFileName[idx]);

                            // The equipment argument is the same object as _equipment when the run
                            // is started by StartDownloadFiles.
                            ftp.UsePassive = equipment.FtpActionMode;

                            //タイムアウト設定 mSec
                            ftp.ReadWriteTimeout = _ftpTimeout;
                            // Here both limits use _ftpTimeout, which comes from the equipment
                            // type's FtpDownloadTimeout, and not the N3n timeout.
                            ftp.Timeout = _ftpTimeout;

                            ftp.KeepAlive = false;

                            if (equipment.ProxySetting)
                            {
                                ftp.Proxy = new WebProxy(equipment.ProxyName, equipment.ProxyPort);
                            }
                            else
                            {
                                ftp.Proxy = null;
                            }

                            // The credentials come from the _equipment field, while the other
                            // settings come from the equipment argument.
                            ftp.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);
                            ftp.Method = WebRequestMethods.Ftp.DownloadFile;

                            //サーバの動作の取得
                            using (WebResponse ftpResponse = ftp.GetResponse())
                            using (Stream ftpStream = ftpResponse.GetResponseStream())
                            {
                                //ダウンロードファイルを作成
                                fs = new FileStream(saveFileName[idx], FileMode.Create);

                                //ダウンロード開始
                                ftpStream.ReadTimeout = _ftpTimeout;
                                // This is the same 1 KB copy loop as in SvStartDownloadFiles,
                                // reading until Read returns 0.
                                byte[] buffer = new byte[1024];
                                int count = buffer.Length;

                                while (count != 0)
                                {
                                    // A stop during a read aborts the request, removes the temp
                                    // file and returns without an end-of-file or final notice.
                                    if (_stopFlg)
                                    {
                                        ftp.Abort();

                                        if (fs != null)
                                        {
                                            fs.Close();

                                            //ダウンロード完了すると「.tmp」から「.n3r/n3n」に拡張子名を変えて完了する
                                            DeleteFile(saveFileName[idx]);
                                        }
                                        return;
                                    }

                                    count = ftpStream.Read(buffer, 0, buffer.Length);

                                    fs.Write(buffer, 0, count);
                                }

                                length = fs.Length;

                                if (fs != null)
                                {
                                    fs.Close();
                                }
                            }

                            //拡張子取得
                            string fileExtension = saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf("."));
                            fileExtension = fileExtension.Substring(fileExtension.LastIndexOf("."));

                            // The same size rule applies: an .n3r of at most 2048 bytes or an
                            // empty .n3n is deleted without a retry. Unlike SvStartDownloadFiles,
                            // no content check follows.
                            if ((fileExtension == ImageFileExtension && length <= MinimumFileSize) ||
                                (fileExtension == ImageInfoExtension && length <= 0))
                            {
                                downloadStatus = DownloadStatus.DOWNLOAD_ERROR_DELETE;
                                File.Delete(saveFileName[idx]);
                                break;
                            }

                            downloadStatus = DownloadStatus.DOWNLOAD_SUCCESS;

                            // An existing final file is replaced, and handlers receive
                            // DOWNLOAD_SUCCESS_OVERWRITE.
                            if (File.Exists(saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf("."))))
                            {
                                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロードファイル上書き：" + deviceFileName);

                                downloadStatus = DownloadStatus.DOWNLOAD_SUCCESS_OVERWRITE;

                                File.Delete(saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf(".")));
                            }

                            File.Move(saveFileName[idx], saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf(".")));

                            break;
                        }
                        catch (WebException ex)
                        {
                            // Web errors are retried after the 1-second pause below, as long as
                            // attempts remain.
                            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent WebException ダウンロードエラー：" + ex);

                            if (fs != null)
                            {
                                try
                                {
                                    fs.Close();
                                }
                                catch (IOException ioEx)
                                {
                                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent WebException中のIOException ダウンロードエラー：" + ioEx);
                                }
                            }

                            string saveReturnLogIDCode = string.Empty;

                            //プロトコルエラー発生時にはエラーログ出力 2011/06/20
                            if (ex.Status == WebExceptionStatus.ProtocolError)
                            {
                                int responseStatusCode = (int)((FtpWebResponse)ex.Response).StatusCode;

                                switch (responseStatusCode)
                                {
                                    case 530: //ID・NGがNGの場合のログを管理する
                                        saveReturnLogIDCode = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
                                        break;
                                    case 531:
                                    case 551: //ID・OKが多重承認NGの場合のログを管理する
                                        saveReturnLogIDCode = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
                                        break;
                                    default: //その他FTPエラー
                                        saveReturnLogIDCode = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", responseStatusCode);
                                        break;
                                }

                                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.FtpDownloadThread() ProtocolError Status Code :" + responseStatusCode);
                                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.FtpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)ex.Response).StatusDescription);
                            }
                            else
                            {
                                saveReturnLogIDCode = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
                                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent.FtpDownloadThread() ProtocolError以外 e.Status=" + ex.Status.ToString());
                            }
                            // Deduplicated exactly as in SvStartDownloadFiles, through the per-run
                            // saveReturnLogCode list.
                            if (!string.IsNullOrEmpty(saveReturnLogIDCode))
                            {
                                bool IsAdded = false;

                                for (int captionCount = 0; captionCount < saveReturnLogCode.Count; captionCount++)
                                {
                                    if (saveReturnLogIDCode == saveReturnLogCode[captionCount])
                                    {
                                        IsAdded = true;
                                        break;
                                    }
                                }

                                if (!IsAdded)
                                {
                                    // 2012/10/01 FWPJで使用時NPEが発生するのでチェックを追加
                                    if (null != equipment.FtpUserName && "" != equipment.FtpUserName)
                                    {
                                        // 2012/09/20 FWPJ対応により引数1つ追加
                                        ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLogExt(saveReturnLogIDCode, equipment.EquipmentId, 0, equipment.FtpUserName);
                                    }
                                    else
                                    {
                                        // 2012/10/01 NPEが発生していたのでログを残すようにした
                                        APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_ERROR, string.Format("システムログ 出力エラー logId = {0}", saveReturnLogIDCode));
                                    }
                                    saveReturnLogCode.Add(saveReturnLogIDCode);
                                }
                            }

                            downloadStatus = DownloadStatus.DOWNLOAD_ERROR;
                        }
                        catch (IOException ex)
                        {
                            // A local I/O error, such as a full disk or a locked file, is not
                            // retried. The partial file is removed and the status reports an I/O
                            // error. A network read failure (inner socket or web error) is an
                            // ordinary download error and is retried.
                            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownLoadComponentNv200.FtpDownloadThread() ★IOException ダウンロードエラー：" + ex);

                            // The default outcome of an I/O error is DOWNLOAD_ERROR_INPUTIO.
                            downloadStatus = DownloadStatus.DOWNLOAD_ERROR_INPUTIO;
                            // A socket or web error wrapped in the IOException means the network
                            // read failed, so the status becomes DOWNLOAD_ERROR and the loop
                            // retries.
                            bool networkError = ex.InnerException is System.Net.Sockets.SocketException || ex.InnerException is WebException;
                            if (networkError)
                            {
                                downloadStatus = DownloadStatus.DOWNLOAD_ERROR;
                            }

                            if (fs != null)
                            {
                                try
                                {
                                    fs.Close();
                                }
                                catch (IOException)
                                {
                                }
                            }

                            // The partial temp file is removed in both cases, so a retry starts
                            // with a fresh file.
                            DeleteFile(saveFileName[idx]);
                            if (!networkError)
                            {
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any other exception stops retrying this file with DOWNLOAD_ERROR,
                            // and the run moves on to the next file.
                            APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent Exception ダウンロードエラー：" + ex);

                            if (fs != null)
                            {
                                try
                                {
                                    fs.Close();
                                }
                                catch (IOException ioEx)
                                {
                                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent Exception中のIOException ダウンロードエラー：" + ioEx);
                                }
                            }

                            downloadStatus = DownloadStatus.DOWNLOAD_ERROR;
                            break;
                        }

                        //ダウンロード中止リクエストが来たらReturnする
                        if (_stopFlg)
                        {
                            // A pending stop after a failed attempt deletes the temp file and
                            // returns without any further notices.
                            DeleteFile(saveFileName[idx]);
                            return;
                        }
                        
                        //ダウンロード失敗
                        APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロード失敗リトライ");
                        // This pause follows every failed attempt that does not break, including
                        // the last one, so a file failing all 4 attempts adds 4 seconds.
                        Thread.Sleep(1000);
                    }

                    // On success fs is closed but not cleared, so this block runs then too.
                    // DeleteFile does nothing once the temp file has been renamed.
                    if (fs != null)
                    {
                        //ダウンロード完了すると「.tmp」から「.n3r/n3n」に拡張子名を変えて完了する
                        // オープン中のファイルハンドルをクローズ
                        fs.Close();
                        fs.Dispose();
                        fs = null;

                        DeleteFile(saveFileName[idx]);
                    }
                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロード終了：" + deviceFileName);
                    // Posts the end notice for this file with its last status, for example
                    // DOWNLOAD_ERROR after every attempt has failed.
                    FtpDownloadEvent(new DownloadEventArgs(deviceFileName, subFolder, downloadStatus, downloadFileName.Length));

                }

                // The final notice is posted only when no stop was seen. A stop that comes after
                // the last file was handled still suppresses it.
                if (!_stopFlg)
                {
                    //ダウンロード終了イベント
                    FtpDownloadFinalEvent(new DownloadFinalEventArgs(viewerResult));
                }
                
            }
            catch (Exception e)
            {
                // Exceptions outside the per-attempt handlers are passed to ExceptionManager on
                // this worker thread.
                ExceptionManager.Instance.ThrowException(e);
            }
           
        }

        /// <summary>
        /// 引数で貰ったファイルを削除します。
        /// </summary>
        /// <param name="deleteFileName"></param>
        private static void DeleteFile(string deleteFileName)
        {
            // A null or empty name and a missing file are ignored. A delete error is only logged,
            // so cleanup never interrupts a download loop.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロードファイル削除：" + deleteFileName);

                try
                {
                    if (File.Exists(deleteFileName))
                    {
                        File.Delete(deleteFileName);
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print(Nd300Component.CONDITION, APLog.LogLevel.LOG_VERBOSE, "DownloadComponent ダウンロードファイル削除エラー：" + ex);
                }

            }
        }

        //*==========================================================================
        //* DESCRIPTION :
        //* Nd300用ファイルデータの正常性確認を行う
        //* 制御文字埋め込み有りもしくはファイルが途中で切れている場合はfalse
        //*==========================================================================
        private bool x3nFileDataCheck(string filePath)
        {
            // Starts as true, so an empty file passes. The callers have already rejected 0-byte
            // .n3n files before this check.
            bool fileFlg = true;

            try
            {

                StreamReader sr = null;
                // The file is decoded as Shift_JIS. Any multi-byte sequence decodes to a char of
                // 127 or above and therefore fails the check.
                sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS"));

                string str;

                // ReadLine strips CR and LF, so line breaks never fail the check, but a tab (9) or
                // any other control character does.
                while ((str = sr.ReadLine()) != null)
                {
                    char[] charData = str.ToCharArray();

                    for (int i = 0; i < charData.Length; i++)
                    {
                        // Only printable ASCII, from 32 through 126, is accepted. The first other
                        // character ends both loops.
                        if (charData[i] < 32 || charData[i] >= 127)                     //UTF-8では128以降に掲載されているのでFile.ReadAllLinesは不可
                        {
                            fileFlg = false;
                            break;
                        }
                    }

                    if (!fileFlg)
                    {
                        break;
                    }
                }
                sr.Close();
            }
            catch (Exception ex)
            {
                // A read failure also counts as bad data, so SvStartDownloadFiles deletes the file
                // and retries it after the short wait.
                fileFlg = false;
                APLog.Print("Nd400", APLog.LogLevel.LOG_VERBOSE, "DownLoadComponent.FileDataCheck() ★Exception ex =" + ex.ToString());
            }
            return (fileFlg);
        }
        #endregion

        # region IDisposableメンバ
        /// <summary>
        /// イベントコントロールの作成を行います。
        /// </summary>
        private class EventControl : Control
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public EventControl()
            {
                // CreateControl forces the window handle to exist on the constructing thread.
                // Without a handle, Control.BeginInvoke throws InvalidOperationException.
                CreateControl();
            }
        }

        /// <summary>
        /// オブジェクトを破棄します。
        /// </summary>
        public void Dispose()
        {
            // The usual dispose pattern: managed cleanup runs once, and the finalizer call is
            // suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 指定された管理アンマネージ リソースを破棄し、必要に応じてマネージリソースも破棄します。
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            //イベントコントローラの解放
            if (disposing && null != _eventCtrl)
            {
                // Releases the control's window handle. Clearing the field keeps a second Dispose
                // call from disposing it again.
                _eventCtrl.Dispose();
                _eventCtrl = null;
            }
        }
        #endregion

    }
}
