/*
 * Shows and edits the administrator account's ID and password, and only a logged-on user whose
 * AdminFlag is 1 may save them. The constructor loads the admin record into _admin and fills the
 * text box and both password boxes. On save, the admin flag is read again, the three inputs are
 * copied into _admin, and the IDs of every other user are collected. CheckUserInfo validates all
 * of it and colours bad fields red. Only when it passes is the record written back and a User
 * settings change announced.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts {
    /// <summary>
    /// UserInnerAdmin.xaml の相互作用ロジック
    /// </summary>
    public partial class UserInnerAdmin : Grid {
        /// <summary>
        /// Backgrounds that CheckUserInfo swaps between, normal for accepted input and the NG
        /// status brush for rejected input.
        /// </summary>
        private Brush _baseBrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
        private Brush _redBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;
        /// <summary>
        /// Admin record loaded once by InitializeSetting; SaveBtn_Click overwrites its ID and
        /// passwords in place before sending it back, so its UserSeq is kept.
        /// </summary>
        private Logic.DataModel.SettingDataModel.AdminUserSettingModel _admin;

        public UserInnerAdmin() {
            InitializeComponent();
            InitializeSetting();
            UserDataModel user = null;
            // Looks up the logged-on user so that Save is disabled for anyone whose AdminFlag is
            // not 1.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            if (user.AdminFlag != 1) {
                SaveBtn.IsEnabled = false;
            }
        }

        private void SaveBtn_Click(object sender, RoutedEventArgs e) {
            UserDataModel user = null;
            // The flag is checked again at click time, not only through the disabled button.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            if (user.AdminFlag != 1) {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            
            _admin.UserId = UserNameTextBlock.Text;
            // NewPassword takes the first box and Password the second; CheckUserInfo treats a
            // match between them as the confirmation.
            _admin.NewPassword = PasswordTextBlock.Password;
            _admin.Password = PasswordTextBlock2.Password;

            //管理者以外のユーザーリストを取得し、現在使われているUserIDが一つもかぶらないかチェック
            List<UserDataModel> userList;
            ASDBRemoteObjectManager.Instance.ASDB.GetAllUserInfo(out userList);
            List<string> usageUserNames = new List<string>();

            // The admin's own row is skipped by UserSeq, so keeping the current ID never counts as
            // a clash.
            foreach (UserDataModel item in userList) {
                //管理者以外のUserIDをリスト
                if (item.UserSeq != _admin.UserSeq)
                    usageUserNames.Add(item.UserId);
            }

            //入力チェック
            if (!CheckUserInfo(_admin, usageUserNames)) {
                MessageBox.Show(Properties.MainAPResource.COM_MSG_TEXT_OUTOFUSE, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            ASDBRemoteObjectManager.Instance.ASDB.UpdateAdminUserInfo(_admin);

            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.User);
        }

        private void InitializeSetting() {
            ASDBRemoteObjectManager.Instance.ASDB.GetAdminUserInfo(ref _admin);
            UserNameTextBlock.Text = _admin.UserId;
            PasswordTextBlock.Password = _admin.Password;
            PasswordTextBlock2.Password = _admin.Password;
        }

        /// <summary>
        /// Returns false at the first failure. The ID must pass CheckUserId with 4 to 32
        /// characters. In HS mode, or when PasswordComplexity is non-zero, the second password must
        /// also pass HsSecurity.IsPassword. Finally the two passwords must match, must differ from
        /// the ID and must pass CheckASMUserPassword with 8 to 32 characters, and the ID must not
        /// be used by another user.
        /// </summary>
        private bool CheckUserInfo(UserDataModel user, List<string> usageUserNames) {
            bool checkResult = false;

            CheckInputString checkId = new CheckUserId(user.UserId, 4, 32);
            if (!checkId.CheckInputData()) {
                UserNameTextBlock.Background = _redBrush;
                return checkResult;
            } else
                UserNameTextBlock.Background = _baseBrush;

            //条件が不足しているときはreturn
            if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0) {
                if (!HsSecurity.IsPassword(user.Password)) {
                    PasswordTextBlock.Background = _redBrush;
                    return checkResult;
                } else
                    PasswordTextBlock.Background = _baseBrush;
            }

            // For example, ID "admin" with both boxes set to "abcd1234" passes when no other user
            // has "admin" and the checkers accept both. Boxes "abcd1234" and "abcd1235" fail here,
            // and both password boxes turn red.
            if (user.NewPassword == user.Password && user.UserId != user.NewPassword && !usageUserNames.Contains(user.UserId) &&
                new CheckUserId(user.UserId, 4, 32).CheckInputData() && new CheckASMUserPassword(user.NewPassword, 8, 32).CheckInputData()) {
                checkResult = true;
            }

            if (checkResult) {
                PasswordTextBlock.Background = _baseBrush;
                PasswordTextBlock2.Background = _baseBrush;
            } else {
                PasswordTextBlock.Background = _redBrush;
                PasswordTextBlock2.Background = _redBrush;
            }

            return checkResult;
        }
    }
}
