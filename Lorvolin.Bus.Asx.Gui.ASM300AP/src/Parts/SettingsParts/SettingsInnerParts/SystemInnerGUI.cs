/*
 * Loads a set of on/off system settings from the "ASM300_Setting" registry section into switch
 * buttons, lets an admin change them, and writes them back. The constructor builds the XAML
 * controls, hides rows that do not apply to the current lineup or edition, and fills each switch
 * from its stored integer. It then disables saving for users without the admin flag. On save, each
 * switch is stored as 1 or 0 under the key it was read from, the section is saved, and listeners
 * are told that system settings changed. Turning the panel bar off also raises close flags on the
 * operation and live data held by RegistryAssistant.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// Interaction logic for SystemInnerGUI.xaml
    /// </summary>
    public partial class SystemInnerGUI : Grid
    {
        public SystemInnerGUI()
        {
            // InitializeComponent must run first because it creates the named controls that
            // InitializeSetting hides and sets.
            InitializeComponent();
            InitializeSetting();

            // The logged-on user's record is fetched by sequence number through the ref parameter;
            // only an AdminFlag of exactly 1 leaves the save button enabled.
            Logic.DataModel.OperationDataModel.UserDataModel user = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref user);
            if (user.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }
        }

        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            Logic.DataModel.OperationDataModel.UserDataModel user = null;
            // The admin check is repeated at click time with a fresh lookup; an AdminFlag of 0
            // shows an informational message and returns before any registry value is written.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref user);
            if (user.AdminFlag == 0)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006,
                    MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                    return;
            }

            // Each value is written under the same key InitializeSetting reads, so a stored 2
            // shows as checked and is saved back as 1.
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "OpeStartMonitor",
                SwitchButtonCheck(swBtnOpeMonitor));
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "Logo",
                SwitchButtonCheck(swBtnLogo));
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "PanelBar",
                SwitchButtonCheck(swBtnPanel));
            // With the panel bar off, the close flags are raised on the operation data and the
            // first live data without a check. The second to fourth live data sets are touched
            // only when they are not null.
            if (!swBtnPanel.IsChecked)
            {
                RegistryAssistant.Instance.OpeData.ControlPanelCloseFlag = true;
                RegistryAssistant.Instance.Live1Data.LiveCtrlPanelCloseFlag = true;
                if (RegistryAssistant.Instance.Live2Data != null)
                {
                    RegistryAssistant.Instance.Live2Data.LiveCtrlPanelCloseFlag = true;
                }
                if (RegistryAssistant.Instance.Live3Data != null)
                {
                    RegistryAssistant.Instance.Live3Data.LiveCtrlPanelCloseFlag = true;
                }
                if (RegistryAssistant.Instance.Live4Data != null)
                {
                    RegistryAssistant.Instance.Live4Data.LiveCtrlPanelCloseFlag = true;
                }
            }

            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "AlarmLog",
                SwitchButtonCheck(swBtnAlarm));
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "EquipmentErrorLog",
                SwitchButtonCheck(swBtnEquipment));
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "NetworkErrorLog",
                SwitchButtonCheck(swBtnNetwork));
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "CameraNameDisplay",
                SwitchButtonCheck(swBtnCameraName));

            // SaveRegistry runs once, after all keys are set, and the settings-changed
            // notification is raised only after it returns.
            RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");

            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.System);
        }

        private void InitializeSetting()
        {

            // Hiding only changes visibility: hidden switches are still loaded below and still
            // written by SaveBtn_Click with their current state.
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupValue.AWS290:
                    textOpeMonitor.Visibility = Visibility.Collapsed;
                    textLogo.Visibility = Visibility.Collapsed;
                    textPanel.Visibility = Visibility.Collapsed;
                    swBtnOpeMonitor.Visibility = Visibility.Collapsed;
                    swBtnLogo.Visibility = Visibility.Collapsed;
                    swBtnPanel.Visibility = Visibility.Collapsed;
                    break;
            }
            // Standard and ES share one case and hide the panel bar row, while FM hides the camera
            // name grid instead. Other editions keep every row visible, apart from what the lineup
            // switch above hid.
            switch (ConstantManager.Edition)
            {
                case ConstantManager.EditionType.Standard:
                case ConstantManager.EditionType.ES:
                    textPanel.Visibility = Visibility.Collapsed;
                    swBtnPanel.Visibility = Visibility.Collapsed;
                    break;
                case ConstantManager.EditionType.FM:
                    gridCameraName.Visibility = Visibility.Collapsed;
                    break;
            }
            // A stored value of zero means off and any other value means on.
            var ret = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "OpeStartMonitor");
            if (ret == 0)
            {
                swBtnOpeMonitor.IsChecked = false;
            }
            else
            {
                swBtnOpeMonitor.IsChecked = true;
            }

            ret = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Logo");
            if (ret == 0)
            {
                swBtnLogo.IsChecked = false;
            }
            else
            {
                swBtnLogo.IsChecked = true;
            }

            ret = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PanelBar");
            if (ret == 0)
            {
                swBtnPanel.IsChecked = false;
            }
            else
            {
                swBtnPanel.IsChecked = true;
            }

            ret = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AlarmLog");
            if (ret == 0)
            {
                swBtnAlarm.IsChecked = false;
            }
            else
            {
                swBtnAlarm.IsChecked = true;
            }

            ret = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "EquipmentErrorLog");
            if (ret == 0)
            {
                swBtnEquipment.IsChecked = false;
            }
            else
            {
                swBtnEquipment.IsChecked = true;
            }

            ret = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "NetworkErrorLog");
            if (ret == 0)
            {
                swBtnNetwork.IsChecked = false;
            }
            else
            {
                swBtnNetwork.IsChecked = true;
            }

            ret = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "CameraNameDisplay");
            if (ret == 0)
            {
                swBtnCameraName.IsChecked = false;
            }
            else
            {
                swBtnCameraName.IsChecked = true;
            }
        }

        /// <summary>
        /// Maps the switch state to the registry encoding used here: 1 when checked, 0 otherwise.
        /// </summary>
        private int SwitchButtonCheck(SwitchButton switchbutton)
        {
            int Ons_Off = 0;
            if (switchbutton.IsChecked)
            {
                Ons_Off = 1;
            }
            else
            {
                Ons_Off = 0;
            }
            return Ons_Off;
        }
    }
}
