/*
 * A settings page loads recording, auto key lock, lock password, language and four more
 * combo-backed settings from MainApp.PropRec and writes them back. The constructor builds the
 * controls and applies word texts. The Load handler first fills five combo boxes with option
 * lists, then reads each stored value into its control. SaveProperties checks all eight fields in
 * a fixed order and stops at the first rejection. Only if every check passes does it compare each
 * field with the stored value and write just the ones that differ, setting IsChanged for each
 * write.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
	/// <summary>
	/// 基本設定２画面の録画・操作設定
	/// </summary>
	public class PageRecBasBasic : CommonPageSetup
	{
        /// <summary>
        /// コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		#region コンストラクタ #################################################
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PageRecBasBasic()
		{
			// Designer controls must exist before the word texts below are applied to them.
			InitializeComponent();

			// 文言適用
			this.labelRecording.Text	= MainApp.WordCtrl.GetWord((int)WordIds.Recording);
			// The auto-lock label spans both the key-lock radios and the password box in its
			// panel, which is why the designer gives it a height of 66 instead of 32.
			this.labelAutoLock.Text		= MainApp.WordCtrl.GetWord((int)WordIds.AutoLock);
			this.labelLanguage.Text		= MainApp.WordCtrl.GetWord((int)WordIds.Language);
			this.labelGoToLast.Text		= MainApp.WordCtrl.GetWord((int)WordIds.GoToLast);
			this.labelErrBuzzer.Text	= MainApp.WordCtrl.GetWord((int)WordIds.ErrBuzzer);
			this.labelWarningOutput.Text = MainApp.WordCtrl.GetWord((int)WordIds.WarningOutput);
			this.labelBlackOut.Text		= MainApp.WordCtrl.GetWord((int)WordIds.BlackOut);
			// Option texts for the radio buttons come from the property strings for values 1 and
			// 0, matching the bool stored for each setting.
			this.radioRecOn.Text		= MainApp.PropRec.GetString(PropNameRec.Recording, 1);
			this.radioRecOff.Text		= MainApp.PropRec.GetString(PropNameRec.Recording, 0);
			this.radioKeyLockOn.Text	= MainApp.PropRec.GetString(PropNameRec.KeyLock, 1);
			this.radioKeyLockOff.Text	= MainApp.PropRec.GetString(PropNameRec.KeyLock, 0);
		}
		#endregion

		#region Form Events ####################################################

		#region Load ###########################################################
		/// <summary>
		/// 画面初期化
		/// </summary>
		private void PageRecBasBasic_Load(object sender, EventArgs e)
		{
			// 選択肢の初期設定
			int[] options = null;
			// 言語
			int propNameRec = PropNameRec.LanguageID;
			// list is passed by ref and replaced on each GetOption call, so the same variable
			// serves all five combo boxes; Length is read straight after, so a call that leaves it
			// null throws here.
			MainApp.PropRec.GetOption(propNameRec, ref options);
			// An empty option array adds nothing, leaving the combo with no entry for
			// SetInternalVal to match later in this handler.
			for (int i = 0; i < options.Length; i++)
			{
				// Each entry pairs the stored internal value with its display text, which lets
				// SetInternalVal and GetInternalVal work on property values rather than list
				// indexes.
				this.comboLanguage.Add(options[i], MainApp.PropRec.GetString(propNameRec, options[i]));
			}

			// 最新画像位置
			propNameRec = PropNameRec.GoToLast;
			MainApp.PropRec.GetOption(propNameRec, ref options);
			// Same pattern as the language list: fetch the options for the property, then add each
			// value with its display string.
			for (int i = 0; i < options.Length; i++)
			{
				this.comboGoToLast.Add(options[i], MainApp.PropRec.GetString(propNameRec, options[i]));
			}
			// 障害ブザー鳴動
			propNameRec = PropNameRec.ErrBuzzer;
			MainApp.PropRec.GetOption(propNameRec, ref options);
			for (int i = 0; i < options.Length; i++)
			{
				this.comboErrBuzzer.Add(options[i], MainApp.PropRec.GetString(propNameRec, options[i]));
			}

			// 障害出力
			propNameRec = PropNameRec.WarningOutput;
			MainApp.PropRec.GetOption(propNameRec, ref options);
			for (int i = 0; i < options.Length; i++)
			{
				this.comboWarningOutput.Add(options[i], MainApp.PropRec.GetString(propNameRec, options[i]));
			}

			// 停電処理開始時刻
			propNameRec = PropNameRec.BlackOut;
			MainApp.PropRec.GetOption(propNameRec, ref options);
			for (int i = 0; i < options.Length; i++)
			{
				// The power-outage combo is filled last; its label and panel follow the
				// warning-output row on screen.
				this.comboBlackOut.Add(options[i], MainApp.PropRec.GetString(propNameRec, options[i]));
			}

			// パスワード
			CommonControl.SetTextProperty(PropNameRec.LockPass, this.txtLockPass);

			// プロパティから値の読み出し
			// 録画動作
			bool isRecording = false;
			// isRecording starts false, so if GetValue leaves it untouched the page shows Off.
			MainApp.PropRec.GetValue(PropNameRec.Recording, ref isRecording);
			if(isRecording)
			{
				// Both buttons are set explicitly because the designer checks On by default.
				this.radioRecOn.Checked = true;
				this.radioRecOff.Checked = false;
			}
			else
			{
				this.radioRecOn.Checked = false;
				this.radioRecOff.Checked = true;
			}

			// 自動キーロック
			bool isKeyLock = false;
			MainApp.PropRec.GetValue(PropNameRec.KeyLock, ref isKeyLock);
			// Same two-button pattern as recording, so the pair always shows exactly the stored
			// state.
			if(isKeyLock)
			{
				this.radioKeyLockOn.Checked = true;
				this.radioKeyLockOff.Checked = false;
			}
			else
			{
				this.radioKeyLockOn.Checked = false;
				this.radioKeyLockOff.Checked = true;
			}

			// ロックパスワード
			string pass = null;
			MainApp.PropRec.GetValue(PropNameRec.LockPass, ref pass);
			// The password box shows whatever GetValue returned, and the same text is compared in
			// SaveProperties to decide whether to write.
			this.txtLockPass.Text = pass;

			// 言語
			int value = 0;
			// value is not reset between the five reads below, so each GetValue must fill it; one
			// that left it untouched would carry the previous setting's number into the next
			// combo.
			MainApp.PropRec.GetValue(PropNameRec.LanguageID, ref value);
			// The combo boxes are filled earlier in this handler, so the stored value can be
			// matched against their entries.
			this.comboLanguage.SetInternalVal(value);

			// 最新画像位置
			MainApp.PropRec.GetValue(PropNameRec.GoToLast, ref value);
			// SetInternalVal selects by stored property value, so the order in which options were
			// added does not matter.
			this.comboGoToLast.SetInternalVal(value);

			// 障害ブザー鳴動
			MainApp.PropRec.GetValue(PropNameRec.ErrBuzzer, ref value);
			this.comboErrBuzzer.SetInternalVal(value);

			// 障害出力
			MainApp.PropRec.GetValue(PropNameRec.WarningOutput, ref value);
			this.comboWarningOutput.SetInternalVal(value);			

			// 停電処理開始時刻
			MainApp.PropRec.GetValue(PropNameRec.BlackOut, ref value);
			this.comboBlackOut.SetInternalVal(value);

		}
		#endregion

		#endregion

		#region 公開メソッド ###################################################

		#region プロパティ保存 #################################################
		/// <summary>
		/// プロパティを保存する
		/// </summary>
		/// <returns></returns>
		public override bool SaveProperties()
		{
			// 入力チェック
			int err = 0;
			// 録画動作
			err = MainApp.PropRec.CheckValue(PropNameRec.Recording, this.radioRecOn.Checked);
			// Validation runs for every field before any SetValue below, so a rejected field
			// returns false with nothing written and the earlier fields untouched; moving a check
			// after the writes would allow a partial save.
			if (err != 0) 
			{
				// The error is shown against the On button, since the check is given only its
				// Checked state; Off is the complement and carries no separate value.
				CommonControl.Error(this, this.radioRecOn, err);
				return false;
			}
			// 自動キーロック
			err = MainApp.PropRec.CheckValue(PropNameRec.KeyLock, this.radioKeyLockOn.Checked);
			if (err != 0) 
			{
				CommonControl.Error(this, this.radioKeyLockOn, err);
				return false;
			}
			// ロックパスワード
			err = MainApp.PropRec.CheckValue(PropNameRec.LockPass, this.txtLockPass.Text);
			// The password is validated as the raw text in the box, including an empty string.
			if (err != 0) 
			{
				CommonControl.Error(this, this.txtLockPass, err);
				return false;
			}
			// 言語
			err = MainApp.PropRec.CheckValue(PropNameRec.LanguageID, this.comboLanguage.GetInternalVal());
			// Combo fields are validated by their internal property value, the same number Load
			// matched against the options, not by list position.
			if (err != 0) 
			{
				CommonControl.Error(this, this.comboLanguage, err);
				return false;
			}
			// 最新画像位置
			err = MainApp.PropRec.CheckValue(PropNameRec.GoToLast, this.comboGoToLast.GetInternalVal());
			if (err != 0) 
			{
				CommonControl.Error(this, this.comboGoToLast, err);
				return false;
			}
			// 障害ブザー鳴動
			err = MainApp.PropRec.CheckValue(PropNameRec.ErrBuzzer, this.comboErrBuzzer.GetInternalVal());
			if (err != 0) 
			{
				CommonControl.Error(this, this.comboErrBuzzer, err);
				return false;
			}
			//障害出力
			err = MainApp.PropRec.CheckValue(PropNameRec.WarningOutput, this.comboWarningOutput.GetInternalVal());
			// The warning-output check runs between the buzzer and power-outage checks, matching
			// their order on screen.
			if (err != 0)
			{
				CommonControl.Error(this, this.comboWarningOutput, err);
				return false;
			}			
			// 停電処理開始時刻
			err = MainApp.PropRec.CheckValue(PropNameRec.BlackOut, this.comboBlackOut.GetInternalVal());
			if (err != 0) 
			{
				CommonControl.Error(this, this.comboBlackOut, err);
				return false;
			}
			// 録画動作
			bool isRecording = false;
			// The comparison uses the value stored now, not a copy taken at Load, so a value
			// changed elsewhere since loading also counts as different.
			MainApp.PropRec.GetValue(PropNameRec.Recording, ref isRecording);
			// オブジェクトの変更チェック
			if (this.radioRecOn.Checked != isRecording) 
			{
				// Writing only on a difference keeps IsChanged from being raised by a save that
				// changed nothing.
				MainApp.PropRec.SetValue(PropNameRec.Recording, this.radioRecOn.Checked);
				// IsChanged is only ever set to true here, never cleared, so a save with no
				// differences leaves any earlier change flag as it was.
				MainApp.PropRec.IsChanged = true;
			}

			// 自動キーロック
			bool isKeyLock = false;
			MainApp.PropRec.GetValue(PropNameRec.KeyLock, ref isKeyLock);
			// オブジェクトの変更チェック
			if (this.radioKeyLockOn.Checked != isKeyLock) 
			{
				MainApp.PropRec.SetValue(PropNameRec.KeyLock, this.radioKeyLockOn.Checked);
				MainApp.PropRec.IsChanged = true;
			}

			// ロックパスワード
			string pass = null;
			// pass starts null and is only what GetValue supplies, so it is what the box text is
			// compared against.
			MainApp.PropRec.GetValue(PropNameRec.LockPass, ref pass);
			// オブジェクトの変更チェック
			if (this.txtLockPass.Text != pass) 
			{
				// With C# string equality, a stored null and an empty box count as different (""
				// != null), so that case writes an empty string and sets IsChanged.
				MainApp.PropRec.SetValue(PropNameRec.LockPass, this.txtLockPass.Text);
				MainApp.PropRec.IsChanged = true;
			}

			// 言語
			int value = 0;
			// value is reused for all five combo comparisons, so each GetValue must refill it
			// before its comparison.
			MainApp.PropRec.GetValue(PropNameRec.LanguageID, ref value);
			// オブジェクトの変更チェック
			if (this.comboLanguage.GetInternalVal() != value) 
			{
				MainApp.PropRec.SetValue(PropNameRec.LanguageID, this.comboLanguage.GetInternalVal());
				MainApp.PropRec.IsChanged = true;
			}
			// 最新画像位置
			MainApp.PropRec.GetValue(PropNameRec.GoToLast, ref value);
			// オブジェクトの変更チェック
			if (this.comboGoToLast.GetInternalVal() != value) 
			{
				MainApp.PropRec.SetValue(PropNameRec.GoToLast, this.comboGoToLast.GetInternalVal());
				MainApp.PropRec.IsChanged = true;
			}
			// 障害ブザー鳴動
			MainApp.PropRec.GetValue(PropNameRec.ErrBuzzer, ref value);
			// オブジェクトの変更チェック
			if (this.comboErrBuzzer.GetInternalVal() != value) 
			{
				MainApp.PropRec.SetValue(PropNameRec.ErrBuzzer, this.comboErrBuzzer.GetInternalVal());
				MainApp.PropRec.IsChanged = true;
			}

			//障害出力
			MainApp.PropRec.GetValue(PropNameRec.WarningOutput, ref value);
			// オブジェクトの変更チェック
			if (this.comboWarningOutput.GetInternalVal() != value)
			{
				// Same compare-then-write step as the other combos; the warning-output value is
				// written only when it differs from the stored one.
				MainApp.PropRec.SetValue(PropNameRec.WarningOutput, this.comboWarningOutput.GetInternalVal());
				MainApp.PropRec.IsChanged = true;
			}			
			// 停電処理開始時刻
			MainApp.PropRec.GetValue(PropNameRec.BlackOut, ref value);
			// オブジェクトの変更チェック
			if (this.comboBlackOut.GetInternalVal() != value) 
			{
				// The last write; no reload of the controls follows, so the page keeps showing
				// what was just saved.
				MainApp.PropRec.SetValue(PropNameRec.BlackOut, this.comboBlackOut.GetInternalVal());
				MainApp.PropRec.IsChanged = true;
			}
			// Reaching here means every field passed its check, whether or not anything was
			// written.
			return true;
		}
		#endregion

		#endregion

        #region Dispose
        /// <summary>
        /// クリーンアップ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class releases its own resources whether or not components existed.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code ##############################
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRecording = new System.Windows.Forms.Label();
            this.labelAutoLock = new System.Windows.Forms.Label();
            this.comboLanguage = new ComboBoxExt();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboGoToLast = new ComboBoxExt();
            this.labelGoToLast = new System.Windows.Forms.Label();
            this.comboErrBuzzer = new ComboBoxExt();
            this.labelErrBuzzer = new System.Windows.Forms.Label();
            this.comboBlackOut = new ComboBoxExt();
            this.labelBlackOut = new System.Windows.Forms.Label();
            this.panelRecording = new System.Windows.Forms.Panel();
            this.radioRecOff = new System.Windows.Forms.RadioButton();
            this.radioRecOn = new System.Windows.Forms.RadioButton();
            this.panelAutoLock = new System.Windows.Forms.Panel();
            this.radioKeyLockOff = new System.Windows.Forms.RadioButton();
            this.radioKeyLockOn = new System.Windows.Forms.RadioButton();
            this.txtLockPass = new TextBoxExt();
            this.panelLanguage = new System.Windows.Forms.Panel();
            this.panelGoToLast = new System.Windows.Forms.Panel();
            this.panelErrBuzzer = new System.Windows.Forms.Panel();
            this.panelBlackOut = new System.Windows.Forms.Panel();
            this.panelWarningOutput = new System.Windows.Forms.Panel();
            this.comboWarningOutput = new ComboBoxExt();
            this.labelWarningOutput = new System.Windows.Forms.Label();
            this.panelRecording.SuspendLayout();
            this.panelAutoLock.SuspendLayout();
            this.panelLanguage.SuspendLayout();
            this.panelGoToLast.SuspendLayout();
            this.panelErrBuzzer.SuspendLayout();
            this.panelBlackOut.SuspendLayout();
            this.panelWarningOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRecording
            // 
            this.labelRecording.BackColor = MainApp.TitleColor;
            this.labelRecording.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRecording.ForeColor = System.Drawing.Color.White;
            this.labelRecording.Location = new System.Drawing.Point(0, 0);
            this.labelRecording.Name = "labelRecording";
            this.labelRecording.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRecording.Size = new System.Drawing.Size(280, 32);
            this.labelRecording.TabIndex = 0;
            this.labelRecording.Text = "録画動作";
            this.labelRecording.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAutoLock
            // 
            this.labelAutoLock.BackColor = MainApp.TitleColor;
            this.labelAutoLock.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAutoLock.ForeColor = System.Drawing.Color.White;
            this.labelAutoLock.Location = new System.Drawing.Point(0, 0);
            this.labelAutoLock.Name = "labelAutoLock";
            this.labelAutoLock.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAutoLock.Size = new System.Drawing.Size(280, 66);
            this.labelAutoLock.TabIndex = 3;
            this.labelAutoLock.Text = "自動キーロック／パスワード";
            this.labelAutoLock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboLanguage
            // 
            this.comboLanguage.DropDownHeight = 120;
            this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguage.FormattingEnabled = true;
            this.comboLanguage.IntegralHeight = false;
            this.comboLanguage.Location = new System.Drawing.Point(295, 6);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(284, 21);
            this.comboLanguage.TabIndex = 11;
            // 
            // labelLanguage
            // 
            this.labelLanguage.BackColor = MainApp.TitleColor;
            this.labelLanguage.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLanguage.ForeColor = System.Drawing.Color.White;
            this.labelLanguage.Location = new System.Drawing.Point(0, 0);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLanguage.Size = new System.Drawing.Size(280, 32);
            this.labelLanguage.TabIndex = 9;
            this.labelLanguage.Text = "LANGUAGE";
            this.labelLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboGoToLast
            // 
            this.comboGoToLast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGoToLast.FormattingEnabled = true;
            this.comboGoToLast.Location = new System.Drawing.Point(295, 6);
            this.comboGoToLast.Name = "comboGoToLast";
            this.comboGoToLast.Size = new System.Drawing.Size(284, 21);
            this.comboGoToLast.TabIndex = 14;
            // 
            // labelGoToLast
            // 
            this.labelGoToLast.BackColor = MainApp.TitleColor;
            this.labelGoToLast.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelGoToLast.ForeColor = System.Drawing.Color.White;
            this.labelGoToLast.Location = new System.Drawing.Point(0, 0);
            this.labelGoToLast.Name = "labelGoToLast";
            this.labelGoToLast.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelGoToLast.Size = new System.Drawing.Size(280, 32);
            this.labelGoToLast.TabIndex = 12;
            this.labelGoToLast.Text = "最新画像位置";
            this.labelGoToLast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboErrBuzzer
            // 
            this.comboErrBuzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboErrBuzzer.FormattingEnabled = true;
            this.comboErrBuzzer.Location = new System.Drawing.Point(295, 6);
            this.comboErrBuzzer.Name = "comboErrBuzzer";
            this.comboErrBuzzer.Size = new System.Drawing.Size(284, 21);
            this.comboErrBuzzer.TabIndex = 17;
            // 
            // labelErrBuzzer
            // 
            this.labelErrBuzzer.BackColor = MainApp.TitleColor;
            this.labelErrBuzzer.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelErrBuzzer.ForeColor = System.Drawing.Color.White;
            this.labelErrBuzzer.Location = new System.Drawing.Point(0, 0);
            this.labelErrBuzzer.Name = "labelErrBuzzer";
            this.labelErrBuzzer.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelErrBuzzer.Size = new System.Drawing.Size(280, 32);
            this.labelErrBuzzer.TabIndex = 15;
            this.labelErrBuzzer.Text = "障害ブザー鳴動";
            this.labelErrBuzzer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBlackOut
            // 
            this.comboBlackOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBlackOut.FormattingEnabled = true;
            this.comboBlackOut.Location = new System.Drawing.Point(295, 6);
            this.comboBlackOut.Name = "comboBlackOut";
            this.comboBlackOut.Size = new System.Drawing.Size(284, 21);
            this.comboBlackOut.TabIndex = 20;
            // 
            // labelBlackOut
            // 
            this.labelBlackOut.BackColor = MainApp.TitleColor;
            this.labelBlackOut.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelBlackOut.ForeColor = System.Drawing.Color.White;
            this.labelBlackOut.Location = new System.Drawing.Point(0, 0);
            this.labelBlackOut.Name = "labelBlackOut";
            this.labelBlackOut.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelBlackOut.Size = new System.Drawing.Size(280, 32);
            this.labelBlackOut.TabIndex = 18;
            this.labelBlackOut.Text = "停電処理開始時間";
            this.labelBlackOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRecording
            // 
            this.panelRecording.BackColor = MainApp.SettingColor;
            this.panelRecording.Controls.Add(this.radioRecOff);
            this.panelRecording.Controls.Add(this.radioRecOn);
            this.panelRecording.Controls.Add(this.labelRecording);
            this.panelRecording.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelRecording.Location = new System.Drawing.Point(18, 20);
            this.panelRecording.Name = "panelRecording";
            this.panelRecording.Size = new System.Drawing.Size(675, 32);
            this.panelRecording.TabIndex = 1;
            // 
            // radioRecOff
            // 
            this.radioRecOff.AutoSize = true;
            this.radioRecOff.Location = new System.Drawing.Point(475, 8);
            this.radioRecOff.Name = "radioRecOff";
            this.radioRecOff.Size = new System.Drawing.Size(42, 17);
            this.radioRecOff.TabIndex = 2;
            this.radioRecOff.Text = "Off";
            this.radioRecOff.UseVisualStyleBackColor = true;
            // 
            // radioRecOn
            // 
            this.radioRecOn.AutoSize = true;
            this.radioRecOn.Checked = true;
            this.radioRecOn.Location = new System.Drawing.Point(295, 8);
            this.radioRecOn.Name = "radioRecOn";
            this.radioRecOn.Size = new System.Drawing.Size(41, 17);
            this.radioRecOn.TabIndex = 1;
            this.radioRecOn.TabStop = true;
            this.radioRecOn.Text = "On";
            this.radioRecOn.UseVisualStyleBackColor = true;
            // 
            // panelAutoLock
            // 
            this.panelAutoLock.BackColor = MainApp.SettingColor;
            this.panelAutoLock.Controls.Add(this.radioKeyLockOff);
            this.panelAutoLock.Controls.Add(this.radioKeyLockOn);
            this.panelAutoLock.Controls.Add(this.txtLockPass);
            this.panelAutoLock.Controls.Add(this.labelAutoLock);
            this.panelAutoLock.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAutoLock.Location = new System.Drawing.Point(18, 54);
            this.panelAutoLock.Name = "panelAutoLock";
            this.panelAutoLock.Size = new System.Drawing.Size(675, 66);
            this.panelAutoLock.TabIndex = 2;
            // 
            // radioKeyLockOff
            // 
            this.radioKeyLockOff.AutoSize = true;
            this.radioKeyLockOff.Location = new System.Drawing.Point(475, 12);
            this.radioKeyLockOff.Name = "radioKeyLockOff";
            this.radioKeyLockOff.Size = new System.Drawing.Size(42, 17);
            this.radioKeyLockOff.TabIndex = 2;
            this.radioKeyLockOff.Text = "Off";
            this.radioKeyLockOff.UseVisualStyleBackColor = true;
            // 
            // radioKeyLockOn
            // 
            this.radioKeyLockOn.AutoSize = true;
            this.radioKeyLockOn.Checked = true;
            this.radioKeyLockOn.Location = new System.Drawing.Point(295, 12);
            this.radioKeyLockOn.Name = "radioKeyLockOn";
            this.radioKeyLockOn.Size = new System.Drawing.Size(41, 17);
            this.radioKeyLockOn.TabIndex = 1;
            this.radioKeyLockOn.TabStop = true;
            this.radioKeyLockOn.Text = "On";
            this.radioKeyLockOn.UseVisualStyleBackColor = true;
            // 
            // txtLockPass
            // 
            this.txtLockPass.EnableCopyPaste = true;
            this.txtLockPass.LimitedMode = true;
            this.txtLockPass.Location = new System.Drawing.Point(295, 35);
            this.txtLockPass.MaxLength = 5;
            this.txtLockPass.Name = "txtLockPass";
            this.txtLockPass.ShortcutsEnabled = false;
            this.txtLockPass.Size = new System.Drawing.Size(284, 20);
            this.txtLockPass.TabIndex = 9;
            // 
            // panelLanguage
            // 
            this.panelLanguage.BackColor = MainApp.SettingColor;
            this.panelLanguage.Controls.Add(this.comboLanguage);
            this.panelLanguage.Controls.Add(this.labelLanguage);
            this.panelLanguage.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelLanguage.Location = new System.Drawing.Point(18, 122);
            this.panelLanguage.Name = "panelLanguage";
            this.panelLanguage.Size = new System.Drawing.Size(675, 32);
            this.panelLanguage.TabIndex = 3;
            // 
            // panelGoToLast
            // 
            this.panelGoToLast.BackColor = MainApp.SettingColor;
            this.panelGoToLast.Controls.Add(this.comboGoToLast);
            this.panelGoToLast.Controls.Add(this.labelGoToLast);
            this.panelGoToLast.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelGoToLast.Location = new System.Drawing.Point(18, 156);
            this.panelGoToLast.Name = "panelGoToLast";
            this.panelGoToLast.Size = new System.Drawing.Size(675, 32);
            this.panelGoToLast.TabIndex = 4;
            // 
            // panelErrBuzzer
            // 
            this.panelErrBuzzer.BackColor = MainApp.SettingColor;
            this.panelErrBuzzer.Controls.Add(this.comboErrBuzzer);
            this.panelErrBuzzer.Controls.Add(this.labelErrBuzzer);
            this.panelErrBuzzer.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelErrBuzzer.Location = new System.Drawing.Point(18, 190);
            this.panelErrBuzzer.Name = "panelErrBuzzer";
            this.panelErrBuzzer.Size = new System.Drawing.Size(675, 32);
            this.panelErrBuzzer.TabIndex = 5;
            // 
            // panelBlackOut
            // 
            this.panelBlackOut.BackColor = MainApp.SettingColor;
            this.panelBlackOut.Controls.Add(this.comboBlackOut);
            this.panelBlackOut.Controls.Add(this.labelBlackOut);
            this.panelBlackOut.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelBlackOut.Location = new System.Drawing.Point(18, 258);
            this.panelBlackOut.Name = "panelBlackOut";
            this.panelBlackOut.Size = new System.Drawing.Size(675, 32);
            this.panelBlackOut.TabIndex = 7;
            // 
            // panelWarningOutput
            // 
            this.panelWarningOutput.BackColor = MainApp.SettingColor;
            this.panelWarningOutput.Controls.Add(this.comboWarningOutput);
            this.panelWarningOutput.Controls.Add(this.labelWarningOutput);
            this.panelWarningOutput.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelWarningOutput.Location = new System.Drawing.Point(18, 224);
            this.panelWarningOutput.Name = "panelWarningOutput";
            this.panelWarningOutput.Size = new System.Drawing.Size(675, 32);
            this.panelWarningOutput.TabIndex = 6;
            // 
            // comboWarningOutput
            // 
            this.comboWarningOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWarningOutput.FormattingEnabled = true;
            this.comboWarningOutput.Location = new System.Drawing.Point(295, 6);
            this.comboWarningOutput.Name = "comboWarningOutput";
            this.comboWarningOutput.Size = new System.Drawing.Size(284, 21);
            this.comboWarningOutput.TabIndex = 20;
            // 
            // labelWarningOutput
            // 
            this.labelWarningOutput.BackColor = MainApp.TitleColor;
            this.labelWarningOutput.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelWarningOutput.ForeColor = System.Drawing.Color.White;
            this.labelWarningOutput.Location = new System.Drawing.Point(0, 0);
            this.labelWarningOutput.Name = "labelWarningOutput";
            this.labelWarningOutput.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelWarningOutput.Size = new System.Drawing.Size(280, 32);
            this.labelWarningOutput.TabIndex = 18;
            this.labelWarningOutput.Text = "障害出力時間";
            this.labelWarningOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecBasBasic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelWarningOutput);
            this.Controls.Add(this.panelBlackOut);
            this.Controls.Add(this.panelErrBuzzer);
            this.Controls.Add(this.panelGoToLast);
            this.Controls.Add(this.panelLanguage);
            this.Controls.Add(this.panelAutoLock);
            this.Controls.Add(this.panelRecording);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecBasBasic";
            this.Load += new System.EventHandler(this.PageRecBasBasic_Load);
            this.panelRecording.ResumeLayout(false);
            this.panelRecording.PerformLayout();
            this.panelAutoLock.ResumeLayout(false);
            this.panelAutoLock.PerformLayout();
            this.panelLanguage.ResumeLayout(false);
            this.panelGoToLast.ResumeLayout(false);
            this.panelErrBuzzer.ResumeLayout(false);
            this.panelBlackOut.ResumeLayout(false);
            this.panelWarningOutput.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region 列挙型定義 #####################################################

		/// <summary>
		/// 文言IDの一覧
		/// </summary>
		protected enum WordIds : int
		{
			/// <summary>なし</summary>
			Dummy			= 0,

			/// <summary>録画動作</summary>
			Recording		= 2211001,
			/// <summary>自動キーロック</summary>
			AutoLock		= 2211002,
			/// <summary>言語</summary>
			Language		= 2211003,
			/// <summary>最新画像位置</summary>
			GoToLast		= 2211004,
			/// <summary>障害ブザー鳴動</summary>
			ErrBuzzer		= 2211005,
			/// <summary>障害出力</summary>
			WarningOutput = 2211006,
			/// <summary>停電処理開始時間</summary>
			BlackOut		= 2211007,
		}
		#endregion

		private System.Windows.Forms.Label labelRecording;
		private System.Windows.Forms.Label labelAutoLock;
		/// <summary>
		/// The five ComboBoxExt fields are the lists filled in Load and read through GetInternalVal
		/// in SaveProperties.
		/// </summary>
		private ComboBoxExt comboLanguage;
		private System.Windows.Forms.Label labelLanguage;
		private ComboBoxExt comboGoToLast;
		private System.Windows.Forms.Label labelGoToLast;
		private ComboBoxExt comboErrBuzzer;
		private System.Windows.Forms.Label labelErrBuzzer;
		private ComboBoxExt comboBlackOut;
		private System.Windows.Forms.Label labelBlackOut;
		/// <summary>
		/// Each panel is one row: a title label docked left and the input control to its right at x
		/// 295.
		/// </summary>
		private System.Windows.Forms.Panel panelRecording;
		private System.Windows.Forms.Panel panelAutoLock;
		private System.Windows.Forms.Panel panelLanguage;
		private System.Windows.Forms.Panel panelGoToLast;
		private System.Windows.Forms.Panel panelErrBuzzer;
		private System.Windows.Forms.Panel panelBlackOut;
		/// <summary>
		/// The password box shares the auto-lock panel with the key-lock radios but is checked and
		/// saved as a separate property.
		/// </summary>
		private TextBoxExt txtLockPass;
		/// <summary>
		/// WinForms treats radio buttons in the same container as one group, so the On and Off
		/// buttons in each panel clear each other when the user clicks one.
		/// </summary>
		private System.Windows.Forms.RadioButton radioRecOff;
		private System.Windows.Forms.RadioButton radioRecOn;
		private System.Windows.Forms.RadioButton radioKeyLockOff;
		private System.Windows.Forms.RadioButton radioKeyLockOn;
		/// <summary>
		/// Although declared last, the warning-output panel sits at y 224, between the buzzer row
		/// and the power-outage row.
		/// </summary>
		private System.Windows.Forms.Panel panelWarningOutput;
		private ComboBoxExt comboWarningOutput;
		private System.Windows.Forms.Label labelWarningOutput;
	}
}
