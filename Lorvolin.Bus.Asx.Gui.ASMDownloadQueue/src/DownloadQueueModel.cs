/*
 * Runs a download queue that works on one item at a time. Items are appended to a target list, and
 * only its head is handed to a recorder or camera download command. Result events from that
 * command mark the current item OK or NoData, or move it into the NG or cancel list, then raise
 * this class's events and start the next head. Each added item is also kept in a record sorted by
 * Id, which the UI pages through and which drops finished entries once it grows past RecordMax.
 * Queue changes run under _objLock, and _downloadingInfo plus the two component fields describe
 * the single active job.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Windows;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASMDownloadQueue.Properties;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    /// <summary>
    /// ダウンロードキュー管理のモデルクラス
    /// </summary>
    public class DownloadQueueModel
    {
        /// <summary>
        /// 前回側カテゴリ／SDメモリカード操作の技配照に使用される文字列です。
        /// </summary>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";
        /// <summary>
        /// 前回側カテゴリ／SDメモリカード操作(Http)の技配照に使用される文字列です。
        /// </summary>
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";
        /// <summary>
        /// 前回側カテゴリ／SDメモリカード操作の技配照に使用される文字列です。
        /// </summary>
        private const string COMMAND_TYPE_CAMERA_SDDOWNLOAD = "SDMemoryCardOperation";
        /// <summary>
        /// 前回側カテゴリ／SDメモリカード操作の技配照に使用される文字列です。
        /// </summary>
        private const string COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD = "SDMemoryCardCgiOperation";
        /// <summary>
        /// 録画機器の機器グループ名です
        /// </summary>
        private const string EQUIPMENT_TYPE_NAME_RECORDER = "Recorder";

        /// <summary>
        /// 処理済みダウンロードの管理数エリア初期値です
        /// </summary>
        private const int RECORD_MAX = 10000;
        /// <summary>
        /// ダウンロード予定数の上限値を初期値にします
        /// </summary>
        private const int QUEUEING_MAX = 10000;

        /// <summary>
        /// シングルトン用インスタンス定義
        /// </summary>
        private static DownloadQueueModel _instance = null;
        /// <summary>
        /// シングルトンアクセス時のインスタンス保持用
        /// </summary>
        public static DownloadQueueModel Instance
        {
            // The instance is created on the first read of this property, and the null check is
            // not inside _objLock or any other lock.
            get
            {
                if (_instance == null)
                {
                    _instance = new DownloadQueueModel();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 処理済みダウンロードの管理数(最大10000件)
        /// </summary>
        public int RecordMax { get; private set; }
        /// <summary>
        /// ダウンロード予定数の上限値
        /// </summary>
        public int QueueingMax { get; set; }
        /// <summary>
        /// 現在のダウンロード予定数
        /// </summary>
        public int QueueingNum
        {
            // Counts everything not yet finished: the target list, which still holds the running
            // item as its head, plus failed and cancelled items waiting to be retried. OK and
            // NoData items are in none of these lists. Example: 3 queued including the active one,
            // 2 NG and 1 cancelled gives 6.
            get
            {
                int result;
                result = _listTarget.Count + _listNG.Count + _listCancel.Count;
                return result;
            }

        }
        /// <summary>
        /// 処理済みダウンロードの管理数
        /// </summary>
        public int RecordTotalNum
        {
            // Counts every entry in the record, finished or not, because Add puts each item there
            // as well as in the target list.
            get
            {
                int result;
                result = _listRecord.Count;
                return result;
            }
        }

        /// <summary>
        /// ダウンロードキューリストに追加したイベント
        /// </summary>
        public event EventHandler<DownloadQueueEventArgs> QueueingEvent;
        /// <summary>
        /// ダウンロード中イベント
        /// </summary>
        public event EventHandler<DownloadQueueEventArgs> DownloadingEvent;
        /// <summary>
        /// ダウンロード完了イベント
        /// </summary>
        public event EventHandler<DownloadQueueEventArgs> DownloadSuccessEvent;
        /// <summary>
        /// ダウンロードエラーイベント
        /// </summary>
        public event EventHandler<DownloadQueueEventArgs> DownloadFailEvent;
        /// <summary>
        /// ダウンロードエンドイベント
        /// </summary>
        public event EventHandler<DownloadQueueEventArgs> DownloadEndEvent;

        /// <summary>
        /// ダウンロードコンポーネント
        /// </summary>
        private IFtpDownload _downloadComponent = null;
        /// <summary>
        /// 遠隔監視ダウンロードコンポーネント
        /// </summary>
        private ICameraFtpDownload _cameraDownloadComponent = null;
        /// <summary>
        /// 排他制御用
        /// </summary>
        object _objLock = new object();
        /// <summary>
        /// ダウンロードターゲットリスト
        /// </summary>
        List<DownloadInformationModel> _listTarget = new List<DownloadInformationModel>();
        /// <summary>
        /// キャンセルリスト
        /// </summary>
        List<DownloadInformationModel> _listCancel = new List<DownloadInformationModel>();
        /// <summary>
        /// エラーリスト
        /// </summary>
        List<DownloadInformationModel> _listNG = new List<DownloadInformationModel>();
        /// <summary>
        /// ダウンロード中の情報
        /// </summary>
        private DownloadInformationModel _downloadingInfo = null;
        /// <summary>
        /// 完了済みエリア
        /// </summary>
        private SortedList<string, DownloadInformationModel> _listRecord = new SortedList<string, DownloadInformationModel>();

        /// <summary>
        /// シングルトンのコンストラクタ
        /// </summary>
        DownloadQueueModel()
        {
            // RecordMax has a private setter, so the trimming limit in Add stays at this value;
            // QueueingMax is public and is only given its starting value here.
            RecordMax = RECORD_MAX;
            QueueingMax = QUEUEING_MAX;
        }

        /// <summary>
        /// 完了済みダウンロードのリストを返す
        /// </summary>
        /// <param name="start">リスト先頭位置</param>
        /// <param name="count">リスト要素数</param>
        /// <returns>ダウンロードキューリスト</returns>
        public List<DownloadInformationModel> GetRecordList(int start, int count)
        {
            // Copies the values in the SortedList's key order, which is the item Ids under the
            // default string comparer, so pages are ordered by Id and not by insertion. This read
            // does not take _objLock.
            List<DownloadInformationModel> list = new List<DownloadInformationModel>(_listRecord.Values);
            int maxcount = list.Count;
            // A start outside 0 to Count-1 returns an empty list rather than throwing. This covers
            // every start when the record is empty.
            if ((0 > start) || (maxcount <= start))
            {
                return new List<DownloadInformationModel>();
            }
            // Clamps the page to the end of the record. Example: 25 records, start 20, count 10
            // gives retAddr 30 > 25, so count becomes 5 and items 20 to 24 are returned.
            int retAddr = start + count;
            if (maxcount < retAddr)
            {
                count = maxcount - start;
            }

            // The array is sized by the clamped count and filled from index start. The result is a
            // new list, but its elements are the same objects the record holds.
            DownloadInformationModel[] tmpData = new DownloadInformationModel[count];
            list.CopyTo(start, tmpData, 0, count);
            List<DownloadInformationModel> lstdata = new List<DownloadInformationModel>(tmpData);
            return lstdata;
        }

        /// <summary>
        /// 完了済みダウンロードの要素を返す
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>ダウンロード情報</returns>
        public DownloadInformationModel GetRecord(string key)
        {
            // Returns null for an unknown key instead of letting the indexer throw
            // KeyNotFoundException.
            if (_listRecord.ContainsKey(key))
            {
                return _listRecord[key];
            }
            return null;
        }

        /// <summary>
        /// ダウンロード情報追加関数
        /// </summary>
        /// <param name="downloadInformation">DownloadDataModel</param>
        public void Add(DownloadInformationModel downloadInformation)
        {
            // nowCount is the size of the target list before this item is appended. Zero means no
            // download is running, so this item becomes the head and is started below.
            int nowCount;
            lock (_objLock)
            {
                // ひとつ前の\いる数
                nowCount = _listTarget.Count;
                // ターゲットリストに追加
                _listTarget.Add(downloadInformation);

                // SortedList.Add throws ArgumentException when the Id is already present, so each
                // added item needs a unique Id.
                _listRecord.Add(downloadInformation.Id, downloadInformation);
                // Trimming happens only when the record is over RecordMax, and usually removes one
                // entry. Example: with RecordMax 10000, the 10001st entry gives removeCount 10001
                // - 10000 = 1.
                if (RecordMax < _listRecord.Count)
                {
                    // Recordリストに余裕なくなったら削除
                    int removeCount = _listRecord.Count - RecordMax;
                    List<string> keyList = new List<string>();
                    // Walks the record in key order and picks only finished items (OK or NoData).
                    // Queued, loading, failed and cancelled entries are kept because they still
                    // back the working lists. If fewer finished items exist than removeCount,
                    // fewer are removed and the record stays above RecordMax.
                    foreach (var item in _listRecord.Values)
                    {
                        if (item.DownloadResult != DownloadInformationModel.DownloadResults.OK &&
                            item.DownloadResult != DownloadInformationModel.DownloadResults.NoData)
                        {
                            continue;
                        }
                        keyList.Add(item.Id);
                        if (removeCount <= keyList.Count)
                        {
                            break;
                        }
                    }
                    // Keys are collected first and removed afterwards, because removing from the
                    // SortedList while enumerating its Values would invalidate the enumerator.
                    foreach (var key in keyList)
                    {
                        _listRecord.Remove(key);
                    }
                }
                // The start happens inside the lock, so a concurrent Add cannot also see an empty
                // list and start a second download.
                if (0 == nowCount)
                {
                    // When nowCount was zero, index 0 is the item just added.
                    StartFtpDownload(_listTarget[0]);
                }
            }
            // QueueingEvent is raised after the lock is released, so handlers run without holding
            // _objLock and may see the download already started.
            QueueingEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.Add, downloadInformation));
        }

        /// <summary>
        /// ダウンロード完了済みの情報を削除する
        /// </summary>
        /// <param name="keyList">キー情報</param>
        public void Delete(List<string> keyList)
        {
            // Each key is first taken out of whichever working list matches its state through
            // Remove, then dropped from the record. Keys not in the record are skipped. Remove
            // leaves a Loading item where it is, so the active download goes on while its record
            // entry is removed.
            lock (_objLock)
            {

                foreach (string key in keyList)
                {
                    if (_listRecord.ContainsKey(key))
                    {
                        this.Remove(_listRecord[key]);
                        _listRecord.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// ダウンロード中やダウンロード予定のリストから情報を削除
        /// </summary>
        /// <param name="keyList">キー情報</param>
        public void ChangeToCancel(List<string> keyList)
        {
            lock (_objLock)
            {
                // A null keyList means cancel everything still in the target list, including the
                // active head.
                if (keyList == null)
                {
                    // Keys are copied first, because RemoveToCancel removes entries from
                    // _listTarget, which cannot be enumerated while it changes.
                    List<string> tmpKeyList = new List<string>();
                    foreach (DownloadInformationModel info in _listTarget)
                    {
                        tmpKeyList.Add(info.Id);
                    }

                    // Reversing puts the head last. Example: target [A loading, B, C] is processed
                    // as C, B, A. C and B go to the cancel list, then A stops the running
                    // component, and since the target list is empty by then, nothing is restarted.
                    tmpKeyList.Reverse();
                    foreach (string key in tmpKeyList)
                    {
                        if (_listRecord.ContainsKey(key))
                        {
                            // The keys come from the target list, so only items that also exist in
                            // the record are moved.
                            this.RemoveToCancel(_listRecord[key]);
                        }
                    }
                }
                else
                {
                    // List.Reverse works in place, so the caller's list is left reversed. As in
                    // the null case, keys given in queue order are processed from the back, so the
                    // active head is cancelled after the others.
                    keyList.Reverse();

                    foreach (string key in keyList)
                    {
                        if (_listRecord.ContainsKey(key))
                        {
                            this.RemoveToCancel(_listRecord[key]);
                        }
                    }

                    // Only this branch raises DownloadEndEvent when the target list ends up empty;
                    // the null branch above raises none. The event carries status DownloadOK and
                    // the last _downloadingInfo, which may now be a cancelled item.
                    if (0 == _listTarget.Count)
                    {
                        DownloadStop();
                        DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                    }
                }
            }
        }

        /// <summary>
        /// キャンセル/エラーリストから実行予定リスト/ターゲットリストに戻す
        /// </summary>
        /// <param name="keyList">キー情報</param>
        public void ChangeToTarget(List<string> keyList)
        {
            lock (_objLock)
            {
                // For each key, the inner loop repeats the same lookup Count times. The first
                // RemoveToTarget call sets the item to NotYet, so every later call for that key
                // returns early without effect. Keys absent from the record are ignored.
                foreach (string key in keyList)
                {
                    for (int i = 0; i < _listRecord.Count; i++)
                    {
                        if (_listRecord.ContainsKey(key))
                        {
                            this.RemoveToTarget(_listRecord[key]);
                        }
                    }
                }
            }
        }

        #region ##### Private Methods #####
        // ##### Private Methods #####
        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="info">ダウンロード情報</param>
        private void Remove(DownloadInformationModel info)
        {
            // Only the list matching the item's state is searched. A Loading item returns at once,
            // so the active download is left alone, and states with no branch here touch no list.
            string _key = info.Id;
            if (info.DownloadResult == DownloadInformationModel.DownloadResults.Loading)
            {
                return;
            }
            else if (info.DownloadResult == DownloadInformationModel.DownloadResults.NotYet)
            {
                List<DownloadInformationModel> list = _listTarget;
                // Removes the first entry with an equal Id and stops, so each Id is expected at
                // most once per list.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
            }
            else if (info.DownloadResult == DownloadInformationModel.DownloadResults.NG)
            {
                List<DownloadInformationModel> list = _listNG;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
            }
            else if (info.DownloadResult == DownloadInformationModel.DownloadResults.Canceled)
            {
                List<DownloadInformationModel> list = _listCancel;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ターゲット/キャンセル/エラーリストからキャンセルリストに移動させる
        /// </summary>
        /// <param name="info">ダウンロード情報</param>
        private void RemoveToCancel(DownloadInformationModel info)
        {
            string _key = info.Id;
            // Only Loading and NotYet items can be cancelled; any other state falls through to the
            // empty else and is left unchanged.
            if (info.DownloadResult == DownloadInformationModel.DownloadResults.Loading)
            {
                // To cancel the head, the running component is stopped and unsubscribed first, so
                // it cannot raise events into these handlers and move this item again.
                DownloadStop();
                List<DownloadInformationModel> list = _listTarget;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
                info.DownloadResult = DownloadInformationModel.DownloadResults.Canceled;
                _listCancel.Add(info);
                // With items left, the new head starts at once. This is why ChangeToCancel handles
                // the head last: otherwise each remaining item would be started in turn and then
                // stopped when its own key came up.
                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
            }
            else if (info.DownloadResult == DownloadInformationModel.DownloadResults.NotYet)
            {
                // A queued item that has not started needs no component call; it only moves from
                // the target list to the cancel list.
                List<DownloadInformationModel> list = _listTarget;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
                info.DownloadResult = DownloadInformationModel.DownloadResults.Canceled;
                _listCancel.Add(info);
            }
            else
            {
            }
        }

        /// <summary>
        /// キャンセル/エラーリストからターゲットリストに戻す
        /// </summary>
        /// <param name="info">ダウンロード情報</param>
        private void RemoveToTarget(DownloadInformationModel info)
        {
            // nowCount is taken before appending. If the target list was empty, no download is
            // running and the restored item is started as the new head.
            int nowCount = _listTarget.Count;
            string _key = info.Id;
            // NG and FailedToBurn both live in _listNG, since RemoveToNG and RemoveToDataWriteNG
            // add there.
            if ((info.DownloadResult == DownloadInformationModel.DownloadResults.NG ||
                 info.DownloadResult == DownloadInformationModel.DownloadResults.FailedToBurn))
            {
                List<DownloadInformationModel> list = _listNG;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
                // A retried item goes to the end of the target list with state NotYet, behind
                // anything already queued.
                info.DownloadResult = DownloadInformationModel.DownloadResults.NotYet;
                _listTarget.Add(info);
            }
            else if (info.DownloadResult == DownloadInformationModel.DownloadResults.Canceled)
            {
                List<DownloadInformationModel> list = _listCancel;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
                info.DownloadResult = DownloadInformationModel.DownloadResults.NotYet;
                _listTarget.Add(info);
            }
            else
            {
                // Other states return before the start check, so nothing is started for an item
                // that was not moved.
                return;
            }

            // Example: with the target list empty, NG item X is restored, nowCount is 0, and X
            // lands at index 0 and is started. If one item is already loading, nowCount is 1 and X
            // just waits.
            if (0 == nowCount)
            {
                StartFtpDownload(_listTarget[0]);
            }
        }

        /// <summary>
        /// ターゲットリストからOKリストに移動させる
        /// </summary>
        /// <param name="info">ダウンロード情報</param>
        private void RemoveToOK(DownloadInformationModel info)
        {
            // Acts only on the Loading item. DownloadEnd detaches the component without a stop
            // call, as it has just reported its result. OK items are added to no list, so from
            // here they exist only in the record, where Add's trimming may later drop them.
            string _key = info.Id;
            if (info.DownloadResult == DownloadInformationModel.DownloadResults.Loading)
            {
                DownloadEnd();
                List<DownloadInformationModel> list = _listTarget;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
                info.DownloadResult = DownloadInformationModel.DownloadResults.OK;
            }
        }

        /// <summary>
        /// ターゲットリストからダウンロードファイルなしリストに移動させる
        /// </summary>
        /// <param name="info">ダウンロード情報</param>
        private void RemoveToNoData(DownloadInformationModel info)
        {
            // Same flow as RemoveToOK but with state NoData. Such items also stay only in the
            // record, and Add's trimming treats them as finished.
            string _key = info.Id;
            if (info.DownloadResult == DownloadInformationModel.DownloadResults.Loading)
            {
                DownloadEnd();
                List<DownloadInformationModel> list = _listTarget;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
                info.DownloadResult = DownloadInformationModel.DownloadResults.NoData;
            }
        }

        /// <summary>
        /// ターゲットリストからエラーリストに移動させる
        /// </summary>
        /// <param name="info">ダウンロード情報</param>
        private void RemoveToNG(DownloadInformationModel info)
        {
            // The failed item goes into _listNG, so ChangeToTarget can retry it and QueueingNum
            // still counts it.
            string _key = info.Id;
            if (info.DownloadResult == DownloadInformationModel.DownloadResults.Loading)
            {
                DownloadEnd();
                List<DownloadInformationModel> list = _listTarget;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
                info.DownloadResult = DownloadInformationModel.DownloadResults.NG;
                _listNG.Add(info);
            }
        }

        /// <summary>
        /// ターゲットリストから書込失敗エラーリストに移動させる
        /// </summary>
        /// <param name="info">ダウンロード情報</param>
        private void RemoveToDataWriteNG(DownloadInformationModel info)
        {
            // A write failure gets FailedToBurn but shares _listNG with NG, so RemoveToTarget
            // retries both kinds.
            string _key = info.Id;
            if (info.DownloadResult == DownloadInformationModel.DownloadResults.Loading)
            {
                DownloadEnd();
                List<DownloadInformationModel> list = _listTarget;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.CompareTo(_key) == 0)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
                info.DownloadResult = DownloadInformationModel.DownloadResults.FailedToBurn;
                _listNG.Add(info);
            }
        }

        /// <summary>
        /// ダウンロード開始
        /// </summary>
        /// <param name="info">ダウンロードパラメータ</param>
        private void StartFtpDownload(DownloadInformationModel info)
        {
            // Every event handler below acts on _downloadingInfo, so it is set before the
            // component starts and can raise events.
            _downloadingInfo = info;
            // The Loading state lets RemoveToCancel stop this item and lets RemoveToOK, RemoveToNG
            // and the others accept it.
            _downloadingInfo.DownloadResult = DownloadInformationModel.DownloadResults.Loading;

            int equipmentID = _downloadingInfo.EquipmentId;
            bool chkViewer = _downloadingInfo.ViewerOn;
            bool chkReservedSD = _downloadingInfo.ReservedSD;
            bool chkAudio = _downloadingInfo.AudioOn;
            string dirPath = _downloadingInfo.DirPath;
            string uid = _downloadingInfo.Uid;
            Collection<SDDownloadInfo> downloadList = _downloadingInfo.DownloadList;
            // Each queue item downloads one file, wrapped in a one-element collection because both
            // component start methods take a collection.
            Collection<string> downloadFileList = new Collection<string>();
            downloadFileList.Add(_downloadingInfo.DownloadFileName);

            APLog.Print("ASMDownloadQueue", APLog.LogLevel.VERBOSE,
                string.Format("{0}.{1}(): ダウンロード開始前に機器コンポーネントを初期化します...",
                    MethodBase.GetCurrentMethod().ReflectedType.Name, 
                    MethodBase.GetCurrentMethod().Name));

            // Equipment components are initialised before every single download, not once per
            // queue.
            EquipmentInitializer.Initialize();

            APLog.Print("ASMDownloadQueue", APLog.LogLevel.VERBOSE,
                string.Format("{0}.{1}(): Save=[{2}], Download=[{3}]", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, info.SaveFileName, info.DownloadFileName));
            // ダウンロード開始
            DownloadStart(equipmentID, chkViewer, chkReservedSD, chkAudio, downloadFileList, dirPath, downloadList, uid);
        }

        /// <summary>
        /// ダウンロード開始
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="chkViewer">ビューワコピー有無</param>
        /// <param name="chkReservedSD">録画予約再生有無</param>
        /// <param name="chkAudio">音声取得有無</param>
        /// <param name="downloadFileList">ダウンロードファイルリスト</param>
        /// <param name="dirPath">ダウンロード可能ディレクトリパス</param>
        /// <param name="downloadList">ダウンロードファイル情報リスト</param>
        /// <param name="uid">画像リストUID</param>
        private void DownloadStart(int equipmentID, bool chkViewer, bool chkReservedSD, bool chkAudio, Collection<string> downloadFileList, string dirPath, Collection<SDDownloadInfo> downloadList, string uid)
        {
            // Both component fields are cleared first. After the branches below, the start code
            // and the fallback can then tell from the fields which path got a command.
            _downloadComponent = null;
            _cameraDownloadComponent = null;

            // 機器タイプ取得
            string eqType = EquipmentManager.Instance.GetInfo(equipmentID, "Type", null);
            // The equipment's Type string picks the path: Recorder uses IFtpDownload, and any
            // other type is handled as a camera using ICameraFtpDownload.
            if (eqType.CompareTo(EQUIPMENT_TYPE_NAME_RECORDER) == 0)
            {                
                // Download is the default command. HttpDownload replaces it only when the HSMode
                // constant is "1" or the HttpDownload constant is non-zero, and the equipment also
                // reports the command through IsQueryCommand.
                string commandType = COMMAND_TYPE_DOWNLOAD;
                // Httpが有効であればHttpコマンドを可能かチェックして使用
                if (ConstantManager.Instance.GetAsString("HSMode") == "1" ||
                    ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                {
                    // Httpが優先かつ、可能コマンドであれば、Httpを使用
                    if (EquipmentManager.Instance.IsQueryCommand(equipmentID, COMMAND_TYPE_HTTP_DOWNLOAD, null))
                    {
                        commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
                    }
                }
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(equipmentID, commandType);
                // On any status other than Success the field stays null, and the fallback at the
                // end treats the job as failed.
                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    _downloadComponent = (IFtpDownload)commandInfo.Command;
                    // Handlers are attached for each job, and DownloadStop and DownloadEnd detach
                    // them, so a finished component no longer reaches these handlers.
                    _downloadComponent.DownloadEvent += DownloadEvent;
                    _downloadComponent.DownloadFinalEvent += DownloadFinalEvent;
                }
            }
            else
            {
                string operateType;
                // A non-null downloadList or a positive checkFarmS2Amba result selects the cgi SD
                // operation. The plain SD operation is used only when neither holds, and
                // checkFarmS2Amba is called only when downloadList is null.
                if (downloadList != null) //録画開始時刻が設定されていればSDメモリカードのダウンロード
                {
                    operateType = COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD;
                }
                else if (checkFarmS2Amba(equipmentID))
                {
                    // 機種がS2/Ambarellaであれば、遠隔監視／SDメモリカード操作(cgi)を使用する
                    operateType = COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD;
                }
                else
                {
                    operateType = COMMAND_TYPE_CAMERA_SDDOWNLOAD;
                }

                // カメラの場合
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                    equipmentID, 
                    operateType);
                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    _cameraDownloadComponent = (ICameraFtpDownload)commandInfo.Command;
                    _cameraDownloadComponent.DownloadEvent += CameraDownloadEvent;
                    _cameraDownloadComponent.DownloadFinalEvent += CameraDownloadFinalEvent;
                }
            }
            //ダウンロードファイルリスト
            //機器のダウンロード開始
            if (_downloadComponent != null)
            {
                // For one catalog name, the recorder component is obtained and subscribed but
                // StartDownloadFiles is not called.
                string catalog = EquipmentManager.Instance.GetInfo(equipmentID, "DispCatalogName1", null);
                // ASR-500は暫定削除
                if (catalog.CompareTo("WV-ASR500") == 0)
                {
                }
                else
                {
                    _downloadComponent.StartDownloadFiles(downloadFileList, dirPath, chkViewer, chkReservedSD, chkAudio);
                }
            }
            else if (_cameraDownloadComponent != null)
            {
                // The camera path sets Uid before starting and passes false for the two flags
                // where the recorder path passes chkViewer and chkReservedSD; chkAudio is not
                // passed.
                _cameraDownloadComponent.Uid = uid;
                _cameraDownloadComponent.StartFTPDownload(downloadFileList, dirPath, false, false, downloadList);
            }
            else
            {
                // No download command was obtained, so the job is handled as a failed download
                // and the queue moves on.
                this.ProcessDownloadEventNG(null);
            }
        }

        /// <summary>
        /// 機種番号がS2/Ambarella機種か
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>Ture : S2/Ambarella機種</returns>
        private bool checkFarmS2Amba(int equipmentId)
        {
            // Only the first camera returned for this equipment ID is checked. ret stays false if
            // the query returns non-zero or yields no cameras.
            bool ret = false;
            string disp_catalog_name = "";
            string versionNo = "";

            Collection<CameraModel> cameraModelCollection = null;

            // A zero return from GetCameraList is treated as success, with cameraModelCollection
            // filled through the ref parameter.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref cameraModelCollection) == 0)
            {
                foreach (var item in cameraModelCollection)
                {
                    disp_catalog_name = item.DispCatalogName;
                    versionNo = item.VersionNo;
                    if(CapabilityInfoCommon.CheckS2AmbaFunction(disp_catalog_name, versionNo))
                    {
                        ret = true;
                    }
                    break;  //カメラ以外のこの取得機器ID に紐づくのはレコーダで1つだけのため、最初のデータを確認する
                }
            }

            if (!ret)
            {
                // A negative result is logged with the model name and version read, which are
                // empty strings if nothing was read.
                APLog.Print("MainForm", APLog.LogLevel.VERBOSE,
                            "checkFarmS2Amba() Not S2/Ambarella. " + disp_catalog_name + ", Version = " + versionNo);
            }
            return ret;
        }

        /// <summary>
        /// ダウンロード中断
        /// </summary>
        private void DownloadStop()
        {
            // Stops the active transfer, then detaches this class's handlers and drops the
            // reference. It is used when cancelling the head or when the queue runs empty.
            if (_downloadComponent != null)
            {
                _downloadComponent.StopDownloadFiles();
                _downloadComponent.DownloadEvent -= DownloadEvent;
                _downloadComponent.DownloadFinalEvent -= DownloadFinalEvent;
                _downloadComponent = null;
            }
            if (_cameraDownloadComponent != null)
            {
                _cameraDownloadComponent.StopFTPDownload();
                _cameraDownloadComponent.DownloadEvent -= CameraDownloadEvent;
                _cameraDownloadComponent.DownloadFinalEvent -= CameraDownloadFinalEvent;
                _cameraDownloadComponent = null;
            }
        }

        /// <summary>
        /// ダウンロード終了
        /// </summary>
        private void DownloadEnd()
        {
            // Unlike DownloadStop, no stop call is made. This runs after the component has
            // reported a final result, so only the handlers are detached and the reference
            // cleared.
            if (_downloadComponent != null)
            {
                _downloadComponent.DownloadEvent -= DownloadEvent;
                _downloadComponent.DownloadFinalEvent -= DownloadFinalEvent;
                _downloadComponent = null;
            }
            if (_cameraDownloadComponent != null)
            {
                _cameraDownloadComponent.DownloadEvent -= CameraDownloadEvent;
                _cameraDownloadComponent.DownloadFinalEvent -= CameraDownloadFinalEvent;
                _cameraDownloadComponent = null;
            }
        }

        /// <summary>
        /// 機器バインドイベント通知
        /// </summary>
        private void DownloadEvent(object sender, DownloadEventArgs e)
        {
            APLog.Print("ASMDownloadQueue",
                APLog.LogLevel.VERBOSE, 
                string.Format("{0}.{1}(): Status=[{2}]", 
                    MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    e.ResultDownloadFilesStatus));

            // Maps recorder statuses onto queue transitions. A status without a case is only
            // logged above, and the item stays Loading.
            switch (e.ResultDownloadFilesStatus)
            {
                case DownloadStatus.Downloading:
                    this.ProcessDownloadEventDownloading(e);
                    break;
                case DownloadStatus.OK:
                    this.ProcessDownloadEventOK(e);
                    break;

                // ダウンロード時のファイル存在時に正常終了と同様にする
                case DownloadStatus.FileExistence:
                    // FileExistence is treated as success, but its handler copies the file instead
                    // of moving it.
                    this.ProcessDownloadEventFileExistence(e);
                    break;

                case DownloadStatus.NoData:
                    this.ProcessDownloadEventNoData(e);
                    break;

                case DownloadStatus.NG:
                    this.ProcessDownloadEventNG(e);
                    break;

                case DownloadStatus.DataWriteNG:
                    this.ProcessDownloadEventWriteNG(e);
                    break;
            }
        }

        /// <summary>
        /// 機器バインド最終イベント通知
        /// </summary>
        private void DownloadFinalEvent(object sender, DownloadFinalEventArgs e)
        {
            // The final event is only logged; queue progress is driven by DownloadEvent alone.
            APLog.Print("ASMDownloadQueue",
                APLog.LogLevel.VERBOSE, 
                string.Format("{0}.{1}(): ViewerCopyResult=[{2}]", 
                    MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    e.ViewerCopyResult)); 
            return;
        }

        /// <summary>
        /// ダウンロードイベント変換処理(ダウンロード中に発生するイベント)
        /// </summary>
        /// <param name="e">ダウンロードイベント</param>
        private void ProcessDownloadEventDownloading(DownloadEventArgs e)
        {
            // Progress only: no list changes, just a relay with the current item.
            DownloadingEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.Downloading, this._downloadingInfo));
        }

        /// <summary>
        /// ダウンロードイベント変換処理(ダウンロードが正常終了したときに発生するイベント)
        /// </summary>
        /// <param name="e">ダウンロードイベント</param>
        private void ProcessDownloadEventOK(DownloadEventArgs e)
        {
            // ダウンロードと保存のファイル名が異なる場合はファイル名変更する
            try
            {
                // Path.Combine throws on a null argument, so a null subfolder is replaced by an
                // empty string, which Combine skips.
                string subfolder = e.SubFolder;
                if (string.IsNullOrEmpty(subfolder))
                {
                    subfolder = "";
                }
                
                string orgpath = Path.Combine(_downloadingInfo.DirPath, subfolder, e.ResultDownloadFilesName);
                string newpath = Path.Combine(_downloadingInfo.DirPath, subfolder, _downloadingInfo.SaveFileName);
                // Renames only when the saved name differs from the downloaded one. Example:
                // DirPath D, subfolder S, downloaded a.dat, SaveFileName b.dat: D\S\a.dat is moved
                // to D\S\b.dat after any existing D\S\b.dat is deleted.
                if (orgpath.CompareTo(newpath) != 0)
                {
                    // ファイルが存在していたら削除する
                    if (File.Exists(newpath))
                    {
                        APLog.Print("ASMDownloadQueue",
                            APLog.LogLevel.VERBOSE, 
                            "DownloadEvent ダウンロードファイル上書き：" + _downloadingInfo.SaveFileName);
                        File.Delete(newpath);

                    }

                    // File.Move fails when the target already exists, which is why an existing
                    // file is deleted first.
                    File.Move(orgpath, newpath);
                }
            }
            catch (Exception ex)
            {
                // A failed rename is only logged; the item is still marked OK below.
                APLog.Print("ASMDownloadQueue",
                    APLog.LogLevel.VERBOSE, 
                    string.Format("{0}.{1}(): 保存ファイル名変更失敗 ex={2}",
                        MethodBase.GetCurrentMethod().ReflectedType.Name, 
                        MethodBase.GetCurrentMethod().Name, 
                        ex.ToString()));
            }
            // The rename runs outside the lock. The state change, events and start of the next
            // item run inside it, so Add and the ChangeTo methods cannot interleave with them.
            lock (_objLock)
            {
                this.RemoveToOK(_downloadingInfo);
                DownloadSuccessEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));

                // The next head starts if one is left. The check after it handles the empty case
                // by stopping and raising DownloadEndEvent, whose status is DownloadOK in every
                // handler and whose info is the item just finished.
                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    // In the usual path, DownloadEnd inside RemoveToOK has already cleared both
                    // component fields, so this call finds nothing to stop.
                    DownloadStop();

                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }

        /// <summary>
        /// ダウンロード最終イベント変換処理(ダウンロード時にすでに同名ファイルが存在し、上書きおよびリネームしたとき)
        /// </summary>
        /// <param name="e">ダウンロードイベント</param>
        private void ProcessDownloadEventFileExistence(DownloadEventArgs e)
        {
            // ダウンロードと保存のファイル名が異なる場合はファイル名変更する
            try
            {
                // Same null-subfolder guard as in ProcessDownloadEventOK, for the same
                // Path.Combine reason.
                string subfolder = e.SubFolder;
                if (string.IsNullOrEmpty(subfolder))
                {
                    subfolder = "";
                }
                
                string orgpath = Path.Combine(_downloadingInfo.DirPath, subfolder, e.ResultDownloadFilesName);
                string newpath = Path.Combine(_downloadingInfo.DirPath, subfolder, _downloadingInfo.SaveFileName);
                // Copy, not move: the file found under the downloaded name stays in place and a
                // second copy is written under SaveFileName.
                if (orgpath.CompareTo(newpath) != 0)
                {
                    // ファイルが存在していたら削除する
                    if (File.Exists(newpath))
                    {
                        // File.Copy without overwrite throws when the target exists, hence the
                        // delete first.
                        File.Delete(newpath);
                    }
                    APLog.Print("ASMDownloadQueue", APLog.LogLevel.VERBOSE, "DownloadEvent ダウンロードファイル複製：" + _downloadingInfo.SaveFileName);
                    File.Copy(orgpath, newpath);
                }
            }
            catch (Exception ex)
            {
                // A failed copy is only logged; the item is still marked OK.
                APLog.Print("ASMDownloadQueue",
                    APLog.LogLevel.VERBOSE, 
                    string.Format("{0}.{1}(): 保存ファイル名変更失敗 ex={2}",
                        MethodBase.GetCurrentMethod().ReflectedType.Name, 
                        MethodBase.GetCurrentMethod().Name, 
                        ex.ToString()));
            }
            lock (_objLock)
            {
                // From here the flow matches ProcessDownloadEventOK.
                this.RemoveToOK(_downloadingInfo);
                DownloadSuccessEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));

                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }

        /// <summary>
        /// ダウンロード最終イベント変換処理(ダウンロードダイアログ中にファイルなしに失敗したとき)
        /// </summary>
        /// <param name="e">ダウンロードイベント</param>
        private void ProcessDownloadEventNoData(DownloadEventArgs e)
        {
            // No file work is done. The item is marked NoData but reported through
            // DownloadSuccessEvent with status DownloadNoData.
            lock (_objLock)
            {
                this.RemoveToNoData(_downloadingInfo);
                DownloadSuccessEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadNoData, this._downloadingInfo));

                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }

        /// <summary>
        /// ダウンロードイベント変換処理(ダウンロードの失敗)
        /// </summary>
        /// <param name="e">ダウンロードイベント</param>
        private void ProcessDownloadEventNG(DownloadEventArgs e)
        {
            // Also reached from DownloadStart with e null when no command could be obtained; e is
            // not read here. StartFtpDownload is then called again from inside DownloadStart, so
            // several failing items in a row nest calls, and the same thread re-enters the
            // Monitor-based _objLock.
            lock (_objLock)
            {
                // Moves the head to _listNG so it can be retried through ChangeToTarget.
                this.RemoveToNG(_downloadingInfo);
                DownloadFailEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadNG, this._downloadingInfo));

                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }

        /// <summary>
        /// ダウンロードの処理イベントWriteNGエラーやログ書込NGエラ
        /// </summary>
        /// <param name="e"></param>
        private void ProcessDownloadEventWriteNG(DownloadEventArgs e)
        {
            lock (_objLock)
            {
                // The item becomes FailedToBurn in _listNG, and DownloadFailEvent carries
                // DownloadDataWriteNG.
                this.RemoveToDataWriteNG(_downloadingInfo);
                DownloadFailEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadDataWriteNG, this._downloadingInfo));

                // The modal warning is shown while _objLock is held. The next item starts only
                // after the user closes it, and other threads calling Add, Delete or the ChangeTo
                // methods wait until then.
                System.Windows.MessageBox.Show(Resources.FILE_SAVE_ERROR_MESSAGE,
                Resources.FILE_SAVE_ERROR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);

                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }
        /// <summary>
        /// 機器バインドイベント通知
        /// </summary>
        private void CameraDownloadEvent(object sender, CameraDownloadEventArgs e)
        {
            APLog.Print("ASMDownloadQueue",
                APLog.LogLevel.VERBOSE, 
                string.Format("{0}.{1}(): Status=[{2}]", 
                    MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name,
                    e.ResultDownloadFilesStatus));

            // Camera statuses map onto the same transitions as the recorder ones, plus two extra
            // failure kinds; DownloadFileNum is accepted but does nothing.
            switch (e.ResultDownloadFilesStatus)
            {
                case CameraDownloadStatus.Downloading:
                    this.ProcessCameraDownloadEventDownloading(e);
                    break;

                case CameraDownloadStatus.DownloadFileNum:
                    this.ProcessCameraDownloadEventFileNum(e);
                    break;

                case CameraDownloadStatus.OK:
                    this.ProcessCameraDownloadEventOK(e);
                    break;

                // ダウンロード時のファイル存在時に正常終了と同様にする
                case CameraDownloadStatus.FileExistence:
                    // Unlike the recorder path, FileExistence goes to the plain OK handler, which
                    // does no rename or copy.
                    this.ProcessCameraDownloadEventOK(e);
                    break;

                case CameraDownloadStatus.NoData:
                    this.ProcessCameraDownloadEventNoData(e);
                    break;

                case CameraDownloadStatus.NG:
                    this.ProcessCameraDownloadEventNG(e);
                    break;

                case CameraDownloadStatus.DataWriteNG:
                    this.ProcessCameraDownloadEventWriteNG(e);
                    break;

                // ### 遠隔監視で、ストリーミング条件が合致で再ストリーミング開始した場合の結果コード
                case CameraDownloadStatus.Restreaming:
                    // Restreaming and AnotherDownloading are both handled as failures: the item
                    // moves to _listNG, and DownloadFailEvent gets a status of its own.
                    this.ProcessCameraDownloadEventRestreaming(e);
                    break;

                case CameraDownloadStatus.AnotherDownloading:
                    this.ProcessCameraDownloadeventAnotherDownloading(e);
                    break;
            }
        }

        /// <summary>
        /// 機器バインド最終イベント通知
        /// </summary>
        private void CameraDownloadFinalEvent(object sender, DownloadFinalEventArgs e)
        {
            // The camera final event is only logged; it changes no queue state.
            APLog.Print("ASMDownloadQueue",
                APLog.LogLevel.VERBOSE, 
                string.Format("{0}.{1}()", 
                    MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name));
        }

        /// <summary>
        /// カメラダウンロードイベント変換処理(ダウンロード中に発生するイベント)
        /// </summary>
        /// <param name="e">カメラダウンロードイベント</param>
        private void ProcessCameraDownloadEventDownloading(CameraDownloadEventArgs e)
        {
            // Relays progress with CameraDownloading, so subscribers can tell camera jobs from
            // recorder jobs.
            DownloadingEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.CameraDownloading, this._downloadingInfo));
        }

        /// <summary>
        /// カメラダウンロードイベント変換処理(ダウンロードファイル数通知)
        /// </summary>
        /// <param name="e">カメラダウンロードイベント</param>
        private void ProcessCameraDownloadEventFileNum(CameraDownloadEventArgs e)
        {
        }

        /// <summary>
        /// カメラダウンロードイベント変換処理(ダウンロードが正常終了したときに発生するイベント)
        /// </summary>
        /// <param name="e">カメラダウンロードイベント</param>
        private void ProcessCameraDownloadEventOK(CameraDownloadEventArgs e)
        {
            // No rename to SaveFileName is done for camera results; only the queue state changes,
            // with status CameraDownloadOK.
            lock (_objLock)
            {
                this.RemoveToOK(_downloadingInfo);
                DownloadSuccessEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.CameraDownloadOK, this._downloadingInfo));

                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }

        /// <summary>
        /// ダウンロードイベント変換処理(ダウンロードファイルなしの失敗)
        /// </summary>
        /// <param name="e">ダウンロードイベント</param>
        private void ProcessCameraDownloadEventNoData(CameraDownloadEventArgs e)
        {
            // Marks the item NoData and reports it as a success with CameraDownloadNoData, then
            // moves on as the other handlers do.
            lock (_objLock)
            {
                this.RemoveToNoData(_downloadingInfo);
                DownloadSuccessEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.CameraDownloadNoData, this._downloadingInfo));

                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }

        /// <summary>
        /// ダウンロードイベント変換処理(ダウンロードの失敗)
        /// </summary>
        /// <param name="e">ダウンロードイベント</param>
        private void ProcessCameraDownloadEventNG(CameraDownloadEventArgs e)
        {
            // Moves the head to _listNG with status CameraDownloadNG, then starts the next head or
            // ends the queue.
            lock (_objLock)
            {
                this.RemoveToNG(_downloadingInfo);
                DownloadFailEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.CameraDownloadNG, this._downloadingInfo));

                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }

        // ##### Camera Events #####
        /// <summary>
        /// ダウンロードイベント変換処理(NGエラーやログ書込NGエラーの失敗)
        /// </summary>
        /// <param name="e">ダウンロードイベント</param>
        private void ProcessCameraDownloadEventWriteNG(CameraDownloadEventArgs e)
        {
            // Same flow as the recorder write failure, including the modal warning under the lock;
            // the event status is DownloadDataWriteNG, not a camera-specific one.
            lock (_objLock)
            {
                this.RemoveToDataWriteNG(_downloadingInfo);
                DownloadFailEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadDataWriteNG, this._downloadingInfo));

                System.Windows.MessageBox.Show(Resources.FILE_SAVE_ERROR_MESSAGE,
                Resources.FILE_SAVE_ERROR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);

                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }

        // ##### Camera Events #####
        /// <summary>
        /// カメラダウンロードイベント変換処理(ダウンロード中録画のため、再ストが開始した)
        /// </summary>
        /// <param name="e">カメラダウンロードイベント</param>
        private void ProcessCameraDownloadEventRestreaming(CameraDownloadEventArgs e)
        {
            // A restreaming result counts as NG, so the item can later be retried through
            // ChangeToTarget.
            lock (_objLock)
            {
                this.RemoveToNG(_downloadingInfo);
                DownloadFailEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.CameraSDStreaming, this._downloadingInfo));
                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }

        // ##### Camera Events #####
        /// <summary>
        /// カメラダウンロードイベント変換処理(他機器からダウンロード中)
        /// </summary>
        /// <param name="e">カメラダウンロードイベント</param>
        private void ProcessCameraDownloadeventAnotherDownloading(CameraDownloadEventArgs e)
        {
            // Same flow as the restreaming case, reported as CameraAnotherDownloading.
            lock (_objLock)
            {
                this.RemoveToNG(_downloadingInfo);
                DownloadFailEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.CameraAnotherDownloading, this._downloadingInfo));
                if (0 < _listTarget.Count)
                {
                    StartFtpDownload(_listTarget[0]);
                }
                if (0 == _listTarget.Count)
                {
                    DownloadStop();
                    DownloadEndEvent?.Invoke(this, new DownloadQueueEventArgs(DownloadQueueEventStatus.DownloadOK, this._downloadingInfo));
                }
            }
        }
        #endregion
    }
}
