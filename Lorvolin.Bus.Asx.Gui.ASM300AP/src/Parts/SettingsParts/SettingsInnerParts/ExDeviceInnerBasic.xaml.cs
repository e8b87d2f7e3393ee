/*
 * Loads the external device settings from the ASDB remote object into a toggle, an address box, a
 * port box and a device-type combo box, and writes them back when Save is pressed. The constructor
 * fills the controls through InitializeSetting before it reads the logged-on user's admin flag.
 * Saving checks the admin flag again, validates the two text boxes with
 * CheckCommunicationBasicInfo, then copies the control values into the shared _ExDeviceInfo field
 * and sends it with SetExDeviceSetting, so any field not set from the controls is sent as it was
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// ExDeviceInnerBasic.xaml の相互作用ロジック
    /// </summary>
    public partial class ExDeviceInnerBasic : UserControl
    {
        /// <summary>
        /// 外部デバイス設定
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel.ExDeviceSetting _ExDeviceInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExDeviceInnerBasic()
        {
            // XAML初期化
            InitializeComponent();

            // 設定値初期化
            InitializeSetting();

            // userInfo is filled through the ref argument by GetUserInfo for the logged-on user's
            // sequence number.
            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);

            // Save stays enabled only when AdminFlag is exactly 1; any other value disables it.
            if (userInfo.AdminFlag != 1)
            {
                // 変更権限無しの場合は一部項目を操作不可とする。
                this.SaveBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// 設定値保存
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント</param>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            // 保存前に、再度権限チェックを行う。

            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfo);
            // Unlike the constructor, which needs exactly 1, this check rejects only 0.
            if (userInfo.AdminFlag == 0)
            {
                // 管理権限無し

                MessageBox.Show(ASM300AP.Properties.Resources.COMMON_0008,
                                ASM300AP.Properties.Resources.COMMON_0006,      // 確認
                                System.Windows.MessageBoxButton.OK,
                                System.Windows.MessageBoxImage.Information);
                return;
            }

            // 入力不備を確認
            if (!CheckCommunicationBasicInfo())
            {
                // The fields that failed are already painted red by CheckCommunicationBasicInfo.
                MessageBox.Show(ASM300AP.Properties.Resources.TAB_SET_0002_0005_001,    // 入力項目に不足があったため、処理を中止しました\r該当項目が赤く表示されている場合は、正しい値を入力してください
                                 ASM300AP.Properties.Resources.COMMON_0007,             // 警告
                                 System.Windows.MessageBoxButton.OK,
                                 System.Windows.MessageBoxImage.Warning);
                return;
            }

            // 入力値を構造体に格納
            if (ExDeviceControlTgl.IsChecked == true)
            {
                _ExDeviceInfo.ExDeviceUsed = true;
            }
            else
            {
                // IsChecked is nullable, so both false and null store false.
                _ExDeviceInfo.ExDeviceUsed = false;
            }
            _ExDeviceInfo.IPAddress = ExDeviceAdrressTxt.Text;
            // An empty port box is stored as 0, which InitializeSetting shows again as an empty
            // box because it displays only values above 0.
            if (ExDevicePortNoTxt.Text == string.Empty)
            {
                _ExDeviceInfo.PortNo = 0;
            }
            else
            {
                // Non-empty port text reaches this point only after CheckCommunicationBasicInfo
                // returned true.
                _ExDeviceInfo.PortNo = Convert.ToInt32(ExDevicePortNoTxt.Text);
            }

            // The combo box holds catalog name strings, so the selected name is mapped back to a
            // device type here.
            _ExDeviceInfo.ExDeviceType = ExDeviceInfoManager.Instance.GetAsExDeviceType(ExDeviceTypeCmb.SelectedItem.ToString());

            // 構造体をASDBへ送出
            ASDBRemoteObjectManager.Instance.ASDB.SetExDeviceSetting(_ExDeviceInfo);
        }

        /// <summary>
        /// 設定値初期化
        /// </summary>
        private void InitializeSetting()
        {
            // 通信基本設定値初期化
            ASDBRemoteObjectManager.Instance.ASDB.GetExDeviceSetting(ref _ExDeviceInfo);
            if (_ExDeviceInfo.ExDeviceUsed == true)
            {
                ExDeviceControlTgl.IsChecked = true;
            }
            else
            {
                ExDeviceControlTgl.IsChecked = false;
            }
            // IPアドレス
            ExDeviceAdrressTxt.Text = _ExDeviceInfo.IPAddress;
            // ポート番号
            ExDevicePortNoTxt.Text = (_ExDeviceInfo.PortNo > 0) ? _ExDeviceInfo.PortNo.ToString() : string.Empty;

            // 外部デバイス

            foreach (KeyValuePair<int, ExDeviceInfoManager.ExDeviceInfo> item in ExDeviceInfoManager.Instance.ExDeviceInfoList)
            {
                // Items are plain catalog names in the list's enumeration order, and the selection
                // below matches the stored device type by the same name.
                ExDeviceTypeCmb.Items.Add(item.Value.CatalogName);
            }

            // 外部デバイス選択
            ExDeviceTypeCmb.SelectedItem = ((ExDeviceInfoManager.Instance.GetAsExDeviceInfo(_ExDeviceInfo.ExDeviceType)).CatalogName);
        }

        /// <summary>
        /// 入力チェック処理
        /// </summary>
        /// <returns>チェック結果(true:正常,false:異常)</returns>
        private bool CheckCommunicationBasicInfo()
        {
            // Starts true and is cleared by any failing field; both fields are always checked, so
            // each box gets its colour updated even when the other one fails.
            bool checkFlg = true;

            // IPアドレス
            Lorvolin.Bus.Asx.Gui.GuiLib.CheckAddress CheckIP = new Lorvolin.Bus.Asx.Gui.GuiLib.CheckAddress(ExDeviceAdrressTxt.Text, 1, 255);

            // An empty address skips validation and is saved as empty text.
            if (ExDeviceAdrressTxt.Text != string.Empty)
            {
                string ret = null;
                // When eliminateZero reports a rewritten address in ret, the box shows that text.
                if (CheckIP.eliminateZero(ref ret))
                {
                    ExDeviceAdrressTxt.Text = ret;
                }

                if (!CheckIP.CheckInputData())
                {
                    checkFlg = false;
                    // Red marks the invalid field for the warning shown by SaveBtn_Click.
                    ExDeviceAdrressTxt.Background = Brushes.Red;
                }
                else if (ExDeviceAdrressTxt.Background.Equals(Brushes.Red))
                {
                    // The default brush is restored only when the box is currently red, so other
                    // backgrounds are left alone.
                    ExDeviceAdrressTxt.Background = SystemColors.WindowBrush;
                }
            }

            // ポート番号
            Lorvolin.Bus.Asx.Gui.GuiLib.CheckEquipmentHttpPortNo CheckPort = new Lorvolin.Bus.Asx.Gui.GuiLib.CheckEquipmentHttpPortNo(ExDevicePortNoTxt.Text, 1, 5);

            // An empty port skips validation and is saved as 0.
            if (ExDevicePortNoTxt.Text != string.Empty)
            {
                if (!CheckPort.CheckInputData())
                {
                    checkFlg = false;
                    ExDevicePortNoTxt.Background = Brushes.Red;
                }
                else if (ExDevicePortNoTxt.Background.Equals(Brushes.Red))
                {
                    ExDevicePortNoTxt.Background = SystemColors.WindowBrush;
                }
            }

            // True only when every non-empty field passed its check.
            return checkFlg;
        }
    }
}
