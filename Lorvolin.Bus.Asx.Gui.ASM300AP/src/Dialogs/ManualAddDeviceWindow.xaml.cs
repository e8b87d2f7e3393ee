/*
 * Shows a modal dialog for manually registering one device, or a run of devices whose addresses
 * differ only in the last octet. The constructor fills the device-type list and the per-type model
 * lists, groups the eight octet boxes into a start and an end address, and wires the handlers.
 * Changing the device type or the recorder model changes which model list, FTP port fields and SSL
 * fields are shown. On OK, CheckInputItem validates every field and marks failures red; only if
 * all pass does CreateInputData build one EquipmentSettingDataModel per new address, skipping
 * addresses already present in the list given to the constructor, and store the result in
 * InputDataList before the dialog closes with a true result.
 */
using MahApps.Metro.Controls;
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using System.Collections.Generic;
using System.Windows.Interop;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// ManualAddDeviceWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ManualAddDeviceWindow : MetroWindow
    {
        #region Constant

        /// <summary>
        /// Display texts for the device-type combo box, read from the settings resources; each is
        /// paired with an EquipmentSettingType value in the constructor's DataTable.
        /// </summary>
        private readonly string CBO_RECORDER_SECTION_ITEM = SettingMessageResource.EQUIPMENT_DIV_RECORDER;
        private readonly string CBO_CAMERA_SECTION_ITEM = SettingMessageResource.EQUIPMENT_DIV_CAMERA;
        private readonly string CBO_MIC_SECTION_ITEM = SettingMessageResource.EQUIPMENT_DIV_MIC;
        private readonly string CBO_ENCODER_SECTION_ITEM = SettingMessageResource.EQUIPMENT_DIV_ENCODER;
        private readonly string CBO_DECODER_SECTION_ITEM = SettingMessageResource.EQUIPMENT_DIV_DECODER;

        /// <summary>
        /// Devices that already exist, used by CreateInputData to skip duplicate addresses; the
        /// constructor replaces this initial empty list with the caller's list.
        /// </summary>
        private readonly List<EquipmentSettingDataModel> _eqList = new List<EquipmentSettingDataModel>();
        /// <summary>
        /// Inclusive bounds that each octet must fall within, so 0 to 255 is accepted and 256 or -1
        /// marks the whole address group red.
        /// </summary>
        private const int MIN_INPUT_IPADDRESS = 0;
        private const int MAX_INPUT_IPADDRESS = 255;

        /// <summary>
        /// Result of the dialog, replaced by CreateInputData when OK passes validation; until then
        /// it holds the empty list from its initializer, or whatever a caller assigned.
        /// </summary>
        public List<EquipmentSettingDataModel> InputDataList
        {
            get { return _inputDataList; }
            set { _inputDataList = value; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Background captured from the device-type combo box in the constructor, used to clear the
        /// red error background from any field that passes on a later check.
        /// </summary>
        private Brush _itemDefaultBackgroundColor;
        private List<EquipmentSettingDataModel> _inputDataList = new List<EquipmentSettingDataModel>();
        /// <summary>
        /// Maps an IpAddrDicNo key to its four octet text boxes in order, so index 0 is the first
        /// octet and index 3 the last.
        /// </summary>
        private Dictionary<int, List<TextBox>> _ipAddrTextBox = new Dictionary<int, List<TextBox>>();

        /// <summary>
        /// Keys for _ipAddrTextBox: first is the start address (required) and second is the
        /// optional end address of a range.
        /// </summary>
        private enum IpAddrDicNo
        {
            first = 0,
            second = 1
        }

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eqList"> 機器情報 </param>
        public ManualAddDeviceWindow(List<EquipmentSettingDataModel> eqList)
        {
            InitializeComponent();
            // Kept by reference; the dialog only reads it, to detect IP addresses that are already
            // registered.
            _eqList = eqList;
            // 機器種別選択項目作成
            var dt = new DataTable();
            // The type combo box is bound to this table's view, with Text for display and Value
            // holding the EquipmentSettingType cast to int, which the handlers cast back with
            // (int)SelectedValue.
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            dt.Rows.Add(new object[] { CBO_RECORDER_SECTION_ITEM, (int)EquipmentSettingType.kRecorder });
            dt.Rows.Add(new object[] { CBO_CAMERA_SECTION_ITEM, (int)EquipmentSettingType.kCamera });
            dt.Rows.Add(new object[] { CBO_MIC_SECTION_ITEM, (int)EquipmentSettingType.kMic });
            dt.Rows.Add(new object[] { CBO_ENCODER_SECTION_ITEM, (int)EquipmentSettingType.kEncoder });
            cboEquipmentSection.ItemsSource = dt.DefaultView;
            // The selection is set before SelectionChanged is subscribed further down, so the
            // handler does not run here; the visibility lines that follow set up the recorder view
            // directly instead.
            cboEquipmentSection.SelectedValue = (int)EquipmentSettingType.kRecorder;
            // 機種名コンボボックスの表示設定
            RecorderComboBox.Visibility = Visibility.Visible;
            CameraComboBox.Visibility = Visibility.Hidden;
            MicComboBox.Visibility = Visibility.Hidden;
            EncoderComboBox.Visibility = Visibility.Hidden;
            // 機種名リスト作成
            RecorderComboBox.ItemsSource = DeviceSettingAssistant.GetRecorderList().DefaultView;
            // Each model list starts on its first entry, so the SelectedValue reads in the
            // handlers and in CreateInputData have an item to use as soon as the dialog opens.
            RecorderComboBox.SelectedIndex = 0;
            CameraComboBox.ItemsSource = DeviceSettingAssistant.GetCameraList().DefaultView;
            CameraComboBox.SelectedIndex = 0;
            MicComboBox.ItemsSource = DeviceSettingAssistant.GetNetworkMicList().DefaultView;
            MicComboBox.SelectedIndex = 0;
            EncoderComboBox.ItemsSource = DeviceSettingAssistant.GetEncoderList().DefaultView;
            EncoderComboBox.SelectedIndex = 0;
            // IPアドレスのTextBoxを個別に管理する
            var firstIpAddressBoxes = new List<TextBox>();
            firstIpAddressBoxes.Add(txtIpAddress1_1);
            firstIpAddressBoxes.Add(txtIpAddress1_2);
            firstIpAddressBoxes.Add(txtIpAddress1_3);
            firstIpAddressBoxes.Add(txtIpAddress1_4);
            _ipAddrTextBox.Add((int)IpAddrDicNo.first, firstIpAddressBoxes);
            var secondIpAddressBoxes = new List<TextBox>();
            secondIpAddressBoxes.Add(txtIpAddress2_1);
            secondIpAddressBoxes.Add(txtIpAddress2_2);
            secondIpAddressBoxes.Add(txtIpAddress2_3);
            secondIpAddressBoxes.Add(txtIpAddress2_4);
            _ipAddrTextBox.Add((int)IpAddrDicNo.second, secondIpAddressBoxes);

            // Taken after InitializeComponent, so it reflects the styled background of the form
            // controls.
            _itemDefaultBackgroundColor = cboEquipmentSection.Background;
            btnOK.Click += BtnOK_Click;
            btnCancel.Click += BtnCancel_Click;
            cboEquipmentSection.SelectionChanged += CboEquipmentSection_SelectionChanged;
            RecorderComboBox.SelectionChanged += RecorderComboBox_SelectionChanged;
            // Same rule as RecorderComboBox_SelectionChanged: the SSL fields appear only for the
            // NX400 recorder model when the LanguageDefault value is not "zh-CN". Here the fields
            // are only made visible; otherwise they keep the visibility they already have.
            string lang = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageDefault");
            if ((RecorderComboBox.SelectedValue as EquipmentModel).CatalogName == "NX400" && !(lang.Equals("zh-CN")))
            {
                SSLFlag.Visibility = Visibility.Visible;
                SSLFlagTitle.Visibility = Visibility.Visible;
            }

        }

        #endregion

        #region Event Handers

        /// <summary>
        /// SSLフラグ表示切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecorderComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The language value is read from the registry again on every selection change rather
            // than cached.
            string lang = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageDefault");
            // SelectedValue is cast with as, so an item that is not an EquipmentModel gives null
            // and the CatalogName access throws.
            if ((RecorderComboBox.SelectedValue as EquipmentModel).CatalogName == "NX400" && !(lang.Equals("zh-CN")))
            {
                SSLFlag.Visibility = Visibility.Visible;
                SSLFlagTitle.Visibility = Visibility.Visible;
            }
            else
            {
                SSLFlag.Visibility = Visibility.Hidden;
                SSLFlagTitle.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        ///  ハードウェアレンダリングを無効化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Switches the window's composition target to software-only rendering, and only writes
            // RenderMode when it differs. It reads the window's HwndSource, which exists only once
            // the window has a handle, so it belongs in the Loaded event.
            var window = sender as Window;
            if (null != window)
            {
                var info = PresentationSource.FromVisual(window) as HwndSource;
                var target = info.CompositionTarget;
                if (target.RenderMode != RenderMode.SoftwareOnly)
                {
                    target.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        /// <param name="sender"> オブジェクト </param>
        /// <param name="e"> リソース情報 </param>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is built and the dialog stays open while any field is invalid;
            // CheckInputItem has already painted the failing fields red before the message is
            // shown.
            if (!CheckInputItem())
            {
                MessageBox.Show(SettingMessageResource.MANUAL_ADD_DEVICE_WINDOW_0001);
                return;
            }

            // InputDataList is filled before DialogResult is set, so a caller reading it after
            // ShowDialog returns true sees the new devices.
            _inputDataList = CreateInputData();
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <param name="sender"> オブジェクト </param>
        /// <param name="e"> リソース情報 </param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Leaves InputDataList untouched and closes with a false result.
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// 機器種別選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CboEquipmentSection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each branch sets all four model combo boxes so that only the one for the chosen type
            // is visible, and toggles the FTP port and SSL fields for that type.
            int equipmentType = (int)cboEquipmentSection.SelectedValue;
            string lang = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageDefault");
            switch (equipmentType)
            {
                // レコーダ
                case (int)EquipmentSettingType.kRecorder:
                    RecorderComboBox.Visibility = Visibility.Visible;
                    CameraComboBox.Visibility = Visibility.Hidden;
                    MicComboBox.Visibility = Visibility.Hidden;
                    EncoderComboBox.Visibility = Visibility.Hidden;
                    // The FTP port fields apply only to recorders, which matches CheckInputItem
                    // and CreateInputData checking and reading the FTP port only for the recorder
                    // type.
                    txtFtpPortTitle.Visibility = Visibility.Visible;
                    txtFtpPortText.Visibility = Visibility.Visible;
                    //SSLフラグ
                    if ((RecorderComboBox.SelectedValue as EquipmentModel).CatalogName == "NX400" && !(lang.Equals("zh-CN")))
                    {
                        SSLFlag.Visibility = Visibility.Visible;
                        SSLFlagTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        SSLFlag.Visibility = Visibility.Hidden;
                        SSLFlagTitle.Visibility = Visibility.Hidden;
                    }
                    break;
                // カメラ
                case (int)EquipmentSettingType.kCamera:
                    RecorderComboBox.Visibility = Visibility.Hidden;
                    CameraComboBox.Visibility = Visibility.Visible;
                    MicComboBox.Visibility = Visibility.Hidden;
                    EncoderComboBox.Visibility = Visibility.Hidden;
                    // Collapsed removes the FTP fields from the layout, while the model combo
                    // boxes use Hidden and keep their space, so they can stay stacked in the same
                    // spot.
                    txtFtpPortTitle.Visibility = Visibility.Collapsed;
                    txtFtpPortText.Visibility = Visibility.Collapsed;
                    // Cameras and microphones show the SSL fields whatever the model, unless the
                    // language value is "zh-CN".
                    if (!(lang.Equals("zh-CN"))){
                        SSLFlag.Visibility = Visibility.Visible;
                        SSLFlagTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        SSLFlag.Visibility = Visibility.Hidden;
                        SSLFlagTitle.Visibility = Visibility.Hidden;
                    }
                    break;
                // ネットワークマイク
                case (int)EquipmentSettingType.kMic:
                    RecorderComboBox.Visibility = Visibility.Hidden;
                    CameraComboBox.Visibility = Visibility.Hidden;
                    MicComboBox.Visibility = Visibility.Visible;
                    EncoderComboBox.Visibility = Visibility.Hidden;
                    txtFtpPortTitle.Visibility = Visibility.Collapsed;
                    txtFtpPortText.Visibility = Visibility.Collapsed;
                    if (!(lang.Equals("zh-CN")))
                    {
                        SSLFlag.Visibility = Visibility.Visible;
                        SSLFlagTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        SSLFlag.Visibility = Visibility.Hidden;
                        SSLFlagTitle.Visibility = Visibility.Hidden;
                    }
                    break;
                // エンコーダ
                case (int)EquipmentSettingType.kEncoder:
                    RecorderComboBox.Visibility = Visibility.Hidden;
                    CameraComboBox.Visibility = Visibility.Hidden;
                    MicComboBox.Visibility = Visibility.Hidden;
                    EncoderComboBox.Visibility = Visibility.Visible;
                    txtFtpPortTitle.Visibility = Visibility.Collapsed;
                    txtFtpPortText.Visibility = Visibility.Collapsed;
                    // Encoders always hide the SSL fields.
                    SSLFlag.Visibility = Visibility.Hidden;
                    SSLFlagTitle.Visibility = Visibility.Hidden;
                    break;
            }
        }

        #endregion

        #region Private Method 

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns> 判定結果 </returns>
        private bool CheckInputItem()
        {
            // ret collects the outcome of every field check, so a single OK click marks every
            // invalid field red instead of stopping at the first error.
            bool ret = true;
            // Carries the IP check result for the group being examined; it decides whether that
            // group's boxes turn red or are reset.
            bool isSingleInput = true;

            // IPアドレスチェック
            foreach (var item in _ipAddrTextBox)
            {
                // Only the end-address group gets the emptiness and range checks; the start group
                // goes straight to the octet value check.
                if (item.Key != (int)IpAddrDicNo.first)
                {
                    // 2つ目からは入力なし 
                    string checkStr = "";
                    foreach (var textbox in item.Value)
                    {
                        checkStr += textbox.Text;
                    }
                    // All four end boxes empty means a single address was entered; the end group's
                    // red marks are cleared and the IP check ends here.
                    if (string.IsNullOrEmpty(checkStr))
                    {
                        // 単一
                        // 前回エラーの色を戻す
                        foreach (var textbox in item.Value)
                        {
                            if (textbox.Background == Brushes.Red)
                            {
                                textbox.Background = _itemDefaultBackgroundColor;
                            }
                        }
                        // 判定終了
                        break;
                    }

                    // 範囲
                    // 前半と後半のIPアドレスの前方３バイトが同じ値か
                    if (_ipAddrTextBox[(int)IpAddrDicNo.first][0].Text != item.Value[0].Text
                        || _ipAddrTextBox[(int)IpAddrDicNo.first][1].Text != item.Value[1].Text
                        || _ipAddrTextBox[(int)IpAddrDicNo.first][2].Text != item.Value[2].Text)
                    {
                        isSingleInput = false;
                    }
                    // 前半後半のIPアドレスの最終バイトの比較
                    int first = 0;
                    int second = 0;
                    // Despite the names, first holds the end address's last octet and second the
                    // start's. With a start of .20 and an end of .10 the range is reversed and
                    // fails, while equal octets are accepted as a range of one. If either value
                    // does not parse, this comparison is skipped and the octet check below rejects
                    // it.
                    if (int.TryParse(item.Value[3].Text, out first)
                        && int.TryParse(_ipAddrTextBox[(int)IpAddrDicNo.first][3].Text, out second))
                    {
                        if (first < second)
                        {
                            isSingleInput = false;
                        }
                    }
                }

                // 共通: 所定の値か
                if (isSingleInput)
                {
                    // Every octet must parse as an int and lie within 0 to 255. This is what later
                    // allows CreateInputData to call int.Parse without checking.
                    foreach (var textbox in item.Value)
                    {
                        int octet = 0;
                        if (!int.TryParse(textbox.Text, out octet)
                            || octet < MIN_INPUT_IPADDRESS
                            || MAX_INPUT_IPADDRESS < octet)
                        {
                            isSingleInput = false;
                            break;
                        }
                    }
                }

                // エラーなら、赤色表示
                if (!isSingleInput)
                {
                    // エラー
                    foreach (var textbox in item.Value)
                    {
                        // The whole four-box group is marked red even when only one octet is
                        // wrong, and continue moves on to the next group.
                        textbox.Background = (Brush)Brushes.Red;
                        ret = false;
                    }
                    continue;
                }
                else
                {
                    // 前回エラーの色を戻す
                    foreach (var textbox in item.Value)
                    {
                        if (textbox.Background == Brushes.Red)
                        {
                            textbox.Background = _itemDefaultBackgroundColor;
                        }
                    }
                }

            }

            // 機器名
            if (!new CheckStringName(txtEquipmentTitle.Text, 1, 16).CheckInputData())
            {
                txtEquipmentTitle.Background = (Brush)Brushes.Red;
                ret = false;
            }
            else
            {
                // 前回エラーの色を戻す
                if (txtEquipmentTitle.Background == Brushes.Red)
                {
                    txtEquipmentTitle.Background = _itemDefaultBackgroundColor;
                }
            }

            // ユーザ名
            bool bRes = true;
            // The user name validator depends on the device type: recorders, decoders and the
            // camera/encoder/microphone group each use their own checker, all with bounds 1 and
            // 32. Any other type value is treated as invalid.
            switch ((int)cboEquipmentSection.SelectedValue)
            {
                // レコーダ
                case (int)EquipmentSettingType.kRecorder:
                    if (!new CheckCommonUserId(txtUserName.Text, 1, 32).CheckInputData())
                    {
                        bRes = false;
                    }
                    break;
                case (int)EquipmentSettingType.kCamera:
                case (int)EquipmentSettingType.kEncoder:
                case (int)EquipmentSettingType.kMic:
                    if (!new CheckEquipmentsInput(txtUserName.Text, 1, 32).CheckInputData())
                    {
                        bRes = false;
                    }
                    break;
                case (int)EquipmentSettingType.kDecoder:
                    if (!new CheckUserId(txtUserName.Text, 1, 32).CheckInputData())
                    {
                        bRes = false;
                    }
                    break;
                default:
                    bRes = false;
                    break;
            }
            if (!bRes)
            {
                txtUserName.Background = (Brush)Brushes.Red;
                ret = false;
            }
            else
            {
                // 前回エラーの色を戻す
                if (txtUserName.Background == Brushes.Red)
                {
                    txtUserName.Background = _itemDefaultBackgroundColor;
                }
            }

            // パスワード
            bool pRes = true;
            switch ((int)cboEquipmentSection.SelectedValue)
            {
                // レコーダ
                case (int)EquipmentSettingType.kRecorder:
                    // For recorders only an upper limit of 32 characters applies, so an empty
                    // password passes; the other types use validators that are given a minimum of
                    // 0.
                    if (txtPassword.Password.Length < 0 || txtPassword.Password.Length > 32)
                    {
                        pRes = false;
                    }
                    break;
                case (int)EquipmentSettingType.kCamera:
                case (int)EquipmentSettingType.kEncoder:
                case (int)EquipmentSettingType.kMic:
                    if (!new CheckEquipmentsPassword(txtPassword.Password, 0, 32).CheckInputData())
                    {
                        pRes = false;
                    }
                    break;
                case (int)EquipmentSettingType.kDecoder:
                    if (!new CheckUserPassword(txtPassword.Password, 0, 32).CheckInputData())
                    {
                        pRes = false;
                    }
                    break;
                default:
                    // An unknown device type fails the password check, just as it fails the user
                    // name check.
                    pRes = false;
                    break;
            }
            if (!pRes)
            {
                txtPassword.Background = (Brush)Brushes.Red;
                ret = false;
            }
            else
            {
                // 前回エラーの色を戻す
                if (txtPassword.Background == Brushes.Red)
                {
                    txtPassword.Background = _itemDefaultBackgroundColor;
                }
            }

            // HTTPポート番号
            if (!new CheckEquipmentHttpPortNo(txtHttpPort.Text, 1, 5).CheckInputData())
            {
                txtHttpPort.Background = (Brush)Brushes.Red;
                ret = false;
            }
            else
            {
                // 前回エラーの色を戻す
                if (txtHttpPort.Background == Brushes.Red)
                {
                    txtHttpPort.Background = _itemDefaultBackgroundColor;
                }
            }

            // FTPポート番号
            if ((int)cboEquipmentSection.SelectedValue == (int)EquipmentSettingType.kRecorder)
            {
                if (!new CheckEquipmentFtpPortNo(txtFtpPortText.Text, 1, 5).CheckInputData())
                {
                    txtFtpPortText.Background = (Brush)Brushes.Red;
                    ret = false;
                }
                else
                {
                    // 前回エラーの色を戻す
                    if (txtFtpPortText.Background == Brushes.Red)
                    {
                        txtFtpPortText.Background = _itemDefaultBackgroundColor;
                    }
                }
            }


            // True only if every IP group and every field passed.
            return ret;
        }

        /// <summary>
        /// 入力データ作成
        /// </summary>
        /// <returns> 作成したデータ </returns>
        private List<EquipmentSettingDataModel> CreateInputData()
        {
            var retList = new List<EquipmentSettingDataModel>();
            // Number of extra addresses after the start address, so the loop runs startIpAddress +
            // 1 times.
            int startIpAddress = 0;
            // IPアドレスの最後のバイトを先に処理
            if (string.IsNullOrEmpty(txtIpAddress2_4.Text))
            {
                startIpAddress = 0;
            }
            else
            {
                startIpAddress = int.Parse(txtIpAddress2_4.Text) - int.Parse(txtIpAddress1_4.Text);
            }

            for (int i = 0; i <= startIpAddress; i++)
            {
                var addDevice = new EquipmentSettingDataModel();
                // The first three octets are copied as typed, and only the last one is computed,
                // as the start octet plus i.
                string getIpAddress = _ipAddrTextBox[(int)IpAddrDicNo.first][0].Text + "."
                                    + _ipAddrTextBox[(int)IpAddrDicNo.first][1].Text + "."
                                    + _ipAddrTextBox[(int)IpAddrDicNo.first][2].Text + "."
                                    + (int.Parse(_ipAddrTextBox[(int)IpAddrDicNo.first][3].Text) + i).ToString();

                #region IP重複チェック

                bool isExists = false;
                foreach (var eqlist in _eqList)
                {
                    if (eqlist.IpAddress == getIpAddress)
                    {
                        isExists = true;
                        break;
                    }
                }
                if (isExists)
                {
                    // 重複、セットしない
                    continue;
                }
                #endregion

                addDevice.IpAddress = getIpAddress;

                // The combo value is narrowed to byte before the cast to EquipmentSettingType.
                addDevice.EquipmentType = (EquipmentSettingType)(byte)((int)cboEquipmentSection.SelectedValue);

                addDevice.CameraName = txtEquipmentTitle.Text;

                addDevice.UserName = txtUserName.Text;

                addDevice.Password = txtPassword.Password;

                // Each device gets its own PasswordBox holding the same password, limited to 32
                // characters and styled with the MaterialDesignPasswordBox resource and this
                // window's font.
                addDevice.PassBox = new PasswordBox
                {
                    Password = txtPassword.Password,
                    MaxLength = 32,
                    Style = ResourceAssistant.GetResources("MaterialDesignPasswordBox") as Style,
                    FontFamily = FontFamily
                };

                // The masked text shown for the password uses the new box's PasswordChar, one per
                // password character.
                addDevice.ViewPassword = ConvertPasswordChar(addDevice.Password, (addDevice.PassBox as PasswordBox).PasswordChar);

                addDevice.HttpPort = int.Parse(txtHttpPort.Text);

                addDevice.ProxyFlag = ProxyFlag.IsChecked == true;

                if (addDevice.EquipmentType == EquipmentSettingType.kRecorder)
                {
                    // Only recorders take an FTP port from the form; for other types FtpPort keeps
                    // whatever value the new model already had, and that value is what is copied
                    // into equipment and its cameras below.
                    addDevice.FtpPort = int.Parse(txtFtpPortText.Text);
                }

                addDevice.InterNetMode = internetModeFlag.IsChecked == true;

                // Every manually added device starts with the offline flag set.
                addDevice.OffLineFlag = true;

                addDevice.SslFlag = SSLFlag.IsChecked == true;

                // Camera is only the starting choice; the switch replaces it with the selected
                // item of the combo box that matches the chosen type.
                EquipmentModel equipment = CameraComboBox.SelectedValue as EquipmentModel;
                switch (addDevice.EquipmentType)
                {
                    case EquipmentSettingType.kRecorder:
                        equipment = RecorderComboBox.SelectedValue as EquipmentModel;
                        break;
                    case EquipmentSettingType.kEncoder:
                        equipment = EncoderComboBox.SelectedValue as EquipmentModel;
                        break;
                    case EquipmentSettingType.kCamera:
                        equipment = CameraComboBox.SelectedValue as EquipmentModel;
                        break;
                    case EquipmentSettingType.kMic:
                        equipment = MicComboBox.SelectedValue as EquipmentModel;
                        break;
                }

                // The combo item object itself is written on each pass, with the same object for
                // every address in a range. Recorders and encoders get the device name on the
                // equipment, while cameras and microphones put it only on their CameraList
                // entries.
                switch (addDevice.EquipmentType)
                {
                    case EquipmentSettingType.kRecorder:
                    case EquipmentSettingType.kEncoder:
                        equipment.EquipmentName = addDevice.CameraName;
                        equipment.IPAddress = getIpAddress;
                        equipment.HttpPortNo = addDevice.HttpPort;
                        equipment.FtpPortNo = addDevice.FtpPort;
                        equipment.EquipmentLoginId = addDevice.UserName;
                        equipment.EquipmentLoginPass = addDevice.Password;
                        equipment.UseHttpFlag = addDevice.ProxyFlag;
                        // UseFtpFlag is taken from the internet mode check box, and UseHttpFlag
                        // from the proxy check box.
                        equipment.UseFtpFlag = addDevice.InterNetMode;
                        equipment.SslFlag = addDevice.SslFlag;
                        // Encoders also copy the name, address, ports and login into every entry
                        // of their CameraList, just as cameras and microphones do below.
                        if (addDevice.EquipmentType == EquipmentSettingType.kEncoder)
                        {
                            foreach (var c in equipment.CameraList.Values)
                            {
                                c.CameraName = addDevice.CameraName;
                                c.IPAddress = getIpAddress;
                                c.HttpPortNo = addDevice.HttpPort;
                                c.FtpPortNo = addDevice.FtpPort;
                                c.CameraLogId = addDevice.UserName;
                                c.CameraLogPass = addDevice.Password;
                            }
                        }
                        break;
                    case EquipmentSettingType.kCamera:
                    case EquipmentSettingType.kMic:
                        equipment.IPAddress = getIpAddress;
                        equipment.HttpPortNo = addDevice.HttpPort;
                        equipment.FtpPortNo = addDevice.FtpPort;
                        equipment.EquipmentLoginId = addDevice.UserName;
                        equipment.EquipmentLoginPass = addDevice.Password;
                        equipment.UseHttpFlag = addDevice.ProxyFlag;
                        equipment.UseFtpFlag = addDevice.InterNetMode;
                        equipment.SslFlag = addDevice.SslFlag;

                        foreach (var c in equipment.CameraList.Values)
                        {
                            c.CameraName = addDevice.CameraName;
                            c.IPAddress = getIpAddress;
                            c.HttpPortNo = addDevice.HttpPort;
                            c.FtpPortNo = addDevice.FtpPort;
                            c.CameraLogId = addDevice.UserName;
                            c.CameraLogPass = addDevice.Password;
                        }
                        break;
                }

                // The model name shown for the device comes from the chosen model's
                // DispCatalogName.
                addDevice.ModelName = equipment.DispCatalogName;

                // Both snapshots are made after the fields for this address are set, so each
                // device receives Clone results holding its own address before the next pass
                // writes the shared combo item again.
                addDevice.EquipmentInfo = equipment.Clone() as EquipmentModel;

                addDevice.RecorderInfo = equipment.Clone() as EquipmentModel;

                retList.Add(addDevice);
            }

            return retList;
        }

        /// <summary>
        /// パスワードエリア変換文字
        /// </summary>
        /// <param name="pas"> パスワード文字数 </param>
        /// <param name="mask"> マスク文字 </param>
        /// <returns> パスワードエリア </returns>
        public static string ConvertPasswordChar(string pas, char mask)
        {
            // Builds a string of the mask character repeated once for each character of pas. For
            // example, "abc" with the mask '*' gives "***", and an empty password gives an empty
            // string.
            string ret_str = string.Empty;
            for (int i = 0; i < pas.Length; i++)
            {
                ret_str += mask.ToString();
            }
            return ret_str;
        }

        #endregion

    }
}
