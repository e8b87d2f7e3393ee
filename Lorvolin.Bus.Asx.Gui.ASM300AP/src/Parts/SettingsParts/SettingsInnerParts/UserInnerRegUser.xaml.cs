/*
 * A settings panel that lists registered users and lets an administrator add a general user or
 * change one. The list comes from the ASDB remote object; choosing an entry copies it into the
 * input fields, and choosing none or pressing New clears them for a new entry. The `_loading` flag
 * wraps every programmatic refill, so that only typing by the operator sets `IsEditing`. Save
 * checks the admin flag again and validates the input. It then adds or updates the user, reloads
 * the list and notifies other settings views.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// ユーザー登録（一般ユーザーの追加・変更）。UserSettingPart のタブから開かれ、編集中でない
    /// ときは選択のたびに InitializeSetting で最新の一覧に戻る。
    /// </summary>
    public partial class UserInnerRegUser : Grid
    {
        /// <summary>
        /// Normal and error backgrounds for the input fields. `CheckUserInfo` turns a field red
        /// when it fails a check, and `SetInput` resets all three fields to the normal brush.
        /// </summary>
        private Brush _baseBrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
        private Brush _redBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;

        // 一覧を入れ直している間の変更は編集に数えない
        private bool _loading;

        /// <summary>入力が保存されずに残っているか</summary>
        public bool IsEditing { get; private set; }

        public UserInnerRegUser()
        {
            InitializeComponent();

            // 操作レベル 1～5
            for (int level = 1; level <= 5; level++)
            {
                LevelComboBox.Items.Add(level);
            }

            InitializeSetting();

            UserDataModel user = null;
            // The logged-on user's admin flag is read only once, here. A user whose flag is not 1
            // cannot use Save or New.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            if (user.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
                NewBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// 登録済みユーザーを読み直し、入力欄を新規登録の状態にする
        /// </summary>
        public void InitializeSetting()
        {
            // The list source, the selection and the fields are all replaced while `_loading` is
            // true. Change events raised by these assignments therefore do not count as edits, and
            // `IsEditing` is cleared only afterwards.
            _loading = true;
            Collection<UserSettingDataModel> users = new Collection<UserSettingDataModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users);
            UserListBox.ItemsSource = users;
            UserListBox.SelectedItem = null;
            SetInput(null);
            _loading = false;
            IsEditing = false;
        }

        private void SetInput(UserSettingDataModel user)
        {
            UserIdTextBox.Text = user == null ? string.Empty : user.UserId;
            PasswordTextBox.Password = user == null ? string.Empty : user.Password;
            PasswordTextBox2.Password = user == null ? string.Empty : user.Password;
            // The combo box holds the boxed ints 1 to 5 added in the constructor. A new entry
            // selects level 1.
            LevelComboBox.SelectedItem = user == null ? 1 : user.OperateLevel;
            UserIdTextBox.Background = _baseBrush;
            PasswordTextBox.Background = _baseBrush;
            PasswordTextBox2.Background = _baseBrush;
        }

        private void UserListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _loading = true;
            SetInput(UserListBox.SelectedItem as UserSettingDataModel);
            _loading = false;
            IsEditing = false;
        }

        private void Input_Changed(object sender, RoutedEventArgs e)
        {
            if (!_loading)
            {
                IsEditing = true;
            }
        }

        private void NewBtn_Click(object sender, RoutedEventArgs e)
        {
            _loading = true;
            UserListBox.SelectedItem = null;
            SetInput(null);
            _loading = false;
            IsEditing = false;
        }

        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            UserDataModel loginUser = null;
            // The admin flag is read again at save time, because the button state was set only
            // when the control was built.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref loginUser);
            if (loginUser.AdminFlag != 1)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            UserSettingDataModel user = UserListBox.SelectedItem as UserSettingDataModel;
            // No selection in the list means the input is saved as a new user.
            bool isNew = user == null;
            if (isNew)
            {
                // 新規ユーザーは一般ユーザー、全カメラ・グループ・シーケンス・マップを参照可能、操作モニタ1つ
                user = new UserSettingDataModel();
                // A new record gets `UserSeq` -1 together with the fixed defaults below.
                user.UserSeq = -1;
                user.AdminFlag = 0;
                user.AccessLevel = 1;
                user.DeleteEnableFlag = true;
                user.MaxMonitorInfo.OpeMonitorMax = 1;
                user.AllEnabledFlag = true;
                user.AllGroupEnabledFlag = true;
                user.AllSequenceEnabledFlag = true;
                user.AllMapEnabledFlag = true;
            }
            else
            {
                user.OldPassword = user.Password;
            }

            user.UserId = UserIdTextBox.Text;
            user.NewPassword = PasswordTextBox.Password;
            user.Password = PasswordTextBox2.Password;
            // The cast is valid because the combo box holds only ints. With no selection the level
            // falls back to 1.
            user.OperateLevel = LevelComboBox.SelectedItem == null ? 1 : (int)LevelComboBox.SelectedItem;

            if (!CheckUserInfo(user))
            {
                MessageBox.Show(Properties.MainAPResource.COM_MSG_TEXT_OUTOFUSE, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // `isNew` decides between add and update. On `USER_FORCEEXIST` the method returns with
            // the input still in place, so the operator can correct it. Any other result goes on
            // to reload the list.
            int result = isNew ? ASDBRemoteObjectManager.Instance.ASDB.AddUserInfo(user) : ASDBRemoteObjectManager.Instance.ASDB.UpdateUserInfo(user);
            if (result == (int)ErrorModel.USER_FORCEEXIST)
            {
                MessageBox.Show(Properties.Resources.COMMON_0010, Properties.Resources.TAB_SET_0005_0001, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Reloading resets the fields to a blank new entry and clears `IsEditing`. Other views
            // then learn that user settings changed.
            InitializeSetting();
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.User);
        }

        /// <summary>
        /// ユーザーIDとパスワード（2回の入力が同じ、IDと違う）を確かめる
        /// </summary>
        private bool CheckUserInfo(UserSettingDataModel user)
        {
            // The ID is checked first, with the bounds 4 and 32. If it fails, the method returns
            // before the password is checked.
            if (!new CheckUserId(user.UserId, 4, 32).CheckInputData())
            {
                UserIdTextBox.Background = _redBrush;
                return false;
            }
            UserIdTextBox.Background = _baseBrush;

            // All three conditions must hold. For example, ID "guard01" with "guard01" typed in
            // both password fields fails: the two entries match, but they equal the ID, so both
            // password fields turn red.
            bool passwordOk = user.NewPassword == user.Password && user.UserId != user.NewPassword &&
                new CheckASMUserPassword(user.NewPassword, 8, 32).CheckInputData();
            PasswordTextBox.Background = passwordOk ? _baseBrush : _redBrush;
            PasswordTextBox2.Background = passwordOk ? _baseBrush : _redBrush;
            return passwordOk;
        }
    }
}
