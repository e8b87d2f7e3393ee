using System;
using System.Globalization;
using System.IO;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Threading;
using System.Text;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// Hd300のFTPダウンロードコンポーネント
    /// </summary>
    public class DownloadComponent : IFtpDownload, ICommand, IDisposable
    {
        /// <summary>
        /// 保存ファイル名一時ファイル拡張子
        /// </summary>
        private const string EndFileName = ".tmp";

        /// <summary>
        /// 画像ファイル拡張子
        /// </summary>
        private const string ImageFileExtension = ".h3r";

        /// <summary>
        /// 画像情報ファイル拡張子
        /// </summary>
        private const string ImageInfoExtension = ".h3n";

        /// <summary>
        /// 音声ファイル拡張子
        /// </summary>
        private const string AudioFileExtension = ".h3a";

        /// <summary>
        /// ダウンロードフィルタリング
        /// </summary>
        private const string DownloadFiltering = "_00_00";

        /// <summary>
        /// 機器側ダウンロードディレクトリ名
        /// </summary>
        private const string DownloadDirectoryName = "/MASTER_DATA/";

        /// <summary>
        /// Viewerファイル名
        /// </summary>
        private const string ViewerName = "/Viewer.exe";

        /// <summary>
        /// 1ファイルの最小ファイルサイズ
        /// </summary>
        private const long MinimumFileSize = 2048;

        /// <summary>
        /// 非同期実行ダウンロードイベントデリゲート
        /// </summary>
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);

        /// <summary>
        /// 非同期実行ダウンロード終了イベントデリゲート
        /// </summary>
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

        /// <summary>
        /// FTPダウンロードスレッドデリゲート
        /// </summary>
        private delegate void FTPConnectionDelegate(string[] saveFileName, string folder, string[] downloadFileName,
                                        ExistingRecorder equipment, string path, bool viewerCheck);

        /// <summary>
        /// ダウンロードイベントデリゲート
        /// </summary>
        public event EventHandler<DownloadEventArgs> DownloadEvent;

        /// <summary>
        /// ダウンロード終了イベントデリゲート
        /// </summary>
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

        /// <summary>
        /// 非同期実行結果
        /// </summary>
        private IAsyncResult _asynResult;

        /// <summary>
        /// 設備コンポーネント
        /// </summary>
        private Hd300Component _equipment;

        /// <summary>
        /// 停止フラグ
        /// </summary>
        private Boolean _stopFlg;

        /// <summary>
        /// イベントコントローラ
        /// </summary>
        private EventControl _eventCtrl;

        /// <summary>
        /// FTP Timeout
        /// </summary>
        private int _ftpTimeout = 10000;

        /// <summary>
        /// FTPリトライ最大回数
        /// </summary>
        private int _ftpDownloadMaxRetryCount = 2;

        /// <summary>
        /// 収集最大時間
        /// </summary>
        private String _maxDownLoadTime = "1000";

        /// <summary>
        /// 情報収集最大時間
        /// </summary>
        private String _maxInfoDownLoadTime = "3000";

        /// <summary>
        /// 収集リトライ間隔(秒)
        /// </summary>
        private int _collectRetryInterval;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">設備</param>
        public DownloadComponent(IEquipment equipment)
        {
            // A null equipment passes this cast and skips the per-type settings below. Any other
            // object that is not the recorder component makes the cast throw InvalidCastException
            // out of the constructor.
            _equipment = (Hd300Component)equipment;
            // The event control is built on the constructing thread, so every DownloadEvent and
            // DownloadFinalEvent handler later runs on that thread, which needs a running message
            // loop.
            _eventCtrl = new EventControl();

            if (_equipment != null)
            {
                // The value is in milliseconds because it feeds FtpWebRequest.Timeout,
                // ReadWriteTimeout and the response stream ReadTimeout. A missing or empty entry
                // keeps the 10000 ms default, and a non-numeric entry makes int.Parse throw out of
                // the constructor.
                if (!String.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout")))
                {
                    _ftpTimeout = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout"));
                }
                if (!String.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount")))
                {
                    _ftpDownloadMaxRetryCount = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"));
                }
            }
            // The shared timeline setting replaces any retry count taken from the equipment type.
            // Each file gets this many retries after its first attempt, so a value of 2 allows
            // three attempts per file.
            _ftpDownloadMaxRetryCount = TimelineManager.Instance.GetAsInt("CollectRetryMax");
            // The accepted range is 0 to 9. For example, 12 or -1 falls back to 3.
            if (_ftpDownloadMaxRetryCount < 0 || _ftpDownloadMaxRetryCount >= 10)
            {
                _ftpDownloadMaxRetryCount = 3;
            }
            // Seconds to sleep between network retries in SvStartDownloadFiles. The accepted range
            // is 0 to 300; any other value becomes 30.
            _collectRetryInterval = TimelineManager.Instance.GetAsInt("CollectRetryInterval");
            if (_collectRetryInterval < 0 || _collectRetryInterval > 300)
            {
                _collectRetryInterval = 30;
            }
        }

        /// <summary>
        /// 非同期実行でダウンロードイベントを実行
        /// </summary>
        /// <param name="downloadEventArgs">ダウンロードイベント引数</param>
        private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // Runs on the event control's thread after the post. The null check skips the call
            // when no handler is attached.
            if (DownloadEvent != null)
            {
                DownloadEvent(this, downloadEventArgs);
            }
        }

        /// <summary>
        /// 非同期実行でダウンロード終了イベントを実行
        /// </summary>
        /// <param name="downloadFinalEventArgs">ダウンロード終了イベント引数</param>
        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // Same pattern as the per-file event, used once per completed background run.
            if (DownloadFinalEvent != null)
            {
                DownloadFinalEvent(this, downloadFinalEventArgs);
            }
        }

        /// <summary>
        /// イベントコントロール経由でダウンロードイベントを発行
        /// </summary>
        /// <param name="downloadEventArgs">ダウンロードイベント引数</param>
        private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // BeginInvoke only posts the call and returns, so the download loop never waits for a
            // slow handler.
            _eventCtrl.BeginInvoke(new AsyncDownloadEvent(AsyncFtpDownloadEvent), downloadEventArgs);
        }

        /// <summary>
        /// イベントコントロール経由でダウンロード終了イベントを発行
        /// </summary>
        /// <param name="downloadFinalEventArgs">ダウンロード終了イベント引数</param>
        private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // Posted the same way, so it reaches handlers through the same thread as the per-file
            // events.
            _eventCtrl.BeginInvoke(new AsyncDownloadFinalEvent(AsyncFtpDownloadFinalEvent), downloadFinalEventArgs);
        }

        // IFtpDownload now also names the file kind; the HD300 lists its n3r/n3n names by itself.
        Collection<string> IFtpDownload.GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir, EXTENSION extension)
        {
            return GetDownloadInfoFileNames(chNo, startTime, endTime, dir);
        }

        /// <summary>
        /// The file kind argument is dropped. Whether audio names are added depends only on
        /// audioCheck.
        /// </summary>
        Collection<string> IFtpDownload.GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, bool audioCheck, EXTENSION extension)
        {
            return GetDownloadFileNames(chNo, startTime, endTime, audioCheck);
        }

        /// <summary>
        /// 情報ダウンロードファイル名生成
        /// </summary>
        /// <param name="chNo">CH番号配列</param>
        /// <param name="startTime">開始日時</param>
        /// <param name="endTime">終了日時</param>
        /// <param name="dir">降順/昇順指示</param>
        /// <returns>collection型ダウンロードファイル名リスト</returns>
        public Collection<string> GetDownloadInfoFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, int dir)
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.GetDownloadFileNames()");
            // Both name builders clear the stop flag, and neither download method does. A builder
            // must therefore run before each download, or a stop from an earlier run makes the
            // next one return at once.
            _stopFlg = false;

            Collection<string> downloadFileNameList = new Collection<string>();

            // These argument checks sit outside the try below, so a null argument still reaches
            // the caller as an exception.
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

            // From here on, any exception is only logged and the names built so far are returned.
            // This includes the reversed-range ArgumentException and a failing int.Parse. A caller
            // gets an empty or partial list instead of an error, unlike GetDownloadFileNames.
            try
            {
                DateTime start = startTime.LocalTime;
                DateTime end = endTime.LocalTime;
                if (end.CompareTo(start) < 0)
                {
                    throw new ArgumentException("開始日付、終了日付が不正");
                }
                // Negative spans were rejected above, so ts is zero or positive and minute is
                // never negative.
                TimeSpan ts = end - start;
                int minute = (int)ts.TotalMinutes;
                // Packs the span as whole minutes followed by two-digit seconds, giving an mmss
                // number for int.Parse later. For example, 25 min 30 s gives "2530" and 125 min 0
                // s gives "12500".
                string downloadLimitTime = minute.ToString() + (ts.Seconds).ToString("00");
                // Hd300収集分単位を設定可能に
                int ifLimit =  ConstantManager.Instance.GetAsInt("FTPInfoDownloadTime");
                // The info segment length in minutes must be 1 to 60, otherwise 30 is used. This
                // setting is separate from the one used for video names, so the two lists can be
                // split differently.
                if(ifLimit > 60 || ifLimit < 1)
                {
                    ifLimit = 30;
                }
                // The number of full segments; the loop makes one more pass for the remainder.
                // With 25 min 30 s and 10-minute segments, limitTimeCnt is 2 and the passes start
                // at +0, +10 and +20 minutes.
                int limitTimeCnt = minute / ifLimit;
                // Full segments carry their length as mmss with zero seconds. For example, a
                // 30-minute segment becomes "3000".
                _maxInfoDownLoadTime = ifLimit.ToString("00") + "00";

                for (int i = 0; i < chNo.Length; i++)
                {
                    for (int j = 0; j <= limitTimeCnt; j++)
                    {
                        // 開始時間のフォーマットを整える
                        string fileStartTime = start.AddMinutes(ifLimit * j).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                        // 最大収集分を設定
                        string fileDownLoadTime;
                        // The last pass takes what is left of the packed mmss value. For 2530 with
                        // two full 10-minute segments: 2530 - 2*10*100 = 530, written as "0530",
                        // meaning 5 min 30 s.
                        if (j == limitTimeCnt)
                        {
                            fileDownLoadTime = (int.Parse(downloadLimitTime) - (limitTimeCnt * ifLimit) * 100).ToString("0000");
                        }
                        else
                        {
                            fileDownLoadTime = _maxInfoDownLoadTime;
                        }
                        // A span that is an exact multiple of the segment leaves "0000" for the
                        // last pass, and no name is added for it. For example, 20 min 0 s with
                        // 10-minute segments yields two names per channel.
                        if (!fileDownLoadTime.Equals("0000"))
                        {
                            // The channel is written as two digits and the start as yyMMddHHmmss
                            // in invariant culture. The download methods later split on the last
                            // three underscores to separate the host from channel_start_length.
                            downloadFileNameList.Add(
                                _equipment.HostName + "_" +
                                chNo[i].ToString("00") + "_" +
                                fileStartTime + "_" +
                                fileDownLoadTime + ImageInfoExtension
                            );
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at debug level only; nothing reaches the caller.
                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownLoadComponent.GetDownloadInfoFileNames() Exception ex=" + ex.ToString());
            }
            // The order is channel first, then segments in time order.
            return downloadFileNameList;
        }

        /// <summary>
        /// ダウンロードファイル名生成
        /// </summary>
        /// <param name="chNo">CH番号配列</param>
        /// <param name="startTime">開始日時</param>
        /// <param name="endTime">終了日時</param>
        /// <param name="audioCheck">音声ファイルチェック(true：＞ダウロード実施、false：＞ダウンロード非実施)</param>
        /// <returns>collection型ダウンロードファイル名リスト</returns>
        public Collection<string> GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, bool audioCheck)
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.GetDownloadFileNames()");
            // Clears the stop flag for the coming download, the same as the info builder does.
            _stopFlg = false;

            Collection<string> downloadFileNameList = new Collection<string>();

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

            // Unlike the info builder, these conversions and the range check run outside any try,
            // so a reversed range throws ArgumentException to the caller.
            DateTime start = startTime.LocalTime;
            DateTime end = endTime.LocalTime;

            if (end.CompareTo(start) < 0)
            {
                throw new ArgumentException("開始日付、終了日付が不正");
            }

            TimeSpan ts = end - start;
            int minute = (int)ts.TotalMinutes;
            // Same mmss packing as the info builder: 25 min 30 s becomes 2530.
            string downloadLimitTime = minute.ToString() + (ts.Seconds).ToString("00");
            // The video segment length must be 1 to 60 minutes, otherwise 10 is used. A bad value
            // here is replaced rather than thrown.
            int ifLimit =  ConstantManager.Instance.GetAsInt("FTPDownloadTime");
            if(ifLimit > 60 || ifLimit < 1)
            {
                ifLimit = 10;
            }
            // With 25 min 30 s and 10-minute segments this is 2, so three passes run per channel.
            int limitTimeCnt = minute / ifLimit;

            // A 10-minute segment is written as "1000".
            _maxDownLoadTime = ifLimit.ToString("00") + "00";

            for (int i = 0; i < chNo.Length; i++)
            {
                for (int j = 0; j <= limitTimeCnt; j++)
                {
                    // 開始時間のフォーマットを整える
                    string fileStartTime = start.AddMinutes(ifLimit * j).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);

                    // 最大収集分を設定
                    string fileDownLoadTime;
                    if (j == limitTimeCnt)
                    {
                        // The remainder segment: 2530 - 2000 = 530, written "0530". An exact
                        // multiple gives "0000", and the check below skips that name.
                        fileDownLoadTime = (int.Parse(downloadLimitTime) - (limitTimeCnt * ifLimit) * 100).ToString("0000");
                    }
                    else
                    {
                        fileDownLoadTime = _maxDownLoadTime;
                    }
                    // リストに追加する
                    if (!fileDownLoadTime.Equals("0000"))
                    {
                        // The video name uses the same host_channel_start_length layout as the
                        // info names.
                        downloadFileNameList.Add(
                            _equipment.HostName + "_" +
                            chNo[i].ToString("00") + "_" +
                            fileStartTime + "_" +
                            fileDownLoadTime + ImageFileExtension
                        );
                        // Each audio name repeats the video name's start and length and follows it
                        // directly. With audioCheck true, the list alternates video and audio for
                        // every segment.
                        if (audioCheck)
                        {
                            downloadFileNameList.Add(
                                _equipment.HostName + "_" +
                                chNo[i].ToString("00") + "_" +
                                fileStartTime + "_" +
                                fileDownLoadTime + AudioFileExtension
                            );
                        }
                    }
                }
            }
            // The returned collection is new on every call and is not shared with the component.
            return downloadFileNameList;
        }

        /// <summary>
        /// 指定フォルダ内のファイルとダウンロードファイル名リストを比較し、一致したファイル名を返す
        /// </summary>
        /// <param name="downloadFileNameList">収集ファイルリスト</param>
        /// <param name="path">比較対象フォルダ</param>
        /// <param name="sdCheck">比較対象≦HDカード直下状態 true=指定フォルダ直下ファイルのみ、false=指定フォルダ＋サブフォルダ</param>
        /// <returns>0=比較結果存在なし、1=比較結果存在あり、-1＝ファイルアクセスエラー</returns>
        public int CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            // The log text uses a different capitalisation from the method name, so searches in
            // the log must match it as written.
            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.CheckFileNameinFolder()");

            //同一ファイル存在フラグ 0=比較結果存在なし、1=比較結果存在あり
            int ret = 0;
            // An empty list is allowed and returns 0. Only a null list or an empty path throws.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }

            try
            {
                string[] files;
                // sdCheck true searches only the folder itself, while false also walks subfolders
                // such as the per-host folders used when MultiDownloadFolder is on. A missing
                // folder or an access failure goes to the catch and returns -1.
                files = Directory.GetFiles(path, "*", sdCheck ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories);

                //文字列比較
                foreach (string caName in downloadFileNameList)
                {
                    foreach (string hdName in files)
                    {
                        // Only the file name part is compared, exactly and case-sensitively. A
                        // leftover .tmp file therefore never matches its final name.
                        if (Path.GetFileName(hdName).Equals(caName))
                        {
                            //一致したファイルがあった場合ループ抜け
                            ret = 1;
                            // Returns on the first match without checking the remaining names.
                            return ret;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.CheckFileNameinFolder() exception=" + ex.ToString());
                // Any I/O error becomes -1, so callers must tell "unknown" apart from "none found"
                // (0).
                ret = -1;
            }
            return ret;
        }

        /// <summary>
        /// ダウンロードファイル名リストのファイルを取得
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイル名リスト</param>
        /// <param name="path">保存先パス</param>
        /// <param name="viewerCheck">ビュワーチェック</param>
        /// <param name="sdCheck">ＳＤカードチェック</param>
        /// <param name="audioCheck">音声付きチェック</param>
        public void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.StartDownloadFiles()");
            // The checks run before any folder is created or any background work starts.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }
            // This suffix is inserted before the extension of every remote name. The device serves
            // files under names that carry it, while local names do not.
            string endFileName = DownloadFiltering;
            //Threadで使用するため配列に格納する
            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] fileName = new string[downloadFileNameList.Count];
            int i = 0;
            string subFolder = null;
            string fileNameTmp;
            string fileOneName;
            int iTmp;
            // Each name yields one save path and one URL at the same index. FtpDownloadThread
            // relies on the two arrays staying in step.
            foreach (string downloadFileName in downloadFileNameList)
            {
                fileOneName = "";
                // Three backward searches find the underscore that follows the host. In
                // host_03_<start>_1000.h3r, the first hit is before 1000, the second is before the
                // start stamp, and the third is after host. The short name is then
                // 03_<start>_1000.h3r.
                iTmp = downloadFileName.LastIndexOf("_");
                iTmp = downloadFileName.LastIndexOf("_", iTmp - 1);
                iTmp = downloadFileName.LastIndexOf("_", iTmp - 1);
                // A position of 0 or less means no host prefix was found, so the whole name is
                // used as the short name.
                if (iTmp > 0)
                {
                    fileOneName = downloadFileName.Substring(iTmp + 1);
                }
                else
                {
                    fileOneName = downloadFileName;
                }
                // A MultiDownloadFolder value of 0 saves every file flat under path with its full
                // name. Any other value saves into path/host without the host prefix.
                if(ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 0)
                {
                    // The .tmp suffix marks an unfinished file. The background run renames it only
                    // after the size check passes.
                    saveFileName[i] = path + "/" + downloadFileName + EndFileName;
                }
                else
                {
                    if (iTmp > 0)
                    {
                        fileNameTmp = downloadFileName.Substring(0, iTmp);
                    }
                    else
                    {
                        // When no prefix was found, the component's own host name becomes the
                        // folder.
                        fileNameTmp = _equipment.HostName;
                    }
                    // The folder is created here, on the caller's thread, before the background
                    // run opens files in it.
                    if (!Directory.Exists(path + "/" + fileNameTmp))
                    {
                        Directory.CreateDirectory(path + "/" + fileNameTmp);
                    }
                    saveFileName[i] = path + "/" + fileNameTmp + "/" + fileOneName + EndFileName;
                    // Only the last computed folder is kept and sent with every event of the run.
                    // In flat mode it stays null.
                    subFolder = fileNameTmp;

                }

                //proxy設定チェック
                if (!_equipment.ProxySetting)
                {
                    fileName[i] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + DownloadDirectoryName + fileOneName.Insert(fileOneName.LastIndexOf("."), endFileName);
                }
                else
                {
                    // With a proxy configured, the same folder and name sit under a fixed user
                    // path prefix.
                    fileName[i] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + "/user/HD300" + DownloadDirectoryName + fileOneName.Insert(fileOneName.LastIndexOf("."), endFileName);
                }
                i++;
            }
            //非同期実行
            FTPConnectionDelegate threadDelegate = new FTPConnectionDelegate(FtpDownloadThread);
            // BeginInvoke runs FtpDownloadThread on a thread-pool thread and returns at once. The
            // IAsyncResult is stored so StopDownloadFiles can wait for this run to finish.
            _asynResult = threadDelegate.BeginInvoke(saveFileName, subFolder, fileName, _equipment, path, viewerCheck, null, null);
        }

        /// <summary>
        /// ダウンロードファイル名リストのファイルを同期で取得
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイル名リスト</param>
        /// <param name="path">保存先パス</param>
        /// <param name="viewerCheck">ビュワーチェック</param>
        /// <param name="sdCheck">ＳＤカードチェック</param>
        /// <param name="audioCheck">音声付きチェック</param>
        /// <returns>取得結果</returns>
        public int SvStartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck, bool audioCheck)
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.StartDownloadFiles()");
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }
            // The result is 0 when every file ends as succeeded, empty or overwritten. It is 1 on
            // exhausted network failure, on an unexpected exception, or when a file still fails
            // the text check. It is -1 when a stop is seen.
            int ret = 0;
            string endFileName = DownloadFiltering;
            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] fileName = new string[downloadFileNameList.Count];
            int i = 0;
            foreach (string downloadFileName in downloadFileNameList)
            {
                // This path always saves flat under path with the full name plus .tmp, whatever
                // MultiDownloadFolder says.
                saveFileName[i] = path + "/" + downloadFileName + EndFileName;
                string fileOneName = "";
                int iTmp = downloadFileName.LastIndexOf("_");
                iTmp = downloadFileName.LastIndexOf("_", iTmp - 1);
                iTmp = downloadFileName.LastIndexOf("_", iTmp - 1);
                if (iTmp > 0)
                {
                    fileOneName = downloadFileName.Substring(iTmp + 1);
                }
                else
                {
                    fileOneName = downloadFileName;
                }
                //proxy設定チェック
                if (!_equipment.ProxySetting)
                {
                    fileName[i] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + DownloadDirectoryName + fileOneName.Insert(fileOneName.LastIndexOf("."), endFileName);
                }
                else
                {
                    fileName[i] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + "/user/HD300" + DownloadDirectoryName + fileOneName.Insert(fileOneName.LastIndexOf("."), endFileName);
                }
                i++;
            }
            // ダウンロード開始（直接ファイル取得に変更）
            long fileSize;
            // The status carries over between attempts and files. Each attempt sets it before it
            // is read after the retry loop.
            DownloadStatus downloadResult = DownloadStatus.Failure;

            //連続して同じ障害ログには登録を行わない---ここから
            List<string> errWriteBuf = new List<string>();
            //連続して同じ障害ログには登録を行わない---ここまで

            try
            {
                for (int idx = 0; idx < fileName.Length; idx++)
                {
                    // The stop flag is checked before each file and before each attempt, so a stop
                    // between files returns -1 without touching the next one.
                    if (_stopFlg)
                    {
                        return -1;
                    }
                    // The display name is the text between the last slash and the last dot, which
                    // is the saved name without .tmp.
                    string showFileName = saveFileName[idx].Substring(saveFileName[idx].LastIndexOf("/") + 1, saveFileName[idx].LastIndexOf(".") - (saveFileName[idx].LastIndexOf("/") + 1));

                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ダウンロード開始：" + showFileName);

                    // Declared outside the retry loop so the catch blocks and the cleanup after
                    // the loop can close whatever the latest attempt opened.
                    FileStream fileStream = null;

                    // リトライループ処理 ---- ****ループスタート****

                    for (int retryCount = 0; retryCount <= _ftpDownloadMaxRetryCount; retryCount++)
                    {
                        try
                        {
                            if (_stopFlg)
                            {
                                return -1;
                            }
                            //ダウンロードパスのチェック
                            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(fileName[idx]);

                            //webrequestの共通設定
                            request.UsePassive = _equipment.FtpActionMode;
                            // Both timeouts use the same configured milliseconds. Timeout covers
                            // getting the response, and ReadWriteTimeout covers the data transfer.
                            request.ReadWriteTimeout = _ftpTimeout;
                            request.Timeout = _ftpTimeout;
                            // KeepAlive false closes the control connection after each request, so
                            // every attempt logs in again.
                            request.KeepAlive = false;

                            //proxy設定
                            if (_equipment.ProxySetting)
                            {
                                // Proxy name and port come from the equipment settings.
                                request.Proxy = new WebProxy(_equipment.ProxyName, _equipment.ProxyPort);
                            }
                            else
                            {
                                // A null proxy makes the request connect directly instead of
                                // through any default proxy.
                                request.Proxy = null;
                            }
                            request.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);

                            request.Method = WebRequestMethods.Ftp.DownloadFile;


                            // The using blocks release the response and its stream on every exit,
                            // including the stop return inside. The FileStream is not covered,
                            // which is why each catch closes it itself.
                            using (WebResponse response = request.GetResponse())
                            {
                                using (Stream requestStream = response.GetResponseStream())
                                {
                                    // FileMode.Create truncates any .tmp left by an earlier
                                    // attempt, so retries never append to partial data.
                                    fileStream = new FileStream(saveFileName[idx], System.IO.FileMode.Create);
                                    //Streamの共通設定
                                    requestStream.ReadTimeout = _ftpTimeout;

                                    // size starts at the buffer length only so the loop is
                                    // entered. Read returns 0 at end of stream, and writing 0
                                    // bytes adds nothing.
                                    byte[] buffer = new byte[1024];
                                    int size = buffer.Length;

                                    while (size != 0)
                                    {
                                        // The flag is polled once per 1 KB read. A stop aborts the
                                        // request and removes the partial file before returning
                                        // -1.
                                        if (_stopFlg)
                                        {
                                            request.Abort();
                                            if (fileStream != null)
                                            {
                                                fileStream.Close();
                                                DeleteFile(saveFileName[idx]);
                                            }
                                            return -1;
                                        }

                                        //ダウンロードパスからファイルを読んで
                                        size = requestStream.Read(buffer, 0, buffer.Length);
                                        fileStream.Write(buffer, 0, size);
                                    }
                                    // The length is read before Close, because a closed stream can
                                    // no longer report it.
                                    fileSize = fileStream.Length;
                                    if (fileStream != null)
                                    {
                                        fileStream.Close();
                                    }
                                }
                            }
                            // Strips .tmp and then keeps the last extension. For example,
                            // dir/03_s_1000.h3r.tmp gives .h3r.
                            string extension = saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf("."));
                            extension = extension.Substring(extension.LastIndexOf("."));
                            // A video file of 2048 bytes or less, or an info file of 0 bytes,
                            // counts as having no data. The status becomes NullFile, the file is
                            // removed and there is no retry. Audio files skip this check.
                            if ((extension == ImageFileExtension && fileSize <= MinimumFileSize) ||
                                (extension == ImageInfoExtension && fileSize <= 0))
                            {
                                downloadResult = DownloadStatus.NullFile;
                                File.Delete(saveFileName[idx]);
                                break;
                            }

                            // Only information files that pass the size check are checked as text;
                            // video and audio files are binary.
                            bool result = extension != ImageInfoExtension || x3nFileDataCheck(saveFileName[idx]);
                            // A garbled info file is deleted and falls through to the retry logic
                            // below, which waits 2 s before trying again.
                            if (result == false)
                            {
                                downloadResult = DownloadStatus.FileDataErr;
                                File.Delete(saveFileName[idx]);
                                //break するとリトライしないので条件判定の else で break
                            }
                            else
                            {
                            //ファイル名を戻す
                            downloadResult = DownloadStatus.Succeeded;
                            // An existing final file is deleted first and the status becomes
                            // FileOverWrite, which callers still treat as success. The move then
                            // drops the .tmp suffix.
                            if (File.Exists(saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf("."))))
                            {
                                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ダウンロードファイル上書き：" + showFileName);
                                downloadResult = DownloadStatus.FileOverWrite;
                                System.IO.File.Delete(saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf(".")));
                            }
                            System.IO.File.Move(saveFileName[idx], saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf(".")));
                            //ループを抜ける
                            break;
                            }
                        }
                        catch (WebException we)
                        {
                            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ★WebException ダウンロードエラー：" + we);
                            // A failing Close is only logged, so the original web error still
                            // decides the status.
                            if (fileStream != null)
                            {
                                try
                                {
                                    fileStream.Close();
                                }
                                catch (IOException we_ioEx)
                                {
                                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + we_ioEx);
                                }
                            }
                            string errMessage = String.Empty;
                            // Only protocol errors carry an FTP reply code. 530 and 531 get their
                            // own log keys; any other code is appended to a generic key, so 550
                            // becomes SYS_LOG_DOWNLOAD_OTHERS_ERR/[550].
                            if (we.Status == WebExceptionStatus.ProtocolError)
                            {
                                FtpStatusCode err = ((FtpWebResponse)we.Response).StatusCode;
                                int errStatusCode = (int)err;
                                switch (errStatusCode)
                                {
                                    case 530: errMessage = "SYS_LOG_DOWNLOAD_LOGIN_ERR"; break;  // 530
                                    case 531: errMessage = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR"; break;  // 531
                                    default: errMessage = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", errStatusCode); break;  // その他
                                }
                                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ProtocolError Status Code :" + errStatusCode);
                                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)we.Response).StatusDescription);
                            }
                            else
                            {
                                // Timeouts, refused connections, name resolution failures and
                                // other non-protocol errors all share this one key.
                                errMessage = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
                                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ProtocolError以外 e.Status=" + we.Status);
                            }
                            // 障害ログ書く

                            //連続して同じ障害ログには登録を行わない---ここから
                            if (!string.IsNullOrEmpty(errMessage))
                            {
                                // errWriteBuf lives for the whole call. Each distinct key is
                                // therefore written to the error log once per run, however many
                                // files or attempts hit it.
                                bool registered = false;
                                for (int cnt = 0; cnt < errWriteBuf.Count; cnt++)
                                {
                                    if (errMessage == errWriteBuf[cnt])
                                    {
                                         registered = true;
                                        break;
                                    }
                                }
                                if (!registered)
                                {
                                    LogInfo logInfo = new LogInfo();
                                    // Equipment id and FTP user name are recorded with the message
                                    // so the entry can be traced to the device.
                                    logInfo.AddSystemErrorLogExt(errMessage, _equipment.EquipmentId, 0, _equipment.FtpUserName);
                                    errWriteBuf.Add(errMessage);
                                    logInfo.Dispose();
                                    logInfo = null;
                                }
                            }
                            //連続して同じ障害ログには登録を行わない---ここまで
                            downloadResult = DownloadStatus.Failure;
                        }
                        catch (Exception e)
                        {
                            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + e);
                            if (fileStream != null)
                            {
                                try
                                {
                                    fileStream.Close();
                                }
                                catch (IOException ioEx)
                                {
                                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" + ioEx);
                                }
                            }
                            downloadResult = DownloadStatus.Failure;
                            // Any non-web exception ends the whole run at once with 1, without
                            // retrying this file or trying the rest.
                            return 1;
                        }
                        //終了チェック
                        if (_stopFlg)
                        {
                            // A stop noticed after an attempt closes the stream and removes the
                            // temporary file before returning -1.
                            if (fileStream != null)
                            {
                                fileStream.Close();
                            }
                            DeleteFile(saveFileName[idx]);
                            return -1;
                        }
                        //リトライ動作
                        APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ダウンロード失敗リトライ");
                        // There is no sleep after the last attempt. A failed text check waits 2 s;
                        // a network failure waits the configured interval. With a 30 s interval
                        // and 3 retries, an unreachable host holds the call about 90 s plus
                        // timeouts.
                        if (retryCount < _ftpDownloadMaxRetryCount)
                        {
                            if (downloadResult == DownloadStatus.FileDataErr)
                            {
                                Thread.Sleep(2000); // 2秒待つ
                            }
                            else
                            {
                                Thread.Sleep(_collectRetryInterval * 1000);
                            }
                        }
                    }

                    //最終ステータスチェック
                    if (downloadResult == DownloadStatus.Failure)
                    {
                        // Exhausted network failures end the run with 1, and the remaining files
                        // are not tried.
                        return 1;
                    }

                    //ファイルデータハード障害の場合のリトライアウトはビューワ自体に影響を与えるためＮＧとする
                    switch (downloadResult)
                    {
                        // Empty and overwritten files count as fine. A FileDataErr left after the
                        // last attempt sets 1, but the loop still goes on to the next file.
                        case DownloadStatus.Succeeded:
                        case DownloadStatus.NullFile:
                        case DownloadStatus.FileOverWrite:
                            break;
                        default:
                            ret = 1;
                            break;
                    }

                    // After a successful rename the .tmp path no longer exists, so DeleteFile
                    // removes something only when the last attempt left a partial or rejected file
                    // behind.
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream.Dispose();
                        fileStream = null;
                        DeleteFile(saveFileName[idx]);
                    }

                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ダウンロード終了：" + showFileName);

                    // リトライループ処理 ---****ループ終了ここまで****
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the per-attempt catches go to the shared exception manager.
                // ret is returned only if that call comes back.
                ExceptionManager.Instance.ThrowException(ex);
            }

            return ret;
        }

        /// <summary>
        /// ダウンロード停止
        /// </summary>
        public void StopDownloadFiles()
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.StopDownloadFiles()");
            // Both download paths poll this flag between files, before each attempt and after each
            // read chunk.
            _stopFlg = true;
            if (_asynResult != null)
            {
                // Blocks the caller until the background run started by the last
                // StartDownloadFiles has returned. With no run ever started, it only sets the
                // flag.
                _asynResult.AsyncWaitHandle.WaitOne();
            }
        }

        /// <summary>
        /// ダウンロード停止（終了待ちなし）
        /// </summary>
        public void SvStopDownloadFiles()
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.StopDownloadFiles()");
            // Returns without waiting. SvStartDownloadFiles sees the flag at its next check and
            // returns -1.
            _stopFlg = true;
        }

        /// <summary>
        /// FTPから複数ファイルをダウンロードするスレッド処理
        /// </summary>
        /// <param name="saveFileName">保存ファイル名</param>
        /// <param name="subFolder">保存先サブフォルダ</param>
        /// <param name="downloadFileName">ダウンロードファイル名</param>
        /// <param name="equipment">設備</param>
        /// <param name="path">保存先パス</param>
        /// <param name="viewerCheck">ビュワーチェック</param>
        private void FtpDownloadThread(string[] saveFileName,string subFolder,string[] downloadFileName, 
                                        ExistingRecorder equipment,string path,bool viewerCheck)
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread()");

            long fileSize;
            // Set by each attempt and reported in the per-file result event, so a file that fails
            // every attempt is reported as Failure.
            DownloadStatus downloadResult = DownloadStatus.Failure;
            // Stays NotCopied when viewerCheck is false. The value is sent in the final event.
            ViewerCopyResult viewerCopyResult = ViewerCopyResult.NotCopied;

            //連続して同じ障害ログには登録を行わない---ここから
            List<string> errWriteBuf = new List<string>();
            //連続して同じ障害ログには登録を行わない---ここまで

            if (viewerCheck)
            {
                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() コピー元：" + ConstantManager.GetAssemblyPath());
                try
                {
                    // The viewer next to the running assembly is copied into the save folder,
                    // replacing any older copy. A failure is only recorded as Failed, and the
                    // downloads still run.
                    string destPath = path + ViewerName;
                    File.Copy(ConstantManager.GetAssemblyPath() + ViewerName, destPath, true);
                    viewerCopyResult = ViewerCopyResult.Succeeded;
                }
                catch (Exception ex)
                {
                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ViewerCopyエラー：" + ex);
                    viewerCopyResult = ViewerCopyResult.Failed;
                }
            }

            // ダウンロード開始（直接ファイル取得に変更）
                try
                {
                    for (int idx = 0; idx < downloadFileName.Length; idx++)
                    {
                        // A stop between files returns without a result event for the next file
                        // and without the final event.
                        if (_stopFlg)
                        {
                            return;
                        }
                        // The display name is the saved name without .tmp, the same derivation as
                        // the blocking path.
                        string showFileName = saveFileName[idx].Substring(saveFileName[idx].LastIndexOf("/") + 1, saveFileName[idx].LastIndexOf(".") - (saveFileName[idx].LastIndexOf("/") + 1));

                        // Each file gets a Starting event with the total count, and later a second
                        // event with its final status, so a handler can track progress per file.
                        FtpDownloadEvent(new DownloadEventArgs(showFileName, subFolder, DownloadStatus.Starting, downloadFileName.Length));

                        APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ダウンロード開始：" + showFileName);

                        FileStream fileStream = null;

                        // リトライループ処理 ---- ****ループスタート****

                        for (int retryCount = 0; retryCount <= _ftpDownloadMaxRetryCount; retryCount++)
                        {
                            try
                            {
                                // Checked before every attempt, so a stop during the retry wait
                                // ends the run at the next attempt.
                                if (_stopFlg)
                                {
                                    return;
                                }
                                //ダウンロードパスのチェック
                                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(downloadFileName[idx]);

                                //webrequestの共通設定
                                request.UsePassive = equipment.FtpActionMode;
                                // The timeouts are the same configured milliseconds as in the
                                // blocking path.
                                request.ReadWriteTimeout = _ftpTimeout;
                                request.Timeout = _ftpTimeout;
                                request.KeepAlive = false;

                                //proxy設定
                                if (equipment.ProxySetting)
                                {
                                    request.Proxy = new WebProxy(equipment.ProxyName, equipment.ProxyPort);
                                }
                                else
                                {
                                    request.Proxy = null;
                                }
                                // Credentials come from the component's own equipment, while the
                                // other settings come from the argument. StartDownloadFiles passes
                                // the same object for both.
                                request.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);

                                request.Method = WebRequestMethods.Ftp.DownloadFile;


                            using (WebResponse response = request.GetResponse())
                            {
                                using (Stream requestStream = response.GetResponseStream())
                                {
                                    // FileMode.Create truncates a .tmp left by an earlier attempt.
                                    fileStream = new FileStream(saveFileName[idx], System.IO.FileMode.Create);
                                    //Streamの共通設定
                                    requestStream.ReadTimeout = _ftpTimeout;

                                    byte[] buffer = new byte[1024];
                                    int size = buffer.Length;

                                    while (size != 0)
                                    {
                                        // A stop inside the transfer aborts the request, removes
                                        // the partial file and returns without any further event.
                                        if (_stopFlg)
                                        {
                                            request.Abort();
                                            if (fileStream != null)
                                            {
                                                fileStream.Close();
                                                DeleteFile(saveFileName[idx]);
                                            }
                                            return;
                                        }

                                        //ダウンロードパスからファイルを読んで
                                        size = requestStream.Read(buffer, 0, buffer.Length);
                                        fileStream.Write(buffer, 0, size);
                                    }
                                    // Read before Close, as in the blocking path.
                                    fileSize = fileStream.Length;
                                    if (fileStream != null)
                                    {
                                        fileStream.Close();
                                    }
                                }
                            }
                            string extension = saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf("."));
                            extension = extension.Substring(extension.LastIndexOf("."));
                            // The same empty-file rule as the blocking path: NullFile, delete, no
                            // retry. Info files are not checked for garbled text in this path.
                            if ((extension == ImageFileExtension && fileSize <= MinimumFileSize) ||
                                (extension == ImageInfoExtension && fileSize <= 0))
                            {
                                downloadResult = DownloadStatus.NullFile;
                                File.Delete(saveFileName[idx]);
                                break;
                            }

                            //ファイル名を戻す
                            downloadResult = DownloadStatus.Succeeded;
                                // Any existing final file is replaced and reported as
                                // FileOverWrite. The rename then removes the .tmp suffix.
                                if (File.Exists(saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf("."))))
                                {
                                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ダウンロードファイル上書き：" + showFileName);
                                    downloadResult = DownloadStatus.FileOverWrite;
                                    System.IO.File.Delete(saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf(".")));
                                }
                                System.IO.File.Move(saveFileName[idx], saveFileName[idx].Substring(0, saveFileName[idx].LastIndexOf(".")));
                             //ループを抜ける
                            break;
                            }
                            catch (WebException we)
                            {
                                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ★WebException ダウンロードエラー：" + we);
                                // A failing Close is only logged so the web error still sets the
                                // status.
                                if (fileStream != null)
                                {
                                    try
                                    {
                                        fileStream.Close();
                                    }
                                    catch (IOException we_ioEx)
                                    {
                                        APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + we_ioEx);
                                    }
                                }
                                string errMessage = String.Empty;
                                // The same reply-code mapping and log keys as the blocking path.
                                if (we.Status == WebExceptionStatus.ProtocolError)
                                {
                                    FtpStatusCode err = ((FtpWebResponse)we.Response).StatusCode;
                                    int errStatusCode = (int)err;
                                    switch (errStatusCode)
                                    {
                                        case 530: errMessage = "SYS_LOG_DOWNLOAD_LOGIN_ERR"; break;  // 530
                                        case 531: errMessage = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR"; break;  // 531
                                        default: errMessage = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", errStatusCode); break;  // その他
                                    }
                                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ProtocolError Status Code :" + errStatusCode);
                                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)we.Response).StatusDescription);
                                }
                                else
                                {
                                    errMessage = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
                                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ProtocolError以外 e.Status=" + we.Status);
                                }
                                // 障害ログ書く

                                //連続して同じ障害ログには登録を行わない---ここから
                                if (!string.IsNullOrEmpty(errMessage))
                                {
                                    // Duplicate keys are suppressed for the whole run, so a host
                                    // that is down for many files logs one connect error.
                                    bool registered = false;
                                    for (int cnt = 0; cnt < errWriteBuf.Count; cnt++)
                                    {
                                        if (errMessage == errWriteBuf[cnt])
                                        {
                                            registered = true;
                                            break;
                                        }
                                    }
                                    if (!registered)
                                    {
                                        LogInfo logInfo = new LogInfo();
                                        logInfo.AddSystemErrorLogExt(errMessage, equipment.EquipmentId, 0, equipment.FtpUserName);
                                        errWriteBuf.Add(errMessage);
                                        logInfo.Dispose();
                                        logInfo = null;
                                    }
                                }
                                //連続して同じ障害ログには登録を行わない---ここまで
                                downloadResult = DownloadStatus.Failure;
                            }
                            catch (Exception e)
                            {
                                // Non-web exceptions end this file's attempts with Failure. Unlike
                                // the blocking path, the run then moves on to the next file.
                                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + e);
                                if (fileStream != null)
                                {
                                    try
                                    {
                                        fileStream.Close();
                                    }
                                    catch (IOException ioEx)
                                    {
                                        APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" + ioEx);
                                    }
                                }
                                downloadResult = DownloadStatus.Failure;
                                break;
                            }
                            //終了チェック
                            if (_stopFlg)
                            {
                                // A stop after a failed attempt removes the temporary file and
                                // ends the run without a result event for this file.
                                if (fileStream != null)
                                {
                                    fileStream.Close();
                                }
                                DeleteFile(saveFileName[idx]);
                                return;
                            }
                            //リトライ動作
                            APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ダウンロード失敗リトライ");
                            // Every failed network attempt waits a fixed 1 s rather than the
                            // configured interval, including after the last attempt.
                            Thread.Sleep(1000);
                        }

                        // After a successful rename the .tmp path is already gone. DeleteFile
                        // therefore only clears partial or rejected data left by the last attempt.
                        if (fileStream != null)
                        {
                            fileStream.Close();
                            fileStream.Dispose();
                            fileStream = null;
                            DeleteFile(saveFileName[idx]);
                        }

                        APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.FtpDownloadThread() ダウンロード終了：" + showFileName);
                        // Reports this file's final status, including Failure. The run continues,
                        // so one bad file does not stop the rest.
                        FtpDownloadEvent(new DownloadEventArgs(showFileName, subFolder, downloadResult, downloadFileName.Length));

                    // リトライループ処理 ---****ループ終了ここまで****
                    }

                    // A stop set after the last file finished suppresses the completion event.
                    // Handlers therefore see DownloadFinalEvent only for runs that were not
                    // stopped.
                    if (!_stopFlg)
                    {
                        //全ダウンロード終了イベントを発生、ビュワーコピー結果を格納
                        FtpDownloadFinalEvent(new DownloadFinalEventArgs(viewerCopyResult));

                    }

                }
                catch (Exception ex)
                {
                    // Exceptions that escape the loop go to the shared exception manager on the
                    // background thread.
                    ExceptionManager.Instance.ThrowException(ex);
                }

        }

        /// <summary>
        /// 不要ファイル削除
        /// </summary>
        /// <param name="deleteFileName">削除対象ファイル名</param>
        private static void DeleteFile(string deleteFileName)
        {
            // Null or empty names are ignored, and delete failures are only logged, so cleanup
            // never throws into the download loops.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.DeleteFile() ダウンロードファイル削除：" + deleteFileName);

                try
                {
                    // A missing file is not an error; this is the normal case after a successful
                    // rename.
                    if (File.Exists(deleteFileName))
                    {
                        File.Delete(deleteFileName);
                    }
                }
                catch (Exception e)
                {
                    APLog.Print("Hd300", APLog.LogLevel.Debug, "DownloadComponent.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + e);
                }
            }
        }

        /// <summary>
        /// x3nファイル文字化け確認関数
        /// </summary>
        /// <param name="filePath">
        /// ファイルパス</param>
        /// <returns>比較結果</returns>
        private bool x3nFileDataCheck(String filePath)
        {
            bool ret = true;

            try
            {
                StreamReader sr = null;
                // Bytes are decoded as Shift_JIS. Any double-byte or half-width kana character
                // decodes to a code point of 127 or above and fails the check below.
                sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS"));

                while (true)
                {
                    //一行読み込み
                    string preLine = sr.ReadLine();
                    // A null line means end of file. A file with no lines passes, though an empty
                    // info file was already rejected by the size check.
                    if (preLine == null)
                    {
                        break;
                    }

                    //文字列を１文字づつ分解する
                    char[] preLineChar = preLine.ToCharArray();
                    //表示可能なASCII文字以外があれば文字化けとする
                    for (int idx = 0; idx < preLineChar.Length; idx++)
                    {
                        // Only printable ASCII from 0x20 to 0x7E passes. A tab fails, while line
                        // breaks never reach this check because ReadLine strips them.
                        if (preLineChar[idx] < 0x20 || preLineChar[idx] >= 127)
                        {
                            ret = false;
                            break;
                        }
                    }
                    // The first bad character ends the scan; later lines are not read.
                    if (ret == false)
                    {
                        break;
                    }
                }

                // ファイルを閉じる
                sr.Close();
            }
            catch (Exception e)
            {
                // A read error also counts as garbled, so the caller deletes the file and retries
                // it.
                ret = false;
                APLog.Print("Nd400", APLog.LogLevel.Debug, "DownLoadComponent.FileDataCheck() ★Exception ex =" + e.ToString());
            }
            return ret;
        }

        /// <summary>
        /// オブジェクト破棄
        /// </summary>
        public void Dispose()
        {
            // Releases the event control but neither sets the stop flag nor waits, so
            // StopDownloadFiles should come first when a run may still post events.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクト破棄
        /// </summary>
        /// <param name="disposing">true…破棄する、false…破棄しない</param>
        protected virtual void Dispose(bool disposing)
        {
            // The control is released only when disposing is true. A second call finds the field
            // null and does nothing.
            if (disposing && _eventCtrl != null)
            {
                _eventCtrl.Dispose();
                _eventCtrl = null;
            }
        }

        //イベントを発生させるためにThreadとは違うコントロールを生成する
        private class EventControl : System.Windows.Forms.Control
        {
            public EventControl()
            {
                // Called so the control is set up on the constructing thread before any event is
                // posted through BeginInvoke.
                CreateControl();
            }
        }
    }
}
