/*
 * Edits one host entry in a modal dialog. The caller sets HostIndex before showing it. Load fills
 * the IP boxes and combos from MainApp.PropRec, builds a 4×4 grid of camera-partition combos
 * cloned from a hidden template, and the page links switch which 16 entries of m_camPart the grid
 * shows. DisplayPage and SavePage copy between the grid and m_camPart at offset m_HostPageNo × 16,
 * and CheckPage must pass before a page switch or a save. On Save the inputs are validated, the IP
 * is normalized and checked against other hosts, and the results are left in the public properties
 * with DialogResult OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// ホストフォーム画面クラス
	/// </summary>
	public partial class UsrHostForm : CommonForm
	{
		#region Protected Enums

		/// <summary>
		/// エラーワードID
		/// </summary>
		/// <remarks>
		/// デザイナで codeblock 入れられないから protected で。
		/// 以下、適宜同じ。
		/// </remarks>
		protected enum ErrorWordIds
		{
			/// <summary>
			/// ダミー用
			/// </summary>
			Dummy = 0,

			/// <summary>
			/// "エラー"
			/// </summary>
			ErrorTitle = 3011015,

			/// <summary>
			/// "重複しています"
			/// </summary>
			ErrorDuplication = ErrorTitle + 1,					// = 3011016;
		}

		/// <summary>
		/// NumDefines
		/// </summary>
		protected enum NumDefines
		{
			/// <summary>
			/// ダミー用
			/// </summary>
			Dummy = 0,

			/// <summary>
			/// 行
			/// </summary>
			RowNum = 4,

			/// <summary>
			/// 列
			/// </summary>
			ColumnNum = 4,

			/// <summary>
			/// 1ページ中の数
			/// </summary>
			NumOfPage = RowNum * ColumnNum,
		}

		/// <summary>
		/// WordIds
		/// </summary>
		protected enum WordIds
		{
			/// <summary>
			/// ダミー用
			/// </summary>
			Dummy = 0,

			/// <summary>
			/// "ホストIPアドレス"  [ホストフォーム]
			/// </summary>
			HostAdr = 2283002,
	
			/// <summary>
			/// "レベル"            [ホストフォーム]
			/// </summary>
			Level = HostAdr + 1,		// = 2283003;
			
			/// <summary>
			/// "優先度"            [ホストフォーム]
			/// </summary>
			Priority = Level + 1,		// = 2283004;
			
			/// <summary>
			/// "スタートモニター"  [ホストフォーム]
			/// </summary>
			StartMonitor = Priority + 1,// = 2283005;
			
			/// <summary>
			/// "カメラパーティション"   [ホストフォーム]
			/// </summary>
			CamPartition = StartMonitor + 1,	// = 2283006;
			
			/// <summary>
			/// "設定保存"     [共通]
			/// </summary>
			Save = 3000003,
	
			/// <summary>
			/// "キャンセル"   [共通]
			/// </summary>
			Cancel = 110200041,
			
			/// <summary>
			/// "CAM"   [システム優先順位タブ]
			/// </summary>
			CamNo = 2000220,
		}

		#endregion

		#region Public Fields

		/// <summary>
		/// ホストインデックス
		/// </summary>
		public int HostIndex
		{
			// Selects the PropRec record that Load reads the stored IP and combo defaults from,
			// and the one entry CheckDuplication skips, so it has to be set before the form loads.
			get { return m_HostIndex; }
			set { m_HostIndex = value; }
		}

		/// <summary>
		/// スタートモニター値
		/// </summary>
		public int StartMonitor
		{
			get { return m_StartMonitor; }
			set { m_StartMonitor = value; }
		}

		/// <summary>
		/// 優先度値
		/// </summary>
		public int Priority
		{
			get { return m_Priority; }
			set { m_Priority = value; }
		}

		/// <summary>
		/// レベル値
		/// </summary>
		public int Level
		{
			get { return m_Level; }
			set { m_Level = value; }
		}

		/// <summary>
		/// ホストIPアドレス値
		/// </summary>
		public string HostIpAdr
		{
			// Holds the normalized dotted address, e.g. "192.168.1.*", written by btnSave_Click
			// only after every check has passed.
			get { return m_HostIpAdr; }
			set { m_HostIpAdr = value; }
		}

		/// <summary>
		/// カメラパーティション値
		/// </summary>
		public int[] CamPart
		{
			// Flat array of partition values indexed page × 16 + slot; DisplayPage and SavePage
			// touch indexes up to (m_HostPageNo + 1) × 16 − 1, so an array set here needs at least
			// that many entries for every page that can be shown.
			get { return m_camPart; }
			set { m_camPart = value; }
		}

		#endregion


		#region Private Varriables

		/// <summary>
		/// カメラコントロール情報保存リスト
		/// </summary>
		protected UserAdminSetInfo[] m_hostSetting;

		/// <summary>
		/// 各ページLinkLabelコントロール
		/// </summary>
		private LinkLabel[] m_pageLinks;

		/// <summary>
		/// IPアドレス入力用テキストボックス
		/// </summary>
		protected TextBoxExt[] m_txtHostIP;

		/// <summary>
		/// ページ番号（0～3）
		/// </summary>
		private int m_HostPageNo;
	
		/// <summary>
		/// ホストインデックス
		/// </summary>
		protected int m_HostIndex;

		/// <summary>
		/// スタートモニター値
		/// </summary>
		protected int m_StartMonitor;

		/// <summary>
		/// 優先度値
		/// </summary>
		protected int m_Priority;

		/// <summary>
		/// レベル値
		/// </summary>
		protected int m_Level;

		/// <summary>
		/// ホストIPアドレス値
		/// </summary>
		protected string m_HostIpAdr;

		/// <summary>
		/// カメラパーティション値
		/// </summary>
		protected int[] m_camPart;

		#endregion


		#region Constructor

		/// <summary>
		/// ホストフォーム画面クラス演算子
		/// </summary>
		public UsrHostForm()
		{
			InitializeComponent();

			// 言語設定
			labelHostAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.HostAdr);
			labelLevel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Level);
			labelPriority.Text = MainApp.WordCtrl.GetWord((int)WordIds.Priority);
			labelStartMonitor.Text = MainApp.WordCtrl.GetWord((int)WordIds.StartMonitor);
			btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);
			btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);
			labelCamNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamNo);
			labelCamPartition.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamPartition);
			// Each link's Tag holds its page number 0–3, which m_HostPageNo_LinkClick casts back
			// to int to pick the page.
			m_pageLinks
				= new LinkLabel[] { linkLabelPage1, linkLabelPage2, linkLabelPage3, linkLabelPage4 };
			for(int i=0; i<m_pageLinks.Length; i++)
			{
				m_pageLinks[i].LinkClicked +=new LinkLabelLinkClickedEventHandler(m_HostPageNo_LinkClick);
				m_pageLinks[i].Tag = i;
			}
			m_txtHostIP = new TextBoxExt[]
			{ txtHostAdr1, txtHostAdr2, txtHostAdr3, txtHostAdr4 };

			// The handler is attached before Load fills the boxes, so loading a stored address
			// raises TextChanged and enables Save once all four parts are non-empty.
			for(int i=0; i<m_txtHostIP.Length; i++)
			{
				m_txtHostIP[i].TextChanged +=new EventHandler(m_txtHostIP_TextChanged);
			}
			// Save starts disabled; only m_txtHostIP_TextChanged turns it on.
			btnSave.Enabled = false;

			// The designer panel serves only as a template: Load copies its size, position,
			// border, label and combo for the 16 grid cells, and the original stays hidden.
			panelCamPartition.Visible = false;

			// camPartSize receives the length of the HOST_CAM_PARTITION_ALL array, which fixes how
			// many entries m_camPart holds.
			int camPartSize = 0;
			MainApp.PropRec.GetArrayLength(PropRecDefs.PropIds.HOST_CAM_PARTITION_ALL, ref camPartSize);
			this.m_camPart = new int[camPartSize];
		}

		#endregion


		#region Event handler


		/// <summary>
		/// キャンセルクリックイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult to Cancel closes the modal form without copying the combo or IP
			// values into the host fields.
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// ロード時イベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void UsrHostForm_Load(object sender, EventArgs e)
		{
			// ホストIPアドレスコンポーネント
			CommonControl.SetTextProperty(PropRecDefs.PropIds.HOST_IP_ADR_FIRST, txtHostAdr1);
			// The two middle octets share the HOST_IP_ADR text settings, while the first and last
			// octets use their own property IDs.
			CommonControl.SetTextProperty(PropRecDefs.PropIds.HOST_IP_ADR, txtHostAdr2);
			CommonControl.SetTextProperty(PropRecDefs.PropIds.HOST_IP_ADR, txtHostAdr3);
			CommonControl.SetTextProperty(PropRecDefs.PropIds.HOST_IP_ADR_LAST, txtHostAdr4);
			
			// レベルコンポーネント
			AddComboBoxItems(PropRecDefs.PropIds.HOST_LEVEL, comboLevel);
			// AddComboBoxItems has to fill the list before SetComboBoxDefaultIndex can select the
			// entry stored for HostIndex.
			SetComboBoxDefaultIndex(PropRecDefs.PropIds.HOST_LEVEL, HostIndex, comboLevel);

			// 優先度コンポーネント
			AddComboBoxItems(PropRecDefs.PropIds.HOST_PRIORITY, comboPriority);
			SetComboBoxDefaultIndex(PropRecDefs.PropIds.HOST_PRIORITY, HostIndex, comboPriority);

			// スタートモニターコンポーネント
			AddComboBoxItems(PropRecDefs.PropIds.HOST_START_MONITOR, comboStartMonitor);
			SetComboBoxDefaultIndex(PropRecDefs.PropIds.HOST_START_MONITOR, HostIndex, comboStartMonitor);

			// カメラパーティションテーブル設定
			AddComboBoxItems(PropRecDefs.PropIds.HOST_CAM_PARTITION_TBL, comboCamPartition);
			m_hostSetting = new UserAdminSetInfo[(int)NumDefines.RowNum *(int)NumDefines.ColumnNum];
			for(int i = 0; i < (int)NumDefines.RowNum; ++i)
			{
				for(int k = 0; k < (int)NumDefines.ColumnNum; ++k)
				{
					var newPanel = new Panel();
					// Outer index i is the column and inner k the row: x steps by the template
					// width and y by its height plus 2 pixels, e.g. i=1, k=2 lands at (7 + 160, 42
					// + 2×34) = (167, 110).
					newPanel.Location = new Point(
						i * this.panelCamPartition.Width + this.panelCamPartition.Location.X,
						k * (this.panelCamPartition.Height + 2) + this.panelCamPartition.Location.Y
					);
					newPanel.Size = this.panelCamPartition.Size;
					newPanel.BorderStyle = this.panelCamPartition.BorderStyle;
					newPanel.TabIndex = 0; //この設定が無いとScrollContorolInObjectでエラー

					//label
					LabelExt newLabel = this.labelCamNo.Clone();

					//comboBox
					ComboBoxExt newComboBox = this.comboCamPartition.Clone();

					newPanel.Controls.Add(newLabel);
					newPanel.Controls.Add(newComboBox);
					this.panelCamPartitionTbl.Controls.Add(newPanel);

					// Slots are numbered down each column, index = i × 4 + k, so i=1, k=2 is slot
					// 6; ChangeItemPage, DisplayPage, SavePage and CheckPage all walk this slot
					// order.
					m_hostSetting[i * (int)NumDefines.ColumnNum + k] = new UserAdminSetInfo(newPanel, newLabel, newComboBox);
				}
			}
			// BugNo:7017 For adding multiple CAM based on 16 limit.
			int targetCAM = 0;
			// Any nonzero status from reading the camera-name array length aborts loading with
			// PropEditorException(4); on success targetCAM holds the camera count.
			int numCAM = MainApp.PropRec.GetArrayLength(PropRecDefs.PropIds.CAM_NAME, ref targetCAM);
			if (numCAM != 0)
				throw new PropEditorException(4);
			// Integer division counts whole pages only: 40 cameras give 2, hiding links 3 and 4.
			int pageCnt = targetCAM / (int)NumDefines.NumOfPage;
			for(int i = 0; i < m_pageLinks.Length; i++)
			{
				// Each visible link widens panelPageLink to its own right edge, so the panel ends
				// as wide as the last shown link; with 2 pages that is 56 + 50 = 106.
				if(i < pageCnt)
					this.panelPageLink.Size = new Size(m_pageLinks[i].Location.X + m_pageLinks[i].Size.Width, this.panelPageLink.Size.Height);
				else
					m_pageLinks[i].Visible = false;
			}

			// Centers the link strip in the 675-wide table: for width 106, x = 675/2 − 106/2 = 337
			// − 53 = 284.
			panelPageLink.Location = new Point(panelCamPartitionTbl.Size.Width / 2 - panelPageLink.Size.Width / 2, panelPageLink.Location.Y);


			//ホストIPアドレス表示
			string hostIPAdr = null;
			MainApp.PropRec.GetValue(PropRecDefs.PropIds.HOST_IP_ADR, HostIndex, ref hostIPAdr);
			// The stored address is split on '.' and each part goes into the box at the same
			// position, which raises TextChanged for each box.
			if(hostIPAdr != null)
			{
				string[] splitAry = hostIPAdr.Split('.');
				for(int i = 0; i < splitAry.Length; i++)
				{
					m_txtHostIP[i].Text = splitAry[i];
				}
			}
			
			// Labels and link states are set before DisplayPage loads the values for m_HostPageNo,
			// which is 0 on first load.
			ChangeItemPage();

			DisplayPage();
		}

		/// <summary>
		/// ページ番号クリックイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">LinkLabelLinkClickedEventArgs</param>
		private void m_HostPageNo_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (!CheckPage())
				return;
			
			// Values are copied from the combos into m_camPart before the page number changes,
			// because SavePage writes at the current page's offset.
			SavePage();

			// The constructor wires this handler to the four page links, whose Tag it reads as the
			// new page number.
			LinkLabel tmpLabel = (LinkLabel)sender;
			this.m_HostPageNo = (int)tmpLabel.Tag;

			ChangeItemPage();

			DisplayPage();
		}


		/// <summary>
		/// ページのリンクラベルを明示
		/// </summary>
		private void ChangeItemPage()
		{
			for(int index=0; index<m_hostSetting.Length; index++)
			{
				// camIndex counts from the first camera overall, e.g. page 1 slot 3 gives 19, and
				// the label is the word at ID CamNo + 19, so camera labels rely on consecutive
				// word IDs.
				int camIndex = this.m_HostPageNo * m_hostSetting.Length + index;
				this.m_hostSetting[index].LabelCamIndex.Text
					= MainApp.WordCtrl.GetWord((int)WordIds.CamNo + camIndex);
			}

			// All links are re-enabled first and the current page's link is then disabled below;
			// the designer's black DisabledLinkColor makes that link read as plain text.
			for(int linkIndex=0; linkIndex<m_pageLinks.Length; linkIndex++)
			{
				for(int i=0; i<m_pageLinks[linkIndex].Links.Count; i++)
				{
					m_pageLinks[linkIndex].Links[i].Enabled = true;
				}
				m_pageLinks[linkIndex].TabStop = true;
				m_pageLinks[linkIndex].LinkBehavior = LinkBehavior.SystemDefault;
			}

			for(int i=0; i<m_pageLinks[m_HostPageNo].Links.Count; i++)
			{
				m_pageLinks[m_HostPageNo].Links[i].Enabled = false;
			}
			m_pageLinks[m_HostPageNo].TabStop = false;
			m_pageLinks[m_HostPageNo].LinkBehavior = LinkBehavior.NeverUnderline;
		}

		/// <summary>
		/// ページを画面に表示する
		/// </summary>
		private void DisplayPage()
		{
			// Page 2 starts at 2 × 16 = 32, so the combos show m_camPart[32..47].
			int startIndex = m_HostPageNo * m_hostSetting.Length;

			for(int index = 0; index < m_hostSetting.Length; index++)
			{
				m_hostSetting[index].ComboCamCtrl.SetInternalVal(m_camPart[startIndex + index]);
			}
		}

		/// <summary>
		/// ページを保存する
		/// </summary>
		private void SavePage()
		{
			// Mirrors DisplayPage, writing the 16 combo values back to the same offset, so
			// m_HostPageNo must still be the page on screen when this runs.
			int startIndex = m_HostPageNo * m_hostSetting.Length;

			for(int index = 0; index < m_hostSetting.Length; index++)
			{
				m_camPart[startIndex + index] = m_hostSetting[index].ComboCamCtrl.GetInternalVal();
			}
		}

		/// <summary>
		/// ページのデータが正常がのチェックする
		/// </summary>
		/// <returns>正常：true　異常：false</returns>
		private bool CheckPage()
		{
			int ret = 0;
			for(int index = 0; index < m_hostSetting.Length; index++)
			{
				// カメラパーティションコンポーネント
				ret = MainApp.PropRec.CheckValue(PropRecDefs.PropIds.HOST_CAM_PARTITION_TBL, m_hostSetting[index].ComboCamCtrl.GetInternalVal());
				// The first slot that CheckValue rejects is reported through CommonControl.Error
				// and ends the loop, so only one error shows at a time.
				if(ret != 0)
				{
					CommonControl.Error( this, m_hostSetting[index].ComboCamCtrl, ret);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 保存ボタンイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void btnSave_Click(object sender, EventArgs e)
		{
			string valHoseIP = null;
			int ret = 0;

			// ホストIPアドレス
			valHoseIP = txtHostAdr1.Text + "."
						+ txtHostAdr2.Text + "."
						+ txtHostAdr3.Text + "."
						+ txtHostAdr4.Text;
			// The joined text, e.g. "192.168.001.*", is validated as a whole; on failure the error
			// is reported against the first box whichever part is wrong.
			ret = MainApp.PropRec.CheckValue(PropRecDefs.PropIds.HOST_IP_ADR, valHoseIP);
			if(ret != 0)
			{				
				CommonControl.Error(this, txtHostAdr1, ret);
				return;
			}

			// この時点でret == 0

			// ホストIPアドレス
			int hostIP1 = int.Parse(txtHostAdr1.Text);
			
			// After validation each part is parsed and reformatted to drop leading zeros, with "*"
			// kept as is: "192.168.001.*" becomes "192.168.1.*". The first part is always parsed
			// as a number.
			valHoseIP = hostIP1.ToString() + ".";

			if(txtHostAdr2.Text != "*")
				valHoseIP += int.Parse(txtHostAdr2.Text).ToString() + ".";
			else
				valHoseIP += txtHostAdr2.Text + ".";

			if(txtHostAdr3.Text != "*")
				valHoseIP += int.Parse(txtHostAdr3.Text).ToString() + ".";
			else
				valHoseIP += txtHostAdr3.Text + ".";

			if(txtHostAdr4.Text != "*")
				valHoseIP += int.Parse(txtHostAdr4.Text).ToString();
			else
				valHoseIP += txtHostAdr4.Text;
			
			//重複チェック
			if(!this.CheckDuplication(valHoseIP))
			{
				// The normalized form matters here because CheckDuplication compares the strings
				// exactly.
				CommonControl.ShowErrMsgBox(this, (int)ErrorWordIds.ErrorTitle, (int)ErrorWordIds.ErrorDuplication);
				return;
			}



			// レベル
			ret = MainApp.PropRec.CheckValue(PropRecDefs.PropIds.HOST_LEVEL, comboLevel.GetInternalVal());
			if (ret != 0)
			{
				CommonControl.Error(this, comboLevel, ret);
				return;
			}

			// 優先度
			ret = MainApp.PropRec.CheckValue(PropRecDefs.PropIds.HOST_PRIORITY, comboPriority.GetInternalVal());
			if(ret != 0)
			{
				CommonControl.Error( this, comboPriority, ret);
				return;
			}

			// スタートモニター
			ret = MainApp.PropRec.CheckValue(PropRecDefs.PropIds.HOST_START_MONITOR, comboStartMonitor.GetInternalVal());
			if(ret != 0)
			{
				CommonControl.Error( this, comboStartMonitor, ret);
				return;
			}

			// カメラパーティションテーブル
			if(!CheckPage())
				return;

			// These fields are written only after every check passes; any earlier return leaves
			// them unchanged and the dialog open.
			m_HostIpAdr = valHoseIP;
			m_Level = comboLevel.GetInternalVal();
			m_Priority = comboPriority.GetInternalVal();
			m_StartMonitor = comboStartMonitor.GetInternalVal();

			// Stores the page on screen, which CheckPage just validated; pages left earlier were
			// checked and saved by m_HostPageNo_LinkClick.
			SavePage();

			// Setting DialogResult to OK closes the modal form so the caller can read the
			// properties.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// ホストIPアドレスの重複チェック
		/// </summary>
		/// <param name="valHostIP">ホストIPアドレス</param>
		/// <returns>重複していない：true, 重複している:false</returns>
		private bool CheckDuplication(string valHostIP)
		{
			string hostIP = null;
			bool isEmpty = false;
			int amount = 0;

			// amount is the host table length; empty slots and this form's own HostIndex are
			// skipped, so saving a host with its own unchanged address is not reported as a
			// duplicate.
			MainApp.PropRec.GetArrayLength(PropRecDefs.PropIds.HOST_TBL, ref amount);
			// 有効配列数分
			for(int i = 0; i < amount; i++)
			{
				// 空でないかどうかを確認
				MainApp.PropRec.IsEmpty(PropRecDefs.PropIds.HOST_TBL, i, ref isEmpty);

				if(!isEmpty && i != m_HostIndex)	// 対象インデックス以外かつ空が検出できなければ
				{
					MainApp.PropRec.GetValue(PropRecDefs.PropIds.HOST_IP_ADR, i, ref hostIP);
					if(valHostIP == hostIP)	// ホストIPアドレスとの重複が見つかった
					{
						return false;
					}
				}
			}

			return true;
		}

		#endregion

		/// <summary>
		/// フォーム内のテキストボックスの値に変更があったら、ホスト設定[保存]ボタンを有効にするか無効にするかを判定する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void m_txtHostIP_TextChanged(object sender, EventArgs e)
		{
			// Only presence of all four parts is checked here; their content is validated when
			// Save is clicked.
			if (txtHostAdr1.Text == null || txtHostAdr1.Text == "" 
				|| txtHostAdr2.Text == null || txtHostAdr2.Text == "" 
				|| txtHostAdr3.Text == null || txtHostAdr3.Text == ""
				|| txtHostAdr4.Text == null || txtHostAdr4.Text == "" )
			{
				btnSave.Enabled = false;
			}
			else
			{
				btnSave.Enabled = true;
			}
		}
	}
}
