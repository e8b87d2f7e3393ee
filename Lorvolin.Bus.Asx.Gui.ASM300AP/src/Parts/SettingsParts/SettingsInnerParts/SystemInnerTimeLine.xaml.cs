/*
 * Loads the timeline server settings from the remote database into a toggle, master/slave radio
 * buttons, a retention-period combo box, an address box and a port box, and writes them back when
 * the save button is clicked. Saving depends on the logged-on user's AdminFlag, and the address
 * and port are validated only when the panel toggle is on and the slave radio button is selected.
 * After the update, the settings are read back and the service manager is asked for the timeline
 * server state. Depending on both, a modal progress window is shown while a BackgroundWorker
 * starts, restarts or stops the timeline server service, and the worker's completion handler
 * closes that window. A settings-changed notification is raised at the end.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interop;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// SystemInnerTimeLine.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemInnerTimeLine : Grid
    {
        /// <summary>
        /// Filled by InitializeSetting and reused by SaveBtn_Click, which overwrites only the
        /// control-backed fields and sends this same instance to UpdateTimelineServerSetting, so
        /// every other field keeps its loaded value.
        /// </summary>
        private TimelineServerSettingModel _timelineServerSettingModel = new TimelineServerSettingModel();

        /// <summary>
        /// Mode selectors for TLServerRetentionPeriodChangeIndex. INDEX_TO_VALUE turns a combo box
        /// index into a day count, and VALUE_TO_INDEX does the reverse; any other mode value takes
        /// the reverse path too, because only INDEX_TO_VALUE is tested.
        /// </summary>
        private const int INDEX_TO_VALUE = 0;
        private const int VALUE_TO_INDEX = 1;

        /// <summary>
        /// Progress window created by tLServiceReboot and set back to null once its ShowDialog
        /// returns; the worker handlers test it for null before using it.
        /// </summary>
        TLServiceRebootWindow _progress = null;
        /// <summary>
        /// Set by SaveBtn_Click just before tLServiceReboot; it picks the progress message and
        /// whether Bw_DoWork starts or restarts (true) or stops (false) the service.
        /// </summary>
        private bool _isTlDisp;
        /// <summary>
        /// Result of StopCheckTimeLineServerService, taken during the save. Bw_DoWork calls
        /// StartTimeLineServerService when it is true and RestartTimeLineServerService when it is
        /// false, and SaveBtn_Click uses it to decide whether to take the stop path.
        /// </summary>
        private bool _tlServerActive;
        /// <summary>
        /// Created anew on each reboot; Bw_DoWork reports progress through this field, so it must
        /// stay set until the worker has finished.
        /// </summary>
        private BackgroundWorker _bw = null;

        public SystemInnerTimeLine()
        {
            // Must come before InitializeSetting, which writes the loaded values into the XAML
            // controls.
            InitializeComponent();
            InitializeSetting();

            //信頼（権限）がないなら、「設定」ボタンを非表示にする
            OperationDataModel.UserDataModel userDataModel = null;
            // Looks up the logged-on user by UserSeq; the save button is disabled for any
            // AdminFlag value other than 1.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userDataModel);

            if (userDataModel.AdminFlag != 1)
            {
                this.SaveBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// 設定保存ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            //信頼（権限）がないなら、設定保存の処理は抜けて、メッセージボックス表示
            OperationDataModel.UserDataModel userDataModel = null;
            // Rechecks the permission at click time. Here only AdminFlag 0 is rejected, with an
            // information message, while the constructor disables the button for every value other
            // than 1.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userDataModel);

            if (userDataModel.AdminFlag == 0)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Validation runs before any field is copied, so a rejected save leaves both the model
            // and the database unchanged, with the bad fields painted in the NG brush.
            if (!CheckTimelineServerInfoForSetting())
            {
                MessageBox.Show(Properties.Resources.TAB_SET_0002_0005_001, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            //タイムラインパネルチェックボックスの状況を反映
            _timelineServerSettingModel.TimelinePannelDisp = TimeLineTgl.IsChecked;

            //ライブ，タイムラインチェックボックスの状況を反映
            _timelineServerSettingModel.LocalTLServerEnable = RadioButtonCheck(MasterRadioBtn);

            //ローカルTLサーバデータ保存期間を反映
            _timelineServerSettingModel.LocalTLServerRetentionPeriod = TLServerRetentionPeriodChangeIndex(this.RecDataDate.SelectedIndex, INDEX_TO_VALUE);

            //TLサーバアドレスを反映
            _timelineServerSettingModel.TLServerIpAddress = MastarAddress.Text;

            //ポート番号
            int port;
            // When the port text does not parse, TLServerPort keeps its previously loaded value
            // and the save continues. In master mode the port is not validated, so empty text
            // simply keeps the old port.
            if (int.TryParse(Port.Text, out port))
            {
                _timelineServerSettingModel.TLServerPort = port;
            }

            //DB更新
            ASDBRemoteObjectManager.Instance.ASDB.UpdateTimelineServerSetting(_timelineServerSettingModel);

            // 設定変更後 タイムラインサーバのマスタ、スレーブ状態取得
            TimelineServerSettingModel td = new TimelineServerSettingModel();
            // The reboot decision uses the settings as stored in the database, read back into a
            // fresh model, rather than the local model.
            ASDBRemoteObjectManager.Instance.ASDB.GetTimelineServerSetting(ref td);

            // SMによるTLサーバ稼働状態を取得
            _tlServerActive = SMRemoteObjectManager.Instance.DBMaintenance.StopCheckTimeLineServerService();

            // メッセージボックスの親
            Window win = System.Windows.Window.GetWindow(this);

            // 設定によるTLサーバ再起動状態
            if (td.TimelinePannelDisp && td.LocalTLServerEnable)
            {
                // Panel shown and local server enabled: the service is started or restarted,
                // depending on _tlServerActive.
                this._isTlDisp = true;
                tLServiceReboot();
            }
            else if (!_tlServerActive)
            {
                // Reached only when the check returned false: the stop path runs. When it returned
                // true and the panel or local server is off, no service action is taken.
                this._isTlDisp = false;
                tLServiceReboot();
            }

            //通知処理
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.System);
        }

        //サイズを変更した時にGPUがSoftwareOnlyになるように
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Attached to the progress window's Loaded event by tLServiceReboot; it switches that
            // window's HwndTarget to software-only rendering if it is not already set.
            Window window = sender as Window;
            if (null != window)
            {
                HwndSource source = PresentationSource.FromVisual(window) as HwndSource;
                HwndTarget target = source.CompositionTarget;

                if (target.RenderMode != RenderMode.SoftwareOnly)
                {
                    target.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }

        /// <summary>
        /// Every checked-state change handled here recomputes which inputs are editable.
        /// </summary>
        private void ChangeChecked_Event(object sender, RoutedEventArgs e)
        {
            EnabledChange(sender);
        }

        /// <summary>
        /// データベースから取得したデータをセットする
        /// </summary>
        private void InitializeSetting()
        {
            //****************************************
            //　保存期間の設定値の取得
            //****************************************
            ASDBRemoteObjectManager.Instance.ASDB.GetTimelineServerSetting(ref this._timelineServerSettingModel);

            //****************************************
            //　タイムラインパネルラジオボタンの設定値に反映
            //****************************************
            if (this._timelineServerSettingModel.TimelinePannelDisp)
            {
                TimeLineTgl.IsChecked = true;
            }
            else
            {
                TimeLineTgl.IsChecked = false;
            }

            //****************************************
            //　ローカルタイムサーバラジオボタンの設定値に反映
            //****************************************
            if (this._timelineServerSettingModel.LocalTLServerEnable)
            {
                // Exactly one radio button is set; the slave one is chosen whenever
                // LocalTLServerEnable is false.
                MasterRadioBtn.IsChecked = true;
            }
            else
            {
                SlaveRadioBtn.IsChecked = true;
            }

            //****************************************
            //　スレーブのスレーブデータ保持期間の設定
            //****************************************
            RecDataDate.SelectedIndex = TLServerRetentionPeriodChangeIndex(this._timelineServerSettingModel.LocalTLServerRetentionPeriod, VALUE_TO_INDEX);

            //****************************************
            //　マスタ・スレーブ設定
            //****************************************
            //アドレスセット
            MastarAddress.Text = this._timelineServerSettingModel.TLServerIpAddress;

            //ポートNOセット
            Port.Text = Convert.ToString(this._timelineServerSettingModel.TLServerPort);
        }

        /// <summary>
        /// チェックボックスを有効、無効を判定
        /// </summary>
        /// <param name="sender">チェックボックスコントロール</param>
        private void EnabledChange(object sender)
        {
            // End result: with the toggle off, all three inputs are disabled. With it on, master
            // mode leaves only the retention period editable, and slave mode leaves only the
            // address and port editable.
            if (!(TimeLineTgl.IsChecked))
            {
                // ローカルタイムラインパネルのチェックを外した場合、状態に関係なく入力欄を入力不可にする
                this.RecDataDate.IsEnabled = false;
                this.MastarAddress.IsEnabled = false;
                this.Port.IsEnabled = false;
            }
            else// ローカルタイムラインパネルのチェックを付けた場合、入力欄を入力可能にして状態に応じて入力可不可を除く
            {
                this.RecDataDate.IsEnabled = true;
                this.MastarAddress.IsEnabled = true;
                this.Port.IsEnabled = true;

                if (MasterRadioBtn.IsChecked.Value)
                {
                    this.RecDataDate.IsEnabled = true;
                    this.MastarAddress.IsEnabled = false;
                    this.Port.IsEnabled = false;
                }
                else
                {
                    this.RecDataDate.IsEnabled = false;
                    this.MastarAddress.IsEnabled = true;
                    this.Port.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// タイムラインサーバに関する入力欄をチェックしてUIに反映
        /// </summary>
        /// <returns>入力状態(入力値はOKならtrue,NGならfalse</returns>
        private bool CheckTimelineServerInfoForSetting()
        {
            // Normal and NG backgrounds. Field backgrounds are compared with the NG brush through
            // Equals so that only error highlighting is reset and other backgrounds are left
            // alone.
            Brush brush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
            Brush ng = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;
            bool ret = true;

            //ローカルタイムラインパネルがONかつローカルTLサーバチェックボックスがOFFならば
            if (TimeLineTgl.IsChecked && false == MasterRadioBtn.IsChecked)
            {
                // eliminateZero returns true when it produced a rewritten address in resultStr,
                // and that text is written back into the field.
                CheckAddress ipaddr = new CheckAddress(this.MastarAddress.Text, 1, 255);
                string resultStr = null;//結果
                if (ipaddr.eliminateZero(ref resultStr))
                {
                    //修正されていたら、設定しなおす。
                    this.MastarAddress.Text = resultStr;
                }

                if (!ipaddr.CheckInputData())
                {
                    ret = false;
                    //入力エラー
                    this.MastarAddress.Background = ng;
                }
                else
                {
                    if (this.MastarAddress.Background.Equals(ng))
                    {
                        this.MastarAddress.Background = brush;
                    }
                }

                // The port is checked with the same pass/fail pattern as the address; both checks
                // always run, so both fields can be marked in one attempt.
                CheckInputString PortNo = new CheckEquipmentHttpPortNo(this.Port.Text, 1, 5);
                if (!PortNo.CheckInputData())
                {
                    ret = false;
                    //入力エラー
                    this.Port.Background = ng;
                }
                else
                {
                    if (this.Port.Background.Equals(ng))
                    {
                        this.Port.Background = brush;
                    }
                }
            }
            else
            {
                // When the fields are not validated (toggle off or master mode), any NG marking
                // left by an earlier failed save is cleared and true is returned.
                if (this.MastarAddress.Background.Equals(ng))
                {
                    this.MastarAddress.Background = brush;
                }
                if (this.Port.Background.Equals(ng))
                {
                    this.Port.Background = brush;
                }

            }
            return ret;
        }
        /// <summary>
        /// RadioButtonのcheck判定
        /// </summary>
        /// <param name="radioButton">チェックするRadioButton</param>
        /// <returns>check=true  check外=false</returns>
        private bool RadioButtonCheck(RadioButton radioButton)
        {
            // IsChecked is nullable, so both null and false give false; only true is matched.
            bool ret = false;
            switch (radioButton.IsChecked)
            {
                case true:
                    ret = true;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// ローカルタイムラインサーバの保持期間の変換
        /// </summary>
        /// <param name="number">変換数値</param>
        /// <param name="changeMode">変換モード</param>
        /// <returns></returns>
        private static int TLServerRetentionPeriodChangeIndex(int number, int changeMode)
        {
            // Example: index 3 gives 30 days, and 30 days gives index 3. An unlisted index gives
            // 14, and an unlisted stored value gives index 2, which maps back to 14, so an unknown
            // stored period is shown and then saved as 14 days.
            int retnumber = 0;
            if (changeMode == INDEX_TO_VALUE)
            {
                switch (number)
                {
                    case 0:
                        retnumber = 3;
                        break;
                    case 1:
                        retnumber = 7;
                        break;
                    case 2:
                        retnumber = 14;
                        break;
                    case 3:
                        retnumber = 30;
                        break;
                    case 4:
                        retnumber = 90;
                        break;
                    default:
                        retnumber = 14;
                        break;
                }
            }
            else
            {
                switch (number)
                {
                    case 3:
                        retnumber = 0;
                        break;
                    case 7:
                        retnumber = 1;
                        break;
                    case 14:
                        retnumber = 2;
                        break;
                    case 30:
                        retnumber = 3;
                        break;
                    case 90:
                        retnumber = 4;
                        break;
                    default:
                        retnumber = 2;
                        break;
                }
            }
            return retnumber;
        }

        #region "プログレスダイアログ変更"
        /// <summary>
        /// TLサーバ再起動
        /// </summary>
        private void tLServiceReboot()
        {
            Window win = System.Windows.Window.GetWindow(this);

            // プログレスバーOPEN
            _progress = new TLServiceRebootWindow();
            _progress.Loaded += Window_Loaded;
            _progress.Owner = win;
            // The progress window shares the parent window's DataContext, and the parent's scale
            // factors are applied to its size; for example, a width of 400 with ScaleX 1.5 becomes
            // 600.
            _progress.DataContext = win.DataContext;

            var winVm = win.DataContext as AsmWindowViewModel;
            if (winVm != null)
            {
                // 親Windowの拡大率をプログレスバー画面にも適用させる
                _progress.Width *= winVm.ScaleX;
                _progress.Height *= winVm.ScaleY;
            }
            _progress.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _progress.ShowActivated = true;
            // Empties the bar before the dialog is shown, so no earlier value is visible.
            _progress.ProgressChange(0);   // 進捗バーを空の状態にしておく
            if (this._isTlDisp)
            {
                _progress.ProgressStringChange(Asx.Gui.ASM300AP.Properties.SettingMessageResource.SYSTEM_SETTING_0006_0001);   // メッセージをセット
            }
            else
            {
                _progress.ProgressStringChange(Asx.Gui.ASM300AP.Properties.SettingMessageResource.SYSTEM_SETTING_0006_0002);   // メッセージをセット
            }

            // A new worker is built on each call, with progress reporting and cancellation enabled
            // and the three handlers attached to it.
            _bw = new BackgroundWorker();
            _bw.WorkerSupportsCancellation = true;
            _bw.DoWork += Bw_DoWork;
            _bw.ProgressChanged += bw_ProgressChanged;
            _bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            _bw.WorkerReportsProgress = true;

            // 再起動処理(個別ログ)
            _bw.RunWorkerAsync();

            // プログレス画面開く
            _progress.ShowDialog();

            // ShowDialog has returned because bw_RunWorkerCompleted closed the window. The fields
            // are cleared here, so any later event finds no progress window.
            _progress.Loaded -= Window_Loaded;
            _progress = null;
            _bw = null;
        }

        /// <summary>
        ///  timeline接続(個別ログ処理)
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // An exception skips ReportProgress and is passed to ExceptionManager.ThrowException.
            // The worker still raises RunWorkerCompleted when DoWork ends, so the dialog is closed
            // either way.
            try
            {
                // TLサーバ稼働中かつ設定有効化ならTLサーバ再起動
                // TLサーバ稼働中ではなく設定無効化ならTLサーバ停止
                if (this._isTlDisp)
                {
                    if (_tlServerActive)
                    {
                        // 稼働してないとき再起動はできないため
                        SMRemoteObjectManager.Instance.DBMaintenance.StartTimeLineServerService();
                    }
                    else
                    {
                        SMRemoteObjectManager.Instance.DBMaintenance.RestartTimeLineServerService();
                    }
                }
                else
                {
                    SMRemoteObjectManager.Instance.DBMaintenance.StopTimeLineServerService();
                }

                // The value 180 is forwarded unchanged to ProgressChange by bw_ProgressChanged.
                _bw.ReportProgress(180);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread from the
        /// save click, so the progress window can be updated directly.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_progress != null)
            {
                _progress.ProgressChange(e.ProgressPercentage);
            }
        }

        /// <summary>
        /// disable化してたタブを有効化して画面を閉じる
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // プログレス画面Close
            if (_progress != null)
            {
                // Closing the window ends the ShowDialog call in tLServiceReboot, which then
                // detaches Window_Loaded and clears the fields.
                _progress.Dispatcher.Invoke(new Action(() =>
                {
                    _progress.Close();
                }));

                // The panel is re-enabled through its own Dispatcher, after the close.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // ProgressDialogのスレッドから呼ばれているため、 IsEnableは直接に呼べない
                    this.IsEnabled = true;
                }));
            }
        }
        #endregion
    }
}
