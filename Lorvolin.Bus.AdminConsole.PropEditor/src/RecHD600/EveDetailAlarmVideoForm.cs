/*
 * Edits the copied recorder settings for one video-loss input at a time: two monitor action values
 * and a table of rows, each holding a recording camera and a preset. The constructor sets the
 * translated captions and takes a working copy of MainApp.PropRec. Load reads the row count, fills
 * the combo boxes, clones a hidden template row once per entry and loads the stored values.
 * Picking another input in comboVideoloss checks and writes the rows on screen under the old
 * number, then reloads every control for the new one. Save checks all rows, writes them and closes
 * with OK, leaving the edited copy in PropRec for the caller.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600 {
	public class EveDetailAlarmVideoForm : CommonForm {
		

		/// <summary>
		/// Max equals the number of monitors.
		/// </summary>
		private enum Monitor {
			No1,
			No2,
			Max
		}

		/// <summary>
		/// Each value is a key passed to MainApp.WordCtrl.GetWord in the constructor to get a
		/// caption.
		/// </summary>
		protected enum WordIds {
			Dummy,
			Title = 2232053,
			LabelMonitorAction1 = 2231007,
			LabelMonitorAction2 = 2231008,
			LabelVideoloss = 3202038,
			LabelCamera = 2232005,
			LabelRecCam = 2235003,
			LabelPreset = 2232003,
			LabelOutputTrm = 2232004,
			LabelOperationMode = 2232050,
			LabelTrmNo = 2100014,
			ButtonSave = 3000003,
			lblBtnCancel = 110200041
		}

		/// <summary>
		/// Index of the input shown on screen; it is the first index for every AlarmInfo GetValue
		/// and SetValue call in this form.
		/// </summary>
		private int m_videoLossNo = 0;
		/// <summary>
		/// One entry per cloned row; an entry's position is the row index used with AlarmInfoRecCam
		/// and AlarmInfoPresetNo.
		/// </summary>
		private AlarmInfoVideolossHD600[] m_controls;
		private RecProperties m_recorderProperty;
		/// <summary>
		/// Set by GetArrayLength in Load and used both as the number of choices in comboVideoloss
		/// and as the number of rows, so a count of 4 gives inputs 1 to 4 and four rows for each.
		/// </summary>
		private int m_alarmCount = 0;
		private IContainer components;
		private LabelExt labelVideoloss;
		private Panel panelTrmAlarmTbl;
		private Panel panelCmdAlarmLst;
		private TextBoxExt txtPreset;
		private LabelExt labelTrmNo;
		private ComboBoxExt comboRecCam;
		private Panel panelTitle;
		private LabelExt labelPreset;
		private LabelExt labelRecCam;
		private LabelExt labelCamera;
		private Panel panel1;
		private ComboBoxExt comboVideoloss;
		private Panel panel2;
		private Panel panel3;
		private LabelExt labelMonitor2Action;
		private ComboBoxExt comboMonitor2Action;
		private LabelExt labelMonitor1Action;
		private ComboBoxExt comboMonitor1Action;
		private Button btnCancel;
		private Button btnSave;
		private Panel panelPreset;
		private Panel panelRecCam;
		/// <summary>
		/// The setter only stores the number; it does not reload the controls, which happens only
		/// in comboVideoloss_SelectedIndexChanged.
		/// </summary>
		public int VideolossNo { get { return this.m_videoLossNo; } set { this.m_videoLossNo = value; } }

		public RecProperties PropRec { get { return this.m_recorderProperty; } }

		/// <summary>
		/// VideolossNo is the zero-based input shown first; Load selects it in comboVideoloss after
		/// the rows are built.
		/// </summary>
		public EveDetailAlarmVideoForm( int VideolossNo ) {
			this.InitializeComponent();
			this.m_videoLossNo = VideolossNo;
			this.Text = MainApp.WordCtrl.GetWord( (int)WordIds.Title );
			this.labelMonitor1Action.Text = MainApp.WordCtrl.GetWord( (int)WordIds.LabelMonitorAction1 );
			this.labelMonitor2Action.Text = MainApp.WordCtrl.GetWord( (int)WordIds.LabelMonitorAction2 );
			this.labelVideoloss.Text = MainApp.WordCtrl.GetWord( (int)WordIds.LabelVideoloss );
			this.labelCamera.Text = MainApp.WordCtrl.GetWord( (int)WordIds.LabelCamera );
			this.labelRecCam.Text = MainApp.WordCtrl.GetWord( (int)WordIds.LabelRecCam );
			this.labelPreset.Text = MainApp.WordCtrl.GetWord( (int)WordIds.LabelPreset );
			this.labelTrmNo.Text = MainApp.WordCtrl.GetWord( (int)WordIds.LabelTrmNo );
			this.btnSave.Text = MainApp.WordCtrl.GetWord( (int)WordIds.ButtonSave );
			this.btnCancel.Text = MainApp.WordCtrl.GetWord( (int)WordIds.lblBtnCancel );
			// The template row is hidden and serves only as the source for the cloned rows.
			this.panelCmdAlarmLst.Visible = false;
			// Edits go to a copy of the global recorder settings, so Cancel leaves MainApp.PropRec
			// unchanged. The caller reads the result back through PropRec after OK.
			this.m_recorderProperty = MainApp.PropRec.Copy();
		}

		private void EveDetailAlarmVideoForm_Load( object sender, EventArgs e ) {
			int code;
			this.m_alarmCount = 0;
			// The row count comes from the global settings, not from the copy. The loop further
			// down reads its values from the copy, so both must agree on the array length.
			code = MainApp.PropRec.GetArrayLength( RecData.AlarmInfoEachLoss, ref m_alarmCount );
			if(code != ErrorTable.NoError) {
				throw new AdminConsoleException( (int)ErrorTable.ProgramError );
			}

			// One row of controls per alarm entry. With a count of zero the table stays empty and
			// the save loop writes nothing.
			m_controls = new AlarmInfoVideolossHD600[m_alarmCount];
			CommonControl.SetTextProperty( RecData.AlarmInfoPresetNo, this.txtPreset );
			// モニター１連動
			int monitor;
			// The enum value doubles as the monitor's index in AlarmInfoMonitor.
			monitor = (int)Monitor.No1;	// Monitor1:0
			// The choices come from the AlarmInfoMonitor definition, and the selected entry is the
			// stored value at (VideolossNo, monitor) in the working copy.
			CommonForm.AddComboBoxItems( this.PropRec, RecData.AlarmInfoMonitor, this.comboMonitor1Action );
			CommonForm.SetComboBoxDefaultIndex( this.PropRec, RecData.AlarmInfoMonitor, this.VideolossNo, monitor, this.comboMonitor1Action );
			// モニター２連動
			monitor = (int)Monitor.No2;	// Monitor2:1
			CommonForm.AddComboBoxItems( this.PropRec, RecData.AlarmInfoMonitor, this.comboMonitor2Action );
			CommonForm.SetComboBoxDefaultIndex( this.PropRec, RecData.AlarmInfoMonitor, this.VideolossNo, monitor, this.comboMonitor2Action );
			// カメラ
			CommonForm.AddComboBoxItems( this.PropRec, RecData.AlarmInfoRecCam, this.comboRecCam );

			for( int no = 0; no < this.m_alarmCount; no++ ) {
				// The internal value is the zero-based index and the shown text is one higher, so
				// no=0 appears as "1".
				this.comboVideoloss.Add( no, ( no + 1 ).ToString() );
				// panelCmdAlarmLstのクローン
				Panel cPanelCmdAlarmLst = this.ClonePanel( this.panelCmdAlarmLst );
				// Each clone sits one template height plus a 1-pixel gap below the one before.
				// With a template height of 29 at Y=36, row 2 lands at 36+30=66.
				cPanelCmdAlarmLst.Location = new Point( this.panelCmdAlarmLst.Location.X, ( no * ( this.panelCmdAlarmLst.Height + 1 ) ) + this.panelCmdAlarmLst.Location.Y );
				// カメラのnoラベルのクローン
				LabelExt cLabelNo = this.labelTrmNo.Clone();
				// The row label uses the same one-based numbering as the drop-down.
				cLabelNo.Text = ( no + 1 ).ToString();
				//録画カメラのクローン
				Panel cPanelRecCam = this.ClonePanel( this.panelRecCam );
				// comboRecCam already holds its choices here, because AddComboBoxItems filled it
				// before the loop.
				ComboBoxExt cComboRecCam = this.comboRecCam.Clone();
				cPanelRecCam.Controls.Add( cComboRecCam );
				// プリセットのクローン
				Panel cPanelPreset = this.ClonePanel( this.panelPreset );
				TextBoxExt cTxtPreset = this.txtPreset.Clone();
				cPanelPreset.Controls.Add( cTxtPreset );
				cPanelCmdAlarmLst.Controls.Add( cLabelNo );
				cPanelCmdAlarmLst.Controls.Add( cPanelRecCam );
				cPanelCmdAlarmLst.Controls.Add( cPanelPreset );
				// Rows go into panelTrmAlarmTbl, so their Location is relative to that panel and
				// not to the form.
				this.panelTrmAlarmTbl.Controls.Add( cPanelCmdAlarmLst );
				// 色々格納
				m_controls[no] = new AlarmInfoVideolossHD600( cPanelCmdAlarmLst, cLabelNo, cComboRecCam, cTxtPreset );
				// 値の設定
				int recCam = 0;
				// Values come from the working copy at (input, row), the same index pair
				// SaveProperties writes.
				this.PropRec.GetValue( RecData.AlarmInfoRecCam, this.VideolossNo, no, ref recCam );
				m_controls[no].ComboRecCam.SetInternalVal( recCam );
				string preset = null;
				this.PropRec.GetValue( RecData.AlarmInfoPresetNo, this.VideolossNo, no, ref preset );
				m_controls[no].TxtPreset.Text = preset;
			}
			// This runs after the rows are filled. Setting the value may raise
			// SelectedIndexChanged, which saves the on-screen rows back under the current input
			// number, so the rows must already hold the stored values.
			this.comboVideoloss.SetInternalVal( VideolossNo );
		}

		/// <summary>
		/// Returns true when every row passes, and also when there are no rows. A row whose camera
		/// is NoEntry but which has preset text is rejected before any range check; otherwise the
		/// camera is checked, then the preset together with that row's camera value.
		/// </summary>
		private bool CheckProperties() {
			int code = ErrorTable.NoError;
			try {
				// Checking stops at the first bad row. The error is then shown on that row's
				// control and nothing is saved.
				for( int i = 0; i < this.m_controls.Length; i++ ) {
					// 録画カメラ(No登録なし & プリセットあり)
					if(this.m_controls[i].ComboRecCam.GetInternalVal() == ValueTable.NoEntry
							&& !string.IsNullOrEmpty( m_controls[i].TxtPreset.Text )) {
						// The error is shown on the preset box, since the preset text is what
						// needs a camera.
						throw new AdminConsoleException( (int)ErrorTable.ProgramError, m_controls[i].TxtPreset );
					} else {
						// 録画カメラ
						code = this.PropRec.CheckValue( RecData.AlarmInfoRecCam, m_controls[i].ComboRecCam.GetInternalVal() );
						if(code != ErrorTable.NoError) {
							throw new AdminConsoleException( code, m_controls[i].ComboRecCam );
						}
						// プリセット
						code = this.PropRec.CheckValue( RecData.AlarmInfoPresetNo, m_controls[i].ComboRecCam.GetInternalVal(), m_controls[i].TxtPreset.Text );
						if(code != ErrorTable.NoError) {
							throw new AdminConsoleException( code, m_controls[i].TxtPreset );
						}
					}
				}
			} catch(AdminConsoleException ex) {
				CommonControl.Error( this, ex.ErrorControl, ex.ErrorCode );
				return false;
			}
			return true;
		}

		/// <summary>
		/// This writes the monitor actions and every row's camera and preset into the working copy
		/// under videolossIndex. It does not check the values.
		/// </summary>
		private void SaveProperties( int videolossIndex ) {
			// モニター連動動作1
			this.PropRec.SetValue( RecData.AlarmInfoMonitor, videolossIndex, (int)Monitor.No1, this.comboMonitor1Action.GetInternalVal() );
			// モニター連動動作2
			this.PropRec.SetValue( RecData.AlarmInfoMonitor, videolossIndex, (int)Monitor.No2, this.comboMonitor2Action.GetInternalVal() );

			for( int i = 0; i < this.m_controls.Length; i++ ) {
				// 録画カメラ
				this.PropRec.SetValue( RecData.AlarmInfoRecCam, videolossIndex, i, this.m_controls[i].ComboRecCam.GetInternalVal() );
				// プリセット
				this.PropRec.SetValue( RecData.AlarmInfoPresetNo, videolossIndex, i, this.m_controls[i].TxtPreset.Text );
			}
		}

		private void btnSave_Click( object sender, EventArgs e ) {
			// btnSave has DialogResult OK set in the designer. Resetting it to None here keeps the
			// dialog open when the check fails.
			this.DialogResult = DialogResult.None;

			if(!this.CheckProperties()) {
				return;
			}
			// Only the input on screen is written here; inputs the user left earlier were already
			// written by comboVideoloss_SelectedIndexChanged.
			this.SaveProperties( this.VideolossNo );
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// When the new selection equals VideolossNo, as when Load selects the starting input, the
		/// check is skipped and the rows are saved and reloaded under the same number.
		/// </summary>
		private void comboVideoloss_SelectedIndexChanged( object sender, EventArgs e ) {
			// The rows of the input the user leaves are checked first; on an error the selection
			// goes back to that input.
			if(this.comboVideoloss.GetInternalVal() != this.VideolossNo && !this.CheckProperties()) {
				// The handler is detached while the old selection is restored, so that
				// SetInternalVal cannot run this handler again and save or reload under the wrong
				// number.
				this.comboVideoloss.SelectedIndexChanged -= new System.EventHandler( this.comboVideoloss_SelectedIndexChanged );
				this.comboVideoloss.SetInternalVal( this.VideolossNo );
				this.comboVideoloss.SelectedIndexChanged += new System.EventHandler( this.comboVideoloss_SelectedIndexChanged );
				return;
			}
			// Store the rows on screen under the old input number before switching. Swapping the
			// order would write the previous input's values onto the newly chosen one.
			this.SaveProperties( this.VideolossNo );
			// From here on VideolossNo names the newly selected input, and the controls are
			// reloaded from the copy.
			this.VideolossNo = this.comboVideoloss.GetInternalVal();
			int code;
			int monitor = 0;
			// A failed read of a monitor value throws ProgramError instead of leaving the combo
			// box on the previous input's value.
			code = this.PropRec.GetValue( RecData.AlarmInfoMonitor, this.VideolossNo, (int)Monitor.No1, ref monitor );
			if(code != ErrorTable.NoError) {
				throw new AdminConsoleException( (int)ErrorTable.ProgramError );
			}
			this.comboMonitor1Action.SetInternalVal( monitor );
			// Reset so a second read that returns without writing cannot carry over the first
			// monitor's value.
			monitor = 0;
			code = this.PropRec.GetValue( RecData.AlarmInfoMonitor, this.VideolossNo, (int)Monitor.No2, ref monitor );
			if(code != ErrorTable.NoError) {
				throw new AdminConsoleException( (int)ErrorTable.ProgramError );
			}
			this.comboMonitor2Action.SetInternalVal( monitor );

			// The row controls are reused and only their values change, so the row count must stay
			// the same for every input.
			for( int no = 0; no < this.m_alarmCount; no++ ) {
				// 録画カメラ
				int recCam = 0;
				// The row controls keep their positions and only get the new input's values from
				// the copy.
				this.PropRec.GetValue( RecData.AlarmInfoRecCam, this.VideolossNo, no, ref recCam );
				m_controls[no].ComboRecCam.SetInternalVal( recCam );
				//プリセット
				string preset = null;
				this.PropRec.GetValue( RecData.AlarmInfoPresetNo, this.VideolossNo, no, ref preset );
				m_controls[no].TxtPreset.Text = preset;
			}
		}

		/// <summary>
		/// Disposes the designer container when disposing; the cloned row controls are children of
		/// panelTrmAlarmTbl and are not held by components.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelVideoloss = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.comboVideoloss = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.panelTrmAlarmTbl = new System.Windows.Forms.Panel();
			this.panelCmdAlarmLst = new System.Windows.Forms.Panel();
			this.panelPreset = new System.Windows.Forms.Panel();
			this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.panelRecCam = new System.Windows.Forms.Panel();
			this.comboRecCam = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelTrmNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.labelRecCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.labelCamera = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelMonitor1Action = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.comboMonitor1Action = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelMonitor2Action = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.comboMonitor2Action = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panelTrmAlarmTbl.SuspendLayout();
			this.panelCmdAlarmLst.SuspendLayout();
			this.panelPreset.SuspendLayout();
			this.panelRecCam.SuspendLayout();
			this.panelTitle.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = MainApp.SettingColor;
			this.panel1.Controls.Add( this.labelVideoloss );
			this.panel1.Controls.Add( this.comboVideoloss );
			this.panel1.Location = new System.Drawing.Point( 18, 14 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 398, 32 );
			this.panel1.TabIndex = 0;
			// 
			// labelVideoloss
			// 
			this.labelVideoloss.BackColor = MainApp.TitleColor;
			this.labelVideoloss.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelVideoloss.ForeColor = System.Drawing.Color.White;
			this.labelVideoloss.Location = new System.Drawing.Point( 0, 0 );
			this.labelVideoloss.Name = "labelVideoloss";
			this.labelVideoloss.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
			this.labelVideoloss.Size = new System.Drawing.Size( 208, 32 );
			this.labelVideoloss.TabIndex = 0;
			this.labelVideoloss.Text = "ビデオロス";
			this.labelVideoloss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboVideoloss
			// 
			this.comboVideoloss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboVideoloss.FormattingEnabled = true;
			this.comboVideoloss.Location = new System.Drawing.Point( 221, 5 );
			this.comboVideoloss.Name = "comboVideoloss";
			this.comboVideoloss.Size = new System.Drawing.Size( 162, 21 );
			this.comboVideoloss.TabIndex = 1;
			this.comboVideoloss.SelectedIndexChanged += new System.EventHandler( this.comboVideoloss_SelectedIndexChanged );
			// 
			// panelTrmAlarmTbl
			// 
			this.panelTrmAlarmTbl.BackColor = MainApp.SettingColor;
			this.panelTrmAlarmTbl.Controls.Add( this.panelCmdAlarmLst );
			this.panelTrmAlarmTbl.Controls.Add( this.panelTitle );
			this.panelTrmAlarmTbl.Location = new System.Drawing.Point( 18, 119 );
			this.panelTrmAlarmTbl.Name = "panelTrmAlarmTbl";
			this.panelTrmAlarmTbl.Size = new System.Drawing.Size( 399, 517 );
			this.panelTrmAlarmTbl.TabIndex = 3;
			// 
			// panelCmdAlarmLst
			// 
			this.panelCmdAlarmLst.BackColor = MainApp.SettingColor;
			this.panelCmdAlarmLst.Controls.Add( this.panelPreset );
			this.panelCmdAlarmLst.Controls.Add( this.panelRecCam );
			this.panelCmdAlarmLst.Controls.Add( this.labelTrmNo );
			this.panelCmdAlarmLst.Location = new System.Drawing.Point( 2, 36 );
			this.panelCmdAlarmLst.Name = "panelCmdAlarmLst";
			this.panelCmdAlarmLst.Size = new System.Drawing.Size( 395, 29 );
			this.panelCmdAlarmLst.TabIndex = 21;
			// 
			// panelPreset
			// 
			this.panelPreset.BackColor = MainApp.SettingColor;
			this.panelPreset.Controls.Add( this.txtPreset );
			this.panelPreset.Location = new System.Drawing.Point( 264, 1 );
			this.panelPreset.Name = "panelPreset";
			this.panelPreset.Size = new System.Drawing.Size( 132, 29 );
			this.panelPreset.TabIndex = 2;
			// 
			// txtPreset
			// 
			this.txtPreset.EnableCopyPaste = true;
			this.txtPreset.LimitedMode = true;
			this.txtPreset.Location = new System.Drawing.Point( 27, 4 );
			this.txtPreset.Name = "txtPreset";
			this.txtPreset.Size = new System.Drawing.Size( 76, 20 );
			this.txtPreset.TabIndex = 0;
			this.txtPreset.ValidCharcters = "";
			// 
			// panelRecCam
			// 
			this.panelRecCam.BackColor = MainApp.SettingColor;
			this.panelRecCam.Controls.Add( this.comboRecCam );
			this.panelRecCam.Location = new System.Drawing.Point( 131, 1 );
			this.panelRecCam.Name = "panelRecCam";
			this.panelRecCam.Size = new System.Drawing.Size( 132, 29 );
			this.panelRecCam.TabIndex = 1;
			// 
			// comboRecCam
			// 
			this.comboRecCam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRecCam.FormattingEnabled = true;
			this.comboRecCam.Location = new System.Drawing.Point( 30, 4 );
			this.comboRecCam.Name = "comboRecCam";
			this.comboRecCam.Size = new System.Drawing.Size( 76, 21 );
			this.comboRecCam.TabIndex = 0;
			// 
			// labelTrmNo
			// 
			this.labelTrmNo.BackColor = MainApp.TitleColor;
			this.labelTrmNo.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelTrmNo.ForeColor = System.Drawing.Color.White;
			this.labelTrmNo.Location = new System.Drawing.Point( 0, 0 );
			this.labelTrmNo.Name = "labelTrmNo";
			this.labelTrmNo.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
			this.labelTrmNo.Size = new System.Drawing.Size( 129, 29 );
			this.labelTrmNo.TabIndex = 0;
			this.labelTrmNo.Text = "1";
			this.labelTrmNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelTitle
			// 
			this.panelTitle.BackColor = MainApp.SettingColor;
			this.panelTitle.Controls.Add( this.labelPreset );
			this.panelTitle.Controls.Add( this.labelRecCam );
			this.panelTitle.Controls.Add( this.labelCamera );
			this.panelTitle.Location = new System.Drawing.Point( 2, 1 );
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size( 396, 34 );
			this.panelTitle.TabIndex = 20;
			// 
			// labelPreset
			// 
			this.labelPreset.BackColor = MainApp.TitleColor;
			this.labelPreset.ForeColor = System.Drawing.Color.White;
			this.labelPreset.Location = new System.Drawing.Point( 264, 0 );
			this.labelPreset.Margin = new System.Windows.Forms.Padding( 0 );
			this.labelPreset.Name = "labelPreset";
			this.labelPreset.Size = new System.Drawing.Size( 131, 34 );
			this.labelPreset.TabIndex = 2;
			this.labelPreset.Text = "プリセット";
			this.labelPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelRecCam
			// 
			this.labelRecCam.BackColor = MainApp.TitleColor;
			this.labelRecCam.ForeColor = System.Drawing.Color.White;
			this.labelRecCam.Location = new System.Drawing.Point( 132, 0 );
			this.labelRecCam.Name = "labelRecCam";
			this.labelRecCam.Size = new System.Drawing.Size( 131, 34 );
			this.labelRecCam.TabIndex = 1;
			this.labelRecCam.Text = "録画";
			this.labelRecCam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCamera
			// 
			this.labelCamera.AutoEllipsis = true;
			this.labelCamera.BackColor = MainApp.TitleColor;
			this.labelCamera.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelCamera.ForeColor = System.Drawing.Color.White;
			this.labelCamera.Location = new System.Drawing.Point( 0, 0 );
			this.labelCamera.Name = "labelCamera";
			this.labelCamera.Size = new System.Drawing.Size( 131, 34 );
			this.labelCamera.TabIndex = 0;
			this.labelCamera.Text = "カメラ";
			this.labelCamera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel2
			// 
			this.panel2.BackColor = MainApp.SettingColor;
			this.panel2.Controls.Add( this.labelMonitor1Action );
			this.panel2.Controls.Add( this.comboMonitor1Action );
			this.panel2.Location = new System.Drawing.Point( 18, 48 );
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size( 397, 32 );
			this.panel2.TabIndex = 1;
			// 
			// labelMonitor1Action
			// 
			this.labelMonitor1Action.BackColor = MainApp.TitleColor;
			this.labelMonitor1Action.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelMonitor1Action.ForeColor = System.Drawing.Color.White;
			this.labelMonitor1Action.Location = new System.Drawing.Point( 0, 0 );
			this.labelMonitor1Action.Name = "labelMonitor1Action";
			this.labelMonitor1Action.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
			this.labelMonitor1Action.Size = new System.Drawing.Size( 208, 32 );
			this.labelMonitor1Action.TabIndex = 0;
			this.labelMonitor1Action.Text = "モニター1連動動作";
			this.labelMonitor1Action.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboMonitor1Action
			// 
			this.comboMonitor1Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMonitor1Action.FormattingEnabled = true;
			this.comboMonitor1Action.Location = new System.Drawing.Point( 221, 5 );
			this.comboMonitor1Action.Name = "comboMonitor1Action";
			this.comboMonitor1Action.Size = new System.Drawing.Size( 162, 21 );
			this.comboMonitor1Action.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.BackColor = MainApp.SettingColor;
			this.panel3.Controls.Add( this.labelMonitor2Action );
			this.panel3.Controls.Add( this.comboMonitor2Action );
			this.panel3.Location = new System.Drawing.Point( 18, 82 );
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size( 397, 32 );
			this.panel3.TabIndex = 2;
			// 
			// labelMonitor2Action
			// 
			this.labelMonitor2Action.BackColor = MainApp.TitleColor;
			this.labelMonitor2Action.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelMonitor2Action.ForeColor = System.Drawing.Color.White;
			this.labelMonitor2Action.Location = new System.Drawing.Point( 0, 0 );
			this.labelMonitor2Action.Name = "labelMonitor2Action";
			this.labelMonitor2Action.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
			this.labelMonitor2Action.Size = new System.Drawing.Size( 208, 32 );
			this.labelMonitor2Action.TabIndex = 0;
			this.labelMonitor2Action.Text = "モニター2連動動作";
			this.labelMonitor2Action.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboMonitor2Action
			// 
			this.comboMonitor2Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMonitor2Action.FormattingEnabled = true;
			this.comboMonitor2Action.Location = new System.Drawing.Point( 221, 5 );
			this.comboMonitor2Action.Name = "comboMonitor2Action";
			this.comboMonitor2Action.Size = new System.Drawing.Size( 162, 21 );
			this.comboMonitor2Action.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point( 330, 647 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 87, 25 );
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point( 235, 647 );
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size( 87, 25 );
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "設定保存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
			// 
			// EveDetailAlarmVideoForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = MainApp.BaseColor;
			this.ClientSize = new System.Drawing.Size( 432, 683 );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnSave );
			this.Controls.Add( this.panel3 );
			this.Controls.Add( this.panel2 );
			this.Controls.Add( this.panel1 );
			this.Controls.Add( this.panelTrmAlarmTbl );
			this.Font = new System.Drawing.Font( "ＭＳ Ｐゴシック", 9.75F );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "EveDetailAlarmVideoForm";
			this.Load += new System.EventHandler( this.EveDetailAlarmVideoForm_Load );
			this.panel1.ResumeLayout( false );
			this.panelTrmAlarmTbl.ResumeLayout( false );
			this.panelCmdAlarmLst.ResumeLayout( false );
			this.panelPreset.ResumeLayout( false );
			this.panelPreset.PerformLayout();
			this.panelRecCam.ResumeLayout( false );
			this.panelTitle.ResumeLayout( false );
			this.panel2.ResumeLayout( false );
			this.panel3.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion
	}
}
