/*
 * Collects one administrator account for cameras and one for recorders and applies it to the
 * devices still flagged for initial user registration. The constructor splits the incoming
 * equipment list into a camera list and a recorder list, and it enables only the input boxes of a
 * group that has members. On the register button, CheckInputItem validates the enabled boxes. Each
 * non-empty list then goes through SendCgiForEquipmentSetting and SetCgiResult while a progress
 * window is shown, and the first Normal entry of each list supplies the default user and password
 * exposed by the public properties. Those properties stay null for a group with no Normal entry,
 * or when the dialog is cancelled.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using MahApps.Metro.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// DeviceAdministratorRegistrationWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class DeviceAdministratorRegistrationWindow : MetroWindow
    {
        /// <summary>
        /// Progress window created by ShowProgressBar and closed by CloseProgressBar. It is null
        /// until ShowProgressBar runs, so ProgressChange and CloseProgressBar must only be called
        /// after it.
        /// </summary>
        private Parts.SettingsParts.SettingsInnerParts.EquipmentProgressView _progress;
        /// <summary>
        /// DefaultCamUser
        /// </summary>
        private string _defaultCameraUserName;
        /// <summary>
        /// DefaultCamPassword
        /// </summary>
        private string _defaultCameraPass;
        /// <summary>
        /// DefaultRecUser
        /// </summary>
        private string _defaultRecorderUserName;
        /// <summary>
        /// DefaultRecPassword
        /// </summary>
        private string _defaultRecorderPass;
        /// <summary>
        /// DefaultCamUser
        /// </summary>
        public string DefaultCameraUserName { get { return _defaultCameraUserName; } }
        /// <summary>
        /// DefaultCamPassword
        /// </summary>
        public string DefaultCameraPass { get { return _defaultCameraPass; } }
        /// <summary>
        /// DefaultRecUser
        /// </summary>
        public string DefaultRecorderUserName { get { return _defaultRecorderUserName; } }
        /// <summary>
        /// DefaultRecPassword
        /// </summary>
        public string DefaultRecorderPass { get { return _defaultRecorderPass; } }

        /// <summary>
        /// デフォルト初期Userが設定されたネットワークカメラデータモデル管理リスト
        /// </summary>
        private ObservableCollection<EquipmentSettingDataModel> _defaultCameraList = new ObservableCollection<EquipmentSettingDataModel>();
        /// <summary>
        /// デフォルト初期Userが設定されたネットワークレコーダ、POSデータモデル管理リスト
        /// </summary>
        private ObservableCollection<EquipmentSettingDataModel> _defaultRecorderList = new ObservableCollection<EquipmentSettingDataModel>();


        /// <summary>
        /// コンストラクタ。
        /// デフォルト初期Userごとにリストを作成する。
        /// </summary>
        /// <param name="eqItemList">機器リスト</param>
        public DeviceAdministratorRegistrationWindow(ObservableCollection<EquipmentSettingDataModel> eqItemList)
        {
            InitializeComponent();

            // Userの入力項目を無効にしておく
            this.txtCameraName.IsEnabled = false;
            // The boxes start disabled so that a group with no flagged device stays locked, and
            // CheckInputItem then skips its checks.
            this.txtCameraPass.IsEnabled = false;
            this.txtRetypeCameraPass.IsEnabled = false;
            this.txtRecorderName.IsEnabled = false;
            this.txtRecorderPass.IsEnabled = false;
            this.txtRetypeRecorderPass.IsEnabled = false;
            // デバイス初期登録フラグを参照する。
            foreach (var eqItem in eqItemList)
            {
                // デバイス初期登録がついているか？
                if (eqItem.NoUserRegist == true)
                {
                    // デバイスタイプが「ネットワークレコーダ、POS」か？
                    if (eqItem.EquipmentType == EquipmentSettingType.NetRecorderDevice)
                    {
                        // A flagged item goes into exactly one list: recorder devices here, and
                        // every other equipment type into the camera list. Items whose flag is not
                        // true are left out of both lists and are never sent.
                        this._defaultRecorderList.Add(eqItem);
                        // Userの入力項目を有効にする
                        this.txtRecorderName.IsEnabled = true;
                        this.txtRecorderPass.IsEnabled = true;
                        this.txtRetypeRecorderPass.IsEnabled = true;
                    }
                    // デバイスタイプが「ネットワークレコーダ、POS」以外 
                    else
                    {
                        // Any flagged non-recorder type lands here, so one such item is enough to
                        // make the camera boxes editable.
                        this._defaultCameraList.Add(eqItem);
                        // Userの入力項目を有効にする
                        this.txtCameraName.IsEnabled = true;
                        this.txtCameraPass.IsEnabled = true;
                        this.txtRetypeCameraPass.IsEnabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// ウィンドウが表示されたら実行するメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // コンテンツの取得
            Window content = sender as Window;

            // ダミーの NULL チェック
            if (content != default(Window))
            {
                // 表示 ソースの取得 (COMポーネント時のサイトオブジェクトを取得する)
                System.Windows.Interop.HwndSource source = PresentationSource.FromVisual(content) as System.Windows.Interop.HwndSource;

                // コンポーネント時のサイトオブジェクトからターゲットを取得
                System.Windows.Interop.HwndTarget tar = source.CompositionTarget;

                // レンダーモードがソフトウェアでなければ
                if (tar.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                {
                    // レンダーモードをソフトウェアにおとす
                    tar.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }
            }
        }
        /// <summary>
        /// [製品登録]ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendBtn_Click(object sender, RoutedEventArgs e)
        {
            // 入力項目のチェック
            if (!this.CheckInputItem())
            {
                // On failure CheckInputItem has already marked the bad boxes, and the method
                // returns before any progress window or device call, so the user can correct the
                // input and press again.
                MessageBox.Show(SettingMessageResource.DEVICE_EDIT_WINDOW_0001);
                return;
            }
            // プログレスバーの開始
            this.ShowProgressBar(SettingMessageResource.DEVICE_MNG_EASY_SETTING_0008);

            // One sender is built per group from that group's name, password and retyped password,
            // and this variable is reused for the recorder group.
            SendCgiForEquipmentSetting sendCgiForEquipment = null;
            // 機器リスト一覧の作成処理
            // cgi送信(製品登録)を行う
            // 製品登録を行ったUserとPasswordを機器リストに残しておく

            string userId = string.Empty;
            // The typed values are kept separately so that SetCgiResult can write them onto each
            // device that succeeded.
            string userPassword = string.Empty;

            #region ネットワークカメラのCGI関連処理 (製品登録)
            // ネットワークカメラのCGI関連処理 
            if (this._defaultCameraList.Count > 0)
            {
                userId = this.txtCameraName.Text;
                userPassword = this.txtCameraPass.Password;
                sendCgiForEquipment = new SendCgiForEquipmentSetting(this.txtCameraName.Text, this.txtCameraPass.Password, this.txtRetypeCameraPass.Password);
                // The list is replaced by whatever SendCgiUserAuthSetting returns. The result handling
                // and the default-user lookup below read this returned list.
                _defaultCameraList = sendCgiForEquipment.SendCgiUserAuthSetting(_defaultCameraList);
                // SetCgiResult runs on the returned list, so the statuses it reads are the ones
                // left on the items that SendCgiUserAuthSetting returned.
                SetCgiResult(_defaultCameraList, userId, userPassword);
            }
            #endregion
            #region ネットワークレコーダのCGI関連処理 (製品登録)
            // ネットワークレコーダ、POSのCGI関連処理(共通ユーザ認証設定)
            
            if (this._defaultRecorderList.Count > 0)
            {
                userId = this.txtRecorderName.Text;
                userPassword = this.txtRecorderPass.Password;
                sendCgiForEquipment = new SendCgiForEquipmentSetting(this.txtRecorderName.Text, this.txtRecorderPass.Password, this.txtRetypeRecorderPass.Password);
                // Same sequence as the camera group, with the recorder boxes' values and the
                // recorder list.
                _defaultRecorderList = sendCgiForEquipment.SendCgiUserAuthSetting(_defaultRecorderList);
                SetCgiResult(_defaultRecorderList, userId, userPassword);
            }
            #endregion
            // プログレスバーの値更新
            _progress.ProgressChange(100);
            // プログレスバーを閉じる
            this.CloseProgressBar();

            // The counts are checked again on the lists returned by the sender. If a returned list
            // is empty, the lookup is skipped and the default fields stay null.
            if (this._defaultCameraList.Count > 0)
            {
                // Only the first entry that reports Normal is read, and the loop stops there. Its
                // UserName and Password become the default camera account exposed to the caller.
                foreach (EquipmentSettingDataModel eq in _defaultCameraList)
                {
                    // SetCgiResult copied the typed name and password onto every Normal entry, so
                    // the account taken here equals what was typed in the camera boxes. For
                    // example, with entries [Error, Normal, Normal] the second entry supplies it,
                    // and with no Normal entry the defaults remain null.
                    if (eq.DeviceStatus != DeviceStatus.Normal)
                    {
                        continue;
                    }
                    // CGI処理に成功したデバイスの名前とパスワードを取得する。
                    _defaultCameraUserName = eq.UserName;
                    _defaultCameraPass = eq.Password;
                    // 設定したCGIの上の1件を取得したら終了
                    break;
                }
            }
            // デフォルトレコーダリストの件数が1件以上であれば確定
            if (this._defaultRecorderList.Count > 0)
            {
                // The default recorder account is taken the same way, from the first entry of the
                // recorder list that reports Normal.
                foreach (EquipmentSettingDataModel eq in _defaultRecorderList)
                {
                    // Failed recorder entries are skipped the same way, so their older UserName
                    // and Password are never exposed as the default.
                    if (eq.DeviceStatus != DeviceStatus.Normal)
                    {
                        continue;
                    }
                    // CGI処理に成功したデバイスの名前とパスワードを取得する。
                    _defaultRecorderUserName = eq.UserName;
                    _defaultRecorderPass = eq.Password;
                    // 設定したCGIの上の1件を取得したら終了
                    break;
                }
            }
            // ウィンドウを閉じる
            this.DialogResult = true;
            // The dialog result is true even when every device in both lists failed. That outcome
            // shows only through null default properties and through each item's Result and
            // ErrorColor.
            this.Close();
        }
        /// <summary>
        /// [キャンセル]ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // ウィンドウを閉じる
            this.DialogResult = false;
            // Cancel returns false without touching the lists or the default fields.
            this.Close();
        }
        /// <summary>
        /// CGI送信結果を機器リストに反映する
        /// </summary>
        private void SetCgiResult(ObservableCollection<EquipmentSettingDataModel> eqList, string userId, string userPassword)
        {
            // Every item gets an outcome. Normal entries get an empty Result and ErrorColor false.
            // Any other status gets the failure message and ErrorColor true.
            foreach (EquipmentSettingDataModel eq in eqList)
            {
                if (eq.DeviceStatus == DeviceStatus.Normal)
                {
                    // CGI処理の結果「正常」を確認のため、空白をセットしておく。
                    eq.Result = string.Empty;
                    eq.ErrorColor = false;
                    // Only successful devices take the new account. A failed entry keeps its
                    // previous UserName and Password, which is why the later lookup reads
                    // credentials only from a Normal entry.
                    eq.UserName = userId;
                    eq.Password = userPassword;
                }
                else
                {
                    // CGI処理の結果「異常」を確認のため、メッセージをセットしておく。
                    eq.Result = SettingMessageResource.DEVICE_MNG_EASY_SETTING_0010;
                    eq.ErrorColor = true;
                }
            }
        }
        /// <summary>
        /// 入力情報のチェックをするメソッド(カメラ側、レコーダ側)
        /// </summary>
        private bool CheckInputItem()
        {
            // 入力欄のチェック(正常の時に背景を白に戻すためのチェック)
            bool result = true;
            // The reset below compares a box's Background with errorColor by reference. A box goes
            // back to backColor only when its brush is the very object returned by this lookup.
            Brush backColor = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
            Brush errorColor = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;
            // Each check runs only when its box is enabled, that is, when the constructor found at
            // least one device of that group. A failure does not stop the later checks, so every
            // bad box is marked in one pass.
            if (this.txtCameraName.IsEnabled == true)
            {
                // Camera user names must be 1 to 32 characters long, checked by
                // CheckEquipmentsInput.
                CheckInputString checkUserId = new CheckEquipmentsInput(this.txtCameraName.Text, 1, 32);
                // A failing box is painted with the error brush. A passing box is reset only if it
                // currently holds the error brush, so any other background is left alone.
                if (!checkUserId.CheckInputData())
                {
                    this.txtCameraName.Background = errorColor;
                    result = false;
                }
                else
                {
                    // 正常の時は入力欄が白背景か確認しておく
                    if (this.txtCameraName.Background == errorColor)
                    {
                        this.txtCameraName.Background = backColor;
                    }
                }
            }
            if (this.txtCameraPass.IsEnabled == true)
            {
                // Camera passwords are checked by CheckEquipmentsPassword with bounds 8 and 32,
                // the same bounds used for the retyped field.
                CheckInputString checkUserPass = new CheckEquipmentsPassword(this.txtCameraPass.Password, 8, 32);
                if (!checkUserPass.CheckInputData())
                {
                    this.txtCameraPass.Background = errorColor;
                    result = false;
                }
                else
                {
                    // 正常の時は入力欄が白背景か確認しておく
                    if (this.txtCameraPass.Background == errorColor)
                    {
                        this.txtCameraPass.Background = backColor;
                    }
                }
            }
            if (this.txtRetypeCameraPass.IsEnabled == true)
            {
                CheckInputString checkUserPass = new CheckEquipmentsPassword(this.txtRetypeCameraPass.Password, 8, 32);
                if (!checkUserPass.CheckInputData())
                {
                    this.txtRetypeCameraPass.Background = errorColor;
                    result = false;
                }
                else
                {
                    // 正常の時は入力欄が白背景か確認しておく
                    if (this.txtRetypeCameraPass.Background == errorColor)
                    {
                        this.txtRetypeCameraPass.Background = backColor;
                    }
                }
            }
            // The match check runs whether or not the boxes are enabled, and it runs after the
            // single-field checks. So a mismatch paints both boxes red again even if each one
            // passed on its own and was just reset. When the camera group is disabled, both
            // PasswordBoxes cannot be typed into and keep an empty Password, so they match.
            if (this.txtCameraPass.Password != this.txtRetypeCameraPass.Password)
            {
                this.txtCameraPass.Background = errorColor;
                this.txtRetypeCameraPass.Background = errorColor;
                result = false;
            }

            // 入力欄のチェック(正常の時に背景を白に戻すためのチェック)
            if (this.txtRecorderName.IsEnabled == true)
            {
                // Recorder user names go through CheckCommonUserId with bounds 5 and 8, instead of
                // the camera checker with 1 and 32.
                CheckInputString checkUserId = new CheckCommonUserId(this.txtRecorderName.Text, 5, 8);
                if (!checkUserId.CheckInputData())
                {
                    this.txtRecorderName.Background = errorColor;
                    result = false;
                }
                else
                {
                    // 正常の時は入力欄が白背景か確認しておく
                    if (this.txtRecorderName.Background == errorColor)
                    {
                        this.txtRecorderName.Background = backColor;
                    }
                }
            }
            if (this.txtRecorderPass.IsEnabled == true)
            {
                // Recorder passwords use CheckUserPassword rather than the camera's
                // CheckEquipmentsPassword, with the same bounds of 8 and 32.
                CheckInputString checkUserPass = new CheckUserPassword(this.txtRecorderPass.Password, 8, 32);
                if (!checkUserPass.CheckInputData())
                {
                    this.txtRecorderPass.Background = errorColor;
                    result = false;
                }
                else
                {
                    // 正常の時は入力欄が白背景か確認しておく
                    if (this.txtRecorderPass.Background == errorColor)
                    {
                        this.txtRecorderPass.Background = backColor;
                    }
                }
            }
            if (this.txtRetypeRecorderPass.IsEnabled == true)
            {
                CheckInputString checkUserPass = new CheckUserPassword(this.txtRetypeRecorderPass.Password, 8, 32);
                if (!checkUserPass.CheckInputData())
                {
                    this.txtRetypeRecorderPass.Background = errorColor;
                    result = false;
                }
                else
                {
                    // 正常の時は入力欄が白背景か確認しておく
                    if (this.txtRetypeRecorderPass.Background == errorColor)
                    {
                        this.txtRetypeRecorderPass.Background = backColor;
                    }
                }
            }
            // Same mismatch rule as the camera pair, also applied regardless of IsEnabled and
            // after the single-field checks.
            if (this.txtRecorderPass.Password != this.txtRetypeRecorderPass.Password)
            {
                this.txtRecorderPass.Background = errorColor;
                this.txtRetypeRecorderPass.Background = errorColor;
                result = false;
            }
            // True only if no enabled field check and neither password match check failed.
            return result;
        }
        #region プログレスバーオープンメソッド
        /// <summary>
        /// プログレスバーの開始
        /// </summary>
        private void ShowProgressBar(string message)
        {
            // Each call creates a new progress view and stores it in _progress, replacing any
            // earlier reference.
            _progress = new Parts.SettingsParts.SettingsInnerParts.EquipmentProgressView(Visibility.Collapsed);
            // Window.GetWindow(this) returns this dialog itself, so the progress view is owned by
            // it and centered over it.
            _progress.Owner = Window.GetWindow(this);
            _progress.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _progress.ProgressChange(0);
            _progress.ProgressStringChange(message);
            // Show is non-modal and returns at once. Disabling this window below blocks input to
            // it until CloseProgressBar re-enables it.
            _progress.Show();
            // 自画面を操作できないようにする。
            this.IsEnabled = false;
        }
        #endregion
        #region プログレスバークローズメソッド
        /// <summary>
        /// プログレスバーの閉じるメソッド
        /// </summary>
        private void CloseProgressBar()
        {
            // プログレスバー終了
            this._progress.Dispatcher.Invoke(() =>
            {
                // Both steps go through each window's own Dispatcher.Invoke. It runs the action
                // synchronously and also works when the caller is not on that window's thread.
                this._progress.Close();
            }
            );

            // 自画面を操作できるようにする。
            this.Dispatcher.Invoke(() =>
            {
                // Re-enabling only matters while this window stays open, since SendBtn_Click sets
                // DialogResult and closes it right after.
                this.IsEnabled = true;
            }
            );
        }
        #endregion
    }
}
