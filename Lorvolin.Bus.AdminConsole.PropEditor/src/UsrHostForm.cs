/*
 * Runs a dialog that edits one host entry of the property record: its IP address, level, priority,
 * start monitor, and a partition value for each camera, with 16 cameras shown per page. Load reads
 * the stored values at m_HostIndex, so HostIndex must be set before the form loads. Load also
 * fills the option lists from PropRec and builds a 4x4 grid of panels from a hidden template. A
 * page link changes the page only after CheckPage accepts the visible combos; SavePage then copies
 * them into m_camPart, and DisplayPage shows the new page. Save checks every field, rejects an
 * address used by another registered host, and fills the result fields before closing with OK.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lorvolin.Bus.AdminConsole.AcForms;
	using Lorvolin.Bus.AdminConsole.AcDocument;

	/// <summary>
	/// UsrHostForm の概要の説明です。
	/// </summary>
	public class UsrHostForm : CommonForm
	{
		/// <summary>
		/// Slot of the host being edited. Load reads this host's stored values, and
		/// CheckDuplication skips this slot when it looks for address clashes.
		/// </summary>
		public int HostIndex
		{
			set
			{
				this.m_HostIndex = value;
			}
			get
			{
				return this.m_HostIndex;
			}
		}

		/// <summary>
		/// Result value, written by btnSave_Click only after every check passes.
		/// </summary>
		public int StartMonitor
		{
			set
			{
				this.m_StartMonitor = value;
			}
			get
			{
				return this.m_StartMonitor;
			}
		}

		public int Priority
		{
			set
			{
				this.m_Priority = value;
			}
			get
			{
				return this.m_Priority;
			}
		}

		public int Level
		{
			set
			{
				this.m_Level = value;
			}
			get
			{
				return this.m_Level;
			}
		}

		/// <summary>
		/// Result address in the normalized form built by btnSave_Click, for example "10.0.*.5".
		/// </summary>
		public string HostIpAdr
		{
			set
			{
				this.m_HostIpAdr = value;
			}
			get
			{
				return this.m_HostIpAdr;
			}
		}

		/// <summary>
		/// The setter replaces the buffer that DisplayPage reads and SavePage writes. An array
		/// assigned here must cover every page that can be reached, at 16 entries per page.
		/// </summary>
		public int[] CamPart
		{
			set
			{
				this.m_camPart = value;
			}
			get
			{
				return this.m_camPart;
			}
		}

		// .NET定形変数宣言領域ここから---
		private System.ComponentModel.IContainer components = null;
        private Panel panelStartMonitor;
        private AcForms.ComboBoxExt comboStartMonitor;
        private Label labelStartMonitor;
        private Panel panelPriority;
        private AcForms.ComboBoxExt comboPriority;
        private Label labelPriority;
        private Panel panelLevel;
        private AcForms.ComboBoxExt comboLevel;
        private Label labelLevel;
        private Panel panelHostAdr;
        private Label labelHostAdr;
        private Button btnCancel;
        private Button btnSave;
        private Panel panelCamPartitionTbl;
        private Label labelCamPartition;
        private Panel panelCamPartition;
        private AcForms.ComboBoxExt comboCamPartition;
        private LabelExt labelCamNo;
        /// <summary>
        /// Partition value for each camera across all pages. Camera n of page p lives at p*16+n.
        /// </summary>
        protected int[] m_camPart;
        /// <summary>
        /// The four page links in order. Each link's Tag holds its position in this array.
        /// </summary>
        private LinkLabel[] m_pageLinks;
        /// <summary>
        /// The 16 on-screen slots of one page. The same controls are reused for every page, and
        /// only their captions and values change.
        /// </summary>
        protected UserAdminSetInfo[] m_hostSetting;
        private int m_HostPageNo;   //現在表示中のページ番号(0～）
        /// <summary>
        /// Set through HostIndex before Load runs.
        /// </summary>
        protected int m_HostIndex;
        protected int m_StartMonitor;
        protected int m_Priority;
        protected int m_Level;
        protected string m_HostIpAdr;
        private AcForms.TextBoxExt txtHostAdr4;
        private AcForms.TextBoxExt txtHostAdr1;
        private AcForms.TextBoxExt txtHostAdr3;
        private AcForms.TextBoxExt txtHostAdr2;
        private Panel panelPageLink;
        private LinkLabel linkLabelPage4;
        private LinkLabel linkLabelPage3;
        private LinkLabel linkLabelPage2;
        private LinkLabel linkLabelPage1;
        private Label label3;
        private Label label2;
        private Label label1;
        /// <summary>
        /// The four address boxes in display order. Load fills them from the split stored address.
        /// </summary>
        protected TextBoxExt[] m_txtHostIP;
        // .NET定形変数宣言領域ここまで---


        /// <summary>
        /// コンストラクタ（.NET部分）
        /// </summary>
        public UsrHostForm()
        {
            // .NET定形
            //
            InitializeComponent();

            // 変数初期化処理  

            this.labelHostAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.HostAdr);
            // Labels take their text from WordCtrl at run time, which replaces the designer text.
            this.labelLevel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Level);
            this.labelPriority.Text = MainApp.WordCtrl.GetWord((int)WordIds.Priority);
            this.labelStartMonitor.Text = MainApp.WordCtrl.GetWord((int)WordIds.StartMonitor);
            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);
            // The caption of the template camera label. ChangeItemPage later gives each cloned
            // label its own camera caption.
            this.labelCamNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamNo);
            this.labelCamPartition.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamPartition);

            // ページリンク
            m_pageLinks = new LinkLabel[] {
                this.linkLabelPage1,
                this.linkLabelPage2,
                this.linkLabelPage3,
                this.linkLabelPage4 };

            // リンクラベルにクリックイベントを登録
            for (int i = 0; i < m_pageLinks.Length; i++)
            {
                // All four links share one handler, which uses Tag to find the page.
                m_pageLinks[i].LinkClicked += new LinkLabelLinkClickedEventHandler(this.m_HostPageNo_LinkClick);
                // The index is stored in Tag so the shared click handler can tell which page was
                // chosen.
                m_pageLinks[i].Tag = i;
            }

            // コントロール
            m_txtHostIP = new TextBoxExt[] {
                this.txtHostAdr1,
                this.txtHostAdr2,
                this.txtHostAdr3,
                this.txtHostAdr4};

            // Each address box reports text changes to the same handler, which recomputes whether
            // Save is allowed.
            for (int i = 0; i < m_txtHostIP.Length; i++)
            {
                m_txtHostIP[i].TextChanged += new EventHandler(this.m_txtHostIP_TextChanged);
            }
            // Save stays disabled until all four address boxes contain text. The TextChanged
            // handler turns it back on.
            this.btnSave.Enabled = false;
            // The template panel is only a source for position, size, border and the cloned label
            // and combo. The visible grid is made of its clones.
            this.panelCamPartition.Visible = false;

            int CamNum = 0;
            // CamNum is the length of the CAM_NUM property array, and it sets the size of the
            // partition buffer.
            MainApp.PropRec.GetArrayLength(PropIndex.CAM_NUM, ref CamNum);
            // The partition buffer holds one entry per camera. All pages are edited in this array,
            // and it is exposed through CamPart.
            m_camPart = new Int32[CamNum];

        }

        /// <summary>
        /// フォーム（カメラ設定）のキャンセルボタンｸﾘｯｸ
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns Cancel to
            // the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// フォーム（カメラ設定）のロード処理
        /// GUI上に設定値を表示させる処理
        /// </summary>
        private void UsrHostForm_Load(object sender, EventArgs e)
        {
            //---------------------------------------
            //IPアドレスのプロパティ設定
            //---------------------------------------
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.UsrHostIpAdr1Oct, txtHostAdr1);
            CommonControl.SetTextProperty(PropIndex.HOST_ADR2, txtHostAdr2);
            CommonControl.SetTextProperty(PropIndex.HOST_ADR2, txtHostAdr3);
            CommonControl.SetTextProperty(PropIndex.HOST_ADR4, txtHostAdr4);

            //---------------------------------------
            // ホストレベルコンボ集を作成
            //---------------------------------------
            Int32[] valArray = null;
            // Holds whichever property each combo is filled from in turn.
            Int32 ProprtyIndex = 0;

            // ホストレベルのインデックスをセットして
            // 使用できるインデックス番号を取得
            ProprtyIndex = PropIndex.HOST_LEVEL;
            // valArray is reused for each list. Each GetOption call replaces its contents with
            // that property's allowed values.
            MainApp.PropRec.GetOption(ProprtyIndex, ref valArray);

            // コンボにレベルの選択肢を登録（選択肢の値と表示文字列は同じ）
            for (Int32 i = 0; i < valArray.Length; i++)
            {
                // Each option is stored with its numeric value and the display string that PropRec
                // gives for that value.
                comboLevel.Add(valArray[i], MainApp.PropRec.GetString(ProprtyIndex, valArray[i]));
            }

            //---------------------------------------
            // 優先度コンボ集を作成
            //---------------------------------------
            // ホスト優先度のインデックスをセットして
            // 使用できるインデックス番号を取得
            ProprtyIndex = PropIndex.HOST_PRIORITY;

            // 使用できるプロパティ番号を取得
            MainApp.PropRec.GetOption(ProprtyIndex, ref valArray);

            // コンボに優先度の選択肢を登録（選択肢の値と表示文字列は同じ）
            for (Int32 i = 0; i < valArray.Length; i++)
            {
                comboPriority.Add(valArray[i], MainApp.PropRec.GetString(ProprtyIndex, valArray[i]));
            }

            //---------------------------------------
            // スタートモニターコンボ集を作成
            //---------------------------------------
            // ホストスタートモニターのインデックスをセットして
            // 使用できるインデックス番号を取得
            ProprtyIndex = PropIndex.HOST_START_MONITOR;

            // 使用できるプロパティ番号を取得
            MainApp.PropRec.GetOption(ProprtyIndex, ref valArray);

            // コンボにスタートモニターの選択肢を登録（選択肢の値と表示文字列は同じ）
            for (Int32 i = 0; i < valArray.Length; i++)
            {
                comboStartMonitor.Add(valArray[i], MainApp.PropRec.GetString(ProprtyIndex, valArray[i]));
            }

            //---------------------------------------
            //カメラパーティションコンボ集を作成
            //---------------------------------------
            // カメラパーティション
            ProprtyIndex = PropIndex.CAM_PARTITION_INDEX;

            // 使用できるプロパティ番号を取得
            MainApp.PropRec.GetOption(ProprtyIndex, ref valArray);

            // コンボにカメラパーティションの選択肢を登録（選択肢の値と表示文字列は同じ）
            for (Int32 i = 0; i < valArray.Length; i++)
            {
                // The partition options are loaded into the template combo before the grid below
                // is cloned from it.
                comboCamPartition.Add(valArray[i], MainApp.PropRec.GetString(ProprtyIndex, valArray[i]));
            }

			//---- カメラ番号ラベルのパネルを作成
			m_hostSetting = new UserAdminSetInfo[(Int32)NumDefines.NumOfPage];
			//---- カメラ番号を作成
			for (Int32 i = 0; i < (Int32)NumDefines.RowNum; i++)
			{
				// i picks the column, because it moves the panel along X, and j picks the row.
				for (Int32 j = 0; j < (Int32)NumDefines.ColumnNum; j++)
				{
					//---- カメラ番号パネル作成
					Panel newPanel = new Panel();
					// Each cloned panel is offset from the template panel. The column i moves it
					// right by one panel width. The row j moves it down by the panel height plus a
					// 2-pixel gap. For example, with height 32 and template Y 42, row 1 sits at Y
					// 76.
					newPanel.Location = new System.Drawing.Point(
						(this.panelCamPartition.Width*i)+this.panelCamPartition.Location.X,
						((this.panelCamPartition.Height+2)*j)+this.panelCamPartition.Location.Y);
					newPanel.Size = this.panelCamPartition.Size;
					newPanel.BorderStyle = this.panelCamPartition.BorderStyle;
					// Every clone gets TabIndex 0, so tab order among the slots follows the order
					// they were added.
					newPanel.TabIndex = 0;
					//---- カメララベル作成
					LabelExt l1 = this.labelCamNo.Clone();
					//---- カメラパーティションコンボ作成
					AcForms.ComboBoxExt c1 = this.comboCamPartition.Clone();
					//---- パネルに追加
					newPanel.Controls.Add(l1);
					// The label and combo become children of the new panel, which places them at
					// the same offsets they had in the template.
					newPanel.Controls.Add(c1);
					//---- パネルテーブルに追加
					panelCamPartitionTbl.Controls.Add(newPanel);
					//---- ユーザー設定情報に追加
					m_hostSetting[(i*(Int32)NumDefines.RowNum)+j] = new UserAdminSetInfo(newPanel, l1, c1);
				}
			}

			//---- ホストページリンク作成
			int maxNum = 0;
			int retErr = 0;
			// The page count comes from the length of the HOSTNAME property array.
			retErr = MainApp.PropRec.GetArrayLength(PropIndex.HOSTNAME, ref maxNum);
			//---- ホスト名数を取得してページ数を計算
			if (retErr != Err.OK)
			{
				// The number of host slots decides the page count. The form cannot be built
				// without it.
				throw new PropEditorException(4);
			}
			//---- ページリンク表示
			int maxPage = maxNum/(Int32)NumDefines.NumOfPage;
			// maxNum/16 uses integer division. For example, 64 gives 4 pages and 40 gives 2. Only
			// links before maxPage stay visible. The link panel is then centred in the table,
			// using half the table width minus half the new panel width.
			for (Int32 i = 0; i < m_pageLinks.Length; i++)
			{
				// The link panel is widened to the right edge of the last visible link. Links past
				// maxPage are hidden, so only reachable pages can be selected.
				if (i < maxPage)
				{
					// For example, with maxPage 2 the last visible link is at X 56 with width 50,
					// so the panel becomes 106 wide. With a 675-wide table it is then placed at X
					// 284.
					this.panelPageLink.Size = new Size(
						m_pageLinks[i].Location.X+m_pageLinks[i].Size.Width,
						this.panelPageLink.Size.Height);
				}
				else
				{
					m_pageLinks[i].Visible = false;
				}
			}
			//---- ページリンクポジション
			this.panelPageLink.Location = new Point(this.panelCamPartitionTbl.Size.Width/2-this.panelPageLink.Size.Width/2, this.panelPageLink.Location.Y);

			//-----------------------------------
			// IPアドレス
			//-----------------------------------
			string FormElm = null;
			// Reads the stored address string for this host, in dotted form.
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, m_HostIndex, ref FormElm);
			// With no stored address, the boxes stay empty and Save stays disabled.
			if (FormElm != null)
			{
				// The stored address is split on dots. Each part goes into the address box at the
				// same position.
				string[] ipAdr = FormElm.Split('.');
				for (int i = 0; i < ipAdr.Length; i++)
				{
					// For example, "192.168.*.10" puts "*" into the third box.
					this.m_txtHostIP[i].Text = ipAdr[i];
				}
			}

			//-----------------------------------
			// レベルの表示
			//-----------------------------------
			Int32 level_val = 0;
			// Each stored value is shown by selecting the combo entry whose internal value matches
			// it.
			MainApp.PropRec.GetValue(PropIndex.HOST_LEVEL, m_HostIndex, ref level_val);

			// コンボには値→キー方向の連想配列があるので、
			// そちらこそ取得して、取り出す。
			comboLevel.SetInternalVal(level_val);

			//-----------------------------------
			// 優先度の表示
			//-----------------------------------
			Int32 priority_val = 0;
			MainApp.PropRec.GetValue(PropIndex.HOST_PRIORITY, m_HostIndex, ref priority_val);

			// コンボには値→キー方向の連想配列があるので、
			// そちらこそ取得して、取り出す。
			comboPriority.SetInternalVal(priority_val);

			//-----------------------------------
			// 起動モニターの表示
			//-----------------------------------
			Int32 startMonitor = 0;
			MainApp.PropRec.GetValue(PropIndex.HOST_START_MONITOR, m_HostIndex, ref startMonitor);

			// コンボには値→キー方向の連想配列があるので、
			// そちらこそ取得して、取り出す。
			comboStartMonitor.SetInternalVal(startMonitor);

			// Captions and link states are set for the current page before its stored values are
			// shown.
			ChangeItemPage();

			// m_HostPageNo is still 0 here, so the first page of m_camPart is shown.
			DisplayPage();
		}

		/// <summary>
		/// カメラ設定のページクリック
		/// 現在表示中のページのカメラの設定値を
		/// 選択したページのカメラ設定値を変更する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_HostPageNo_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			//---- 現在のページのチェック
			if (!CheckPage())
			{
				// The page stays as it is. CheckPage has already shown the error on the bad combo.
				return;
			}

			//---- 現在のページを保存
			SavePage();

			// Only the four registered links call this handler, so sender is always one of them.
			LinkLabel Link = (LinkLabel)sender;
			// Tag holds the page index assigned in the constructor, from 0 to 3.
			m_HostPageNo = (Int32)Link.Tag;

			// Captions must match the new page before its values are loaded.
			ChangeItemPage();

			DisplayPage();
		}

		/// <summary>
		/// アイテムのページを切り替える
		/// </summary>
		private void ChangeItemPage()
		{
			//---- カメラ番号の名称を設定
			for (int i = 0; i < this.m_hostSetting.Length; i++)
			{
				// The camera number is page*16+slot. For example, page 2, slot 3 gives camera 35.
				// Its caption is the word id CamNo+35.
				int camNo = m_HostPageNo*(Int32)NumDefines.NumOfPage+i;
				// The caption word id is CamNo plus the overall camera number, so the word table
				// needs one entry for each camera index.
				this.m_hostSetting[i].LabelCamIndex.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamNo+camNo);
			}

			//---- ページリンク色設定
			for (int i = 0; i < m_pageLinks.Length; i++)
			{
				// Every link is re-enabled first, because the page that was current before is
				// disabled from the last switch.
				for (int j = 0; j < m_pageLinks[i].Links.Count; j++)
				{
					m_pageLinks[i].Links[j].Enabled = true;
				}
				m_pageLinks[i].TabStop = true;
				m_pageLinks[i].LinkBehavior = LinkBehavior.SystemDefault;
			}
			// The link for the current page is disabled, not underlined and taken out of the tab
			// order. It acts as a plain marker, so the same page cannot be re-selected.
			for (int i = 0; i < m_pageLinks[m_HostPageNo].Links.Count; i++)
			{
				// Disabling the links inside the label also stops its LinkClicked event, so
				// clicking the current page does nothing.
				m_pageLinks[m_HostPageNo].Links[i].Enabled = false;
			}
			m_pageLinks[m_HostPageNo].TabStop = false;
			m_pageLinks[m_HostPageNo].LinkBehavior = LinkBehavior.NeverUnderline;
		}

		/// <summary>
		/// カメラ設定を表示
		/// </summary>
		private void DisplayPage()
		{
			// This page's values start at page*16 in m_camPart. m_camPart, sized from CAM_NUM,
			// must hold at least (last page+1)*16 entries, or this indexing goes out of range.
			int index = m_HostPageNo*m_hostSetting.Length;
			//---- フォームのカメラ設定用コンボにカメラパーティションの設定値を
			//---- セットしてフォームに設定値を反映（表示）
			for (int i = 0; i < m_hostSetting.Length; i++)
			{
				// Each slot shows the stored partition value for its camera on this page.
				m_hostSetting[i].ComboCamCtrl.SetInternalVal(m_camPart[index+i]);
			}
		}

		/// <summary>
		/// GUI上に設定された値を設定用の配列に反映
		/// </summary>
		private void SavePage()
		{
			// The offset uses m_HostPageNo as it is now. The link handler therefore saves before
			// changing the page number, so the values land in the old page's slots.
			int index = m_HostPageNo*m_hostSetting.Length;
			//---- カメラパーティション変更後の値を設定用数値配列に代入
			for (int i = 0; i < m_hostSetting.Length; i++)
			{
				// Copies whatever each combo holds. CheckPage is called before this on both paths
				// that save.
				m_camPart[index+i] = m_hostSetting[i].ComboCamCtrl.GetInternalVal();
			}
		}

		/// <summary>
		/// コンボ内テキストチェック
		/// </summary>
		private bool CheckPage()
		{
			// The check stops at the first slot whose value PropRec rejects.
			int retErr = 0;
			//---- カメラパーティションチェック
			for (int i = 0; i < m_hostSetting.Length; i++)
			{
				//---- 値がプロパティ内にあるかチェック
				retErr = MainApp.PropRec.CheckValue(PropIndex.CAM_PARTITION_INDEX, m_hostSetting[i].ComboCamCtrl.GetInternalVal());
				//---- プロパティ内に設定値がない場合はオプションエラーを表示
				if (retErr != Err.OK)
				{
					// Shows the error for that slot's combo and returns false, so the caller skips
					// saving and leaves the page as it is.
					CommonControl.Error(this, m_hostSetting[i].ComboCamCtrl, retErr);
					return false;
				}
			}
			// All 16 slots on this page are valid. Other pages were checked when they were left.
			return true;
		}

        /// <summary>
        /// フォーム（ユーザ設定）の設定保存ボタンｸﾘｯｸ
        /// フォームに表示された値を変数に代入していく
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string adr = null;
            string ipadr = null;
            Int32 retErr = 0;

            // All four parts are non-empty here, because Save is enabled only when every box has
            // text.
            ipadr = this.txtHostAdr1.Text+"."+    // ＩＰアドレス1
                    this.txtHostAdr2.Text+"."+    // ＩＰアドレス2
                    this.txtHostAdr3.Text+"."+    // ＩＰアドレス3
                    this.txtHostAdr4.Text;        // ＩＰアドレス4

            //---- IPアドレスチェック
            retErr = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.UsrHostIpAdr, ipadr);

            // エラーが発生した場合
            if (retErr != Err.OK)
            {
                // Any address error is reported against the first box, whichever part is wrong.
                CommonControl.Error(this, txtHostAdr1, retErr);
                return;
            }

            //---- 重複チェック

            // ipアドレスのアスタリスク比較。
            // IPアドレステキスト(1-2)
            int h1 = 0;
            // This runs only after CheckValue has accepted the whole address. Each numeric part is
            // parsed and reprinted so leading zeros are dropped, for example "010" becomes "10". A
            // "*" wildcard is kept as it is. The first part is always parsed as a number.
            h1 = int.Parse(this.txtHostAdr1.Text);
            // For example, "001" becomes "1".
            adr = h1.ToString() + ".";

            // Parts 2 to 4 may be the wildcard "*", which is copied as it is. Other text is parsed
            // and reprinted.
            if (this.txtHostAdr2.Text != "*")
            {
                adr += (int.Parse(this.txtHostAdr2.Text)).ToString() + ".";
            }
            else
            {
                adr += (this.txtHostAdr2.Text) + ".";
            }

            if (this.txtHostAdr3.Text != "*")
            {
                adr += (int.Parse(this.txtHostAdr3.Text)).ToString() + ".";
            }
            else
            {
                adr += (this.txtHostAdr3.Text) + ".";
            }

            if (this.txtHostAdr4.Text != "*")
            {
                adr += (int.Parse(this.txtHostAdr4.Text)).ToString();
            }
            else
            {
                adr += (this.txtHostAdr4.Text);
            }

            // 重複している場合
            if (CheckDuplication(adr) == false)
            {
                // エラーメッセージ表示
                CommonControl.ShowErrMsgBox(this, (Int32)ErrorWordIds.ErrorTitle, (Int32)ErrorWordIds.ErrorDuplication);
                // A duplicate address stops the save before the other fields are checked.
                return;
            }

            //---- レベル
            retErr = MainApp.PropRec.CheckValue(PropIndex.HOST_LEVEL, comboLevel.GetInternalVal());
            //---- エラーが発生した場合
            if (retErr != Err.OK)
            {
                // Each combo is checked against its own property, in the order level, priority,
                // start monitor.
                CommonControl.Error(this, comboLevel, retErr);
                return;
            }

            // 優先度
            retErr = MainApp.PropRec.CheckValue(PropIndex.HOST_PRIORITY, comboPriority.GetInternalVal());

            // エラーが発生した場合
            if (retErr != Err.OK)
            {
                CommonControl.Error(this, comboPriority, retErr);
                return;
            }

            // スタートモニター
            retErr = MainApp.PropRec.CheckValue(PropIndex.HOST_START_MONITOR, comboStartMonitor.GetInternalVal());

            // エラーが発生した場合
            if (retErr != Err.OK)
            {
                CommonControl.Error(this, comboStartMonitor, retErr);
                return;
            }

            //---- カメラ設定チェック
            if (!CheckPage())
            {
                // Only the page on screen is checked here. Pages that were left earlier passed
                // CheckPage when the user switched away.
                return;
            }

            // Results are written to the fields only after every check has passed. A caller should
            // read them only when the dialog returns OK.
            m_HostIpAdr = adr;

            // The combo values are read again here. They are the same values that were just
            // checked.
            m_Level = comboLevel.GetInternalVal();
            m_Priority = comboPriority.GetInternalVal();
            m_StartMonitor = comboStartMonitor.GetInternalVal();

            //---- 現在のページを保存
            SavePage();

            // SavePage runs just before this, so m_camPart, read through CamPart, includes the
            // page on screen.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 重複チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckDuplication(string valHostIP)
        {
            //---- テキストフォームからIPアドレスの取得
            string IPAddress;
            // Reused across iterations. Each GetValue call replaces it with that slot's stored
            // address.
            IPAddress = null;

            bool IsEmpty = false;

            int hostNum = 0;
            // The number of host slots comes from the length of the HOST_USE property array.
            MainApp.PropRec.GetArrayLength(PropIndex.HOST_USE, ref hostNum);

            //---- テキストformより取得したIPアドレスと登録済みのIPアドレスを照合
            for (int i = 0; i < hostNum; i++)
            {
                // Host slots with no registration are skipped.
                MainApp.PropRec.IsEmpty(PropIndex.HOST_USE, i, ref IsEmpty);

                // 未登録の場合はスキップ
                if (IsEmpty)
                {
                    // Empty slots are skipped, because they hold no address to compare.
                    continue;
                }
                
                // 編集中のホストのインデックスを除外する
                if (i == m_HostIndex)
                {
                    // The host being edited is skipped, so saving its own unchanged address is not
                    // a clash.
                    continue;
                }

                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, i, ref IPAddress);

                // This is an exact string comparison against the stored text. The new address is
                // normalized first, so "010" and "10" compare equal, while a "*" part matches only
                // a stored "*".
                if (valHostIP == IPAddress)
                {
                    // Returns false as soon as another registered host has the same address.
                    return false;
                }
            }

            // No other registered host uses this address.
            return true;
        }

        /// <summary>
        /// btnSaveのenabledを変更する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtHostIP_TextChanged(object sender, EventArgs e)
        {
            // Any empty box disables Save, so btnSave_Click always sees four non-empty parts.
            if (this.txtHostAdr1.Text == null || this.txtHostAdr1.Text == "" ||
                this.txtHostAdr2.Text == null || this.txtHostAdr2.Text == "" ||
                this.txtHostAdr3.Text == null || this.txtHostAdr3.Text == "" ||
                this.txtHostAdr4.Text == null || this.txtHostAdr4.Text == "")
            {
                this.btnSave.Enabled = false;
            }
            else
            {
                this.btnSave.Enabled = true;
            }
        }

		// .NET定形関数ここから---
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when called from Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class releases the form's own resources after the components.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コードエディタで
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.panelStartMonitor = new System.Windows.Forms.Panel();
            this.comboStartMonitor = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelStartMonitor = new System.Windows.Forms.Label();
            this.panelPriority = new System.Windows.Forms.Panel();
            this.comboPriority = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPriority = new System.Windows.Forms.Label();
            this.panelLevel = new System.Windows.Forms.Panel();
            this.comboLevel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelLevel = new System.Windows.Forms.Label();
            this.panelHostAdr = new System.Windows.Forms.Panel();
            this.txtHostAdr4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtHostAdr1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtHostAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtHostAdr3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelHostAdr = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelCamPartitionTbl = new System.Windows.Forms.Panel();
            this.panelPageLink = new System.Windows.Forms.Panel();
            this.linkLabelPage4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
            this.panelCamPartition = new System.Windows.Forms.Panel();
            this.comboCamPartition = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelCamNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCamPartition = new System.Windows.Forms.Label();
            this.panelStartMonitor.SuspendLayout();
            this.panelPriority.SuspendLayout();
            this.panelLevel.SuspendLayout();
            this.panelHostAdr.SuspendLayout();
            this.panelCamPartitionTbl.SuspendLayout();
            this.panelPageLink.SuspendLayout();
            this.panelCamPartition.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStartMonitor
            // 
            this.panelStartMonitor.BackColor = MainApp.SettingColor;
            this.panelStartMonitor.Controls.Add(this.comboStartMonitor);
            this.panelStartMonitor.Controls.Add(this.labelStartMonitor);
            this.panelStartMonitor.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelStartMonitor.Location = new System.Drawing.Point(18, 122);
            this.panelStartMonitor.Name = "panelStartMonitor";
            this.panelStartMonitor.Size = new System.Drawing.Size(675, 32);
            this.panelStartMonitor.TabIndex = 4;
            // 
            // comboStartMonitor
            // 
            this.comboStartMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStartMonitor.FormattingEnabled = true;
            this.comboStartMonitor.Location = new System.Drawing.Point(295, 6);
            this.comboStartMonitor.Name = "comboStartMonitor";
            this.comboStartMonitor.Size = new System.Drawing.Size(284, 21);
            this.comboStartMonitor.TabIndex = 11;
            // 
            // labelStartMonitor
            // 
            this.labelStartMonitor.BackColor = MainApp.TitleColor;
            this.labelStartMonitor.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStartMonitor.ForeColor = System.Drawing.Color.White;
            this.labelStartMonitor.Location = new System.Drawing.Point(0, 0);
            this.labelStartMonitor.Name = "labelStartMonitor";
            this.labelStartMonitor.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelStartMonitor.Size = new System.Drawing.Size(280, 32);
            this.labelStartMonitor.TabIndex = 9;
            this.labelStartMonitor.Text = "スタートモニター";
            this.labelStartMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPriority
            // 
            this.panelPriority.BackColor = MainApp.SettingColor;
            this.panelPriority.Controls.Add(this.comboPriority);
            this.panelPriority.Controls.Add(this.labelPriority);
            this.panelPriority.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPriority.Location = new System.Drawing.Point(18, 88);
            this.panelPriority.Name = "panelPriority";
            this.panelPriority.Size = new System.Drawing.Size(675, 32);
            this.panelPriority.TabIndex = 3;
            // 
            // comboPriority
            // 
            this.comboPriority.DropDownHeight = 255;
            this.comboPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPriority.FormattingEnabled = true;
            this.comboPriority.IntegralHeight = false;
            this.comboPriority.Location = new System.Drawing.Point(295, 6);
            this.comboPriority.Name = "comboPriority";
            this.comboPriority.Size = new System.Drawing.Size(284, 21);
            this.comboPriority.TabIndex = 11;
            // 
            // labelPriority
            // 
            this.labelPriority.BackColor = MainApp.TitleColor;
            this.labelPriority.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPriority.ForeColor = System.Drawing.Color.White;
            this.labelPriority.Location = new System.Drawing.Point(0, 0);
            this.labelPriority.Name = "labelPriority";
            this.labelPriority.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPriority.Size = new System.Drawing.Size(280, 32);
            this.labelPriority.TabIndex = 9;
            this.labelPriority.Text = "優先度";
            this.labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLevel
            // 
            this.panelLevel.BackColor = MainApp.SettingColor;
            this.panelLevel.Controls.Add(this.comboLevel);
            this.panelLevel.Controls.Add(this.labelLevel);
            this.panelLevel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelLevel.Location = new System.Drawing.Point(18, 54);
            this.panelLevel.Name = "panelLevel";
            this.panelLevel.Size = new System.Drawing.Size(675, 32);
            this.panelLevel.TabIndex = 2;
            // 
            // comboLevel
            // 
            this.comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLevel.FormattingEnabled = true;
            this.comboLevel.Location = new System.Drawing.Point(295, 6);
            this.comboLevel.Name = "comboLevel";
            this.comboLevel.Size = new System.Drawing.Size(284, 21);
            this.comboLevel.TabIndex = 11;
            // 
            // labelLevel
            // 
            this.labelLevel.BackColor = MainApp.TitleColor;
            this.labelLevel.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLevel.ForeColor = System.Drawing.Color.White;
            this.labelLevel.Location = new System.Drawing.Point(0, 0);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLevel.Size = new System.Drawing.Size(280, 32);
            this.labelLevel.TabIndex = 9;
            this.labelLevel.Text = "レベル";
            this.labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelHostAdr
            // 
            this.panelHostAdr.BackColor = MainApp.SettingColor;
            this.panelHostAdr.Controls.Add(this.txtHostAdr4);
            this.panelHostAdr.Controls.Add(this.txtHostAdr1);
            this.panelHostAdr.Controls.Add(this.txtHostAdr2);
            this.panelHostAdr.Controls.Add(this.txtHostAdr3);
            this.panelHostAdr.Controls.Add(this.label3);
            this.panelHostAdr.Controls.Add(this.label2);
            this.panelHostAdr.Controls.Add(this.label1);
            this.panelHostAdr.Controls.Add(this.labelHostAdr);
            this.panelHostAdr.Location = new System.Drawing.Point(18, 20);
            this.panelHostAdr.Name = "panelHostAdr";
            this.panelHostAdr.Size = new System.Drawing.Size(675, 32);
            this.panelHostAdr.TabIndex = 1;
            // 
            // txtHostAdr4
            // 
            this.txtHostAdr4.EnableCopyPaste = true;
            this.txtHostAdr4.LimitedMode = true;
            this.txtHostAdr4.Location = new System.Drawing.Point(409, 6);
            this.txtHostAdr4.MaxLength = 3;
            this.txtHostAdr4.Name = "txtHostAdr4";
            this.txtHostAdr4.Size = new System.Drawing.Size(33, 20);
            this.txtHostAdr4.TabIndex = 40;
            // 
            // txtHostAdr1
            // 
            this.txtHostAdr1.EnableCopyPaste = true;
            this.txtHostAdr1.LimitedMode = true;
            this.txtHostAdr1.Location = new System.Drawing.Point(295, 6);
            this.txtHostAdr1.MaxLength = 3;
            this.txtHostAdr1.Name = "txtHostAdr1";
            this.txtHostAdr1.Size = new System.Drawing.Size(33, 20);
            this.txtHostAdr1.TabIndex = 37;
            // 
            // txtHostAdr2
            // 
            this.txtHostAdr2.EnableCopyPaste = true;
            this.txtHostAdr2.LimitedMode = true;
            this.txtHostAdr2.Location = new System.Drawing.Point(333, 6);
            this.txtHostAdr2.MaxLength = 3;
            this.txtHostAdr2.Name = "txtHostAdr2";
            this.txtHostAdr2.Size = new System.Drawing.Size(33, 20);
            this.txtHostAdr2.TabIndex = 38;
            // 
            // txtHostAdr3
            // 
            this.txtHostAdr3.EnableCopyPaste = true;
            this.txtHostAdr3.LimitedMode = true;
            this.txtHostAdr3.Location = new System.Drawing.Point(371, 6);
            this.txtHostAdr3.MaxLength = 3;
            this.txtHostAdr3.Name = "txtHostAdr3";
            this.txtHostAdr3.Size = new System.Drawing.Size(33, 20);
            this.txtHostAdr3.TabIndex = 39;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(402, 13);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 43;
            this.label3.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(364, 13);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = ".";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(326, 13);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = ".";
            // 
            // labelHostAdr
            // 
            this.labelHostAdr.BackColor = MainApp.TitleColor;
            this.labelHostAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelHostAdr.ForeColor = System.Drawing.Color.White;
            this.labelHostAdr.Location = new System.Drawing.Point(0, 0);
            this.labelHostAdr.Name = "labelHostAdr";
            this.labelHostAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelHostAdr.Size = new System.Drawing.Size(280, 32);
            this.labelHostAdr.TabIndex = 12;
            this.labelHostAdr.Text = "ホストIPアドレス";
            this.labelHostAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(606, 396);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 35;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(511, 396);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 34;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelCamPartitionTbl
            // 
            this.panelCamPartitionTbl.BackColor = MainApp.SettingColor;
            this.panelCamPartitionTbl.Controls.Add(this.panelPageLink);
            this.panelCamPartitionTbl.Controls.Add(this.panelCamPartition);
            this.panelCamPartitionTbl.Controls.Add(this.labelCamPartition);
            this.panelCamPartitionTbl.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamPartitionTbl.Location = new System.Drawing.Point(18, 156);
            this.panelCamPartitionTbl.Name = "panelCamPartitionTbl";
            this.panelCamPartitionTbl.Size = new System.Drawing.Size(675, 227);
            this.panelCamPartitionTbl.TabIndex = 5;
            // 
            // panelPageLink
            // 
            this.panelPageLink.Controls.Add(this.linkLabelPage4);
            this.panelPageLink.Controls.Add(this.linkLabelPage3);
            this.panelPageLink.Controls.Add(this.linkLabelPage2);
            this.panelPageLink.Controls.Add(this.linkLabelPage1);
            this.panelPageLink.Location = new System.Drawing.Point(225, 200);
            this.panelPageLink.Name = "panelPageLink";
            this.panelPageLink.Size = new System.Drawing.Size(224, 23);
            this.panelPageLink.TabIndex = 37;
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.AutoSize = true;
            this.linkLabelPage4.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage4.Location = new System.Drawing.Point(167, 4);
            this.linkLabelPage4.Name = "linkLabelPage4";
            this.linkLabelPage4.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage4.TabIndex = 5;
            this.linkLabelPage4.TabStop = true;
            this.linkLabelPage4.Text = "49 - 64";
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.AutoSize = true;
            this.linkLabelPage3.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage3.Location = new System.Drawing.Point(111, 4);
            this.linkLabelPage3.Name = "linkLabelPage3";
            this.linkLabelPage3.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage3.TabIndex = 4;
            this.linkLabelPage3.TabStop = true;
            this.linkLabelPage3.Text = "33 - 48";
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.AutoSize = true;
            this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage2.Location = new System.Drawing.Point(56, 4);
            this.linkLabelPage2.Name = "linkLabelPage2";
            this.linkLabelPage2.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage2.TabIndex = 3;
            this.linkLabelPage2.TabStop = true;
            this.linkLabelPage2.Text = "17 - 32";
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.AutoSize = true;
            this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage1.Location = new System.Drawing.Point(8, 4);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new System.Drawing.Size(43, 13);
            this.linkLabelPage1.TabIndex = 2;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "1 - 16";
            // 
            // panelCamPartition
            // 
            this.panelCamPartition.BackColor = MainApp.SettingColor;
            this.panelCamPartition.Controls.Add(this.comboCamPartition);
            this.panelCamPartition.Controls.Add(this.labelCamNo);
            this.panelCamPartition.Location = new System.Drawing.Point(7, 42);
            this.panelCamPartition.Name = "panelCamPartition";
            this.panelCamPartition.Size = new System.Drawing.Size(167, 32);
            this.panelCamPartition.TabIndex = 36;
            // 
            // comboCamPartition
            // 
            this.comboCamPartition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCamPartition.FormattingEnabled = true;
            this.comboCamPartition.Location = new System.Drawing.Point(61, 6);
            this.comboCamPartition.Name = "comboCamPartition";
            this.comboCamPartition.Size = new System.Drawing.Size(101, 21);
            this.comboCamPartition.TabIndex = 1;
            // 
            // labelCamNo
            // 
            this.labelCamNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCamNo.Location = new System.Drawing.Point(0, 0);
            this.labelCamNo.Name = "labelCamNo";
            this.labelCamNo.Size = new System.Drawing.Size(57, 32);
            this.labelCamNo.TabIndex = 1;
            this.labelCamNo.Text = "CAM1";
            this.labelCamNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCamPartition
            // 
            this.labelCamPartition.BackColor = MainApp.TitleColor;
            this.labelCamPartition.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCamPartition.ForeColor = System.Drawing.Color.White;
            this.labelCamPartition.Location = new System.Drawing.Point(0, 0);
            this.labelCamPartition.Name = "labelCamPartition";
            this.labelCamPartition.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCamPartition.Size = new System.Drawing.Size(675, 32);
            this.labelCamPartition.TabIndex = 9;
            this.labelCamPartition.Text = "カメラパーティション";
            this.labelCamPartition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UsrHostForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(708, 431);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelHostAdr);
            this.Controls.Add(this.panelCamPartitionTbl);
            this.Controls.Add(this.panelStartMonitor);
            this.Controls.Add(this.panelPriority);
            this.Controls.Add(this.panelLevel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UsrHostForm";
            this.Load += new System.EventHandler(this.UsrHostForm_Load);
            this.panelStartMonitor.ResumeLayout(false);
            this.panelPriority.ResumeLayout(false);
            this.panelLevel.ResumeLayout(false);
            this.panelHostAdr.ResumeLayout(false);
            this.panelHostAdr.PerformLayout();
            this.panelCamPartitionTbl.ResumeLayout(false);
            this.panelPageLink.ResumeLayout(false);
            this.panelPageLink.PerformLayout();
            this.panelCamPartition.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion
        // .NET定形関数ここまで---
        #region 列挙子
        // 定数-------------------------------------------
        /// <summary>
        /// カメラパーティション表示の行数・列数・1ページ当たりの件数
        /// </summary>
        protected enum NumDefines
        {
            /// <summary>
            /// Placeholder member with value zero.
            /// </summary>
            Dummy = 0,

            /// <summary>
            /// RowNum and ColumnNum give the grid shape. Load's slot formula i*RowNum+j depends on
            /// the two being equal.
            /// </summary>
            RowNum = 4,

            ColumnNum = 4,

            /// <summary>
            /// 16 cameras are shown per page. m_hostSetting and the page offsets depend on this
            /// value.
            /// </summary>
            NumOfPage = RowNum * ColumnNum
        }

        /// <summary>
        /// Word ids looked up through MainApp.WordCtrl for captions.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,

            HostAdr = 2283002,

            /// <summary>
            /// Level through CamPartition follow HostAdr as consecutive ids.
            /// </summary>
            Level = HostAdr + 1,

            Priority = HostAdr + 2,

            StartMonitor = HostAdr + 3,

            CamPartition = HostAdr + 4,

            Save = 3000003,

            Cancel = 110200041,

            /// <summary>
            /// Used alone for the template caption, and as the base for each camera's caption in
            /// ChangeItemPage.
            /// </summary>
            CamNo = 2000129,
        }

        /// <summary>
        /// Word ids for the title and text of the duplicate-address message box.
        /// </summary>
        protected enum ErrorWordIds
        {
            Dummy = 0,

            ErrorTitle = 3011015,

            ErrorDuplication = 3011016
        }
        #endregion
    }
}
