/*
 * Builds the setup window, a left-hand menu of large items and a right-hand tab control, and can
 * expose an IPC remoting endpoint for another process. The constructor creates the designer
 * controls and, only when the HSMode constant is 1, registers that endpoint. On Load a title image
 * is chosen, and then InitializeLargeItems and ShowLargeItem fill the tabs. A menu click rebuilds
 * the tabs by recoloring the labels, clearing the old pages and creating the new middle items.
 * These steps share _largeItemDictionary and _activeLargeItem, so a label must be a dictionary
 * key, and be the active one, before it is shown.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;			// ロギングクラス
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;	// リソースセット


namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class SetupMainForm : Form
    {
		
		
		#region フィールド
		/// <summary>
		/// リソースマネージャー：イメージ取得用
		/// </summary>
		private ResourceManager _objectResourcesManager
			= new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// リソースマネージャー：テキスト取得用
		/// </summary>
		private ResourceManager _resourceManager
            = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// 大項目ラベルとLargeItemクラスインスンタスの対応表
		/// </summary>
		private Dictionary<Label, LargeItem> _largeItemDictionary
			= new Dictionary<Label, LargeItem>();

		/// <summary>
		/// 大項目ラベルのマウスイベントで使うフラグ
		/// </summary>
		private bool _isLabelLeftClick = false;

		/// <summary>
		/// 使用中の大項目ラベル
		/// </summary>
		private Label _activeLargeItem = new Label();

		/// <summary>
		/// クローズ用デリゲート
		/// </summary>
		private delegate void CloseDelegate();


		#endregion



		#region メソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SetupMainForm()
		{
			// Controls must exist before anything below or in Load touches them.
			InitializeComponent();

			// ASMリモートオブジェクト登録
			if( 1 == ConstantManager.Instance.GetAsInt("HSMode"))
			{
				// Any HSMode value other than 1 skips registration and only logs.
				SetAsmRemoteObject();
			}
			else
			{
				//★HSモードOFFの為ASMリモートオブジェクトサーバー登録なし
				APLog.Print("SetupMainForm", APLog.LogLevel.DEBUG, "SetupMainForm() ★HSモードOFFの為ASMリモートオブジェクトサーバー登録なし");
			}
		}

		/// <summary>
		/// 大項目をセットアップ
		/// </summary>
		private void InitializeLargeItems()
		{
			// Set before ShowLargeItem runs, because ChangeTabMainSize and
			// tabMain_SelectedIndexChanged look up the dictionary by _activeLargeItem.
			_activeLargeItem = this.lblLargeItemSystem;
			LineupType lineupType = ConstantManager.Lineup;

			// "システム"<<lineupにかかわらず表示>>
			Type[] useableSystemMiddleItemTypes;
			// The system entry gets a single middle item type, so showing it produces one tab.
			Type[] adSystemMiddleItemTypes = new Type[] { typeof(MiddleItemUserUser) };
			useableSystemMiddleItemTypes = adSystemMiddleItemTypes;
			// This is the only key added, so dictionary lookups succeed only for this label.
			this._largeItemDictionary.Add(this.lblLargeItemSystem, new LargeItem(useableSystemMiddleItemTypes));

			// All eleven menu labels are hidden, including this one, so no menu click can occur
			// and the form stays on the system entry.
			this.lblLargeItemSystem.Visible = false;
			// The hidden system label takes over the user management label's resource text.
			this.lblLargeItemSystem.Text = this.lblLargeItemUserManagement.Text;
			this.lblLargeItemEquipmentManagement.Visible = false;
			this.lblLargeItemUserManagement.Visible = false;
			this.lblLargeItemCamera.Visible = false;
			this.lblLargeItemMonitor.Visible = false;
			this.lblLargeFaceMatching.Visible = false;
			this.lblLargeItemEvent.Visible = false;
			this.lblLargeItemCommunication.Visible = false;
			this.lblLargeItemController.Visible = false;
			this.lblLargeItemMaintenance.Visible = false;
			this.lblLargeItemLicence.Visible = false;

			return;
		}

		/// <summary>
		/// 大項目の機能関連コントロールを表示
		/// </summary>
		/// <param name="l">大項目ラベル</param>
		private void ShowLargeItem(Label l)
		{
			// Old pages and instances are removed before new ones are created, so tabMain never
			// holds tabs from two large items at once.
			this.ChangeLargeItemForeColor(l);
			this.DeleteMiddleItemControls(l);
			this.CreateMiddleItemControls(l);
			return;
		}

		/// <summary>
		/// 使用中の大項目ラベルは前景色を緑にし、他は白にする
		/// </summary>
		/// <param name="l">使用中の大項目ラベル</param>
		private void ChangeLargeItemForeColor(Label l)
		{
			// 前景色変更
			bool hasChanged = false; // 重複して緑にしない用
			// Lime marks the active label and all other keys turn White; hasChanged caps the
			// highlight at one label.
			Color newColor; // 変更後前景色
			foreach (KeyValuePair<Label, LargeItem> item in this._largeItemDictionary)
			{
				newColor = Color.White;
				if (item.Key.Equals(l) && !hasChanged)
				{
					newColor = Color.Lime;
					hasChanged = true;
				}
				item.Key.ForeColor = newColor;
			}
			return;
		}

		/// <summary>
		/// 中項目タブのクリア化
		/// </summary>
		/// <param name="l">クリアしたいメニュー項目</param>
		private void DeleteMiddleItemControls(Label l)
		{
			// 最初にタブページに定義したコントロール（TabControlなど）のみを削除する
			for (int i = 0; i < this.tabMain.TabPages.Count; i++)
			{
				// Each page's child controls are detached first, then the pages themselves are
				// removed below.
				this.tabMain.TabPages[i].Controls.Clear();
			}

			// 画面上の中のタブページを削除する
			this.tabMain.TabPages.Clear();

			// MiddleItemControlInstances の中にある MiddleItemBase クラスを削除する
			this._largeItemDictionary[l].DeleteMiddleItemInstances();

			// This calls DeleteMiddleItemInstances on the entry for l, the label about to be
			// shown.
			return;
		}

		/// <summary>
		/// 中項目タブをセットアップ
		/// </summary>
		/// <param name="l">セットアップしたいメニュー項目</param>
		private void CreateMiddleItemControls(Label l)
		{
			// 大項目の中項目を作る
			this._largeItemDictionary[l].CreateMiddleItemInstances();

			// Counter for the generated page names: the first instance goes on "tabPage0", the
			// second on "tabPage1", and so on.
			int n = 0;

			foreach (MiddleItemBase m in this._largeItemDictionary[l].MiddleControlInstances)
			{
				// タブ作る
				TabPage t = new TabPage();
				// The designer's tabPage1 to tabPage5 were already removed by TabPages.Clear, so
				// these names only label the generated pages.
				t.Name = "tabPage" + n;
				t.Text = m.TabName;
				t.BackColor = Color.FromArgb(54, 84, 120);

				// 中項目（コントロール）をタブの子供にする
				m.Location = new Point(0, 0);
				// One tab per instance, added in list order, so a tab index equals the index into
				// MiddleControlInstances.
				t.Controls.Add(m);

				// タブをタブコントロールに加える
				this.tabMain.TabPages.Add(t);

				n++;
			}

			// Runs after every tab has been added, because it reads SelectedTab and the active
			// entry's sizes.
			this.ChangeTabMainSize();

			return;
		}

		/// <summary>
		/// tabMainのサイズ調整
		/// </summary>
		private void ChangeTabMainSize()
		{
			Size s;
			// 真っ白の状態
			if (this.tabMain.SelectedTab.Text.Equals(null))
			{
				s = new Size(0, 0);
			}
			else
			{
				// The content height is looked up by the selected tab's caption on the active
				// large item.
				s = this._largeItemDictionary[this._activeLargeItem].GetMaximumSize(this.tabMain.SelectedTab.Text);
			}
			// Width is kept and height becomes content plus the tab header; for example a content
			// height of 400 with a 20-pixel header gives 420.
			this.tabMain.Size = new Size(this.tabMain.Size.Width, s.Height + this.tabMain.GetTabRect(0).Height);
		}

		/// <summary>
		/// LoadEvent
		/// </summary>
		/// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void frmSetupMain_Load(object sender, EventArgs e)
        {
            // Wait cursor during the load work; the old cursor is put back at the end.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

			try
			{
                string strFileName = "";
                // The path is chosen by the edition cast to int; if the file is missing or
                // unreadable, FromFile throws and the catch picks an embedded image.
                strFileName = ConstantManager.Instance.GetFileNameOfSetupFormTitle((int)ConstantManager.Edition);
                Image img = Image.FromFile(strFileName);
                this.pictureBoxTitle.Image = img;
			}
			catch(Exception)
			{
				LineupType sysLineup = ConstantManager.Lineup;
				if (ConstantManager.Edition == ConstantManager.EditionType.ADVANCED_EDITION)
				{
                    // The demo logo shows when DemoLicenceLogoVisible is absent or equals 1; any
                    // other value gives the plain logo.
                    if (!ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") || ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                    {
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_demo;
                    }
                    else
                    {
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm;
                    }
                }
				else if (ConstantManager.Edition == ConstantManager.EditionType.OPTION_EDITION)
				{
                    if (!ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") || ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                    {
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_demo_option;
                    }
                    else
                    {
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm;
                    }
                }
				else if (ConstantManager.Edition == ConstantManager.EditionType.ADVANCED_EDITION_ASR)
				{
                    if (!ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") || ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                    {
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_asr500_demo_option;
                    }
                    else
                    {
                        this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_asr500;
                    }
                }
				else if (ConstantManager.Edition == ConstantManager.EditionType.RELEASE_ASR)
				{
					// This edition has no demo-logo check.
					this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm_asr500;
				}
                else
				{
					// Editions not listed above fall back to the default title.
					this.pictureBoxTitle.Image = Properties.Resources.b_tittle_asm;
				}
			}

			// 大項目のコントロールを用意する
			this.InitializeLargeItems();

			// 初期値として、"ユーザーマネージャー"で作成
			this.ShowLargeItem(this.lblLargeItemSystem);

            Cursor.Current = oldCursor;
		}

		/// <summary>
		/// 大項目の機能関連コントロールを表示
		/// </summary>
		/// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
		private void lblLargeItem_Click(object sender, EventArgs e)
		{
			// The whole switch runs under a lock on the form, so its steps are not interleaved
			// with another holder of the same lock.
			lock (this)
			{
				Label l = (Label)sender;
				APLog.Print("TRACE", APLog.LogLevel.DEBUG, "frmSetupMain.lblLargeItem_Click() START");	// Main Menu
				APLog.Print("TRACE", APLog.LogLevel.DEBUG, "frmSetupMain.lblLargeItem_Click() START --> " + l.Text);	// Main Menu

				//	フォーム全体のMouseMove( lblItem_MouseMove ) を呼ばないための処理
				//	Mouseダウンを押しながらムーブしている時でないとチェックを行わない
				if (!this._isLabelLeftClick)
				{
					// _isLabelLeftClick is set by lblLargeItem_MouseDown, so a click proceeds only
					// when the last press on a label used the left button.
					return;
				}

				// 同じ大項目メニューをクリックしたら何もしない
				if (this._activeLargeItem.Equals(l))
				{
					// Re-clicking the active label keeps its current tabs and instances.
					return;
				}

				Cursor oldCursor = Cursor.Current;

				Cursor.Current = Cursors.WaitCursor;

				// メニュー切り替え時の見苦しさ隠滅用 Panel
				// 右側全体に表示
				Panel p = new Panel();
				// The cover spans the right pane: with a 1000-pixel container and SplitterDistance
				// 200 it is 800 wide.
				p.BackgroundImage = (Image)this._objectResourcesManager.GetObject("BackGraund");
				p.BackColor = Color.FromArgb(54, 84, 120);
				p.Size = new Size(this.splBottom.Size.Width - this.splBottom.SplitterDistance, this.splBottom.Size.Height);
				p.Location = new Point(0, 0);
				this.splBottom.Panel2.Controls.Add(p);

				// 大項目（コントロール）をSplitContainerの最下部にずらす
				this.tabMain.SendToBack();

				// Must be assigned before ShowLargeItem, whose resizing step reads
				// _activeLargeItem.
				this._activeLargeItem = l;
				this.ShowLargeItem(l);

				Cursor.Current = oldCursor;

				// 目隠し用 Panel の削除
				p.Dispose();
				p = null;

				// Pending paint messages are processed so the pane redraws once the cover is gone.
				Application.DoEvents();

				APLog.Print("TRACE", APLog.LogLevel.DEBUG, "frmSetupMain.lblLargeItem_Click() END --> " + l.Text);	// Main Menu
			}
			return;
		}

		/// <summary>
		/// マウス左ドラッグ時のタブメニューの変更
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">MouseEventArgs</param>
		private void lblLargeItem_MouseDown(object sender, MouseEventArgs e)
		{
			// Any non-left button clears the flag, which makes the following Click return early.
			if (e.Button == MouseButtons.Left)
			{
				this._isLabelLeftClick = true;
			}
			else
			{
				this._isLabelLeftClick = false;
			}
			return;
		}

		/// <summary>
		/// タブ切り替え時の処理
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 while tabMain has no pages, for example right after
			// TabPages.Clear.
			if (this.tabMain.SelectedIndex < 0)
			{
				return;
			}
			// tabMainのサイズ調整
			this.ChangeTabMainSize();

			// tabが切り替わったタイミングで呼び出す
			if (0 < this._largeItemDictionary[this._activeLargeItem].MiddleControlInstances.Count)
			{
				// Uses the tab index directly as a list index, which relies on the
				// one-tab-per-instance order built in CreateMiddleItemControls.
				this._largeItemDictionary[this._activeLargeItem].MiddleControlInstances[this.tabMain.SelectedIndex].UpdateInformation();
			}
		}

		/// <summary>
		/// ASMリモートオブジェクト登録
		/// </summary>
		private void SetAsmRemoteObject()
		{
			APLog.Print("SetupMainForm", APLog.LogLevel.DEBUG, "SetAsmRemoteObject()");
			// [HS対応] リモートチャンネル登録
			try
			{
				// Registration happens once per process; an existing channel with this name is
				// left as it is.
				if (System.Runtime.Remoting.Channels.ChannelServices.GetChannel("asmRemoteServer") == null)
				{
					// [HS対応] asmRemoteのチャンネル登録
					System.Runtime.Remoting.Channels.Ipc.IpcServerChannel chan = new System.Runtime.Remoting.Channels.Ipc.IpcServerChannel("asmRemoteServer", "asmRemote");
					System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(chan, true);
					// Registers the type under "asmMessage" in SingleCall mode.
					System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(typeof(AsmRemoteObject.AsmRemoteObject), "asmMessage", System.Runtime.Remoting.WellKnownObjectMode.SingleCall);
					AsmRemoteObject.AsmRemoteObject remoteObj = new AsmRemoteObject.AsmRemoteObject();
					remoteObj.Check += new Lorvolin.Bus.Asx.Gui.AsmRemoteObject.AsmRemoteObject.CheckHandler(this.msg_Check);
					remoteObj.Stop += new Lorvolin.Bus.Asx.Gui.AsmRemoteObject.AsmRemoteObject.StopHandler(this.msg_Stop);
					// The instance whose Check and Stop are wired to this form is published under
					// the same "asmMessage" URI.
					System.Runtime.Remoting.RemotingServices.Marshal(remoteObj, "asmMessage");
					// The channel starts listening only after the object is published.
					chan.StartListening(null);
				}
				else
				{
					//★登録済み
					APLog.Print("SetupMainForm", APLog.LogLevel.DEBUG, "SetAsmRemoteObject() ★登録済み");
				}
			}
			catch( Exception ex )
			{
				//★登録失敗
				APLog.Print("SetupMainForm", APLog.LogLevel.DEBUG, "SetAsmRemoteObject() ★登録失敗" +" ex=" + ex.ToString());
			}

		}


		/// <summary>
		/// CheckHandler 関数
		/// </summary>
		/// <returns>int</returns>
		private int msg_Check()
		{
			APLog.Print( "SetupMainForm",  APLog.LogLevel.DEBUG, "msg_Check()" );
			// Always reports 1, whatever the form's state.
			return 1;
		}

		/// <summary>
		/// StopHandler 関数
		/// </summary>
		/// <returns>int</returns>
		private int msg_Stop()
		{
			APLog.Print("SetupMainForm", APLog.LogLevel.DEBUG, "msg_Stop()");
			// Logs the request and reports 1; the form itself is not closed here.
			return 1;
		}

        /// <summary>
        /// 廃棄
        /// </summary>
        /// <param name="disposing">Dispose実行/非実行</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when it exists, then lets the base class release the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
             }
            base.Dispose(disposing);
        }

        #endregion
    }
}
