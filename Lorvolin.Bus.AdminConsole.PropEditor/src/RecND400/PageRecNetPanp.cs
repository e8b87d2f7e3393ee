/*
 * A property page that edits three items held in MainApp.PropRec: a port number, a retry count
 * picked from a list of options, and a table of destination addresses. On Load the page copies the
 * stored values into the controls and records the table's capacity in m_cntNetAddress. Add and
 * Edit open a NetPanpForm dialog, and Delete erases the selected slots. After each of these,
 * WriteToAdrList rebuilds the list from the store and SetLineHighlight reselects the affected row.
 * Address changes are written to the store at once, while the port and retry count are written
 * only by SaveProperties after CheckValue accepts them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// 連携の-PANP-ページ 
    /// </summary>
    public class PageRecNetPanp : CommonPageSetup
    {
        #region 列挙型定義

        /// <summary>
        /// ポジションの列定義。 
        /// </summary>
        protected enum ColNo
        {
            /// <summary>
            /// Column indexes match the order in which the constructor adds the two columns.
            /// </summary>
            SeqNo = 0,
            Address = 1,
        }

        /// <summary>
        /// ポジションの幅を定義。
        /// </summary>
        protected enum ListViewSize
        {
            Dummy = 0,
            /// <summary>
            /// Column widths that the constructor applies to the columns at the matching ColNo
            /// index.
            /// </summary>
            SeqNo = 70,
            Address = 210,
        }

        /// <summary>
        /// ワーディングID
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            /// <summary>
            /// Ids passed to MainApp.WordCtrl.GetWord to get the displayed text of labels, buttons
            /// and column headers.
            /// </summary>
            PortNum = 2274001,
            RetryTimes = 2274002,
            ToAdr = 2274003,

            Add = 3000004,
            Edit = 3000005,
            Del = 3000006,
			
			ListNo = 2212010,
			ListAdr = 2251005,
        }
        #endregion

        /// <summary>
        /// Number of slots in the address table, read on Load. WriteToAdrList scans indexes 0 to
        /// this value minus one and compares its row count against it to decide whether Add stays
        /// enabled.
        /// </summary>
        int m_cntNetAddress;

        #region 宣言

        private IContainer components;

        private Panel panelPortNum;
        private TextBoxExt txtPortNum;
        private Label labelPortNum;
        private Panel panelRetryTimes;
        private ComboBoxExt comboRetryTimes;
        private Label labelRetryTimes;
        private Panel panelToAdr;
        private Button btnDel;
        private Button btnEdit;
        private Button btnAdd;
        private ListView lstVwToAdr;
        private Label labelToAdr;
        private Label labelListNum;
        #endregion 宣言

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PageRecNetPanp()
        {
            // Must run first, because the lines below set the Text of controls that it creates.
            InitializeComponent();

            // ラベル名設定
            labelPortNum.Text = MainApp.WordCtrl.GetWord((int)WordIds.PortNum);
            labelRetryTimes.Text = MainApp.WordCtrl.GetWord((int)WordIds.RetryTimes);
            labelToAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.ToAdr);

            // ボタン名設定
            btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);
            btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);

            // Columns are added in ColNo order, so the width lines below, which index by ColNo,
            // reach the intended columns.
            lstVwToAdr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListNo));
            lstVwToAdr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListAdr));

            lstVwToAdr.Columns[(int)ColNo.SeqNo].Width = (int)ListViewSize.SeqNo;
            lstVwToAdr.Columns[(int)ColNo.Address].Width = (int)ListViewSize.Address;
        }

        /// <summary>
        /// フォームのフォント等を標準値にあわせて整形する。
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            // 行間にあわせたフォントのサイズ設定
            // タイ語の場合、フォントサイズを小さくする
            if (SharedInstance.Language == WordingCtrl.LanguageType.THAI || SharedInstance.Language == WordingCtrl.LanguageType.ARAB)
            {
                // Thai and Arabic get a font one point below the standard size. The combo box
                // setup is the same in both branches.
                UpdateFontAll(this, SharedInstance.StdFontFaceName, SharedInstance.StdFontSize - 1);
                SetComboboxProperties(this, 500);
            }
            else
            {
                UpdateFontAll(this, SharedInstance.StdFontFaceName, SharedInstance.StdFontSize);
                SetComboboxProperties(this, 500);
            }
        }

        private void PageRecNetPanp_Load(object sender, EventArgs e)
        {
            // Port Number
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetPanpPort, txtPortNum);
            // Used only as the ref buffer that GetValue fills with the stored port, which is then
            // shown as decimal text.
            int zero = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPanpPort, ref zero);
            txtPortNum.Text = zero.ToString();

            // combo box
            // Retry Times

            int[] company = null;
            int id;

            // The retry options come from GetOption with this id, and each option's display text
            // comes from GetString with the same id and the option value. Items are added in the
            // order they are returned.
            id = 308;
            MainApp.PropRec.GetOption(id, ref company);
            for (int i = 0; i < company.Length; i++)
            {
                comboRetryTimes.Add(company[i], MainApp.PropRec.GetString(id, company[i]));
            }

            // get data
            int value = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPanpRetryCnt, ref value);
            // Selects the entry by its stored value rather than by its position in the list.
            comboRetryTimes.SetInternalVal(value);

            // array size
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.NetPanpAddressTbl, ref m_cntNetAddress);

            // Write to ADR List
            WriteToAdrList();

            // Disable buttons on start
            btnEdit.Enabled = false;
            btnDel.Enabled = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            NetPanpForm dlg = new NetPanpForm();
            // The slot for a new address comes from CommonControl.GetSmallestNum. That same number
            // is the table index that is written below and then highlighted.
            int seqNo = CommonControl.GetSmallestNum(310);
            dlg.Index = seqNo;

            if (DialogResult.Cancel == dlg.ShowDialog())
            {
                dlg.Dispose();
                return;
            }

            // The current value of the slot is read so that returning an unchanged address leaves
            // IsChanged alone.
            string inVal = null;

            // get data
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPanpAddress, seqNo, ref inVal);

            // set data
            if (dlg.Address != inVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetPanpAddress, seqNo, dlg.Address);
                MainApp.PropRec.IsChanged = true;
            }

            // ShowDialog does not dispose the form, so the dialog is disposed on both the cancel
            // path and the OK path.
            dlg.Dispose();

            // Make the list
            WriteToAdrList();

            // Highlight the columns
            SetLineHighlight(seqNo);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Guards against being called with no selection, even though the button is enabled
            // only for exactly one selected row.
            if (0 >= lstVwToAdr.SelectedItems.Count)
            {
                return;
            }

            // Edit one item only
            ListViewItem item = lstVwToAdr.SelectedItems[0];

            // Tag holds the table slot index set by WriteToAdrList, not the row position. Empty
            // slots get no row, so the two can differ. For example, with slots 0 and 2 filled, row
            // 1 has Tag 2.
            int Index = (int)item.Tag;
            NetPanpForm dlg = new NetPanpForm();

            dlg.Index = Index;

            string inVal = null;

            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPanpAddress, Index, ref inVal);
            // The dialog is prefilled with the stored address, and only a different result is
            // written back.
            dlg.Address = inVal;

            if (DialogResult.Cancel == dlg.ShowDialog())
            {
                dlg.Dispose();
                return;
            }

            // set data
            if (dlg.Address != inVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetPanpAddress, Index, dlg.Address);
                MainApp.PropRec.IsChanged = true;
            }

            dlg.Dispose();

            // Make the list
            WriteToAdrList();

            // Highlight the columns
            SetLineHighlight(Index);
        }

        private void lstVwToAdr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit needs exactly one selected row, while Delete accepts one or more.
            if (1 == ((ListView)sender).SelectedItems.Count)
            {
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

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (0 >= lstVwToAdr.SelectedItems.Count)
            {
                return;
            }

            // Answering No returns without erasing anything.
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                return;
            }

            // erase addresses
            ListViewItem item;
            int Index;
            // Erases the selected slots from last to first, using each item's Tag. The list is
            // rebuilt only after the loop, so every Tag is read before the list changes.
            int i = lstVwToAdr.SelectedItems.Count;

            while (i > 0)
            {
                item = lstVwToAdr.SelectedItems[i - 1];
                Index = (int)item.Tag;
                // Erases the slot through the table kind, the same kind WriteToAdrList uses to
                // test for an empty slot.
                MainApp.PropRec.Erase((int)RecProperties.PropRecKind.NetPanpAddressTbl, Index);
                i--;
            }

            // Make the list
            WriteToAdrList();

            // disable edit and delete again
            btnEdit.Enabled = false;
            btnDel.Enabled = false;
        }

        /// <summary>
        /// Writes the Array property to the ListView.
        /// </summary>
        protected void WriteToAdrList()
        {
            // delete items from list
            lstVwToAdr.Items.Clear();

            ListViewItem item = null;
            bool isEmpty;

            // fill list with values from properties
            for (int i = 0; i < m_cntNetAddress; i++)
            {
                // Reset before each call so the flag never carries over from the previous slot.
                isEmpty = true;
                // check for empty line
                MainApp.PropRec.IsEmpty((int)RecProperties.PropRecKind.NetPanpAddressTbl, i, ref isEmpty);

                // if set, fill the row
                if (!isEmpty)
                {
                    // The first column shows the 1-based slot number, so gaps stay visible. With
                    // slots 0 and 3 filled, the rows read "1" and "4".
                    item = new ListViewItem(string.Format("{0}", (i + 1)));
                    // set tag to property index
                    item.Tag = i;
                    lstVwToAdr.Items.Add(item);

                    string val = null;

                    // get data
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPanpAddress, i, ref val);

                    // add address
                    item.SubItems.Add(val);
                }
            }

            // write list fill state
            labelListNum.Text = string.Format("{0:d} / {1:d}", lstVwToAdr.Items.Count, m_cntNetAddress);

            // When every slot is filled, Add is disabled, so btnAdd_Click is not reached while the
            // table is full.
            if (m_cntNetAddress == lstVwToAdr.Items.Count)
            {
                btnAdd.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = true;
            }
        }

        /// <summary>
        /// Sets behavior of line corresponding to given table number to highlighted state.
        /// </summary>
        /// <param name="tblNum">number of table</param>
        protected void SetLineHighlight(int tblNum)
        {
            // lookup item
            int idx = -1;
            // Linear search for the row whose Tag equals the slot number. Each slot produces at
            // most one row, so there is at most one match.
            int counter = 0;
            while (counter < lstVwToAdr.Items.Count)
            {
                if (tblNum == (int)lstVwToAdr.Items[counter].Tag)
                {
                    idx = counter;
                }

                counter++;
            }

            // if item found, highlight it and give it the focus
            if (-1 != idx)
            {
                // Selecting the row raises SelectedIndexChanged, which turns Edit and Delete on
                // for it. If the slot has no row, for example because the saved address left it
                // empty, nothing is selected.
                lstVwToAdr.Items[idx].Selected = true;
                lstVwToAdr.Items[idx].Focused = true;
            }
        }

        /// <summary>
        /// 保存ボタンクリック時
        /// </summary>
        /// <returns></returns>
        public override bool SaveProperties()
        {
            // Holds a CheckValue result. Any non-zero result shows an error on the control at
            // fault and stops the save, checking the port first and then the retry count.
            int com = 0;

            // check char count Port Num
            com = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetPanpPort, txtPortNum.Text);

            if (com != 0)
            {
                CommonControl.Error(this, txtPortNum, com);
                return false;
            }

            // check char count Retry Times
            com = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetPanpRetryCnt, comboRetryTimes.GetInternalVal());

            if (com != 0)
            {
                CommonControl.Error(this, comboRetryTimes, com);
                return false;
            }

            // setvalue Port Num
            int zero = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPanpPort, ref zero);

            // int.Parse runs only after CheckValue has accepted the text. The stored value is
            // compared first so an unchanged port does not set IsChanged.
            if (int.Parse(txtPortNum.Text) != zero)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetPanpPort, int.Parse(txtPortNum.Text));
                MainApp.PropRec.IsChanged = true;
            }

            // setvalue Retry Times
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetPanpRetryCnt, ref zero);

            if (comboRetryTimes.GetInternalVal() != zero)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetPanpRetryCnt, (comboRetryTimes.GetInternalVal()));
                MainApp.PropRec.IsChanged = true;
            }

            // The address table is not written here, because Add, Edit and Delete already wrote
            // their changes to the store.
            return true;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on every path, so the base class still releases the page and the child
            // controls added in InitializeComponent.
            base.Dispose(disposing);
        }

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
            this.panelPortNum.TabIndex = 6;
            // 
            // txtPortNum
            // 
            this.txtPortNum.EnableCopyPaste = true;
            this.txtPortNum.LimitedMode = true;
            this.txtPortNum.Location = new System.Drawing.Point(295, 6);
            this.txtPortNum.Name = "txtPortNum";
            this.txtPortNum.Size = new System.Drawing.Size(130, 20);
            this.txtPortNum.TabIndex = 4;
            this.txtPortNum.ValidCharcters = "";
            // 
            // labelPortNum
            // 
            this.labelPortNum.BackColor = Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelPortNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPortNum.ForeColor = System.Drawing.Color.White;
            this.labelPortNum.Location = new System.Drawing.Point(0, 0);
            this.labelPortNum.Name = "labelPortNum";
            this.labelPortNum.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPortNum.Size = new System.Drawing.Size(280, 32);
            this.labelPortNum.TabIndex = 12;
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
            this.panelRetryTimes.TabIndex = 11;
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
            this.comboRetryTimes.TabIndex = 13;
            // 
            // labelRetryTimes
            // 
            this.labelRetryTimes.BackColor = Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelRetryTimes.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRetryTimes.ForeColor = System.Drawing.Color.White;
            this.labelRetryTimes.Location = new System.Drawing.Point(0, 0);
            this.labelRetryTimes.Name = "labelRetryTimes";
            this.labelRetryTimes.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRetryTimes.Size = new System.Drawing.Size(280, 32);
            this.labelRetryTimes.TabIndex = 12;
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
            this.panelToAdr.TabIndex = 12;
            // 
            // labelListNum
            // 
            this.labelListNum.AutoSize = true;
            this.labelListNum.Location = new System.Drawing.Point(15, 261);
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new System.Drawing.Size(43, 13);
            this.labelListNum.TabIndex = 32;
            this.labelListNum.Text = "0 / 64";
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.SystemColors.Control;
            this.btnDel.Location = new System.Drawing.Point(571, 154);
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
            this.btnEdit.Location = new System.Drawing.Point(571, 97);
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
            // lstVwToAdr
            // 
            this.lstVwToAdr.FullRowSelect = true;
            this.lstVwToAdr.HideSelection = false;
            this.lstVwToAdr.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwToAdr.Location = new System.Drawing.Point(15, 40);
            this.lstVwToAdr.Name = "lstVwToAdr";
            this.lstVwToAdr.Size = new System.Drawing.Size(550, 218);
            this.lstVwToAdr.TabIndex = 1;
            this.lstVwToAdr.UseCompatibleStateImageBehavior = false;
            this.lstVwToAdr.View = System.Windows.Forms.View.Details;
            this.lstVwToAdr.SelectedIndexChanged += new System.EventHandler(this.lstVwToAdr_SelectedIndexChanged);
            // 
            // labelToAdr
            // 
            this.labelToAdr.BackColor = Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelToAdr.ForeColor = System.Drawing.Color.White;
            this.labelToAdr.Location = new System.Drawing.Point(0, 0);
            this.labelToAdr.Name = "labelToAdr";
            this.labelToAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelToAdr.Size = new System.Drawing.Size(675, 32);
            this.labelToAdr.TabIndex = 12;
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
    }
}
