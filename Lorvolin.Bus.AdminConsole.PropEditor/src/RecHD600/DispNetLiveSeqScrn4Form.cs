/*
 * A modal settings dialog for a live sequence that shows one row per step, each with a screen
 * choice and a dwell-time choice, and writes the choices back to the shared recorder properties.
 * The constructor sets the localized texts and hides the designer's template row. The Load handler
 * reads the step count from MainApp.PropRec, clones the template once per step, and keeps each
 * row's two combos in m_controls. On save, SaveProperties walks those combos with the same count
 * and writes each value to the same property item and index it was loaded from, so Load must run
 * before any save.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// 自動ライブシーケンスの設定3 (HD700)
	/// </summary>
	public class DispNetLiveSeqScrn4Form : CommonForm
	{
		/// <summary>
		/// Each value is a word-table ID. The constructor casts it to int and passes it to
		/// MainApp.WordCtrl.GetWord, which replaces the designer's literal texts at run time.
		/// </summary>
		protected enum WordIds
		{
			Dummy           = 000,	//!<ダミー
			Title			= 2254330,	//!<自動ライブシーケンスの設定3
			LabelStep		= 2253003,	//!<ステップ
			LabelScreen		= 2253004,	//!<画面
			LabelPreset		= 2253005,	//!<プリセット
			LabelDwellTime	= 2253010,	//!<間隔
			ButtonSave		= 3000003,	//!<設定保存
			lblBtnCancel	= 110200041	//!<キャンセル
		}

		/// <summary>
		/// Stays null until the Load handler runs and is read only by SaveProperties, which indexes
		/// it from 0 to m_stepCount - 1.
		/// </summary>
		private DispMonLiveControls[] m_controls;
		/// <summary>
		/// Set once in the constructor and returned by PropRec. No shown code changes it
		/// afterwards.
		/// </summary>
		private RecProperties m_recorderProperty;
		/// <summary>
		/// Reset to 0 and then filled through the ref argument of GetArrayLength. It is the bound
		/// for both the row-building loop and the save loop.
		/// </summary>
		private int m_stepCount;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelLiveSequence;
		/// <summary>
		/// A hidden template row. It is never shown itself, only cloned, and each clone is placed
		/// inside panelLiveSequence.
		/// </summary>
		private System.Windows.Forms.Panel panelStepList;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelStepNo;
		/// <summary>
		/// Template combo. It is filled with items once, and each row gets a clone of it. The same
		/// holds for comboDwellTime.
		/// </summary>
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboScreen;
		private System.Windows.Forms.Panel panelTitle;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelScreen;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelStep;
		/// <summary>
		/// The designer gives this button DialogResult.Cancel and no click handler, so closing with
		/// it writes nothing to MainApp.PropRec.
		/// </summary>
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Panel panelScreen;
		private System.Windows.Forms.Panel panelDwellTime;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDwellTime;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelDwellTime;


		/// <summary>
		/// Property Recorder. アクセッサ。
		/// </summary>
		public RecProperties PropRec
		{
			// Returns the constructor's copy, not the live MainApp.PropRec that the save path
			// updates.
			get
			{
				return m_recorderProperty;
			}
		}


		/// <summary>
		/// DispNetLiveSeqScrn4Form のコンストラクタです。
		/// </summary>
		public DispNetLiveSeqScrn4Form()
		{
			// Must run first, because the labels and buttons given texts below are created inside
			// it.
			InitializeComponent();
			
			//文字の設定
			this.Text = MainApp.WordCtrl.GetWord((int)WordIds.Title);
			this.labelStep.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelStep);
			this.labelScreen.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelScreen);
			this.labelDwellTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelDwellTime);
			this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSave);
			this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);

			//定型のステップリストは非表示にしておく
			panelStepList.Visible = false;

			//PropRecはMainAppの変数のコピー
			m_recorderProperty = MainApp.PropRec.Copy();
		}


		/// <summary>
		/// DispNetLiveSeqScrn4Form のWM_CREATEハンドラです。
		/// フォームを表示する直前に呼ばれます。
		/// </summary>
		private void DispNetLiveSeqScrn4Form_Load(object sender, EventArgs e)
		{
			//コントロールを複数設置するよー

			// ステップの数だけステップセットを追加する
			m_stepCount = 0;
			int stepCount;
			// GetArrayLength returns a status code and writes the step count through the ref
			// argument. Any nonzero status throws before any rows are built, so m_controls is
			// never created in that case.
			if ( ( stepCount = MainApp.PropRec.GetArrayLength( RecProperty.PropertyItems.DispNetLiveCont, ref m_stepCount ) ) != 0 )
			{
				// The status code returned by GetArrayLength is not passed on, since the exception
				// always carries -1.
				throw new AdminConsoleException( -1 );
			}

			// There is one entry per step. SaveProperties walks this array with the same counter,
			// so its length must equal m_stepCount.
			m_controls = new DispMonLiveControls[ m_stepCount ];

			// コンボボックスにアイテムを追加する
			AddComboBoxItems(RecProperty.PropertyItems.DispNetLiveCont, this.comboScreen);
			// Both template combos are filled once here, before the loop that clones them, not
			// once per row.
			AddComboBoxItems(RecProperty.PropertyItems.DispNetLiveStayTime, this.comboDwellTime);
			// With a step count of 0 the loop body never runs, so the dialog shows only the title
			// row and saving writes nothing.
			for ( int stepCounter = 0; stepCounter < m_stepCount; stepCounter++ )
			{
				/* パネルクローン */
				Panel stepList = ClonePanel( this.panelStepList );
				// Rows are spaced by the template height plus 1 pixel. With Y 36 and height 29,
				// rows start at 36, 66, 96 and so on.
				stepList.Location = new System.Drawing.Point( panelStepList.Location.X, ( ( panelStepList.Height * stepCounter ) + panelStepList.Location.Y + stepCounter ) );
				
				/* ラベルクローン */
				LabelExt stepNo = this.labelStepNo.Clone();
				// Step numbers are shown one-based, while the property index below stays
				// zero-based.
				stepNo.Text = ( stepCounter + 1 ).ToString();
				
				/* パネルクローン */
				Panel panelScreen = ClonePanel( this.panelScreen );
				/* コンボボックスクローン */
				ComboBoxExt screenNo = this.comboScreen.Clone();
				// The Tag keeps the zero-based step index of this row.
				screenNo.Tag = stepCounter;
				panelScreen.Controls.Add( screenNo );

				/* パネルクローン */
				Panel panelDwellTime = ClonePanel( this.panelDwellTime );
				/* コンボボックスクローン */
				ComboBoxExt dwellTime = this.comboDwellTime.Clone();
				panelDwellTime.Controls.Add( dwellTime );
				
				stepList.Controls.Add( stepNo );
				stepList.Controls.Add( panelScreen );
				stepList.Controls.Add( panelDwellTime );

				// Each row becomes visible only once it is added here, because its template parent
				// stays hidden.
				panelLiveSequence.Controls.Add( stepList );
				// The preset slot is null because this dialog has no preset column. Only the
				// screen and dwell-time combos are read back.
				m_controls[ stepCounter ] = new DispMonLiveControls( screenNo, null, dwellTime );
				// Each default is read from the same item and index that SaveProperties writes.
				// This keeps the load and save positions aligned per step.
				SetComboBoxDefaultIndex( RecProperty.PropertyItems.DispNetLiveCont, stepCounter, screenNo );
				// Dwell time uses the same zero-based stepCounter as the screen combo, so both
				// columns of a row read from the same index.
				SetComboBoxDefaultIndex( RecProperty.PropertyItems.DispNetLiveStayTime, stepCounter, dwellTime );
			}
		}


		/// <summary>
		/// プロパティを設定する
		/// </summary>
		private void SaveProperties()
		{
			// Row i writes index i of both items. This mirrors the SetComboBoxDefaultIndex calls
			// in the Load handler.
			for ( int stepCounter = 0; stepCounter < m_stepCount; stepCounter++ )
			{
				//画面
				MainApp.PropRec.SetValue( RecProperty.PropertyItems.DispNetLiveCont, stepCounter, m_controls[ stepCounter ].ComboScreen.GetInternalVal() );
				//間隔
				MainApp.PropRec.SetValue( RecProperty.PropertyItems.DispNetLiveStayTime, stepCounter, m_controls[ stepCounter ].ComboDwellTime.GetInternalVal() );
			}
		}


		/// <summary>
		/// 設定保存のクリックハンドラです。
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// 実装者へ
			// あまり意味はないですが一応DialogReusltをクリアしておきます
			DialogResult = DialogResult.None;
			// Values go straight into MainApp.PropRec, not into the m_recorderProperty copy made
			// in the constructor.
			SaveProperties();
			// This is set again after saving because it was cleared above. The designer also gives
			// btnSave DialogResult.OK.
			DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// 使用リソースのクリア
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only components is released here. The form's child controls are handled by
			// base.Dispose.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region UI生成コード
		/// <summary>
		/// コンストラクタの処理。UIの生成・初期化等
		/// </summary>
		private void InitializeComponent()
		{
			this.panelLiveSequence = new System.Windows.Forms.Panel();
			this.panelStepList = new System.Windows.Forms.Panel();

			this.panelDwellTime = new System.Windows.Forms.Panel();
			this.comboDwellTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();

			this.panelScreen = new System.Windows.Forms.Panel();
			this.comboScreen = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();

			this.labelStepNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();

			this.panelTitle = new System.Windows.Forms.Panel();
			this.labelDwellTime = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.labelScreen = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.labelStep = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();

			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			
			this.panelLiveSequence.SuspendLayout();
			this.panelStepList.SuspendLayout();
			this.panelDwellTime.SuspendLayout();
			this.panelScreen.SuspendLayout();
			this.panelTitle.SuspendLayout();
			this.SuspendLayout();
			
			// 
			// panelLiveSequence
			// 
			this.panelLiveSequence.BackColor = MainApp.SettingColor;
			this.panelLiveSequence.Controls.Add(this.panelStepList);
			this.panelLiveSequence.Controls.Add(this.panelTitle);
			this.panelLiveSequence.Location = new System.Drawing.Point(18, 20);
			this.panelLiveSequence.Name = "panelLiveSequence";
			this.panelLiveSequence.Size = new System.Drawing.Size(414, 517);
			this.panelLiveSequence.TabIndex = 0;
			// 
			// panelStepList
			// 
			this.panelStepList.BackColor = MainApp.SettingColor;
			this.panelStepList.Controls.Add(this.panelDwellTime);
			this.panelStepList.Controls.Add(this.panelScreen);
			this.panelStepList.Controls.Add(this.labelStepNo);
			this.panelStepList.Location = new System.Drawing.Point(2, 36);
			this.panelStepList.Name = "panelStepList";
			this.panelStepList.Size = new System.Drawing.Size(547, 29);
			this.panelStepList.TabIndex = 1;
			// 
			// panelDwellTime
			// 
			this.panelDwellTime.BackColor = MainApp.SettingColor;
			this.panelDwellTime.Controls.Add(this.comboDwellTime);
			this.panelDwellTime.Location = new System.Drawing.Point(271, 1);
			this.panelDwellTime.Name = "panelDwellTime";
			this.panelDwellTime.Size = new System.Drawing.Size(138, 29);
			this.panelDwellTime.TabIndex = 2;
			// 
			// comboDwellTime
			// 
			this.comboDwellTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDwellTime.FormattingEnabled = true;
			this.comboDwellTime.Location = new System.Drawing.Point(30, 4);
			this.comboDwellTime.Name = "comboDwellTime";
			this.comboDwellTime.Size = new System.Drawing.Size(76, 21);
			this.comboDwellTime.TabIndex = 0;
			// 
			// panelScreen
			// 
			this.panelScreen.BackColor = MainApp.SettingColor;
			this.panelScreen.Controls.Add(this.comboScreen);
			this.panelScreen.Location = new System.Drawing.Point(131, 1);
			this.panelScreen.Name = "panelScreen";
			this.panelScreen.Size = new System.Drawing.Size(138, 29);
			this.panelScreen.TabIndex = 1;
			// 
			// comboScreen
			// 
			this.comboScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboScreen.FormattingEnabled = true;
			this.comboScreen.Location = new System.Drawing.Point(11, 4);
			this.comboScreen.Name = "comboScreen";
			this.comboScreen.Size = new System.Drawing.Size(117, 21);
			this.comboScreen.TabIndex = 0;
			// 
			// labelStepNo
			// 
			this.labelStepNo.BackColor = MainApp.TitleColor;
			this.labelStepNo.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelStepNo.ForeColor = System.Drawing.Color.White;
			this.labelStepNo.Location = new System.Drawing.Point(0, 0);
			this.labelStepNo.Name = "labelStepNo";
			this.labelStepNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelStepNo.Size = new System.Drawing.Size(129, 29);
			this.labelStepNo.TabIndex = 0;
			this.labelStepNo.Text = "1";
			this.labelStepNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelTitle
			// 
			this.panelTitle.BackColor = MainApp.SettingColor;
			this.panelTitle.Controls.Add(this.labelDwellTime);
			this.panelTitle.Controls.Add(this.labelScreen);
			this.panelTitle.Controls.Add(this.labelStep);
			this.panelTitle.Location = new System.Drawing.Point(2, 1);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(546, 34);
			this.panelTitle.TabIndex = 0;
			// 
			// labelDwellTime
			// 
			this.labelDwellTime.BackColor = MainApp.TitleColor;
			this.labelDwellTime.ForeColor = System.Drawing.Color.White;
			this.labelDwellTime.Location = new System.Drawing.Point(271, 0);
			this.labelDwellTime.Name = "labelDwellTime";
			this.labelDwellTime.Size = new System.Drawing.Size(138, 34);
			this.labelDwellTime.TabIndex = 2;
			this.labelDwellTime.Text = "間隔";
			this.labelDwellTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelScreen
			// 
			this.labelScreen.BackColor = MainApp.TitleColor;
			this.labelScreen.ForeColor = System.Drawing.Color.White;
			this.labelScreen.Location = new System.Drawing.Point(132, 0);
			this.labelScreen.Name = "labelScreen";
			this.labelScreen.Size = new System.Drawing.Size(138, 34);
			this.labelScreen.TabIndex = 1;
			this.labelScreen.Text = "画面";
			this.labelScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelStep
			// 
			this.labelStep.AutoEllipsis = true;
			this.labelStep.BackColor = MainApp.TitleColor;
			this.labelStep.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelStep.ForeColor = System.Drawing.Color.White;
			this.labelStep.Location = new System.Drawing.Point(0, 0);
			this.labelStep.Name = "labelStep";
			this.labelStep.Size = new System.Drawing.Size(131, 34);
			this.labelStep.TabIndex = 0;
			this.labelStep.Text = "ステップ";
			this.labelStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(345, 552);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(87, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point(250, 552);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(87, 25);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "設定保存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// DispNetLiveSeqScrn4Form
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = MainApp.BaseColor;
			this.ClientSize = new System.Drawing.Size(448, 589);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.panelLiveSequence);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DispNetLiveSeqScrn4Form";
			this.Load += new System.EventHandler(this.DispNetLiveSeqScrn4Form_Load);
			this.panelLiveSequence.ResumeLayout(false);
			this.panelStepList.ResumeLayout(false);
			this.panelDwellTime.ResumeLayout(false);
			this.panelScreen.ResumeLayout(false);
			this.panelTitle.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
