/*
 * Shows a modal dialog that edits the network address, login and port settings of equipment items,
 * stepping through the items marked as checked in a list. The constructor copies the caller's
 * list, and all edits are written into that copy. Back and Next each validate the screen, write it
 * into the current copy item and then load the neighbouring checked item. OK does the same
 * validation and write, then exposes the copy through EqModelList and sets DialogResult to true;
 * Cancel closes with false. The edit mode fixed at construction decides whether only the four IP
 * address boxes or most fields can be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;

using MahApps.Metro;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// DeviceEditWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class DeviceEditWindow : MetroWindow
    {
        //--------------------
        // 定数
        //--------------------
        // IPアドレス最小値
        private const int MIN_INPUT_IPADDRESS = 0;
        // IPアドレス最大値
        private const int MAX_INPUT_IPADDRESS = 255;
        #region メンバー変数
        // アイテムの背景色
        private Brush _itemDefaultBackgroundColor;
        // 選択しているIndex
        private int _selectedIndex =0;
        // 編集モード
        private EditModes _editMode;
        // 編集対象開始Index
        private int _edittargetstartindex = 0;
        // 編集対象終了Index
        private int _edittargetendindex = 0;
        // IPアドレスの配列
        private List<TextBox> _ipAddrTextBox = new List<TextBox>();
        #endregion
        #region プロパティー

        /// <summary>
        /// 機器設定データ
        /// </summary>
        public List<EquipmentSettingDataModel> EqModelList
        {
            // After OK this returns the edited copy list, not the list passed to the constructor;
            // before OK it returns the caller's list.
            get { return _eqModelList; }
            set { _eqModelList = value; }
        }

        #endregion

        #region コンストラクタ
        // 機器設定データ
        private List<EquipmentSettingDataModel> _eqModelList = new List<EquipmentSettingDataModel>();
        // 機器設定データのコピー
        private List<EquipmentSettingDataModel> _eqModelListCopy = new List<EquipmentSettingDataModel>();
        /// <summary>
        /// These labels are shown in txtEquipmentType and also serve as the type key:
        /// SetControlDisplay, CheckInputItem and SetInputData compare txtEquipmentType.Text against
        /// them rather than reading EquipmentType.
        /// </summary>
        readonly string EQUIPMENT_TYPE_RECORDER = SettingMessageResource.EQUIPMENT_DIV_RECORDER;
        readonly string EQUIPMENT_TYPE_CAMERA = SettingMessageResource.EQUIPMENT_DIV_CAMERA;
        readonly string EQUIPMENT_TYPE_MIC = SettingMessageResource.EQUIPMENT_DIV_MIC;
        readonly string EQUIPMENT_TYPE_ENCODER = SettingMessageResource.EQUIPMENT_DIV_ENCODER;
        readonly string EQUIPMENT_TYPE_DECODER = SettingMessageResource.EQUIPMENT_DIV_DECODER;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceEditWindow(EditModes editMode, int selectIndex, List<EquipmentSettingDataModel> eqModelList)
        {
            InitializeComponent();

            // _edittargetstartindex and _edittargetendindex hold the indexes of the first and last
            // checked items. They bound Back/Next navigation, and both are -1 when no item is
            // checked, because IndexOf(null) finds nothing in a list without null entries.
            _editMode = editMode;
            _selectedIndex = selectIndex;
            _eqModelList = eqModelList;

            // Edits go into this copy so that Cancel leaves the caller's items unchanged. Members
            // copied by reference, such as RecorderInfo, still point at the same objects as the
            // caller's items.
            _eqModelListCopy = this.CreateCopyList(eqModelList);

            // The button handlers are wired here in code, so each one runs once per click.
            BtnOK.Click += new RoutedEventHandler(this.BtnOK_Click);
            BtnCancel.Click += new RoutedEventHandler(this.BtnCancel_Click);
            BtnBack.Click += new RoutedEventHandler(this.BtnBack_Click);
            BtnNext.Click += new RoutedEventHandler(this.BtnNext_Click);

            // Box order matters: SetData fills the boxes by position from the dotted address, and
            // CheckInputItem marks or resets all four together.
            _ipAddrTextBox.Add(txtIPAddress1);
            _ipAddrTextBox.Add(txtIPAddress2);
            _ipAddrTextBox.Add(txtIPAddress3);
            _ipAddrTextBox.Add(txtIPAddress4);

            // The title box's background is captured before any validation can turn a field red;
            // it is later used to restore every field, not only the title.
            _itemDefaultBackgroundColor = txtEquipmentTitle.Background;

            // If the requested item is not checked, the selection jumps to the first checked item.
            // For example, with selectIndex 0 unchecked and items 2 and 5 checked, item 2 is
            // shown. If nothing is checked, the requested index stays.
            if (!eqModelList[selectIndex].IsChecked)
            {
                var firstDataModel = eqModelList.Where(prm => prm.IsChecked == true).DefaultIfEmpty(null).First();
                if (firstDataModel != null)
                {
                    selectIndex = eqModelList.IndexOf(firstDataModel);
                    _selectedIndex = selectIndex;
                }
            }

            // With checked items at 2 and 5, start is 2 and end is 5. Items in between that are
            // unchecked are skipped by Back/Next.
            var edittargetstartDataModel = eqModelList.Where(prm => prm.IsChecked == true).DefaultIfEmpty(null).First();
            _edittargetstartindex = eqModelList.IndexOf(edittargetstartDataModel);
            var edittargetendDataModel = eqModelList.Where(prm => prm.IsChecked == true).DefaultIfEmpty(null).Last();
            _edittargetendindex = eqModelList.IndexOf(edittargetendDataModel);

            // The enabled state of the controls follows the item shown, after the checked-item
            // search above has moved the selection.
            InitialWindowControl(editMode, eqModelList[selectIndex]);
            // SetData must run before SetControlDisplay, because the latter decides FTP visibility
            // from the type text that SetData writes.
            this.SetData(eqModelList[selectIndex]);
            this.SetControlDisplay();

        }
        #endregion
        #region メソッド

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            // On failed validation the dialog stays open, and CheckInputItem has already painted
            // the invalid fields red.
            if (!CheckInputItem())
            {
                MessageBox.Show(SettingMessageResource.DEVICE_EDIT_WINDOW_0001);
                return;
            }
            // The current screen is written into the copy item first, so the item shown last is
            // included in the list that OK hands back.
            SetInputData(_eqModelListCopy[_selectedIndex]);
            _eqModelList = _eqModelListCopy;
            this.DialogResult = true;
            this.Close();
        }
        /// <summary>
        /// Cancelボタンクリック
        /// </summary>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        /// <summary>
        /// Nextボタンクリック
        /// </summary>
        private void BtnNext_Click(object sender, RoutedEventArgs e)
        {
            // The current item is validated and saved before moving, so invalid input blocks
            // navigation and nothing typed is lost when switching items.
            if (!CheckInputItem())
            {
                MessageBox.Show(SettingMessageResource.DEVICE_EDIT_WINDOW_0001);
                return;
            }
            SetInputData(_eqModelListCopy[_selectedIndex]);

            // The loop searches forward for the next checked item, up to the last checked index.
            // With checked items 2, 4 and 5 and item 2 selected, it stops at 4. If no checked item
            // follows, _selectedIndex is unchanged and the same item is reloaded.
            for (int i = _selectedIndex + 1; i <= _edittargetendindex; i++)
            {
                if (_eqModelListCopy[i].IsChecked)
                {
                    _selectedIndex = i;
                    break;
                }
            }
            // The controls are re-initialised per item because IP editability depends on each
            // item's offline flag and recorder equipment id.
            InitialWindowControl(_editMode, _eqModelListCopy[_selectedIndex]);
            SetData(_eqModelListCopy[_selectedIndex]);
            SetControlDisplay();          
        }
        /// <summary>
        /// Backボタンクリック
        /// </summary>
        private void BtnBack_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckInputItem())
            {
                MessageBox.Show(SettingMessageResource.DEVICE_EDIT_WINDOW_0001);
                return;
            }
            SetInputData(_eqModelListCopy[_selectedIndex]);

            // This mirrors Next, searching backwards to the first checked index. Math.Max keeps
            // the lower bound at 0 when the start index is -1. From item 4 with checked items 2, 4
            // and 5, it moves to 2.
            for (int i = _selectedIndex - 1; i >= Math.Max(_edittargetstartindex, 0); i--)
            {
                if (_eqModelListCopy[i].IsChecked)
                {
                    _selectedIndex = i;
                    break;
                }
            }
            
            
            InitialWindowControl(_editMode, _eqModelListCopy[_selectedIndex]);
            SetData(_eqModelListCopy[_selectedIndex]);
            SetControlDisplay();
        }

        /// <summary>
        /// Switches this window's composition target to software-only rendering once it is loaded,
        /// so WPF draws it without hardware acceleration.
        /// </summary>
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var window = sender as Window;
            if (window == null)
                return;

            // PresentationSource for a shown window is its HwndSource, whose CompositionTarget
            // carries the RenderMode setting.
            var hwndSource = PresentationSource.FromVisual(window) as HwndSource;
            var renderTarget = hwndSource.CompositionTarget;

            if (renderTarget.RenderMode != RenderMode.SoftwareOnly)
            {
                renderTarget.RenderMode = RenderMode.SoftwareOnly;
            }
        }
        /// <summary>
        /// 機器設定のコピーリスト作成
        /// </summary>
        /// <param name="eqModelList"></param>
        /// <returns></returns>
        private List<EquipmentSettingDataModel> CreateCopyList(List<EquipmentSettingDataModel> eqModelList)
        {
            // The copy is one level deep: scalar values and strings are copied, and object members
            // are assigned by reference. Changes to those shared objects through the copy, such as
            // the RecorderInfo updates in SetInputData, are visible from the caller's items too.
            var copyData = new List<EquipmentSettingDataModel>();

            foreach (var data in eqModelList)
            {
                var model = new EquipmentSettingDataModel();
                // コピー
                model.IsRegistered = data.IsRegistered;
                model.IsChecked = data.IsChecked;
                model.Icon = data.Icon;
                model.EquipmentType = data.EquipmentType;
                model.IpAddress = data.IpAddress;
                model.HttpPort = data.HttpPort;
                model.ModelName = data.ModelName;
                model.Result = data.Result;
                model.TimeSync = data.TimeSync;
                model.ChkSyncTime = data.ChkSyncTime;
                model.BtnSyncSetting = data.BtnSyncSetting;
                model.CameraName = data.CameraName;
                model.MacAddress = data.MacAddress;
                model.MaxCh = data.MaxCh;
                model.Version = data.Version;
                model.SerialNo = data.SerialNo;
                model.UserName = data.UserName;
                model.FtpPort = data.FtpPort;
                model.PassBox = data.PassBox;
                model.Password = data.Password;
                model.ViewPassword = data.ViewPassword;
                model.No = data.No;
                model.EquipmentInfo = data.EquipmentInfo;
                model.ProxyFlag = data.ProxyFlag;
                model.InterNetMode = data.InterNetMode;
                model.SslFlag = data.SslFlag;
                model.Ssl = data.Ssl;
                model.Cipher = data.Cipher;
                model.OffLineFlag = data.OffLineFlag;
                model.NoUserRegist = data.NoUserRegist;
                model.DefaultIPFlg = data.DefaultIPFlg;
                // ディープコピーしない
                model.DeviceData = data.DeviceData;
                model.ErrorColor = data.ErrorColor;
                model.TimeSyncSettingInfo = data.TimeSyncSettingInfo;
                model.RecorderInfo = data.RecorderInfo;
                model.DicChMicModel = data.DicChMicModel;
                model.DicMicChannelCh = data.DicMicChannelCh;
                model.PcMORInfoList = data.PcMORInfoList;
                model.SchView = data.SchView;
                model.SetDataList = data.SetDataList;
                model.IsChangedIPAddress = data.IsChangedIPAddress;
                                

                copyData.Add(model);
            }

            return copyData;
        }

        #region　画面表示制御
        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="targetData"></param>
        private void SetData(EquipmentSettingDataModel targetData)
        {
            // The type label chosen here drives later type checks, so any EquipmentType without a
            // case leaves the previous item's label in place.
            switch (targetData.EquipmentType)
            {
                case EquipmentSettingType.レコーダー:
                    this.txtEquipmentType.Text = EQUIPMENT_TYPE_RECORDER;
                    break;
                case EquipmentSettingType.カメラ:
                    this.txtEquipmentType.Text = EQUIPMENT_TYPE_CAMERA;
                    break;
                case EquipmentSettingType.マイク:
                    this.txtEquipmentType.Text = EQUIPMENT_TYPE_MIC;
                    break;
                case EquipmentSettingType.エンコーダー:
                    this.txtEquipmentType.Text = EQUIPMENT_TYPE_ENCODER;
                    break;
                case EquipmentSettingType.デコーダー:
                    this.txtEquipmentType.Text = EQUIPMENT_TYPE_DECODER;
                    break;
            }
            string[] ipArray = targetData.IpAddress.Split('.');
            for (int i = 0; i < ipArray.Length; i++)
            {
                this._ipAddrTextBox[i].Text = ipArray[i];
            }
            this.Title = targetData.ModelName;
            this.txtEquipmentTitle.Text = targetData.CameraName;
            this.txtVersion.Text = targetData.Version;
            this.txtUserName.Text = targetData.UserName;
            this.txtPassword.Password = targetData.Password;
            this.txtHttpPort.Text = targetData.HttpPort.ToString();
            this.chkProxy.IsChecked = targetData.ProxyFlag;
            this.txtFtpPort.Text = targetData.FtpPort.ToString();
            this.chkInterNetMode.IsChecked = targetData.InterNetMode;
            this.chkSSLMode.IsChecked = targetData.SslFlag;
            // The language default is read from the registry each time an item is shown, and it
            // takes part in the SSL visibility rule below.
            string languageSetting = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageDefault");

            // The SSL option is shown for recorders only when the model name contains "NX400", and
            // for cameras and microphones unless the language is "zh-CN". It is hidden for
            // encoders, and a decoder keeps whatever visibility the previous item left. Hidden
            // keeps the layout space, unlike Collapsed.
            switch (targetData.EquipmentType)
            {
                case EquipmentSettingType.レコーダー:
                    if (targetData.ModelName.Contains("NX400") && !languageSetting.Equals("zh-CN"))
                    {
                        this.chkSSLMode.Visibility = Visibility.Visible;
                        this.SSLModeTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.chkSSLMode.Visibility = Visibility.Hidden;
                        this.SSLModeTitle.Visibility = Visibility.Hidden;
                    }
                    break;
                case EquipmentSettingType.カメラ:
                case EquipmentSettingType.マイク:
                    if(!languageSetting.Equals("zh-CN"))
                    {
                        this.chkSSLMode.Visibility = Visibility.Visible;
                        this.SSLModeTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.chkSSLMode.Visibility = Visibility.Hidden;
                        this.SSLModeTitle.Visibility = Visibility.Hidden;
                    }
                    break;
                case EquipmentSettingType.エンコーダー:
                    this.chkSSLMode.Visibility = Visibility.Hidden;
                    this.SSLModeTitle.Visibility = Visibility.Hidden;
                    break;
            }
        }
        /// <summary>
        /// 画面表示制御
        /// </summary>
        private void SetControlDisplay()
        {
            // The FTP port only applies to recorders, so it is collapsed for other types.
            // CheckInputItem likewise checks it only for recorders.
            if (this.txtEquipmentType.Text == EQUIPMENT_TYPE_RECORDER)
            {
                this.txtFtpPortTitle.Visibility = Visibility.Visible;
                this.txtFtpPort.Visibility = Visibility.Visible;
            }
            else
            {
                this.txtFtpPortTitle.Visibility = Visibility.Collapsed;
                this.txtFtpPort.Visibility = Visibility.Collapsed;
            }
            // Back is disabled at or before the first checked index and Next at or after the last.
            // With checked items 2 to 5, showing item 5 disables Next only, and showing item 2
            // disables Back only.
            if (this._eqModelList.Count > 0)
            {
                BtnBack.IsEnabled = true;
                BtnNext.IsEnabled = true;
                if (_selectedIndex <= _edittargetstartindex)
                {
                    BtnBack.IsEnabled = false;
                }
                if (_selectedIndex >= _edittargetendindex)
                {
                    BtnNext.IsEnabled = false;
                }
            }
            else
            {
                BtnBack.IsEnabled = false;
                BtnNext.IsEnabled = false;
            }
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private Boolean CheckInputItem()
        {
            var ret = true; // リターン
            bool chkIpadd = true; // IPアドレスの判定
            // IPアドレスが未入力の場合
            string inputIPAdd = string.Empty;
            // The four box texts are joined without separators, so the result is empty only when
            // every box is empty.
            foreach (var textbox in this._ipAddrTextBox)
            {
                inputIPAdd += textbox.Text;
            }
            if(string.IsNullOrEmpty(inputIPAdd))
            {
                // IPアドレスの背景色をデフォルトに書き換える
                foreach (var textbox in this._ipAddrTextBox)
                {
                    if (textbox.Background == Brushes.Red)
                    {
                        textbox.Background = this._itemDefaultBackgroundColor;
                    }
                }                
            }
            //IPアドレス
            if (chkIpadd)
            {
                IPAddress ipAddress = null;
                // The boxes are joined with dots and parsed by IPAddress.TryParse. If parsing
                // fails, all four boxes are marked red together.
                if (!IPAddress.TryParse(
                    string.Format("{0}.{1}.{2}.{3}", txtIPAddress1.Text, txtIPAddress2.Text, 
                        txtIPAddress3.Text, txtIPAddress4.Text), out ipAddress))
                {
                    chkIpadd = false;
                }
            }
            
            if (!chkIpadd)
            {
                foreach (var textbox in this._ipAddrTextBox)
                {
                    textbox.Background = Brushes.Red;
                    ret = false;
                }
            }
            else
            {
                foreach (var textbox in this._ipAddrTextBox)
                {
                    // Backgrounds are compared by reference with Brushes.Red. Only a field this
                    // method painted red is restored, so other backgrounds are left alone.
                    if (textbox.Background == Brushes.Red)
                    {
                        textbox.Background = this._itemDefaultBackgroundColor;
                    }
                }
            }
            
            // In IPAddress mode only the address is validated, since the other fields are disabled
            // and keep the values loaded by SetData.
            if (this._editMode == EditModes.ALL)
            {
                var equipmentType = txtEquipmentType.Text;
                // タイトル
                var fieldcheck = new CheckStringName(txtEquipmentTitle.Text, 1, 16);
                if (!fieldcheck.CheckInputData())
                {
                    txtEquipmentTitle.Background = Brushes.Red;
                    ret = false;
                }
                else
                {
                    if (txtEquipmentTitle.Background == Brushes.Red)
                    {
                        txtEquipmentTitle.Background = this._itemDefaultBackgroundColor;
                    }
                }
                // ユーザー名
                bool chkUserName = true;
                // The user name checker depends on the type label: recorders, the
                // camera/encoder/microphone group and decoders each use their own class with
                // bounds 1 and 32. Any other label fails validation outright.
                if (equipmentType == EQUIPMENT_TYPE_RECORDER)
                {
                    //レコーダのログインIDチェック
                    var field = new CheckCommonUserId(txtUserName.Text, 1, 32);
                    if (!field.CheckInputData())
                    {
                        chkUserName = false;
                    }
                }
                else if (equipmentType == EQUIPMENT_TYPE_CAMERA || equipmentType == EQUIPMENT_TYPE_ENCODER || equipmentType == EQUIPMENT_TYPE_MIC)
                {
                    //カメラ、エンコーダ、マイクのログインIDチェック
                    var field = new CheckEquipmentsInput(txtUserName.Text, 1, 32);
                    if (!field.CheckInputData())
                    {
                        chkUserName = false;
                    }
                }
                else if (equipmentType == EQUIPMENT_TYPE_DECODER)
                {
                    //デコーダのログインIDチェック
                    var field = new CheckUserId(txtUserName.Text, 1, 32);
                    if (!field.CheckInputData())
                    {
                        chkUserName = false;
                    }
                }
                else
                {
                    chkUserName = false;
                }

                if (!chkUserName)
                {
                    txtUserName.Background = Brushes.Red;
                    ret = false;
                }
                else
                {
                    if (txtUserName.Background == Brushes.Red)
                    {
                        txtUserName.Background = this._itemDefaultBackgroundColor;
                    }
                }
                // パスワード
                bool chkPassword = true;
                if (equipmentType == EQUIPMENT_TYPE_RECORDER)
                {
                    //レコーダのパスワードチェック
                    var passwordlength = this.txtPassword.Password.Length;
                    // For recorders only the length is checked, so any password of up to 32
                    // characters, including an empty one, passes.
                    if (passwordlength < 0 || passwordlength > 32)
                    {
                        chkPassword = false;
                    }
                }
                else if (equipmentType == EQUIPMENT_TYPE_CAMERA || equipmentType == EQUIPMENT_TYPE_ENCODER || equipmentType == EQUIPMENT_TYPE_MIC)
                {
                    //カメラ、エンコーダ、マイクのパスワードチェック
                    var field = new CheckEquipmentsPassword(txtPassword.Password, 0, 32);
                    if (!field.CheckInputData())
                    {
                        chkPassword = false;
                    }
                }
                else if (equipmentType == EQUIPMENT_TYPE_DECODER)
                {
                    //デコーダのパスワードチェック
                    var field = new CheckUserPassword(txtPassword.Password, 0, 32);
                    if (!field.CheckInputData())
                    {
                        chkPassword = false;
                    }
                }
                else
                {
                    chkPassword = false;
                }

                if (!chkPassword)
                {
                    txtPassword.Background = Brushes.Red;
                    ret = false;
                }
                else
                {
                    if (txtPassword.Background == Brushes.Red)
                    {
                        txtPassword.Background = this._itemDefaultBackgroundColor;
                    }
                }
                // ポート番号
                var chk1 = new CheckEquipmentHttpPortNo(txtHttpPort.Text, 1, 5);
                if (!chk1.CheckInputData())
                {
                    txtHttpPort.Background = Brushes.Red;
                    ret = false;
                }
                else
                {
                    if (txtHttpPort.Background == Brushes.Red)
                    {
                        txtHttpPort.Background = this._itemDefaultBackgroundColor;
                    }
                }
                if (equipmentType == EQUIPMENT_TYPE_RECORDER)
                {
                    var chk2 = new CheckEquipmentFtpPortNo(txtFtpPort.Text, 1, 5);
                    if (!chk2.CheckInputData())
                    {
                        txtFtpPort.Background = Brushes.Red;
                        ret = false;
                    }
                    else
                    {
                        if (txtFtpPort.Background == Brushes.Red)
                        {
                            txtFtpPort.Background = this._itemDefaultBackgroundColor;
                        }
                    }
                }
            }
            // ret stays true only when every check passes; a failing field does not stop the
            // remaining fields from being checked and coloured.
            return ret;
        }
        #endregion

        #region データ登録
        /// <summary>
        /// 入力データ設定
        /// </summary>
        /// <param name="inputData"></param>
        private void SetInputData(EquipmentSettingDataModel inputData)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.障害, "Start");
            // IPアドレス
            string newIpAddress = string.Format("{0}.{1}.{2}.{3}", txtIPAddress1.Text, txtIPAddress2.Text, txtIPAddress3.Text, txtIPAddress4.Text);
            if (newIpAddress != inputData.IpAddress)
            {
                inputData.IpAddress = newIpAddress;
                inputData.IsChangedIPAddress = true;
            }
            // データ登録
            var equipmentType = txtEquipmentType.Text;
            inputData.CameraName = txtEquipmentTitle.Text;
            inputData.UserName = txtUserName.Text;
            inputData.Password = txtPassword.Password;
            // A new PasswordBox holding the password is built for the item each time. ViewPassword
            // is the password masked with that box's PasswordChar, one mask character per password
            // character.
            inputData.PassBox = new PasswordBox 
                                    {
                                        Password = txtPassword.Password,
                                        MaxLength = 32,
                                        Style = ResourceAssistant.GetResources("MaterialDesignPasswordBox") as Style,
                                        FontFamily = this.FontFamily,
                                    };
            inputData.ViewPassword = ConvertPasswordChar(inputData.Password, ((PasswordBox)inputData.PassBox).PasswordChar);
            // Int32.Parse relies on CheckInputItem having passed first. In IPAddress mode the port
            // text is the stored value written by SetData, so it still parses.
            inputData.HttpPort = Int32.Parse(txtHttpPort.Text);
            inputData.ProxyFlag = chkProxy.IsChecked;
            if (equipmentType == EQUIPMENT_TYPE_RECORDER)
            {
                inputData.FtpPort = Int32.Parse(txtFtpPort.Text);
            }
            inputData.InterNetMode = chkInterNetMode.IsChecked;
            inputData.SslFlag = chkSSLMode.IsChecked;

            // レコーダー機材情報予約保存
            if (inputData.RecorderInfo != null)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.障害, "Device data " + inputData.EquipmentType.ToString());
                APLog.PrintEx("ASM300", APLog.LogLevel.障害, "Device data " + inputData.RecorderInfo.IPAddress + " => " + inputData.IpAddress);
                APLog.PrintEx("ASM300", APLog.LogLevel.障害, "Device data " + inputData.RecorderInfo.HttpPortNo + " => " + inputData.HttpPort);

                inputData.RecorderInfo.EquipmentLoginId = this.txtUserName.Text;
                inputData.RecorderInfo.EquipmentLoginPass = this.txtPassword.Password;

                inputData.RecorderInfo.IPAddress = inputData.IpAddress;

                inputData.RecorderInfo.HttpPortNo = inputData.HttpPort;
                // For non-recorders the FTP box is hidden, but it still holds the FtpPort text
                // written by SetData, so this parse reads the stored value.
                inputData.RecorderInfo.FtpPortNo = Int32.Parse(this.txtFtpPort.Text);

                // レコーダー以外の場合、カメラ情報を更新する
                if (inputData.EquipmentType != EquipmentSettingType.レコーダー)
                {
                    foreach (CameraModel cam in inputData.RecorderInfo.CameraList.Values)
                    {
                        cam.CameraLogId = this.txtUserName.Text;
                        cam.CameraLogPass = this.txtPassword.Password;
                        cam.IPAddress = inputData.IpAddress;

                        cam.HttpPortNo = inputData.HttpPort;
                        cam.FtpPortNo = Int32.Parse(this.txtFtpPort.Text);
                    }
                }
            }
        }
        #endregion
        #region 画面初期化
        /// <summary>
        /// ウィンドウのコントロール初期化
        /// </summary>
        private void InitialWindowControl(EditModes editMode, EquipmentSettingDataModel dataModel)
        {
            // 編集モードで編集可能なアイテムを編集する
            switch (editMode)
            {
                // IPAddress mode disables every field except the address boxes and returns early,
                // leaving their enabled state untouched. Because the mode never changes during the
                // window's lifetime, this disabling holds for every item visited.
                case EditModes.IPAddress:
                    this.txtEquipmentType.IsEnabled = false;
                    this.txtEquipmentTitle.IsEnabled = false;
                    this.txtVersion.IsEnabled = false;
                    this.txtUserName.IsEnabled = false;
                    this.txtPassword.IsEnabled = false;
                    this.txtHttpPort.IsEnabled = false;
                    this.chkProxy.IsEnabled = false;
                    this.txtFtpPort.IsEnabled = false;
                    this.chkInterNetMode.IsEnabled = false;
                    return;
            }
            // OFFLINEかつチャンネルを持たない時のみIPアドレスの変更を許可する
            if (dataModel.OffLineFlag && dataModel.RecorderInfo.EquipmentId == 0)
            {
                txtIPAddress1.IsEnabled = true;
                txtIPAddress2.IsEnabled = true;
                txtIPAddress3.IsEnabled = true;
                txtIPAddress4.IsEnabled = true;
            }
            else
            {
                txtIPAddress1.IsEnabled = false;
                txtIPAddress2.IsEnabled = false;
                txtIPAddress3.IsEnabled = false;
                txtIPAddress4.IsEnabled = false;
            }
            txtEquipmentType.IsEnabled = false;
            txtVersion.IsEnabled = false;
        }
        #endregion
        #endregion
        #region 列挙型
        /// <summary>
        /// 編集モード
        /// </summary>
        public enum EditModes
        { 
            /// <summary>
            /// ALL allows editing of most fields, and IPAddress limits editing to the address boxes
            /// while still validating the address on each move.
            /// </summary>
            ALL,
            IPAddress
        }
        #endregion

        /// <summary>
        /// Returns the mask character repeated once per character of pas; for example "abc" with
        /// '*' gives "***", and an empty password gives an empty string.
        /// </summary>
        public static String ConvertPasswordChar(string pas, char mask)
        {
            var ret = string.Empty;

            for (var loop = 0; loop < pas.Length; loop++)
            {
                ret += mask.ToString();
            }

            return ret;
        }
    }
}
