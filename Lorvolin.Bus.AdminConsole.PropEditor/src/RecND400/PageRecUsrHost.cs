/*
 * Shows the registered host slots of the recorder property store in a list view and lets the user
 * add, edit and delete them, writing each change straight into MainApp.PropRec. The Load handler
 * reads the slot count and the per-slot part count first, because DispHostList and every button
 * handler depend on them. Add and Edit both load one slot into a UsrHostForm dialog. After OK they
 * write back only the fields that differ from the store and set IsChanged. Delete moves the later
 * slots up to close the gap and erases the freed last one. Every change ends with DispHostList
 * rebuilding the list from the store, where each row's Tag holds its slot index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
	/// <summary>
	/// Property page for the host table. SaveProperties writes nothing itself, because the handlers
	/// have already written every edit into PropRec by the time the page is saved.
	/// </summary>
	public class PageRecUsrHost : CommonPageSetup
	{
		#region SubClass
		/// <summary>
		/// Wording ids passed to MainApp.WordCtrl.GetWord for the title, the buttons and the column
		/// headers.
		/// </summary>
		protected enum WordIds:int
		{
			Dummy			= 0,
			SetHost		= 2283001,
			Add			= 3000004,
			Edit			= 3000005,
			Del			= 3000006,
			ListViewNo		= 2212010,
			ListHostIP	= 2283002,
			ListLevel		= 2283003
		}
			
		/// <summary>
		/// Column widths in pixels, applied in the constructor by matching ListViewColNo position.
		/// </summary>
		protected enum ListViewSize : int
		{
			Dummy		= 0,
			No			= 50,
			HostIP		= 245,
			Level		= 245
		}

		/// <summary>
		/// Column positions. They match the order in which the constructor adds the columns: No,
		/// then HostIP, then Level.
		/// </summary>
		protected enum ListViewColNo : int
		{
			No			= 0,
			HostIP		= 1,
			Level		= 2
		}
		#endregion SubClass	  
		#region Members
		/// <summary>
		/// Number of host slots in the store, read in the Load handler. It bounds the list rebuild
		/// and the delete shift, and disables Add when the list is full.
		/// </summary>
		protected int m_nMaxHostCnt;
		/// <summary>
		/// Number of camera-part entries per host slot, read in the Load handler. It sizes the
		/// per-slot arrays copied in the add, edit and delete handlers.
		/// </summary>
		protected int m_nMaxCamPart;

		#endregion Members

		#region Designer

		private System.ComponentModel.IContainer	components;
		private System.Windows.Forms.Panel			panelSetHost;
		private System.Windows.Forms.Label			labelListNum;
		private System.Windows.Forms.Button			btnDel;
		private System.Windows.Forms.Button			btnEdit;
		private System.Windows.Forms.Button			btnAdd;
		private System.Windows.Forms.ListView		lstVwSetHost;
		private System.Windows.Forms.Label			labelSetHost;

		#endregion

		#region Constractor

		public PageRecUsrHost()
		{
			InitializeComponent();
			labelSetHost.Text = MainApp.WordCtrl.GetWord( (int)(WordIds.SetHost) );
			btnAdd.Text		= MainApp.WordCtrl.GetWord( (int)(WordIds.Add) );
			btnEdit.Text		= MainApp.WordCtrl.GetWord( (int)(WordIds.Edit) );
			btnDel.Text		= MainApp.WordCtrl.GetWord( (int)(WordIds.Del) );
			// Columns must be added before their widths are set below, because the width lines
			// index into Columns.
			lstVwSetHost.Columns.Add( MainApp.WordCtrl.GetWord( (int)(WordIds.ListViewNo) ) );
			lstVwSetHost.Columns.Add( MainApp.WordCtrl.GetWord( (int)(WordIds.ListHostIP) ) );
			lstVwSetHost.Columns.Add( MainApp.WordCtrl.GetWord( (int)(WordIds.ListLevel) ) );
			lstVwSetHost.Columns[(int)(ListViewColNo.No)].Width		= (int)(ListViewSize.No);
			lstVwSetHost.Columns[(int)(ListViewColNo.HostIP)].Width	= (int)(ListViewSize.HostIP);
			lstVwSetHost.Columns[(int)(ListViewColNo.Level)].Width	= (int)(ListViewSize.Level);
		}
		#endregion
  
		#region Event handler override

		public override bool SaveProperties()
		{
			return true;
		}
			
		/// <summary>
		/// 「追加」ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			int i;
			// Filled from the stored values when the slot is loaded, so the comparison below
			// writes only the part values that changed.
			int[] iPastData			= new int[m_nMaxCamPart];
			UsrHostForm dlgEditSet	= new UsrHostForm();

			// The new slot index comes from this helper. The dialog title shows it one-based, so
			// slot 0 is shown as "No.1".
			i = CommonControl.GetSmallestNum( 372 );
			dlgEditSet.HostIndex		= i;
			dlgEditSet.Text			= String.Format( "No.{0}", (i + 1) );
			
			string sData = null;
			// The dialog starts from whatever the store already holds for this slot. Each int read
			// starts from 0 because it is passed by ref.
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, i, ref sData);
			dlgEditSet.HostIpAdr		= sData;
			int sz = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostLevel, i, ref sz);
			dlgEditSet.Level			= sz;
			sz = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostPriority, i, ref sz);
			dlgEditSet.Priority		= sz;
			sz = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostStartMoni, i, ref sz);
			dlgEditSet.StartMonitor	= sz;
			for(int m=0; m<m_nMaxCamPart; m++)
			{
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostCamPart, i, m, ref dlgEditSet.CamPart[m]);
				iPastData[m]			= dlgEditSet.CamPart[m];
			}

			// On Cancel nothing is written, so the store and IsChanged stay as they were.
			if(DialogResult.Cancel == dlgEditSet.ShowDialog())
			{
				dlgEditSet.Dispose();
				return;
			}

			string hst = null;
			// Each field is read again from the store and written only if the dialog value
			// differs. IsChanged is therefore set only by a real edit.
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, i, ref hst);
			if(dlgEditSet.HostIpAdr != hst)
			{
				MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, i, dlgEditSet.HostIpAdr);
				MainApp.PropRec.IsChanged = true;
			}
			
			int val = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostLevel, i, ref val);
			if(dlgEditSet.Level != val)
			{
				MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostLevel, i, dlgEditSet.Level);
				MainApp.PropRec.IsChanged = true;
			}

			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostPriority, i, ref val);
			if(dlgEditSet.Priority != val)
			{
				MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostPriority, i, dlgEditSet.Priority);
				MainApp.PropRec.IsChanged = true;
			}

			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostStartMoni, i, ref val);
			if(dlgEditSet.StartMonitor != val)
			{
				MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostStartMoni, i, dlgEditSet.StartMonitor);
				MainApp.PropRec.IsChanged = true;
			}

			for(int m=0; m<m_nMaxCamPart; m++)
			{
				if(iPastData[m] != dlgEditSet.CamPart[m])
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostCamPart, i, m, dlgEditSet.CamPart[m]);
					MainApp.PropRec.IsChanged = true;
				}
			}
			dlgEditSet.Dispose();

			// Marks the slot as registered whether or not any field changed, so that it shows up
			// in the list that is rebuilt next.
			MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostRegFlg, i, true);

			// Rebuild first, then select the new row by its slot index, since the row position
			// depends on which slots are filled.
			DispHostList();
			SetLineHighlight(i);
		}
		
		/// <summary>
		/// 「編集」ボタンクリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			int[] iPastData			= new int[m_nMaxCamPart];

			//　一行も選択されていない場合は処理しない
			if(0 >= lstVwSetHost.SelectedItems.Count)
			{
				return;
			}

			ListViewItem lvi			= lstVwSetHost.SelectedItems[0];
			UsrHostForm dlgEditSet	= new UsrHostForm();
			// The Tag is the store slot index, not the row position. If slots 0 and 5 are filled,
			// the second row has Tag 5.
			int i = (int)lvi.Tag;
			dlgEditSet.HostIndex		= i;
			dlgEditSet.Text			= String.Format( "No.{0}", (i + 1) );

			string sData = null;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, i, ref sData);
			dlgEditSet.HostIpAdr		= sData;
			int sz = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostLevel, i, ref sz);
			dlgEditSet.Level			= sz;
			sz = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostPriority, i, ref sz);
			dlgEditSet.Priority		= sz;
			sz = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostStartMoni, i, ref sz);
			dlgEditSet.StartMonitor	= sz;
			for(int m=0; m<m_nMaxCamPart; m++)
			{
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostCamPart, i, m, ref dlgEditSet.CamPart[m]);
				iPastData[m]			= dlgEditSet.CamPart[m];
			}

			// Same write-back as in Add, but the registration flag is left alone, because an
			// edited slot is already registered.
			if(DialogResult.Cancel == dlgEditSet.ShowDialog())
			{
				dlgEditSet.Dispose();
				return;
			}

			string hst = null;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, i, ref hst);
			if(dlgEditSet.HostIpAdr != hst)
			{
				MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, i, dlgEditSet.HostIpAdr);
				MainApp.PropRec.IsChanged = true;
			}
			
			int val = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostLevel, i, ref val);
			if(dlgEditSet.Level != val)
			{
				MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostLevel, i, dlgEditSet.Level);
				MainApp.PropRec.IsChanged = true;
			}

			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostPriority, i, ref val);
			if(dlgEditSet.Priority != val)
			{
				MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostPriority, i, dlgEditSet.Priority);
				MainApp.PropRec.IsChanged = true;
			}

			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostStartMoni, i, ref val);
			if(dlgEditSet.StartMonitor != val)
			{
				MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostStartMoni, i, dlgEditSet.StartMonitor);
				MainApp.PropRec.IsChanged = true;
			}

			for(int m=0; m<m_nMaxCamPart; m++)
			{
				if(iPastData[m] != dlgEditSet.CamPart[m])
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostCamPart, i, m, dlgEditSet.CamPart[m]);
					MainApp.PropRec.IsChanged = true;
				}
			}
			dlgEditSet.Dispose();

			// Reselects the edited row after the rebuild. The rebuild clears the selection, which
			// otherwise disables Edit and Delete.
			DispHostList();
			SetLineHighlight(i);
		}
		
		protected override void ApplyStandardFormProperty()
		{
			// For both Chinese language settings, the whole page uses the standard font one point
			// smaller. Every other language uses the standard size.
			if( (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.ChineseBig) || (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.ChineseSmall) )
			{
				base.UpdateFontAll( this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize-1 );
				base.SetComboboxProperties( this, 500 );
			}
			else
			{
				base.UpdateFontAll( this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize );
				base.SetComboboxProperties( this, 500 );
			}
		}
		#endregion

		#region Event handler

		/// <summary>
		/// 画面のLoad時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageRecUsrHost_Load(object sender, System.EventArgs e)
		{
			// These two lengths must be read before DispHostList, which loops up to m_nMaxHostCnt.
			MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.UsrHostTbl, ref m_nMaxHostCnt);
			MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.UsrHostCamTbl, ref m_nMaxCamPart);
			DispHostList();
			// Nothing is selected right after the rebuild, so Edit and Delete start disabled until
			// the selection event enables them.
			this.btnEdit.Enabled = false;
			this.btnDel.Enabled	= false;
		}

		/// <summary>
		/// 一覧のSelectItemChange時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstVwSetHost_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Edit works on a single slot, while Delete accepts any number of selected rows.
			if(1 == ((ListView)sender).SelectedItems.Count)
			{
				//　一行のみの場合は「編集」を有効に
				btnEdit.Enabled = true;
			}
			else
			{
				//　行が複数もしくは一行も選択されていない場合は「編集」を無効に
				btnEdit.Enabled = false;
			}

			if(0 < ((ListView)sender).SelectedItems.Count)
			{
				//　一行以上が選択状態の場合は「削除」を有効に
				btnDel.Enabled = true;
			}
			else
			{
				//　一行も選択されていない場合は「削除」を無効に
				btnDel.Enabled = false;
			}
		}
				
		#endregion

		#region IPL set information

		/// <summary>
		/// 現在の設定値を一覧に登録する
		/// </summary>
		private void DispHostList()
		{
			// Rows are added only for slots the store reports as not empty, so row positions and
			// slot numbers can differ.
			lstVwSetHost.Items.Clear();
			bool bEmpty = false;
			for(int i=0; i<m_nMaxHostCnt; i++)
			{
				//　登録状態を取得
				MainApp.PropRec.IsEmpty((int)RecProperties.PropRecKind.UsrHostTbl, i, ref bEmpty);
				if(false == bEmpty)
				{
					// Example: with 8 slots and only slots 0 and 5 filled, the rows read "1" and
					// "6", with Tags 0 and 5, and the label shows "2/ 8".
					ListViewItem lvi = new ListViewItem( String.Format( "{0:d}", (i+1) ) );
					lvi.Tag = i;
					lstVwSetHost.Items.Add( lvi );

					string data = null;
					MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, i, ref data);
					lvi.SubItems.Add( data );
					int level = 0;
					MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostLevel, i, ref level);
					// The Level column shows the store's display string for the stored level
					// value, not the raw number.
					lvi.SubItems.Add( MainApp.PropRec.GetString((int)RecProperties.PropRecKind.UsrHostLevel, level) );
				}
			}
			this.labelListNum.Text = String.Format( "{0:d}/ {1:d}",  lstVwSetHost.Items.Count, m_nMaxHostCnt );
				
			// Add is disabled once every slot is filled, because there is no slot left for a new
			// host.
			if(m_nMaxHostCnt <= lstVwSetHost.Items.Count)
			{
				btnAdd.Enabled = false;
			}
			else
			{
				btnAdd.Enabled = true;
			}

			// When no host remains registered, UsrBaseAuthHost is written as false in the store.
			if (lstVwSetHost.Items.Count == 0){
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrBaseAuthHost, false);
            }
		}

		/// <summary>
		/// 一覧の行を反転させる
		/// </summary>
		/// <param name="tblNum"></param>
		protected void SetLineHighlight(int tblNum)
		{
    		int i;
        	int tgNum = -1;
        	// Linear search for the row whose Tag equals the slot number. If none matches, tgNum
        	// stays -1 and nothing is selected.
        	for(i=0; i<lstVwSetHost.Items.Count; i++)
            {
                if(tblNum == (int)(lstVwSetHost.Items[i].Tag))
                {
                    tgNum = i;
                }
            }
           	if(-1 != tgNum)
            {
                // Setting Selected raises SelectedIndexChanged, which enables Edit and Delete
                // again for this row.
                lstVwSetHost.Items[tgNum].Selected = true;
                lstVwSetHost.Items[tgNum].Focused = true;
            }
		}
		#endregion IPL set information
		
		#region 削除
		/// <summary>
		/// 一覧で選択されている行を削除する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			//　一行も選択されていない場合は処理しない
			if(0 >= lstVwSetHost.SelectedItems.Count)
			{
				return;
			}

			// Stops here if the user answers No to the delete confirmation. Nothing in the store
			// has changed at that point.
			if ( DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox( this ) )
			{
				return;
			}
			//　削除対象の行を配列に格納
			int[] delIndex		= new int[lstVwSetHost.SelectedItems.Count];
			int cntSetSelected	= 0;
			// Items are visited in row order, so delIndex ends up in ascending row positions.
			foreach( ListViewItem lvi in lstVwSetHost.Items )
			{
				if( lvi.Selected )
				{
					delIndex[cntSetSelected] = lvi.Index;
					cntSetSelected++;
				}
			}
			// The list is not rebuilt until the end, so Items.Count stays fixed during the loop.
			// cntDeleted shrinks the bound of the copy loop by one for each row already removed.
			int cntDeleted = 0;

			//　削除
			for(int i=(delIndex.Length-1); i>=0; i--)
			{
				// Example with four rows tagged 0 to 3, deleting row 1: slot 2 is copied into slot
				// 1, then slot 3 into slot 2, and the loop breaks at row 4, so slot 3 is erased.
				int canDelNumber = delIndex[i];
				int j				= canDelNumber;

				// Copies each following row's slot into the slot of the row above it until the end
				// of the remaining rows or the maximum slot count, then erases the last row's slot.
				while(canDelNumber < (lstVwSetHost.Items.Count - cntDeleted))
				{
					canDelNumber = j+1;
					// Stops at the maximum slot count or past the last row so that no read goes
					// past the end of the array or the list.
					if(canDelNumber == this.m_nMaxHostCnt || canDelNumber >= lstVwSetHost.Items.Count)
					{
						break;
					}
					// Rows list only the non-empty slots, so each row's slot is its Tag.
					int nSrcSlot	= (int)lstVwSetHost.Items[canDelNumber].Tag;
					int nDstSlot	= (int)lstVwSetHost.Items[j].Tag;

					string sData = null;
					int n = 0;
					int camPart;
					// Buffer for the source slot's part values, which are read fully before any of
					// them is written to the destination slot.
					int[] dataRel	= new int[m_nMaxCamPart];
					//保存してある次アドレスからデータＧＥＴ
					MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, nSrcSlot, ref sData);
					MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostLevel, nSrcSlot, ref n);
					int level		= n;
					n = 0;
					MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostPriority, nSrcSlot, ref n);
					int priority	= n;
					n = 0;
					MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostStartMoni, nSrcSlot, ref n);
					int mtr			= n;
					for(int m=0; m<m_nMaxCamPart; m++)
					{
						camPart = 0;
						MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostCamPart, nSrcSlot, m, ref camPart);
						dataRel[m]	= camPart;
					}

					//取得してきたデータを登録
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, nDstSlot, sData);
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostLevel, nDstSlot, level);
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostPriority, nDstSlot, priority);
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostStartMoni, nDstSlot, mtr);
					for(int m=0; m<m_nMaxCamPart; m++)
					{
						MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.UsrHostCamPart, nDstSlot, m, dataRel[m]);
					}
					j++;
				}

				// canDelNumber has moved one past the last row copied, so row canDelNumber-1 holds the
				// slot left duplicated at the end.
				MainApp.PropRec.Erase( (int)RecProperties.PropRecKind.UsrHostTbl, (int)lstVwSetHost.Items[canDelNumber-1].Tag );
				cntDeleted++;
			}
			// The store has been rewritten, so the page is marked changed. The buttons are
			// disabled because the rebuild clears the selection.
			MainApp.PropRec.IsChanged = true;
			btnEdit.Enabled = false;
			btnDel.Enabled	= false;
			DispHostList();
		}
		#endregion 削除

		#region Implementation

		/// <summary>
		/// Releases the designer container's components before the base class disposes the
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Code generated by the designer
		/// <summary>
		/// Builds the controls and hooks up the Load, selection and button handlers. The
		/// constructor replaces the fixed texts set here with worded ones right after this call.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelSetHost					= new System.Windows.Forms.Panel();
			this.labelListNum					= new System.Windows.Forms.Label();
			this.btnDel						= new System.Windows.Forms.Button();
			this.btnEdit						= new System.Windows.Forms.Button();
			this.btnAdd						= new System.Windows.Forms.Button();
			this.lstVwSetHost					= new System.Windows.Forms.ListView();
			this.labelSetHost					= new System.Windows.Forms.Label();
			this.panelSetHost.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSetHost
			// 
			this.panelSetHost.BackColor = MainApp.SettingColor;
			this.panelSetHost.Controls.Add(this.labelListNum);
			this.panelSetHost.Controls.Add(this.btnDel);
			this.panelSetHost.Controls.Add(this.btnEdit);
			this.panelSetHost.Controls.Add(this.btnAdd);
			this.panelSetHost.Controls.Add(this.lstVwSetHost);
			this.panelSetHost.Controls.Add(this.labelSetHost);
			this.panelSetHost.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelSetHost.Location = new System.Drawing.Point(18, 20);
			this.panelSetHost.Name = "panelSetHost";
			this.panelSetHost.Size = new System.Drawing.Size(675, 521);
			this.panelSetHost.TabIndex = 1;
			// 
			// labelListNum
			// 
			this.labelListNum.AutoSize = true;
			this.labelListNum.Location = new System.Drawing.Point(15, 499);
			this.labelListNum.Name = "labelListNum";
			this.labelListNum.Size = new System.Drawing.Size(43, 13);
			this.labelListNum.TabIndex = 13;
			this.labelListNum.Text = "0 / 64";
			// 
			// btnDel
			// 
			this.btnDel.BackColor = System.Drawing.SystemColors.Control;
			this.btnDel.Location = new System.Drawing.Point(571, 128);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(96, 23);
			this.btnDel.TabIndex = 4;
			this.btnDel.Text = "削除";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
			this.btnEdit.Location = new System.Drawing.Point(571, 83);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(96, 23);
			this.btnEdit.TabIndex = 3;
			this.btnEdit.Text = "編集";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdd.Location = new System.Drawing.Point(571, 40);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(96, 23);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "追加";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lstVwSetHost
			// 
			this.lstVwSetHost.FullRowSelect = true;
			this.lstVwSetHost.HideSelection = false;
			this.lstVwSetHost.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstVwSetHost.Location = new System.Drawing.Point(15, 40);
			this.lstVwSetHost.Name = "lstVwSetHost";
			this.lstVwSetHost.Size = new System.Drawing.Size(548, 456);
			this.lstVwSetHost.TabIndex = 1;
			this.lstVwSetHost.UseCompatibleStateImageBehavior = false;
			this.lstVwSetHost.View = System.Windows.Forms.View.Details;
			this.lstVwSetHost.SelectedIndexChanged += new System.EventHandler(this.lstVwSetHost_SelectedIndexChanged);
			// 
			// labelSetHost
			// 
			this.labelSetHost.BackColor = MainApp.TitleColor;
			this.labelSetHost.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSetHost.ForeColor = System.Drawing.Color.White;
			this.labelSetHost.Location = new System.Drawing.Point(0, 0);
			this.labelSetHost.Name = "labelSetHost";
			this.labelSetHost.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelSetHost.Size = new System.Drawing.Size(675, 32);
			this.labelSetHost.TabIndex = 8;
			this.labelSetHost.Text = "ホスト登録";
			this.labelSetHost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PageRecUsrHost
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			this.Controls.Add(this.panelSetHost);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.Name = "PageRecUsrHost";
			this.Load += new System.EventHandler(this.PageRecUsrHost_Load);
			this.panelSetHost.ResumeLayout(false);
			this.panelSetHost.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
