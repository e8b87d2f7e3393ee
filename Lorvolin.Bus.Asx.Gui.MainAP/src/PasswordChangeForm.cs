/*
 * A dialog where a user sets a new password after re-entering the current one. Each constructor
 * sets the thread UI culture, builds the controls, and stores the user ID and the expected old
 * password. It then masks the three fields, disables the IME on them, caps their length and leaves
 * OK disabled. TextBox_TextChanged enables OK once all three fields hold text, and
 * TextBox_KeyPress filters what can be typed. btnLogOnOK_Click validates the input and calls
 * User.UpdatePassword; on success it sets _isChgPwd and closes. FormClosed turns that flag into
 * the DialogResult the caller reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Threading;
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Resources;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// パスワード変更画面フォーム
	/// </summary>
	public class PasswordChangeForm : Form
	{
		/// <summary>
		/// パスワード最大入力文字数.
		/// </summary>
		private const int PASSWORD_MAXLENGTH = 8;

		/// <summary>
		/// 入力パスワード文字マスク
		/// </summary>
		private const char PASSWORDCHAR = '*';

		private string _userId;			// ユーザＩＤ
		/// <summary>
		/// The value the typed old password must match exactly in btnLogOnOK_Click; the form does
		/// not look up the stored password itself.
		/// </summary>
		private string _oldPasword;		// 以前のパスワード
		/// <summary>
		/// Set to true only when UpdatePassword returns 0, and read by the FormClosed handler to
		/// choose OK or Cancel.
		/// </summary>
		private bool _isChgPwd;			// パスワード変更可否

		private IContainer components;
		private Button btnLogOnCancel;
		private Button btnLogOnOK;
		private TextBox txtOldPasword;
		private Label lblPresentPasword;
		private TextBox txtNewPasswordConfirmation;
		private TextBox txtNewPassword;
		private Label lblOldPasword;
		private Label lblOldPaswordConfirmation;

		/// <summary>
		/// GetString calls without a culture use the thread's CurrentUICulture, so message texts
		/// follow the culture set at the top of each constructor.
		/// </summary>
		private readonly ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(PasswordChangeForm).Assembly);

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="userId">ユーザＩＤ</param>
		/// <param name="oldPasword">以前のパスワード</param>
		public PasswordChangeForm(string userId, string oldPasword)
		{
			// サポート地域の切り替え
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture); 
			
			// Must run before any control is touched, because every control field is null until
			// InitializeComponent creates it; the culture must already be set so ApplyResources
			// picks the right layout and texts.
			InitializeComponent();

			ChageDesigner();

			_userId = userId;
			_oldPasword = oldPasword;
          
			// 入力パスワード文字数を８に制限
			this.txtOldPasword.MaxLength = PASSWORD_MAXLENGTH;
			this.txtOldPasword.PasswordChar = PASSWORDCHAR;
			this.txtNewPassword.MaxLength = PASSWORD_MAXLENGTH;
			this.txtNewPassword.PasswordChar = PASSWORDCHAR;
			this.txtNewPasswordConfirmation.MaxLength = PASSWORD_MAXLENGTH;
			this.txtNewPasswordConfirmation.PasswordChar = PASSWORDCHAR;

			// ENTERキーでログオンボタンの処理が呼ばれるようにする
			this.AcceptButton = btnLogOnOK;
			//ESCキーでキャンセルボタンの処理が呼ばれるようにする
			this.CancelButton = btnLogOnCancel;

			// 変更ＯＫボタンを使用不可にする
			this.btnLogOnOK.Enabled = false;

            // パスワード入力欄の「全角」判定処理
            this.txtOldPasword.ImeMode = ImeMode.Disable;
            this.txtNewPassword.ImeMode = ImeMode.Disable;
            this.txtNewPasswordConfirmation.ImeMode = ImeMode.Disable;

			this.txtOldPasword.Focus();

			// フラグを初期化
			_isChgPwd = false;

            // Raises the caps from 8 to 32 when HSMode is "1" or PasswordComplexity is nonzero;
            // the same two settings choose the validation branch in btnLogOnOK_Click, so the
            // limits and the rules stay paired.
            if ((ConstantManager.Instance.GetAsString("HSMode") == "1") || (ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0))
            {
                txtOldPasword.MaxLength = 32;
                txtNewPassword.MaxLength = 32;
                txtNewPasswordConfirmation.MaxLength = 32;            
            }
		}		

		/// <summary>
		/// 画面パスワード変更用コンストラクタを追加
		/// </summary>
		/// <param name="userId"></param>
		/// <param name="oldPasword"></param>
		/// <param name="culture"></param>
		public PasswordChangeForm(string userId, string oldPasword, string culture)
		{
			// サポート地域の切り替え
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture); 
			
			InitializeComponent();

			ChageDesigner();

			_userId = userId;
			_oldPasword = oldPasword;

			// 入力パスワード文字数を32に制限
			this.txtOldPasword.MaxLength = 32;
			// Unlike the other constructor, this one fixes the caps at 32 without reading HSMode
			// or PasswordComplexity, although the OK handler still picks its rules from those
			// settings.
			this.txtOldPasword.PasswordChar = PASSWORDCHAR;
			this.txtNewPassword.MaxLength = 32;
			this.txtNewPassword.PasswordChar = PASSWORDCHAR;
			this.txtNewPasswordConfirmation.MaxLength = 32;
			this.txtNewPasswordConfirmation.PasswordChar = PASSWORDCHAR;

			// ENTERキーでログオンボタンの処理が呼ばれるようにする
			this.AcceptButton = btnLogOnOK;
			//ESCキーでキャンセルボタンの処理が呼ばれるようにする
			this.CancelButton = btnLogOnCancel;

			// 変更ＯＫボタンを使用不可にする
			this.btnLogOnOK.Enabled = false;

			// パスワード入力欄の「全角」判定処理
			this.txtOldPasword.ImeMode = ImeMode.Disable;
			this.txtNewPassword.ImeMode = ImeMode.Disable;
			this.txtNewPasswordConfirmation.ImeMode = ImeMode.Disable;


			this.txtOldPasword.Focus();

			// フラグを初期化
			_isChgPwd = false;			 
		}

		/// <summary>
		/// OKボタンのクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnLogOnOK_Click(object sender, EventArgs e)
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "PasswordChangeForm.btnLogOnOK_Click()");
			// データチェック
			if (txtOldPasword.Text != _oldPasword)
			{
				// The comparison is ordinal and case-sensitive; on a mismatch the form stays open
				// with all input kept.
				MessageBox.Show(_mainRM.GetString("PCH_MSG_OLDPASWORD_ERR"),
								_mainRM.GetString("PCH_MSG__TITLE"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
				return;
			}

            // Simple mode applies when HSMode is not "1" and PasswordComplexity is 0: each new
            // field needs at least 4 characters, so "abc" is rejected and "abcd" passes, up to the
            // cap of 8.
            if ((ConstantManager.Instance.GetAsString("HSMode") != "1") && (ConstantManager.Instance.GetAsInt("PasswordComplexity") == 0))
                {
                    if (txtNewPassword.Text.Length < 4)
                    {
                        MessageBox.Show(_mainRM.GetString("PCH_MSG_STRING_LENGTH_ERR"),
                                        _mainRM.GetString("PCH_MSG__TITLE"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }

                    // Checked separately so a short confirmation gets the length message rather
                    // than the mismatch message further down.
                    if (txtNewPasswordConfirmation.Text.Length < 4)
                    {
                        MessageBox.Show(_mainRM.GetString("PCH_MSG_STRING_LENGTH_ERR"),
                                        _mainRM.GetString("PCH_MSG__TITLE"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // In complexity mode, HsSecurity.IsPassword decides the format for both new
                    // fields; if either fails, the form shows one shared warning.
                    if (!HsSecurity.IsPassword(txtNewPassword.Text) || !HsSecurity.IsPassword(txtNewPasswordConfirmation.Text))
                    {
                        MessageBox.Show(_mainRM.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                       _mainRM.GetString("PCH_MSG__TITLE"),
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                        return;
                    }
                }

			// Runs after the format checks, so a short pair that also differs reports the length
			// error first.
			if (txtNewPassword.Text != txtNewPasswordConfirmation.Text)
			{
				MessageBox.Show(_mainRM.GetString("PCH_MSG_NEWPASWORD_ERR"),
								_mainRM.GetString("PCH_MSG__TITLE"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
				return;
			}

			// パスワード情報の変更
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "★★★UpdatePasswordを実行しました★★★");
            IUser logic = new User();
			// The old password is passed again along with the new one; a return value of 0 is
			// treated as success.
			int ret = logic.UpdatePassword(_userId, txtOldPasword.Text, txtNewPassword.Text);
			switch (ret)
			{
				case 0:						// 正常終了
                    OperationLogWriter.Write("OPE_LOG_PASS_CLICK_OK", 0, 0, "OPE_LOG_FORMNAME_MAIN");
					
					// The flag is set before Close because Close raises FormClosed, which reads it
					// to set DialogResult.OK.
					_isChgPwd = true;
					this.Close();
					break;
				// A nonzero result is only traced; the user sees no message and the dialog stays
				// open with its input.
				default:
					APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UpdatePasswordで異常値" + ret);
					break;
			}
		}

		/// <summary>
		/// キャンセルボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnLogOnCancel_Click(object sender, EventArgs e)
		{
			// 画面を閉じる
			this.Close();
		}

		/// <summary>
		/// テキスト変更時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			// All three fields share this handler, so any edit re-evaluates the rule that OK is
			// enabled only when every field is non-empty.
			if (this.txtOldPasword.Text == null || this.txtNewPassword.Text == null || this.txtNewPasswordConfirmation.Text == null)
			{
				btnLogOnOK.Enabled = false;
			}
			else
			{
				if (this.txtOldPasword.Text.Length != 0 && this.txtNewPassword.Text.Length != 0 && this.txtNewPasswordConfirmation.Text.Length != 0)
				{
					btnLogOnOK.Enabled = true;
				}
				else
				{
					btnLogOnOK.Enabled = false;
				}
			}
		}

		/// <summary>
		/// 入力キー判定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 数字、アルファベットのみ入力可能とし、それ以外は入力不可とする。
			if (!(e.KeyChar == '\b'
				|| ('a' <= e.KeyChar && e.KeyChar <= 'z')
				|| ('A' <= e.KeyChar && e.KeyChar <= 'Z')
				|| ('0' <= e.KeyChar && e.KeyChar <= '9')))
			{
				// Only backspace and ASCII letters and digits get through; marking any other key
				// as handled drops it. Together with ShortcutsEnabled off and the IME disabled,
				// this limits input to those characters.
				e.Handled = true;
			}
		}

		/// <summary>
		/// フォーム閉鎖時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PasswordChangeForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Runs however the form closes, whether by Cancel, Esc, the title bar or a successful
			// change; only the last gives OK.
			if (_isChgPwd)
			{// パスワード変更完了時
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every text box is wired to the same TextChanged and KeyPress handlers, and position,
		/// size and text come from resources for the current UI culture.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PasswordChangeForm));
			this.btnLogOnCancel = new Button();
			this.btnLogOnOK = new Button();
			this.txtOldPasword = new TextBox();
			this.lblPresentPasword = new Label();
			this.txtNewPasswordConfirmation = new TextBox();
			this.txtNewPassword = new TextBox();
			this.lblOldPasword = new Label();
			this.lblOldPaswordConfirmation = new Label();
			this.SuspendLayout();
			// 
			// btnLogOnCancel
			// 
			this.btnLogOnCancel.BackColor = SystemColors.Control;
			resources.ApplyResources(this.btnLogOnCancel, "btnLogOnCancel");
			this.btnLogOnCancel.ForeColor = SystemColors.ControlText;
			this.btnLogOnCancel.Name = "btnLogOnCancel";
			this.btnLogOnCancel.UseVisualStyleBackColor = false;
			this.btnLogOnCancel.Click += new EventHandler(this.btnLogOnCancel_Click);
			// 
			// btnLogOnOK
			// 
			this.btnLogOnOK.BackColor = SystemColors.Control;
			resources.ApplyResources(this.btnLogOnOK, "btnLogOnOK");
			this.btnLogOnOK.ForeColor = SystemColors.ControlText;
			this.btnLogOnOK.Name = "btnLogOnOK";
			this.btnLogOnOK.UseVisualStyleBackColor = false;
			this.btnLogOnOK.Click += new EventHandler(this.btnLogOnOK_Click);
			// 
			// txtOldPasword
			// 
			this.txtOldPasword.BackColor = SystemColors.Window;
			resources.ApplyResources(this.txtOldPasword, "txtOldPasword");
			this.txtOldPasword.Name = "txtOldPasword";
			this.txtOldPasword.ShortcutsEnabled = false;
			this.txtOldPasword.Tag = "0";
			this.txtOldPasword.TextChanged += new EventHandler(this.TextBox_TextChanged);
			this.txtOldPasword.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// lblPresentPasword
			// 
			resources.ApplyResources(this.lblPresentPasword, "lblPresentPasword");
			this.lblPresentPasword.ForeColor = SystemColors.Window;
			this.lblPresentPasword.Name = "lblPresentPasword";
			// 
			// txtNewPasswordConfirmation
			// 
			resources.ApplyResources(this.txtNewPasswordConfirmation, "txtNewPasswordConfirmation");
			this.txtNewPasswordConfirmation.Name = "txtNewPasswordConfirmation";
			this.txtNewPasswordConfirmation.ShortcutsEnabled = false;
			this.txtNewPasswordConfirmation.Tag = "2";
			this.txtNewPasswordConfirmation.TextChanged += new EventHandler(this.TextBox_TextChanged);
			this.txtNewPasswordConfirmation.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtNewPassword
			// 
			resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.ShortcutsEnabled = false;
			this.txtNewPassword.Tag = "1";
			this.txtNewPassword.TextChanged += new EventHandler(this.TextBox_TextChanged);
			this.txtNewPassword.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// lblOldPasword
			// 
			resources.ApplyResources(this.lblOldPasword, "lblOldPasword");
			this.lblOldPasword.ForeColor = Color.White;
			this.lblOldPasword.Name = "lblOldPasword";
			// 
			// lblOldPaswordConfirmation
			// 
			resources.ApplyResources(this.lblOldPaswordConfirmation, "lblOldPaswordConfirmation");
			this.lblOldPaswordConfirmation.ForeColor = Color.White;
			this.lblOldPaswordConfirmation.Name = "lblOldPaswordConfirmation";
			// 
			// PasswordChangeForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(51, 51, 51);
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblOldPaswordConfirmation);
			this.Controls.Add(this.lblOldPasword);
			this.Controls.Add(this.txtNewPassword);
			this.Controls.Add(this.txtNewPasswordConfirmation);
			this.Controls.Add(this.btnLogOnCancel);
			this.Controls.Add(this.btnLogOnOK);
			this.Controls.Add(this.txtOldPasword);
			this.Controls.Add(this.lblPresentPasword);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordChangeForm";
			this.FormClosed += new FormClosedEventHandler(this.PasswordChangeForm_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// デザイン切り替え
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
