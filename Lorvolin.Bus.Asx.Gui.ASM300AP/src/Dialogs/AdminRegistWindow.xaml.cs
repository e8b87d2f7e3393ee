/*
 * Registers a new administrator account through a dialog. Pressing OK, or Enter in an input box,
 * builds a user record from fixed defaults plus the typed name and two password entries, then
 * validates it. If a rule fails, a warning for the first failing rule is shown; otherwise the
 * record is sent to the remote database. The dialog closes with DialogResult true only when that
 * call returns 0, and Cancel closes it with false. Loading switches the window to software-only
 * rendering.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// Interaction logic for AdminRegistWindow.xaml
    /// </summary>
    public partial class AdminRegistWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Outcome of CheckUserInfo; each non-OK member selects one warning message in
        /// OkButton_Click. Password failures reach this enum by casting the password checker's
        /// numeric result, so the members' numbering has to stay aligned with those codes.
        /// </summary>
        enum CheckInputResult
        {
            OK = 0,
            PwdLengthError,
            PwdUseWordError,
            PwdWordKindError,
            PwdDifferentError,
            PwdSameUserName,
            UserNameError,
        }
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdminRegistWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面読込
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">RoutedEventArgs</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // フレームの描画方法はハードウェア表示しない
            Window window = sender as Window;
            if (window != null)
            {
                // The HwndSource is available by the time Loaded fires; forcing SoftwareOnly
                // changes rendering for this window only.
                HwndTarget hwndTarget = (PresentationSource.FromVisual(window) as HwndSource).CompositionTarget;
                if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }

        /// <summary>
        /// ＯＫボタン　クリックイベント
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">RoutedEventArgs</param>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Starts from the fixed administrator defaults; only the name and the two password
            // entries come from the form.
            UserSettingDataModel newAdminUser = this.GetNewAdminUser();

            newAdminUser.UserId = this.UserName.Text;
            // NewPassword holds the first entry and Password the confirmation entry; CheckUserInfo
            // strength-checks the first and then compares the two.
            newAdminUser.NewPassword = this.Password.Password;
            newAdminUser.Password = this.Password2.Password;

            CheckInputResult chk = this.CheckUserInfo(newAdminUser);

            switch (chk)
            {
                case CheckInputResult.UserNameError:
                    MessageBox.Show(MainAPResource.ARG_MSG_USERNAME_ERR, MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdLengthError:
                    MessageBox.Show(MainAPResource.ARG_MSG_PWD_LENGTH_ERR, MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdUseWordError:
                    MessageBox.Show(MainAPResource.ARG_MSG_PWD_USEWORD_ERR, MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdWordKindError:
                    MessageBox.Show(MainAPResource.ARG_MSG_PWD_KIND_ERR, MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdDifferentError:
                    MessageBox.Show(MainAPResource.ARG_MSG_PWD_DIFF_ERR, MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdSameUserName:
                    MessageBox.Show(MainAPResource.ARG_MSG_PWD_SAMEUSER_ERR, MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.OK:
                    // ユーザー追加
                    int result = ASDBRemoteObjectManager.Instance.ASDB.AddUserInfo(newAdminUser);
                    // Zero is the only success value; any other value is logged, and the dialog
                    // stays open with the inputs intact and no message shown to the user.
                    if (result == 0)
                    {
                        // 作成に成功の場合
                        MessageBox.Show(MainAPResource.ARG_MSG_USER_REGIST_OK, "", MessageBoxButton.OK, MessageBoxImage.Information);
                        this.DialogResult = true;
                        this.Close();
                    }
                    else
                    {
                        // 失敗の場合
                        APLog.Print("AdminRegistWindow", APLog.LogLevel.Error, "AddUserInfoで異常値" + result.ToString());
                    }
                    break;
                // Reachable only when the password checker's result casts to a value outside this
                // enum, since every other return of CheckUserInfo is a named member.
                default:
                    APLog.Print("AdminRegistWindow", APLog.LogLevel.Error, "CheckUserInfoで異常値" + chk.ToString());
                    break;
            }

        }

        /// <summary>
        /// キャンセルボタン　クリックイベント
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">RoutedEventArgs</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Enterキーで　ＯＫボタン押下
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">RoutedEventArgs</param>
        private void InputTextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Pressing Enter in any box wired to this handler runs the same validation and
            // registration as clicking OK. KeyEventArgs derives from RoutedEventArgs, so it can be
            // passed straight through.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                OkButton_Click(sender, e);
            }
        }

        #region Private Method
        /// <summary>
        /// ユーザー情報取得
        /// </summary>
        /// <returns>ユーザー情報</returns>
        private UserSettingDataModel GetNewAdminUser()
        {
            // Defaults are AdminFlag 1, every All*EnabledFlag true, OpeMonitorMax 1 and every live
            // monitor maximum 0. UserId and NewPassword are placeholders that OkButton_Click
            // overwrites.
            UserSettingDataModel newClient = new UserSettingDataModel();

            newClient.UserSeq = -1;
            newClient.UserId = string.Empty;
            newClient.NewPassword = string.Empty;
            newClient.AdminFlag = 1;
            newClient.AccessLevel = 1;
            newClient.OperateLevel = 1;
            newClient.DeleteEnableFlag = false;
            newClient.MaxMonitorInfo.OpeMonitorMax = 1;
            newClient.MaxMonitorInfo.LiveMonitorMax = 0;
            newClient.MaxMonitorInfo.Live1MonitorMax = 0;
            newClient.MaxMonitorInfo.Live2MonitorMax = 0;
            newClient.MaxMonitorInfo.Live3MonitorMax = 0;
            newClient.UserClassification = 0;
            newClient.AllEnabledFlag = true;
            newClient.AllGroupEnabledFlag = true;
            newClient.AllSequenceEnabledFlag = true;
            newClient.AllMapEnabledFlag = true;

            return newClient;
        }

        /// <summary>
        /// ユーザー情報をチェックする
        /// </summary>
        /// <param name="user">チェック目標</param>
        /// <returns>判断結果</returns>
        private CheckInputResult CheckUserInfo(UserSettingDataModel user)
        {
            // ユーザー名のチェック
            CheckUserId username = new CheckUserId(user.UserId, 4, 32);

            // The 4 and 32 are CheckUserId's bounds. A failed name check returns before any
            // password rule is tested, so at most one warning is ever shown.
            if (username.CheckInputData() == false)
            {
                return CheckInputResult.UserNameError;
            }

            #region アカウント強化
            // パスワードのチェック
            CheckASMUserPassword checkPassword = new CheckASMUserPassword(user.NewPassword, 8, 32);
            if (checkPassword.CheckInputData() == false)
            {
                // The checker's CheckResult is cast directly to CheckInputResult, so its failure
                // code picks the matching Pwd* message.
                return (CheckInputResult)checkPassword.CheckResult;
            }

            // パスワードの判断
            if (user.NewPassword != user.Password)
            {
                return CheckInputResult.PwdDifferentError;
            }
            else if (user.UserId == user.NewPassword)
            {
                return CheckInputResult.PwdSameUserName;
            }
            #endregion
            return CheckInputResult.OK;
        }
        #endregion
    }
}
