/*
 * Edits four alarm settings of the recording device: alarm output time, buzzer, alarm display
 * reset and alarm mask period, each a drop-down list beside a label in its own panel. The
 * constructor builds the controls and replaces the label texts from MainApp.WordCtrl. The Load
 * handler then fills each list and picks its default through CommonForm, keyed by a RecDatIndex
 * constant. SaveProperties reads each selection with GetInternalVal, then checks and writes it to
 * MainApp.PropRec under that same key, so a list's key must match between Load and SaveProperties.
 * SaveProperties overrides CommonPageSetup's and returns false to report a failed save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// 記録装置 アラーム・緊急録画共通
	/// </summary>
	public class PageRecEveCommon : CommonPageSetup
	{
		#region 定義(enum)
		/// <summary>
		/// Word定義
		/// </summary>
		protected enum WordIds : int
		{
			/// <summary>非使用（負の値は使用不可）</summary>
			Dummy = 0,
			/// <summary>アラーム出力時間</summary>
			LabelAlarmTime = 2231001,
			/// <summary>ブザー</summary>
			LabelBuzzer = 2231002,
			/// <summary>アラーム表示リセット</summary>
			LabelAlarmAutoReset = 2233050,
			/// <summary>アラームマスク期間</summary>
			LabelAlarmDisarmTime = 2233100,
		}
		#endregion
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Rows stack top-down: alarm time at y 20, buzzer at 54, reset at 88 and mask period at
		/// 122; each panel is 32 high, leaving a 2-pixel gap between rows.
		/// </summary>
		private System.Windows.Forms.Panel panelBuzzer;
		/// <summary>
		/// All four lists use DropDownList style, so the user can only pick an item that Load put
		/// there; SaveProperties stores what GetInternalVal returns for the selection.
		/// </summary>
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboBuzzer;
		/// <summary>
		/// Each label is docked left and 280 wide, so its list at x 295 sits 15 pixels to its
		/// right.
		/// </summary>
		private System.Windows.Forms.Label labelBuzzer;
		private System.Windows.Forms.Panel panelAlarmTime;
		private System.Windows.Forms.Label labelAlarmTime;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboAlarmTime;
		/// <summary>
		/// panel1 holds the alarm display reset row.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboAlarmAutoReset;
		private System.Windows.Forms.Label labelAlarmAutoReset;
		/// <summary>
		/// panel2 holds the alarm mask period row.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboAlarmDisarmTime;
		private System.Windows.Forms.Label labelAlarmDisarmTime;

		/// <summary>
		/// 記録装置 アラーム・緊急録画共通
		/// </summary>
		public PageRecEveCommon()
		{
			// この呼び出しはデザイナ、必須です。
			InitializeComponent();

			// 単語の表示
			this.labelAlarmTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelAlarmTime);
			// The designer text on each label is overwritten here by the word table, so a label
			// change belongs in the word table, not the designer.
			this.labelBuzzer.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelBuzzer);
			this.labelAlarmAutoReset.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelAlarmAutoReset);
			this.labelAlarmDisarmTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelAlarmDisarmTime);
		}

		/// <summary>
		/// プロパティ保存処理
		/// </summary>
		/// <returns>保存できたらTrue,異常が有ったらFalse</returns>
		public override bool SaveProperties()
		{
			// 入力値チェック
			Int32 chkResult = 0;

			// Only alarm output time and buzzer are checked here, in this order, and the first
			// nonzero result stops the save. A nonzero result is passed on as the error code.
			chkResult = MainApp.PropRec.CheckValue(RecDatIndex.RecEveAlmTime,
				this.comboAlarmTime.GetInternalVal());
			// Zero is the only result taken as success; any other value, positive or negative,
			// stops the save.
			if (chkResult != 0)
			{
				// The error is shown against the list whose value failed, and false is returned
				// before anything is written.
				CommonControl.Error(this, this.comboAlarmTime, chkResult);
				return false;
			}
			// Reached only when the alarm time passed, so at most one error is shown per save
			// attempt.
			chkResult = MainApp.PropRec.CheckValue(RecDatIndex.RecEveAlm,
				this.comboBuzzer.GetInternalVal());
			if (chkResult != 0)
			{
				CommonControl.Error(this, this.comboBuzzer, chkResult);
				return false;
			}

			// 値の保存
			MainApp.PropRec.SetValue(RecDatIndex.RecEveAlmTime,
				this.comboAlarmTime.GetInternalVal());
			MainApp.PropRec.SetValue(RecDatIndex.RecEveAlm,
				this.comboBuzzer.GetInternalVal());
			MainApp.PropRec.SetValue(RecDatIndex.RecEveAlmRst,
				this.comboAlarmAutoReset.GetInternalVal());
			MainApp.PropRec.SetValue(RecDatIndex.RecEveAlmMaskTerm,
				this.comboAlarmDisarmTime.GetInternalVal());
			// The four values are written only after both checks have passed. A failed check
			// therefore leaves every stored value unchanged.
			return true;
		}

		/// <summary>
		/// 画面ロード時イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageRecEveCommon_Load(object sender, System.EventArgs e)
		{
			//----------------------------
			//コンボボックスの内容を設定する
			CommonForm.AddComboBoxItems(RecDatIndex.RecEveAlmTime, this.comboAlarmTime);
			// Each list is filled before its default is chosen, because the default index has to
			// point at an item already in the list.
			CommonForm.SetComboBoxDefaultIndex(RecDatIndex.RecEveAlmTime, this.comboAlarmTime);
			// The buzzer list is keyed by RecEveAlm, the same key SaveProperties checks and writes
			// for comboBuzzer, so load and save address one property.
			CommonForm.AddComboBoxItems(RecDatIndex.RecEveAlm, this.comboBuzzer);
			CommonForm.SetComboBoxDefaultIndex(RecDatIndex.RecEveAlm, this.comboBuzzer);

			// アラーム表示リセット
			CommonForm.AddComboBoxItems(RecDatIndex.RecEveAlmRst, this.comboAlarmAutoReset);
			// Alarm display reset and alarm mask period follow the same fill-then-default order,
			// keyed by their own RecDatIndex entries.
			CommonForm.SetComboBoxDefaultIndex(RecDatIndex.RecEveAlmRst, this.comboAlarmAutoReset);
			CommonForm.AddComboBoxItems(RecDatIndex.RecEveAlmMaskTerm, this.comboAlarmDisarmTime);
			CommonForm.SetComboBoxDefaultIndex(RecDatIndex.RecEveAlmMaskTerm, this.comboAlarmDisarmTime);
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call; on the finalizer path the
			// managed components are left alone.
			if( disposing )
			{
				// components stays null unless the designer adds a component that needs it, so it
				// is checked before disposal.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// base.Dispose runs on both paths, so the base class always releases its own
			// resources.
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBuzzer = new System.Windows.Forms.Panel();
			this.comboBuzzer = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelBuzzer = new System.Windows.Forms.Label();
			this.panelAlarmTime = new System.Windows.Forms.Panel();
			this.labelAlarmTime = new System.Windows.Forms.Label();
			this.comboAlarmTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboAlarmAutoReset = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelAlarmAutoReset = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboAlarmDisarmTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelAlarmDisarmTime = new System.Windows.Forms.Label();
			this.panelBuzzer.SuspendLayout();
			this.panelAlarmTime.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			//
			// panelBuzzer
			//
			this.panelBuzzer.BackColor = MainApp.SettingColor;
			this.panelBuzzer.Controls.Add(this.comboBuzzer);
			this.panelBuzzer.Controls.Add(this.labelBuzzer);
			this.panelBuzzer.Location = new System.Drawing.Point(18, 54);
			this.panelBuzzer.Name = "panelBuzzer";
			this.panelBuzzer.Size = new System.Drawing.Size(675, 32);
			this.panelBuzzer.TabIndex = 1;
			//
			// comboBuzzer
			//
			this.comboBuzzer.DropDownHeight = 150;
			this.comboBuzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBuzzer.FormattingEnabled = true;
			this.comboBuzzer.IntegralHeight = false;
			this.comboBuzzer.Location = new System.Drawing.Point(295, 6);
			this.comboBuzzer.Name = "comboBuzzer";
			this.comboBuzzer.Size = new System.Drawing.Size(130, 21);
			this.comboBuzzer.TabIndex = 1;
			//
			// labelBuzzer
			//
			this.labelBuzzer.BackColor = MainApp.TitleColor;
			this.labelBuzzer.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelBuzzer.ForeColor = System.Drawing.Color.White;
			this.labelBuzzer.Location = new System.Drawing.Point(0, 0);
			this.labelBuzzer.Name = "labelBuzzer";
			this.labelBuzzer.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelBuzzer.Size = new System.Drawing.Size(280, 32);
			this.labelBuzzer.TabIndex = 0;
			this.labelBuzzer.Text = "ブザー";
			this.labelBuzzer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// panelAlarmTime
			//
			this.panelAlarmTime.BackColor = MainApp.SettingColor;
			this.panelAlarmTime.Controls.Add(this.labelAlarmTime);
			this.panelAlarmTime.Controls.Add(this.comboAlarmTime);
			this.panelAlarmTime.Location = new System.Drawing.Point(18, 20);
			this.panelAlarmTime.Name = "panelAlarmTime";
			this.panelAlarmTime.Size = new System.Drawing.Size(675, 32);
			this.panelAlarmTime.TabIndex = 0;
			//
			// labelAlarmTime
			//
			this.labelAlarmTime.BackColor = MainApp.TitleColor;
			this.labelAlarmTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelAlarmTime.ForeColor = System.Drawing.Color.White;
			this.labelAlarmTime.Location = new System.Drawing.Point(0, 0);
			this.labelAlarmTime.Name = "labelAlarmTime";
			this.labelAlarmTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelAlarmTime.Size = new System.Drawing.Size(280, 32);
			this.labelAlarmTime.TabIndex = 0;
			this.labelAlarmTime.Text = "アラーム出力時間";
			this.labelAlarmTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// comboAlarmTime
			//
			this.comboAlarmTime.DropDownHeight = 150;
			this.comboAlarmTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAlarmTime.FormattingEnabled = true;
			this.comboAlarmTime.IntegralHeight = false;
			this.comboAlarmTime.Location = new System.Drawing.Point(295, 6);
			this.comboAlarmTime.Name = "comboAlarmTime";
			this.comboAlarmTime.Size = new System.Drawing.Size(130, 21);
			this.comboAlarmTime.TabIndex = 1;
			//
			// panel1
			//
			this.panel1.BackColor = MainApp.SettingColor;
			this.panel1.Controls.Add(this.comboAlarmAutoReset);
			this.panel1.Controls.Add(this.labelAlarmAutoReset);
			this.panel1.Location = new System.Drawing.Point(18, 88);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(675, 32);
			this.panel1.TabIndex = 2;
			//
			// comboAlarmAutoReset
			//
			this.comboAlarmAutoReset.DropDownHeight = 150;
			this.comboAlarmAutoReset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAlarmAutoReset.FormattingEnabled = true;
			this.comboAlarmAutoReset.IntegralHeight = false;
			this.comboAlarmAutoReset.Location = new System.Drawing.Point(295, 6);
			this.comboAlarmAutoReset.Name = "comboAlarmAutoReset";
			this.comboAlarmAutoReset.Size = new System.Drawing.Size(130, 21);
			this.comboAlarmAutoReset.TabIndex = 1;
			//
			// labelAlarmAutoReset
			//
			this.labelAlarmAutoReset.BackColor = MainApp.TitleColor;
			this.labelAlarmAutoReset.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelAlarmAutoReset.ForeColor = System.Drawing.Color.White;
			this.labelAlarmAutoReset.Location = new System.Drawing.Point(0, 0);
			this.labelAlarmAutoReset.Name = "labelAlarmAutoReset";
			this.labelAlarmAutoReset.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelAlarmAutoReset.Size = new System.Drawing.Size(280, 32);
			this.labelAlarmAutoReset.TabIndex = 0;
			this.labelAlarmAutoReset.Text = "アラーム表示リセット";
			this.labelAlarmAutoReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// panel2
			//
			this.panel2.BackColor = MainApp.SettingColor;
			this.panel2.Controls.Add(this.comboAlarmDisarmTime);
			this.panel2.Controls.Add(this.labelAlarmDisarmTime);
			this.panel2.Location = new System.Drawing.Point(18, 122);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(675, 32);
			this.panel2.TabIndex = 3;
			//
			// comboAlarmDisarmTime
			//
			this.comboAlarmDisarmTime.DropDownHeight = 150;
			this.comboAlarmDisarmTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAlarmDisarmTime.FormattingEnabled = true;
			this.comboAlarmDisarmTime.IntegralHeight = false;
			this.comboAlarmDisarmTime.Location = new System.Drawing.Point(295, 6);
			this.comboAlarmDisarmTime.Name = "comboAlarmDisarmTime";
			this.comboAlarmDisarmTime.Size = new System.Drawing.Size(130, 21);
			this.comboAlarmDisarmTime.TabIndex = 1;
			//
			// labelAlarmDisarmTime
			//
			this.labelAlarmDisarmTime.BackColor = MainApp.TitleColor;
			this.labelAlarmDisarmTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelAlarmDisarmTime.ForeColor = System.Drawing.Color.White;
			this.labelAlarmDisarmTime.Location = new System.Drawing.Point(0, 0);
			this.labelAlarmDisarmTime.Name = "labelAlarmDisarmTime";
			this.labelAlarmDisarmTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelAlarmDisarmTime.Size = new System.Drawing.Size(280, 32);
			this.labelAlarmDisarmTime.TabIndex = 0;
			this.labelAlarmDisarmTime.Text = "アラームマスク期間";
			this.labelAlarmDisarmTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// PageRecEveCommon
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelBuzzer);
			this.Controls.Add(this.panelAlarmTime);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.Name = "PageRecEveCommon";
			this.Load += new System.EventHandler(this.PageRecEveCommon_Load);
			this.panelBuzzer.ResumeLayout(false);
			this.panelAlarmTime.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
