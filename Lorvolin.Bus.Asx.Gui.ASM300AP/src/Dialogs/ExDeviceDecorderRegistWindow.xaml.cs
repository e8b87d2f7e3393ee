/*
 * Registers a new external decoder device or edits an existing one, through a WPF dialog whose
 * input boxes mirror the EquipmentModel held in _recorderInfo. A constructor fills that model,
 * with defaults for a new device or with the caller's model for an edit, and DispEquipmentModel
 * copies it into the controls. The fetch button validates the connection fields and runs
 * EquipmentCatalogSetting on a WorkProgressDialog behind a progress window. The completion handler
 * stores the catalog and judges it, which sets _bGetRecorderInfoFlg, and SetEquipmentModel then
 * copies the catalog data into the model. Saving needs that flag, unchanged connection fields and
 * valid input, and then adds or updates the device in the database.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
        /// <summary>
        /// ExDeviceDecorderRegistWindow.xaml の相互作用ロジック
        /// </summary>
        public partial class ExDeviceDecorderRegistWindow : MahApps.Metro.Controls.MetroWindow, IDisposable
        {

                /// <summary>
                /// Catalog read from the device by the last fetch. It is assigned only in
                /// _wpd_RunWorkerCompleted, when the work was not cancelled.
                /// SetEquipmentModelToEquipmentCatalogInfo and JudgeResult dereference it, so both
                /// depend on that assignment having happened.
                /// </summary>
                private EquipmentCatalogInfo _recorderCatalog = null;

                /// <summary>
                /// Backgrounds for the input boxes. The check methods paint a failed field with
                /// redBrush, and they put baseBrush back only when Equals finds that the field
                /// still holds redBrush, so a background set by other means is left alone.
                /// </summary>
                private Brush baseBrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
                private Brush redBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;

                /// <summary>
                /// One fetcher object is reused for every fetch. After the worker completes, its
                /// Result drives JudgeResult and its EquipmentCatalogInfo becomes _recorderCatalog.
                /// </summary>
                private EquipmentCatalogSetting _eqCatalogSetteing = new EquipmentCatalogSetting();
                /// <summary>
                /// Gate for saving. It becomes true once JudgeResult accepts a fetch, and it starts
                /// true in edit mode. Failed fetch input, a declined confirmation, a cancelled
                /// fetch or a rejected result set it back to false, and SaveBtn_Click refuses to
                /// save while it is false.
                /// </summary>
                private bool _bGetRecorderInfoFlg = false;

                /// <summary>
                /// Working model. The controls display it, and catalog data and input values are
                /// written into it. SaveBtn_Click saves a copy of it built by
                /// SetEquipmentModelToWindow.
                /// </summary>
                private EquipmentModel _recorderInfo = new EquipmentModel();

                /// <summary>
                /// Holds AddType or UpdateType, set by whichever constructor ran. It chooses
                /// AddEquipmentInfo or UpdateEquipmentInfo, the New or Edit fetch mode, default or
                /// carried-over camera settings, and whether a changed catalog name makes a fetch
                /// be refused.
                /// </summary>
                private int _EditType = 0;
                /// <summary>
                /// Snapshot of the edited device's cameras, keyed by channel. It is taken before a
                /// fetch clears and rebuilds _recorderInfo.CameraList, so the old per-camera
                /// settings can be carried over and dropped cameras can be checked for use. It
                /// stays empty in add mode.
                /// </summary>
                private SortedList<int, CameraModel> _datCameras = new SortedList<int, CameraModel>();
                /// <summary>
                /// Fetch target. Both constructors set it to ItemTypeRecorder, and in add mode the
                /// rebuilt camera entry records it.
                /// </summary>
                private int _getTarget = 0;
                /// <summary>
                /// Set by SetEquipmentModelToEquipmentCatalogInfo when ConfirmCameraInfoUsage still
                /// reports as in use a camera that was dropped from the rebuilt list.
                /// </summary>
                private bool _dispWarning = false;

                /// <summary>
                /// Progress window and background worker for one fetch. GetInfoBtn_Click creates
                /// both, and Dispose releases whichever of them is still referenced.
                /// </summary>
                private SettingProgressBarWindow pbr = null;  // 処理中ダイアログViewのインスタンスを生成
                private WorkProgressDialog _wpd = null;

                /// <summary>
                /// Port values that SetDefaultEquipmentModel writes into a new device's model: HTTP
                /// port 80 and FTP port 21.
                /// </summary>
                private const int DEFAULT_HTTP_PORT_NO = 80;
                private const int DEFAULT_FTP_PORT_NO = 21;

                /// <summary>カタログ名がその他の場合を表す文字列</summary>
                private const string CATALOG_NAME_OTHER = "other";

                private const string DEFAULT_USER_NAME = "";
                private const string DEFAULT_PASSWORD = "";

                /// <summary>
                /// The two values that _EditType can hold.
                /// </summary>
                private const int AddType = 0;
                private const int UpdateType = 1;

                /// <summary>デコーダタイプ</summary>
                public const int ItemTypeRecorder = 1;

                /// <summary>
                /// Add-mode constructor. InitializeComponent runs first because every later step
                /// touches the controls. SetDefaultEquipmentModel must run before InitializeSetting
                /// so that the controls show the defaults. The flag starts false, so saving needs a
                /// successful fetch.
                /// </summary>
                public ExDeviceDecorderRegistWindow()
                {

                        APLog.Print("ASM300Ap", APLog.LogLevel.Debug, "ExDeviceDecorderRegistWindow.ExDeviceDecorderRegistWindow(追加)");

                        InitializeComponent();

                        _EditType = AddType;
                        _bGetRecorderInfoFlg = false;
                        SetDefaultEquipmentModel();
                        _getTarget = ItemTypeRecorder;
                        InitializeSetting();
                        // The button is enabled for an administrator, but SaveBtn_Click still
                        // returns early until a fetch has been accepted.
                        SaveBtn.IsEnabled = UpdateButtonCheck();
                }

                /// <summary>
                /// Edit-mode constructor for an existing device. The flag starts true, so the
                /// device can be saved again without a new fetch as long as the address, port,
                /// proxy switch, user name and password stay as they are.
                /// </summary>
                public ExDeviceDecorderRegistWindow(EquipmentModel equipment)
                {

                        APLog.Print("ASM300Ap", APLog.LogLevel.Debug, "ExDeviceDecorderRegistWindow.ExDeviceDecorderRegistWindow(修正)");

                        InitializeComponent();

                        _EditType = UpdateType;
                        _bGetRecorderInfoFlg = true;
                        _recorderInfo = equipment;

                        // Copies each camera into _datCameras under its channel key. A later fetch
                        // clears the model's CameraList, and this copy keeps the old settings
                        // reachable. A duplicate key would make SortedList.Add throw
                        // ArgumentException.
                        foreach (var item in _recorderInfo.CameraList)
                        {
                                _datCameras.Add(item.Key, item.Value);
                        }

                        _getTarget = ItemTypeRecorder;
                        InitializeSetting();
                        SaveBtn.IsEnabled = UpdateButtonCheck();

                }
                /// <summary>
                /// Shared tail of both constructors. It logs and pushes _recorderInfo into the
                /// controls.
                /// </summary>
                private void InitializeSetting()
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.MiddleItemEquipmentDecoderRegistForm_Load()");

                        DispEquipmentModel();
                }

                /// <summary>
                /// Saves the device. It leaves without a message when the user is not an
                /// administrator, when the guard below fails, or when the full input check fails.
                /// Otherwise it builds a copy of the model from the controls, adds or updates it in
                /// the database, and closes with DialogResult true.
                /// </summary>
                private void SaveBtn_Click(object sender, RoutedEventArgs e)
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.btnSet_Click()");

                        UserDataModel userDat = null;
                        // Looks up the logged-on user again at click time, so a permission change
                        // made since the window opened is honoured. AdminFlag 0 blocks saving
                        // here.
                        ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userDat);
                        if (userDat.AdminFlag == 0)
                        {
                                return;
                        }

                        // Saving goes on only after an accepted fetch, or in edit mode, and only
                        // while every connection field is non-empty and equal to what
                        // _recorderInfo holds. SetEquipmentModelToFormAfterGettingRecorderInfo
                        // wrote those values at fetch time. For example, fetching with port 80 and
                        // then typing 8080 makes HttpPortNo.ToString() give "80", which differs
                        // from "8080", so the click returns until another fetch is done.
                        if ((_bGetRecorderInfoFlg == false) || (_recorderInfo.IPAddress.Equals(AddressTxt.Text) == false) ||
                                (AddressTxt.Text.Length <= 0) ||
                                (HttpPortNoTxt.Text.Length <= 0) || _recorderInfo.HttpPortNo.ToString() != HttpPortNoTxt.Text ||
                                _recorderInfo.UseHttpFlag != HttpProxySwBtn.IsChecked ||
                                (_recorderInfo.EquipmentLoginId.Equals(UserNameTxt.Text) == false) ||
                                (UserNameTxt.Text.Length <= 0) ||
                                (_recorderInfo.EquipmentLoginPass.Equals(PasswordTxt.Password) == false) ||
                                (PasswordTxt.Password.Length <= 0))
                        {
                                return;
                        }

                        // Runs the full input check. It also covers the equipment name and paints
                        // failing fields red.
                        if (CheckRecorderInfoForSetting() == false)
                        {
                                return;
                        }

                        EquipmentModel recorderInfo = null;
                        // Builds the model to store from a copy of _recorderInfo plus the current
                        // control values.
                        SetEquipmentModelToWindow(out recorderInfo);

                        // Add mode inserts a new record and edit mode updates the existing one.
                        // Both calls take the model by ref.
                        if (_EditType == AddType)
                        {
                                ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref recorderInfo);
                        }
                        else
                        {
                                ASDBRemoteObjectManager.Instance.ASDB.UpdateEquipmentInfo(ref recorderInfo);
                        }

                        // WPF allows DialogResult to be set only on a window shown with
                        // ShowDialog, so the caller must open the dialog that way. The caller can
                        // read true as a saved device.
                        this.DialogResult = true;
                        this.Close();
                }

                /// <summary>
                /// Fetches the device's catalog. It validates the connection fields and asks for
                /// confirmation. It then sets up a progress window sized to the owner's scale,
                /// starts EquipmentCatalogSetting on the worker, runs it, and applies the result
                /// through SetEquipmentModel.
                /// </summary>
                private void GetInfoBtn_Click(object sender, EventArgs e)
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.btnGetRecorderInfo_Click()");

                        // Failing input leaves red fields and clears the flag, so a fetch that was
                        // accepted earlier no longer allows saving.
                        if (CheckRecorderInfoForEquipmentCatalogSetting() == false)
                        {
                                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_OUTOFUSE,
                                        SettingMessageResource.COM_MSG_CAPTION_INPUTERR,
                                        MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                                _bGetRecorderInfoFlg = false;
                                return;
                        }

                        // ダイアログ表示
                        if (MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_BEGINE_GETTING_INFO, SettingMessageResource.COM_MSG_CAPTION_CONFIRM,
                            MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK) != MessageBoxResult.OK)
                        {
                                // Declining the confirmation also clears the flag.
                                _bGetRecorderInfoFlg = false;
                                return;
                        }

                        // The progress window belongs to this dialog's Owner and shares the
                        // owner's DataContext. Owner must be set before this handler runs, because
                        // its DataContext is read without a null check.
                        Window parentWindow = this.Owner;
                        pbr = new SettingProgressBarWindow();
                        pbr.ProgressBarTitle = SettingMessageResource.COM_CTL_GETTING_DATA;
                        pbr.ContentText = SettingMessageResource.COM_CTL_PROGRESS_GETTING_DATA;
                        pbr.Owner = parentWindow;
                        pbr.Loaded += new RoutedEventHandler(Window_Loaded);
                        pbr.DataContext = parentWindow.DataContext;
                        AsmWindowViewModel asmwvm = parentWindow.DataContext as AsmWindowViewModel;
                        if (asmwvm != null)
                        {
                                // Scales the progress window by the owner's view model. For
                                // example, a width of 400 with ScaleX 1.5 becomes 600. Without an
                                // AsmWindowViewModel the size stays as designed.
                                pbr.Width = pbr.Width * asmwvm.ScaleX;
                                pbr.Height = pbr.Height * asmwvm.ScaleY;
                        }
                        pbr.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        pbr.ShowActivated = true;
                        _wpd = new WorkProgressDialog();

                        // A null IsChecked, meaning indeterminate, counts as off here, as it does
                        // in every other read of the switch.
                        bool isHttpProxyMode = (HttpProxySwBtn.IsChecked == true) ? true : false;
                        // Subscribed before the work starts, so the completion handler sees the
                        // outcome and sets the flag.
                        _wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);

                        EquipmentCatalogSetting.GetTarget getTarget;
                        // Both constructors set _getTarget to ItemTypeRecorder, so they give the
                        // Recorder target. Any other value selects Camera.
                        if (_getTarget == ItemTypeRecorder)
                        {
                                getTarget = EquipmentCatalogSetting.GetTarget.Recorder;
                        }
                        else
                        {
                                getTarget = EquipmentCatalogSetting.GetTarget.Camera;
                        }

                        EquipmentCatalogSetting.EditType editType;
                        if (_EditType == AddType)
                        {
                                editType = EquipmentCatalogSetting.EditType.New;
                        }
                        else
                        {
                                editType = EquipmentCatalogSetting.EditType.Edit;
                        }

                        // The port text has passed the port check by this point. int.Parse still
                        // throws FormatException or OverflowException for text it cannot read as
                        // an Int32.
                        _eqCatalogSetteing.BeginGetEquipmentCatalogSetting(
                                EquipmentHardwareType.DECODER, _wpd, 
                                AddressTxt.Text, int.Parse(HttpPortNoTxt.Text), isHttpProxyMode, 
                                _recorderInfo, getTarget, editType, UserNameTxt.Text, PasswordTxt.Password);


                        // SetEquipmentModel runs right after RunWork and reads
                        // _bGetRecorderInfoFlg and _recorderCatalog, which the completion handler
                        // sets. Applying the result therefore depends on that handler having run
                        // by the time RunWork returns.
                        _wpd.RunWork(pbr);

                        // 追加機器のモデル群に録画機器情報カタログ情報を格納
                        SetEquipmentModel();
                        // Unhooks the loaded handler and drops the reference, so Dispose no longer
                        // reaches this progress window. The worker in _wpd stays referenced until
                        // Dispose.
                        pbr.Loaded -= Window_Loaded;
                        pbr = null;

                }

                /// <summary>
                /// Loaded handler for the progress window. It switches that window's HwndSource to
                /// software-only rendering when it is not already using it.
                /// </summary>
                void Window_Loaded(object sender, RoutedEventArgs e)
                {
                        var window = sender as Window;
                        if (window != null)
                        {
                                var source = PresentationSource.FromVisual(window) as System.Windows.Interop.HwndSource;
                                var target = source.CompositionTarget;

                                if (target.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                                {
                                        // Disable hardware rendering to allow for tiling of owner
                                        target.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                                }
                        }
                }
                /// <summary>
                /// Allows saving only for an administrator, which requires AdminFlag to be exactly
                /// 1. SaveBtn_Click blocks only AdminFlag 0, so a value such as 2 disables the
                /// button without being rejected by the click handler.
                /// </summary>
                private bool UpdateButtonCheck()
                {
                        UserDataModel userDat = null;
                        ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userDat);
                        if (userDat.AdminFlag != 1)
                        {
                                return false;
                        }

                        return true;
                }

                #region Private Method

                /// <summary>
                /// Completion handler for the fetch. A cancel without an error shows a message and
                /// clears the flag. A cancel that carries an error rethrows that error on this
                /// thread. Any other completion stores the fetched catalog and lets JudgeResult
                /// decide the flag.
                /// </summary>
                private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm._wpd_RunWorkerCompleted()");

                        // Cancelled is checked first. An error reported without cancellation falls
                        // into the branch below as if the work had finished.
                        if (e.Cancelled)
                        {
                                if (e.Error == null)
                                {
                                        MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_GETTING_CANCELLED, SettingMessageResource.COM_MSG_CAPTION_GETTING_STOP,
                                            MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                                        _bGetRecorderInfoFlg = false;
                                }
                                else
                                {
                                        throw e.Error;
                                }
                        }
                        else
                        {
                                // Stored before JudgeResult runs, because JudgeResult compares
                                // this catalog's display name with the model's.
                                _recorderCatalog = _eqCatalogSetteing.EquipmentCatalogInfo;

                                // 取得結果の判定とメッセージ表示処理
                                _bGetRecorderInfoFlg = JudgeResult();
                        }

                }

                /// <summary>
                /// Applies a fetch. When the flag is true, it enables saving again for
                /// administrators, copies catalog data into the model, writes the input values used
                /// for the fetch into the model, and shows the catalog name after
                /// NameChangeManager's renaming. Otherwise it disables saving.
                /// </summary>
                private void SetEquipmentModel()
                {
                        // デバイス情報モデルにカタログデバイス情報を設定

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.SetEquipmentModel()");

                        if (_bGetRecorderInfoFlg == true)
                        {
                                SaveBtn.IsEnabled = UpdateButtonCheck();
                                // カタログ情報の取得に成功した場合のみ実行

                                // デバイス情報モデルにカタログ情報を設定
                                SetEquipmentModelToEquipmentCatalogInfo();

                                // 画面の機種情報を取得した出力に更新
                                SetEquipmentModelToFormAfterGettingRecorderInfo();

                                // カタログ名の置き換え
                                string AfterName = NameChangeManager.Instance.GetAfterName(_recorderCatalog.DispCatalogName);
                                EquipmentNameTxt.Text = AfterName;
                        }
                        else
                        {
                                SaveBtn.IsEnabled = false;
                        }
                }

                /// <summary>
                /// Copies the fetched catalog into _recorderInfo: identity, type, MAC address,
                /// time-zone and summertime data, version, and the 32 terminal mappings. It then
                /// replaces the camera list with one entry built from the first catalog camera and
                /// checks whether any dropped camera is still in use.
                /// </summary>
                private void SetEquipmentModelToEquipmentCatalogInfo()
                {
                        // デバイス情報モデルにカタログ情報を設定

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.SetEquipmentModelToEquipmentCatalogInfo()");

                        // Cleared first, so the warning reflects only this fetch.
                        _dispWarning = false;
                        _recorderInfo.CatalogName = _recorderCatalog.CatalogName;
                        _recorderInfo.DispCatalogName = _recorderCatalog.DispCatalogName;
                        _recorderInfo.EquipmentType = (int)_recorderCatalog.EquipmentType;
                        _recorderInfo.MacAddress = _recorderCatalog.MacAddress;
                        _recorderInfo.TimeZoneType = (int)_recorderCatalog.SummertimeType;

                        //サマータイムの開始、終了日時(月)配列を取得
                        var summertimeOnDateTimes = _recorderCatalog.GetSummertimeOnDateTimes();
                        var summertimeOffDateTimes = _recorderCatalog.GetSummertimeOffDateTimes();

                        // Each summertime array is read at indexes 0 to 9. Both arrays must hold
                        // at least ten entries, or an IndexOutOfRangeException stops the copy
                        // partway.
                        _recorderInfo.SummerOnDateTime1 = summertimeOnDateTimes[0];
                        _recorderInfo.SummerOnDateTime2 = summertimeOnDateTimes[1];
                        _recorderInfo.SummerOnDateTime3 = summertimeOnDateTimes[2];
                        _recorderInfo.SummerOnDateTime4 = summertimeOnDateTimes[3];
                        _recorderInfo.SummerOnDateTime5 = summertimeOnDateTimes[4];
                        _recorderInfo.SummerOnDateTime6 = summertimeOnDateTimes[5];
                        _recorderInfo.SummerOnDateTime7 = summertimeOnDateTimes[6];
                        _recorderInfo.SummerOnDateTime8 = summertimeOnDateTimes[7];
                        _recorderInfo.SummerOnDateTime9 = summertimeOnDateTimes[8];
                        _recorderInfo.SummerOnDateTime10 = summertimeOnDateTimes[9];

                        _recorderInfo.SummerOffDateTime1 = summertimeOffDateTimes[0];
                        _recorderInfo.SummerOffDateTime2 = summertimeOffDateTimes[1];
                        _recorderInfo.SummerOffDateTime3 = summertimeOffDateTimes[2];
                        _recorderInfo.SummerOffDateTime4 = summertimeOffDateTimes[3];
                        _recorderInfo.SummerOffDateTime5 = summertimeOffDateTimes[4];
                        _recorderInfo.SummerOffDateTime6 = summertimeOffDateTimes[5];
                        _recorderInfo.SummerOffDateTime7 = summertimeOffDateTimes[6];
                        _recorderInfo.SummerOffDateTime8 = summertimeOffDateTimes[7];
                        _recorderInfo.SummerOffDateTime9 = summertimeOffDateTimes[8];
                        _recorderInfo.SummerOffDateTime10 = summertimeOffDateTimes[9];

                        _recorderInfo.TimeZone = _recorderCatalog.TimeZone;
                        _recorderInfo.VersionNo = _recorderCatalog.Version;


                        // 端子情報のみに「カタログ情報」を「端子情報」に更新する。
                        _recorderInfo.Terminal1Camera164 = _recorderCatalog.GetTerminalRecordingCamera(1);    //端子①
                        // The terminal mappings are read one at a time, with each terminal's own
                        // number, 1 to 32, passed to GetTerminalRecordingCamera.
                        _recorderInfo.Terminal2Camera164 = _recorderCatalog.GetTerminalRecordingCamera(2);    //端子②
                        _recorderInfo.Terminal3Camera164 = _recorderCatalog.GetTerminalRecordingCamera(3);    //端子③
                        _recorderInfo.Terminal4Camera164 = _recorderCatalog.GetTerminalRecordingCamera(4);    //端子④
                        _recorderInfo.Terminal5Camera164 = _recorderCatalog.GetTerminalRecordingCamera(5);    //端子⑤
                        _recorderInfo.Terminal6Camera164 = _recorderCatalog.GetTerminalRecordingCamera(6);    //端子⑥
                        _recorderInfo.Terminal7Camera164 = _recorderCatalog.GetTerminalRecordingCamera(7);    //端子⑦
                        _recorderInfo.Terminal8Camera164 = _recorderCatalog.GetTerminalRecordingCamera(8);    //端子⑧
                        _recorderInfo.Terminal9Camera164 = _recorderCatalog.GetTerminalRecordingCamera(9);    //端子⑨
                        _recorderInfo.Terminal10Camera164 = _recorderCatalog.GetTerminalRecordingCamera(10);   //端子⑩
                        _recorderInfo.Terminal11Camera164 = _recorderCatalog.GetTerminalRecordingCamera(11);   //端子⑪
                        _recorderInfo.Terminal12Camera164 = _recorderCatalog.GetTerminalRecordingCamera(12);   //端子⑫
                        _recorderInfo.Terminal13Camera164 = _recorderCatalog.GetTerminalRecordingCamera(13);   //端子⑬
                        _recorderInfo.Terminal14Camera164 = _recorderCatalog.GetTerminalRecordingCamera(14);   //端子⑭
                        _recorderInfo.Terminal15Camera164 = _recorderCatalog.GetTerminalRecordingCamera(15);   //端子⑮
                        _recorderInfo.Terminal16Camera164 = _recorderCatalog.GetTerminalRecordingCamera(16);   //端子⑯
                        _recorderInfo.Terminal17Camera164 = _recorderCatalog.GetTerminalRecordingCamera(17);   //端子⑰
                        _recorderInfo.Terminal18Camera164 = _recorderCatalog.GetTerminalRecordingCamera(18);   //端子⑱
                        _recorderInfo.Terminal19Camera164 = _recorderCatalog.GetTerminalRecordingCamera(19);   //端子⑲
                        _recorderInfo.Terminal20Camera164 = _recorderCatalog.GetTerminalRecordingCamera(20);   //端子⑳
                        _recorderInfo.Terminal21Camera164 = _recorderCatalog.GetTerminalRecordingCamera(21);   //端子(21)
                        _recorderInfo.Terminal22Camera164 = _recorderCatalog.GetTerminalRecordingCamera(22);   //端子(22)
                        _recorderInfo.Terminal23Camera164 = _recorderCatalog.GetTerminalRecordingCamera(23);   //端子(23)
                        _recorderInfo.Terminal24Camera164 = _recorderCatalog.GetTerminalRecordingCamera(24);   //端子(24)
                        _recorderInfo.Terminal25Camera164 = _recorderCatalog.GetTerminalRecordingCamera(25);   //端子(25)
                        _recorderInfo.Terminal26Camera164 = _recorderCatalog.GetTerminalRecordingCamera(26);   //端子(26)
                        _recorderInfo.Terminal27Camera164 = _recorderCatalog.GetTerminalRecordingCamera(27);   //端子(27)
                        _recorderInfo.Terminal28Camera164 = _recorderCatalog.GetTerminalRecordingCamera(28);   //端子(28)
                        _recorderInfo.Terminal29Camera164 = _recorderCatalog.GetTerminalRecordingCamera(29);   //端子(29)
                        _recorderInfo.Terminal30Camera164 = _recorderCatalog.GetTerminalRecordingCamera(30);   //端子(30)
                        _recorderInfo.Terminal31Camera164 = _recorderCatalog.GetTerminalRecordingCamera(31);   //端子(31)
                        _recorderInfo.Terminal32Camera164 = _recorderCatalog.GetTerminalRecordingCamera(32);   //端子(32)

                        // 新規に追加した機器以外の場合はカメラ情報を更新
                        String cameraName = null;
                        // A camera name is carried over only when the model had exactly one
                        // camera. With one camera named "Gate", the rebuilt entry keeps "Gate".
                        // With no cameras, or with two or more, cameraName stays null and the
                        // catalog's camera title is used.
                        if (_recorderInfo.CameraList.Count == 1)
                        {
                                foreach (var cam in _recorderInfo.CameraList)
                                {
                                        cameraName = cam.Value.CameraName;
                                }
                        }
                        // The list is rebuilt from scratch, so every earlier entry is gone. The
                        // edit-mode settings come from _datCameras instead.
                        _recorderInfo.CameraList.Clear();

                        // Only the first catalog camera is used, so the collection must hold at
                        // least one entry.
                        CameraCatalogInfo catCamera = _recorderCatalog.CameraCatalogInfoCollection[0];
                        CameraModel dat = new CameraModel();

                        // Add mode takes defaults for the catalog name and version that were just
                        // set. Edit mode copies the old camera's settings from _datCameras under
                        // the fetched channel. That indexer throws KeyNotFoundException if the
                        // channel was not among the edited device's cameras.
                        if (_EditType == AddType)
                        {
                                // 新規録画機器登録直後は、取得したカメラカタログ情報を格納している
                                dat.PanTiltType = Convert.ToInt32(EquipmentManager.Instance.GetEquipmentType(_recorderInfo.CatalogName, _recorderInfo.VersionNo).GetInfo("DefaultPanTiltType"));
                                dat.CompressType = (int)CatalogInfoCommon.GetDefaultCompressType(_recorderInfo.CatalogName, _recorderInfo.VersionNo);
                                dat.StreamType = (int)CatalogInfoCommon.GetDefaultStreamType(_recorderInfo.CatalogName, _recorderInfo.VersionNo);

                                // Only compression type 1 asks the catalog for a default
                                // resolution. Every other type gets resolution type 1.
                                if (dat.CompressType == 1)  // JPEGの場合
                                {
                                        dat.ResolutionType = (int)CatalogInfoCommon.GetDefaultResolutionType(_recorderInfo.CatalogName, _recorderInfo.VersionNo);
                                }
                                else
                                {
                                        dat.ResolutionType = 1;
                                }

                                dat.FrameRate = CatalogInfoCommon.GetDefaultFrameRate(_recorderInfo.CatalogName, _recorderInfo.VersionNo);
                                dat.GetTarget = _getTarget;

                        }
                        else
                        {
                                // 修正録画機器の場合
                                dat.PanTiltType = _datCameras[(int)catCamera.Channel].PanTiltType;
                                dat.GetTarget = _datCameras[(int)catCamera.Channel].GetTarget;
                                dat.CompressType = _datCameras[(int)catCamera.Channel].CompressType;
                                dat.ResolutionType = _datCameras[(int)catCamera.Channel].ResolutionType;
                                dat.FrameRate = _datCameras[(int)catCamera.Channel].FrameRate;
                                dat.StreamType = _datCameras[(int)catCamera.Channel].StreamType;

                        }

                        // The channel becomes the entry's id and, below, its key in the list.
                        dat.ChannelId = (int)catCamera.Channel;
                        if (cameraName != null)
                        {
                                dat.CameraName = cameraName;
                        }
                        else
                        {
                                // 取得したカメラ情報を更新
                                dat.CameraName = catCamera.CameraTitle;
                        }

                        dat.CatalogName = catCamera.CatalogName;
                        dat.DispCatalogName = catCamera.DispCatalogName;
                        // The catalog password is decoded, and a null or empty result is stored as
                        // an empty string. The user id is handled the same way, so the camera
                        // model never holds null for either.
                        string creDecodePassword = SecureStringConverter.Decode(catCamera.Password);
                        dat.CameraLogPass = string.IsNullOrEmpty(creDecodePassword) ? "" : creDecodePassword;
                        dat.HttpPortNo = catCamera.Port;
                        dat.TimeZone = catCamera.TimeZone;
                        dat.CameraLogId = string.IsNullOrEmpty(catCamera.UserId) ? "" : catCamera.UserId;
                        dat.VersionNo = _recorderInfo.VersionNo;
                        int key = catCamera.Channel;
                        // The list is empty after Clear, so adding under the channel key cannot
                        // collide.
                        _recorderInfo.CameraList.Add(key, dat);

                        // Looks for a camera of the edited device whose channel is not in the
                        // rebuilt list and that ConfirmCameraInfoUsage reports as used with a
                        // non-zero result. For example, with old channels 1 and 2 and new channel
                        // 1, channel 2 is checked, and a non-zero result sets _dispWarning and
                        // stops the loop. In add mode _datCameras is empty, so nothing is checked.
                        if (_dispWarning == false)
                        {
                                foreach (var item in _datCameras)
                                {
                                        if (_recorderInfo.CameraList.ContainsKey(item.Key) || (ASDBRemoteObjectManager.Instance.ASDB.ConfirmCameraInfoUsage(item.Value) == 0))
                                        {
                                                continue;
                                        }

                                        _dispWarning = true;

                                        break;
                                }

                        }
                }

                /// <summary>
                /// Builds the model to save. It starts from a copy of _recorderInfo made by
                /// EquipmentModel's constructor, overwrites it with the current control values, and
                /// sets fixed values for the camera name, the FTP fields and the stream mode.
                /// </summary>
                private void SetEquipmentModelToWindow(out EquipmentModel dat)
                {

                        APLog.Print("ASM300Ap", APLog.LogLevel.Debug, "ExDeviceDecorderRegistWindow.SetEquipmentModelToWindow()");

                        dat = new EquipmentModel(_recorderInfo);
                        dat.IPAddress = AddressTxt.Text;
                        // The camera is addressed by key 1, so the code expects a camera stored
                        // under that key. The address and port are mirrored into it.
                        dat.CameraList[1].IPAddress = AddressTxt.Text;
                        dat.HttpPortNo = int.Parse(HttpPortNoTxt.Text);
                        dat.CameraList[1].HttpPortNo = int.Parse(HttpPortNoTxt.Text);
                        dat.UseHttpFlag = (HttpProxySwBtn.IsChecked == true) ? true : false;
                        dat.EquipmentLoginId = UserNameTxt.Text;
                        dat.EquipmentLoginPass = PasswordTxt.Password;
                        dat.EquipmentName = EquipmentNameTitleTxt.Text;
                        // Whatever a fetch or the defaults put there, the saved camera name
                        // becomes "--", the FTP port becomes 0 and the stream mode becomes 0.
                        dat.CameraList[1].CameraName = "--";
                        dat.FtpPortNo = 0;
                        dat.UseFtpFlag = false;
                        _recorderInfo.SslFlag = false;
                        dat.FourStreamMode = 0;

                }
                /// <summary>
                /// Writes the input values used for the fetch into _recorderInfo. SaveBtn_Click
                /// later compares the controls against these values.
                /// </summary>
                private void SetEquipmentModelToFormAfterGettingRecorderInfo()
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.SetEquipmentModelToFormAfterGettingRecorderInfo()");

                        _recorderInfo.IPAddress = AddressTxt.Text;
                        // Trim lets surrounding spaces pass the parse. The rest must still read as
                        // an Int32, or int.Parse throws.
                        _recorderInfo.HttpPortNo = int.Parse(HttpPortNoTxt.Text.Trim());
                        _recorderInfo.UseHttpFlag = (HttpProxySwBtn.IsChecked == true) ? true : false;
                        _recorderInfo.EquipmentLoginId = UserNameTxt.Text;
                        _recorderInfo.EquipmentLoginPass = PasswordTxt.Password;

                }
                /// <summary>
                /// Fills _recorderInfo for a new device before it is displayed. The address and
                /// login come from the default constants, the HTTP port is 80 and the FTP port is
                /// 21, and the proxy, FTP and SSL switches are off. Stream mode is 0, and the
                /// display catalog name comes from a resource string.
                /// </summary>
                private void SetDefaultEquipmentModel()
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.SetDefaultEquipmentModel()");

                        _recorderInfo.IPAddress = DEFAULT_USER_NAME;
                        _recorderInfo.HttpPortNo = DEFAULT_HTTP_PORT_NO;
                        _recorderInfo.UseHttpFlag = false;
                        _recorderInfo.EquipmentLoginId = DEFAULT_USER_NAME;
                        _recorderInfo.EquipmentLoginPass = DEFAULT_PASSWORD;
                        _recorderInfo.DispCatalogName = Properties.Resources.EX_DEVICE_DECORDER_REGIST_WINDOW_0013;
                        _recorderInfo.EquipmentName = "";
                        _recorderInfo.FtpPortNo = DEFAULT_FTP_PORT_NO;
                        _recorderInfo.UseFtpFlag = false;
                        _recorderInfo.SslFlag = false;
                        _recorderInfo.FourStreamMode = 0;

                }

                /// <summary>
                /// Pushes _recorderInfo into the controls. The catalog name goes through
                /// NameChangeManager before it is shown, while the equipment name is shown as
                /// stored.
                /// </summary>
                private void DispEquipmentModel()
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.DispEquipmentModel()");

                        AddressTxt.Text = _recorderInfo.IPAddress;
                        HttpPortNoTxt.Text = _recorderInfo.HttpPortNo.ToString("d");
                        HttpProxySwBtn.IsChecked = (_recorderInfo.UseHttpFlag == true) ? true : false;
                        UserNameTxt.Text = _recorderInfo.EquipmentLoginId;
                        PasswordTxt.Password = _recorderInfo.EquipmentLoginPass;


                        // カタログ名を表示
                        string AfterName = NameChangeManager.Instance.GetAfterName(_recorderInfo.DispCatalogName);
                        EquipmentNameTxt.Text = AfterName;
                        EquipmentNameTitleTxt.Text = _recorderInfo.EquipmentName;

                }

                /// <summary>
                /// Turns the fetch result into the flag value and tells the user. Success is
                /// accepted unless, in edit mode, the fetched display catalog name differs from the
                /// stored one; that case shows a message and returns false. Every non-success
                /// result returns false, with a message for each of the four listed failure types
                /// and none for any other.
                /// </summary>
                private bool JudgeResult()
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.JudgeResult()");

                        bool retValue = false;
                        if (_eqCatalogSetteing.Result == EquipmentCatalogSetting.ResultType.Success)
                        {
                                // カタログ名に変更があり、編集モードの場合、アラートを出して後続処理を行わない。
                                if ((_recorderInfo.DispCatalogName.Equals(_recorderCatalog.DispCatalogName) == false) && (_EditType == UpdateType))
                                {

                                        MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_CHANGED_CATALOG, SettingMessageResource.COM_MSG_CAPTION_GETTING_DELETE,
                                            MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);

                                        retValue = false;
                                }
                                else
                                {
                                        MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_GETTING_COMPLETE, SettingMessageResource.COM_MSG_CAPTION_GETTING_COMPLETE,
                                            MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                                        retValue = true;
                                }
                        }
                        else
                        {
                                switch (_eqCatalogSetteing.Result)
                                {
                                        case EquipmentCatalogSetting.ResultType.VersionMismatch:
                                                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_DECODER, SettingMessageResource.COM_MSG_CAPTION_GETTING_ERROR,
                                                    MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                                                break;

                                        case EquipmentCatalogSetting.ResultType.AddressMismatch:
                                                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_DECODER, SettingMessageResource.COM_MSG_CAPTION_GETTING_ERROR,
                                                    MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                                                break;

                                        case EquipmentCatalogSetting.ResultType.Failure:
                                                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED, SettingMessageResource.COM_MSG_CAPTION_GETTING_ERROR,
                                                    MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                                                break;

                                        case EquipmentCatalogSetting.ResultType.AuthenticError:
                                                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_AUTHENTICATION, SettingMessageResource.COM_MSG_CAPTION_GETTING_ERROR,
                                                    MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                                                break;

                                        default:
                                                break;
                                }
                                // Every non-success result ends here with false. That clears the
                                // flag in the completion handler and disables saving in
                                // SetEquipmentModel.
                                retValue = false;
                        }
                        return retValue;

                }

                /// <summary>
                /// 機器情報取得に必要な項目のチェック
                /// </summary>
                /// <returns>チェック結果</returns>
                private bool CheckRecorderInfoForEquipmentCatalogSetting()
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.CheckRecorderInfoForEquipmentCatalogSetting()");

                        // All checks run even after one fails, so every invalid field is painted
                        // at once. isStatus collects the overall result.
                        bool isStatus = true;

                        // IPアドレス
                        CheckAddress checkAddress = new CheckAddress(AddressTxt.Text
                            , 1, 255);
                        string replaceString = null;
                        // When eliminateZero returns true, the box takes the replacement text
                        // before CheckInputData is called.
                        if (checkAddress.eliminateZero(ref replaceString))
                        {
                                // 0埋め部分を置き換え
                                AddressTxt.Text = replaceString;
                        }
                        if (checkAddress.CheckInputData() == false)
                        {
                                // 入力チェックNG
                                isStatus = false;
                                AddressTxt.Background = redBrush;
                        }
                        else
                        {
                                // Comparing with redBrush means only a red mark from an earlier
                                // check is cleared.
                                if (AddressTxt.Background.Equals(redBrush))
                                {
                                        AddressTxt.Background = baseBrush;
                                }
                        }

                        // HTTPポート番号
                        if (new CheckEquipmentHttpPortNo(HttpPortNoTxt.Text
                            , 1, 5).CheckInputData() == false)
                        {
                                // 入力チェックNG
                                isStatus = false;
                                HttpPortNoTxt.Background = redBrush; 
                        }
                        else
                        {
                                if (HttpPortNoTxt.Background.Equals(redBrush))
                                {
                                        HttpPortNoTxt.Background = baseBrush;
                                }
                        }

                        // ユーザー名
                        if (new CheckUserId(UserNameTxt.Text
                            , 1, 32).CheckInputData() == false)
                        {
                                // 入力チェックNG
                                isStatus = false;
                                UserNameTxt.Background = redBrush;
                        }
                        else
                        {
                                if (UserNameTxt.Background.Equals(redBrush))
                                {
                                        UserNameTxt.Background = baseBrush;
                                }
                        }

                        // パスワード
                        // カタログの取得では使用してい

                        return isStatus;

                }

                /// <summary>
                /// 機器情報取得に必要な項目のチェック
                /// </summary>
                /// <returns>チェック結果</returns>
                private bool CheckRecorderInfoForSetting()
                {

                        APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemEquipmentDecoderRegistForm.CheckRecorderInfoForSetting()");

                        // Same checks as the fetch validation, plus the equipment name. The
                        // address text can be replaced here in the same way.
                        bool isStatus = true;

                        // IPアドレス
                        CheckAddress checkAddress = new CheckAddress(AddressTxt.Text, 1, 255);
                        string replaceString = null;
                        if (checkAddress.eliminateZero(ref replaceString))
                        {
                                // 0埋め部分を置き換え
                                AddressTxt.Text = replaceString;
                        }
                        if (checkAddress.CheckInputData() == false)
                        {
                                // 入力チェックNG
                                isStatus = false;
                                AddressTxt.Background = redBrush;
                        }
                        else
                        {
                                if (AddressTxt.Background.Equals(redBrush))
                                {
                                        AddressTxt.Background = baseBrush;
                                }
                        }

                        // HTTPポート番号
                        if (new CheckEquipmentHttpPortNo(HttpPortNoTxt.Text, 1, 5).CheckInputData() == false)
                        {
                                // 入力チェックNG
                                isStatus = false;
                                HttpPortNoTxt.Background = redBrush; 
                        }
                        else
                        {
                                if (HttpPortNoTxt.Background.Equals(redBrush))
                                {
                                        HttpPortNoTxt.Background = baseBrush;
                                }
                        }

                        // ユーザー名
                        if (new CheckUserId(UserNameTxt.Text, 1, 32).CheckInputData() == false)
                        {
                                // 入力チェックNG
                                isStatus = false;
                                UserNameTxt.Background = redBrush;
                        }
                        else
                        {
                                if (UserNameTxt.Background.Equals(redBrush))
                                {
                                        UserNameTxt.Background = baseBrush;
                                }
                        }

                        // パスワード
                        // カタログの取得では使用していないのでチェックはなし

                        // 機器名
                        if (new CheckStringName(EquipmentNameTitleTxt.Text, 1, 16).CheckInputData() == false)
                        {
                                // 入力チェックNG
                                isStatus = false;
                                EquipmentNameTitleTxt.Background = redBrush;
                        }
                        else
                        {
                                if (EquipmentNameTitleTxt.Background.Equals(redBrush))
                                {
                                        EquipmentNameTitleTxt.Background = baseBrush;
                                }
                        }

                        // False when any of the four checks failed. SaveBtn_Click then returns
                        // without a message, so the red fields are the only feedback.
                        return isStatus;

                }
                #endregion

                #region IDisposable メンバ
                /// <summary>
                /// Releases the progress window and the worker if they are still referenced. pbr is
                /// set back to null at the end of each fetch, so outside a fetch only _wpd is
                /// disposed here.
                /// </summary>
                protected virtual void Dispose(bool disposing)
                {
                        if (disposing)
                        {
                                // ウィンドウを開きっぱなしにすることがあるので手動開放(WPFは開放処理実装して無さそう)
                                if (pbr != null)
                                {
                                        pbr.Dispose();
                                }

                                if (_wpd != null)
                                {
                                        _wpd.Dispose();
                                }
                        }
                }

                public void Dispose()
                {
                        // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
                        Dispose(true);
                        // Standard dispose pattern: managed cleanup runs through Dispose(true),
                        // and finalization is suppressed afterwards.
                        GC.SuppressFinalize(this);
                }
                #endregion
        }
}
