/*
 * Settings page that edits a port number, a retry count and a table of destination mail addresses,
 * all read from and written to MainApp.PropRec. The Load handler fills the port box and the retry
 * combo and reads the table size, then WriteToAdrList draws every non-empty table slot. Add, Edit
 * and Delete change table slots in the store at once, then rebuild the list; Add and Edit then
 * re-select the affected row by its slot number through SetLineHighlight. The port and retry count
 * are written only by SaveProperties, only after both pass their checks, and only when they differ
 * from the stored values.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// PageRecNetPanp の概要の説明です。
    /// </summary>
    public class PageRecNetPanp : CommonPageSetup
    {
        private System.Windows.Forms.Panel panelPortNum;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Read once in the Load handler with GetArrayLength. WriteToAdrList scans slots 0 to this
        /// value minus one and disables Add when the list holds this many rows, so it must be set
        /// before the first list build.
        /// </summary>
        private int m_cntNetAddress;   // 要素数

        /// <summary>
        /// Keys passed to MainApp.WordCtrl.GetWord in the constructor to fetch the text for labels,
        /// buttons and column headers; the trailing comments give the designer's default text for
        /// each key.
        /// </summary>
        protected enum WordIds
        {
            Dummy       = 0,
            PortNum     = 2274005,      // "ポート番号"
            RetryTimes  = 2274002,      // "リトライ回数"
            ToAdr       = 2274003,      // "送信先メールアドレス"
            Add         = 3000004,      // "追加"
            Edit        = 3000005,      // "編集"
            Del         = 3000006,      // "削除"
            ListNo      = 2212010,      // "No"
            ListAdr     = 2251005,      // "宛先メールアドレス"
        }
        /// <summary>
        /// Indexes into lstVwToAdr's columns. They match only because the constructor adds the No
        /// header before the address header and WriteToAdrList puts the address in the first
        /// subitem.
        /// </summary>
        protected enum ColNo
        {
            SeqNo     = 0,  // 表示順番号
            Address   = 1,  // 宛先メールアドレス
        }
        // Width
        protected enum ListViewSize
        {
            Dummy   = 0,
            /// <summary>
            /// Column widths in pixels, applied in the constructor through ColNo, so the No column
            /// is 70 pixels wide and the address column 210.
            /// </summary>
            SeqNo   = 70,
            Address = 210,
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the controls; the default texts it
        /// sets are then replaced by the words looked up through WordCtrl.
        /// </summary>
        public PageRecNetPanp()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            this.labelPortNum.Text = MainApp.WordCtrl.GetWord((int)WordIds.PortNum);
            this.labelRetryTimes.Text = MainApp.WordCtrl.GetWord((int)WordIds.RetryTimes);
            this.labelToAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.ToAdr);

            this.btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);
            this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            this.btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);

            // Headers are added in ColNo order, so No lands at index 0 and the address at index 1
            // before their widths are set below.
            this.lstVwToAdr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListNo));
            this.lstVwToAdr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListAdr));

            // ListView 列の幅
            this.lstVwToAdr.Columns[(int)ColNo.SeqNo].Width = (int)ListViewSize.SeqNo;
            this.lstVwToAdr.Columns[(int)ColNo.Address].Width = (int)ListViewSize.Address;

        }

        private void PageRecNetPanp_Load(object sender, System.EventArgs e)
        {
            // Property 307 is the port number; this prepares the text box input for it before the
            // stored value is shown.
            CommonControl.SetTextProperty((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpPort, txtPortNum);

            // The stored port is shown as plain decimal text, so a stored 8080 appears as "8080";
            // SaveProperties later parses this text back with Int32.Parse.
            int iVal = 0;
            MainApp.PropRec.GetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpPort, ref iVal);
            this.txtPortNum.Text = iVal.ToString();

            int[] iOpts = null;
            int iPropId = 0;

            iPropId = (int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpRetryCnt;
            MainApp.PropRec.GetOption(iPropId, ref iOpts);

            // Each option value becomes a combo entry whose display text comes from the property
            // store, so the list holds only values the store itself offers for retry count.
            for (int i = 0; i < iOpts.Length; i++)
            {
                this.comboRetryTimes.Add(iOpts[i], MainApp.PropRec.GetString(iPropId, iOpts[i]));
            }

            // リトライ回数
            int iVal1 = 0;
            MainApp.PropRec.GetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpRetryCnt, ref iVal1);
            // The combo keeps option values apart from their display strings; it gets the stored
            // retry count here, and SaveProperties reads it back with GetInternalVal.
            this.comboRetryTimes.SetInternalVal(iVal1);


            // 要素数を取得
            MainApp.PropRec.GetArrayLength((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpAddressTbl, ref m_cntNetAddress);
            // 宛先メールアドレス一覧取得
            WriteToAdrList();

            // 初期表示は編集状態でないので、追加は有効、編集、削除は無効
            this.btnEdit.Enabled = false;
            this.btnDel.Enabled = false;
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // A new dialog is made on each click and disposed on both the cancel path and the
            // normal path.
            NetPanpForm netPanpForm = new NetPanpForm();
            // 追加時は未使用の最小の表番号を特定する
            int index = CommonControl.GetSmallestNum(310);
            // The dialog is told which slot it fills; the same number is used below to read, write
            // and re-highlight that slot.
            netPanpForm.Index = index;
            if (System.Windows.Forms.DialogResult.Cancel == netPanpForm.ShowDialog())
            {
                netPanpForm.Dispose();
                return;
            }

            // 宛先メールアドレス
            string propStrFrom = null;
            MainApp.PropRec.GetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpAddress, index, ref propStrFrom);
            // Only a changed address is written; the slot is read first so an unchanged value
            // leaves the store as it was.
            if (netPanpForm.Address != propStrFrom)
            {
                MainApp.PropRec.SetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpAddress, index, netPanpForm.Address);
            }
            netPanpForm.Dispose();

            // 宛先メールアドレス一覧更新
            WriteToAdrList();

            // The list was just rebuilt, so the new row is found again by its slot number rather
            // than by its position.
            SetLineHighlight(index);
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // 選択行をハイライトし表番号を取得
            if (0 >= this.lstVwToAdr.SelectedItems.Count)
            {
                // 何も選択されていない場合は処理できない。
                return;
            }
            // Edit is enabled only while exactly one row is selected, so SelectedItems[0] is
            // normally that row.
            System.Windows.Forms.ListViewItem lvPanp = this.lstVwToAdr.SelectedItems[0];
            // The Tag holds the table slot number set in WriteToAdrList, not the row position, so
            // gaps left by deleted entries do not shift it.
            int index = (int)lvPanp.Tag;

            NetPanpForm netPanpForm = new NetPanpForm();

            // 選択された行の表番号を設定
            netPanpForm.Index = index;

            // そのインデックス(表番号)に該当する既存データを読み出し
            // 宛先メールアドレス
            string PropStrFrom = null;
            MainApp.PropRec.GetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpAddress, index, ref PropStrFrom);
            // The dialog opens pre-filled with the address stored for that slot, so Cancel leaves
            // it untouched.
            netPanpForm.Address = PropStrFrom;

            if (System.Windows.Forms.DialogResult.Cancel == netPanpForm.ShowDialog())
            {
                netPanpForm.Dispose();
                return;
            }
            // 宛先メールアドレスに変化がなくても表番号は必要なので
            // String をリストに登録する。
            MainApp.PropRec.SetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpAddress,
                                        index,
                                        netPanpForm.Address);
            netPanpForm.Dispose();
            // 宛先メールアドレス一覧更新
            WriteToAdrList();

            SetLineHighlight(index);
        }

        /// <summary>
        /// Edit needs exactly one selected row, while Delete accepts one or more; with two rows
        /// selected, Edit is off and Delete is on.
        /// </summary>
        private void lstVwToAdr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 編集ボタン制御
            if (1 == ((System.Windows.Forms.ListView)sender).SelectedItems.Count)
            {
                this.btnEdit.Enabled = true;
            }
            else
            {
                this.btnEdit.Enabled = false;
            }
            // 削除ボタン制御
            if (0 < ((System.Windows.Forms.ListView)sender).SelectedItems.Count)
            {
                this.btnDel.Enabled = true;
            }
            else
            {
                this.btnDel.Enabled = false;
            }
        }

        private void btnDel_Click(object sender, System.EventArgs e)
        {
            if (0 >= this.lstVwToAdr.SelectedItems.Count)
            {
                return;
            }
            // Answering No leaves both the store and the list unchanged.
            if (System.Windows.Forms.DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                return;
            }
            System.Windows.Forms.ListViewItem lvPanp;
            int index;
            // Erases go from the last selected item back to the first, and the list is rebuilt
            // only after the loop, so every Tag is read before any slot changes.
            for (int i = this.lstVwToAdr.SelectedItems.Count; 0 < i; i--)
            {
                lvPanp = this.lstVwToAdr.SelectedItems[i - 1];
                index = (int)lvPanp.Tag;

                // Erase acts on the whole table entry for the slot, while Add and Edit write only
                // the address property of a slot.
                MainApp.PropRec.Erase((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpAddressTbl, index);
            }

            // 宛先メールアドレス一覧更新
            WriteToAdrList();

            // 選択状態がなくなると判断 ⇒ 非活性に制御
            this.btnEdit.Enabled = false;
            this.btnDel.Enabled = false;
        }
        #region 宛先メールアドレス一覧の描画および、選択行のハイライト処理
        // リストへの一覧の追加
        protected void WriteToAdrList()
        {
            // Clearing drops the old rows and their selection, which is why Add and Edit call
            // SetLineHighlight afterwards and Delete disables Edit and Delete.
            this.lstVwToAdr.Items.Clear();

            System.Windows.Forms.ListViewItem lvAddres = null;
            // Slots run from 0 to m_cntNetAddress - 1 and empty slots are skipped, so the list can
            // have gaps; the Tag keeps the slot number and the first column shows it one-based,
            // e.g. slot 4 is shown as "5".
            for (int i = 0; i < m_cntNetAddress; i++)
            {
                bool bIsEmpty = true;
                MainApp.PropRec.IsEmpty((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpAddressTbl, i, ref bIsEmpty);
                if (false == bIsEmpty)
                {
                    lvAddres = new System.Windows.Forms.ListViewItem(
                        string.Format("{0}", i + 1));
                    lvAddres.Tag = i;
                    this.lstVwToAdr.Items.Add(lvAddres);

                    // 宛先メールアドレス
                    string propStrFrom = null;
                    MainApp.PropRec.GetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpAddress, i, ref propStrFrom);
                    // The address goes into the first subitem, which is the column ColNo.Address
                    // indexes.
                    lvAddres.SubItems.Add(propStrFrom);
                }
            }
            // 登録数の表示
            this.labelListNum.Text = string.Format("{0:d} / {1:d}",
                this.lstVwToAdr.Items.Count, m_cntNetAddress);

            // When every slot is filled there is nowhere left to add, so Add is disabled; with 3
            // of 64 slots used the label reads "3 / 64" and Add stays enabled.
            if (m_cntNetAddress == this.lstVwToAdr.Items.Count)
            {
                this.btnAdd.Enabled = false;
            }
            else
            {
                this.btnAdd.Enabled = true;
            }
        }
        /// tblNum で指定した行をハイライトされるよう制御
        protected void SetLineHighlight(int tblNum)
        {
            // Every row's Tag is an int slot number set by WriteToAdrList, the only place rows are
            // added, so the cast below holds for each row.
            int index = -1;
            // The loop does not stop at the first match; if no row carries tblNum, index stays -1
            // and nothing is selected.
            for (int i = 0; i < this.lstVwToAdr.Items.Count; i++)
            {
                if (tblNum == (int)this.lstVwToAdr.Items[i].Tag)
                {
                    index = i;
                }
            }
            if (-1 != index)
            {
                // 移動してきた行を選択状態に制御
                this.lstVwToAdr.Items[index].Selected = true;
                // Selection and focus together mark the row; the designer sets HideSelection to
                // false, so the highlight stays visible after the list loses focus.
                this.lstVwToAdr.Items[index].Focused = true;
            }
        }
        #endregion
        // プロパティ保存
        // TRUE = プロパティを更新した / FALSE = 更新しなかった     
        public override bool SaveProperties()
        {
            // まず TextBoxExt 等のプロパティのチェックを行う

            // ポート番号
            int iRes = 0;
            // Both values are checked before anything is written, so a bad retry count leaves the
            // port number unsaved as well; a nonzero result is the error code shown to the user.
            iRes = MainApp.PropRec.CheckValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpPort,
                this.txtPortNum.Text);
            if (iRes != 0)
            {
                // ポップアップメッセージ
                CommonControl.Error(this, this.txtPortNum, iRes);
                // Returning false here leaves both values unsaved; the error display is given the
                // offending control, here the port text box.
                return false;
            }

            // リトライ回数
            iRes = MainApp.PropRec.CheckValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpRetryCnt,
                this.comboRetryTimes.GetInternalVal());
            if (iRes != 0)
            {
                // ポップアップメッセージ
                CommonControl.Error(this, this.comboRetryTimes, iRes);
                return false;
            }

            // 次に実際に保存

            int iVal = 0;

            // ポート番号
            MainApp.PropRec.GetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpPort, ref iVal);
            // CheckValue has already passed the text above, so it is parsed here as a number and
            // written only when it differs from the stored value.
            if (System.Int32.Parse(this.txtPortNum.Text) != iVal)
            {
                MainApp.PropRec.SetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpPort,
                    System.Int32.Parse(this.txtPortNum.Text));
            }

            // リトライ回数
            MainApp.PropRec.GetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpRetryCnt, ref iVal);
            // GetInternalVal gives the option value, not the shown text, so this compares like
            // with like against the stored retry count.
            if (this.comboRetryTimes.GetInternalVal() != iVal)
            {
                MainApp.PropRec.SetValue((int)Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPanpRetryCnt,
                    this.comboRetryTimes.GetInternalVal());
            }

            // Reached only after both checks have passed, whether or not either value needed
            // writing.
            return true;
        }

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Windows.Forms.Panel panelRetryTimes;
        /// <summary>
        /// Port number input; CommonControl.SetTextProperty sets up its input rules in the Load
        /// handler before the stored value is put in.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPortNum;
        private System.Windows.Forms.Label labelPortNum;
        /// <summary>
        /// Uses the DropDownList style, so the user can pick only the entries the Load handler
        /// added from the store's options.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRetryTimes;
        private System.Windows.Forms.Label labelRetryTimes;
        private System.Windows.Forms.Panel panelToAdr;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListView lstVwToAdr;
        private System.Windows.Forms.Label labelToAdr;
        /// <summary>
        /// Shows the number of listed entries over the table size; every WriteToAdrList call
        /// rewrites it, replacing the designer's default text.
        /// </summary>
        private System.Windows.Forms.Label labelListNum;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The owned components are released only on an explicit dispose; the base call then
            // handles the page's own controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPortNum = new System.Windows.Forms.Panel();
            this.txtPortNum = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelPortNum = new System.Windows.Forms.Label();
            this.panelRetryTimes = new System.Windows.Forms.Panel();
            this.comboRetryTimes = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelRetryTimes = new System.Windows.Forms.Label();
            this.panelToAdr = new System.Windows.Forms.Panel();
            this.labelListNum = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstVwToAdr = new System.Windows.Forms.ListView();
            this.labelToAdr = new System.Windows.Forms.Label();
            this.panelPortNum.SuspendLayout();
            this.panelRetryTimes.SuspendLayout();
            this.panelToAdr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPortNum
            // 
            this.panelPortNum.BackColor = MainApp.SettingColor;
            this.panelPortNum.Controls.Add(this.txtPortNum);
            this.panelPortNum.Controls.Add(this.labelPortNum);
            this.panelPortNum.Location = new System.Drawing.Point(18, 20);
            this.panelPortNum.Name = "panelPortNum";
            this.panelPortNum.Size = new System.Drawing.Size(675, 32);
            this.panelPortNum.TabIndex = 0;
            // 
            // txtPortNum
            // 
            this.txtPortNum.EnableCopyPaste = true;
            this.txtPortNum.LimitedMode = true;
            this.txtPortNum.Location = new System.Drawing.Point(295, 6);
            this.txtPortNum.Name = "txtPortNum";
            this.txtPortNum.Size = new System.Drawing.Size(130, 20);
            this.txtPortNum.TabIndex = 1;
            this.txtPortNum.ValidCharcters = "";
            // 
            // labelPortNum
            // 
            this.labelPortNum.BackColor = MainApp.TitleColor;
            this.labelPortNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPortNum.ForeColor = System.Drawing.Color.White;
            this.labelPortNum.Location = new System.Drawing.Point(0, 0);
            this.labelPortNum.Name = "labelPortNum";
            this.labelPortNum.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPortNum.Size = new System.Drawing.Size(280, 32);
            this.labelPortNum.TabIndex = 0;
            this.labelPortNum.Text = "ポート番号";
            this.labelPortNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRetryTimes
            // 
            this.panelRetryTimes.BackColor = MainApp.SettingColor;
            this.panelRetryTimes.Controls.Add(this.comboRetryTimes);
            this.panelRetryTimes.Controls.Add(this.labelRetryTimes);
            this.panelRetryTimes.Location = new System.Drawing.Point(18, 54);
            this.panelRetryTimes.Name = "panelRetryTimes";
            this.panelRetryTimes.Size = new System.Drawing.Size(675, 32);
            this.panelRetryTimes.TabIndex = 1;
            // 
            // comboRetryTimes
            // 
            this.comboRetryTimes.DropDownHeight = 465;
            this.comboRetryTimes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRetryTimes.FormattingEnabled = true;
            this.comboRetryTimes.IntegralHeight = false;
            this.comboRetryTimes.Location = new System.Drawing.Point(295, 6);
            this.comboRetryTimes.Name = "comboRetryTimes";
            this.comboRetryTimes.Size = new System.Drawing.Size(130, 21);
            this.comboRetryTimes.TabIndex = 1;
            // 
            // labelRetryTimes
            // 
            this.labelRetryTimes.BackColor = MainApp.TitleColor;
            this.labelRetryTimes.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRetryTimes.ForeColor = System.Drawing.Color.White;
            this.labelRetryTimes.Location = new System.Drawing.Point(0, 0);
            this.labelRetryTimes.Name = "labelRetryTimes";
            this.labelRetryTimes.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRetryTimes.Size = new System.Drawing.Size(280, 32);
            this.labelRetryTimes.TabIndex = 0;
            this.labelRetryTimes.Text = "リトライ回数";
            this.labelRetryTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelToAdr
            // 
            this.panelToAdr.BackColor = MainApp.SettingColor;
            this.panelToAdr.Controls.Add(this.labelListNum);
            this.panelToAdr.Controls.Add(this.btnDel);
            this.panelToAdr.Controls.Add(this.btnEdit);
            this.panelToAdr.Controls.Add(this.btnAdd);
            this.panelToAdr.Controls.Add(this.lstVwToAdr);
            this.panelToAdr.Controls.Add(this.labelToAdr);
            this.panelToAdr.Location = new System.Drawing.Point(18, 88);
            this.panelToAdr.Name = "panelToAdr";
            this.panelToAdr.Size = new System.Drawing.Size(675, 281);
            this.panelToAdr.TabIndex = 2;
            // 
            // labelListNum
            // 
            this.labelListNum.AutoSize = true;
            this.labelListNum.Location = new System.Drawing.Point(15, 261);
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new System.Drawing.Size(43, 13);
            this.labelListNum.TabIndex = 5;
            this.labelListNum.Text = "0 / 64";
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.SystemColors.Control;
            this.btnDel.Location = new System.Drawing.Point(589, 154);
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
            this.btnEdit.Location = new System.Drawing.Point(589, 97);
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
            // lstVwToAdr
            // 
            this.lstVwToAdr.FullRowSelect = true;
            this.lstVwToAdr.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwToAdr.HideSelection = false;
            this.lstVwToAdr.Location = new System.Drawing.Point(15, 40);
            this.lstVwToAdr.Name = "lstVwToAdr";
            this.lstVwToAdr.Size = new System.Drawing.Size(564, 218);
            this.lstVwToAdr.TabIndex = 1;
            this.lstVwToAdr.UseCompatibleStateImageBehavior = false;
            this.lstVwToAdr.View = System.Windows.Forms.View.Details;
            this.lstVwToAdr.SelectedIndexChanged += new System.EventHandler(this.lstVwToAdr_SelectedIndexChanged);
            // 
            // labelToAdr
            // 
            this.labelToAdr.BackColor = MainApp.TitleColor;
            this.labelToAdr.ForeColor = System.Drawing.Color.White;
            this.labelToAdr.Location = new System.Drawing.Point(0, 0);
            this.labelToAdr.Name = "labelToAdr";
            this.labelToAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelToAdr.Size = new System.Drawing.Size(675, 32);
            this.labelToAdr.TabIndex = 0;
            this.labelToAdr.Text = "送信先メールアドレス";
            this.labelToAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecNetPanp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelToAdr);
            this.Controls.Add(this.panelRetryTimes);
            this.Controls.Add(this.panelPortNum);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetPanp";
            this.Load += new System.EventHandler(this.PageRecNetPanp_Load);
            this.panelPortNum.ResumeLayout(false);
            this.panelPortNum.PerformLayout();
            this.panelRetryTimes.ResumeLayout(false);
            this.panelToAdr.ResumeLayout(false);
            this.panelToAdr.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
