/*
 * Builds a settings page for VMD recording events with one row per entry of the PropKind.RecVmdTbl
 * array, and moves those settings between the rows and MainApp.PropRec. On load it reads the row
 * count, fills the template controls with their items, clones the template for each row, and calls
 * UpdateViewStyle so each row shows the camera and preset that the stored check flags imply.
 * SaveProperties checks every row before it writes anything, then stores the operation mode and
 * each row's values. A row's detail link first saves the page, then opens a dialog and copies the
 * dialog's values back into MainApp.PropRec before redrawing the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// ＶＭＤ録画イベントの設定ページです。
	/// </summary>
	public class PageRecEveVmd : CommonPageSetup
	{
		#region WORD-ID
		/// <summary>
		/// Word IDs that the constructor passes to MainApp.WordCtrl.GetWord to set the label and
		/// link text.
		/// </summary>
		protected enum WordIds
		{
			Dummy = 0,

			LabelCamera = 2233004,		//カメラ
			LabelRecCam = 2232002,		//録画カメラ
			LabelPreset = 2232003,		//プリセット
			LabelOutputTrm = 2232004,	//出力端子
			LabelDetect = 2235002,		//検出
			LabelOperationMode = 2232050,	//動作モード
			LabelTerminalSetup = 2232051,	//端子毎設定
			LinkAdvanced = 2232052,			//詳細へ
			LabelTrmNo = 2100014,		//端子番号
		}
		#endregion
		/// <summary>
		/// One entry per row, created in the Load handler. Index i is both the on-screen row i+1
		/// and the PropRec array index, so SaveProperties and UpdateViewStyle need Load to have run
		/// first.
		/// </summary>
		protected AlarmInfoVmdHD600[]	m_almSetting;
		protected LinkLabel[]			m_pageLinks;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelOperationMode;
		private System.Windows.Forms.Panel panelTrmAlarmTbl;
		private System.Windows.Forms.Panel panelCmdAlarmLst;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPreset;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelTrmNo;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRecCam;
		private System.Windows.Forms.Panel panelTitle;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPreset;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelRecCam;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelCamera;
		private System.Windows.Forms.Panel panel1;
		private Lorvolin.Bus.AdminConsole.AcForms.LinkLabelExt linkAdvanced;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboOperationMode;
		private System.Windows.Forms.Panel panelPreset;
		private System.Windows.Forms.Panel panelRecCam;
		private System.Windows.Forms.Panel panelDetect;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDetect;
		private System.Windows.Forms.Panel panelOutputTrm;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboOutputTrm;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelDetect;
		private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelOutputTrm;
	
		/// <summary>
		/// ページを初期化します
		/// </summary>
		public PageRecEveVmd()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();

			//語彙の設定
			labelOperationMode.Text	= MainApp.WordCtrl.GetWord((int)WordIds.LabelOperationMode);
			labelCamera.Text		= MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);
			labelRecCam.Text		= MainApp.WordCtrl.GetWord((int)WordIds.LabelRecCam);
			labelPreset.Text		= MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);
			labelOutputTrm.Text		= MainApp.WordCtrl.GetWord((int)WordIds.LabelOutputTrm);
			labelDetect.Text		= MainApp.WordCtrl.GetWord((int)WordIds.LabelDetect);
			linkAdvanced.Text		= MainApp.WordCtrl.GetWord((int)WordIds.LinkAdvanced);
			labelTrmNo.Text			= MainApp.WordCtrl.GetWord((int)WordIds.LabelTrmNo);

			// The template row is only a pattern: Load clones its controls into new panels, so it
			// stays hidden.
			panelCmdAlarmLst.Visible = false;
			return;
		}


		private void PageRecEveVmd_Load(object sender, System.EventArgs e)
		{
			int				i, iRet;
			int				iVmdNum = 0;

			// The count sizes m_almSetting and the number of rows built below. A nonzero return
			// code stops the load with an exception.
			iRet = MainApp.PropRec.GetArrayLength(PropKind.RecVmdTbl, ref iVmdNum);
			if( iRet != 0 )							
			{														
				throw new AdminConsoleException(-1);
			}
			m_almSetting = new AlarmInfoVmdHD600[iVmdNum];

			CommonControl.SetTextProperty(PropKind.RecVmdPreset, txtPreset);
			// One handler is shared by every row's link, and the handler finds the clicked row
			// through the link's Tag.
			LinkLabelLinkClickedEventHandler eveDetLabel = new LinkLabelLinkClickedEventHandler(OnClickedEveTrmDetail);

			// Items are added to the template combos before the loop clones them. Only the
			// operation-mode combo gets its default here, because the output and detect defaults
			// are set for each row index below.
			CommonForm.AddComboBoxItems( PropKind.RecVmdOpeMode, comboOperationMode );
			CommonForm.SetComboBoxDefaultIndex( PropKind.RecVmdOpeMode, comboOperationMode );
			CommonForm.AddComboBoxItems( PropKind.RecVmdOutPutTbl, comboOutputTrm );
			CommonForm.AddComboBoxItems( PropKind.RecVmdDetOutPutTbl, comboDetect );
			CommonForm.AddComboBoxItems( PropKind.RecVmdCamera, comboRecCam );

			for(i = 0; i < iVmdNum; i++ )	
			{
				Panel panel = new Panel();
				// Rows are stacked one pixel apart. With the template at Y 45 and height 29, row 0
				// sits at 45, row 1 at 75 and row 2 at 105.
				panel.Location	= new Point( panelCmdAlarmLst.Location.X, i*(panelCmdAlarmLst.Height+1) + panelCmdAlarmLst.Location.Y );
				panel.Size		= panelCmdAlarmLst.Size;
				panel.BorderStyle = panelCmdAlarmLst.BorderStyle;

				LabelExt		labelNo; 
				Panel			pnlRecCam;
				ComboBoxExt		comboCam;
				Panel			pnlPreset;
				TextBoxExt		txtPresetNo;
				Panel			pnlOutTrm;
				ComboBoxExt		comboOut;
				Panel			pnlDetect;
				ComboBoxExt		comboDet;
				LinkLabelExt	linkAdv;

				labelNo			= labelTrmNo.Clone();
				// The row label shows a 1-based number, so index 0 is shown as "1".
				labelNo.Text	= (i+1).ToString();

				pnlRecCam		= ClonePanel( panelRecCam );
				comboCam		= comboRecCam.Clone();
				pnlRecCam.Controls.Add(comboCam);

				pnlPreset		= ClonePanel( panelPreset );
				txtPresetNo		= txtPreset.Clone();
				pnlPreset.Controls.Add(txtPresetNo);	

				pnlOutTrm		= ClonePanel( panelOutputTrm );
				comboOut		= comboOutputTrm.Clone();
				pnlOutTrm.Controls.Add(comboOut);

				pnlDetect		= ClonePanel( panelDetect );
				comboDet		= comboDetect.Clone();
				pnlDetect.Controls.Add(comboDet);
				
				// The detail link exists only when the destination type is not Domestic. In the
				// Domestic case linkAdv stays null, and the matching test further down keeps it
				// out of the panel.
				linkAdv			= null;
				if (AcCommon.SharedInstance.CountryDestinationType != AcCommon.SystemAdmin.CountryDestinationTypes.Domestic) {
					linkAdv			= linkAdvanced.Clone();
					linkAdv.Tag			= i;
					linkAdv.LinkClicked	+= eveDetLabel;
				}

				panel.Controls.Add(labelNo);
				panel.Controls.Add(pnlRecCam);
				panel.Controls.Add(pnlPreset);
				panel.Controls.Add(pnlOutTrm);
				panel.Controls.Add(pnlDetect);
				if (AcCommon.SharedInstance.CountryDestinationType != AcCommon.SystemAdmin.CountryDestinationTypes.Domestic) {
					panel.Controls.Add(linkAdv);
				}
				panelTrmAlarmTbl.Controls.Add(panel);

				// The row's controls are kept together so later code reaches them by index. The
				// link is not stored, because its Tag already carries the index.
				m_almSetting[i] = new AlarmInfoVmdHD600(panel, labelNo, comboCam, txtPresetNo, comboOut, comboDet);

				CommonForm.SetComboBoxDefaultIndex( PropKind.RecVmdOutPutTbl, i, m_almSetting[i].ComboOutTrm );
				CommonForm.SetComboBoxDefaultIndex( PropKind.RecVmdDetOutPutTbl, i, m_almSetting[i].ComboDetect );

				// This must come after m_almSetting[i] is assigned, since UpdateViewStyle reads
				// and changes that entry.
				UpdateViewStyle(i);
			}
		}

		/// <summary>
		/// 設定値を検証して保存します
		/// </summary>
		/// <returns></returns>
		public override bool SaveProperties()
		{
			// The method works in two passes: the first pass only validates, the second writes. A
			// failed check is reported and returns false before any SetValue call is made.
			int		iVmdCount = m_almSetting.Length;
			int		iRet = 0;
			int		iIndex =0;

			try	{
				for( iIndex = 0; iIndex < iVmdCount; ++iIndex )	{
					// Camera and preset are checked only when enabled. UpdateViewStyle disables
					// them and shows "***" when a row has two or more checked terminals, so those
					// rows keep their stored values.
					if( m_almSetting[iIndex].ComboRecCam.Enabled ) {
						iRet=MainApp.PropRec.CheckValue(PropKind.RecVmdCamera, m_almSetting[iIndex].ComboRecCam.GetInternalVal());
						if(iRet != 0){
							throw new AdminConsoleException(iRet, m_almSetting[iIndex].ComboRecCam);
						}
					}

					if( m_almSetting[iIndex].TxtPreset.Enabled ) {
						// The preset is validated together with the row's selected camera value,
						// not on its own.
						iRet=MainApp.PropRec.CheckValue(PropKind.RecVmdPreset, m_almSetting[iIndex].ComboRecCam.GetInternalVal(), m_almSetting[iIndex].TxtPreset.Text);
						if(iRet != 0){
							throw new AdminConsoleException(iRet, m_almSetting[iIndex].TxtPreset);
						}
					}
					iRet=MainApp.PropRec.CheckValue(PropKind.RecVmdOutPutTbl, m_almSetting[iIndex].ComboOutTrm.GetInternalVal());
					if(iRet != 0){
						throw new AdminConsoleException(iRet, m_almSetting[iIndex].ComboOutTrm);
					}

					iRet=MainApp.PropRec.CheckValue(PropKind.RecVmdDetOutPutTbl, m_almSetting[iIndex].ComboDetect.GetInternalVal());
					if(iRet != 0){
						throw new AdminConsoleException(iRet, m_almSetting[iIndex].ComboDetect);
					}
				}
			}
			catch( AdminConsoleException aex )
			{
				// The exception carries the control that failed and the error code, so the error
				// report can point at the bad field.
				CommonControl.Error(this, aex.ErrorControl, aex.ErrorCode);
				return false;
			}

			//共通パネルの保存
			MainApp.PropRec.SetValue( PropKind.RecVmdOpeMode, comboOperationMode.GetInternalVal() );

			//ＶＭＤ端子単位のリスト
			for( iIndex = 0; iIndex < iVmdCount; ++iIndex ) {

				if( m_almSetting[iIndex].ComboRecCam.Enabled ) {
					//録画カメラ
					MainApp.PropRec.SetValue( PropKind.RecVmdCamera, iIndex, m_almSetting[iIndex].ComboRecCam.GetInternalVal() );
				}
				if( m_almSetting[iIndex].TxtPreset.Enabled ) {
					//プリセット
					for( int iVmd = 0; iVmd < iVmdCount; iVmd++ ) {
						// All preset slots of the row are cleared, and then only the selected
						// camera's slot is written. Camera value c maps to slot c-1, the inverse
						// of UpdateViewStyle, so camera 3 writes slot 2.
						MainApp.PropRec.SetValue( PropKind.RecVmdPreset, iIndex, iVmd, "" );//初期化
					}
					if( m_almSetting[iIndex].ComboRecCam.GetInternalVal() != 0 ) {
						MainApp.PropRec.SetValue( PropKind.RecVmdPreset, iIndex, m_almSetting[iIndex].ComboRecCam.GetInternalVal()-1, m_almSetting[iIndex].TxtPreset.Text );
					}
					else {
						// Camera value 0 is what UpdateViewStyle shows for a row with no checked
						// terminal, so there is no slot to write. A non-empty preset in that case
						// makes the method return false.
						if( !string.IsNullOrEmpty( m_almSetting[iIndex].TxtPreset.Text ) ) {	//一応保険処理
							return false;
						}
					}
				}

				//出力端子
				MainApp.PropRec.SetValue( PropKind.RecVmdOutPutTbl, iIndex, m_almSetting[iIndex].ComboOutTrm.GetInternalVal() );

				//検出端子
				MainApp.PropRec.SetValue( PropKind.RecVmdDetOutPutTbl, iIndex, m_almSetting[iIndex].ComboDetect.GetInternalVal() );

			}

			return true;
		}
	
		/// <summary>
		/// 詳細ボタンクリック関数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClickedEveTrmDetail(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The link is not created when the destination type is Domestic, so this handler runs
			// only for the other types.
			if (null == sender) { throw new ArgumentNullException("sender"); }
			
			// The page is saved first so the dialog starts from current values. If validation
			// fails, no dialog opens.
			if( !SaveProperties() ) return;
			
			LinkLabel			clickedLink			= (LinkLabel)sender;
			// Tag holds the row index set in the Load handler.
			int					iSetNo				= (int)clickedLink.Tag;
			
			EveDetailAlarmVmdForm	eveDForm		= new EveDetailAlarmVmdForm(iSetNo);

			if(eveDForm.ShowDialog() == DialogResult.Cancel) {
				//加工しない場合
				return;
			}
			else {
				// The dialog keeps its own RecProperties; the loop below copies its values into
				// MainApp.PropRec.
				RecProperties			updRec			= eveDForm.PropRec;
				
				//詳細画面ではＶＭＤ端子の設定まで詳細設定ボタンで行う
				int iVmdCount = 0;
				// This loop sizes both of its indexes by the RecTrmVmdTbl length. It copies the
				// values of every row, not only the clicked one, and then redraws each row.
				int iRet = MainApp.PropRec.GetArrayLength(PropKind.RecTrmVmdTbl, ref iVmdCount);	//VMD端子を取得
				if(iRet != 0){
					throw new AdminConsoleException(-1);
				}
				int		iVal = 0;
				string	strVal = "";
				for( int i = 0; i < iVmdCount; i++ ) {
					//時間配列情報
					updRec.GetValue( PropKind.RecVmdUsePresetFlg, i, 0, ref iVal );
					// Each row has two use-preset flag entries, at index 0 and index 1.
					MainApp.PropRec.SetValue( PropKind.RecVmdUsePresetFlg, i, 0, iVal );
					updRec.GetValue( PropKind.RecVmdUsePresetFlg, i, 1, ref iVal );
					MainApp.PropRec.SetValue( PropKind.RecVmdUsePresetFlg, i, 1, iVal );
					for( int j = 0; j < iVmdCount; j++ ) {
						//リモート入力配列情報
						updRec.GetValue( PropKind.RecTrmVmdTimChkTrm, i, j, ref iVal );
						// The check flags and the preset strings are both [row, terminal] grids,
						// copied cell by cell.
						MainApp.PropRec.SetValue( PropKind.RecTrmVmdTimChkTrm, i, j, iVal );
						updRec.GetValue( PropKind.RecVmdPreset, i, j, ref strVal );
						MainApp.PropRec.SetValue( PropKind.RecVmdPreset, i, j, strVal );
					}
					// The row is redrawn so it reflects the check flags just copied.
					UpdateViewStyle(i);	//画面を差し替える
				}
			}
		}

		/// <summary>
		/// ＶＭＤ端子の表示スタイルを変更
		/// </summary>
		/// <param name="vmdIndex"></param>
		private void UpdateViewStyle( int vmdIndex ) {										
			// The row's look depends on how many terminals are checked for it. For example, flags
			// [0,1,0,1] give two checked, which shows "***". Flags [0,0,1,0] give camera value 3
			// and the preset from slot 2. No checked flag gives camera 0 and an empty preset.
			int					i, iVmdCount = 0;
			int					iRet;					
																
			iRet = MainApp.PropRec.GetArrayLength(PropKind.RecVmdTbl, ref iVmdCount);	//VMD端子を取得
			if(iRet != 0){
				throw new AdminConsoleException(-1);
			}
			List<int> checkVmdList = new List<int>();
			for( i = 0; i < iVmdCount; i++ ) {
				int	iVal = 0;
				MainApp.PropRec.GetValue( PropKind.RecTrmVmdTimChkTrm, vmdIndex, i, ref iVal );
				if( iVal == 1 ){
					checkVmdList.Add( i );
				}
			}
			if( 2 <= checkVmdList.Count ) {
				//２個以上設定されているならコンボボックスの値を"***"、テキストに"***"を表示する
				m_almSetting[vmdIndex].ComboRecCam.Clear();
				m_almSetting[vmdIndex].ComboRecCam.Items.Add("***");
				m_almSetting[vmdIndex].ComboRecCam.SelectedIndex = 0;
				m_almSetting[vmdIndex].TxtPreset.Text = "***";
				m_almSetting[vmdIndex].ComboRecCam.Enabled = false;
				m_almSetting[vmdIndex].TxtPreset.Enabled = false;
			}
			else if( 1 == checkVmdList.Count ) {
				//録画カメラの設定
				comboRecCam.CopyItems( m_almSetting[vmdIndex].ComboRecCam );//コンボの中身を同じに
				m_almSetting[vmdIndex].ComboRecCam.SetInternalVal( checkVmdList[0]+1 );
				m_almSetting[vmdIndex].ComboRecCam.Enabled = true;

				//プリセットの設定
				string	str = null;
				MainApp.PropRec.GetValue( PropKind.RecVmdPreset, vmdIndex, checkVmdList[0], ref str );
				m_almSetting[vmdIndex].TxtPreset.Text = str;
				m_almSetting[vmdIndex].TxtPreset.Enabled = true;
			}
			else {
				//初期化する(未使用)
				comboRecCam.CopyItems( m_almSetting[vmdIndex].ComboRecCam );//コンボの中身を同じに
				// Value 0 stands for no camera, and SaveProperties then writes no preset slot for
				// this row.
				m_almSetting[vmdIndex].ComboRecCam.SetInternalVal( 0 );
				m_almSetting[vmdIndex].ComboRecCam.Enabled = true;
				m_almSetting[vmdIndex].TxtPreset.Text = "";
				m_almSetting[vmdIndex].TxtPreset.Enabled = true;
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)	components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelOperationMode = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.comboOperationMode = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.panelTrmAlarmTbl = new System.Windows.Forms.Panel();
			this.panelCmdAlarmLst = new System.Windows.Forms.Panel();
			this.panelDetect = new System.Windows.Forms.Panel();
			this.comboDetect = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.linkAdvanced = new Lorvolin.Bus.AdminConsole.AcForms.LinkLabelExt();
			this.panelOutputTrm = new System.Windows.Forms.Panel();
			this.comboOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelTrmNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.panelPreset = new System.Windows.Forms.Panel();
			this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.panelRecCam = new System.Windows.Forms.Panel();
			this.comboRecCam = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.labelDetect = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.labelOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.labelRecCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.labelCamera = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
			this.panel1.SuspendLayout();
			this.panelTrmAlarmTbl.SuspendLayout();
			this.panelCmdAlarmLst.SuspendLayout();
			this.panelDetect.SuspendLayout();
			this.panelOutputTrm.SuspendLayout();
			this.panelPreset.SuspendLayout();
			this.panelRecCam.SuspendLayout();
			this.panelTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = MainApp.SettingColor;
			this.panel1.Controls.Add(this.labelOperationMode);
			this.panel1.Controls.Add(this.comboOperationMode);
			this.panel1.Location = new System.Drawing.Point(18, 20);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(678, 32);
			this.panel1.TabIndex = 0;
			// 
			// labelOperationMode
			// 
			this.labelOperationMode.BackColor = MainApp.TitleColor;
			this.labelOperationMode.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelOperationMode.ForeColor = System.Drawing.Color.White;
			this.labelOperationMode.Location = new System.Drawing.Point(0, 0);
			this.labelOperationMode.Name = "labelOperationMode";
			this.labelOperationMode.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelOperationMode.Size = new System.Drawing.Size(238, 32);
			this.labelOperationMode.TabIndex = 0;
			this.labelOperationMode.Text = "動作モード";
			this.labelOperationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboOperationMode
			// 
			this.comboOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOperationMode.FormattingEnabled = true;
			this.comboOperationMode.Location = new System.Drawing.Point(250, 6);
			this.comboOperationMode.Name = "comboOperationMode";
			this.comboOperationMode.Size = new System.Drawing.Size(95, 21);
			this.comboOperationMode.TabIndex = 1;
			// 
			// panelTrmAlarmTbl
			// 
			this.panelTrmAlarmTbl.BackColor = MainApp.SettingColor;
			this.panelTrmAlarmTbl.Controls.Add(this.panelCmdAlarmLst);
			this.panelTrmAlarmTbl.Controls.Add(this.panelTitle);
			this.panelTrmAlarmTbl.Location = new System.Drawing.Point(18, 63);
			this.panelTrmAlarmTbl.Name = "panelTrmAlarmTbl";
			this.panelTrmAlarmTbl.Size = new System.Drawing.Size(678, 531);
			this.panelTrmAlarmTbl.TabIndex = 1;
			// 
			// panelCmdAlarmLst
			// 
			this.panelCmdAlarmLst.Controls.Add(this.panelDetect);
			this.panelCmdAlarmLst.Controls.Add(this.linkAdvanced);
			this.panelCmdAlarmLst.Controls.Add(this.panelOutputTrm);
			this.panelCmdAlarmLst.Controls.Add(this.labelTrmNo);
			this.panelCmdAlarmLst.Controls.Add(this.panelPreset);
			this.panelCmdAlarmLst.Controls.Add(this.panelRecCam);
			this.panelCmdAlarmLst.Location = new System.Drawing.Point(0, 45);
			this.panelCmdAlarmLst.Name = "panelCmdAlarmLst";
			this.panelCmdAlarmLst.Size = new System.Drawing.Size(678, 29);
			this.panelCmdAlarmLst.TabIndex = 21;
			// 
			// panelDetect
			// 
			this.panelDetect.BackColor = MainApp.SettingColor;
			this.panelDetect.Controls.Add(this.comboDetect);
			this.panelDetect.Location = new System.Drawing.Point(490, 1);
			this.panelDetect.Name = "panelDetect";
			this.panelDetect.Size = new System.Drawing.Size(121, 28);
			this.panelDetect.TabIndex = 4;
			// 
			// comboDetect
			// 
			this.comboDetect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDetect.FormattingEnabled = true;
			this.comboDetect.Location = new System.Drawing.Point(23, 3);
			this.comboDetect.Name = "comboDetect";
			this.comboDetect.Size = new System.Drawing.Size(76, 21);
			this.comboDetect.TabIndex = 0;
			// 
			// linkAdvanced
			// 
			this.linkAdvanced.AutoSize = true;
			this.linkAdvanced.ForeColor = System.Drawing.SystemColors.ControlText;
			this.linkAdvanced.LinkColor = System.Drawing.Color.White;
			this.linkAdvanced.Location = new System.Drawing.Point(617, 7);
			this.linkAdvanced.Name = "linkAdvanced";
			this.linkAdvanced.Size = new System.Drawing.Size(46, 13);
			this.linkAdvanced.TabIndex = 5;
			this.linkAdvanced.TabStop = true;
			this.linkAdvanced.Text = "詳細へ";
			// 
			// panelOutputTrm
			// 
			this.panelOutputTrm.BackColor = MainApp.SettingColor;
			this.panelOutputTrm.Controls.Add(this.comboOutputTrm);
			this.panelOutputTrm.Location = new System.Drawing.Point(368, 1);
			this.panelOutputTrm.Name = "panelOutputTrm";
			this.panelOutputTrm.Size = new System.Drawing.Size(121, 28);
			this.panelOutputTrm.TabIndex = 3;
			// 
			// comboOutputTrm
			// 
			this.comboOutputTrm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOutputTrm.FormattingEnabled = true;
			this.comboOutputTrm.Location = new System.Drawing.Point(23, 3);
			this.comboOutputTrm.Name = "comboOutputTrm";
			this.comboOutputTrm.Size = new System.Drawing.Size(76, 21);
			this.comboOutputTrm.TabIndex = 0;
			// 
			// labelTrmNo
			// 
			this.labelTrmNo.BackColor = MainApp.TitleColor;
			this.labelTrmNo.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelTrmNo.ForeColor = System.Drawing.Color.White;
			this.labelTrmNo.Location = new System.Drawing.Point(0, 0);
			this.labelTrmNo.Name = "labelTrmNo";
			this.labelTrmNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelTrmNo.Size = new System.Drawing.Size(123, 29);
			this.labelTrmNo.TabIndex = 0;
			this.labelTrmNo.Text = "1";
			this.labelTrmNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelPreset
			// 
			this.panelPreset.BackColor = MainApp.SettingColor;
			this.panelPreset.Controls.Add(this.txtPreset);
			this.panelPreset.Location = new System.Drawing.Point(246, 1);
			this.panelPreset.Name = "panelPreset";
			this.panelPreset.Size = new System.Drawing.Size(121, 28);
			this.panelPreset.TabIndex = 2;
			// 
			// txtPreset
			// 
			this.txtPreset.EnableCopyPaste = true;
			this.txtPreset.LimitedMode = true;
			this.txtPreset.Location = new System.Drawing.Point(23, 4);
			this.txtPreset.Name = "txtPreset";
			this.txtPreset.Size = new System.Drawing.Size(76, 20);
			this.txtPreset.TabIndex = 0;
			this.txtPreset.ValidCharcters = "";
			// 
			// panelRecCam
			// 
			this.panelRecCam.BackColor = MainApp.SettingColor;
			this.panelRecCam.Controls.Add(this.comboRecCam);
			this.panelRecCam.Location = new System.Drawing.Point(124, 1);
			this.panelRecCam.Name = "panelRecCam";
			this.panelRecCam.Size = new System.Drawing.Size(121, 28);
			this.panelRecCam.TabIndex = 1;
			// 
			// comboRecCam
			// 
			this.comboRecCam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRecCam.FormattingEnabled = true;
			this.comboRecCam.Location = new System.Drawing.Point(23, 3);
			this.comboRecCam.Name = "comboRecCam";
			this.comboRecCam.Size = new System.Drawing.Size(76, 21);
			this.comboRecCam.TabIndex = 0;
			// 
			// panelTitle
			// 
			this.panelTitle.BackColor = MainApp.SettingColor;
			this.panelTitle.Controls.Add(this.labelDetect);
			this.panelTitle.Controls.Add(this.labelOutputTrm);
			this.panelTitle.Controls.Add(this.labelPreset);
			this.panelTitle.Controls.Add(this.labelRecCam);
			this.panelTitle.Controls.Add(this.labelCamera);
			this.panelTitle.Location = new System.Drawing.Point(0, 10);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(678, 34);
			this.panelTitle.TabIndex = 20;
			// 
			// labelDetect
			// 
			this.labelDetect.BackColor = MainApp.TitleColor;
			this.labelDetect.ForeColor = System.Drawing.Color.White;
			this.labelDetect.Location = new System.Drawing.Point(490, 0);
			this.labelDetect.Name = "labelDetect";
			this.labelDetect.Size = new System.Drawing.Size(121, 34);
			this.labelDetect.TabIndex = 4;
			this.labelDetect.Text = "検出";
			this.labelDetect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelOutputTrm
			// 
			this.labelOutputTrm.BackColor = MainApp.TitleColor;
			this.labelOutputTrm.ForeColor = System.Drawing.Color.White;
			this.labelOutputTrm.Location = new System.Drawing.Point(368, 0);
			this.labelOutputTrm.Name = "labelOutputTrm";
			this.labelOutputTrm.Size = new System.Drawing.Size(121, 34);
			this.labelOutputTrm.TabIndex = 3;
			this.labelOutputTrm.Text = "出力端子";
			this.labelOutputTrm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPreset
			// 
			this.labelPreset.BackColor = MainApp.TitleColor;
			this.labelPreset.ForeColor = System.Drawing.Color.White;
			this.labelPreset.Location = new System.Drawing.Point(246, 0);
			this.labelPreset.Margin = new System.Windows.Forms.Padding(0);
			this.labelPreset.Name = "labelPreset";
			this.labelPreset.Size = new System.Drawing.Size(121, 34);
			this.labelPreset.TabIndex = 2;
			this.labelPreset.Text = "プリセット";
			this.labelPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelRecCam
			// 
			this.labelRecCam.BackColor = MainApp.TitleColor;
			this.labelRecCam.ForeColor = System.Drawing.Color.White;
			this.labelRecCam.Location = new System.Drawing.Point(124, 0);
			this.labelRecCam.Name = "labelRecCam";
			this.labelRecCam.Size = new System.Drawing.Size(121, 34);
			this.labelRecCam.TabIndex = 1;
			this.labelRecCam.Text = "録画カメラ";
			this.labelRecCam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCamera
			// 
			this.labelCamera.AutoEllipsis = true;
			this.labelCamera.BackColor = MainApp.TitleColor;
			this.labelCamera.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelCamera.ForeColor = System.Drawing.Color.White;
			this.labelCamera.Location = new System.Drawing.Point(0, 0);
			this.labelCamera.Name = "labelCamera";
			this.labelCamera.Size = new System.Drawing.Size(123, 34);
			this.labelCamera.TabIndex = 0;
			this.labelCamera.Text = "カメラ";
			this.labelCamera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PageRecEveVmd
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = MainApp.BaseColor;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelTrmAlarmTbl);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.Name = "PageRecEveVmd";
			this.Load += new System.EventHandler(this.PageRecEveVmd_Load);
			this.panel1.ResumeLayout(false);
			this.panelTrmAlarmTbl.ResumeLayout(false);
			this.panelCmdAlarmLst.ResumeLayout(false);
			this.panelCmdAlarmLst.PerformLayout();
			this.panelDetect.ResumeLayout(false);
			this.panelOutputTrm.ResumeLayout(false);
			this.panelPreset.ResumeLayout(false);
			this.panelPreset.PerformLayout();
			this.panelRecCam.ResumeLayout(false);
			this.panelTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
