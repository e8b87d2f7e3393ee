/*
 * Shows the recording server's host registration slots in a list view and lets the user add, edit
 * and delete them through UsrHostForm dialogs, reading and writing every value through
 * MainApp.PropRec. The Load handler reads the slot count and camera part count into the two member
 * fields. Those fields are the loop bounds for the list, add, edit and delete code, so those
 * handlers rely on Load having run first. Each list row carries its slot number in Tag, which is
 * how the handlers map a selected row back to its stored record. After every change DispHostList
 * rebuilds the rows from PropRec, and add and edit then reselect the slot they touched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// ユーザホスト登録ページクラス
    /// </summary>
    public class PageRecUsrHost : CommonPageSetup
    {
        #region コンスト変数

        /// <summary>ListView列識別ID</summary>
        protected enum ListViewColNo : int
        {
            ///<summary>No</summary>
            No,
            ///<summary>ホストIPアドレス</summary>
            HostIP,
            ///<summary>仮想サーバへ忘れず接続協定</summary>
            Level
        }

        /// <summary>ListView列数</summary>
        protected enum ListViewSize
        {
            ///<summary>Dummy</summary>
            Dummy = 0,
            ///<summary>No</summary>
            No = 50,
            ///<summary>ホストIPアドレス</summary>
            HostIP = 255,
            ///<summary>仮想サーバへ忘れず接続協定</summary>
            Level = 255
        }

        /// <summary>initメッセージCSV用IDリスト</summary>
        protected enum WordIds : int
        {
            ///<summary>Dummy</summary>   
            Dummy = 0,

            /// <summary>ホスト登録</summary>
            SetHost = 2283001,

            /// <summary>追加</summary>
            Add = 3000004,

            /// <summary>編集</summary>
            Edit = 3000005,

            /// <summary>削除</summary>
            Del = 3000006,           

            /// <summary>No ※管理ユーザ設定画面でも出力しているので、共通のWordIDを使用する</summary>
            ListViewNo = 2212010,

            /// <summary>ホスト IPアドレス</summary>
            ListHostIP = 2283002,

            /// <summary>仮想サーバへ忘れず接続協定</summary>
            ListLevel = 2283003,
        }
        #endregion

        #region メンバー変数
        /// <summary>レコード制御でのホスト登録履歴数</summary>
		protected int m_nMaxHostCnt;

        /// <summary>レコード制御でのカメラパート数</summary>
        protected int m_nMaxCamPart;

        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// ユーザホスト登録ページクラスのデフォルトコンストラクタ。
        /// </summary>
        public PageRecUsrHost()
        {
            // Windows フォーム デザイナ サポートに必要
            InitializeComponent();

            #region WordCtrl生成ラベル関連ループ
            // Captions are looked up in MainApp.WordCtrl by the WordIds codes and replace the
            // default texts set in InitializeComponent.
            this.labelSetHost.Text = MainApp.WordCtrl.GetWord((int)WordIds.SetHost);
            this.btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);
            this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            this.btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);
            #endregion

            #region ColumnsヘッダーをWordCtrlからラベルを作成
            // Columns are added in ListViewColNo order, so the casts below index the column each
            // width belongs to; reordering these adds would put the widths on the wrong columns.
            this.lstVwSetHost.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNo));
            this.lstVwSetHost.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListHostIP));
            this.lstVwSetHost.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListLevel));

            // リスト幅指定
            this.lstVwSetHost.Columns[(int)ListViewColNo.No].Width = (int)ListViewSize.No;
            this.lstVwSetHost.Columns[(int)ListViewColNo.HostIP].Width = (int)ListViewSize.HostIP;
            this.lstVwSetHost.Columns[(int)ListViewColNo.Level].Width = (int)ListViewSize.Level;
            #endregion
        }
        #endregion

        #region メソッド

        #region 親クラスオーバーライド

        /// <summary>
        /// プロパティを保存します。
        /// </summary>
        /// <returns>true:正常終了 false:異常終了</returns>
        public override bool SaveProperties()
        {
            // レコード制御サーバでの更新項目はないため処理を行わない
            return true;
        }         

        #endregion


        #region 共通

        #region イベント

        ///<summary>
        ///追加ボタンクリック時ののハンドラ
        ///</summary>
        ///<param name="sender">イベント発信オブジェクト</param>
        ///<param name="e">イベント情報</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            UsrHostForm frmUsrHost = new UsrHostForm();// ユーザホスト設定画面の表示
            // The slot number comes from CommonControl.GetSmallestNum over the host active flags
            // and is the record index for every read and write below.
            int nHostNum = CommonControl.GetSmallestNum(HDD600PropName.HostActiveFlag);// 新規設定したエントリの番号取得
            frmUsrHost.HostIndex = nHostNum;
            // Titles are 1-based, so slot 0 shows as "No.1", matching the No column of the list.
            frmUsrHost.Text = "No." + (nHostNum + 1);
            string sHostCode = null;
            // The dialog is filled from whatever PropRec already holds for this slot, so those
            // values appear as the initial input.
            MainApp.PropRec.GetValue(HDD600PropName.HostIp, nHostNum, ref sHostCode);		// ホストIPアドレス
            frmUsrHost.HostIpAdr = sHostCode;			// ホストIPアドレス

            int nLavel = 0;
            MainApp.PropRec.GetValue(HDD600PropName.Level, nHostNum, ref nLavel);
            frmUsrHost.Level = nLavel;

            int nPriority = 0;                         // 忘れず接続
            MainApp.PropRec.GetValue(HDD600PropName.Priority, nHostNum, ref nPriority);
            frmUsrHost.Priority = nPriority;

            int nStartMonitor = 0;                         // 優先色付き
            MainApp.PropRec.GetValue(HDD600PropName.StartMonitor, nHostNum, ref nStartMonitor);
            frmUsrHost.StartMonitor = nStartMonitor;

            // m_nMaxCamPart is read in the Load handler; each camera part code is written straight
            // into the dialog's CamPart array through the ref argument.
            for (int nIdx = 0; nIdx < m_nMaxCamPart; nIdx++)
            {
                MainApp.PropRec.GetValue(HDD600PropName.CamPartCode, nHostNum, nIdx, ref frmUsrHost.CamPart[nIdx]);
            }

            // Any result other than Cancel counts as confirmation; on Cancel nothing is written to
            // PropRec.
            if (DialogResult.Cancel == frmUsrHost.ShowDialog())
            {// [OK]ボタン押下判定
                frmUsrHost.Dispose();
                return;
            }
            string sOriginalIP = null;
            MainApp.PropRec.GetValue(HDD600PropName.HostIp, nHostNum, ref sOriginalIP);

            // 画面からの取得値を、プロパティマネージャクラスに保持させる
            MainApp.PropRec.SetValue(HDD600PropName.HostIp, nHostNum, frmUsrHost.HostIpAdr);
            int nSet = 0;
            MainApp.PropRec.GetValue(HDD600PropName.Level, nHostNum, ref nSet);
            MainApp.PropRec.SetValue(HDD600PropName.Level, nHostNum, frmUsrHost.Level);
            MainApp.PropRec.GetValue(HDD600PropName.Priority, nHostNum, ref nSet);
            MainApp.PropRec.SetValue(HDD600PropName.Priority, nHostNum, frmUsrHost.Priority);
            MainApp.PropRec.GetValue(HDD600PropName.StartMonitor, nHostNum, ref nSet);
            MainApp.PropRec.SetValue(HDD600PropName.StartMonitor, nHostNum, frmUsrHost.StartMonitor);
            // Every camera part code is written back, even ones the user did not change.
            for (int nIdx = 0; nIdx < m_nMaxCamPart; nIdx++)
            {
                MainApp.PropRec.SetValue(HDD600PropName.CamPartCode, nHostNum, nIdx, frmUsrHost.CamPart[nIdx]);
            }

            frmUsrHost.Dispose();

            // プロパティの有効化フラグを配列に保持
            MainApp.PropRec.SetValue(HDD600PropName.HostUseFlag, nHostNum, true);

            // DispHostList rebuilds the rows with no selection, so SetLineHighlight must run after
            // it to select the new slot's row.
            DispHostList();
            SetLineHighlight(nHostNum);
        }

        ///<summary>
        ///編集ボタンクリック時ののハンドラ
        ///</summary>
        ///<param name="sender">イベント発信オブジェクト</param>
        ///<param name="e">イベント情報</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int[] nSaveCamPartArry = new int[m_nMaxCamPart];
            // The selection handler enables Edit only when exactly one row is selected, and only
            // the first selected row is used here.
            if (0 >= lstVwSetHost.SelectedItems.Count)
            {// 念のため入っていれる
                return;
            }

            ListViewItem lstVwItem = this.lstVwSetHost.SelectedItems[0];            // 選択されているホストのアイテム情報を取得する

            UsrHostForm frmUsrHost = new UsrHostForm();                             // ユーザホスト設定画面の表示
            // Tag holds the slot number set by DispHostList, not the row position, so slots with
            // gaps between them still map to the right record.
            int nHostNum = (int)lstVwItem.Tag;
            frmUsrHost.HostIndex = nHostNum;
            frmUsrHost.Text = "No." + (nHostNum + 1);
            // 現在値を取得し、初期値とする
            string sHostCode = null;
            MainApp.PropRec.GetValue(HDD600PropName.HostIp, nHostNum, ref sHostCode);		// ホストIPアドレス
            frmUsrHost.HostIpAdr = sHostCode;			// ホストIPアドレス

            int nLavel = 0;                            // 仮想サーバへ忘れず接続協定
            MainApp.PropRec.GetValue(HDD600PropName.Level, nHostNum, ref nLavel);
            frmUsrHost.Level = nLavel;

            int nPriority = 0;                         // 忘れず接続
            MainApp.PropRec.GetValue(HDD600PropName.Priority, nHostNum, ref nPriority);
            frmUsrHost.Priority = nPriority;

            int nStartMonitor = 0;                         // 優先色付き
            MainApp.PropRec.GetValue(HDD600PropName.StartMonitor, nHostNum, ref nStartMonitor);
            frmUsrHost.StartMonitor = nStartMonitor;
            for (int nIdx = 0; nIdx < m_nMaxCamPart; nIdx++)
            {
                MainApp.PropRec.GetValue(HDD600PropName.CamPartCode, nHostNum, nIdx, ref frmUsrHost.CamPart[nIdx]);
                nSaveCamPartArry[nIdx] = frmUsrHost.CamPart[nIdx];
            }             

            if (DialogResult.Cancel == frmUsrHost.ShowDialog())
            {// [OK]ボタン押下判定
                frmUsrHost.Dispose();
                return;
            }
            string sOriginalIP = null;
            MainApp.PropRec.GetValue(HDD600PropName.HostIp, nHostNum, ref sOriginalIP);

            // 画面からの取得値を、プロパティマネージャクラスに保持させる
            MainApp.PropRec.SetValue(HDD600PropName.HostIp, nHostNum, frmUsrHost.HostIpAdr);
            int nSet = 0;
            MainApp.PropRec.GetValue(HDD600PropName.Level, nHostNum, ref nSet);
            MainApp.PropRec.SetValue(HDD600PropName.Level, nHostNum, frmUsrHost.Level);
            MainApp.PropRec.GetValue(HDD600PropName.Priority, nHostNum, ref nSet);
            MainApp.PropRec.SetValue(HDD600PropName.Priority, nHostNum, frmUsrHost.Priority);
            MainApp.PropRec.GetValue(HDD600PropName.StartMonitor, nHostNum, ref nSet);
            MainApp.PropRec.SetValue(HDD600PropName.StartMonitor, nHostNum, frmUsrHost.StartMonitor);
            for (int nIdx = 0; nIdx < m_nMaxCamPart; nIdx++)
            {
                MainApp.PropRec.SetValue(HDD600PropName.CamPartCode, nHostNum, nIdx, frmUsrHost.CamPart[nIdx]);
            }

            // Unlike the add handler, this path leaves HostUseFlag unchanged.
            frmUsrHost.Dispose();

            DispHostList();
            SetLineHighlight(nHostNum);
        }

        /// <summary>
        /// ページ読込時のハンドラ
        /// </summary>
        /// <param name="sender">イベント発信オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void PageRecUsrHost_Load(object sender, EventArgs e)
        {
            // ホスト登録可能数、カメラパート数の取得
            MainApp.PropRec.GetArrayLength(HDD600PropName.HostActiveFlag, ref m_nMaxHostCnt);
            // These two lengths bound every slot and camera part loop on the page; until they are
            // read, both fields are zero and those loops do nothing.
            MainApp.PropRec.GetArrayLength(HDD600PropName.CamPartActiveFlag, ref m_nMaxCamPart);

            DispHostList();

            // The rebuilt list has no selection, so Edit and Delete start disabled.
            btnEdit.Enabled = false;
            btnDel.Enabled = false;
        }
    
        /// <summary>
        /// ホストの表示
        /// </summary>
        private void DispHostList()
        {
            // The list is rebuilt from PropRec on every call, which drops any selection the user
            // had.
            lstVwSetHost.Items.Clear();

            bool bUse = false;
            for (int nIndex = 0; nIndex < m_nMaxHostCnt; nIndex++)
            {
                // A slot is listed when IsEmpty reports false for its host active flag; the row
                // text is the slot number plus one and Tag keeps the slot number, e.g. slot 4 is
                // shown as "5" with Tag 4.
                MainApp.PropRec.IsEmpty(HDD600PropName.HostActiveFlag, nIndex, ref bUse);
                if (!bUse)
                {
                    // ホストの表示
                    ListViewItem lstVwItem = new ListViewItem(String.Format("{0:d}", nIndex + 1));
                    lstVwItem.Tag = nIndex;
                    lstVwSetHost.Items.Add(lstVwItem);

                    string sHostIp = null;
                    MainApp.PropRec.GetValue(HDD600PropName.HostIp, nIndex, ref sHostIp);     // ホストIPアドレス
                    lstVwItem.SubItems.Add(sHostIp);

                    int nLavel = 0;
                    MainApp.PropRec.GetValue(HDD600PropName.Level, nIndex, ref nLavel);
                    // The level column shows the text PropRec.GetString returns for the stored
                    // level value, not the raw number.
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(HDD600PropName.Level, nLavel));
                }
            }

            // 表示数/登録可能数の表示
            labelListNum.Text = String.Format("{0:d}/ {1:d}", lstVwSetHost.Items.Count, m_nMaxHostCnt);
            // The counter reads rows over slots, e.g. "2/ 8"; Add is disabled once the rows fill
            // every slot.
            if (m_nMaxHostCnt <= lstVwSetHost.Items.Count)
            {// ホスト登録可能数以上
                btnAdd.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = true;
            }

            // With no rows left, the host sync flag in PropRec is set to false; nothing on this
            // page sets it back.
            if (0 == lstVwSetHost.Items.Count)
            {// リストが0件になっていれば送信ボタンを非アクティブに
                MainApp.PropRec.SetValue(HDD600PropName.HostSyncFlag, false);
            }
        }

        /// <summary>
        /// 行背景色を青（強調対象）にする。
        /// </summary>
        /// <param name="tblNum">強調対象行:レコード番号</param>
        protected void SetLineHighlight(int tblNum)
        {
            // lstVwSetHostの表示行番号取得
            int nLineIndex = -1;

            // Every row is scanned and the last match wins; since DispHostList lists each slot at
            // most once, at most one row matches.
            for (int nIndex = 0; nIndex < lstVwSetHost.Items.Count; nIndex++)
            {
                if (tblNum == (int)(lstVwSetHost.Items[nIndex].Tag))
                {
                    nLineIndex = nIndex;
                }
            }
            // If the slot is not listed, nothing is selected.
            if (-1 != nLineIndex)
            {
                // Selecting the row raises SelectedIndexChanged, which enables Edit and Delete;
                // HideSelection is false, so the row stays highlighted without focus.
                lstVwSetHost.Items[nLineIndex].Selected = true;
                lstVwSetHost.Items[nLineIndex].Focused = true;
            }            
        }       

        /// <summary>
        /// 選択行の変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwSetHost_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ListViewアイテム(行)選択判定 
            if (1 == ((ListView)sender).SelectedItems.Count)
            {
                // Edit needs exactly one row because its handler opens only the first selected
                // item, while Delete handles any number of rows.
                btnEdit.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
            }
            
            if (0 < ((ListView)sender).SelectedItems.Count)
            {
                btnDel.Enabled = true;
            }
            else
            {
                btnDel.Enabled = false;
            }
       }

        /// <summary>
        /// 削除ボタンクリック時ののハンドラ
        /// </summary>
        /// <param name="sender">イベント発信オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnDel_Click(object sender, EventArgs e)
        {            
            if (0 >= lstVwSetHost.SelectedItems.Count)
            {// 念のため入っていれる
         		return;
         	}

            // If the user answers No to the confirmation, nothing is changed.
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                return;
            }

            int[] nTblNums = new int[lstVwSetHost.SelectedItems.Count];
            int nCnt = 0;
            int nfor_delcnt = 0;            // バグ修正のためのカウンタ
            // Items is walked in display order, so the positions are collected in ascending order,
            // e.g. selecting rows 3 and 1 gives {1, 3}.
            foreach (ListViewItem LVI in this.lstVwSetHost.Items)
            {
                if (LVI.Selected)
                {
                    // This stores the row position (Index), not the Tag. The shifting code below
                    // maps each row position to its record slot number through the row's Tag.
                    nTblNums[nCnt] = LVI.Index;
                    nCnt++;
                }
            }

            // 選択されたレコードを削除し、詰めていく
            for (int nIdx = (nTblNums.Length - 1); 0 <= nIdx; nIdx--)                // 降順でループ
            {
                // Going from the highest selected row down means each shift moves only rows below
                // the current one, so the positions of the selected rows still waiting stay valid.
                // Each waiting row lies above the rows already handled, so the while loop always
                // runs at least once.
                int nDelNum = nTblNums[nIdx];
                int nStructNum = nDelNum;
                // nfor_delcnt counts the passes already done. Each pass frees one slot at the
                // bottom while Items is not rebuilt until the end, so the block still in use is
                // Items.Count minus that count.
                while (nDelNum < lstVwSetHost.Items.Count - nfor_delcnt)            // 終了判定：操作対象行よりも下にデータがなくなったら
                {                   
                    // 削除行下の行を削除行上の行にコピーし、詰めていく
                    nDelNum = nStructNum + 1;                    
                    // Once the source row reaches the slot count or the row count, no record exists
                    // beyond it, so copying stops. Erase below then clears the slot of the last row (nDelNum - 1).
                    if( nDelNum == m_nMaxHostCnt || nDelNum >= lstVwSetHost.Items.Count)       // 64行目削除時1週目=gamen63-64、2週目以降は対応表と不一致
                    {
                        break;
                    }
                    // Positions are turned into slots through Tag, so the data moves between the
                    // slots the rows show. For example, with rows tagged 0, 2 and 5, deleting row
                    // 0 copies slot 2 into slot 0, then slot 5 into slot 2.
                    int nSrcSlot = (int)lstVwSetHost.Items[nDelNum].Tag;
                    int nDstSlot = (int)lstVwSetHost.Items[nStructNum].Tag;

                    string sHostIp = null;
                    // The host IP, level, priority and start monitor values all move together, so
                    // the shifted entry keeps all of its settings.
                    MainApp.PropRec.GetValue(HDD600PropName.HostIp, nSrcSlot, ref sHostIp );    
                    int nLavel = 0;
                    MainApp.PropRec.GetValue(HDD600PropName.Level, nSrcSlot, ref nLavel);
                    int nPriority = 0;
                    MainApp.PropRec.GetValue(HDD600PropName.Priority, nSrcSlot, ref nPriority);
                    int nStartMonitor = 0;
                    MainApp.PropRec.GetValue(HDD600PropName.StartMonitor, nSrcSlot, ref nStartMonitor);

                    MainApp.PropRec.SetValue(HDD600PropName.HostIp, nDstSlot, sHostIp);
                    MainApp.PropRec.SetValue(HDD600PropName.Level, nDstSlot, nLavel);
                    MainApp.PropRec.SetValue(HDD600PropName.Priority, nDstSlot, nPriority);
                    MainApp.PropRec.SetValue(HDD600PropName.StartMonitor, nDstSlot, nStartMonitor);

                    // Each camera part code moves with its host record, so the shifted entry keeps
                    // its parts.
                    for (int nCamPart = 0; nCamPart < m_nMaxCamPart; nCamPart++)
                    {
                        int nCamPrtCode = 0;
                        MainApp.PropRec.GetValue(HDD600PropName.CamPartCode, nSrcSlot, nCamPart, ref nCamPrtCode);

                        MainApp.PropRec.SetValue(HDD600PropName.CamPartCode, nDstSlot, nCamPart, nCamPrtCode );
                    }
                    nStructNum++;                   // 新規用カウンタ
                }
                // The erased row is always the last still-active one, Items.Count minus passes
                // done minus one. For example, deleting rows 1 and 3 out of five leaves the
                // original rows 0, 2 and 4 in rows 0 to 2, with the slots of rows 3 and 4 erased.
                MainApp.PropRec.Erase(HDD600PropName.HostActiveFlag, (int)lstVwSetHost.Items[nDelNum - 1].Tag);     // 最終行を消す
                nfor_delcnt++;
            }
            // This marks PropRec as modified; the add and edit handlers do not set this flag here.
            MainApp.PropRec.IsChanged = true;

            // DispHostList leaves no row selected, so both buttons are disabled to match.
            btnEdit.Enabled = false;
            btnDel.Enabled = false;

            // The rebuild reads the shifted records, so the list and the counter show the
            // compacted slots.
            DispHostList();
        }

        #endregion 

        #region Windows フォーム デザイナで生成されたメソッド

            /// <summary> 
            /// 必要なデザイナ変数です。
            /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true; the base class then releases the
            // page and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSetHost = new System.Windows.Forms.Panel();
            this.labelListNum = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstVwSetHost = new System.Windows.Forms.ListView();
            this.labelSetHost = new System.Windows.Forms.Label();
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
            this.btnDel.Location = new System.Drawing.Point(589, 128);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.Location = new System.Drawing.Point(589, 83);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Location = new System.Drawing.Point(589, 40);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstVwSetHost
            // 
            this.lstVwSetHost.FullRowSelect = true;
            this.lstVwSetHost.HideSelection = false;
            this.lstVwSetHost.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lstVwSetHost.Location = new System.Drawing.Point(15, 40);
            this.lstVwSetHost.Name = "lstVwSetHost";
            this.lstVwSetHost.Size = new System.Drawing.Size(564, 456);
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

        #region フィールド変数

        /// <summary>ホスト登録</summary>   
        private System.Windows.Forms.Panel panelSetHost;

        /// <summary>削除</summary>
        private System.Windows.Forms.Button btnDel;
        /// <summary>編集</summary>
        private System.Windows.Forms.Button btnEdit;

        /// <summary>追加</summary>
        private System.Windows.Forms.Button btnAdd;          

        /// <summary>ホスト設定一覧</summary>
        private System.Windows.Forms.ListView lstVwSetHost;

        /// <summary>名称グループボックスラベル</summary>   
        private System.Windows.Forms.Label labelSetHost;

        /// <summary>
        /// Shows the listed count over the slot count, written by DispHostList after each rebuild.
        /// </summary>
        private System.Windows.Forms.Label labelListNum;

        #endregion

        #endregion

        #endregion
    }

}
