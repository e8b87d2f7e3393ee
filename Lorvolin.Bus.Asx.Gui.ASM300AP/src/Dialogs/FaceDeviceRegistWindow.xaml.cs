/*
 * Registers or edits a face matching server: the dialog fetches the device catalog from the
 * address and port typed in, turns each camera GUID the server reports into an IP address, and
 * matches those addresses against cameras already registered on other equipment. One of the
 * constructors picks add or update mode. A successful fetch runs through btnGetRecorderInfo_Click,
 * then _wpd_RunWorkerCompleted, then SetEquipmentModel, which rebuilds _recorderInfo's camera
 * list. _guidList, keyed by channel ID, lets cameras be edited by IP address, and SaveBtn_Click
 * writes the GUIDs back before calling AddFMServerInfo or UpdateFMServerInfo. Saving needs a
 * successful fetch for the address and port still shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Net;

using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// 顔照合装置登録ダイアログ
    /// </summary>
    public partial class FaceDeviceRegistWindow : MetroWindow, IDisposable
    {
        #region enum
        /// <summary>
        /// 編集タイプ
        /// </summary>
        private enum SetupEditType
        {
            /// <summary>
            /// 追加
            /// </summary>
            AddType,

            /// <summary>
            /// 編集
            /// </summary>
            UpdateType
        }
        #endregion

        #region メンバ

        /// <summary>
        /// 機器カタログ情報設定
        /// </summary>
        private EquipmentCatalogSetting _eqCatalogSetteing = new EquipmentCatalogSetting();

        /// <summary>
        /// 機器カタログ情報
        /// </summary>
        private EquipmentCatalogInfo _recorderCatalog;

        /// <summary>
        /// 顔照合サーバ情報
        /// </summary>
        private EquipmentModel _recorderInfo = new EquipmentModel();

        /// <summary>
        /// 登録完了した機器情報の保持
        /// </summary>
        private EquipmentModel _recorderInfoRef;

        /// <summary>
        /// カメラ情報リスト
        /// </summary>
        private SortedList<int, CameraModel> _datCameras = new SortedList<int, CameraModel>();

        /// <summary>
        /// 登録可能なカメラ一覧
        /// </summary>
        private Dictionary<int, Collection<CameraModel>> _dicMatchingCameras = new Dictionary<int, Collection<CameraModel>>();

        /// <summary>
        /// GUID格納リスト(チャンネルIDをキー)
        /// </summary>
        private Dictionary<int, string> _guidList = new Dictionary<int, string>();

        /// <summary>
        /// 機器情報取得後、取得できた場合はTrue、取得できなかった場合はFalse
        /// </summary>
        private bool _bGetRecorderInfoFlg;

        /// <summary>
        /// 編集モード
        /// </summary>
        private SetupEditType _EditType;

        /// <summary>
        /// サーバーデータ
        /// </summary>
        private ServerNodeInfoData _svrData = new ServerNodeInfoData(0, new Collection<ServerNodeInfoItem>(), "", 0);

        /// <summary>
        /// 待ちメッセージダイアログ
        /// </summary>
        private SettingProgressBarWindow pbr;

        /// <summary>
        /// インデックスダイアログ(取得)
        /// </summary>
        private WorkProgressDialog _wpd;

        /// <summary>
        /// メインコンボボックスのアイテム
        /// </summary>
        private Collection<EquipmentModel> _equipments;

        /// <summary>
        /// Title shown on the progress window while catalog data is fetched;
        /// COM_CTL_PROGRESS_GETTING_DATA below is its body text.
        /// </summary>
        private readonly string COM_CTL_GETTING_DATA = SettingMessageResource.COM_CTL_GETTING_DATA;

        private readonly string COM_CTL_PROGRESS_GETTING_DATA = SettingMessageResource.COM_CTL_PROGRESS_GETTING_DATA;

        // 接続先ポート番号(80)
        private const int DEFAULT_HTTP_PORT_NO = 80;

        // ユーザー名(使用しない)
        private const string DEFAULT_USER_NAME_NO_USE = "";

        // パスワード(使用しない)
        private const string DEFAULT_PASSWORD_NO_USE = "";

        /// <summary>
        /// ASF900型番
        /// </summary>
        private const string ASF900_CATALOGNAME = "ASF900";

        /// <summary>
        /// 顔照合サーバの機器タイプ
        /// </summary>
        private const int ASF900_EQUIPMENT_TYPE = 4;

        /// <summary>
        /// 専用端末(H.264)画面の行数はあらかじめ決まってるため2にする
        /// </summary>
        private const int PARTICULAR_PERSON_ROW_NUMBER = 2;

        /// <summary>
        /// Normal and error backgrounds for input boxes, looked up from application resources. The
        /// check methods tint an invalid box with errorBrush and put baseBrush back only when the
        /// box currently holds errorBrush, so any other background is left alone.
        /// </summary>
        private System.Windows.Media.Brush baseBrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as System.Windows.Media.Brush;

        private System.Windows.Media.Brush errorBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as System.Windows.Media.Brush;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FaceDeviceRegistWindow()
        {
            InitializeComponent();

            // No mode is set on this path, so _EditType keeps its default AddType and
            // InitializeSetting is not run. Only the save button is set, from the logged-on user's
            // admin flag.
            SaveBtn.IsEnabled = UpdateButtonCheck();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipments">登録済み機器一覧情報</param>
        public FaceDeviceRegistWindow(Collection<EquipmentModel> equipments)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.MiddleItemFaceMatchingServerRegistForm(追加)");
            // Add mode starts with no fetch done (_bGetRecorderInfoFlg false), so saving stays
            // blocked until a fetch succeeds. Defaults go into _recorderInfo before
            // InitializeSetting copies them to the boxes, and _recorderInfoRef starts as an empty
            // model.
            InitializeComponent();

            // 編集モードを「追加」にする
            _EditType = SetupEditType.AddType;

            // 機器情報取得判断フラグを「false」にする
            _bGetRecorderInfoFlg = false;

            // 機器情報をデフォルト値にする
            SetDefaultEquipmentModel();

            // 引数をメンバ変数に格納する
            this._equipments = equipments;

            // 引数をメンバ変数に格納する
            this._recorderInfoRef = new EquipmentModel();

            // 初期化処理
            InitializeSetting();



            // GUIDリストをクリアする
            _guidList.Clear();


            //ユーザー権限によるボタンのアクティブ制御
            UserDataModel resUserInfo = null;
            // GetUserInfo fills resUserInfo by ref for the logged-on user; only an AdminFlag of
            // exactly 1 keeps the save button enabled.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref resUserInfo);

            //管理者以外は、保存ボタンを非アクティブにする
            if (resUserInfo.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipments">登録済み機器一覧情報</param>
        /// <param name="eqServer">顔照合サーバ情報</param>
        /// <param name="svrData">サーバーデータ</param>
        public FaceDeviceRegistWindow(Collection<EquipmentModel> equipments, EquipmentModel eqServer, ServerNodeInfoData svrData)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.MiddleItemFaceMatchingServerRegistForm(修正)");
            // Update mode treats the stored device as already fetched, so Save works without a new
            // fetch as long as the address and port boxes still match the stored values.
            InitializeComponent();

            // 編集モードを「編集」にする
            _EditType = SetupEditType.UpdateType;

            // 機器情報取得判断フラグを「true」にする
            _bGetRecorderInfoFlg = true;

            // 機器情報のバックアップを取得する
            _recorderInfoRef = new EquipmentModel(eqServer);

            // GUIDリストをクリアする
            _guidList.Clear();

            // カメラ情報のGUIDをIPアドレスに変換する
            foreach (KeyValuePair<int, CameraModel> item in eqServer.CameraList)
            {
                // The stored camera addresses are GUIDs. Each one is converted to an IP address
                // for display and matching, and the original GUID is kept in _guidList under the
                // channel ID. The Add must read IPAddress before the next line overwrites it;
                // _recorderInfoRef was built from eqServer before this loop.
                string tmpGUID = FMServerDataManager.Instance.ConvertGuidToIPAddress(item.Value.IPAddress);
                // ChannelIDとGUIDを格納する
                _guidList.Add(item.Key, item.Value.IPAddress);
                item.Value.IPAddress = tmpGUID;
            }

            // メンバ変数に格納する
            this._recorderInfo = eqServer;

            // メンバ変数に格納する
            this._equipments = equipments;

            // メンバ変数に格納する
            this._svrData = svrData;

            // 顔照合データベースサーバカメラ情報を顔照合ビューワサーバに紐付くカメラ情報に合わせる
            SetMatchingFMServerCameraAddress();

            // 初期化処理
            InitializeSetting();

            //ユーザー権限によるボタンのアクティブ制御
            UserDataModel resUserInfo = null;
            // Same admin check as the add constructor: any AdminFlag other than 1 disables saving.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref resUserInfo);

            //管理者以外は、保存ボタンを非アクティブにする
            if (resUserInfo.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }

        }

        #endregion

        #region 初期化
        /// <summary>
        /// 初期設定
        /// </summary>
        private void InitializeSetting()
        {
            // Both mode constructors call this. Button states depend on _EditType, the boxes are
            // filled from _recorderInfo and _svrData, and the ParticularPerson row is shown or
            // hidden from _svrData, so all of these fields must be set before it runs.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.MiddleItemFaceMatchingServerRegisterForm_Load()");

            // ボタン初期化
            this.InitializeButtonEnabled();

            // 画面表示
            DispEquipmentModel();

            // 専用端末表示
            ParticularPersonPnlVisible();
        }

        #endregion

        #region イベント

        /// <summary>
        /// ウィンドウクローズ時の処理
        /// </summary>
        /// <param name="sender">イベントの発生呼</param>
        /// <param name="e">イベントデータ</param>
        private void FaceDeviceRegistWindow_Closed(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.MiddleItemEquipmentRegistForm_FormClosed()");

            // Deleteのみ
            CapabilityInfoManager.Instance.DeleteTemp();
        }

        /// <summary>
        /// 保存ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントの発生呼</param>
        /// <param name="e">ボタンイベントデータ</param>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.SaveBtn_Click()");


            //ユーザー権限による処理制御
            UserDataModel resUserInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref resUserInfo);

            // Users whose AdminFlag is 0 get a notice and nothing is saved.
            if (resUserInfo.AdminFlag == 0)
            {
                string title = SettingMessageResource.COM_MSG_CAPTION_SET;
                string message = SettingMessageResource.COM_MSG_TEXT_NO_ORDER;
                var result = MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }





            // 機器情報取得時、取得したIPアドレスとHTTPポート番号と画面の値が異なる場合
            if ((false == _bGetRecorderInfoFlg)
                || (false == _recorderInfo.IPAddress.Equals(AddressTextBox.Text))
                || (0 >= AddressTextBox.Text.Length)
                || (0 >= HttpPortTextBox.Text.Length)
                || (_recorderInfo.HttpPortNo.ToString() != HttpPortTextBox.Text))
            {
                // メッセージ表示
                MessageBox.Show(
                    SettingMessageResource.COM_MSG_TEXT_NOT_SET,
                    SettingMessageResource.COM_MSG_CAPTION_SETTING_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                // Saving needs a successful fetch and boxes that still show what was fetched,
                // because _recorderInfo.IPAddress and HttpPortNo were copied from the boxes when
                // the fetch completed. Ports are compared as text. For example, a box reading 8080
                // after a fetch made with 80 fails this check, and the user must fetch again.
                return;
            }

            // 機器情報確認
            if (false == CheckRecorderInfoForSetting())
            {
                // 入力文字列エラー
                MessageBox.Show(
                    SettingMessageResource.COM_MSG_TEXT_OUTOFUSE,
                    SettingMessageResource.COM_MSG_CAPTION_INPUTERR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                // Validates the address, the port, the equipment name and, when visible, the
                // ParticularPerson name. Invalid boxes are already tinted by the time this message
                // shows.
                return;
            }

            // 機器モデル
            EquipmentModel dat;

            // テキストボックスの入力値をモデルに格納する
            SetEquipmentModelToForm(out dat);

            // 登録
            if (_EditType == SetupEditType.AddType)
            {
                // 顔照合サーバ設定情報を登録する
                RetValue oResult = (RetValue)ASDBRemoteObjectManager.Instance.ASDB.AddFMServerInfo(dat, _svrData);
                // By this point dat carries GUIDs rather than IP addresses in its camera list. Any
                // result other than NOERR keeps the dialog open; only ERROR_DUPLICATION gets a
                // message, and other failures return silently.
                if (oResult != RetValue.NOERR)
                {
                    if (RetValue.ERROR_DUPLICATION == oResult)
                    {
                        // 重複エラー
                        ShowDuplication();
                    }

                    return;
                }
            }
            // 編集
            else
            {
                // 顔照合サーバ設定情報を更新する
                RetValue oResult = (RetValue)ASDBRemoteObjectManager.Instance.ASDB.UpdateFMServerInfo(dat, _svrData);
                // The update path mirrors the add path and differs only in the remote call.
                if (oResult != RetValue.NOERR)
                {
                    if (RetValue.ERROR_DUPLICATION == oResult)
                    {
                        // 重複エラー
                        ShowDuplication();
                    }

                    return;
                }
            }

            // DialogResult can be set only on a window shown with ShowDialog; true reports to the
            // caller that the record was written.
            this.DialogResult = true;

            // 親フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// 機器情報取得ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベントの発生呼</param>
        /// <param name="e">ボタンイベント</param>
        private void btnGetRecorderInfo_Click(object sender, RoutedEventArgs e)
        {
            // A fetch runs in steps: validate address and port, confirm with the user, clear
            // temporary capability data, run the catalog fetch under a progress window, then apply
            // the result. Each early exit clears _bGetRecorderInfoFlg, so a rejected or cancelled
            // attempt also blocks Save until the next success.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.btnGetRecorderInfo_Click()");

            // 機器情報が設定されているかどうかを確認する
            if (false == CheckRecorderInfoForEquipmentCatalogSetting())
            {
                // 入力文字列エラー
                MessageBox.Show(
                    SettingMessageResource.COM_MSG_TEXT_OUTOFUSE,
                    SettingMessageResource.COM_MSG_CAPTION_INPUTERR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                _bGetRecorderInfoFlg = false;
                return;
            }

            // 機器情報取得開始を確認する
            if (MessageBoxResult.OK != MessageBox.Show(
                SettingMessageResource.COM_MSG_TEXT_BEGINE_GETTING_INFO,
                SettingMessageResource.COM_MSG_CAPTION_CONFIRM,
                MessageBoxButton.OKCancel,
                MessageBoxImage.Question))
            {
                // キャンセル押下時は処理を中止する
                _bGetRecorderInfoFlg = false;
                return;
            }

            // DeleteのみのTemp削除
            CapabilityInfoManager.Instance.DeleteTemp();

            // 待ちメッセージを表示
            var parent = this.Owner;
            // The progress window is owned by this dialog's owner and shares its DataContext. It
            // is scaled by the view model's ScaleX and ScaleY; for example, a 400×200 window with
            // scales 1.5 and 1.2 becomes 600×240. Window_Loaded switches it to software rendering
            // once it loads.
            this.pbr = new SettingProgressBarWindow();
            pbr.ProgressBarTitle = COM_CTL_GETTING_DATA;
            pbr.ContentText = COM_CTL_PROGRESS_GETTING_DATA;
            pbr.Loaded += Window_Loaded;

            // 親ウィンドウのOwnerを子ウィンドウに設定する
            // 親ウィンドウをアクティブにしたままにしないためにOwnerを指定する
            pbr.Owner = parent;

            // 親ウィンドウのViewModelを子ウィンドウに設定する
            pbr.DataContext = parent.DataContext;

            // ダイアログを中央に表示する
            AsmWindowViewModel vm = parent.DataContext as AsmWindowViewModel;
            if (vm != null)
            {
                pbr.Width = pbr.Width * vm.ScaleX;
                pbr.Height = pbr.Height * vm.ScaleY;
            }
            pbr.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // フォーカスを設定する
            pbr.ShowActivated = true;

            // 機器情報取得開始
            this._wpd = new WorkProgressDialog();
            // A new WorkProgressDialog is created for each fetch, and its completion handler
            // decides _bGetRecorderInfoFlg.
            this._wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
            EquipmentCatalogSetting.EditType editType;
            if (_EditType == SetupEditType.AddType)
            {
                editType = EquipmentCatalogSetting.EditType.Add;
            }
            else
            {
                editType = EquipmentCatalogSetting.EditType.Update;
            }

            // Starts the catalog fetch for the address and port in the boxes; the Int32.Parse
            // relies on the port text having passed the check above. No credentials are passed,
            // and the edit type follows _EditType. Results land in _eqCatalogSetteing.Result and
            // EquipmentCatalogInfo, which _wpd_RunWorkerCompleted reads.
            _eqCatalogSetteing.BeginGetEquipmentCatalogSetting(
                EquipmentHardwareType.ASF900,                   //機器タイプ
                this._wpd,
                AddressTextBox.Text,
                Int32.Parse(HttpPortTextBox.Text),
                false,
                this._recorderInfo,
                EquipmentCatalogSetting.GetTarget.Recorder,     //取得対象
                editType,                                       //編集方法
                null,                                           //ログインID(サーバ使用しない)
                null);                                          //ログインパスワード(サーバ使用しない)

            // プログレスバーを起動する
            this._wpd.RunWork(this.pbr);

            // 機器情報をテキストボックスに設定する
            SetEquipmentModel();
            // SetEquipmentModel, called just above, acts on _bGetRecorderInfoFlg as set by
            // _wpd_RunWorkerCompleted. On success it rebuilds the camera list; otherwise it
            // disables the camera and save buttons. The Loaded handler is then detached and the
            // reference dropped.
            pbr.Loaded -= Window_Loaded;
            pbr = null;
        }



        /// <summary>
        /// カメラ設定ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベントの発生呼</param>
        /// <param name="e">ボタンイベント</param>
        private void CameraSettingBtn_Click(object sender, RoutedEventArgs e)
        {
            // Cameras are edited on a copy of _recorderInfo, and only an OK result replaces
            // _recorderInfo with that copy. In update mode, SetFMServerCameraInfo first refreshes
            // the copy's camera names and catalog details from registered equipment.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.CameraSettingBtn_Click()");

            // 機器情報の複製
            var eqModel = new EquipmentModel(_recorderInfo);

            // 編集モードの場合
            if (_EditType == SetupEditType.UpdateType)
            {
                // 顔照合サーバのカメラ情報を更新する
                SetFMServerCameraInfo(eqModel);
            }

            // 親ウィンドウを取得する
            var parent = this.Owner;

            // 子ウィンドウを呼び出す。
            // カメラ設定ウィンドウを起動する
            var window = new FaceCameraSettingWindow(eqModel, _equipments, _dicMatchingCameras, _svrData);

            // FaceCameraSettingWindow receives the copy, all registered equipment, the candidate
            // cameras per channel and _svrData. The candidates come from
            // SetEquipmentModelToEquipmentCatalogInfo or SetMatchingFMServerCameraAddress. The
            // window is placed, scaled and switched to software rendering the same way as the
            // progress window.
            window.Loaded += Window_Loaded;

            // 親ウィンドウのOwnerを子ウィンドウに設定する
            // 親ウィンドウをアクティブにしたままにしないためにOwnerを指定する
            window.Owner = parent;

            // 親ウィンドウのViewModelを子ウィンドウに設定する
            window.DataContext = parent.DataContext;

            // ダイアログを中央に表示する
            AsmWindowViewModel vm = parent.DataContext as AsmWindowViewModel;
            if (vm != null)
            {
                window.Width = window.Width * vm.ScaleX;
                window.Height = window.Height * vm.ScaleY;
            }
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // フォーカスを設定する
            window.ShowActivated = true;

            // モーダルで子ウィンドウを表示する
            window.ShowDialog();

            // OKボタン押下判断
            if (window.DialogResult == true)
            {
                // 顔照合サーバ情報を入れ替える
                _recorderInfo = eqModel;

                // 機器情報のバックアップを取る
                _recorderInfoRef = (EquipmentModel) eqModel.Clone();

                // カメラ情報のIPアドレスをGUIDに変換する
                foreach (KeyValuePair<int, CameraModel> item in _recorderInfoRef.CameraList)
                {
                    // After OK, a clone becomes _recorderInfoRef, and each of its camera addresses
                    // is swapped back to the GUID stored for its channel. This matters because
                    // CheckGuidChange compares GUIDs against that reference on the next fetch. A
                    // channel missing from _guidList gets null.
                    string guid;
                    _guidList.TryGetValue(item.Key, out guid);
                    item.Value.IPAddress = guid;
                }
            }
            // イベントを解除する
            window.Loaded -= Window_Loaded;
            window = null;
        }

        /// <summary>
        /// 編集が許可されているか判定
        /// </summary>
        /// <returns></returns>
        private bool UpdateButtonCheck()
        {
            // Returns true only when the logged-on user's AdminFlag is exactly 1. The
            // parameterless constructor and a successful fetch use it to decide whether Save
            // becomes enabled.
            UserDataModel resUserInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref resUserInfo);

            //管理者以外は、保存ボタンを非アクティブにする
            if (resUserInfo.AdminFlag != 1)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 機器カタログ情報設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm._wpd_RunWorkerCompleted()");

            // Completion handler for the catalog fetch. A cancel without an error shows a notice
            // and clears the flag; a cancel that carries an error rethrows it from here, so the
            // flag line is not reached. Otherwise the catalog is kept in _recorderCatalog for
            // SetEquipmentModelToEquipmentCatalogInfo, and the flag takes JudgeResult's verdict.
            if (e.Cancelled)
            {
                if (null == e.Error)
                {
                    // キャンセルしたメッセージを表示する
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_GETTING_CANCELLED,
                        SettingMessageResource.COM_MSG_CAPTION_GETTING_STOP,
                        MessageBoxButton.OK,
                        MessageBoxImage.Information);
                }
                else
                {
                    throw (e.Error);
                }
                _bGetRecorderInfoFlg = false;
                return;
            }

            //Recorder機器のカタログ情報を格納する
            this._recorderCatalog = _eqCatalogSetteing.EquipmentCatalogInfo;

            // 結果判断
            _bGetRecorderInfoFlg = JudgeResult();
        }

        /// <summary>
        /// 機器情報取得結果を判定する
        /// </summary>
        /// <returns>
        /// true:取得成功
        /// false:取得失敗
        /// </returns>
        private bool JudgeResult()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.JudgeResult()");

            bool bResult = false;

            // Only ResultType.Success yields true. Each listed failure kind gets its own warning;
            // any other Result value falls through the switch with no message and still returns
            // false.
            if (_eqCatalogSetteing.Result == EquipmentCatalogSetting.ResultType.Success)
            {
                // 取得完了メッセージを表示する
                MessageBox.Show(
                    SettingMessageResource.COM_MSG_TEXT_GETTING_COMPLETE,
                    SettingMessageResource.COM_MSG_CAPTION_GETTING_COMPLETE,
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
                bResult = true;
            }
            else
            {
                switch (_eqCatalogSetteing.Result)
                {
                    // 顔照合サーバのバージョンエラー
                    case EquipmentCatalogSetting.ResultType.FMServerVersionError:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_FMSERVER,
                            SettingMessageResource.COM_MSG_CAPTION_GETTING_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        break;

                    // 顔照合サーバのアドレスエラー
                    case EquipmentCatalogSetting.ResultType.FMServerAddressError:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_FMSERVER,
                            SettingMessageResource.COM_MSG_CAPTION_GETTING_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        break;

                    // 取得エラー
                    case EquipmentCatalogSetting.ResultType.Error:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED,
                            SettingMessageResource.COM_MSG_CAPTION_GETTING_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        break;

                    // 端末情報エラー
                    case EquipmentCatalogSetting.ResultType.TerminalInfoError:
                        // This failure message is built from two resource strings joined by a line
                        // break.
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO1 + Environment.NewLine + SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO2,
                            SettingMessageResource.COM_MSG_CAPTION_GETTING_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        break;

                    // サーバ設定エラー
                    case EquipmentCatalogSetting.ResultType.ServerSettingError:
                        MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_SERVERSETTING,
                            SettingMessageResource.COM_MSG_CAPTION_GETTING_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        break;
                }
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 機器情報をモデルに格納する
        /// </summary>
        private void SetEquipmentModel()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.SetEquipmentModel()");

            // Applies a finished fetch. On success, the camera button is enabled, Save follows the
            // admin check and the camera list is rebuilt from the catalog. The box values are
            // copied into _recorderInfo, which SaveBtn_Click later compares against, and the
            // catalog name and ParticularPerson row are refreshed. Without success, both buttons
            // are disabled.
            if (true == _bGetRecorderInfoFlg)
            {
                // カメラ情報設定ボタンを活性化する
                this.CameraSettingBtn.IsEnabled = true;

                // 権限により保存ボタンを活性化する
                this.SaveBtn.IsEnabled = this.UpdateButtonCheck();

                // カタログ情報をモデルにセット
                SetEquipmentModelToEquipmentCatalogInfo();

                // 入力値をモデルにセットする
                SetEquipmentModelToFormAfterGettingRecorderInfo();

                // 画面表示
                CategoryTextBlock.Text = _recorderInfo.DispCatalogName;

                // 専用端末の表示
                if (ParticularPersonTextBox.Text.Equals(""))
                {
                    // The server's ParticularPerson name fills the box only when it is empty, so
                    // text the user typed survives a re-fetch.
                    ParticularPersonTextBox.Text = _svrData.ParticularPersonName;
                }

                // 専用端末表示
                ParticularPersonPnlVisible();
            }
            else
            {
                // カメラ情報設定ボタンを非活性化する
                CameraSettingBtn.IsEnabled = false;

                // 保存ボタンを非活性化する
                SaveBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// 機器情報
        /// Recorder機器カタログ情報をモデルに格納する
        /// </summary>
        private void SetEquipmentModelToEquipmentCatalogInfo()
        {
            // Rebuilds _recorderInfo from _recorderCatalog. Channel IDs are handed out from 1 in
            // catalog order, counting only cameras that are kept, and _guidList and
            // _dicMatchingCameras are rebuilt alongside under the same IDs. If the address box
            // differs from _recorderInfoRef's address, the reference is replaced by an empty
            // model, so GUID matches cannot come from a different server's stored cameras.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.SetEquipmentModelToEquipmentCatalogInfo()");

            // チャンネルIDを用意する
            int channelId = 1;

            //カメラGUIDリスト
            var guidList = new List<string>();

            // GUIDリストをクリアする
            _guidList.Clear();

            // マッチングカメラをクリアする
            _dicMatchingCameras.Clear();

            // 機器情報がIPアドレスと異なる場合
            if (AddressTextBox.Text != _recorderInfoRef.IPAddress)
            {
                // 機器情報を新規作成する
                _recorderInfoRef = new EquipmentModel();
            }

            // 機器情報
            _recorderInfo.CatalogName = ASF900_CATALOGNAME;
            // Catalog name and equipment type come from constants rather than from the catalog;
            // ASF900_EQUIPMENT_TYPE is the face matching server type.
            _recorderInfo.DispCatalogName = ASF900_CATALOGNAME;
            _recorderInfo.EquipmentType = ASF900_EQUIPMENT_TYPE;
            _recorderInfo.MacAddress = _recorderCatalog.MacAddress;
            _recorderInfo.TimeZoneType = (int)this._recorderCatalog.SummertimeType;
            DateTime?[] summertimeOnDateTimes = this._recorderCatalog.GetSummertimeOnDateTimes();
            DateTime?[] summertimeOffDateTimes = this._recorderCatalog.GetSummertimeOffDateTimes();
            // Both catalog arrays are read at indexes 0 to 9, so each must hold at least ten
            // entries; they fill the ten summer-time on and off slots in order.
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

            // Terminal recording cameras are read for terminal numbers 1 to 32, one call per
            // property.
            _recorderInfo.Terminal1Camera164 = _recorderCatalog.GetTerminalRecordingCamera(1);
            _recorderInfo.Terminal2Camera164 = _recorderCatalog.GetTerminalRecordingCamera(2);
            _recorderInfo.Terminal3Camera164 = _recorderCatalog.GetTerminalRecordingCamera(3);
            _recorderInfo.Terminal4Camera164 = _recorderCatalog.GetTerminalRecordingCamera(4);
            _recorderInfo.Terminal5Camera164 = _recorderCatalog.GetTerminalRecordingCamera(5);
            _recorderInfo.Terminal6Camera164 = _recorderCatalog.GetTerminalRecordingCamera(6);
            _recorderInfo.Terminal7Camera164 = _recorderCatalog.GetTerminalRecordingCamera(7);
            _recorderInfo.Terminal8Camera164 = _recorderCatalog.GetTerminalRecordingCamera(8);
            _recorderInfo.Terminal9Camera164 = _recorderCatalog.GetTerminalRecordingCamera(9);
            _recorderInfo.Terminal10Camera164 = _recorderCatalog.GetTerminalRecordingCamera(10);
            _recorderInfo.Terminal11Camera164 = _recorderCatalog.GetTerminalRecordingCamera(11);
            _recorderInfo.Terminal12Camera164 = _recorderCatalog.GetTerminalRecordingCamera(12);
            _recorderInfo.Terminal13Camera164 = _recorderCatalog.GetTerminalRecordingCamera(13);
            _recorderInfo.Terminal14Camera164 = _recorderCatalog.GetTerminalRecordingCamera(14);
            _recorderInfo.Terminal15Camera164 = _recorderCatalog.GetTerminalRecordingCamera(15);
            _recorderInfo.Terminal16Camera164 = _recorderCatalog.GetTerminalRecordingCamera(16);
            _recorderInfo.Terminal17Camera164 = _recorderCatalog.GetTerminalRecordingCamera(17);
            _recorderInfo.Terminal18Camera164 = _recorderCatalog.GetTerminalRecordingCamera(18);
            _recorderInfo.Terminal19Camera164 = _recorderCatalog.GetTerminalRecordingCamera(19);
            _recorderInfo.Terminal20Camera164 = _recorderCatalog.GetTerminalRecordingCamera(20);
            _recorderInfo.Terminal21Camera164 = _recorderCatalog.GetTerminalRecordingCamera(21);
            _recorderInfo.Terminal22Camera164 = _recorderCatalog.GetTerminalRecordingCamera(22);
            _recorderInfo.Terminal23Camera164 = _recorderCatalog.GetTerminalRecordingCamera(23);
            _recorderInfo.Terminal24Camera164 = _recorderCatalog.GetTerminalRecordingCamera(24);
            _recorderInfo.Terminal25Camera164 = _recorderCatalog.GetTerminalRecordingCamera(25);
            _recorderInfo.Terminal26Camera164 = _recorderCatalog.GetTerminalRecordingCamera(26);
            _recorderInfo.Terminal27Camera164 = _recorderCatalog.GetTerminalRecordingCamera(27);
            _recorderInfo.Terminal28Camera164 = _recorderCatalog.GetTerminalRecordingCamera(28);
            _recorderInfo.Terminal29Camera164 = _recorderCatalog.GetTerminalRecordingCamera(29);
            _recorderInfo.Terminal30Camera164 = _recorderCatalog.GetTerminalRecordingCamera(30);
            _recorderInfo.Terminal31Camera164 = _recorderCatalog.GetTerminalRecordingCamera(31);
            _recorderInfo.Terminal32Camera164 = _recorderCatalog.GetTerminalRecordingCamera(32);

            // Live resolution for both screen layouts is reset to 0 on every fetch.
            _recorderInfo.LiveResolutionScreen1 = 0;
            _recorderInfo.LiveResolutionScreen4 = 0;

            // The camera list is emptied before refilling, and _svrData is replaced by the server
            // info from the catalog. Save therefore writes the fetched server data along with any
            // ParticularPerson name typed later.
            _recorderInfo.CameraList.Clear();

            // サーバー情報を取得する
            this._svrData = _recorderCatalog.SvrInfo;

            // Worked example: the catalog reports GUIDs A, B, A, C, and B cannot be converted to
            // an address. A becomes channel 1. B is logged and skipped without using a channel.
            // The second A is a duplicate and is skipped. C becomes channel 2. Only kept GUIDs
            // enter guidList, so a later copy of B would be tried again.
            foreach (CameraCatalogInfo item in _recorderCatalog.CameraCatalogInfoCollection)
            {
                // 重複する場合
                if (CheckSameGUID(item.IPAddress, guidList))
                {
                    APLog.Print("SetupAp", APLog.LogLevel.Error, "GUIDが重複したため設定しません。GUID = " + item.IPAddress);
                    continue;
                }
                else
                {
                    bool flg = false;
                    // 機器情報
                    var tmpCamModel = new CameraModel();

                    // 照合結果表示用
                    var tmpCameraModels = new Collection<CameraModel>();

                    // 機器情報
                    tmpCamModel.ChannelId = channelId;

                    // GUIDをIPに変換する
                    tmpCamModel.IPAddress = FMServerDataManager.Instance.ConvertGuidToIPAddress(item.IPAddress);
                    // A null conversion result drops the camera before its GUID is recorded or a
                    // channel is used.
                    if (tmpCamModel.IPAddress == null)
                    {
                        APLog.Print("SetupAp", APLog.LogLevel.Error, "GUIDがIPアドレスとして変換できませんでした。GUID = " + item.IPAddress);
                        continue;
                    }

                    // GUIDを保持する
                    if (!_guidList.ContainsKey(channelId))
                    {
                        // The GUID is stored under the channel so SetEquipmentModelToForm can put
                        // it back in place of the IP address when saving.
                        _guidList.Add(channelId, item.IPAddress);
                    }

                    // 機器情報
                    tmpCamModel.HttpPortNo = item.Port;

                    // 編集モードの場合、カメラ変更の事を考慮する必要がある
                    CameraModel modifyModel;
                    // Match order for a kept camera. In update mode, first a camera previously
                    // saved for this GUID, found by CameraId in any registered equipment. Next,
                    // cameras on equipment of type 0 with the same resolved address. Then, only if
                    // nothing has matched yet, the first same-address camera on other equipment.
                    // Otherwise placeholders are used. flg records that the fields are already
                    // filled.
                    if (_EditType == SetupEditType.UpdateType && CheckGuidChange(item.IPAddress, out modifyModel))
                    {
                        // カメラ情報をセットする
                        tmpCamModel.CameraId = modifyModel.CameraId;
                        tmpCamModel.CatalogName = modifyModel.CatalogName;
                        tmpCamModel.DispCatalogName = modifyModel.DispCatalogName;
                        tmpCamModel.PanTiltType = modifyModel.PanTiltType;

                        // カメラ名　カメラ情報にブランクが存在する場合は、カメラ情報登録時にセットしたChannelを挿入する
                        if (modifyModel.CameraName == "")
                        {
                            // A blank stored name is replaced by that camera's channel number as
                            // text, so channel 3 gives "3"; the address passes below use the same
                            // rule.
                            tmpCamModel.CameraName = Convert.ToString(modifyModel.ChannelId);
                        }
                        else
                        {
                            tmpCamModel.CameraName = modifyModel.CameraName;
                        }

                        flg = true;
                    }

                    // 全機器一覧分ループする
                    foreach (EquipmentModel equipment in _equipments)
                    {
                        // 機器情報を顔照合ビューワサーバからカメラIPアドレスが登録されていないか検索する
                        if (equipment.EquipmentType == 0)
                        {
                            // 機器情報分ループする
                            foreach (var cameraEntry in equipment.CameraList)
                            {
                                // 変換する
                                string strCnvIPAddress = ConvertHostNameToIpAddress(cameraEntry.Value.IPAddress);

                                // 同じIPアドレスが登録されているカメラを取得する
                                if (tmpCamModel.IPAddress == strCnvIPAddress)
                                {
                                    // 複数カメラの候補を格納する
                                    tmpCameraModels.Add(cameraEntry.Value);

                                    // The type-0 loop keeps running after a match, so every
                                    // same-address camera is collected as a candidate in
                                    // tmpCameraModels. Only the first match fills the fields, and
                                    // none does if the GUID pass already did.
                                    if (false == flg)
                                    {
                                        // 既に登録されているカメラ情報を設定します
                                        tmpCamModel.CameraId = cameraEntry.Value.CameraId;
                                        tmpCamModel.CatalogName = cameraEntry.Value.CatalogName;
                                        tmpCamModel.DispCatalogName = cameraEntry.Value.DispCatalogName;
                                        tmpCamModel.PanTiltType = cameraEntry.Value.PanTiltType;

                                        // カメラ名　カメラ情報にブランクが存在する場合は、カメラ情報登録時にセットしたChannelを挿入する
                                        if (cameraEntry.Value.CameraName == "")
                                        {
                                            tmpCamModel.CameraName = Convert.ToString(cameraEntry.Value.ChannelId);
                                        }
                                        else
                                        {
                                            tmpCamModel.CameraName = cameraEntry.Value.CameraName;
                                        }

                                        flg = true;
                                    }
                                }
                            }
                        }
                    }

                    // Other equipment is searched only when nothing has matched yet. Its cameras
                    // are not added as candidates, and the first match ends both loops.
                    if (false == flg) //ここまでの処理で見つからなかった場合
                    {
                        // 全機器一覧分ループする
                        foreach (EquipmentModel equipment in _equipments)
                        {
                            // 機器情報を顔照合ビューワサーバからカメラIPアドレスが登録されていないか検索する
                            if (equipment.EquipmentType != 0)
                            {
                                // 機器情報分ループする
                                foreach (var cameraEntry in equipment.CameraList)
                                {
                                    // 変換する
                                    string strCnvIPAddress = ConvertHostNameToIpAddress(cameraEntry.Value.IPAddress);

                                    // 同じIPアドレスが登録されているカメラを取得する
                                    if (tmpCamModel.IPAddress == strCnvIPAddress)
                                    {
                                        // 既に登録されているカメラ情報を設定します
                                        tmpCamModel.CameraId = cameraEntry.Value.CameraId;
                                        tmpCamModel.CatalogName = cameraEntry.Value.CatalogName;
                                        tmpCamModel.DispCatalogName = cameraEntry.Value.DispCatalogName;
                                        tmpCamModel.PanTiltType = cameraEntry.Value.PanTiltType;

                                        // カメラ名　カメラ情報にブランクが存在する場合は、カメラ情報登録時にセットしたChannelを挿入する
                                        if (cameraEntry.Value.CameraName == "")
                                        {
                                            tmpCamModel.CameraName = Convert.ToString(cameraEntry.Value.ChannelId);
                                        }
                                        else
                                        {
                                            tmpCamModel.CameraName = cameraEntry.Value.CameraName;
                                        }

                                        flg = true;
                                        break;
                                    }
                                }
                            }
                            if (flg)
                                break;
                        }
                    }

                    // With no match anywhere, the camera is kept as new, with CameraId 0 and "--"
                    // for catalog, display name and camera name.
                    if (false == flg) //ここまでの処理で見つからなかった場合は新規カメラとして登録する
                    {
                        //カメラ情報を初期化
                        tmpCamModel.CameraId = 0;

                        // カタログ名
                        tmpCamModel.CatalogName = "--";

                        // 表示名
                        tmpCamModel.DispCatalogName = "--";

                        // PTZ種別
                        tmpCamModel.PanTiltType = 0;

                        // カメラ名
                        tmpCamModel.CameraName = "--";
                    }

                    // Each kept camera gets a candidate collection, possibly empty, under its
                    // channel ID. Keys cannot repeat, because channelId rises after each add and
                    // the dictionary was cleared above.
                    _dicMatchingCameras.Add(tmpCamModel.ChannelId, tmpCameraModels);

                    // 比較用の配列にGUIDを挿入する
                    guidList.Add(item.IPAddress);

                    // チャンネルIDを加算する
                    channelId++;

                    // 機器情報
                    tmpCamModel.CameraLogId = "";
                    // Per-camera login, stream and version settings are blanked; only the channel,
                    // address, port and matched identity fields carry data.
                    tmpCamModel.CameraLogPass = "";
                    tmpCamModel.CompressType = 0;
                    tmpCamModel.EncChannelId = 0;
                    tmpCamModel.GetTarget = 0;
                    tmpCamModel.TimeZone = 0;
                    tmpCamModel.AudioBitrate = 0;
                    tmpCamModel.AudionInterval = 0;
                    tmpCamModel.FtpPortNo = 0;
                    tmpCamModel.ResolutionType = 0;
                    tmpCamModel.FrameRate = 0;
                    tmpCamModel.StreamType = 0;
                    tmpCamModel.VersionNo = "";
                    tmpCamModel.FourStreamMode = 0;

                    int intIndex = tmpCamModel.ChannelId;

                    // 既に登録されている場合は削除する
                    if (_recorderInfo.CameraList.ContainsKey(intIndex))
                    {
                        // Any entry already under this channel is removed first, so the Add below
                        // does not throw on a duplicate key.
                        _recorderInfo.CameraList.Remove(intIndex);
                    }
                    // キーを"チャンネル"にしてモデル情報をリストに登録する
                    _recorderInfo.CameraList.Add(intIndex, tmpCamModel);

                }
            }
        }

        /// <summary>
        /// 機器情報をデータクラスに格納する
        /// </summary>
        /// <param name="dat">機器情報</param>
        private void SetEquipmentModelToForm(out EquipmentModel dat)
        {
            // Builds the model to save from a copy of _recorderInfo plus the current boxes, with
            // login, FTP, SSL, tracking and stream mode forced to empty or off. The
            // ParticularPerson name goes into _svrData, which is sent alongside dat.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.SetEquipmentModelToForm()");

            // 機器情報サーバ情報を生成する
            dat = new EquipmentModel(_recorderInfo);

            // 機器情報
            dat.IPAddress = AddressTextBox.Text;
            // SaveBtn_Click runs CheckRecorderInfoForSetting before this, so the port text has
            // already passed validation when it is parsed here.
            dat.HttpPortNo = Int32.Parse(HttpPortTextBox.Text);
            dat.EquipmentLoginId = "";
            dat.EquipmentLoginPass = "";
            dat.EquipmentName = EquipmentTextBox.Text;
            dat.FtpPortNo = 0;
            dat.UseFtpFlag = false;
            dat.SslFlag = false;
            dat.AutoTracking = 0;
            dat.FourStreamMode = 0;

            // 専用端末
            _svrData.ParticularPersonName = ParticularPersonTextBox.Text;

            // カメラ情報のIPアドレスをGUIDに変換する
            foreach (KeyValuePair<int, CameraModel> item in dat.CameraList)
            {
                string strGuid;
                _guidList.TryGetValue(item.Key, out strGuid);
                // Each camera address is replaced by the GUID stored for its channel. TryGetValue
                // leaves strGuid null when the channel has no entry, and that null is what gets
                // stored.
                item.Value.IPAddress = strGuid;
            }
        }

        /// <summary>
        /// 機器情報取得後の入力値をモデルに格納する
        /// </summary>
        private void SetEquipmentModelToFormAfterGettingRecorderInfo()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.SetEquipmentModelToFormAfterGettingRecorderInfo()");

            // Copies the box values used for the fetch into _recorderInfo, and SaveBtn_Click later
            // requires the boxes to still equal them. The port is trimmed before parsing, so " 80"
            // is stored as 80.
            _recorderInfo.IPAddress = AddressTextBox.Text;
            _recorderInfo.HttpPortNo = Int32.Parse(HttpPortTextBox.Text.Trim());
            _recorderInfo.EquipmentLoginId = "";
            _recorderInfo.EquipmentLoginPass = "";
        }

        /// <summary>
        /// 機器情報のデフォルト値をセット
        /// </summary>
        private void SetDefaultEquipmentModel()
        {
            // Starting values for add mode: an empty address, port DEFAULT_HTTP_PORT_NO (80), the
            // no-catalog display name and each optional feature off. _svrData's ParticularPerson
            // name is also cleared.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.SetDefaultEquipmentModel()");

            // IPアドレス
            _recorderInfo.IPAddress = "";

            // HTTPポート番号
            _recorderInfo.HttpPortNo = DEFAULT_HTTP_PORT_NO;

            // 登録時　使用しない
            _recorderInfo.UseHttpFlag = false;

            _recorderInfo.EquipmentLoginId = "";

            _recorderInfo.EquipmentLoginPass = "";

            // 機器カタログ情報
            _recorderInfo.DispCatalogName = SettingMessageResource.EQP_CTL_MAIN_NO_CATALOG_NAME;

            // 機器名
            _recorderInfo.EquipmentName = "";

            // FTPポート番号
            _recorderInfo.FtpPortNo = 0;

            // FTPを使用するか
            _recorderInfo.UseFtpFlag = false;

            // SSLを使用するか
            _recorderInfo.SslFlag = false;

            // 自動トラッキングを使用するか
            _recorderInfo.AutoTracking = 0;
            _recorderInfo.FourStreamMode = 0;

            // 専用端末
            _svrData.ParticularPersonName = "";
        }

        /// <summary>
        /// 機器情報画面表示
        /// </summary>
        private void DispEquipmentModel()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.DispEquipmentModel()");

            // 機器情報
            AddressTextBox.Text = _recorderInfo.IPAddress;

            // The port is shown through ToString, the same form SaveBtn_Click compares the box
            // against.
            HttpPortTextBox.Text = _recorderInfo.HttpPortNo.ToString();

            CategoryTextBlock.Text = _recorderInfo.DispCatalogName;

            EquipmentTextBox.Text = _recorderInfo.EquipmentName;
            ParticularPersonTextBox.Text = _svrData.ParticularPersonName;

        }

        /// <summary>
        /// ボタンの活性状態を初期化する
        /// </summary>
        private void InitializeButtonEnabled()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.InitializeButtonEnabled()");

            // 追加の場合はカメラ情報設定ボタンを非活性化する
            if (_EditType == SetupEditType.AddType)
            {
                // Camera settings need a camera list, so in add mode the button stays disabled
                // until a fetch succeeds; in update mode the stored device already has a list.
                CameraSettingBtn.IsEnabled = false;
            }
            else
            {
                CameraSettingBtn.IsEnabled = true;
            }
        }

        /// <summary>
        /// 入力された情報が機器カタログ情報取得に必要な入力欄の状態を確認します
        /// </summary>
        /// <returns>
        /// true:入力されている
        /// false:よく入力されていない
        /// </returns>
        private bool CheckRecorderInfoForEquipmentCatalogSetting()
        {
            // Validates only what a fetch needs: address and port. Both checks always run, so
            // every invalid box is tinted in one pass, and the result is false if either one
            // fails.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.CheckRecorderInfoForEquipmentCatalogSetting()");

            bool bResult = true;

            // IPアドレスチェック
            CheckAddress networkUtil = new CheckAddress(AddressTextBox.Text, CheckInputString.DefaultRange.MIN, IpInfoDefinition.MAX_LENGTH_OF_ADDRESS_OPERATION);
            string validIp = null;
            // When eliminateZero returns true, the box is updated to show the value it returns in
            // validIp.
            if (networkUtil.eliminateZero(ref validIp))
            {
                AddressTextBox.Text = validIp;
            }
            if (!networkUtil.CheckInputData())
            {
                bResult = false;
                AddressTextBox.Background = errorBrush;
            }
            else
            {
                // baseBrush is restored only over errorBrush, so a valid box with some other
                // background keeps it.
                if (AddressTextBox.Background.Equals(errorBrush))
                {
                    AddressTextBox.Background = baseBrush;
                }
            }

            // HTTPポート番号チェック
            CheckEquipmentHttpPortNo httpUtil = new CheckEquipmentHttpPortNo(HttpPortTextBox.Text, CheckInputString.DefaultRange.MIN, CheckInputString.DefaultRange.EQ_HTTP_MAX);
            // The port must fall between DefaultRange.MIN and DefaultRange.EQ_HTTP_MAX, as judged
            // by CheckEquipmentHttpPortNo.
            if (!httpUtil.CheckInputData())
            {
                bResult = false;
                HttpPortTextBox.Background = errorBrush;
            }
            else
            {
                if (HttpPortTextBox.Background.Equals(errorBrush))
                {
                    HttpPortTextBox.Background = baseBrush;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 入力された情報が登録に必要な入力欄の状態を確認します
        /// </summary>
        /// <returns>
        /// true:入力されている
        /// false:よく入力されていない
        /// </returns>
        private bool CheckRecorderInfoForSetting()
        {
            // Full validation before saving. It runs the fetch checks on address and port, then
            // checks the equipment name with 16 as CheckStringName's upper bound, then the
            // ParticularPerson name with the same bound while its box is visible. Every check
            // runs, so all invalid boxes are tinted at once.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.CheckRecorderInfoForSetting()");

            bool bResult = true;

            // IPアドレスチェック
            CheckAddress networkUtil = new CheckAddress(AddressTextBox.Text, CheckInputString.DefaultRange.MIN, IpInfoDefinition.MAX_LENGTH_OF_ADDRESS_OPERATION);
            string validIp = null;
            if (networkUtil.eliminateZero(ref validIp))
            {
                AddressTextBox.Text = validIp;
            }
            if (!networkUtil.CheckInputData())
            {
                bResult = false;
                AddressTextBox.Background = errorBrush;
            }
            else
            {
                if (AddressTextBox.Background.Equals(errorBrush))
                {
                    AddressTextBox.Background = baseBrush;
                }
            }

            // HTTPポート番号チェック
            CheckEquipmentHttpPortNo httpUtil = new CheckEquipmentHttpPortNo(HttpPortTextBox.Text, CheckInputString.DefaultRange.MIN, CheckInputString.DefaultRange.EQ_HTTP_MAX);
            if (!httpUtil.CheckInputData())
            {
                bResult = false;
                HttpPortTextBox.Background = errorBrush;
            }
            else
            {
                if (HttpPortTextBox.Background.Equals(errorBrush))
                {
                    HttpPortTextBox.Background = baseBrush;
                }
            }

            // 入力文字列チェック
            CheckStringName strUtil = new CheckStringName(EquipmentTextBox.Text, CheckInputString.DefaultRange.MIN, 16);
            if (!strUtil.CheckInputData())
            {
                bResult = false;
                EquipmentTextBox.Background = errorBrush;
            }
            else
            {
                if (EquipmentTextBox.Background.Equals(errorBrush))
                {
                    EquipmentTextBox.Background = baseBrush;
                }
            }

            // 専用端末を入力文字列チェック
            if (Visibility.Visible == ParticularPersonTextBox.Visibility)
            {
                // A hidden ParticularPerson box is not checked, so its contents cannot block
                // saving when ParticularPersonServerInfo is 0.
                CheckStringName particularPersonStrUtil = new CheckStringName(ParticularPersonTextBox.Text, CheckInputString.DefaultRange.MIN, 16);
                if (!particularPersonStrUtil.CheckInputData())
                {
                    bResult = false;
                    ParticularPersonTextBox.Background = errorBrush;
                }
                else
                {
                    if (ParticularPersonTextBox.Background.Equals(errorBrush))
                    {
                        ParticularPersonTextBox.Background = baseBrush;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 保存ボタンタップ時に重複エラーが発生したら表示する処理
        /// </summary>
        private void ShowDuplication()
        {
            // Shown after AddFMServerInfo or UpdateFMServerInfo returns ERROR_DUPLICATION.
            APLog.Print("SetupAp", APLog.LogLevel.Debug, "MiddleItemFaceMatchingServerRegistForm.ShowDuplication()");

            MessageBox.Show(
                SettingMessageResource.COM_MSG_TEXT_DUPLICATION,
                SettingMessageResource.COM_MSG_CAPTION_DUPLICATION,
                MessageBoxButton.OK,
                MessageBoxImage.Warning);
        }

        /// <summary>
        /// GUIDが修正された場合
        /// </summary>
        /// <param name="guid">GUID</param>
        /// <param name="camModel">機器情報</param>
        /// <returns>
        /// true:変更されている
        /// false:変更されていない
        /// </returns>
        private bool CheckGuidChange(string guid, out CameraModel camModel)
        {
            // Looks for the GUID among the cameras in _recorderInfoRef, which hold GUIDs as
            // addresses, then finds that camera's CameraId in any registered equipment. Example:
            // if channel 2 was saved with GUID G and CameraId 15, a new fetch that reports G
            // returns the registered camera with CameraId 15 and true. The first match in
            // enumeration order wins; with no match, camModel stays null and the result is false.
            camModel = null;

            // カメラ情報分ループする
            // 通信結果として引数であるGUIDと一致するGUIDを検索する
            foreach (KeyValuePair<int, CameraModel> item in _recorderInfoRef.CameraList)
            {
                if (guid == item.Value.IPAddress)
                {
                    // 機器情報分ループする
                    foreach (EquipmentModel equipment in _equipments)
                    {
                        // カメラ情報分ループする
                        foreach (KeyValuePair<int, CameraModel> cameraEntry in equipment.CameraList)
                        {
                            // 顔照合ビューワサーバ情報から検索したカメラIDと一致するのかを確認する
                            if (item.Value.CameraId == cameraEntry.Value.CameraId)
                            {
                                // カメラ情報を返す
                                camModel = cameraEntry.Value;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// カメラ情報の被りがないかを確認する
        /// </summary>
        /// <param name="guid">GUID</param>
        /// <param name="guidList">GUID配列</param>
        /// <returns>
        /// true:被りがある
        /// false:被りがない
        /// </returns>
        private bool CheckSameGUID(string guid, List<string> guidList)
        {
            // GUID配列分ループする
            foreach (string item in guidList)
            {
                // 引数とGUID配列が一致したらtrue
                if (guid == item)
                {
                    // Linear search that returns true on the first equal string, and false for an
                    // empty list.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 顔照合ビューワサーバのカメラ情報を更新する
        /// </summary>
        /// <param name="eqModel">機器情報</param>
        private void SetFMServerCameraInfo(EquipmentModel eqModel)
        {
            // カメラ情報分ループする
            foreach (KeyValuePair<int, CameraModel> item in eqModel.CameraList)
            {
                // フラグ判定
                bool flg = false;

                // 機器情報分ループする
                foreach (EquipmentModel equipment in _equipments)
                {
                    // 顔照合ビューワサーバからカメラIPアドレスが登録されていないか検索する
                    if (equipment.EquipmentType == 0)
                    {
                        // カメラ情報分ループする
                        foreach (KeyValuePair<int, CameraModel> cameraEntry in equipment.CameraList)
                        {
                            // 同じカメラIDが登録されているか確認する
                            if (item.Value.CameraId == cameraEntry.Value.CameraId)
                            {
                                // 既に登録されているカメラ情報を設定する
                                item.Value.CatalogName = cameraEntry.Value.CatalogName;
                                // Each camera in the copy is refreshed by up to four passes,
                                // stopping at the first that matches. In order: type-0 equipment
                                // by CameraId, type-0 equipment by resolved address, other
                                // equipment by CameraId, other equipment by resolved address. A
                                // CameraId match keeps the camera's own CameraId; an address match
                                // also takes over the registered CameraId.
                                item.Value.DispCatalogName = cameraEntry.Value.DispCatalogName;
                                item.Value.PanTiltType = cameraEntry.Value.PanTiltType;
                                // カメラ名
                                item.Value.CameraName = cameraEntry.Value.CameraName;
                                flg = true;
                                break;
                            }
                        }
                        if (flg)
                        {
                            break;
                        }
                    }
                }

                // The address passes resolve each registered camera's host name through
                // ConvertHostNameToIpAddress on every comparison.
                if (!flg)
                {
                    // 機器情報分ループする
                    foreach (EquipmentModel equipment in _equipments)
                    {
                        // 顔照合ビューワサーバからカメラIPアドレスが登録されていないか検索する
                        if (equipment.EquipmentType == 0)
                        {
                            // カメラ情報分ループする
                            foreach (KeyValuePair<int, CameraModel> cameraEntry in equipment.CameraList)
                            {
                                // 変換する
                                string strCnvIPAddress = ConvertHostNameToIpAddress(cameraEntry.Value.IPAddress);

                                // 同じIPアドレスが登録されているカメラを取得する
                                if (item.Value.IPAddress == strCnvIPAddress)
                                {
                                    // 既に登録されているカメラ情報を設定する
                                    item.Value.CameraId = cameraEntry.Value.CameraId;
                                    item.Value.CatalogName = cameraEntry.Value.CatalogName;
                                    item.Value.DispCatalogName = cameraEntry.Value.DispCatalogName;
                                    item.Value.PanTiltType = cameraEntry.Value.PanTiltType;
                                    // カメラ名
                                    item.Value.CameraName = cameraEntry.Value.CameraName;
                                    flg = true;
                                    break;
                                }
                            }
                            if (flg)
                            {
                                break;
                            }
                        }
                    }
                }

                if (!flg)
                {
                    // 機器情報分ループする
                    foreach (EquipmentModel equipment in _equipments)
                    {
                        // 顔照合ビューワサーバ以外からカメラが登録されていないか検索する
                        if (equipment.EquipmentType != 0)
                        {
                            // カメラ情報分ループする
                            foreach (KeyValuePair<int, CameraModel> cameraEntry in equipment.CameraList)
                            {
                                // 同じカメラIDが登録されているか確認する
                                if (item.Value.CameraId == cameraEntry.Value.CameraId)
                                {
                                    // 既に登録されているカメラ情報を設定する
                                    item.Value.CatalogName = cameraEntry.Value.CatalogName;
                                    item.Value.DispCatalogName = cameraEntry.Value.DispCatalogName;
                                    item.Value.PanTiltType = cameraEntry.Value.PanTiltType;
                                    // カメラ名
                                    item.Value.CameraName = cameraEntry.Value.CameraName;
                                    flg = true;
                                    break;
                                }
                            }
                            if (flg)
                            {
                                break;
                            }
                        }
                    }

                    if (!flg)
                    {
                        // 機器情報分ループする
                        foreach (EquipmentModel equipment in _equipments)
                        {
                            // 顔照合ビューワサーバ以外からカメラIPアドレスが登録されていないか検索する
                            if (equipment.EquipmentType != 0)
                            {
                                // カメラ情報分ループする
                                foreach (KeyValuePair<int, CameraModel> cameraEntry in equipment.CameraList)
                                {
                                    // 変換する
                                    string strCnvIPAddress = ConvertHostNameToIpAddress(cameraEntry.Value.IPAddress);

                                    // 同じIPアドレスが登録されているカメラを取得する
                                    if (item.Value.IPAddress == strCnvIPAddress)
                                    {
                                        // 既に登録されているカメラ情報を設定する
                                        item.Value.CameraId = cameraEntry.Value.CameraId;
                                        item.Value.CatalogName = cameraEntry.Value.CatalogName;
                                        item.Value.DispCatalogName = cameraEntry.Value.DispCatalogName;
                                        item.Value.PanTiltType = cameraEntry.Value.PanTiltType;
                                        // カメラ名
                                        item.Value.CameraName = cameraEntry.Value.CameraName;
                                        flg = true;
                                        break;
                                    }
                                }
                                if (flg)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // When nothing matched in any pass, the camera is shown as new, with CameraId
                    // 0 and "--" names.
                    if (!flg)
                    {
                        //カメラ情報を初期化
                        item.Value.CameraId = 0;
                        item.Value.CatalogName = "--";
                        item.Value.DispCatalogName = "--";
                        item.Value.PanTiltType = 0;
                        item.Value.CameraName = "--";
                    }
                }

                // カメラ情報の初期化
                item.Value.CameraLogId = "";
                // After matching, login, compression, stream and version settings are blanked for
                // every camera, whichever pass matched; the HTTP port keeps the value set in the
                // camera dialog.
                item.Value.CameraLogPass = "";
                item.Value.CompressType = 0;
                item.Value.EncChannelId = 0;
                item.Value.TimeZone = 0;
                item.Value.AudioBitrate = 0;
                item.Value.AudionInterval = 0;
                // カメラ設定画面で入力したHTTPポート番号を保持する
                item.Value.HttpPortNo = item.Value.HttpPortNo;
                item.Value.FtpPortNo = 0;
                item.Value.ResolutionType = 0;
                item.Value.FrameRate = 0;
                item.Value.StreamType = 0;
                item.Value.VersionNo = "";
                item.Value.FourStreamMode = 0;
            }
        }

        /// <summary>
        /// 顔照合ビューワサーバのカメラ情報を更新する
        /// </summary>
        private void SetMatchingFMServerCameraAddress()
        {
            // 機器情報分ループする
            foreach (KeyValuePair<int, CameraModel> item in _recorderInfo.CameraList)
            {
                // 照合結果表示用
                var tmpCameraModels = new Collection<CameraModel>();

                // 機器情報分ループする
                foreach (EquipmentModel equipment in _equipments)
                {
                    // 顔照合ビューワサーバからカメラIPアドレスが登録されていないか検索する
                    if (equipment.EquipmentType == 0)
                    {
                        // カメラ情報分ループする
                        foreach (var cameraEntry in equipment.CameraList)
                        {
                            // 変換する
                            string strCnvIPAddress = ConvertHostNameToIpAddress(cameraEntry.Value.IPAddress);

                            // 同じIPアドレスが登録されているカメラ情報を設定する
                            if (item.Value.IPAddress == strCnvIPAddress)
                            {
                                // 複数カメラの候補を格納する
                                var tmpCamModel = new CameraModel(cameraEntry.Value);
                                // The update constructor calls this after the stored GUIDs were
                                // turned into addresses, so it compares addresses. Every camera on
                                // type-0 equipment whose resolved address equals the channel's
                                // address is copied into that channel's candidate list.
                                tmpCameraModels.Add(tmpCamModel);
                            }
                        }
                    }
                }

                // One entry per channel, possibly empty, keyed by ChannelId like _guidList.
                _dicMatchingCameras.Add(item.Value.ChannelId, tmpCameraModels);
            }
        }

        /// <summary>
        /// ホスト名をIPアドレスに変換
        /// </summary>
        /// <param name="ipAddress">ipaddress</param>
        /// <returns>ip</returns>
        private string ConvertHostNameToIpAddress(string ipAddress)
        {
            string ip_address = ipAddress;

            try
            {
                if (!String.IsNullOrEmpty(ipAddress))
                {
                    IPAddress outAddress;
                    if (IPAddress.TryParse(ipAddress, out outAddress).Equals(false))
                    {
                        // IPアドレスでない場合はホスト名として解決する
                        ip_address = Dns.GetHostEntry(ipAddress).AddressList[0].ToString();
                    }
                }
            }
            catch (Exception)
            {
                ip_address = "";
            }

            return ip_address;
        }

        /// <summary>
        /// 専用端末表示
        /// </summary>
        private void ParticularPersonPnlVisible()
        {
            // ParticularPersonServerInfo 0 hides the label and box, and any other value shows
            // them. Each branch changes visibility only when the box is in the opposite state.
            // Visibility in turn decides whether CheckRecorderInfoForSetting validates the box.
            switch (_svrData.ParticularPersonServerInfo)
            {
                // 専用端末サーバ無しの場合
                case 0:
                    if (ParticularPersonTextBox.Visibility == Visibility.Visible)
                    {
                        this.ParticularPersonTextBlock.Visibility = Visibility.Collapsed;
                        this.ParticularPersonTextBox.Visibility = Visibility.Collapsed;
                    }
                    break;

                // 専用端末サーバ有りの場合
                default:
                    if (ParticularPersonTextBox.Visibility == Visibility.Collapsed)
                    {
                        this.ParticularPersonTextBlock.Visibility = Visibility.Visible;
                        this.ParticularPersonTextBox.Visibility = Visibility.Visible;
                    }
                    break;
            }
        }

        /// <summary>
        /// 子ウィンドウの描画モードをソフトウェアに設定する(ウィンドウ読み込み時)
        /// </summary>
        /// <param name="sender">イベントの発生呼</param>
        /// <param name="e">ボタンイベント</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded handler for the progress window and the camera settings window, detached from
            // each after use; the sender must be a Window that already has an HwndSource.
            var window = sender as Window;
            if (window != null)
            {
                // Forces software rendering on the window's HWND composition target, leaving the
                // target untouched if it is already set.
                var hwndTarget = (PresentationSource.FromVisual(window) as HwndSource).CompositionTarget;
                if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// Standard dispose pattern: the progress window and WorkProgressDialog are disposed only
        /// when disposing is true. pbr is set to null at the end of each fetch, so it is non-null
        /// here only if a fetch did not reach its end.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //待ちメッセージのDispose
                if (pbr != null)
                {
                    pbr.Dispose();
                }
                //WPDのDispose
                if (_wpd != null)
                {
                    _wpd.Dispose();
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that no finalizer needs to run for this object after explicit
            // disposal.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
