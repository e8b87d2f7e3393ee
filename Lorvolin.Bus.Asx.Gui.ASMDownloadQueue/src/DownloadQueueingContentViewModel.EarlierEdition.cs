/*
 * Backs the download queue grid with a CollectionViewSource and passes user actions, keyed by
 * queue Id, to the shared DownloadQueueModel instance. Paging first clears the checks on the
 * current page and then asks the model for the previous or next page. Delete and cancel loop over
 * the Ids and then reindex the rows on the current page. Retry loops over the Ids but does not
 * reindex.
 */
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Data;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    /// <summary>
    /// ダウンロードキューのデータグリッド用のViewModel
    /// </summary>
    public class DownloadQueueingContentViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティ変更を通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region private

        /// <summary>
        /// 表示行リスト
        /// </summary>
        private CollectionViewSource _RecordList = new CollectionViewSource();
        #endregion

        #region プロパティ
        /// <summary>
        ///  表示行リスト
        /// </summary>
        public CollectionViewSource RecordList
        {
            get { return _RecordList; }
            // The setter raises no PropertyChanged, so replacing the source after the grid has
            // bound to it is not seen by bindings.
            set
            {
                _RecordList = value;
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DownloadQueueingContentViewModel()
        {
            // Logs the class and method name found by reflection; for this constructor the text is
            // "DownloadQueueingContentViewModel..ctor()".
            APLog.Print("ASMDownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");

        }
        #endregion

        #region イベント

        /// <summary>
        /// 前頁へ
        /// </summary>
        public void GetPrevRecords()
        {
            APLog.Print("ASMDownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            // The checks must be cleared before the model pages, while the collection still holds
            // the page being left.
            CheckAllDlQueue();

            DownloadQueueModel.Instance.GetPrevRecords();
        }

        /// <summary>
        /// 次頁へ
        /// </summary>
        public void GetNextRecord()
        {
            APLog.Print("ASMDownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            CheckAllDlQueue();

            DownloadQueueModel.Instance.GetNextRecord();
        }

        /// <summary>
        ///　削除
        /// </summary>
        /// <param name="id">ダウンロード中、または未終了の場合のダウンロード情報ＩＤ</param>
        public void DeleteDownload(List<string> id)
        {
            APLog.Print("ASMDownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            DownloadQueueModel manager = DownloadQueueModel.Instance;

            foreach (string queueId in id)
            {
                // Each Id is passed to the model one at a time, and duplicate Ids are passed as
                // many times as they appear.
                manager.ChangeToDelete(queueId);
            }
            this.ReIndex();
        }

        /// <summary>
        ///　再ダウンロード
        /// </summary>
        /// <param name="id">ダウンロード中、または未終了の場合のダウンロード情報ＩＤ</param>
        public void RetryDownload(List<string> id)
        {
            APLog.Print("ASMDownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            DownloadQueueModel manager = DownloadQueueModel.Instance;
            foreach (string queueId in id)
            {
                manager.RestartDownload(queueId);
            }
        }

        /// <summary>
        /// 処理中止
        /// </summary>
        /// <param name="id">ダウンロード中、または未終了の場合のダウンロード情報ＩＤ</param>
        public void CancelDownload(List<string> id)
        {
            APLog.Print("ASMDownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            DownloadQueueModel manager = DownloadQueueModel.Instance;
            foreach (string queueId in id)
            {
                manager.ChangeToCancel(queueId);
            }

            // Reindexing runs once, after every Id has been handled, not once per Id.
            this.ReIndex();
        }
        #endregion
        #region

        /// <summary>
        /// 現在のページにある行のインデックスを修正
        /// </summary>
        private void ReIndex()
        {
            // Unlike CheckAllDlQueue there is no null check, so this relies on Source already
            // holding a RecordDataCollection.
            RecordDataCollection _modelCollection = this._RecordList.Source as RecordDataCollection;

            _modelCollection.Reindex();

        }

        /// <summary>
        /// 現在のページにあるチェックボックスのチェックを解除
        /// </summary>
        private void CheckAllDlQueue()
        {
            RecordDataCollection _modelCollection = this._RecordList.Source as RecordDataCollection;
            // When Source is not set, or is not a RecordDataCollection, paging goes ahead with
            // nothing to uncheck.
            if (null != _modelCollection)
            {
                foreach (DownloadQueueViewModel _model in _modelCollection)
                {
                    if (_model.IsChecked)
                    {
                        _model.IsChecked = false;
                    }
                }
            }
        }

        #endregion
    }
}
