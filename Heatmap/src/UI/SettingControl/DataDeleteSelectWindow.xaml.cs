/*
 * Deletes stored chart data, either for every camera or for the one picked in a combo box. The
 * combo is rebuilt from the camera folder list each time: index 0 is the "all" entry, and index i
 * is cameraDatalist[i−1], so the list and the combo must always be rebuilt together. Deleting asks
 * for confirmation and disables the window. The work is queued on the dispatcher with a progress
 * message, the result is reported in a message box, and the list is rebuilt. Closing the window
 * asks the app to refresh its camera settings.
 */
using Heatmap.Common;
using Heatmap.Data;
using Heatmap.Manager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Heatmap.UI.SettingControl
{
    /// <summary>
    /// データ削除選択クラス
    /// </summary>
    [ComVisible(false)]
    public partial class DataDeleteSelectWindow : Window
    {
        /// <summary>
        /// 全選択の位置
        /// </summary>
        private const int AllSelectIndex = 0;

        /// <summary>
        /// アプリケーション操作クラス
        /// </summary>
        private AppManager app;

        /// <summary>
        /// カメラ情報リスト
        /// </summary>
        private List<HeatmapCameraData> cameraDatalist;

        /// <summary>
        /// データ削除選択クラス
        /// </summary>
        public DataDeleteSelectWindow()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            InitializeComponent();
        }

        #region 関数

        /// <summary>
        /// カメラリスト更新
        /// </summary>
        private void UpdateCameraInfo()
        {
            // The camera list field is replaced on every call, which keeps it matched to the combo
            // built below.
            app.HeatmapOperation.GetFolderCameraList(out this.cameraDatalist);

            foreach (HeatmapCameraData camera in this.cameraDatalist)
            {
                // A camera whose number is in the camera settings shows the name from those
                // settings; any other camera keeps the name it came with.
                if (app.Data.CameraSetting.Data.Keys.Contains(camera.No))
                {
                    camera.Name = app.Data.CameraSetting.Data[camera.No].Name;
                }
            }

            // Clearing first keeps combo index i lined up with list entry i−1.
            this.CameraSetComboBox.Items.Clear();

            ComboBoxItem AllComboBoxItem = new ComboBoxItem() { Content = Heatmap.Properties.Resources.STR_DEL_005 };
            CameraSetComboBox.Items.Add(AllComboBoxItem);

            foreach (HeatmapCameraData camera in this.cameraDatalist)
            {
                ComboBoxItem item = new ComboBoxItem() { Content = camera.Name };
                CameraSetComboBox.Items.Add(item);
            }

            // With no cameras, only the "all" entry exists and is selected; otherwise the first
            // camera (index 1) is selected.
            if (this.CameraSetComboBox.Items.Count == 1)
            {
                this.CameraSetComboBox.SelectedIndex = AllSelectIndex;
            }
            else
            {
                this.CameraSetComboBox.SelectedIndex = 1;
            }
        }

        #endregion

        #region WindowsControlイベント

        /// <summary>
        /// ウィンドウロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The camera list is loaded only together with the first lookup of the app instance.
            if (app == null)
            {
                app = new AppManager().Instance;
                UpdateCameraInfo();
            }
        }

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is selected, so there is nothing to delete.
            if (this.CameraSetComboBox.SelectedIndex < 0) { return; }

            try
            {
                string msg = string.Empty;
                string isOk = string.Empty;
                // int.MinValue marks an "all cameras" delete; any other value is the number of one
                // camera.
                int selectCameraId = int.MinValue;

                if (this.CameraSetComboBox.SelectedIndex == AllSelectIndex) // 全情報削除
                {
                    msg = Heatmap.Properties.Resources.STR_MSG_029;
                }
                else // 個別情報削除
                {
                    // The index is shifted by one to skip the "all" entry: combo index 2 reads
                    // cameraDatalist[1].
                    var selectData = this.cameraDatalist[this.CameraSetComboBox.SelectedIndex - 1]; // 選択したカメラ情報
                    selectCameraId = selectData.No;

                    msg = Heatmap.Properties.Resources.STR_MSG_030;
                }

                MessageBoxResult result = MessageBox.Show(msg, Heatmap.Properties.Resources.STR_MSG_028
                                    , MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                if (result == MessageBoxResult.OK)
                {
                    // The window is disabled and DoEvents lets that disabled look render before
                    // the work starts, since the deletion runs on this same UI thread.
                    this.IsEnabled = false;
                    DoEvents();
                    // BeginInvoke queues the deletion to run after this handler returns, still on
                    // the UI thread, with the window disabled.
                    this.Dispatcher.BeginInvoke(new Action(()
                        => {
                            try
                            {
                                // Any progress message left open is closed before a new one is
                                // opened for this deletion.
                                app.ScaleChangeMassageClose();
                                app.ScaleChangeMessageOpen(this, Heatmap.Properties.Resources.STR_STATUS_012);
                                // The code starts as InternalErr, so only an explicit Ok result
                                // counts as success.
                                SystemEnum.PsaipResultCode code = SystemEnum.PsaipResultCode.InternalErr;
                                if (selectCameraId == int.MinValue)  // 全情報削除
                                {
                                    app.Log.Write(string.Format("全カメラデータ削除"));
                                    code = app.HeatmapOperation.ResetChartSaveData();
                                }
                                else  // 個別情報削除
                                {
                                    app.Log.Write(string.Format("指定カメラデータ削除(カメラID：{0})", selectCameraId));
                                    code = app.HeatmapOperation.ResetChartSaveData(selectCameraId);
                                }
                                // ログ出力
                                if (code == SystemEnum.PsaipResultCode.Ok)  // 成功
                                {
                                    app.Log.Write(string.Format("カメラデータ削除 成功"));
                                    MessageBox.Show(Heatmap.Properties.Resources.STR_MSG_031, Heatmap.Properties.Resources.STR_MSG_028
                                        , System.Windows.MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                                }
                                else // 失敗
                                {
                                    app.Log.Write(string.Format("カメラデータ削除 失敗"));
                                    MessageBox.Show(Heatmap.Properties.Resources.STR_MSG_032, Heatmap.Properties.Resources.STR_MSG_028
                                        , System.Windows.MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                                }
                                // The list is rebuilt on both success and failure; this also
                                // resets the selection by the rule in UpdateCameraInfo.
                                this.UpdateCameraInfo();
                            }
                            catch (Exception ex)
                            {
                                app.Log.Write(string.Format("カメラデータ削除 失敗 ex={0}", ex.ToString()));
                                MessageBox.Show(Heatmap.Properties.Resources.STR_MSG_032, Heatmap.Properties.Resources.STR_MSG_028
                                    , System.Windows.MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                            }
                            finally
                            {
                                // The finally block always re-enables the window and closes the
                                // progress message, even after an exception.
                                DoEvents();
                                this.IsEnabled = true;
                                app.ScaleChangeMassageClose();
                            }
                        }));
                }
                
            }
            catch (Exception ex)
            {
                // Errors before the queued work starts, such as a selection outside the camera
                // list, are logged here.
                app.Log.Write(string.Format("データ削除エラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("ウィンドウクローズエラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// カメラ選択コンボボックスが選択が変わるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CameraSetComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This also fires while the XAML loads, before Window_Loaded has set app, and the null
            // check returns there.
            if (app == null) { return; }
            var comboBox = sender as ComboBox;
            if (comboBox == null) { return; }

            try
            {
                if (comboBox.SelectedIndex == AllSelectIndex) // 全情報削除
                {
                    this.CameraSetComboBox.ToolTip = "ALL";
                }
                else // 個別情報削除
                {
                    // The tooltip shows the camera's name, using the same index shift as the
                    // delete handler.
                    var selectData = this.cameraDatalist[comboBox.SelectedIndex - 1]; // 選択したカメラ情報
                    this.CameraSetComboBox.ToolTip = selectData.Name;
                }
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("ツールチップ設定エラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// ウィンドウ閉じるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                // Camera settings are refreshed on every close, whether or not anything was
                // deleted.
                app.Data.CameraSettingDataUpdate();
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("カメラ情報更新エラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// メッセージループ処理(スリープや待機処理を入れてもXAMLの更新が行われる)
        /// </summary>
        private void DoEvents()
        {
            // DoEvents pushes a nested dispatcher frame and queues a callback at Background
            // priority that ends it. Render and layout work run at higher priority, so pending
            // screen updates are done before PushFrame returns.
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperationCallback callback = delegate (object obj)
            {
                ((DispatcherFrame)obj).Continue = false;
                return null;
            };
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, callback, frame);
            Dispatcher.PushFrame(frame);
        }

        #endregion
    }
}
