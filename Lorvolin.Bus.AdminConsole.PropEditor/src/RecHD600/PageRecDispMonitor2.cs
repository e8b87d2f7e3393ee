/*
 * Shows and edits four display settings for the second monitor, and opens a separate dialog for
 * its live sequence. The constructor builds the controls and replaces every label text and the
 * button text with words from MainApp.WordCtrl. The Load handler then fills each of the four
 * ComboBoxExt lists and picks its default, using one RecProperties key per row. SaveProperties
 * later writes each combo's internal value to MainApp.PropRec under the same key. The
 * live-sequence dialog is opened modally, and none of its values pass through this page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// ディスプレイ操作設定(録画) - モニタ２
	/// </summary>
	public class PageRecDispMonitor2 : CommonPageSetup
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null on this page and the check in
		/// Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds the status display row: its label docked left at 280 pixels wide, and its combo
		/// beside it at x 294.
		/// </summary>
		private System.Windows.Forms.Panel panelSequenceMethod;
		private System.Windows.Forms.Label labelStatusDisplay;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboStatusDisplay;
		/// <summary>
		/// The live sequence row has this button instead of a combo, and clicking it opens
		/// DispMon2LiveSeqForm.
		/// </summary>
		private System.Windows.Forms.Button btnLiveSequence;
		/// <summary>
		/// Rows stack 34 pixels apart from y 20 (20, 54, 88, 122, 156). In that order,
		/// panelSequenceMethod, panel1, panel3, panel5 and panel6 hold the status display, camera
		/// title, login screen, live sequence and sequence timing rows.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelCameraTitleDisplay;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboCameraTitleDisplay;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label labelLoginScreen;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboLoginScreen;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label labelLiveSequence;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label labelSequenceTiming;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboSequenceTiming;

		#region ターゲットバージョンを考慮したメソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PageRecDispMonitor2()
		{
			// Must run first: the controls below are created here, so setting their text earlier
			// would hit null fields.
			InitializeComponent();

			// Designer texts are replaced at run time by words looked up through WordIds, so the
			// shown language follows MainApp.WordCtrl rather than the designer.
			labelStatusDisplay.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelStatusDisplay);
			labelCameraTitleDisplay.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCameraTitleDisplay);
			labelLoginScreen.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelLoginScreen);
			labelLiveSequence.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelLiveSequence);
			labelSequenceTiming.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelSequenceTiming);

			btnLiveSequence.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSetup);
		}

		/// <summary>
		/// ロードイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageRecDispMonitor2_Load(object sender, System.EventArgs e)
		{
			// ステータスバー表示位置
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon2StatusDisplay, comboStatusDisplay);
			// The same key (170) fills the list, picks the default and is saved in SaveProperties;
			// changing one without the others would store a value for a different setting.
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon2StatusDisplay, comboStatusDisplay);
			// カメラタイトル表示
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon2CameraTitleDisplay, comboCameraTitleDisplay);
			// Uses the same add-then-default order as the status display pair, but with the camera
			// title key. Each combo has its own key, so lists and defaults do not mix between
			// rows.
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon2CameraTitleDisplay, comboCameraTitleDisplay);
			// ログイン待機画面
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon2LoginScreen, comboLoginScreen);
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon2LoginScreen, comboLoginScreen);
			// シーケンスタイミング
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon2SequenceTiming, comboSequenceTiming);
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon2SequenceTiming, comboSequenceTiming);
		}

		/// <summary>
		/// 項目設定保持
		/// </summary>
		public override bool SaveProperties()
		{
			// Keys here must match the ones used in the Load handler, and each one is written on
			// every save whether or not the user changed it.
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon2StatusDisplay, comboStatusDisplay.GetInternalVal());
			// GetInternalVal is what gets stored, not the combo's Text or SelectedIndex. Each
			// row's value is taken independently, so the order of these calls does not matter.
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon2CameraTitleDisplay, comboCameraTitleDisplay.GetInternalVal());
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon2LoginScreen, comboLoginScreen.GetInternalVal());
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon2SequenceTiming, comboSequenceTiming.GetInternalVal());

			// Always reports success; no value is checked before it is stored.
			return true;
		}

		#endregion ターゲットバージョンを考慮したメソッド


		#region 個別メソッド

		/// <summary>
		/// ライブシーケンスの［設定へ］クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnLiveSequence_Click(object sender, System.EventArgs e)
		{
			// The dialog is modal, so this page stays blocked until it closes; this page reads and
			// saves nothing from it.
			DispMon2LiveSeqForm form = new DispMon2LiveSeqForm();
			// The DialogResult from ShowDialog is discarded, so closing the dialog by any means
			// returns here the same way.
			form.ShowDialog();
		}

		#endregion 個別メソッド

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Components is only non-null when the designer adds non-control components; the
			// controls themselves are disposed by the base class.
			if (disposing && (components != null))
			{
				// Disposing the container also disposes whatever was registered in it, and this
				// happens before the base class disposes the controls.
				components.Dispose();
			}
			// Runs whether disposing is true or false, so the base class cleanup happens on both
			// paths.
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelSequenceMethod = new System.Windows.Forms.Panel();
			this.labelStatusDisplay = new System.Windows.Forms.Label();
			this.comboStatusDisplay = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.btnLiveSequence = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelCameraTitleDisplay = new System.Windows.Forms.Label();
			this.comboCameraTitleDisplay = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelLoginScreen = new System.Windows.Forms.Label();
			this.comboLoginScreen = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.panel5 = new System.Windows.Forms.Panel();
			this.labelLiveSequence = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.labelSequenceTiming = new System.Windows.Forms.Label();
			this.comboSequenceTiming = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.panelSequenceMethod.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSequenceMethod
			// 
			this.panelSequenceMethod.BackColor = MainApp.SettingColor;
			this.panelSequenceMethod.Controls.Add(this.labelStatusDisplay);
			this.panelSequenceMethod.Controls.Add(this.comboStatusDisplay);
			this.panelSequenceMethod.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelSequenceMethod.Location = new System.Drawing.Point(18, 20);
			this.panelSequenceMethod.Name = "panelSequenceMethod";
			this.panelSequenceMethod.Size = new System.Drawing.Size(675, 32);
			this.panelSequenceMethod.TabIndex = 0;
			// 
			// labelStatusDisplay
			// 
			this.labelStatusDisplay.BackColor = MainApp.TitleColor;
			this.labelStatusDisplay.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelStatusDisplay.ForeColor = System.Drawing.Color.White;
			this.labelStatusDisplay.Location = new System.Drawing.Point(0, 0);
			this.labelStatusDisplay.Name = "labelStatusDisplay";
			this.labelStatusDisplay.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelStatusDisplay.Size = new System.Drawing.Size(280, 32);
			this.labelStatusDisplay.TabIndex = 0;
			this.labelStatusDisplay.Text = "ステータスバー表示位置";
			this.labelStatusDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboStatusDisplay
			// 
			this.comboStatusDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboStatusDisplay.FormattingEnabled = true;
			this.comboStatusDisplay.Location = new System.Drawing.Point(294, 6);
			this.comboStatusDisplay.Name = "comboStatusDisplay";
			this.comboStatusDisplay.Size = new System.Drawing.Size(150, 21);
			this.comboStatusDisplay.TabIndex = 1;
			// 
			// btnLiveSequence
			// 
			this.btnLiveSequence.BackColor = System.Drawing.SystemColors.Control;
			this.btnLiveSequence.Location = new System.Drawing.Point(294, 4);
			this.btnLiveSequence.Name = "btnLiveSequence";
			this.btnLiveSequence.Size = new System.Drawing.Size(75, 23);
			this.btnLiveSequence.TabIndex = 1;
			this.btnLiveSequence.Text = "設定へ";
			this.btnLiveSequence.UseVisualStyleBackColor = true;
			this.btnLiveSequence.Click += new System.EventHandler(this.btnLiveSequence_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = MainApp.SettingColor;
			this.panel1.Controls.Add(this.labelCameraTitleDisplay);
			this.panel1.Controls.Add(this.comboCameraTitleDisplay);
			this.panel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panel1.Location = new System.Drawing.Point(18, 54);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(675, 32);
			this.panel1.TabIndex = 1;
			// 
			// labelCameraTitleDisplay
			// 
			this.labelCameraTitleDisplay.BackColor = MainApp.TitleColor;
			this.labelCameraTitleDisplay.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelCameraTitleDisplay.ForeColor = System.Drawing.Color.White;
			this.labelCameraTitleDisplay.Location = new System.Drawing.Point(0, 0);
			this.labelCameraTitleDisplay.Name = "labelCameraTitleDisplay";
			this.labelCameraTitleDisplay.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelCameraTitleDisplay.Size = new System.Drawing.Size(280, 32);
			this.labelCameraTitleDisplay.TabIndex = 0;
			this.labelCameraTitleDisplay.Text = "カメラタイトル表示";
			this.labelCameraTitleDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboCameraTitleDisplay
			// 
			this.comboCameraTitleDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCameraTitleDisplay.FormattingEnabled = true;
			this.comboCameraTitleDisplay.Location = new System.Drawing.Point(294, 6);
			this.comboCameraTitleDisplay.Name = "comboCameraTitleDisplay";
			this.comboCameraTitleDisplay.Size = new System.Drawing.Size(150, 21);
			this.comboCameraTitleDisplay.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.BackColor = MainApp.SettingColor;
			this.panel3.Controls.Add(this.labelLoginScreen);
			this.panel3.Controls.Add(this.comboLoginScreen);
			this.panel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panel3.Location = new System.Drawing.Point(18, 88);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(675, 32);
			this.panel3.TabIndex = 2;
			// 
			// labelLoginScreen
			// 
			this.labelLoginScreen.BackColor = MainApp.TitleColor;
			this.labelLoginScreen.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelLoginScreen.ForeColor = System.Drawing.Color.White;
			this.labelLoginScreen.Location = new System.Drawing.Point(0, 0);
			this.labelLoginScreen.Name = "labelLoginScreen";
			this.labelLoginScreen.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelLoginScreen.Size = new System.Drawing.Size(280, 32);
			this.labelLoginScreen.TabIndex = 0;
			this.labelLoginScreen.Text = "ログイン待機画面";
			this.labelLoginScreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboLoginScreen
			// 
			this.comboLoginScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLoginScreen.FormattingEnabled = true;
			this.comboLoginScreen.Location = new System.Drawing.Point(294, 6);
			this.comboLoginScreen.Name = "comboLoginScreen";
			this.comboLoginScreen.Size = new System.Drawing.Size(150, 21);
			this.comboLoginScreen.TabIndex = 1;
			// 
			// panel5
			// 
			this.panel5.BackColor = MainApp.SettingColor;
			this.panel5.Controls.Add(this.labelLiveSequence);
			this.panel5.Controls.Add(this.btnLiveSequence);
			this.panel5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panel5.Location = new System.Drawing.Point(18, 122);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(675, 32);
			this.panel5.TabIndex = 3;
			// 
			// labelLiveSequence
			// 
			this.labelLiveSequence.BackColor = MainApp.TitleColor;
			this.labelLiveSequence.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelLiveSequence.ForeColor = System.Drawing.Color.White;
			this.labelLiveSequence.Location = new System.Drawing.Point(0, 0);
			this.labelLiveSequence.Name = "labelLiveSequence";
			this.labelLiveSequence.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelLiveSequence.Size = new System.Drawing.Size(280, 32);
			this.labelLiveSequence.TabIndex = 0;
			this.labelLiveSequence.Text = "ライブシーケンス";
			this.labelLiveSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel6
			// 
			this.panel6.BackColor = MainApp.SettingColor;
			this.panel6.Controls.Add(this.labelSequenceTiming);
			this.panel6.Controls.Add(this.comboSequenceTiming);
			this.panel6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panel6.Location = new System.Drawing.Point(18, 156);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(675, 32);
			this.panel6.TabIndex = 4;
			// 
			// labelSequenceTiming
			// 
			this.labelSequenceTiming.BackColor = MainApp.TitleColor;
			this.labelSequenceTiming.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelSequenceTiming.ForeColor = System.Drawing.Color.White;
			this.labelSequenceTiming.Location = new System.Drawing.Point(0, 0);
			this.labelSequenceTiming.Name = "labelSequenceTiming";
			this.labelSequenceTiming.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelSequenceTiming.Size = new System.Drawing.Size(280, 32);
			this.labelSequenceTiming.TabIndex = 0;
			this.labelSequenceTiming.Text = "シーケンスタイミング";
			this.labelSequenceTiming.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboSequenceTiming
			// 
			this.comboSequenceTiming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSequenceTiming.FormattingEnabled = true;
			this.comboSequenceTiming.Location = new System.Drawing.Point(294, 6);
			this.comboSequenceTiming.Name = "comboSequenceTiming";
			this.comboSequenceTiming.Size = new System.Drawing.Size(150, 21);
			this.comboSequenceTiming.TabIndex = 1;
			// 
			// PageRecDispMonitor2
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelSequenceMethod);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.Name = "PageRecDispMonitor2";
			this.Load += new System.EventHandler(this.PageRecDispMonitor2_Load);
			this.panelSequenceMethod.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Each value is a word ID passed to MainApp.WordCtrl.GetWord; only some of them are used
		/// by this page.
		/// </summary>
		protected enum WordIds
		{
			Dummy = 0,
			LabelStatusDisplay = 2254430,
			LabelCameraTitleDisplay = 2254201,
			LabelAlarmDisplay = 2254202,
			LabelLoginScreen = 2254230,
			LabelSecretView = 2254300,
			LabelLiveSequence = 2254330,
			LabelSequenceTiming = 2254400,
			ButtonSetup = 3000009
		}
	}
}
