/*
 * Edits the settings of user levels 1 to 5, and only an administrator may save them. Level 0 is
 * always set through SetUserLevelZero rather than from stored data. The other five are loaded from
 * a dictionary keyed by level number, and on save they are written back the same way.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts {
    /// <summary>
    /// UserInnerLevel.xaml の相互作用ロジック
    /// </summary>
    public partial class UserInnerLevel : Grid {

        public UserInnerLevel() {
            InitializeComponent();

            InitializeSetting();

            UserDataModel user = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            // A user whose AdminFlag is not 1 gets a disabled Save button, and SaveBtn_Click
            // checks the flag again.
            if (user.AdminFlag != 1) {
                SaveBtn.IsEnabled = false;
            }
        }

        private void SaveBtn_Click(object sender, RoutedEventArgs e) {
            UserDataModel user = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            if (user.AdminFlag != 1) {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Keys 1 to 5 match the ones InitializeSetting reads, so a save followed by a reload
            // puts each value back on the same control; level 0 is never saved.
            Dictionary<int, LevelSettingModel> value = new Dictionary<int, LevelSettingModel>();

            value.Add(1, LevelSetting1.GetUserLevel());
            value.Add(2, LevelSetting2.GetUserLevel());
            value.Add(3, LevelSetting3.GetUserLevel());
            value.Add(4, LevelSetting4.GetUserLevel());
            value.Add(5, LevelSetting5.GetUserLevel());
            ASDBRemoteObjectManager.Instance.ASDB.UpdateLevelSetting(value);

            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.User);
        }

        private void InitializeSetting() {
            Dictionary<int, LevelSettingModel> value = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetLevelSetting(out value);

            LevelSetting0.SetUserLevelZero();

            // When the lookup gives null, levels 1 to 5 are left unset.
            if (value != null) {
                foreach (var item in value) {
                    // Keys outside 1 to 5 match no case and are ignored.
                    switch (item.Key) {
                        case 1:
                            LevelSetting1.SetUserLevel(item.Value);
                            break;

                        case 2:
                            LevelSetting2.SetUserLevel(item.Value);
                            break;

                        case 3:
                            LevelSetting3.SetUserLevel(item.Value);
                            break;

                        case 4:
                            LevelSetting4.SetUserLevel(item.Value);
                            break;

                        case 5:
                            LevelSetting5.SetUserLevel(item.Value);
                            break;
                    }
                }
            }
        }
    }
}
