/*
 * Downloads recorded video, audio and info files from one recorder to a local folder, as a
 * component of the Nd400 equipment. Callers first build the remote file names with
 * GetDownloadFileNames or GetDownloadInfoFileNames, which also clear the shared stop flag. They
 * then call either StartDownloadFiles, which runs FtpDownloadThread through a delegate's
 * asynchronous invocation and reports progress through events, or SvStartDownloadFiles, which
 * downloads on the calling thread and returns a status. Both paths write each file as a .tmp file,
 * discard files that are too short, retry network failures after asking the recorder over CGI to
 * turn FTP on, and rename good files to their final names. StopDownloadFiles and
 * SvStopDownloadFiles set the flag that both loops poll, and events raised on the worker are
 * posted through a hidden control so that handlers run on the thread that built the component.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Exceptions;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;

    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Net;
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// 動画ファイルをダウンロードするクラスです。
    /// </summary>
    public class DownloadComponentNv200 : IFtpDownload, ICommand, IDisposable
    {
        /// <summary>
        /// 非同期呼び出しのステータスの管理用オブジェクトを格納します
        /// </summary>
        protected IAsyncResult _asynResult;

        /// <summary>
        /// 録画機を格納するコンポーネントオブジェクト
        /// </summary>
        protected Nd400Component _equipment;

        /// <summary>
        /// ダウンロード中止のフラグ
        /// </summary>
        protected bool _stopFlg;

        /// <summary>
        /// イベント制御
        /// </summary>
        /// <remarks>
        /// スレッド内部でイベントが発生した場合、アプリケーションが登録したメソッドを呼び出す事はできないため、
        /// アプリケーションが登録したメソッドを、アプリケーションが所有するスレッド内で呼び出す仕様となる。
        /// </remarks>
        private EventControl _eventCtrl;



        /// <summary>
        /// ファイル分割のインターバル
        /// </summary>
        protected int _getN3nSplitInterval;

        /// <summary>
        /// ファイルダウンロードの再試行までのインターバル
        /// </summary>
        private int _collectRetryInterval = 30;

        /// <summary>
        /// 拡張子(ダウンロード中)
        /// </summary>
        protected const string EndFileName = ".tmp";

        /// <summary>
        /// 拡張子(画像)
        /// </summary>
        private const string ImageFileExtension = ".n3r";

        /// <summary>
        /// 拡張子(情報ファイル)
        /// </summary>
        private const string ImageInfoExtension = ".n3n";

        /// <summary>
        /// 拡張子(音声)
        /// </summary>
        private const string AudioFileExtension = ".n3a";

        /// <summary>
        /// ダウンロードファイルフィルタ
        /// </summary>
        protected const string DownloadFiltering = "_00_00_00";

        /// <summary>
        /// ダウンロードディレクトリ名
        /// </summary>
        private const string DownloadDirectoryName = "/MASTER_DATA/";

        /// <summary>
        /// Nv200ビュアー名
        /// </summary>
        protected const string ViewerName = "/n3vsetupnx.exe";
        /// <summary>
        /// Nv200ビュアー名
        /// </summary>
        protected const string ViewerDir = "/Viewer";

        /// <summary>
        /// ダウンロード成功時最小ファイルサイズ
        /// </summary>
        protected const long MinimumFileSize = 2048;

        /// <summary>
        /// 非同期イベント
        /// </summary>
        /// <param name="e">イベント引数</param>
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);

        /// <summary>
        /// 非同期コールバックデリゲート
        /// </summary>
        /// <param name="e">イベント引数</param>
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

        /// <summary>
        /// ダウンロードイベント
        /// </summary>
        public event EventHandler<DownloadEventArgs> DownloadEvent;

        /// <summary>
        /// ダウンロード完了イベント
        /// </summary>
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

        /// <summary>
        /// FtpDownloadのタイムアウトの初期値
        /// </summary>
        protected int _ftpTimeout = 10000;

        /// <summary>
        /// n3nファイルをCGIで取得した際のダウンロードのタイムアウトの初期値
        /// </summary>
        protected int _ftpN3nTimeout = 10000;

        /// <summary>
        /// FtpDownloadのリトライ回数の初期値
        /// </summary>
        protected int _ftpDownloadMaxRetryCount = 2;

        /// <summary>
        /// MAX時間
        /// </summary>
        private string _maxDownLoadTime = "1000";

        /// <summary>
        /// MAX時間Info用
        /// </summary>
        private string _maxInfoDownLoadTime = "3000";

        /// <summary>
        /// DownloadComponentNv200クラスのデフォルトコンストラクタです。
        /// </summary>
        /// <param name="equipment">録画機オブジェクト</param>
        public DownloadComponentNv200(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any IEquipment that is not an
            // Nd400Component. A null argument passes through as null and skips only the
            // per-equipment settings below; the timeline settings after that block are still read.
            _equipment = (Nd400Component)equipment;
            // EventControl creates its window handle in its own constructor, so the thread running
            // this constructor is the one on which DownloadEvent and DownloadFinalEvent handlers
            // later run. Control.BeginInvoke only queues work to that thread, so the thread needs
            // a running message loop for the posted notifications to be delivered.
            _eventCtrl = new EventControl();
            
            // The equipment-type settings are read only when a recorder object is present; an
            // empty or missing entry keeps the field initialiser value.
            if (_equipment != null)
            {
                //DownloadTimeoutの取得
                if (!string.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout")))
                {
                    // int.Parse with a null provider uses the current culture and throws
                    // FormatException or OverflowException on a non-numeric or out-of-range
                    // setting, and that exception leaves the constructor.
                    _ftpTimeout = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout"), null);
                }

                // _ftpN3nTimeout, in milliseconds, is the request, read-write and stream-read
                // timeout used by SvStartDownloadFiles for both its HTTP and its FTP transfers;
                // FtpDownloadThread uses _ftpTimeout instead.
                _ftpN3nTimeout =TimelineManager.Instance.GetAsInt("FtpN3nDownloadTimeout");
                // _getN3nSplitInterval is passed straight to Thread.Sleep, so it is a pause in
                // milliseconds that SvStartDownloadFiles takes after every file, including the
                // last.
                _getN3nSplitInterval =TimelineManager.Instance.GetAsInt("getN3nSplitInterval");

                //動画・音声データのDownloadリトライ回数の取得
                if (!string.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount")))
                {
                    _ftpDownloadMaxRetryCount = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"), null);
                }
            }

            //Downloadのリトライ回数
            _ftpDownloadMaxRetryCount = TimelineManager.Instance.GetAsInt("CollectRetryMax");
            // Both download loops run attempts from 0 through this count inclusive. A value below
            // 0, or 10 and above, falls back to 3, which means one first try plus three retries:
            // four attempts per file at most.
            if(_ftpDownloadMaxRetryCount <0 || _ftpDownloadMaxRetryCount >= 10)
            {
                _ftpDownloadMaxRetryCount = 3;
            }

            //Downloadリトライのインターバル
            _collectRetryInterval = TimelineManager.Instance.GetAsInt("CollectRetryInterval");
            // The retry interval is in seconds and is multiplied by 1000 for Thread.Sleep in
            // SvStartDownloadFiles. Values below 0 or above 300 fall back to 30, so the longest
            // wait between two attempts is five minutes.
            if (_collectRetryInterval < 0 || _collectRetryInterval > 300)
            {
                _collectRetryInterval = 30;
            }
        }

        /// <summary>
        /// アプリケーションが登録したメソッドを呼び出すメソッド
        /// </summary>
        /// <param name="downloadEventArgs">ダウンロードイベント引数</param>
        private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // Runs on the EventControl thread after FtpDownloadEvent has queued it; when no
            // handler is subscribed at that moment the notification is simply dropped.
            if (DownloadEvent != null)
            {
                DownloadEvent(this, downloadEventArgs);
            }
        }

        /// <summary>
        /// アプリケーションが登録したメソッドを呼び出すメソッド
        /// </summary>
        /// <param name="downloadFinalEventArgs">ダウンロード完了イベント引数</param>
        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // Same pattern for the completion notification queued by FtpDownloadFinalEvent; it is
            // raised at most once per FtpDownloadThread run.
            if (DownloadFinalEvent != null)
            {
                DownloadFinalEvent(this, downloadFinalEventArgs);
            }
        }

        /// <summary>
        /// ダウンロードイベント通知
        /// </summary>
        /// <param name="downloadEventArgs">ダウンロードイベント引数</param>
        protected void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            //ダウンロード中のファイルにイベント送信
            _eventCtrl.BeginInvoke(new AsyncDownloadEvent(AsyncFtpDownloadEvent), downloadEventArgs);
        }

        /// <summary>
        /// ダウンロード完了イベント
        /// </summary>
        /// <param name="downloadFinalEventArgs">ダウンロード完了イベント引数</param>
        protected void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            //ダウンロード完了通知
            _eventCtrl.BeginInvoke(new AsyncDownloadFinalEvent(AsyncFtpDownloadFinalEvent), downloadFinalEventArgs);
        }

        // IFtpDownload is called without the certificate error (timeline service 018).
        Collection<string> IFtpDownload.GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir, EXTENSION extension)
        {
            // The certificate error value is discarded here, so callers through the interface
            // receive only the name list.
            int certificateError;
            return GetDownloadInfoFileNames(chNo, startTime, endTime, dir, extension, out certificateError);
        }

        /// <summary>
        /// ダウンロードファイルを定義する文字列リストを作成します
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="startTime">開始タイムスタンプ</param>
        /// <param name="endTime">終了タイムスタンプ</param>
        /// <param name="dir">Dir種別</param>
        /// <param name="extension">ファイル拡張子</param>
        /// <param name="certificateError">証明書エラーフラグ</param>
        /// <returns>ファイル名</returns>
        public Collection<string> GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir, EXTENSION extension, out int certificateError)
        {
            // Clearing _stopFlg in the two list-building methods is what re-arms the component
            // after a stop. The start methods never clear it, so a start that follows a stop
            // without building a fresh name list returns at its first stop check.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.GetDownloadInfoFileNames()");

            //ダウンロードフラグを初期化
            _stopFlg = false;

            //証明書エラーフラグとして戻り値を初期化
            certificateError = 0;

            // Initialize the file name collection
            Collection<string> downloadFileNameList = new Collection<string>();

            // If the parameters are null, throw an exception
            if (chNo == null)
            {
                // These argument checks sit outside the try below, so null arguments reach the
                // caller as ArgumentNullException, while every later failure is only logged.
                throw new ArgumentNullException("chNo");
            }

            //日付がnullの場合はダウンロードしない
            if (startTime == null)
            {
                throw new ArgumentNullException("startTime");
            }

            //日付がnullの場合はダウンロードしない
            if (endTime == null)
            {
                throw new ArgumentNullException("endTime");
            }

            // Everything from here runs inside a catch-all: an end before the start, which throws
            // ArgumentException below, or any other failure is logged and the method returns the
            // names added so far, possibly none, instead of throwing.
            try
            {
                // Calculate the number of the file to be downloaded
                DateTime start;
                DateTime end;

                if (dir == 0)
                {
                    start = startTime.LocalTime;
                    TimeSpan ts1min = new TimeSpan(0, 1, 0);
                    // With dir 0 the end is moved back one minute before conversion to local time,
                    // so the span stops short of endTime. For example, a start of 10:00:00 and an
                    // end of 11:05:30 give an end of 11:04:30 and a span of 64 min 30 s.
                    end = new AsDateTime(endTime.Gmt - ts1min, endTime.TimeZone, endTime.Summertime).LocalTime;
                }
                else
                {
                    start = startTime.LocalTime;
                    end = endTime.LocalTime;
                }


                if (end.CompareTo(start) < 0)
                {
                    throw new ArgumentException("開始日付、終了日付が不正");
                }

                TimeSpan timeSpan = end - start;
                int minuteSpan = (int)timeSpan.TotalMinutes;
                // strSecond is the span written as minutes followed by two-digit seconds, built by
                // int-plus-string concatenation: 64 min 30 s gives "6430". Only the Seconds
                // component is used, so fractions of a second are dropped.
                var strSecond = minuteSpan + timeSpan.Seconds.ToString("00", null);

                //情報ファイルの指定ダウンロード分を取得
                int folderfileminuteSpan = ConstantManager.Instance.GetAsInt("FTPInfoDownloadTime");
                // Chunk length in minutes for info files. Zero, negative values and anything above
                // 30 become 30.
                if (folderfileminuteSpan < 1 || folderfileminuteSpan > 30)
                {
                    folderfileminuteSpan = 30;
                }
                // fileSpan counts the whole chunks in the span. The loop below runs m from 0
                // through fileSpan, and its last pass covers the remainder. With 64 minutes and
                // 30-minute chunks fileSpan is 2, which gives three candidate names per channel.
                int fileSpan = minuteSpan / folderfileminuteSpan;

                // The full-chunk duration text is the chunk minutes in two digits followed by "00"
                // seconds, so 30 gives "3000" and 5 gives "0500".
                _maxInfoDownLoadTime = folderfileminuteSpan.ToString("00") + "00";

                for (int i = 0; i < chNo.Length; i++)
                {
                    for (int m = 0; m <= fileSpan; m++)
                    {
                        // Each chunk starts folderfileminuteSpan * m minutes after start and is
                        // formatted as yyMMddHHmmss with the invariant culture, so the name does
                        // not depend on the machine's regional settings.
                        string strTime = start.AddMinutes(folderfileminuteSpan * m).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                        string strMinuteSpan = null;
                        // For the last chunk, the full chunks, written in the same
                        // minutes-and-seconds form, are subtracted from strSecond. Tracing 6430
                        // with fileSpan 2 and 30-minute chunks: 6430 - 2*30*100 = 430, formatted
                        // "0430". The remaining minutes are always fewer than one chunk, so the
                        // result stays non-negative and the seconds digits are untouched.
                        if (m == fileSpan)
                        {
                            //最終フォルダ
                            strMinuteSpan = (int.Parse(strSecond, null) - (fileSpan * folderfileminuteSpan * 100)).ToString("0000", null);
                        }
                        else
                        {
                            // 30分ごとにダウンロード
                            strMinuteSpan = _maxInfoDownLoadTime;
                        }
                        // A zero-length last chunk, for example a span of exactly 60 min 00 s
                        // where 6000 - 6000 = 0, yields "0000" and adds no name.
                        if (!strMinuteSpan.Equals("0000"))
                        {
                            // The name layout is host_channel_start_duration.n3n, with a two-digit
                            // channel, for example host_01_<start>_3000.n3n. CheckFileNameINFolder
                            // and the start methods later split it at the third underscore from
                            // the end, so the host part may contain underscores but the other
                            // parts must not.
                            downloadFileNameList.Add(_equipment.HostName + "_" + chNo[i].ToString("00", null) + "_" + strTime + "_" + strMinuteSpan + ImageInfoExtension);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nv200", APLog.LogLevel.DEBUG, "DownLoadComponent.GetDownloadInfoFileNames() Exception ex=" + ex.ToString());
            }
            return downloadFileNameList;
        }



        /// <summary>
        /// ダウンロードファイルを定義する文字列リストを作成します
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="startTime">開始タイムスタンプ</param>
        /// <param name="endTime">終了タイムスタンプ</param>
        /// <param name="audioCheck">音声チェック</param>
        /// <param name="extension">ファイル拡張子</param>
        /// <returns>ファイル名</returns>
        public Collection<string> GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, bool audioCheck, EXTENSION extension)
        {
            // This variant has neither a try/catch nor the one-minute end adjustment. An end
            // before the start therefore throws ArgumentException to the caller, and the span runs
            // all the way to endTime.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.GetDownloadFileNames()");

            //ダウンロードフラグを初期化
            _stopFlg = false;

            // Initialize the file name collection
            Collection<string> downloadFileNameList = new Collection<string>();

            // If the parameters are null, throw an exception
            if (chNo == null)
            {
                throw new ArgumentNullException("chNo");
            }

            //日付がnullの場合はダウンロードしない
            if (startTime == null)
            {
                throw new ArgumentNullException("startTime");
            }

            //日付がnullの場合はダウンロードしない
            if (endTime == null)
            {
                throw new ArgumentNullException("endTime");
            }

            // Calculate the number of the file to be downloaded
            DateTime start = startTime.LocalTime;
            DateTime end = endTime.LocalTime;
            if (end.CompareTo(start) < 0)
            {
                throw new ArgumentException("開始日付、終了日付が不正");
            }

            TimeSpan timeSpan = end - start;
            int minuteSpan = (int)timeSpan.TotalMinutes;
            var strSecond = minuteSpan + timeSpan.Seconds.ToString("00", null);

            // The chunk length for video and audio comes from FTPDownloadTime and is clamped to 1
            // through 30 minutes in the same way, with 30 as the fallback.
            int folderfileminuteSpan = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
            if (folderfileminuteSpan < 1 || folderfileminuteSpan > 30)
            {
                folderfileminuteSpan = 30;
            }
            int fileSpan = minuteSpan / folderfileminuteSpan;

            // The full-chunk duration text follows the same rule as the info list, for example
            // "3000" for 30-minute chunks.
            _maxDownLoadTime = folderfileminuteSpan.ToString("00") + "00";

            for (int i = 0; i < chNo.Length; i++)
            {
                for (int m = 0; m <= fileSpan; m++)
                {
                    //時刻を算出
                    string strTime = start.AddMinutes(folderfileminuteSpan * m).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                    string strMinuteSpan = null;
                    // The remainder uses the same arithmetic as the info list: 45 min 10 s with
                    // 30-minute chunks gives fileSpan 1, and the last pass gets 4510 - 3000 =
                    // 1510, formatted "1510".
                    if (m == fileSpan)
                    {
                        //最終フォルダ
                        strMinuteSpan = (int.Parse(strSecond, null) - (fileSpan * folderfileminuteSpan * 100)).ToString("0000", null);
                    }
                    else
                    {
                        // 30分ごとにダウンロード
                        strMinuteSpan = _maxDownLoadTime;
                    }

                    if (!strMinuteSpan.Equals("0000"))
                    {
                        // Each chunk yields the .n3r video name and, when audioCheck is set, the
                        // matching .n3a name right after it. With audio the list therefore holds
                        // pairs per channel and chunk, in that order.
                        downloadFileNameList.Add(_equipment.HostName + "_" + chNo[i].ToString("00", null) + "_" + strTime + "_" + strMinuteSpan + ImageFileExtension);
                        if (audioCheck)
                        {
                            downloadFileNameList.Add(_equipment.HostName + "_" + chNo[i].ToString("00", null) + "_" + strTime + "_" + strMinuteSpan + AudioFileExtension);
                        }
                    }
                }
            }

            return downloadFileNameList;
        }

        /// <summary>
        /// ファイル名チェックを行うメソッドです。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイルリスト</param>
        /// <param name="path">保存先のパス</param>
        /// <param name="sdCheck">音声チェック</param>
        /// <returns>1:ファイルが存在, 0:新規, -1:エラー</returns>
        public int CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            // Returns 1 if a name is already present, 0 if none is, and -1 on any failure.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.CheckFileNameinFolder()");

            // If the parameters are null, throw an exception
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                // With MultiDownloadFolder the per-recorder subfolder is looked in, as
                // StartDownloadFiles saves there. sdCheck plays no part in the result.
                throw new ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }

            //ファイルのチェック
            try
            {
                //格納フォルダ配下のファイル一覧取得
                string[] Files = Directory.GetFiles(path);

                // The folder listing is taken once before this loop, even in MultiDownloadFolder
                // mode where it is not consulted. A missing or unreadable path makes the listing
                // throw, and the catch turns that into -1. The result is 1 as soon as any single
                // name matches, so 1 does not mean that every file exists.
                foreach (string name in downloadFileNameList)
                {
                    // The setting is read again for each name. A nonzero value checks path/<host
                    // part>/<rest> directly instead of comparing against the flat listing.
                    if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") != 0)
                    {
                        // Saved under path/<host part>/ without the host part, as StartDownloadFiles saves it.
                        int secondIndexOf = name.LastIndexOf("_");
                        // Three LastIndexOf steps find the third underscore from the end. For
                        // host_01_<start>_3000.n3r that is the underscore after the host, so
                        // subFolder is the host and the file name is 01_<start>_3000.n3r. A name
                        // with fewer underscores leaves the index at 0 or -1 and falls back to the
                        // equipment host name and the whole name.
                        if (secondIndexOf > 0) secondIndexOf = name.LastIndexOf("_", secondIndexOf - 1);
                        if (secondIndexOf > 0) secondIndexOf = name.LastIndexOf("_", secondIndexOf - 1);
                        string subFolder = (secondIndexOf > 0) ? name.Substring(0, secondIndexOf) : _equipment.HostName;
                        string strDownloadFileName = (secondIndexOf > 0) ? name.Substring(secondIndexOf + 1) : name;
                        if (File.Exists(path + "/" + subFolder + "/" + strDownloadFileName))
                        {
                            return 1;
                        }
                        continue;
                    }
                    // Flat mode compares exact file names with the ordinal, case-sensitive
                    // string.Equals. Files still ending in .tmp never match a list name.
                    foreach (string strFileName in Files)
                    {
                        string chkName = name;
                        if (Path.GetFileName(strFileName).Equals(chkName))
                        {
                            //ファイルが存在
                            return 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.CheckFileNameinFolder() exception=" + ex.ToString());
                // Any failure, including one from the listing, is reported as -1 rather than
                // thrown.
                return -1;
            }

            //新規
            return 0;
        }


        /// <summary>
        /// ファイルのダウンロードを開始するメソッドです。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイルリスト</param>
        /// <param name="path">保存先のパス</param>
        /// <param name="viewerCheck">ビュアーコピーチェック</param>
        /// <param name="sdCheck">SDカードチェック</param>
        /// <param name="audioCheck">音声チェック</param>
        public virtual void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            // Only the list and the path are validated. A name without a dot makes LastIndexOf
            // return -1, and the Insert calls below then throw ArgumentOutOfRangeException.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.StartDownloadFiles()");

            // If the parameters are null, throw an exception
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }
            
            //保存時のファイルネーム作成
            string downloadFilefiltering = DownloadFiltering;
            // strInsert is empty, so the Insert calls that use it leave the name unchanged, and
            // the local name is the list-based name plus .tmp.
            string strInsert = string.Empty;

            //FTP有効化（録画機ファイルアップロード手順知っているアプリケーション用）
            SendFtpOnCgi();

            // The two arrays are parallel: index i holds the local .tmp path and the remote URL
            // for the i-th list entry, and FtpDownloadThread walks them together.
            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] downloadFileName = new string[downloadFileNameList.Count];
            int i = 0;
            string subFolder = null;

            foreach (string name in downloadFileNameList)
            {
                string strDownloadFileName = "";
                // This is the same third-underscore-from-the-end split as in
                // CheckFileNameINFolder: the part after it is the file name on the recorder, and
                // the part before it is the host folder.
                int secondIndexOf = name.LastIndexOf("_");
                if (secondIndexOf > 0) secondIndexOf = name.LastIndexOf("_", secondIndexOf - 1);
                if (secondIndexOf > 0) secondIndexOf = name.LastIndexOf("_", secondIndexOf - 1);

                if (secondIndexOf > 0)
                {
                    strDownloadFileName = name.Substring(secondIndexOf + 1);
                }
                else
                {
                    strDownloadFileName = name;
                }

                //保存先作成
                if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 0)
                {
                    // Flat mode saves to path/<full list name>.tmp, so the host prefix stays in
                    // the file name.
                    saveFileName[i] = path + "/" + name.Insert(name.LastIndexOf("."), strInsert) + EndFileName;
                }
                else
                {
                    if (secondIndexOf > 0)
                    {
                        // subFolder is overwritten for each name, so after the loop it holds the
                        // value for the last entry, and FtpDownloadThread puts that value into
                        // every event. In flat mode it stays null.
                        subFolder = name.Substring(0, secondIndexOf);
                    }
                    else
                    {
                        subFolder = _equipment.HostName;
                    }
                    if (!System.IO.Directory.Exists(path + "/" + subFolder))
                    {
                        // The per-host folder is created on demand. Directory.CreateDirectory does
                        // nothing when the folder already exists, so the Exists check only saves a
                        // call.
                        System.IO.Directory.CreateDirectory(path + "/" + subFolder);
                    }
                    saveFileName[i] = path + "/" + subFolder + "/" + strDownloadFileName.Insert(strDownloadFileName.LastIndexOf("."), strInsert) + EndFileName;
                }


                //ダウンロードファイル名作成
                if (!_equipment.ProxySetting)
                {
                    // The remote name gets DownloadFiltering inserted before the extension:
                    // 01_<start>_3000.n3r becomes 01_<start>_3000_00_00_00.n3r, read from
                    // /MASTER_DATA/ on the recorder's FTP port.
                    downloadFileName[i] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort.ToString() + DownloadDirectoryName + strDownloadFileName.Insert(strDownloadFileName.LastIndexOf("."), downloadFilefiltering);
                }
                else
                {
                    // When a proxy is configured, the same file is requested under
                    // /user/HDR/MASTER_DATA/ instead.
                    downloadFileName[i] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort.ToString() + "/user/HDR/MASTER_DATA/" + strDownloadFileName.Insert(strDownloadFileName.LastIndexOf("."), downloadFilefiltering);
                }
                // Once every entry is mapped, BeginInvoke on the delegate runs FtpDownloadThread
                // asynchronously and this method returns at once. _asynResult keeps the handle
                // that StopDownloadFiles waits on.
                i++;
            }

            // A delegate type for any FTP connection methods
            FTPConnectionDelegate FTPConnectionThread = new FTPConnectionDelegate(FtpDownloadThread);

            // Start a new thread to connect the FTP server
            _asynResult = FTPConnectionThread.BeginInvoke(saveFileName, subFolder, downloadFileName, _equipment, path, viewerCheck, null, null);
        }

        // IFtpDownload is called without the certificate error (timeline service 018).
        int IFtpDownload.SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            // The certificate error value is discarded. The status is 0 when all files are
            // acceptable, 1 on a failure, and -1 when stopped.
            int certificateError;
            return SvStartDownloadFiles(downloadFileNameList, path, viewerCheck, sdCheck, audioCheck, out certificateError);
        }

        /// <summary>
        /// ファイルのダウンロードを開始するメソッドです。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイルリスト</param>
        /// <param name="path">保存先のパス</param>
        /// <param name="viewerCheck">ビュアーコピーチェック</param>
        /// <param name="sdCheck">SDカードチェック</param>
        /// <param name="audioCheck">音声チェック</param>
        /// <param name="certificateError">証明書エラーフラグ</param>
        /// <returns>ダウンロード完了ステータス</returns>
        public virtual int SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck, out int certificateError)
        {
            // Runs on the caller's thread and raises no events. Returns 0 when every file ended
            // OK, OTHERS or DUPLICATION; 1 when any file failed, when an unexpected error ended
            // the call, or when the security log-on failed; and -1 as soon as the stop flag is
            // seen.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.StartDownloadFiles()");

            // If the parameters are null, throw an exception
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            // 証明書エラーチェック用キー
            certificateError = 0;

            //保存時のファイルネーム作成
            string downloadFilefiltering = DownloadFiltering;
            string strInsert = string.Empty;
            int downloadFinalStatus = 0; //0:全ファイル正常、1:ファイル異常
            // In security mode this receives the recorder session ID. The ID goes into every
            // download URL and is released in the finally at the end of the method.
            string strLogOnUid = string.Empty; //エラー時CGI切断用UID格納


            // Security mode logs on once for the whole call and fetches files over HTTP or HTTPS
            // with the session ID; a failed log-on returns 1 before any download. Otherwise FTP is
            // requested on once here, and again before retries that follow a network error.
            if(_equipment.Security)
            {
                LogOnResult logOnStatus = RecorderLogOnCgiSender.AcquireRecorderUIdOnly(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.SslFlag, ref strLogOnUid);
                if (logOnStatus != LogOnResult.OK)
                {
                    return 1;
                }
            }
            else
            { 
                //FTP有効化（録画機ファイルアップロード手順知っているアプリケーション用）
                SendFtpOnCgi();
            }

            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] downloadFileName = new string[downloadFileNameList.Count];
            int i = 0;

            // Here the local name always goes directly under path, as the full list name plus
            // .tmp; this method has no MultiDownloadFolder branch.
            foreach (string name in downloadFileNameList)
            {
                //保存時のファイル名
                saveFileName[i] = path + "/" + name.Insert(name.LastIndexOf("."), strInsert) + EndFileName;
                string strDownloadFileName = "";
                
                int secondIndexOf = name.LastIndexOf("_");
                if (secondIndexOf > 0) secondIndexOf = name.LastIndexOf("_", secondIndexOf - 1);
                if (secondIndexOf > 0) secondIndexOf = name.LastIndexOf("_", secondIndexOf - 1);

                if (secondIndexOf > 0)
                {
                    strDownloadFileName = name.Substring(secondIndexOf + 1);
                }
                else
                {
                    strDownloadFileName = name;
                }

                //録画機ファイル取得
                if(_equipment.Security)
                {
                    string[] splitNames = strDownloadFileName.Split(new char[] { '_', '.' });
                    string strDateTime = splitNames[0];
                    string strDuration = splitNames[1];
                    string strExtension = splitNames[2];
                    string urlProtocol = "";
                    // SslFlag selects https over http; both use HttpPort.
                    if(_equipment.SslFlag)
                    {
                        urlProtocol = "https";
                    }
                    else
                    {
                        urlProtocol = "http";
                    }
                    // The URL carries the session ID, a random TEMP value from CgiSender, and the
                    // same filtered file name that the FTP paths use.
                    downloadFileName[i] = urlProtocol + "://" + _equipment.HostName + ":" + _equipment.HttpPort.ToString() + "/cgi-bin/n3dl.cgi?UID=" +
                        strLogOnUid + "&TEMP=" + CgiSender.GetRandomValue + "&NAME=" + strDownloadFileName.Insert(strDownloadFileName.LastIndexOf("."), downloadFilefiltering);
                }
                else if (!_equipment.ProxySetting)
                {
                    downloadFileName[i] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort.ToString() + DownloadDirectoryName + strDownloadFileName.Insert(strDownloadFileName.LastIndexOf("."), downloadFilefiltering);
                }
                else
                {
                    downloadFileName[i] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort.ToString() + "/user/HDR/MASTER_DATA/" + strDownloadFileName.Insert(strDownloadFileName.LastIndexOf("."), downloadFilefiltering);
                }
                i++;
            }

            // ftpFileSize, downloadStatus, retryCheck and logIdList live for the whole call, not
            // per file. A file that ends FAIL leaves retryCheck true and the status FAIL, so the
            // next file's first attempt also resends the FTP-on CGI.
            long ftpFileSize = 0;

            //ダウンロード失敗、retry、protocolerror以外のException発生で途中にダウンロードエラーのディレクトリに保存していない事態を防ぐ為
            //ダウンロードステータス
            DownloadStatus downloadStatus = DownloadStatus.FAIL;

            //ダウンロード失敗フラグ
            bool retryCheck = false;

            // logIdList ensures that each system error log ID is written at most once per call,
            // however many files or attempts hit the same error.
            List<string> logIdList = new List<string>();

            //ファイルのFTPダウンロード処理
            try
            {
                for (int i_file = 0; i_file < downloadFileName.Length; i_file++)
                {
                    // The stop flag is polled before each file, before each attempt, before each
                    // read and after each failed attempt.
                    if (_stopFlg)
                    {
                        return -1;
                    }
                    
                    // strFile is the save name between the last slash and the last dot, which is
                    // the final name without .tmp; for example, path/host_01_<start>_3000.n3r.tmp
                    // gives host_01_<start>_3000.n3r.
                    string strFile = saveFileName[i_file].Substring(saveFileName[i_file].LastIndexOf("/") + 1, saveFileName[i_file].LastIndexOf(".") - (saveFileName[i_file].LastIndexOf("/") + 1));

                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownloadComponentNv200 ダウンロード開始：" + strFile);

                    FileStream fsNewFileName = null;
                    
                    //再ダウンロード処理
                    for (int i_retry = 0; i_retry <= _ftpDownloadMaxRetryCount; i_retry++)
                    {
                        // Attempts run for i_retry from 0 through _ftpDownloadMaxRetryCount
                        // inclusive. A success or a too-small file breaks out of the loop; a
                        // WebException or a rejected info file falls through to the sleep and the
                        // next attempt.
                        try
                        {
                            if (_stopFlg)
                            {
                                return -1;
                            }
                            
                            //レコーダーへFTPをONにする要求を送信
                            if (retryCheck && downloadStatus == DownloadStatus.FAIL)
                            {
                                //FTP有効化（録画機ファイルアップロード手順知っているアプリケーション用）
                                SendFtpOnCgi();
                            }

                            // Both transports use _ftpN3nTimeout for the request, the read-write
                            // operations and the stream reads, and set KeepAlive to false so that
                            // the connection is not kept for reuse after the transfer.
                            if(_equipment.Security)
                            {
                                //HTTPで録画機ファイル取得
                                var httpWebrequest = (HttpWebRequest)WebRequest.Create(downloadFileName[i_file]);
                                httpWebrequest.ReadWriteTimeout = _ftpN3nTimeout;
                                httpWebrequest.Timeout = _ftpN3nTimeout;
                                httpWebrequest.KeepAlive = false;
                                if (_equipment.ProxySetting)
                                {
                                    httpWebrequest.Proxy = new WebProxy(_equipment.ProxyName, _equipment.ProxyPort);
                                }
                                else
                                {
                                    httpWebrequest.Proxy = null;
                                }
                                // HTTP authenticates with the recorder's log-on user and password,
                                // and the FTP branch below with its FTP credentials.
                                httpWebrequest.Credentials = new NetworkCredential(_equipment.UserName, _equipment.Password);
                                httpWebrequest.Method = "GET";

                                using (var httpWebResponce = httpWebrequest.GetResponse())
                                {
                                    using (var responseStream = httpWebResponce.GetResponseStream())
                                    {
                                        // FileMode.Create truncates any .tmp left by an earlier
                                        // attempt, so a retry always starts from an empty file.
                                        fsNewFileName = new FileStream(saveFileName[i_file], FileMode.Create);
                                        responseStream.ReadTimeout = _ftpN3nTimeout;
                            
                                        byte[] buffer = new byte[1024];
                                        int size = buffer.Length;
                                        // size starts at the buffer length only so that the loop
                                        // is entered. Read returns 0 at the end of the stream, and
                                        // the final zero-byte Write does nothing. The stop check
                                        // before each 1024-byte read aborts the request, deletes
                                        // the partial .tmp and returns -1.
                                        while (size != 0)
                                        {
                                            //タスク終了確認
                                            if (_stopFlg)
                                            {
                                                httpWebrequest.Abort();
                                                if (fsNewFileName != null)
                                                {
                                                    fsNewFileName.Close();
                                                    DeleteFile(saveFileName[i_file]);
                                                }
                                                return -1;
                                            }

                                            size = responseStream.Read(buffer, 0, buffer.Length);
                                            fsNewFileName.Write(buffer, 0, size);
                                        }


                                        //ファイルサイズチェック用
                                        ftpFileSize = fsNewFileName.Length;

                                        if (fsNewFileName != null)
                                        {
                                            fsNewFileName.Close();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //FTPで録画機ファイル取得
                                //Ftp通信開始
                                var ftpWebrequest = (FtpWebRequest)WebRequest.Create(downloadFileName[i_file]);
                                // UsePassive takes FtpActionMode directly, so true selects passive
                                // mode.
                                ftpWebrequest.UsePassive = _equipment.FtpActionMode;
                                ftpWebrequest.ReadWriteTimeout = _ftpN3nTimeout;
                                ftpWebrequest.Timeout = _ftpN3nTimeout;
                                ftpWebrequest.KeepAlive = false;
                                if (_equipment.ProxySetting)
                                {
                                    ftpWebrequest.Proxy = new WebProxy(_equipment.ProxyName, _equipment.ProxyPort);
                                }
                                else
                                {
                                    ftpWebrequest.Proxy = null;
                                }
                                ftpWebrequest.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);
                                // RETR is the FTP retrieve command, the download of a single file.
                                ftpWebrequest.Method = "RETR";

                                using (var webResponce = ftpWebrequest.GetResponse())
                                {
                                    using (var responseStream = webResponce.GetResponseStream())
                                    {
                                            fsNewFileName = new FileStream(saveFileName[i_file], FileMode.Create);
                                            responseStream.ReadTimeout = _ftpN3nTimeout;
                            
                                            byte[] buffer = new byte[1024];
                                            int size = buffer.Length;
                                            while (size != 0)
                                            {
                                                //タスク終了確認
                                                if (_stopFlg)
                                                {
                                                    ftpWebrequest.Abort();
                                                    if (fsNewFileName != null)
                                                    {
                                                        fsNewFileName.Close();
                                                        DeleteFile(saveFileName[i_file]);
                                                    }
                                                    return -1;
                                                }

                                                size = responseStream.Read(buffer, 0, buffer.Length);
                                                fsNewFileName.Write(buffer, 0, size);
                                            }


                                            //ファイルサイズチェック用
                                            ftpFileSize = fsNewFileName.Length;

                                            if (fsNewFileName != null)
                                            {
                                                fsNewFileName.Close();
                                            }
                                    }
                                }
                            }

                            // Recovers the real extension from the save name by stripping .tmp and
                            // then taking the text from the last dot: ...3000.n3r.tmp gives .n3r.
                            string getFileExtension = saveFileName[i_file].Substring(0, saveFileName[i_file].LastIndexOf("."));
                            getFileExtension = getFileExtension.Substring(getFileExtension.LastIndexOf("."));

                            //ダウンロードファイルサイズ確認
                            //録画データが取得できない場合に廃棄
                            if ((getFileExtension == ImageFileExtension || getFileExtension == AudioFileExtension) && ftpFileSize <= MinimumFileSize ||
                                getFileExtension == ImageInfoExtension && ftpFileSize <= 0)
                            {
                                //異常終了扱いとして処理
                                downloadStatus = DownloadStatus.OTHERS;
                                // Video or audio of 2048 bytes or less, or an empty info file,
                                // counts as no data. The .tmp is deleted and retries stop. OTHERS
                                // is later treated as acceptable, so the call can still return 0.
                                File.Delete(saveFileName[i_file]);
                                break;
                            }

                            //A300FTPの不具合でHTMLファイル生成時に、生成途中でクライアントにダウンロードされていた場合
                            //ブラウザで再度開いた際に「セッションが開始するまで１０秒以上かかりました」みたいなエラーが表示される。
                            //FTPで録画機に生成途中のファイルを要求するとその様なデータが取得されている。
                            //このタイミングでダウンロードした場合、それらの記述が存在するかチェック
                            if (getFileExtension == ImageInfoExtension && !x3nFileDataCheck(saveFileName[i_file]))
                            {
                                //エラーとしてダウンロード済みファイルを削除
                                //録画機から消えているファイルを再度ダウンロードすると、
                                //今度は録画機ファイルアップロード手順知っているアプリケーションで出来てしまう事象確認
                                downloadStatus = DownloadStatus.HTMLERROR;
                                // An info file that contains control or non-ASCII characters (see
                                // x3nFileDataCheck) is deleted. With no break, the loop sleeps 2
                                // seconds and tries again; if every attempt fails this way, the
                                // file counts as failed.
                                File.Delete(saveFileName[i_file]);
                            }
                            else
                            {
                                //ダウンロードステータス正常（録画機ファイルアップロード手順知っているアプリケーションで
                                //ファイルが取得できても、0KBデータだった場合にエラー判定してしまうのを防ぐ為、ファイルサイズチェックの後に記述）
                                downloadStatus = DownloadStatus.OK;

                                //データチェックで問題なかったらダウンロード済みファイル名称から一時ファイル名を外す
                                if (File.Exists(saveFileName[i_file].Substring(0, saveFileName[i_file].LastIndexOf("."))))
                                {
                                    // If a finished file with the same name already exists, it is
                                    // deleted and the status becomes DUPLICATION before the .tmp
                                    // is renamed, because File.Move throws when the target exists.
                                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownloadComponentNv200 ダウンロードファイル上書き：" + strFile);
                                    //上書きとして処理
                                    downloadStatus = DownloadStatus.DUPLICATION;

                                    File.Delete(saveFileName[i_file].Substring(0, saveFileName[i_file].LastIndexOf(".")));
                                }
                                File.Move(saveFileName[i_file], saveFileName[i_file].Substring(0, saveFileName[i_file].LastIndexOf(".")));

                                // Clearing retryCheck keeps the next file's first attempt from
                                // resending the FTP-on CGI.
                                retryCheck = false;

                                break; //リトライ終了
                            }
                        }
                        catch (WebException e)
                        {
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★WebException ダウンロードエラー：" + e);

                            if (fsNewFileName != null)
                            {
                                try
                                {
                                    fsNewFileName.Close();
                                }
                                catch (IOException ex)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + ex);
                                }
                            }

                            //webExceptionエラー
                            string errLogID = string.Empty;

                            //ProtocolError時のログ採取判定
                            if (e.Status == WebExceptionStatus.ProtocolError && e.Response is FtpWebResponse)
                            {
                                //ProtocolError
                                int responseStatus = (int)((FtpWebResponse)e.Response).StatusCode;

                                // Only FTP protocol errors get a code-specific ID. 530 and 531 map
                                // to their own IDs, and any other code is logged as OTHERS with
                                // the code appended; for example, code 550 gives
                                // SYS_LOG_DOWNLOAD_OTHERS_ERR/[550].
                                switch (responseStatus)
                                {
                                    //システムログ採取
                                    default:
                                        errLogID = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", responseStatus);
                                        break;
                                    case 530:
                                        errLogID = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
                                        break;
                                    case 531:
                                        errLogID = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
                                        break;

                                }

                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ProtocolError Status Code :" + responseStatus.ToString());
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)e.Response).StatusDescription);

                            }
                            else
                            {
                                //ProtocolError以外のErrorの場合、接続エラーを採取
                                errLogID = "SYS_LOG_DOWNLOAD_CONNECT_ERR";

                                // Every other web error, including an HTTP error in security mode
                                // whose response is not an FtpWebResponse, is logged as a
                                // connection error.
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ProtocolError以外 e.Status=" + e.Status.ToString());
                            }

                            if (!string.IsNullOrEmpty(errLogID))
                            {
                                bool saveCheck = false;
                                // Linear search through the IDs already written during this call.
                                for (int checkLog = 0; checkLog < logIdList.Count; checkLog++)
                                {
                                    if (errLogID == logIdList[checkLog])
                                    {
                                        saveCheck = true;
                                        break;
                                    }
                                }

                                if (!saveCheck)
                                {
                                    // The database entry requires a non-empty FTP user name.
                                    // Without one, only a warning goes to the local log, but the
                                    // ID is still recorded as written, so it is not retried.
                                    if (_equipment.FtpUserName != null && _equipment.FtpUserName != "")
                                    {
                                        ASDBRemoteObjectWrapper.AddSystemErrorLogExt(errLogID, _equipment.EquipmentId, 0, _equipment.FtpUserName);
                                    }
                                    else
                                    {
                                        APLog.Print("Nd400", APLog.LogLevel.WARN, string.Format("システムログ 出力エラー logId = {0}", errLogID));
                                    }

                                    logIdList.Add(errLogID);
                                }
                            }

                            downloadStatus = DownloadStatus.FAIL;

                            // FAIL with retryCheck set makes the next attempt resend the FTP-on
                            // CGI first.
                            retryCheck = true;
                        }
                        catch (Exception ex)
                        {
                            // Any non-web error ends the whole call with 1, and the remaining
                            // files are not attempted; the finally still releases the security
                            // session.
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);

                            if (fsNewFileName != null)
                            {
                                try
                                {
                                    fsNewFileName.Close();
                                }
                                catch (IOException ex2)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" + ex2);
                                }
                            }
                            downloadStatus = DownloadStatus.FAIL;

                            //想定外のエラー終了
                            return 1;
                        }

                        //リトライ確認
                        if (_stopFlg)
                        {
                            // A stop seen after an attempt deletes the partial .tmp and returns
                            // -1.
                            DeleteFile(saveFileName[i_file]);
                            return -1;
                        }

                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownloadComponentNv200 ダウンロード失敗リトライ");

                        // There is no sleep after the last attempt. HTMLERROR waits 2 seconds;
                        // other failures wait _collectRetryInterval seconds, which is 30 s with
                        // the default.
                        if (i_retry < _ftpDownloadMaxRetryCount)
                        {
                            if (downloadStatus == DownloadStatus.HTMLERROR)
                            {
                                Thread.Sleep(2000);//HTMLエラー時はすぐリトライしても録画機がファイルを作れないようなので、2秒のディレィを入れる
                            }
                            else
                            {
                                Thread.Sleep(_collectRetryInterval * 1000);
                            }
                        }
                    }//再ダウンロード処理終了

                    //Safe-3G550解約、公開不可、アクセス権なしの場合、ファイルは取得出来なかったが生成はされる
                    //生成されたファイルからダウンロード失敗に処理を変更。
                    //正常・データなし・上書き以外なら失敗として判定
                    switch (downloadStatus)
                    {
                        // OK, OTHERS and DUPLICATION leave the overall result at 0. FAIL or
                        // HTMLERROR after the last attempt sets it to 1, but the loop still
                        // continues with the next file.
                        case DownloadStatus.OK:
                        case DownloadStatus.OTHERS:
                        case DownloadStatus.DUPLICATION:
                            break;
                        default:
                            downloadFinalStatus = 1;
                            break;
                    }
                    // fsNewFileName stays non-null once any attempt has opened a stream. Deleting
                    // the .tmp here removes leftovers from failed attempts and finds nothing after
                    // a successful rename.
                    if (fsNewFileName != null)
                    {
                        fsNewFileName.Close();
                        fsNewFileName.Dispose();
                        fsNewFileName = null;

                        //正常時は必要無いがファイル削除処理
                        DeleteFile(saveFileName[i_file]);
                    }

                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownloadComponentNv200 ダウンロード終了：" + strFile);

                    Thread.Sleep(_getN3nSplitInterval);
                }
            }
            catch (Exception ex)
            {
                // Errors not handled per attempt, such as an exception while cutting strFile from
                // a malformed save name, are passed to ExceptionManager.Instance.ThrowException.
                ExceptionManager.Instance.ThrowException(ex);
            }
            finally
            {
                // The session ID is released on every exit from the try, including the -1 returns
                // on stop and the return 1 from the generic catch.
                if(_equipment.Security)
                {
                    //ログオフ
                    RecorderLogOnCgiSender.ReleaseRecorderUId(_equipment.HostName, _equipment.HttpPort, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, strLogOnUid, _equipment.SslFlag);
                }
            }

            return downloadFinalStatus;
        }

        /// <summary>
        /// ファイルのダウンロードを停止するメソッドです。
        /// </summary>
        public void StopDownloadFiles()
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.StopDownloadFiles()");
            // The worker notices the flag only between reads, attempts and files, so a transfer in
            // progress ends after its current read or timeout.
            _stopFlg = true;

            if (_asynResult != null)
            {
                // Blocks until the FtpDownloadThread started by StartDownloadFiles has returned.
                // Events the worker posts do not hold it up, because BeginInvoke on the control
                // only queues them; called on the control's own thread, however, those queued
                // handlers run only after this returns.
                _asynResult.AsyncWaitHandle.WaitOne();
            }
        }

        /// <summary>
        /// ファイルのSDバックアップダウンロードを停止します。
        /// </summary>
        public void SvStopDownloadFiles()
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.StopDownloadFiles()");
            // Does not wait: SvStartDownloadFiles runs on its caller's thread and returns -1 at
            // its next flag check.
            _stopFlg = true;
        }

        /// <summary>
        /// 非同期呼出しのデリゲートです。
        /// </summary>
        /// <param name="saveFileName">ダウンロードファイルのローカル保存パス</param>
        /// <param name="folder">録画機のHostnameフォルダ</param>
        /// <param name="downloadFileName">ダウンロードファイル</param>
        /// <param name="equipment">録画機コンポーネントオブジェクト</param>
        /// <param name="path">保存先のパス</param>
        /// <param name="viewerCheck">ビュアーコピーチェック</param>
        protected delegate void FTPConnectionDelegate(string[] saveFileName, string folder, string[] downloadFileName, Nd400Component equipment, string path, bool viewerCheck);

        /// <summary>
        /// FTPダウンロードを行うスレッドです。
        /// </summary>
        /// <param name="saveFileName">ダウンロードファイルのローカル保存パス</param>
        /// <param name="subFolder">録画機のHostnameフォルダ</param>
        /// <param name="downloadFileName">ダウンロードファイル</param>
        /// <param name="equipment">録画機コンポーネントオブジェクト</param>
        /// <param name="path">保存先のパス</param>
        /// <param name="viewerCheck">ビュアーコピーチェック</param>
        protected virtual void FtpDownloadThread(string[] saveFileName, string subFolder, string[] downloadFileName, Nd400Component equipment, string path, bool viewerCheck)
        {
            // Unlike SvStartDownloadFiles, this worker always uses FTP with _ftpTimeout, has no
            // info-file content check, sends a START event and a result event per file, treats
            // IOException as a timeout without retry, and pauses 1 second between attempts.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread()");

            long ftpFileSize = 0;

            //ダウンロードステータス
            DownloadStatus downloadStatus = DownloadStatus.FAIL;

            //ダウンロード失敗フラグ
            bool retryCheck = false;

            //ビュアーコピーオプション
            ViewerCopyResult viewerCopyResult = ViewerCopyResult.NONE;

            //エラーログ用
            List<string> logIdList = new List<string>();


            // The viewer copy runs before any download, and its failure does not stop the
            // downloads; the outcome is reported only in the final event.
            if (viewerCheck)
            {
                //ビュアーコピー
                //viewer保存場所  ダウンロードフォルダ　+ ビュアー格納フォルダの名称
                try
                {
                    //サーバの言語取得
                    string langKeyString = RegistryRemoteObjectWrapper.GetStringRegistry("ASM300_Setting", "LanguageDefault");

                    //保存先ドライブの種別取得
                    System.IO.DriveInfo di = new System.IO.DriveInfo(System.IO.Path.GetPathRoot(path));
                    // A Japanese language setting or a CD-ROM destination copies the whole Viewer
                    // folder tree; otherwise only the setup program is copied into path. Only the
                    // setup-copy branch sets OK; the folder copy leaves NONE unless it throws.
                    if (langKeyString == "ja" || di.DriveType == System.IO.DriveType.CDRom)
                    {
                        //日本語の場合、CDはフォルダコピー
                        string[] allFiles = System.IO.Directory.GetFiles(ConstantManager.GetAssemblyPath() + ViewerDir, "*", SearchOption.AllDirectories);
                        System.IO.Directory.CreateDirectory(path + "/bin");
                        foreach (string copyPath in allFiles)
                        {
                            int vcopyIndex = copyPath.LastIndexOf(ViewerDir);
                            // newPath is the text after the last occurrence of /Viewer in the
                            // source path, so each file keeps its position relative to the Viewer
                            // folder under path; only path/bin is created beforehand.
                            string newPath = copyPath.Substring(vcopyIndex + ViewerDir.Length);
                            System.IO.File.Copy(copyPath, path + newPath, true);
                        }
                    }
                    else
                    {
                        //上記以外はビュアーsetupのコピー
                        string vsPath = path + ViewerName;
                        System.IO.File.Copy(ConstantManager.GetAssemblyPath() + ViewerName, vsPath, true);
                        viewerCopyResult = ViewerCopyResult.OK;
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★Exception n3vsetupCopyエラー：" + ex);
                    // Any copy error, including an unusable drive root for DriveInfo, is reported
                    // as FAIL in the final event.
                    viewerCopyResult = ViewerCopyResult.FAIL;
                }
            }

            //ファイルのダウンロード処理
            try
            {
                for (int i_file = 0; i_file < downloadFileName.Length; i_file++)
                {
                    //タスク終了確認
                    if (_stopFlg)
                    {
                        // Stopping returns without a result event for the current file and without
                        // the final event.
                        return;
                    }

                    // strFile, the final name without .tmp, is what the START and result events
                    // report, together with subFolder and the total number of files.
                    string strFile = saveFileName[i_file].Substring(saveFileName[i_file].LastIndexOf("/") + 1, saveFileName[i_file].LastIndexOf(".") - (saveFileName[i_file].LastIndexOf("/") + 1));

                    //ダウンロード開始イベント送信
                    FtpDownloadEvent(new DownloadEventArgs(strFile, subFolder, DownloadStatus.START, downloadFileName.Length));

                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownloadComponentNv200 ダウンロード開始：" + strFile);

                    FileStream fsNewFileName = null;
                    // The attempt count is the same as in SvStartDownloadFiles: 0 through
                    // _ftpDownloadMaxRetryCount inclusive.
                    for (int i_retry = 0; i_retry <= _ftpDownloadMaxRetryCount; i_retry++)
                    {
                        try
                        {
                            //タスク終了確認
                            if (_stopFlg)
                            {
                                return;
                            }

                            //レコーダーへFTPをONにする要求を送信
                            if (retryCheck && downloadStatus == DownloadStatus.FAIL)
                            {
                                // After a failed network attempt, the recorder is asked again to
                                // enable FTP before the next try.
                                SendFtpOnCgi();
                            }

                            //Ftp通信開始
                            var ftpWebrequest = (FtpWebRequest)WebRequest.Create(downloadFileName[i_file]);
                            // Passive mode and the proxy come from the equipment argument, while
                            // the credentials come from the _equipment field; StartDownloadFiles
                            // passes _equipment for both.
                            ftpWebrequest.UsePassive = equipment.FtpActionMode;
                            ftpWebrequest.ReadWriteTimeout = _ftpTimeout;
                            ftpWebrequest.Timeout = _ftpTimeout;
                            ftpWebrequest.KeepAlive = false;
                            if (equipment.ProxySetting)
                            {
                                ftpWebrequest.Proxy = new WebProxy(equipment.ProxyName, equipment.ProxyPort);
                            }
                            else
                            {
                                ftpWebrequest.Proxy = null;
                            }
                            ftpWebrequest.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);
                            ftpWebrequest.Method = "RETR";
                            using (var webResponce = ftpWebrequest.GetResponse())
                            {
                                using (var responseStream = webResponce.GetResponseStream())
                                {
                                    // FileMode.Create truncates any .tmp from an earlier attempt.
                                    fsNewFileName = new FileStream(saveFileName[i_file], FileMode.Create);
                                    responseStream.ReadTimeout = _ftpTimeout;
                            
                                    byte[] buffer = new byte[1024];
                                    int size = buffer.Length;
                                    // The loop reads in 1024-byte blocks until Read returns 0,
                                    // polling the stop flag before each read.
                                    while (size != 0)
                                    {
                                        //タスク終了確認
                                        if (_stopFlg)
                                        {
                                            ftpWebrequest.Abort();
                                            if (fsNewFileName != null)
                                            {
                                                fsNewFileName.Close();
                                                DeleteFile(saveFileName[i_file]);
                                            }
                                            return;
                                        }

                                        size = responseStream.Read(buffer, 0, buffer.Length);
                                        fsNewFileName.Write(buffer, 0, size);
                                    }


                                    //ファイルサイズチェック用
                                    ftpFileSize = fsNewFileName.Length;

                                    if (fsNewFileName != null)
                                    {
                                        fsNewFileName.Close();
                                    }
                                }
                            }


                            // The extension is recovered as in SvStartDownloadFiles: strip .tmp,
                            // then take the text from the last dot.
                            string getFileExtension = saveFileName[i_file].Substring(0, saveFileName[i_file].LastIndexOf("."));
                            getFileExtension = getFileExtension.Substring(getFileExtension.LastIndexOf("."));

                            //ダウンロードファイルサイズ確認
                            //録画機ファイルアップロード手順知っているアプリケーションで
                            //ファイルが取得できると0KBデータとなる。録画データが取得できない
                            //場合にファイルへの廃棄。
                            if ((getFileExtension == ImageFileExtension || getFileExtension == AudioFileExtension) && ftpFileSize <= MinimumFileSize ||
                                getFileExtension == ImageInfoExtension && ftpFileSize <= 0)
                            {
                                //異常終了扱いとして処理
                                downloadStatus = DownloadStatus.OTHERS;
                                // Too-small video or audio files, or empty info files, end as
                                // OTHERS with no retry, and their .tmp is deleted.
                                File.Delete(saveFileName[i_file]);
                                break;
                            }

                            //ダウンロードステータス正常
                            downloadStatus = DownloadStatus.OK;

                            //データチェックで問題なかったらダウンロード済みファイル名称から一時ファイル名を外す
                            if (File.Exists(saveFileName[i_file].Substring(0, saveFileName[i_file].LastIndexOf("."))))
                            {
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownloadComponentNv200 ダウンロードファイル上書き：" + strFile);
                                //上書きとして処理
                                downloadStatus = DownloadStatus.DUPLICATION;

                                // An existing finished file is replaced, and the status
                                // DUPLICATION is reported in this file's event.
                                File.Delete(saveFileName[i_file].Substring(0, saveFileName[i_file].LastIndexOf(".")));
                            }
                            File.Move(saveFileName[i_file], saveFileName[i_file].Substring(0, saveFileName[i_file].LastIndexOf(".")));

                            retryCheck = false;

                            break; //リトライ終了
                        }
                        catch (WebException e)
                        {
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★WebException ダウンロードエラー：" + e);

                            if (fsNewFileName != null)
                            {
                                try
                                {
                                    fsNewFileName.Close();
                                }
                                catch (IOException ex)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + ex);
                                }
                            }

                            //webExceptionエラー
                            string errLogID = string.Empty;

                            //ProtocolError時のログ採取判定
                            if (e.Status == WebExceptionStatus.ProtocolError && e.Response is FtpWebResponse)
                            {
                                //ProtocolError
                                int responseStatus = (int)((FtpWebResponse)e.Response).StatusCode;

                                // Codes 530 and 531 get their own IDs; any other FTP status code
                                // is appended to the OTHERS ID.
                                switch (responseStatus)
                                {
                                    //システムログ採取
                                    default:
                                        errLogID = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", responseStatus);
                                        break;
                                    case 530:
                                        errLogID = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
                                        break;
                                    case 531:
                                        errLogID = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
                                        break;

                                }

                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ProtocolError Status Code :" + responseStatus.ToString());
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)e.Response).StatusDescription);

                            }
                            else
                            {
                                //ProtocolError以外のErrorの場合、接続エラーを採取
                                errLogID = "SYS_LOG_DOWNLOAD_CONNECT_ERR";

                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ProtocolError以外 e.Status=" + e.Status.ToString());
                            }

                            if (!string.IsNullOrEmpty(errLogID))
                            {
                                bool saveCheck = false;
                                for (int checkLog = 0; checkLog < logIdList.Count; checkLog++)
                                {
                                    if (errLogID == logIdList[checkLog])
                                    {
                                        saveCheck = true;
                                        break;
                                    }
                                }

                                if (!saveCheck)
                                {
                                    if (equipment.FtpUserName != null && equipment.FtpUserName != "")
                                    {
                                        // Each ID is written to the database at most once per
                                        // worker run, and only when an FTP user name is set.
                                        ASDBRemoteObjectWrapper.AddSystemErrorLogExt(errLogID, equipment.EquipmentId, 0, equipment.FtpUserName);
                                    }
                                    else
                                    {
                                        APLog.Print("Nd400", APLog.LogLevel.WARN, string.Format("システムログ 出力エラー logId = {0}", errLogID));
                                    }

                                    logIdList.Add(errLogID);
                                }
                            }

                            downloadStatus = DownloadStatus.FAIL;

                            retryCheck = true;
                        }
                        catch (IOException e)
                        {
                            // An IOException from reading the response or writing the local file
                            // ends this file as TIMEOUT with no retry. The partial .tmp is deleted
                            // and the loop moves on to the next file.
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★IOException ダウンロードエラー：" + e);

                            //ここでの失敗は録画機が応答しなくなり、ダウンロードが失敗したと判断する。再取得は必要ない
                            downloadStatus = DownloadStatus.TIMEOUT;

                            if (fsNewFileName != null)
                            {
                                try
                                {
                                    fsNewFileName.Close();
                                }
                                catch (IOException)
                                {
                                }
                            }

                            //途中まで書き込まれたファイルを削除
                            DeleteFile(saveFileName[i_file]);

                            break;
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);

                            if (fsNewFileName != null)
                            {
                                try
                                {
                                    fsNewFileName.Close();
                                }
                                catch (IOException ex2)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" + ex2);
                                }
                            }

                            // Any other error ends this file as FAIL without retry.
                            downloadStatus = DownloadStatus.FAIL;
                            break;
                        }

                        //タスク終了確認
                        if (_stopFlg)
                        {
                            DeleteFile(saveFileName[i_file]);
                            return;
                        }

                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownloadComponentNv200 ダウンロード失敗リトライ");
                        // A fixed 1-second pause between attempts instead of the configured retry
                        // interval; it also runs after the last attempt.
                        Thread.Sleep(1000);
                    }

                    // Removes any .tmp left by a failed attempt; after a successful rename there
                    // is nothing left to delete.
                    if (fsNewFileName != null)
                    {
                        fsNewFileName.Close();
                        fsNewFileName.Dispose();
                        fsNewFileName = null;

                        //正常時は必要無いがファイル削除処理
                        DeleteFile(saveFileName[i_file]);
                    }

                    // After the attempts, the file's last status is sent in its result event: OK,
                    // DUPLICATION, OTHERS, TIMEOUT or FAIL.
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownloadComponentNv200 ダウンロード終了：" + strFile);

                    //ダウンロード完了イベント送信
                    FtpDownloadEvent(new DownloadEventArgs(strFile, subFolder, downloadStatus, downloadFileName.Length));
                }

                //ダウンロード完了通知
                if (!_stopFlg)
                {
                    // The final event carries only the viewer copy result. It is skipped when the
                    // stop flag is set, though a stop normally returns earlier.
                    FtpDownloadFinalEvent(new DownloadFinalEventArgs(viewerCopyResult));
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-attempt handling end the worker, and no final event is
                // sent.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 録画機のFTPを有効化するCGIを送信します。
        /// </summary>
        private void SendFtpOnCgi()
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.SendFtpOnCgi()");

            //オフラインの場合は送信しない
            if (_equipment.HealthCheckResult == HealthCheckStatus.SUPERVISING_INDEPENDOFFLINE)
            {
                // A recorder in independent-offline status gets no CGI, and callers go straight on
                // to the download attempt.
                return;
            }

            //SDバックアップFTPをONにするCGIを送信するため、発行毎にログオンし
            //送信後ログオフとする。
            LogOnResult logOnStatus = _equipment.RetryContinueRecorderLogOn();

            // The CGI is sent when the log-on succeeded or ended as RETRYOVER. Only a log-on that
            // returned OK here is logged off again afterwards, so a session already in place is
            // left open.
            if (logOnStatus == LogOnResult.OK || logOnStatus == LogOnResult.RETRYOVER) //Onができるのは接続,接続中の場合。
            {
                //FTP準備CGI送信
                try
                {
                    HttpConnection httpConnection = new HttpConnection(_equipment.HostName, _equipment.HttpPort,
                    _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting,
                    _equipment.SslFlag, false);
                    // Uses the equipment's current Uid and a random value. A WebException is only
                    // logged, so a refusal leaves the following download to fail and be retried;
                    // other exceptions reach the caller.
                    CgiSender.Instance.CallCgi(httpConnection, "FTP_On_Cgi", new string[] { _equipment.Uid, CgiSender.GetRandomValue });
                }
                catch (WebException e)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.SendFtpOnCgi() ★WebException ex=" + e.ToString());
                }
                
                //Onが呼ばれた場合はOffを実行
                if (logOnStatus == LogOnResult.OK)
                {
                    _equipment.RecorderLogOff(NetworkErrorStatus.None);
                }
            }
        }

        /// <summary>
        /// 一時ファイルを削除するメソッドです。
        /// </summary>
        /// <param name="deleteFileName">ファイル名</param>
        protected static void DeleteFile(string deleteFileName)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.DeleteFile()");

            // Null or empty names are ignored and deletion errors are only logged, so callers can
            // use this on paths that may already be gone.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownloadComponentNv200 ダウンロードファイル削除：" + deleteFileName);

                try
                {
                    if (File.Exists(deleteFileName))
                    {
                        File.Delete(deleteFileName);
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponentNv200.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + ex);
                }
            }
        }

        /// <summary>
        /// ダウンロードしたデータのチェック
        /// </summary>
        /// <param name="filePath">確認ファイルパス</param>
        /// <returns>true:OK　false:異常データ</returns>
        private bool x3nFileDataCheck(string filePath)
        {
            // Returns true only when every line, decoded as Shift_JIS, contains only characters
            // from 0x20 through 0x7E. ReadLine strips line breaks, so any other control character,
            // including tab, or any character from 0x7F up fails the check. An empty file passes,
            // and any read error returns false.
            bool ret = true;

            try
            {
                StreamReader sr = null;

                //録画データを一行づつ読込んで記述チェック
                sr = new StreamReader(filePath, System.Text.Encoding.GetEncoding("Shift_JIS"));
                string readString;
                while ((readString = sr.ReadLine()) != null)
                {
                    char[] cont = readString.ToCharArray();

                    for (int i = 0; i < cont.Length; i++)
                    {
                        if (cont[i] < ' ' || cont[i] >= 127)
                        {
                            ret = false;
                            break;
                        }
                    }

                    if (!ret)
                    {
                        break;
                    }
                }

                sr.Close();
            }
            catch (Exception ex)
            {
                ret = false;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "DownLoadComponent.FileDataCheck() ★Exception ex =" + ex.ToString());
            }

            return ret;
        }


        /// <summary>
        /// アンマネージリソースの解放を行います。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// アンマネージリソースの解放を行います。
        /// </summary>
        /// <param name="disposing">Disposeメソッドの呼出し元がDisposeメソッドからならtrue、ファイナライザからならfalse</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed EventControl is released. Event posting needs _eventCtrl, so
            // dispose only after any download thread has finished.
            if (disposing)
            {
                //リソースの解放
                if (_eventCtrl != null)
                {
                    _eventCtrl.Dispose();
                    _eventCtrl = null;
                }
            }
        }

        /// <summary>
        /// イベント制御（生成のみとし、所有させる）
        /// </summary>
        private class EventControl : Control
        {
            /// <summary>
            /// イベント制御クラスのデフォルトコンストラクタです。
            /// </summary>
            public EventControl()
            {
                //明示的にハンドルを作成（アプリケーションスレッド側で作成）
                CreateControl();
            }
        }
    }

}
