/*
 * Presents a modal log-on dialog that checks the format of the typed user ID and password,
 * authenticates them through SettingAuthentication, and on success exposes the user ID, user
 * sequence, admin type and, in some modes, the password through read-only properties. The OK click
 * runs its steps in order: format checks, then authentication, then the level-zero user check,
 * then a switch on the result. Only result 0 sets DialogResult to OK, which closes the dialog.
 * When HSMode is "1" or PasswordComplexity is nonzero, the default admin credentials or a password
 * that fails the date check lead to a password change dialog. The shared _cancelFlag then decides
 * whether the log-on is held back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.MainAP;
using System.Threading;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// ログオンフォームクラス
    /// </summary>
    public class LogOnForm : Form
    {
        /// <summary>
        /// 管理ユーザIDデフォルト値
        /// </summary>
        private const string DEFAULT_ADMIN_USERID = "ADMIN";

        /// <summary>
        /// 管理ユーザパスワードデフォルト値
        /// </summary>
        private const string DEFAULT_ADMIN_PASWORD = "12345";
        /// <summary>
        /// Set only on successful authentication (result 0), from the user name box.
        /// </summary>
        private string _userId;
        /// <summary>
        /// Written through UserAuthentication's out parameter on every OK attempt, including failed
        /// ones.
        /// </summary>
        private int _userSeq;
        private AdminType _adminFlag;
        /// <summary>
        /// Set by CheckAdminUser and CheckLimitPassword. When it is true after they run,
        /// btnOk_Click returns without setting DialogResult to OK, so the dialog stays open.
        /// </summary>
        private bool _cancelFlag;   //Cancel === true
        /// <summary>
        /// Stored only in HSMode "1" or password-complexity mode; otherwise it stays null.
        /// </summary>
        private string _passWord;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUserPassword;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// ユーザID
        /// </summary>
        public string UserId
        {
            get { return _userId; }
        }
        /// <summary>
        /// ユーザ連番
        /// </summary>
        public int UserSeq
        {
            get { return _userSeq; }
        }
        /// <summary>
        /// 管理者ユーザFLAG
        /// </summary>
        public AdminType AdminFlag
        {
            get { return _adminFlag; }
        }
        /// <summary>
        /// 管理者パスワード
        /// </summary>
        public string PassWord
        {
            get { return _passWord; }
        }

        /// <summary>
        /// Looks up message texts and captions by key from this assembly's Strings resources, in
        /// the UI culture that the constructor sets on the thread.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager =
            new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", 
            Assembly.GetExecutingAssembly());
        /// <summary>
        /// Writes system error log entries for refused log-ons; Dispose releases it.
        /// </summary>
        private LogInfo _logInfo = new LogInfo();

		/// <summary>
		/// The UI culture is set before InitializeComponent so that ApplyResources loads the texts
		/// and layout for the configured culture.
		/// </summary>
		public LogOnForm()
		{
            //Culture
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SetupData.Instance.Culture);
            InitializeComponent();
		}

        /// <summary>
        /// フォームLoadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogOnForm_Load(object sender, EventArgs e)
        {
            //Enterキー押下
            this.AcceptButton = this.btnOk;

            //Escキー押下
            this.CancelButton = this.btnCancel;

        }

        /// <summary>
        /// [OK]ボタンClickイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // 使用禁止文字の入力チェック
            if (!this.CheckAdminUserInfo())
            {
                // A failed format check shows the same message as a wrong password, but it writes
                // no log entry and does not call authentication.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_USER_AUTHENTICATION_ERROR"),
                    _resourceManager.GetString("COM_MSG_CAPTION_USER_AUTHENTICATION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            using (SettingAuthentication setAuthentication = new SettingAuthentication())
            {
                //入力されたユーザ名、パスワード取得
                int adminFlag;
                // The case comments below give the result codes: 0 is success, 1 is a bad ID or
                // password, and 2 is a user without authority. adminFlag and _userSeq are filled
                // whatever the result.
                int get_flag = setAuthentication.UserAuthentication(this.txtUserName.Text, this.txtUserPassword.Text,
                    out adminFlag, out this._userSeq);
                this._adminFlag = (AdminType)adminFlag;

                //Lv0ユーザの遠隔接続を禁止にした場合
                //LV0ユーザでログインを行った場合、ログインエラーでメッセージ及びログを記録する
                if (this._adminFlag == AdminType.SecondAdmin &&
                    ConstantManager.Instance.GetAsInt("LV0User") == 0)
                {
                    // A SecondAdmin is refused when the LV0User constant is 0. The check runs
                    // before get_flag is examined, so it applies whatever authentication returned,
                    // and it shows the wrong-password message and writes the error log.
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_USER_AUTHENTICATION_ERROR"),
                        _resourceManager.GetString("COM_MSG_CAPTION_USER_AUTHENTICATION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    _logInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_LOGIN_ERRER", 0, 0, 0);
                    return;
                }
                else
                {
                    // A get_flag other than 0, 1 or 2 matches no case, so the dialog stays open
                    // with no message.
                    switch (get_flag)
                    {
                        case 0:
                            this._userId = this.txtUserName.Text;

                            // Example: with HSMode "0" and PasswordComplexity 0, this block is
                            // skipped and the dialog closes with OK right away.
                            if (ConstantManager.Instance.GetAsString("HSMode") == "1"
                                || ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0)
                            {
                                this._passWord = this.txtUserPassword.Text;
                                // Reset so that a value left from an earlier attempt does not
                                // block this one.
                                _cancelFlag = false;
                                // CheckAdminUser returns true only for the default admin
                                // credentials; in that case the password date check is skipped.
                                if (!CheckAdminUser(UserId, PassWord, _adminFlag))
                                {
                                    //期限切れパスワードチェック
                                    CheckLimitPassword(UserId);
                                }
                                if (_cancelFlag == true)
                                {
                                    return;
                                }
                            }
                            // Setting DialogResult on a modal form closes it and returns OK to the
                            // caller of ShowDialog.
                            this.DialogResult = DialogResult.OK;
                            break;

                        case 1: // "1":Password or User Id Error
                            // None keeps the form open so the user can retry.
                            this.DialogResult = DialogResult.None;
                            MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_USER_AUTHENTICATION_ERROR"),
                                _resourceManager.GetString("COM_MSG_CAPTION_USER_AUTHENTICATION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _logInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_LOGIN_ERRER", 0, 0, 0);
                            break;

                        case 2: // "2":Userに権限なし  NoAuthentication   LV0User
                            this.DialogResult = DialogResult.None;
                            MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_AUTHENTICATION"),
                                _resourceManager.GetString("COM_MSG_CAPTION_NO_AUTHENTICATION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _logInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_LOGIN_ERRER", 0, 0, 0);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// [Cancel]ボタンClickイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel.DialogResult is Cancel, so a modal caller receives Cancel.
            this.Close();
        }

        /// <summary>
        /// ユーザID変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            this.TextBox_TextChanged(sender, e);
        }
        /// <summary>
        /// パスワード変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUserPassword_TextChanged(object sender, EventArgs e)
        {
            this.TextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// 文字変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (txtUserName.Text != null && txtUserPassword.Text != null)
            {
                // OK is enabled only while both boxes are non-empty. For example, user name "ABCD"
                // with an empty password leaves it disabled.
                if (txtUserName.Text.Length != 0 && txtUserPassword.Text.Length != 0)
                {
                    btnOk.Enabled = true;
                }
                else
                {
                    btnOk.Enabled = false;
                }
            }
            else
            {
                btnOk.Enabled = false;
            }
        }

        /// <summary>
        /// キー入力処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII digits, ASCII letters and backspace get through. Any other key, such as a
            // space, punctuation or a non-ASCII letter, is swallowed by setting Handled.
            // ShortcutsEnabled is false on both boxes, which disables the paste shortcut as a way
            // around this filter.
            if ((e.KeyChar < '0' || e.KeyChar > '9') &&
                (e.KeyChar < 'a' || e.KeyChar > 'z') &&
                (e.KeyChar < 'A' || e.KeyChar > 'Z') &&
                e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Both checks run even when the first one fails, and the result is false if either fails.
        /// The user ID must be 4 to 14 characters, as passed to CheckUserId.
        /// </summary>
        private bool CheckAdminUserInfo()
        {
            bool result = true;
            // ユーザID入力チェック
            CheckUserId checkUserId = new CheckUserId(this.txtUserName.Text, 4, 14);
            if (!checkUserId.CheckInputData())
            {
                result = false;
            }
            // パスワード入力チェック
            int minChracterCount = 4;
            int maxChracterCount = 8;
            // The password minimum stays 4. The maximum is 8, or 32 in HSMode "1" or complexity
            // mode, so a 12-character password is rejected only in the default mode.
            if ((ConstantManager.Instance.GetAsString("HSMode") == "1") ||
                (ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0))
            {
                maxChracterCount = 32;
            }
            CheckUserPassword checkUserPassword = new CheckUserPassword(this.txtUserPassword.Text, minChracterCount, maxChracterCount);
            if (!checkUserPassword.CheckInputData())
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the type is Admin and both the ID and the password equal the
        /// default constants, and only then offers a password change. Declining the prompt sets
        /// _cancelFlag. If the change dialog ends without OK, _cancelFlag is set and the form is
        /// shown again. If it ends with OK, _cancelFlag is false, so the caller closes the hidden
        /// log-on form with OK.
        /// </summary>
        private bool CheckAdminUser(string adminuserId, string adminpassword, AdminType adminFlg)
        {
            if ((adminFlg == AdminType.Admin) && (adminuserId == DEFAULT_ADMIN_USERID) && (adminpassword == DEFAULT_ADMIN_PASWORD))
            {
                if (MessageBox.Show(this._resourceManager.GetString("LOF_MSG_ADMINPASSWORD"),
                    this._resourceManager.GetString("LOF_MSG_PASSWORDCHANGE_TITLE"), 
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // The log-on form is hidden while the modal change dialog is open.
                    Hide();
                    if(ShowPasswordChangeForm())
	                {
                        _cancelFlag = true;
                        if (ConstantManager.Instance.GetAsString("HSMode") == "1"
                            || ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0)
                        {
                            // Shows the hidden log-on form again so the user can retry with the
                            // changed credentials.
                            this.Show();
                        }
                    }
		            else
	                {
                        _cancelFlag = false;
                    }
                }
                else
                {
                    _cancelFlag = true;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when the change dialog ends with OK and true otherwise; callers treat true
        /// as a cancel. The dialog's result is read before it is disposed.
        /// </summary>
        private bool ShowPasswordChangeForm()
        {
            bool reuslt;
            PasswordChangeForm dlg = new PasswordChangeForm(UserId, PassWord, SetupData.Instance.Culture);
            dlg.BackColor = Color.FromArgb(35, 63, 96);
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
			{
                reuslt = false;
            }
            else
            {
                reuslt = true;
            }
            dlg.Dispose();
            dlg = null;
            return reuslt;
        }

        private void CheckLimitPassword(string userid)
        {
            //期限切れパスワードチェック
            IUser iuser = new User();
            // The second argument is true only for the ASM190 lineup. A false result starts the
            // change prompt; a true result leaves _cancelFlag unchanged, so the log-on goes ahead.
            bool res = iuser.CheckLimitDateTime(userid, ConstantManager.Lineup == ConstantManager.LineupValue.ASM190);
            if (res == false)
            {
                if (MessageBox.Show(this._resourceManager.GetString("LOF_MSG_PASSWORDCHANGE"),
                    this._resourceManager.GetString("LOF_MSG_PASSWORDCHANGE_TITLE"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Hide();
                    if (ShowPasswordChangeForm())
                    {
                        _cancelFlag = true;
                        // Shown again only when the change was not completed. After a completed
                        // change, the form stays hidden while the caller closes it with OK.
                        Show();
                    }
                }
                else
                {
                    _cancelFlag = true;
                }
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // _logInfo is released together with the designer components, and only when
                // disposing is true.
                _logInfo.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources sets the localized texts and positions for the current UI culture. The
        /// Load handler makes Enter press OK and Esc press Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogOnForm));
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserPassword = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Name = "lblUserName";
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ShortcutsEnabled = false;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.ForeColor = System.Drawing.Color.White;
            this.lblPassword.Name = "lblPassword";
            // 
            // txtUserPassword
            // 
            resources.ApplyResources(this.txtUserPassword, "txtUserPassword");
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.ShortcutsEnabled = false;
            this.txtUserPassword.TextChanged += new System.EventHandler(this.txtUserPassword_TextChanged);
            this.txtUserPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // LogOnForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtUserPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogOnForm";
            this.Load += new System.EventHandler(this.LogOnForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
