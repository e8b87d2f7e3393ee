/*
 * Code-behind for the download queue grid. It collects the Ids of the checked rows and passes them
 * to the content view model to delete, retry or cancel. It also keeps the header checkbox and the
 * three action buttons in step with how many rows on the current page are checked. Every handler
 * reads the rows from RecordList.DataContext, which Window_Loaded assigns. Setting the header
 * checkbox in code fires its own Checked or Unchecked handler, so these handlers call one another.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    /// <summary>
    /// DownloadQueueingContent.xaml の相互作用ロジック
    /// </summary>
    public partial class DownloadQueueingContent : UserControl
    {
        DownloadQueueingContentViewModel _viewModel = new DownloadQueueingContentViewModel();
        RecordDataCollection _data = new RecordDataCollection();

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DownloadQueueingContent()
        {
            InitializeComponent();
            this.DataContext = _viewModel;
            // Nothing is checked when the control is created, so the three action buttons start
            // disabled; the paging buttons stay enabled.
            DeleteBtn.IsEnabled = false;
            RetryBtn.IsEnabled = false;
            CancelBtn.IsEnabled = false;
            //全体削除,再ダウンロード,処理中止ボタン、前頁・次頁ボタン
            DeleteBtn.Click += new RoutedEventHandler(DeleteBtn_Click);
            RetryBtn.Click += new RoutedEventHandler(RetryBtn_Click);
            CancelBtn.Click += new RoutedEventHandler(CancelBtn_Click);
            PrevBtn.Click += new RoutedEventHandler(PrevBtn_Click);
            NextBtn.Click += new RoutedEventHandler(NextBtn_Click);
            //ステータスヘッダのチェックボックス
            DLDataGridHeaderCheckBox.Checked += new RoutedEventHandler(DLDataGridHeaderCheckBox_Checked);
            DLDataGridHeaderCheckBox.Unchecked += new RoutedEventHandler(DLDataGridHeaderCheckBox_Unchecked);
        }
        #endregion

        #region Window Event Functions

        /// <summary>
        /// ウィンドウロード時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Every handler below reads the rows from RecordList.DataContext, so they all depend
            // on this assignment having run.
            RecordList.DataContext = _viewModel.RecordList;
        }
        #endregion


        #region control Event Functions
        /// <summary>
        /// 前頁ボタンのイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void PrevBtn_Click(object sender, RoutedEventArgs e)
        {
            // The view model clears the checks on the page being left before paging, so the count
            // below reflects only the new page.
            _viewModel.GetPrevRecords();

            int count = 0;
            RecordDataCollection records = RecordList.DataContext as RecordDataCollection;

            foreach (DownloadQueueViewModel compData in records)
            {
                if (compData.IsChecked)
                {
                    count++;
                }
            }

            // The header is checked only when every row is checked. On an empty page the count is
            // 0 and the row count is 0, so the header also becomes checked.
            if (count == records.Count)
            {
                DLDataGridHeaderCheckBox.IsChecked = true;
            }
            else
            {
                DLDataGridHeaderCheckBox.IsChecked = false;
            }

        }
        /// <summary>
        /// 次頁ボタンのイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void NextBtn_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the previous-page button: clear the checks, page forward, then recount
            // to set the header.
            _viewModel.GetNextRecord();

            int count = 0;
            RecordDataCollection records = RecordList.DataContext as RecordDataCollection;

            foreach (DownloadQueueViewModel compData in records)
            {
                if (compData.IsChecked)
                {
                    count++;
                }
            }

            if (count == records.Count)
            {
                DLDataGridHeaderCheckBox.IsChecked = true;
            }
            else
            {
                DLDataGridHeaderCheckBox.IsChecked = false;
            }
        }

        /// <summary>
        /// 削除ボタンのイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            RecordDataCollection records = (RecordDataCollection)RecordList.DataContext;
            List<string> info = new List<string>();
            // ダウンロード Idを削除リストに設定する
            foreach (DownloadQueueViewModel DLVM in records)
            {
                if (DLVM.IsChecked)
                {
                    info.Add(DLVM.Id);
                }
            }


            // ダウンロードリストから削除
            if (0 < info.Count)
            {
                _viewModel.DeleteDownload(info);
            }

            // The rows are counted again after the delete, because DeleteDownload and its reindex
            // can change the contents of the page.
            int count = 0;
            RecordDataCollection checkdata = RecordList.DataContext as RecordDataCollection;

            foreach (DownloadQueueViewModel item in checkdata)
            {
                if (item.IsChecked)
                {
                    count++;
                }
            }

            // Example: if two rows were checked and both were deleted, the recount is 0 and all
            // three buttons are disabled.
            if (count > 0)
            {
                IsEnableActionButton(true);
            }
            else
            {
                IsEnableActionButton(false);
            }

            // 表のクリーン後
            if (records.Count == 0)
            {
                DLDataGridHeaderCheckBox.IsChecked = false;

            }

        }

        /// <summary>
        /// 再ダウンロードボタンのイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void RetryBtn_Click(object sender, RoutedEventArgs e)
        {

            List<string> info = new List<string>();

            foreach (DownloadQueueViewModel RetryDL in (RecordDataCollection)RecordList.DataContext)
            {
                if (RetryDL.IsChecked)
                {
                    info.Add(RetryDL.Id);
                }
            }


            // Retry runs with no confirmation and leaves the checks and button states as they are.
            if (0 < info.Count)
            {
                _viewModel.RetryDownload(info);
            }
        }

        /// <summary>
        /// 処理中止ボタンのイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            List<string> info = new List<string>();
            //処理中止を確認し、キューの処理状態を更新
            foreach (DownloadQueueViewModel CancelDL in (RecordDataCollection)RecordList.DataContext)
            {
                if (CancelDL.IsChecked)
                {
                    info.Add(CancelDL.Id);
                }
            }

            if (0 < info.Count)
            {
                // The cancel goes ahead only when the user presses OK; pressing Cancel leaves the
                // queue unchanged.
                if (MessageBox.Show(ASM300AP.Properties.MainAPResource.DL_MSG_CANCEL, ASM300AP.Properties.MainAPResource.DL_MSG_TITLE_0001, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    _viewModel.CancelDownload(info);
                }
            }
        }


        /// <summary>
        /// ヘッダのステータスのチェックボックスのチェック時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void DLDataGridHeaderCheckBox_Checked(object sender, RoutedEventArgs e)
        {

            // Only rows not yet checked are set, so rows that are already checked raise no extra
            // change notification.
            foreach (DownloadQueueViewModel item in (RecordDataCollection)RecordList.DataContext)
            {
                if (item.IsChecked != true)
                {
                    item.IsChecked = true;
                }
            }

            // The buttons are enabled even when the page is empty.
            IsEnableActionButton(true);

        }

        /// <summary>
        /// ヘッダのステータスのチェックボックスのチェック解除時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void DLDataGridHeaderCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            int count = 0;
            RecordDataCollection RDCollection = RecordList.DataContext as RecordDataCollection;

            count = RDCollection.Where(m => m.IsChecked).Count();

            // Rows are cleared only when every row was checked, which is the case when the user
            // clears the header. When a single row unchecking clears the header, for example 2 of
            // 3 checked, the counts differ and the other rows keep their checks.
            if (RDCollection.Count == count)
            {
                foreach (DownloadQueueViewModel records in (RecordDataCollection)RecordList.DataContext)
                {
                    if (records.IsChecked)
                    {
                        records.IsChecked = false;
                    }
                }
            }


            IsEnableActionButton(false);
        }

        /// <summary>
        /// データグリッドの　ステータスのチェックボックスのチェック時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void DLDataGridCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // checkedCount is captured by the deferred action below and starts from 0 each time
            // this handler runs.
            int checkedCount = 0;
            RecordDataCollection RDCollection = RecordList.DataContext as RecordDataCollection;

            // The count is queued at Loaded priority, so it runs after the dispatcher's pending
            // higher-priority work for the click, such as binding and render updates.
            RecordList.Dispatcher.BeginInvoke((Action)(() =>
            {
                foreach (DownloadQueueViewModel item in RDCollection)
                {
                    if (item.IsChecked)
                    {
                        checkedCount++;
                    }
                }

                if (0 < checkedCount)
                {
                    IsEnableActionButton(true);
                }
                else
                {
                    IsEnableActionButton(false);
                }

                // This handler only ever sets the header to checked. Clearing it is left to the
                // Unchecked handler.
                if (checkedCount == RDCollection.Count)
                {
                    DLDataGridHeaderCheckBox.IsChecked = true;
                }
            }), System.Windows.Threading.DispatcherPriority.Loaded);

        }

        /// <summary>
        /// データグリッド　ステータスのチェックボックスのチェック解除時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void DLDataGridCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            int checkedCount = 0;
            RecordDataCollection RDCollection = RecordList.DataContext as RecordDataCollection;
            // Deferred for the same reason as the Checked handler, so the count sees the row's new
            // IsChecked value.
            RecordList.Dispatcher.BeginInvoke((Action)(() =>
            {
                foreach (DownloadQueueViewModel item in RDCollection)
                {
                    if (item.IsChecked)
                    {
                        checkedCount++;
                    }
                }

                if (0 < checkedCount)
                {
                    IsEnableActionButton(true);
                }
                else
                {
                    IsEnableActionButton(false);
                }

                // Dropping below a full page clears the header, which fires the header Unchecked
                // handler. That handler disables the buttons, so their state is set again
                // afterwards from the recount.
                if (checkedCount < RDCollection.Count)
                {
                    DLDataGridHeaderCheckBox.IsChecked = false;
                    IsEnableActionButton(0 < checkedCount);
                }
            }), System.Windows.Threading.DispatcherPriority.Loaded);
        }
        /// <summary>
        /// actionボタン状態を設定
        /// </summary>
        /// <param name="flag">ボタンの状態</param>
        private void IsEnableActionButton(bool flag)
        {
            // The three buttons are always switched together, so they share a single enabled
            // state.
            DeleteBtn.IsEnabled = flag;
            RetryBtn.IsEnabled = flag;
            CancelBtn.IsEnabled = flag;
        }
        #endregion
    }
}
