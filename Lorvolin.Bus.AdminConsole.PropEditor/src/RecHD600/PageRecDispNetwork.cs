/*
 * Edits the network display's sequence method through one combo, and opens two modal dialogs for
 * the 1-screen and 4-screen live sequences. The constructor builds the controls and replaces their
 * designer texts with words from MainApp.WordCtrl. The Load handler then fills the combo and
 * selects its default by the DispNetMethodSequence key. SaveProperties writes the combo's internal
 * value back to MainApp.PropRec under that same key. Each dialog is created fresh on each click
 * and shown modally, and this page reads nothing back from either one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// サーバ・ネットワーク設定 - ディスプレイ表示設定(録画)
	/// </summary>
	public class PageRecDispNetwork : CommonPageSetup
	{
		#region メンバ変数

		/// <summary>
		/// シーケンス表示設定(ミラーリング、1画、4画)
		/// </summary>
		protected SequenceSetInfo1seq[] m_1seqSetting = null;

		/// <summary>
		/// シーケンス表示設定(4画)
		/// </summary>
		protected SequenceSetInfo4seq[] m_4seqSetting = null;

		/// <summary>
		/// LinkLabelをまとめた配列
		///     (※ 要素数は「シーケンスを行うページ数」)
		/// </summary>
		protected LinkLabel[] m_pageLinks1seq = null;

		/// <summary>
		/// 表示しているページ数
		/// </summary>
		protected int m_Page = 0;

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose has nothing to
		/// release through it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The top row sits at y 20, and panel1 and panel2 follow 34 pixels apart at y 54 and y 88.
		/// </summary>
		private System.Windows.Forms.Panel panelSequenceMethod;
		private System.Windows.Forms.Label labelSequenceMethod;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboSequenceMethod;
		/// <summary>
		/// Placed in panel1 next to label1ScreenLiveSequence. The 4-screen button sits in panel2,
		/// one row lower, at y 5 instead of y 4.
		/// </summary>
		private System.Windows.Forms.Button btn1ScreenLiveSequence;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1ScreenLiveSequence;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label4ScreenLiveSequence;
		private System.Windows.Forms.Button btn4ScreenLiveSequence;

		#endregion メンバ変数


		#region ターゲットバージョンを考慮したメソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PageRecDispNetwork()
		{
			// Must precede the text assignments below, which dereference controls created here.
			InitializeComponent();

			// Labels get their shown text from WordIds lookups, so the designer texts set in
			// InitializeComponent last only until these lines run.
			labelSequenceMethod.Text = MainApp.WordCtrl.GetWord((int)WordIds.SequenceMethod);
			label1ScreenLiveSequence.Text = MainApp.WordCtrl.GetWord((int)WordIds.Label1ScreenLiveSequence);
			label4ScreenLiveSequence.Text = MainApp.WordCtrl.GetWord((int)WordIds.Label4ScreenLiveSequence);

			btn1ScreenLiveSequence.Text = MainApp.WordCtrl.GetWord((int)WordIds.Button1ScreenLiveSequence);
			btn4ScreenLiveSequence.Text = MainApp.WordCtrl.GetWord((int)WordIds.Button4ScreenLiveSequence);
		}

		/// <summary>
		/// ロード処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageRecDispNetwork_Load(object sender, EventArgs e)
		{
			// シーケンス方式
			CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispNetMethodSequence, comboSequenceMethod);
			// Key 182 must be the same here and in SaveProperties, or the saved value belongs to
			// another setting.
			CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispNetMethodSequence, comboSequenceMethod);
		}

		/// <summary>
		/// 編集内容を保持する
		/// </summary>
		/// <returns></returns>
		public override bool SaveProperties()
		{
			// Written on every save; the two live-sequence dialogs are not saved through this
			// method.
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispNetMethodSequence, comboSequenceMethod.GetInternalVal());

			// Always returns true; no validation happens here.
			return true;
		}

		#endregion


		#region 個別メソッド

		/// <summary>
		/// One layout is 8 rows by 2 columns, i.e. 16 entries per page, over 16 pages.
		/// </summary>
		protected enum NumDefines1seq
		{
			/// <summary>
			/// Worked total: 8 rows times 2 columns is 16 entries per page, and 16 pages give 256
			/// entries in all.
			/// </summary>
			Dummy = 0,

			/// <summary>
			/// 行数
			/// </summary>
			RowNum = 8,

			/// <summary>
			/// 列数
			/// </summary>
			ColumnNum = 2,

			/// <summary>
			/// シーケンスを行うページ数
			/// </summary>
			NumOfPage = 16
		};
		/// <summary>
		/// One layout is 4 rows by 4 columns, i.e. 16 entries per page, over 16 pages.
		/// </summary>
		protected enum NumDefines4seq
		{
			/// <summary>
			/// Same totals as the 1-screen layout in a different shape: 4 times 4 is 16 per page,
			/// and 16 pages give 256 entries.
			/// </summary>
			Dummy = 0,

			/// <summary>
			/// 行数
			/// </summary>
			RowNum = 4,

			/// <summary>
			/// 列数
			/// </summary>
			ColumnNum = 4,

			/// <summary>
			/// シーケンスを行うページ数
			/// </summary>
			NumOfPage = 16
		};


		/// <summary>
		/// ［１画ライブシーケンス］設定のクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn1ScreenLiveSequence_Click(object sender, EventArgs e)
		{
			// Opened modally; this page keeps no reference to the form or its result.
			DispNetLiveSeqScrn1Form form = new DispNetLiveSeqScrn1Form();
			// The DialogResult is discarded, so OK and Cancel both lead back to this page the same
			// way.
			form.ShowDialog();
		}

		/// <summary>
		/// ［４画ライブシーケンス］設定のクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn4ScreenLiveSequence_Click(object sender, EventArgs e)
		{
			// Opened modally like the 1-screen dialog; nothing from it is read back here.
			DispNetLiveSeqScrn4Form form = new DispNetLiveSeqScrn4Form();
			// A new form is built on each click, so no form instance is reused between openings
			// from this page.
			form.ShowDialog();
		}

		#endregion


		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Because components stays null here, only the base call below does any disposal.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Called whether or not disposing is true.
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
			this.labelSequenceMethod = new System.Windows.Forms.Label();
			this.comboSequenceMethod = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.btn1ScreenLiveSequence = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1ScreenLiveSequence = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label4ScreenLiveSequence = new System.Windows.Forms.Label();
			this.btn4ScreenLiveSequence = new System.Windows.Forms.Button();
			this.panelSequenceMethod.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSequenceMethod
			// 
			this.panelSequenceMethod.BackColor = MainApp.SettingColor;
			this.panelSequenceMethod.Controls.Add(this.labelSequenceMethod);
			this.panelSequenceMethod.Controls.Add(this.comboSequenceMethod);
			this.panelSequenceMethod.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelSequenceMethod.Location = new System.Drawing.Point(18, 20);
			this.panelSequenceMethod.Name = "panelSequenceMethod";
			this.panelSequenceMethod.Size = new System.Drawing.Size(675, 32);
			this.panelSequenceMethod.TabIndex = 0;
			// 
			// labelSequenceMethod
			// 
			this.labelSequenceMethod.BackColor = MainApp.TitleColor;
			this.labelSequenceMethod.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelSequenceMethod.ForeColor = System.Drawing.Color.White;
			this.labelSequenceMethod.Location = new System.Drawing.Point(0, 0);
			this.labelSequenceMethod.Name = "labelSequenceMethod";
			this.labelSequenceMethod.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelSequenceMethod.Size = new System.Drawing.Size(280, 32);
			this.labelSequenceMethod.TabIndex = 0;
			this.labelSequenceMethod.Text = "シーケンス方式";
			this.labelSequenceMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboSequenceMethod
			// 
			this.comboSequenceMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSequenceMethod.FormattingEnabled = true;
			this.comboSequenceMethod.Location = new System.Drawing.Point(290, 6);
			this.comboSequenceMethod.Name = "comboSequenceMethod";
			this.comboSequenceMethod.Size = new System.Drawing.Size(114, 21);
			this.comboSequenceMethod.TabIndex = 1;
			// 
			// btn1ScreenLiveSequence
			// 
			this.btn1ScreenLiveSequence.BackColor = System.Drawing.SystemColors.Control;
			this.btn1ScreenLiveSequence.Location = new System.Drawing.Point(290, 4);
			this.btn1ScreenLiveSequence.Name = "btn1ScreenLiveSequence";
			this.btn1ScreenLiveSequence.Size = new System.Drawing.Size(75, 23);
			this.btn1ScreenLiveSequence.TabIndex = 1;
			this.btn1ScreenLiveSequence.Text = "設定へ";
			this.btn1ScreenLiveSequence.UseVisualStyleBackColor = true;
			this.btn1ScreenLiveSequence.Click += new System.EventHandler(this.btn1ScreenLiveSequence_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = MainApp.SettingColor;
			this.panel1.Controls.Add(this.label1ScreenLiveSequence);
			this.panel1.Controls.Add(this.btn1ScreenLiveSequence);
			this.panel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panel1.Location = new System.Drawing.Point(18, 54);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(675, 32);
			this.panel1.TabIndex = 1;
			// 
			// label1ScreenLiveSequence
			// 
			this.label1ScreenLiveSequence.BackColor = MainApp.TitleColor;
			this.label1ScreenLiveSequence.Dock = System.Windows.Forms.DockStyle.Left;
			this.label1ScreenLiveSequence.ForeColor = System.Drawing.Color.White;
			this.label1ScreenLiveSequence.Location = new System.Drawing.Point(0, 0);
			this.label1ScreenLiveSequence.Name = "label1ScreenLiveSequence";
			this.label1ScreenLiveSequence.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label1ScreenLiveSequence.Size = new System.Drawing.Size(280, 32);
			this.label1ScreenLiveSequence.TabIndex = 0;
			this.label1ScreenLiveSequence.Text = "1画ライブシーケンス";
			this.label1ScreenLiveSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.BackColor = MainApp.SettingColor;
			this.panel2.Controls.Add(this.label4ScreenLiveSequence);
			this.panel2.Controls.Add(this.btn4ScreenLiveSequence);
			this.panel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panel2.Location = new System.Drawing.Point(18, 88);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(675, 32);
			this.panel2.TabIndex = 2;
			// 
			// label4ScreenLiveSequence
			// 
			this.label4ScreenLiveSequence.BackColor = MainApp.TitleColor;
			this.label4ScreenLiveSequence.Dock = System.Windows.Forms.DockStyle.Left;
			this.label4ScreenLiveSequence.ForeColor = System.Drawing.Color.White;
			this.label4ScreenLiveSequence.Location = new System.Drawing.Point(0, 0);
			this.label4ScreenLiveSequence.Name = "label4ScreenLiveSequence";
			this.label4ScreenLiveSequence.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label4ScreenLiveSequence.Size = new System.Drawing.Size(280, 32);
			this.label4ScreenLiveSequence.TabIndex = 0;
			this.label4ScreenLiveSequence.Text = "4画ライブシーケンス";
			this.label4ScreenLiveSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btn4ScreenLiveSequence
			// 
			this.btn4ScreenLiveSequence.BackColor = System.Drawing.SystemColors.Control;
			this.btn4ScreenLiveSequence.Location = new System.Drawing.Point(290, 5);
			this.btn4ScreenLiveSequence.Name = "btn4ScreenLiveSequence";
			this.btn4ScreenLiveSequence.Size = new System.Drawing.Size(75, 23);
			this.btn4ScreenLiveSequence.TabIndex = 1;
			this.btn4ScreenLiveSequence.Text = "設定へ";
			this.btn4ScreenLiveSequence.UseVisualStyleBackColor = true;
			this.btn4ScreenLiveSequence.Click += new System.EventHandler(this.btn4ScreenLiveSequence_Click);
			// 
			// PageRecDispNetwork
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelSequenceMethod);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.Name = "PageRecDispNetwork";
			this.Load += new System.EventHandler(this.PageRecDispNetwork_Load);
			this.panelSequenceMethod.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Both button entries share the value 3000009, so they resolve to the same word; enum
		/// members with equal values are the same value in C#.
		/// </summary>
		protected enum WordIds
		{
			/// <summary>
			/// Of these entries, the constructor reads only SequenceMethod, the two Label entries
			/// and the two Button entries.
			/// </summary>
			Dummy = 0,
			SequenceMethod = 2254600,
			SpotLiveSequence = 2253002,
			FourScreensLiveSequence = 2253007,
			SpotStep = 2253003,
			Screen = 2253004,
			Preset = 2253005,
			SpotInterval = 2253006,
			FourStep = 2253008,
			FourInterval = 2253010,
			FourStepNo = 2253011,
			Label1ScreenLiveSequence = 2254601,
			Label4ScreenLiveSequence = 2254602,
			Button1ScreenLiveSequence = 3000009,
			Button4ScreenLiveSequence = 3000009
		}
	}
}
