/*
 * Edits two controller settings held in the "ASM300_Setting" registry section: whether the outer
 * interface is used (OuterInterface, 1 or 0) and its port (OuterInterfacePort). Initialization
 * loads both into the switch and the port box when the control is built, and
 * PortNumber_PreviewTextInput limits what can be typed as a port. btnSet_Click checks the user's
 * admin flag, validates the port, writes the values, saves the section and raises a Controller
 * settings-changed notice. The switch handler enables the port box while the switch is on and
 * disables it otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// ControllerInnerBasicSetting.xaml の相互作用ロジック
    /// </summary>
    public partial class ControllerInnerBasicSetting : UserControl
    {
        /// <summary>
        /// Normal port box background, taken once from resources; CheckOuterInterfaceTextInfo puts
        /// it back after a valid port so an earlier error colour is cleared.
        /// </summary>
        private Brush _baseBackgroundBrush =
                ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;


        #region "初期化処理"
        /// <summary>
        /// 初期化処理（コンストラクタ）
        /// </summary>
        public ControllerInnerBasicSetting()
        {
            InitializeComponent();
            // Stored values are loaded before the permission check, so a non-admin user still sees
            // the current settings, with only the set button disabled.
            Initialization();

            //権限情報取得
            PermissionController pc = PermissionController.Instance;

            //権限取得
            Logic.DataModel.OperationDataModel.UserDataModel userInfo = null;
            // GetUserInfo fills userInfo through the ref argument, looked up by
            // pc.LogOnUserInfo.UserSeq.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(pc.LogOnUserInfo.UserSeq, ref userInfo);

            //管理者権限でない場合、ОKボタンを無効にする
            if (userInfo.AdminFlag != 1)
            {
                // Any AdminFlag other than 1 disables the button; btnSet_Click looks the user up
                // again on each click and stops only on AdminFlag 0.
                btnSet.IsEnabled = false;
            }
        }

        #endregion

        /// <summary>
        /// 設定ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            int outerInterface;
            int port;

            //権限情報取得
            PermissionController pc = PermissionController.Instance;

            //権限取得
            Logic.DataModel.OperationDataModel.UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(pc.LogOnUserInfo.UserSeq, ref userInfo);

            //管理者権限でない場合、メッセージを表示して処理を中断する
            if (userInfo.AdminFlag == 0)
            {
                MessageBox.Show(
                    Properties.Resources.COMMON_0008,
                    Properties.Resources.COMMON_0006,
                    MessageBoxButton.OK,
                    MessageBoxImage.Information,
                    MessageBoxResult.OK,
                    MessageBoxOptions.None);
                return;
            }

            // The port is validated and written only while the switch is on; when it is off, only
            // the flag is written and the stored port keeps its old value.
            if (swBtnUseOutSideIF.IsChecked)
            {
                // 入力チェック
                if (!CheckOuterInterfaceTextInfo())
                {
                    // On a failed check nothing is written; CheckOuterInterfaceTextInfo has
                    // already coloured the box with the error brush.
                    MessageBox.Show(
                            Properties.MainAPResource.COM_MSG_TEXT_OUTOFUSE,
                            Properties.Resources.COMMON_0007,
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning,
                            MessageBoxResult.OK,
                            MessageBoxOptions.None);
                    return;
                }
                outerInterface = 1;
                // The parse result is not checked because the text has just passed
                // CheckOuterInterfaceTextInfo.
                int.TryParse(portNumber.Text, out port);
                RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(
                    "ASM300_Setting",
                    "OuterInterfacePort",
                    port);
            }
            else
            {
                outerInterface = 0;
            }
            // The flag is written on both paths: 1 when the switch is on, 0 when it is off.
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(
                "ASM300_Setting",
                "OuterInterface",
                outerInterface);

            // The section is saved after both writes, and the settings-changed notice is raised
            // only after the save.
            RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry(
                "ASM300_Setting");

            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Controller);
        }

        /// <summary>
        /// イベント(外部インターフェースチェックボタンのCheckChange）
        /// クリックされた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void swBtnUseOutSideIF_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Called both by the switch and directly from Initialization with null arguments, so
            // it reads only the switch state and never uses sender or e.
            if (swBtnUseOutSideIF.IsChecked)
            {
                portNumber.IsEnabled = true;
            }
            else
            {
                portNumber.IsEnabled = false;
            }
        }

        /// <summary>
        /// 文字入力前発生イベント
        /// ポート番号の入力無効文字を禁止とする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PortNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // A true value here rejects the input: it ends up in e.Handled, which stops the typed
            // text from reaching the box.
            bool isCorrect = false;

            // 5桁以下の制限
            string setText = portNumber.Text + e.Text;
            int intText = 0;
            // The candidate is the current text with the new characters appended at the end;
            // anything int.TryParse refuses, such as "80a" or a lone "-", is blocked.
            if (int.TryParse(setText, out intText))
            {
                isCorrect = false;
            }
            else
            {
                isCorrect = true;
            }

            // A candidate longer than five characters is blocked even if it parses: "6553" plus
            // "5" gives "65535" and is accepted, but a sixth digit is not.
            if (setText.Length > 5)
            {
                isCorrect = true;
            }

            e.Handled = isCorrect;

        }

        /// <summary>
        /// 初期値表示
        /// </summary>
        private void Initialization()
        {
            // Only a stored OuterInterface of 1 turns the switch on; any other value leaves it
            // off.
            if (RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry
                ("ASM300_Setting", "OuterInterface") == 1)
            {
                // 外部IF可
                swBtnUseOutSideIF.IsChecked = true;
            }
            else
            {
                // 外部IF不可
                swBtnUseOutSideIF.IsChecked = false;
            }
            // Applies the loaded switch state to the port box's enabled state.
            swBtnUseOutSideIF_CheckChanged(null, null);

            int port = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry
                ("ASM300_Setting", "OuterInterfacePort");
            // ポートが"0"の場合、空白表示とする
            if (port.Equals(0))
            {
                // A stored port of 0 is shown as an empty box rather than as "0".
                portNumber.Text = "";
            }
            else
            {
                portNumber.Text = port.ToString();
            }
        }

        /// <summary>
        /// 外部ＩＦの設定チェック
        /// </summary>
        /// <returns></returns>
        private Boolean CheckOuterInterfaceTextInfo()
        {
            Boolean ret = true;

            // The error background brush is fetched from resources on each validation call.
            Brush roundRangeNGControlBackgroundBrush =
                ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;

            // ポート番号
            if (!new CheckOuterInterfaceHttpPortNo(
                portNumber.Text, 1, 5).CheckInputData())
            {
                // Validation is left to CheckOuterInterfaceHttpPortNo, built with the box text and
                // the arguments 1 and 5; on failure the box gets the error brush and false is
                // returned.
                ret = false;
                portNumber.Background = roundRangeNGControlBackgroundBrush;
            }
            else
            {
                portNumber.Background = _baseBackgroundBrush;
            }

            return ret;
        }
    }
}
