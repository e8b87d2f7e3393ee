/*
 * Shows a password-change dialog that checks the old password and the new password entries, sends
 * the change to the remote database, and reports the outcome through Result. The OK button and the
 * Enter key both run CheckUserInfo first. Any check failure shows a warning box and leaves the
 * dialog open for another try. When the update returns 0, the dialog reloads the permission info
 * for the target user, writes an operation log entry, sets Result to true and hides itself. The
 * caller reads Result once the dialog has been hidden.
 */
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System;
using System.Windows;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// ChangePasswordDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ChangePasswordDialog : CustomDialog
    {
        /// <summary>
        /// Both values come from the caller. The old-password entry is compared with the stored
        /// password, and both values are passed on to UpdatePassword.
        /// </summary>
        private string _targetUserName;
        private string _targetUserPassword;

        /// <summary>
        /// Stays false until an update succeeds, and Cancel sets it back to false, so a caller that
        /// reads it after hiding sees true only on success.
        /// </summary>
        private bool _result;
        /// <summary>
        /// フォームの結果を取得
        /// </summary>
        public bool Result
        {
            get { return _result; }
        }

        public ChangePasswordDialog(object dataContext,string targetUserName,string targetUserPassword,bool IsChecked)
        {
            InitializeComponent();

            this.DataContext = dataContext;

            _targetUserName= targetUserName;
            _targetUserPassword = targetUserPassword;

            // The flag only picks which resource string labels the new-password field; the
            // validation rules stay the same either way.
            if (IsChecked)
            {
                NewPassWordTextBlock.Text = Properties.Resources.DIALOG_PASSWORD_0006;
            }
            else
            {
                NewPassWordTextBlock.Text = Properties.Resources.DIALOG_PASSWORD_0002;
            }
        }
        /// <summary>
        /// ユーザー[OK]ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OkButton_Click(object sender, RoutedEventArgs e)
        {
            var chkResult = CheckUserInfo();

            switch (chkResult)
            {
                case CheckInputResult.PwdWrongOld:
                    MessageBox.Show(Properties.MainAPResource.PCH_MSG_OLDPWD_ERR, Properties.MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdLengthError:
                    MessageBox.Show(Properties.MainAPResource.ARG_MSG_PWD_LENGTH_ERR, Properties.MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdUseWordError:
                    MessageBox.Show(Properties.MainAPResource.ARG_MSG_PWD_USEWORD_ERR, Properties.MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdWordKindError:
                    MessageBox.Show(Properties.MainAPResource.ARG_MSG_PWD_KIND_ERR, Properties.MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdDifferentError:
                    MessageBox.Show(Properties.MainAPResource.PCH_MSG_PWD_DIFF_ERR, Properties.MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdSameUserName:
                    MessageBox.Show(Properties.MainAPResource.ARG_MSG_PWD_SAMEUSER_ERR, Properties.MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.PwdNotChanged:
                    MessageBox.Show(Properties.MainAPResource.PCH_MSG_PWD_NOT_CHANGED_ERR, Properties.MainAPResource.ARG_MSG_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case CheckInputResult.OK:

                    // The password sent is the new entry, PasswordTextBox; the confirmation box
                    // has already been checked to match it.
                    int retCode = ASDBRemoteObjectManager.Instance.ASDB.UpdatePassword(_targetUserName, _targetUserPassword, PasswordTextBox.Password);

                    switch (retCode)
                    {
                        // Only return code 0 counts as success; any other code takes the default
                        // branch below.
                        case 0:
                            MessageBox.Show(Properties.MainAPResource.PCH_MSG_PWD_CHANGE_OK, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                            //Permission更新時に必要な情報取得
                            using (LogOnUserInfoProvider logOnUserInfoProvider = new LogOnUserInfoProvider())
                            {
                                // The permission info is reloaded for the user whose password
                                // changed, using a provider that is disposed as soon as the load
                                // finishes.
                                logOnUserInfoProvider.UserId = _targetUserName;
                                PermissionController.Instance.LoadUserInfo(logOnUserInfoProvider);
                            }

                            // 操作ログ記録
                            OperationLogWriter.Write("OPE_LOG_PASS_CLICK_OK", 0, 0, "OPE_LOG_FORMNAME_MAIN");
                            // Set before the hide is awaited, so a caller that resumes once the
                            // dialog is gone already sees true.
                            _result = true;

                            await this.HideMetroDialogAsync((MetroWindow)Application.Current.MainWindow, this);
                            break;
                        // A non-zero code is only logged; there is no message box, the dialog
                        // stays open and Result keeps its value.
                        default:
                            APLog.Print("ChangePasswordDialog", APLog.LogLevel.Critical, "UpdatePasswordで異常値" + retCode.ToString());
                            break;
                    }
                    break;
                default:
                    // Reached for any value not handled above, such as a validator code cast to a
                    // number this enum does not name.
                    APLog.Print("ChangePasswordDialog", APLog.LogLevel.Critical, "CheckUserInfoで異常値" + chkResult.ToString());
                    break;
            }
        }

        /// <summary>
        /// ユーザー[CANCEL]ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
            // The dialog is hidden on the application's main window, which must be a MetroWindow
            // for this cast to work.
            await this.HideMetroDialogAsync((MetroWindow)Application.Current.MainWindow, this);
        }

        /// <summary>
        /// 入力TextBoxでkeydownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in an input box acts like OK. The async handler is called without awaiting
                // it, so the key handler returns once the first await begins.
                OkButton_Click(sender, e);
            }
        }

        /// <summary>
        /// ユーザー情報チェック
        /// </summary>
        /// <returns></returns>
        private CheckInputResult CheckUserInfo()
        {
            // パスワードチェック
            if (_targetUserPassword != OldPasswordTextBox.Password)
            {
                // The checks run in a fixed order and the first failure is returned: old password,
                // the validator rules, confirmation match, equality with the user name, then reuse
                // of the old password.
                return CheckInputResult.PwdWrongOld;
            }

            // パスワードチェック
            CheckASMUserPassword chkPass = new CheckASMUserPassword(
                PasswordTextBox.Password,
                8,
                32);
            // The new password goes through CheckASMUserPassword with 8 and 32 as its extra
            // arguments.
            if (!chkPass.CheckInputData())
            {
                // The validator's numeric result is read through this enum's numbering, so a
                // result of 2 is reported as PwdUseWordError.
                return (CheckInputResult)chkPass.CheckResult;
            }

            // パスワード不一致チェック
            if (PasswordTextBox.Password != PasswordTextBox2.Password)
            {
                return CheckInputResult.PwdDifferentError;
            }
            // This is a plain case-sensitive string comparison, so a new password that matches the
            // user name only in letter case passes.
            if (_targetUserName == PasswordTextBox.Password)
            {
                return CheckInputResult.PwdSameUserName;
            }
            // Reaching this line means the old entry already matches the stored password, so this
            // rejects setting the same password again.
            if (OldPasswordTextBox.Password == PasswordTextBox.Password)
            {
                return CheckInputResult.PwdNotChanged;
            }

            return CheckInputResult.OK;
        }

        /// <summary>
        /// 入力チェック結果
        /// </summary>
        private enum CheckInputResult : int
        {
            /// <summary>
            /// Values 1 to 3 are the ones reached through the validator cast; values 4 to 7 are
            /// only produced inside CheckUserInfo.
            /// </summary>
            OK = 0,
            PwdLengthError = 1,
            PwdUseWordError = 2,
            PwdWordKindError = 3,
            PwdWrongOld = 4,
            PwdDifferentError = 5,
            PwdSameUserName = 6,
            PwdNotChanged = 7,
        }
    }
}
