/*
 * Shows the logon dialog, takes a user ID and password, and enables its OK and password-change
 * buttons only while both fields hold text. On OK the credentials go to IUser.UserAuthentication:
 * a result of 0 loads permissions, writes the operation log and may require a password change,
 * while a result of 1 falls back to an LDAP lookup that counts attempts and can end the dialog
 * with No. _cancelFlag is shared state: the OK handler clears it, CheckAdminUser or
 * CheckLimitPassword set it through ShowPasswordChangeForm, and the handler then reads it to
 * decide between leaving the form open and setting DialogResult.OK. After the dialog closes,
 * callers read the typed ID, the admin type and the start values through the properties.
 */
using System;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// ログオン画面クラス
    /// </summary>
    public partial class LogOnForm : System.Windows.Forms.Form
    {
        // ユーザーIDの最大長
        private const int USERID_MAXLENGTH = 255;
        // パスワードの最大長
        private const int PASSWORD_MAXLENGTH = 255;
        //入力パスワード表示文字
        private const Char PASSWORDCHAR = '*';
        // 初期　ユーザーID
        private const string DEFAULT_ADMIN_USERID = "ADMIN";
        // 初期　パスワード
        private const string DEFAULT_ADMIN_PASWORD = "12345";
        // 管理者フラグ
        private AdminType _adminFlag;
        // モニタ起動時状態
        private int _startMonitorStatus;
        // グループM起動時番号
        private int _startGroupSeq;
        // シーケンスM起動時番号
        private int _startSequenceSeq;
        // キャンセルフラグ
        private bool _cancelFlag;

        // リソースマネージャ
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(LogOnForm).Assembly);

        // システムログレコードInfo
        private LogInfo _logInfo = new LogInfo();
        
        // カウント  
        int _loginFailedCount = 1;

        #region プロパティ

        /// <summary>
        /// ユーザIDプロパティ
        /// </summary>
        public string UserId
        {
            // Reads and writes the text box directly, so after an LDAP logon this holds the ID
            // returned by the directory (see 513) rather than what was typed.
            set { this.txtUserID.Text = value; }
            get { return this.txtUserID.Text; }
        }

        /// <summary>
        /// パスワードプロパティ
        /// </summary>
        public string Password
        {
            set { this.txtPasword.Text = value; }
            get { return this.txtPasword.Text; }
        }

        /// <summary>
        /// 管理者フラグプロパティ
        /// </summary>
        public AdminType AdminFlag
        {
            // Set from the last UserAuthentication call made by either the OK button or the
            // password-change button.
            set { this._adminFlag = value; }
            get { return this._adminFlag; }
        }

        /// <summary>
        /// モニタ起動時状態プロパティ
        /// </summary>
        public int StartMonitorStatus
        {
            // The three start values are passed straight as out arguments to UserAuthentication,
            // so each holds whatever the latest attempt returned, even a failed one.
            set { this._startMonitorStatus = value; }
            get { return this._startMonitorStatus; }
        }

        /// <summary>
        /// グループM起動時番号プロパティ
        /// </summary>
        public int StartGroupSeq
        {
            set { this._startGroupSeq = value; }
            get { return this._startGroupSeq; }
        }

        /// <summary>
        /// シーケンスM起動時番号プロパティ
        /// </summary>
        public int StartSequenceSeq
        {
            set { this._startSequenceSeq = value; }
            get { return this._startSequenceSeq; }
        }
        #endregion

        /// <summary>
        /// ログオン画面クラス
        /// </summary>
        public LogOnForm()
        {
            //カルチャを切り替える
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

            //操作ウインドウの初期化
            InitializeComponent();
            ChageDesigner();

            // 位置
            this.Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(this.Size);

            //コントロールの初期語設定
            this.txtUserID.MaxLength = 255;//IDは255文字
            // Off lets the user switch the IME back on, while Disable on the password box blocks
            // it entirely.
            this.txtUserID.ImeMode = System.Windows.Forms.ImeMode.Off;//半角英数入力
            this.txtPasword.PasswordChar = PASSWORDCHAR;//パスワードは*を表示
            this.txtPasword.ImeMode = System.Windows.Forms.ImeMode.Disable;//半角英数入力

            //Enter、Esc操作の設定
            this.AcceptButton = this.btnLogOnOK;
            // Esc clicks Cancel. Enter clicks OK only while OK is enabled.
            this.CancelButton = this.btnLogOnCancel;

            // OK stays disabled until TextBox_TextChanged sees text in both fields.
            this.btnLogOnOK.Enabled = false;    //OKボタンを押せないように

            //ユーザーIDにフォーカスをフォーカスを当てる
            this.txtUserID.Focus();

            // パスワード変更ボタンの表示
            if (1 == ConstantManager.Instance.GetAsInt("PasswordChangeButton"))
            {
                // The change-password button appears only when the PasswordChangeButton constant
                // is 1, and like OK it waits for both fields before it is enabled.
                this.btnChgPwd.Visible = true;
                this.btnChgPwd.Enabled = false;
            }
        }

        /// <summary>
        /// ログオンOKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogOnOK_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "LogOnForm.btnLogOnOK_Click()");

            //ユーザ情報を取得
            IUser user = new User();

            int adminFlag;
            // Only results 0 and 1 are handled; any other result leaves the form open with no
            // message and no change to the failure count.
            int result = user.UserAuthentication(this.txtUserID.Text, this.txtPasword.Text, out adminFlag, out _startMonitorStatus, out _startGroupSeq, out _startSequenceSeq);
            _adminFlag = (AdminType)adminFlag;

            // This check runs before the result is examined, so a SecondAdmin account is refused
            // whenever LV0User is 0, even with valid credentials; the form stays open and the
            // failure count is not advanced.
            if (_adminFlag == AdminType.SecondAdmin && (ConstantManager.Instance.GetAsInt("LV0User") == 0))
            {
                // システムログにログイン失敗情報を追加
                _logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGIN_ERRER", 0, 0, 0);

                MessageBox.Show(_mainRM.GetString("LOF_MSG_LOGIN_MISTAKE"),
                _mainRM.GetString("LOF_MSG_LOGIN_TITLE"), MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            if (result == 0)
            {
                //ヘルスチェックのためにuserの権限情報を取得
                using (LogOnUserInfoProvider lih = new LogOnUserInfoProvider())
                {
                    // Permissions load for the typed ID, and the using block disposes the provider
                    // as soon as LoadUserInfo returns.
                    lih.UserId = this.txtUserID.Text;
                    PermissionController.Instance.LoadUserInfo(lih);
                }
                // The logon is written to the operation log before any password check, so it is
                // recorded even when a cancelled password change then keeps the dialog open.
                OperationLogWriter.Write("OPE_LOG_LOG_IN", 0, 0, "OPE_LOG_FORMNAME_MAIN");

                //初期パスワードを使用した場合の処理
                _cancelFlag = false;

                // The default-admin check comes first; the expiry check runs only when the account
                // is not Admin with the default credentials. _cancelFlag is cleared just above so
                // a value from an earlier click cannot carry over.
                if (CheckAdminUser(this.txtUserID.Text, this.txtPasword.Text, _adminFlag) == false)
                {
                    CheckLimitPassword(this.txtUserID.Text);
                }

                //パスワードチェンジ後キャンセルが押され
                //かつ、必ずパスワード変更を行なう設定の場合、
                //もう一度画面変更をさせる
                if (ConstantManager.Instance.GetAsInt("PasswordMode") == 1 && _cancelFlag == true)
                {
                    // Under PasswordMode 1 a cancelled or declined password change returns without
                    // a DialogResult, so the user has to log on again.
                    return;
                }

                // HSMode "1" or a nonzero PasswordComplexity also blocks on any cancel; for
                // example, with PasswordMode 0 and PasswordComplexity 2, declining the
                // default-admin prompt sets _cancelFlag and returns here.
                if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0)
                {
                    if (_cancelFlag == true)
                    {
                        return;
                    }
                }

                //OKで抜ける
                this.DialogResult = DialogResult.OK;
            }
            else if (result == 1)
            {
                // The current cursor is saved and a wait cursor shown during the directory lookup,
                // then restored at 505 before any message box appears.
                System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                
                // AD連動チェック
                IADConnectInfo ad = new ADConnectInfo();
                ADConnectModel adModel = new ADConnectModel();
                ad.GetADConnectInfo(out adModel);

                bool isFQDN = false;

                int status;

                // Returns the directory user or null; status is read only on failure, where 0
                // selects the wrong-credentials message and any other value selects the
                // connection-error message.
                UserDataModel userModel = ADAccess.GetLDAPUser(this.txtUserID.Text, this.txtPasword.Text, isFQDN, out status);

                System.Windows.Forms.Cursor.Current = cursor;

                if(userModel!=null)
                {
                    using (LogOnUserInfoProvider lih = new LogOnUserInfoProvider())
                    {
                        lih.UserId = userModel.UserId;
                        PermissionController.Instance.LoadUserInfo(lih);
                        // The text box takes the directory's user ID so the UserId property
                        // returns it, and setting DialogResult ends the modal dialog.
                        this.txtUserID.Text = userModel.UserId;
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    //接続間接続回数を行なっている場合
                    SettingSystemSetting basicSetting = new SettingSystemSetting();
                    BasicSettingModel basicModel = new BasicSettingModel();
                    basicSetting.GetSystemInfo(out basicModel);

                    // The lockout applies only when the security option is licensed and
                    // LogOnAuthenticationFlag is set. The counter starts at 1, so with a threshold
                    // of 3 the third failed directory attempt reaches this branch.
                    if (ConstantManager.OptionList.Contains(OptionFunction.EnhancesTheSecurityOfArCs) && basicModel.LogOnAuthenticationFlag && _loginFailedCount >= basicModel.LogOnAuthenticationCount)
                    {
                        string uId = this.txtUserID.Text; 
                        // The number from GetUserCheckInfo for the typed ID goes into the limit
                        // error log entry.
                        int id = user.GetUserCheckInfo(uId);  
                     
                        // システムログにログイン失敗情報を追加
                        _logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGIN_LIMIT_ERRER", 0, 0, id);

                        MessageBox.Show(_mainRM.GetString("LOF_MSG_LOGIN_LIMIT_MISTAKE"),
                        _mainRM.GetString("LOF_MSG_LOGIN_TITLE"), MessageBoxButtons.OK,
                        MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, 0);
                        // No, rather than Cancel, lets the caller tell a lockout apart from the
                        // user closing the dialog.
                        this.DialogResult = DialogResult.No;
                    }
                    else
                    {
                        // システムログにログイン失敗情報を追加
                        _logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGIN_ERRER", 0, 0, 0);

                        if (status == 0)
                        {
                            MessageBox.Show(_mainRM.GetString("LOF_MSG_LOGIN_MISTAKE"),
                            _mainRM.GetString("LOF_MSG_LOGIN_TITLE"), MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                        }
                        else
                        {
                            MessageBox.Show(_mainRM.GetString("LOF_MSG_CONNECT_ERROR"),
                            _mainRM.GetString("LOF_MSG_LOGIN_TITLE"), MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    
                        }
                       
                    }
                    
                }
                // Every attempt that reaches the directory path counts here, whether the lookup
                // succeeded or failed; local successes and SecondAdmin refusals never count.
                _loginFailedCount++;

            }
        }

        /// <summary>
        /// ログオンキャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogOnCancel_Click(object sender, EventArgs e)
        {
            //Cancelで抜ける
            this.DialogResult = DialogResult.Cancel;
            // Close is called as well, so the dialog ends even if it was not shown modally.
            this.Close();   //確実に閉じて処理を戻す
        }

        /// <summary>
        /// テキストボックスチェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Both text boxes share this handler, so the buttons follow the combined state of the
            // two fields.
            if (this.txtUserID.Text != null && this.txtPasword.Text != null)
            {
                if (this.txtUserID.Text.Length == 0 || this.txtPasword.Text.Length == 0)
                {
                    this.btnLogOnOK.Enabled = false;
                    this.btnChgPwd.Enabled = false;
                }
                else
                {
                    this.btnLogOnOK.Enabled = true;
                    this.btnChgPwd.Enabled = true;
                }
            }
            else
            {
                this.btnLogOnOK.Enabled = false;
                this.btnChgPwd.Enabled = false;
            }
        }

        #region パスワードチェック

        /// <summary>
        /// 初期ユーザだった場合のチェック処理
        /// </summary>
        /// <param name="adminuserId"></param>
        /// <param name="adminpassword"></param>
        /// <param name="adminFlg"></param>
        /// <returns></returns>
        private bool CheckAdminUser(string adminuserId, string adminpassword, AdminType adminFlg)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "LogOnForm.CheckAdminUser()");


            // Matches only an Admin account typed exactly as DEFAULT_ADMIN_USERID and
            // DEFAULT_ADMIN_PASWORD. It returns true on a match even if the prompt is declined,
            // and that alone skips the expiry check.
            if (adminFlg == AdminType.Admin
            && adminuserId == DEFAULT_ADMIN_USERID
            && adminpassword == DEFAULT_ADMIN_PASWORD)
            {
                //OKボタンを押した場合初期化
                if (MessageBox.Show(_mainRM.GetString("LOF_MSG_ADMINPASSWORD"),
                      _mainRM.GetString("LOF_MSG_PASSWORDCHANGE_TITLE"), MessageBoxButtons.OKCancel,
                      MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
                {
                    //初期ログオン画面を非表示
                    this.Hide();

                    //パスワード変更画面の表示
                    bool cancel = ShowPasswordChangeForm();

                    // ShowPasswordChangeForm returns true when the change dialog closes with
                    // anything other than OK.
                    if (cancel)
                    {
                        _cancelFlag = true;
                        // The form is shown again when the caller will refuse to close it (HSMode,
                        // complexity or PasswordMode 1); otherwise it stays hidden while the
                        // caller still sets DialogResult.OK.
                        if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0)
                        {
                            this.Show();
                        }
                        else
                        {

                            //パスワード変更を行なう設定の場合
                            if (ConstantManager.Instance.GetAsInt("PasswordMode") == 1)
                            {
                                //キャンセルが選択された場合
                                this.Show();
                            }
                        }
                    }
                    else
                    {
                        _cancelFlag = false;
                    }
                }
                else
                {
                    // Declining the prompt sets the flag without hiding the form, and the caller's
                    // mode checks decide whether the logon proceeds.
                    _cancelFlag = true;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// パスワード有効期限切れの場合のチェック処理
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        private void CheckLimitPassword(string userid)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "LogOnForm.CheckLimitPassword()");

            //ユーザ情報を取得
            IUser user = new User();

            // A false result from CheckLimitDateTime, checked with the ASM190 lineup flag, is the
            // case that requires a password change.
            bool flg = user.CheckLimitDateTime(userid, ConstantManager.Lineup == ConstantManager.LineupValue.ASM190);

            if (flg == false)
            {
                //OKボタンを押した場合初期化
                if (MessageBox.Show(_mainRM.GetString("LOF_MSG_PASSWORDCHANGE"),
                      _mainRM.GetString("LOF_MSG_PASSWORDCHANGE_TITLE"), MessageBoxButtons.OKCancel,
                      MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
                {
                    //初期ログオン画面を非表示
                    this.Hide();

                    //パスワード変更画面の表示
                    bool cancel = ShowPasswordChangeForm();

                    //パスワード変更を行なう設定の場合
                    if (cancel && ConstantManager.Instance.GetAsInt("PasswordMode") == 1)
                    {
                        //キャンセルが選択された場合
                        _cancelFlag = true;
                        // Unlike CheckAdminUser, a cancelled change sets the flag here only under
                        // PasswordMode 1; under HSMode alone the hidden form then closes with OK.
                        this.Show();
                    }
                }
                else
                {
                    // Declining the prompt sets the flag in every mode, so HSMode or complexity
                    // settings also stop the logon.
                    _cancelFlag = true;
                }
            }
        }

        /// <summary>
        /// パスワード変更画面の表示
        /// </summary>
        /// <returns></returns>
        private bool ShowPasswordChangeForm()
        {
            bool settingflag;
            // The change form receives the credentials as typed, before any replacement by the
            // directory.
            PasswordChangeForm changeForm = new PasswordChangeForm(this.txtUserID.Text, this.txtPasword.Text);
            changeForm.ShowDialog();
            if (changeForm.DialogResult == DialogResult.OK)
            {
                settingflag = false;
            }
            else
            {
                settingflag = true;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            changeForm.Dispose();
            changeForm = null;

            return settingflag;
        }
        #endregion

        /// <summary>
        /// パスワード変更ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChgPwd_Click(object sender, EventArgs e)
        {
            //ユーザ情報を取得
            IUser user = new User();

            int adminFlag;
            // Authenticating again overwrites AdminFlag and the start values, and only a local
            // success (0) opens the change form; a directory result gets no message.
            int result = user.UserAuthentication(this.txtUserID.Text, this.txtPasword.Text, out adminFlag, out _startMonitorStatus, out _startGroupSeq, out _startSequenceSeq);
            _adminFlag = (AdminType)adminFlag;

            if (result == 0)
            {
                //パスワード変更画面を表示する
                PasswordChangeForm changeForm = new PasswordChangeForm(this.txtUserID.Text, this.txtPasword.Text);
                changeForm.ShowDialog();

                changeForm.Dispose();
                changeForm = null;
            }
        }

        /// <summary>
        /// デザインの切り替え
        /// </summary>
        private void ChageDesigner()
        {
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    break;
                case SettingData.DesignType.Silver:
                    break;
                case SettingData.DesignType.Black:
                    break;
            }
        }

    }
}
