/*
 * Builds a settings page for monitor 1 display options out of seven stacked rows, each a label
 * with either a drop-down or a button. The constructor builds the controls and then replaces the
 * label and button texts with words looked up by id. Load fills each of the six drop-downs with
 * items and a default selection for its property kind. SaveProperties writes each drop-down's
 * internal value back under that same kind. The button opens a modal dialog.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// Monitor 1 display page with six combo settings stored under keys 160-164 and 169, plus a
	/// button that opens the live sequence dialog.
	/// </summary>
	public class PageRecDispMonitor1 : CommonPageSetup
	{
		protected enum WordIds
		{
			/// <summary>
			/// Dummy takes the value 0 and is never looked up.
			/// </summary>
			Dummy,
			/// <summary>
			/// The next two members take 2254201 and 2254202 by implicit increment, the ids the
			/// constructor looks up.
			/// </summary>
			LabelTimeDateDisplay = 2254200,
			LabelCameraTitleDisplay,
			LabelAlarmDisplay,
			/// <summary>
			/// Explicit values restart the numbering here, so each later member has exactly the id
			/// written beside it.
			/// </summary>
			LabelLoginScreen = 2254230,
			LabelSecretView = 2254300,
			LabelLiveSequence = 2254330,
			LabelSequenceTiming = 2254400,
			/// <summary>
			/// This id supplies the button caption, not a label.
			/// </summary>
			ButtonSetup = 3000009
		}

		private IContainer components;

		/// <summary>
		/// Despite its name, this panel holds the time and date row at the top of the page.
		/// </summary>
		private Panel panelSequenceMethod;

		private Label labelTimeDateDisplay;

		private ComboBoxExt comboTimeDateDisplay;

		/// <summary>
		/// This button sits in panel5 in place of a drop-down and has no stored value of its own.
		/// </summary>
		private Button btnLiveSequence;

		private Panel panel1;

		private Label labelCameraTitleDisplay;

		private ComboBoxExt comboCameraTitleDisplay;

		private Panel panel2;

		private Label labelAlarmDisplay;

		private ComboBoxExt comboAlarmDisplay;

		private Panel panel3;

		private Label labelLoginScreen;

		private ComboBoxExt comboLoginScreen;

		private Panel panel4;

		private Label labelSecretView;

		private ComboBoxExt comboSecretView;

		private Panel panel5;

		private Label labelLiveSequence;

		private Panel panel6;

		private Label labelSequenceTiming;

		private ComboBoxExt comboSequenceTiming;

		public PageRecDispMonitor1()
		{
			this.InitializeComponent();
			// This runs after InitializeComponent, so the looked-up words replace the designer's
			// texts.
			this.labelTimeDateDisplay.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTimeDateDisplay);
			this.labelCameraTitleDisplay.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCameraTitleDisplay);
			this.labelAlarmDisplay.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelAlarmDisplay);
			this.labelLoginScreen.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelLoginScreen);
			this.labelSecretView.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelSecretView);
			this.labelLiveSequence.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelLiveSequence);
			this.labelSequenceTiming.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelSequenceTiming);
			this.btnLiveSequence.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSetup);
		}

		/// <summary>
		/// InitializeComponent attaches this handler to Load, so the combos stay empty until the
		/// page first loads.
		/// </summary>
		private void PageRecDispMonitor1_Load(object sender, EventArgs e)
		{
			// Items are added before the default index is set. Each key must match the one
			// SaveProperties writes back.
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon1TimeDateDisplay, this.comboTimeDateDisplay);
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon1TimeDateDisplay, this.comboTimeDateDisplay);
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon1CameraTitleDisplay, this.comboCameraTitleDisplay);
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon1CameraTitleDisplay, this.comboCameraTitleDisplay);
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon1AlarmDisplay, this.comboAlarmDisplay);
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon1AlarmDisplay, this.comboAlarmDisplay);
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon1LoginScreen, this.comboLoginScreen);
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon1LoginScreen, this.comboLoginScreen);
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon1SecretView, this.comboSecretView);
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon1SecretView, this.comboSecretView);
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispMon1SequenceTiming, this.comboSequenceTiming);
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon1SequenceTiming, this.comboSequenceTiming);
		}

		/// <summary>
		/// GetInternalVal supplies each combo's stored value rather than its displayed text.
		/// </summary>
		public override bool SaveProperties()
		{
			// This always reports success. Each value is written under the key its combo was
			// filled from in Load.
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon1TimeDateDisplay, this.comboTimeDateDisplay.GetInternalVal());
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon1CameraTitleDisplay, this.comboCameraTitleDisplay.GetInternalVal());
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon1AlarmDisplay, this.comboAlarmDisplay.GetInternalVal());
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon1LoginScreen, this.comboLoginScreen.GetInternalVal());
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon1SecretView, this.comboSecretView.GetInternalVal());
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon1SequenceTiming, this.comboSequenceTiming.GetInternalVal());
			return true;
		}

		private void btnLiveSequence_Click(object sender, EventArgs e)
		{
			// A new dialog instance is created on every click.
			DispMon1LiveSeqForm dispMon1LiveSeqForm = new DispMon1LiveSeqForm();
			// The dialog is modal, so the page waits until it closes.
			dispMon1LiveSeqForm.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			// Managed parts are released only when disposing is true, while base.Dispose runs in
			// both cases.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rows are 32 pixels high at y 20, 54, 88, 122, 156, 190 and 224, so they sit 34 apart
		/// with a 2-pixel gap. Labels are 280 wide and docked left, and each combo or button starts
		/// at x 294, which leaves a 14-pixel gap. Layout is suspended until every child is set, and
		/// the panels are added to the page in reverse order.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelSequenceMethod = new Panel();
			this.labelTimeDateDisplay = new Label();
			this.comboTimeDateDisplay = new ComboBoxExt();
			this.btnLiveSequence = new Button();
			this.panel1 = new Panel();
			this.labelCameraTitleDisplay = new Label();
			this.comboCameraTitleDisplay = new ComboBoxExt();
			this.panel2 = new Panel();
			this.labelAlarmDisplay = new Label();
			this.comboAlarmDisplay = new ComboBoxExt();
			this.panel3 = new Panel();
			this.labelLoginScreen = new Label();
			this.comboLoginScreen = new ComboBoxExt();
			this.panel4 = new Panel();
			this.labelSecretView = new Label();
			this.comboSecretView = new ComboBoxExt();
			this.panel5 = new Panel();
			this.labelLiveSequence = new Label();
			this.panel6 = new Panel();
			this.labelSequenceTiming = new Label();
			this.comboSequenceTiming = new ComboBoxExt();
			this.panelSequenceMethod.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			base.SuspendLayout();
			this.panelSequenceMethod.BackColor = MainApp.SettingColor;
			this.panelSequenceMethod.Controls.Add(this.labelTimeDateDisplay);
			this.panelSequenceMethod.Controls.Add(this.comboTimeDateDisplay);
			this.panelSequenceMethod.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.panelSequenceMethod.Location = new Point(18, 20);
			this.panelSequenceMethod.Name = "panelSequenceMethod";
			this.panelSequenceMethod.Size = new Size(675, 32);
			this.panelSequenceMethod.TabIndex = 0;
			this.labelTimeDateDisplay.BackColor = MainApp.TitleColor;
			this.labelTimeDateDisplay.Dock = DockStyle.Left;
			this.labelTimeDateDisplay.ForeColor = Color.White;
			this.labelTimeDateDisplay.Location = new Point(0, 0);
			this.labelTimeDateDisplay.Name = "labelTimeDateDisplay";
			this.labelTimeDateDisplay.Padding = new Padding(5, 0, 5, 0);
			this.labelTimeDateDisplay.Size = new Size(280, 32);
			this.labelTimeDateDisplay.TabIndex = 0;
			this.labelTimeDateDisplay.Text = "時刻表示";
			this.labelTimeDateDisplay.TextAlign = ContentAlignment.MiddleLeft;
			this.comboTimeDateDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboTimeDateDisplay.FormattingEnabled = true;
			this.comboTimeDateDisplay.Location = new Point(294, 6);
			this.comboTimeDateDisplay.Name = "comboTimeDateDisplay";
			this.comboTimeDateDisplay.Size = new Size(150, 21);
			this.comboTimeDateDisplay.TabIndex = 1;
			this.btnLiveSequence.BackColor = SystemColors.Control;
			this.btnLiveSequence.Location = new Point(294, 4);
			this.btnLiveSequence.Name = "btnLiveSequence";
			this.btnLiveSequence.Size = new Size(75, 23);
			this.btnLiveSequence.TabIndex = 1;
			this.btnLiveSequence.Text = "設定へ";
			this.btnLiveSequence.UseVisualStyleBackColor = true;
			this.btnLiveSequence.Click += new EventHandler(this.btnLiveSequence_Click);
			this.panel1.BackColor = MainApp.SettingColor;
			this.panel1.Controls.Add(this.labelCameraTitleDisplay);
			this.panel1.Controls.Add(this.comboCameraTitleDisplay);
			this.panel1.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.panel1.Location = new Point(18, 54);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(675, 32);
			this.panel1.TabIndex = 1;
			this.labelCameraTitleDisplay.BackColor = MainApp.TitleColor;
			this.labelCameraTitleDisplay.Dock = DockStyle.Left;
			this.labelCameraTitleDisplay.ForeColor = Color.White;
			this.labelCameraTitleDisplay.Location = new Point(0, 0);
			this.labelCameraTitleDisplay.Name = "labelCameraTitleDisplay";
			this.labelCameraTitleDisplay.Padding = new Padding(5, 0, 5, 0);
			this.labelCameraTitleDisplay.Size = new Size(280, 32);
			this.labelCameraTitleDisplay.TabIndex = 0;
			this.labelCameraTitleDisplay.Text = "カメラタイトル表示";
			this.labelCameraTitleDisplay.TextAlign = ContentAlignment.MiddleLeft;
			this.comboCameraTitleDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboCameraTitleDisplay.FormattingEnabled = true;
			this.comboCameraTitleDisplay.Location = new Point(294, 6);
			this.comboCameraTitleDisplay.Name = "comboCameraTitleDisplay";
			this.comboCameraTitleDisplay.Size = new Size(150, 21);
			this.comboCameraTitleDisplay.TabIndex = 1;
			this.panel2.BackColor = MainApp.SettingColor;
			this.panel2.Controls.Add(this.labelAlarmDisplay);
			this.panel2.Controls.Add(this.comboAlarmDisplay);
			this.panel2.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.panel2.Location = new Point(18, 88);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(675, 32);
			this.panel2.TabIndex = 2;
			this.labelAlarmDisplay.BackColor = MainApp.TitleColor;
			this.labelAlarmDisplay.Dock = DockStyle.Left;
			this.labelAlarmDisplay.ForeColor = Color.White;
			this.labelAlarmDisplay.Location = new Point(0, 0);
			this.labelAlarmDisplay.Name = "labelAlarmDisplay";
			this.labelAlarmDisplay.Padding = new Padding(5, 0, 5, 0);
			this.labelAlarmDisplay.Size = new Size(280, 32);
			this.labelAlarmDisplay.TabIndex = 0;
			this.labelAlarmDisplay.Text = "アラーム表示";
			this.labelAlarmDisplay.TextAlign = ContentAlignment.MiddleLeft;
			this.comboAlarmDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboAlarmDisplay.FormattingEnabled = true;
			this.comboAlarmDisplay.Location = new Point(294, 6);
			this.comboAlarmDisplay.Name = "comboAlarmDisplay";
			this.comboAlarmDisplay.Size = new Size(150, 21);
			this.comboAlarmDisplay.TabIndex = 1;
			this.panel3.BackColor = MainApp.SettingColor;
			this.panel3.Controls.Add(this.labelLoginScreen);
			this.panel3.Controls.Add(this.comboLoginScreen);
			this.panel3.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.panel3.Location = new Point(18, 122);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(675, 32);
			this.panel3.TabIndex = 3;
			this.labelLoginScreen.BackColor = MainApp.TitleColor;
			this.labelLoginScreen.Dock = DockStyle.Left;
			this.labelLoginScreen.ForeColor = Color.White;
			this.labelLoginScreen.Location = new Point(0, 0);
			this.labelLoginScreen.Name = "labelLoginScreen";
			this.labelLoginScreen.Padding = new Padding(5, 0, 5, 0);
			this.labelLoginScreen.Size = new Size(280, 32);
			this.labelLoginScreen.TabIndex = 0;
			this.labelLoginScreen.Text = "ログイン待機画面";
			this.labelLoginScreen.TextAlign = ContentAlignment.MiddleLeft;
			this.comboLoginScreen.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboLoginScreen.FormattingEnabled = true;
			this.comboLoginScreen.Location = new Point(294, 6);
			this.comboLoginScreen.Name = "comboLoginScreen";
			this.comboLoginScreen.Size = new Size(150, 21);
			this.comboLoginScreen.TabIndex = 1;
			this.panel4.BackColor = MainApp.SettingColor;
			this.panel4.Controls.Add(this.labelSecretView);
			this.panel4.Controls.Add(this.comboSecretView);
			this.panel4.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.panel4.Location = new Point(18, 156);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(675, 32);
			this.panel4.TabIndex = 4;
			this.labelSecretView.BackColor = MainApp.TitleColor;
			this.labelSecretView.Dock = DockStyle.Left;
			this.labelSecretView.ForeColor = Color.White;
			this.labelSecretView.Location = new Point(0, 0);
			this.labelSecretView.Name = "labelSecretView";
			this.labelSecretView.Padding = new Padding(5, 0, 5, 0);
			this.labelSecretView.Size = new Size(280, 32);
			this.labelSecretView.TabIndex = 0;
			this.labelSecretView.Text = "シークレットビュー";
			this.labelSecretView.TextAlign = ContentAlignment.MiddleLeft;
			this.comboSecretView.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboSecretView.FormattingEnabled = true;
			this.comboSecretView.Location = new Point(294, 6);
			this.comboSecretView.Name = "comboSecretView";
			this.comboSecretView.Size = new Size(150, 21);
			this.comboSecretView.TabIndex = 1;
			this.panel5.BackColor = MainApp.SettingColor;
			this.panel5.Controls.Add(this.labelLiveSequence);
			this.panel5.Controls.Add(this.btnLiveSequence);
			this.panel5.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.panel5.Location = new Point(18, 190);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(675, 32);
			this.panel5.TabIndex = 5;
			this.labelLiveSequence.BackColor = MainApp.TitleColor;
			this.labelLiveSequence.Dock = DockStyle.Left;
			this.labelLiveSequence.ForeColor = Color.White;
			this.labelLiveSequence.Location = new Point(0, 0);
			this.labelLiveSequence.Name = "labelLiveSequence";
			this.labelLiveSequence.Padding = new Padding(5, 0, 5, 0);
			this.labelLiveSequence.Size = new Size(280, 32);
			this.labelLiveSequence.TabIndex = 0;
			this.labelLiveSequence.Text = "ライブシーケンス";
			this.labelLiveSequence.TextAlign = ContentAlignment.MiddleLeft;
			this.panel6.BackColor = MainApp.SettingColor;
			this.panel6.Controls.Add(this.labelSequenceTiming);
			this.panel6.Controls.Add(this.comboSequenceTiming);
			this.panel6.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.panel6.Location = new Point(18, 224);
			this.panel6.Name = "panel6";
			this.panel6.Size = new Size(675, 32);
			this.panel6.TabIndex = 6;
			this.labelSequenceTiming.BackColor = MainApp.TitleColor;
			this.labelSequenceTiming.Dock = DockStyle.Left;
			this.labelSequenceTiming.ForeColor = Color.White;
			this.labelSequenceTiming.Location = new Point(0, 0);
			this.labelSequenceTiming.Name = "labelSequenceTiming";
			this.labelSequenceTiming.Padding = new Padding(5, 0, 5, 0);
			this.labelSequenceTiming.Size = new Size(280, 32);
			this.labelSequenceTiming.TabIndex = 0;
			this.labelSequenceTiming.Text = "シーケンスタイミング";
			this.labelSequenceTiming.TextAlign = ContentAlignment.MiddleLeft;
			this.comboSequenceTiming.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboSequenceTiming.FormattingEnabled = true;
			this.comboSequenceTiming.Location = new Point(294, 6);
			this.comboSequenceTiming.Name = "comboSequenceTiming";
			this.comboSequenceTiming.Size = new Size(150, 21);
			this.comboSequenceTiming.TabIndex = 1;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			base.Controls.Add(this.panel6);
			base.Controls.Add(this.panel5);
			base.Controls.Add(this.panel4);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panelSequenceMethod);
			this.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			base.Name = "PageRecDispMonitor1";
			base.Load += new EventHandler(this.PageRecDispMonitor1_Load);
			this.panelSequenceMethod.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
