/*
 * Builds and saves the user-related system settings panel: the authentication mode, the auto-login
 * user, the password expiry period and the login attempt limit. The constructor loads the stored
 * settings once through InitializeSetting. Each Set* helper fills one combo box from a DataTable
 * with Text/Value columns and selects the stored value. The save handler reads the controls back
 * into a new BasicSettingModel, writes it through the remote ASDB object, and then broadcasts a
 * User settings change. Non-admin users get a disabled Save button, and admin rights are checked
 * again on each click.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using System.Globalization;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// UserInnerバシック画面
    /// </summary>
    public partial class UserInnerBasic : Grid
    {
        // *****************************************************************************
        //   定数定義
        // *****************************************************************************

        private const string ITEM_NAME_XML_KEY = "UserPassLimitDays{0}";
        public const int ItemTypeListDay31 = 0;
        public const int ItemTypeListDay92 = 1;
        public const int ItemTypeListDay184 = 2;

        /// <summary>
        /// Management sequence read in InitializeSetting and copied unchanged into the model
        /// written on save.
        /// </summary>
        private int _managementSeq;

        /// <summary>
        /// Starts false, so the first Unchecked event that comes before any Checked event skips the
        /// confirmation dialog and only arms this flag; after that, every uncheck asks for
        /// confirmation.
        /// </summary>
        private bool _uncheckConfFlag;


        /// <summary>
        /// constructor
        /// </summary>
        public UserInnerBasic()
        {
            InitializeComponent();

            // Runs before the permission check, so the combo boxes are filled even when Save ends
            // up disabled.
            InitializeSetting();

            //権限チェック
            UserDataModel user = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            // Only AdminFlag 1 can save; any other value leaves the settings read-only on screen.
            if (user.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }
        }


        /// <summary>
        /// 保存ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            //権限チェック
            UserDataModel user = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            // Checked again at click time because the logged-on user's rights may differ from when
            // the panel was built.
            if (user.AdminFlag != 1)
            {
                MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0008, Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                return;
            }

            BasicSettingModel setting = new BasicSettingModel();
            setting.ManagementSeq = _managementSeq;
            setting.AuthenticationFlag = (int)AuthenticationComboBox.SelectedValue;
            // Auto-login is turned on only for authentication mode 0; modes 1 and 2 store it as
            // false.
            setting.AutoLogOnFlag = ((int)AuthenticationComboBox.SelectedValue == 0);
            BasicSettingModel current = null;
            // Stored settings are fetched only when a combo box has no selection, so the old value
            // can be kept; for example, an auto-login user who is missing from the filtered list
            // leaves SelectedValue null, and the stored user sequence is saved again.
            if (AutoLoginUserComboBox.SelectedValue == null || LoginLimitComboBox.SelectedValue == null)
            {
                ASDBRemoteObjectManager.Instance.ASDB.GetSystemInfo(ref current);
            }
            setting.AutoLogOnUserSeq = AutoLoginUserComboBox.SelectedValue != null ? (int)AutoLoginUserComboBox.SelectedValue : current.AutoLogOnUserSeq;
            setting.LimitDaysFlag = PasswordLimitSwitch.IsChecked;
            setting.LimitDays = (int)PasswordLimitComboBox.SelectedValue;
            setting.LogOnAuthenticationFlag = LoginLimitSwitch.IsChecked;
            setting.LogOnAuthenticationCount = LoginLimitComboBox.SelectedValue != null ? (int)LoginLimitComboBox.SelectedValue : current.LogOnAuthenticationCount;

            ASDBRemoteObjectManager.Instance.ASDB.UpdateSystemInfo(setting);

            // Tells other settings screens that user settings changed; this happens only after the
            // update call returns.
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.User);

        }


        /// <summary>
        /// 認証方式選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AuthenticationComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Modes 0 and 2 ask for confirmation; on Cancel the box is set back to mode 1 with
            // this handler detached, so the reset does not trigger the dialog again.
            if (AuthenticationComboBox.SelectedValue.ToString() == "0" || AuthenticationComboBox.SelectedValue.ToString() == "2")
            {
                MessageBoxResult result = MessageBox.Show(SettingMessageResource.USER_AUTH_OFF_CONFIRM, string.Empty,  MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.OK);
                if (result == MessageBoxResult.Cancel)
                {
                    AuthenticationComboBox.SelectionChanged -= AuthenticationComboBox_SelectionChanged;
                    AuthenticationComboBox.SelectedValue = 1;
                    AuthenticationComboBox.SelectionChanged += AuthenticationComboBox_SelectionChanged;
                }
            }

            // Only mode 0 allows choosing an auto-login user; this check runs after any reset, so
            // a cancelled change leaves the box disabled.
            if (AuthenticationComboBox.SelectedValue.ToString() == "1" || AuthenticationComboBox.SelectedValue.ToString() == "2")
            {
                AutoLoginUserComboBox.IsEnabled = false;
            }
            else
            {
                AutoLoginUserComboBox.IsEnabled = true;
            }
        }

        private void LoginLimitSwitch_Checked(object sender, RoutedEventArgs e)
        {
            // Arms the confirmation so that a later uncheck by the user is questioned.
            _uncheckConfFlag = true;
        }

        private void LoginLimitSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!_uncheckConfFlag)
            {
                _uncheckConfFlag = true;
                return;
            }

            MessageBoxResult result = MessageBox.Show(SettingMessageResource.USER_AUTH_OFF_CONFIRM_LOGIN, string.Empty, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.OK);
            if (result == MessageBoxResult.Cancel)
            {
                // Cancel puts the switch back on; nothing is saved until the Save button is
                // clicked.
                LoginLimitSwitch.IsChecked = true;
            }
        }


        /// <summary>
        /// 情報の初期化を行う。
        /// </summary>
        private void InitializeSetting()
        {
            // Filled by GetSystemInfo through ref; every helper below reads from this one
            // snapshot.
            BasicSettingModel setting = null;
            //設定値の取得
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemInfo(ref setting);
            _managementSeq = setting.ManagementSeq;

            //分類種別の情報の取得
            SetAuthentication(setting.AuthenticationFlag);
            //自動ログイン対象ユーザの取得
            SetAutoLogin(setting.AutoLogOnUserSeq);
            //パスワードの種類変更の初期化
            PasswordLimitSwitch.IsChecked = setting.LimitDaysFlag;
            // Can write to the database during construction if the stored expiry period is not
            // among the offered choices.
            SetPasswordLimit(setting);
            //ログイン制限
            LoginLimitSwitch.IsChecked = setting.LogOnAuthenticationFlag;
            // The stored count may be reduced to the highest offered value before it is selected.
            SetLoginLimit(setting.LogOnAuthenticationCount);
        }


        /// <summary>
        /// 認証方式の情報の取得
        /// </summary>
        /// <param name="authentication"></param>
        private void SetAuthentication(int authentication)
        {
            // Detached while the items and the initial value are set, so loading does not open the
            // confirmation dialog.
            AuthenticationComboBox.SelectionChanged -= AuthenticationComboBox_SelectionChanged;

            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            // Row values 0, 1 and 2 are the authentication modes that the selection handler and
            // the save handler compare against.
            dt.Rows.Add(SettingMessageResource.USER_CLASSIFICATION_OFF, 0);
            dt.Rows.Add(SettingMessageResource.USER_CLASSIFICATION_ON, 1);
            dt.Rows.Add(SettingMessageResource.USER_CLASSIFICATION_SINGLE_SIGN_ON, 2); //シングルサインオン
            AuthenticationComboBox.DisplayMemberPath = "Text";
            AuthenticationComboBox.SelectedValuePath = "Value";
            AuthenticationComboBox.ItemsSource = dt.AsDataView();
            AuthenticationComboBox.SelectedValue = authentication;

            // Same enable rule as in the selection handler, applied to the stored mode, because
            // the handler is detached here.
            if(AuthenticationComboBox.SelectedValue.ToString() == "1" || AuthenticationComboBox.SelectedValue.ToString() == "2")
            {
                AutoLoginUserComboBox.IsEnabled = false;
            }
            else
            {
                AutoLoginUserComboBox.IsEnabled = true;
            }

            // Attached again only after the initial selection, so from here on only user changes
            // prompt.
            AuthenticationComboBox.SelectionChanged += AuthenticationComboBox_SelectionChanged;

        }


        /// <summary>
        /// ユーザ一覧の情報の取得
        /// </summary>
        /// <param name="autoLoginUserSeq"></param>
        private void SetAutoLogin(int autoLoginUserSeq)
        {
            Collection<UserSettingDataModel> users = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users);
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            // Only users with UserClassification 0 are offered for auto-login, shown by UserId and
            // keyed by UserSeq.
            foreach (UserDataModel user in users)
            {
                if (user.UserClassification == 0)
                {
                    dt.Rows.Add(user.UserId, user.UserSeq);
                }
            }
            AutoLoginUserComboBox.DisplayMemberPath = "Text";
            AutoLoginUserComboBox.SelectedValuePath = "Value";
            AutoLoginUserComboBox.ItemsSource = dt.AsDataView();
            // If the stored sequence is not among the listed users, nothing is selected and the
            // save handler falls back to the stored value.
            AutoLoginUserComboBox.SelectedValue = autoLoginUserSeq;
        }


        /// <summary>
        /// パスワードの種類変更の初期化
        /// </summary>
        /// <param name="basicSettingModel"></param>
        private void SetPasswordLimit(BasicSettingModel basicSettingModel)
        {
            DataTable dt = new DataTable();
            // Despite its name, this becomes true when the stored LimitDays matches one of the
            // offered rows.
            Boolean ifNotExistsFlag = false; // デフォルト値に見つかった場合、Trueに設定する
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));

            string itemKey = "";
            int itemValue = 0;

            // Builds "UserPassLimitDays0"; the same pattern with suffixes 1 and 2 follows for the
            // other rows.
            itemKey = String.Format(System.Globalization.CultureInfo.InvariantCulture, ITEM_NAME_XML_KEY, ItemTypeListDay31);

            // Each of the three rows uses the XML constant when it exists and otherwise falls back
            // to 31, 92 or 184 days.
            if(XmlAssistant.CheckXMLIntDataExist(itemKey))
            {
                itemValue = ConstantManager.Instance.GetAsInt(itemKey);
            }
            else
            {
                itemValue = 31;
            }

            dt.Rows.Add(String.Format(SettingMessageResource.USR_CTL_LIMITDAYS, itemValue), itemValue);
            itemKey = String.Format(System.Globalization.CultureInfo.InvariantCulture, ITEM_NAME_XML_KEY, ItemTypeListDay92);

            if(XmlAssistant.CheckXMLIntDataExist(itemKey))
            {
                itemValue = ConstantManager.Instance.GetAsInt(itemKey);
            }
            else
            {
                itemValue = 92;
            }

            dt.Rows.Add(String.Format(SettingMessageResource.USR_CTL_LIMITDAYS, itemValue), itemValue);
            itemKey = String.Format(System.Globalization.CultureInfo.InvariantCulture, ITEM_NAME_XML_KEY, ItemTypeListDay184);

            if(XmlAssistant.CheckXMLIntDataExist(itemKey))
            {
                itemValue = ConstantManager.Instance.GetAsInt(itemKey);
            }
            else
            {
                itemValue = 184;
            }

            dt.Rows.Add(String.Format(SettingMessageResource.USR_CTL_LIMITDAYS, itemValue), itemValue);

            this.PasswordLimitComboBox.DisplayMemberPath = "Text";
            this.PasswordLimitComboBox.SelectedValuePath = "Value";
            this.PasswordLimitComboBox.ItemsSource = dt.AsDataView();

            foreach(DataRowView rowView in dt.AsDataView())
            {
                // Row[1] is the integer Value column holding the day count.
                if(basicSettingModel.LimitDays == (int)rowView.Row[1])
                {
                    ifNotExistsFlag = true;
                    break;
                }
            }

            // 有効期限の値は以下３種類しかないため、違う値を探出した場合、
            // ifNotExistsFlag = False とする（データベースを更新された　or デフォルト設定が変更された）
            if(!ifNotExistsFlag)
            {
                // An unmatched stored value is replaced by the middle row and written back right
                // away; for example, stored 60 with rows 31/92/184 becomes 92 in both the database
                // and the combo box.
                DataRowView rowView = dt.AsDataView()[1];
                basicSettingModel.LimitDays = (int)rowView.Row[1];
                ASDBRemoteObjectManager.Instance.ASDB.UpdateSystemInfo(basicSettingModel);
                this.PasswordLimitComboBox.SelectedIndex =  1;
            }
            else
            {
                this.PasswordLimitComboBox.SelectedValue = basicSettingModel.LimitDays;
            }
        }


        /// <summary>
        /// ログイン制限の情報の取得
        /// </summary>        
        /// <param name="loginLimit"></param>
        private void SetLoginLimit(int loginLimit)
        {
            // Highest selectable attempt count: 9 by default, raised to 10 below when the
            // UnlimitedLauncher option is not licensed.
            int luncherLimitMax = 9;
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_1, 1);
            dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_2, 2);
            dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_3, 3);
            dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_4, 4);
            dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_5, 5);
            dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_6, 6);
            dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_7, 7);
            dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_8, 8);
            dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_9, 9);
            // The tenth row is offered only when the option list lacks UnlimitedLauncher.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.UnlimitedLauncher))
            {
                luncherLimitMax = 10;
                dt.Rows.Add(SettingMessageResource.LOGIN_LIMIT_COUNT_10, 10);
            }
            this.LoginLimitComboBox.DisplayMemberPath = "Text";
            this.LoginLimitComboBox.SelectedValuePath = "Value";
            this.LoginLimitComboBox.ItemsSource = dt.AsDataView();

            // Counts above the maximum are reduced to it, for example 15 becomes 10 without the
            // option or 9 with it; values below 1 are not adjusted and leave the box with no
            // selection.
            if(loginLimit>luncherLimitMax)
            {
                loginLimit = luncherLimitMax;
            }

            this.LoginLimitComboBox.SelectedValue = loginLimit;
        }


    }
}
