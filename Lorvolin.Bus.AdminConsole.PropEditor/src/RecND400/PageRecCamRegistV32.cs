/*
 * Lists the registered network cameras and routes every edit through the CamRegistFormV32 dialog.
 * On Load the page reads the slot count of the camera array into m_nMaxNWCamCnt, then
 * WritNWCamList scans that many slots and adds one row for each non-empty slot whose model has a
 * display string. btnEdit_Click opens the dialog and compares each returned entry field by field
 * with stored slot j. It writes only the fields that differ, sets IsChanged from the result and
 * rebuilds the list. Camera edits reach MainApp.PropRec when the dialog closes, not when the page
 * is saved, so SaveProperties has nothing to write.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// ネットワーク録画カメラ登録画面
    /// </summary>
    public class PageRecCamRegistV32 : CommonPageSetup
    {
        #region 定義
        /// <summary>
        /// Keys for MainApp.WordCtrl.GetWord that supply the list header texts and the edit button
        /// text; the column order comes from the order of the Add calls in the constructor, not
        /// from these values.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            CamList = 2251001,
            Edit = 3000005,
            ListChNo = 111310004,
            ListManufacturer = 2251003,
            LisModel = 2251004,
            LisCompression = 2251011,
            LisAddress = 2251005,
            LisPort = 2251006,
            LisGroup = 2251007,
            LisTitle = 2251008,
            LisUser = 2251009,
            LisTimeZone = 111120005,
            LisRate = 2235000,
            LisResolve = 2221007,
            LisQuality = 2235001,
        }

        /// <summary>
        /// Column indexes; they must match the order in which the constructor adds the column
        /// headers and WritNWCamList adds sub-items.
        /// </summary>
        protected enum ColNo
        {
            SeqNo = 0,
            Manufacturer = 1,
            Model = 2,
            Compression = 3,
            Address = 4,
            Port = 5,
            Group = 6,
            Title = 7,
            User = 8,
            TimeZone = 9,
            Rate = 10,
            Resolve = 11,
            Quality = 12
        }
        
        /// <summary>
        /// Column widths in pixels, paired by name with ColNo in the constructor; ChNo is the width
        /// of the SeqNo column, which holds the slot number.
        /// </summary>
        protected enum ListViewSize
        {
            Dummy = 0,
            ChNo = 60,
            Manufacturer = 90,
            Model = 100,
            Compression = 100,
            Address = 115,
            Port = 100,
            Group = 65,
            Title = 100,
            User = 80,
            TimeZone = 80,
            Rate = 80,
            Resolve = 85,
            Quality = 75
        }
        #endregion 定義

        #region メンバ要素
        /// <summary>
        /// Slot count of the camera array, filled in Load; it stays 0 until then, and WritNWCamList
        /// scans slots 0 through this count minus one.
        /// </summary>
        protected int m_nMaxNWCamCnt;
        private System.ComponentModel.IContainer components = null;
        private Panel panelCam;
        private Button btnEdit;
        private ListView lstVwSetCam;
        private Label labelCamList;
        private Label labelListNum;
        #endregion

        #region フォーム初期化

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCam = new System.Windows.Forms.Panel();
            this.labelListNum = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lstVwSetCam = new System.Windows.Forms.ListView();
            this.labelCamList = new System.Windows.Forms.Label();
            this.panelCam.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCam
            // 
            this.panelCam.BackColor = MainApp.SettingColor;
            this.panelCam.Controls.Add(this.labelListNum);
            this.panelCam.Controls.Add(this.btnEdit);
            this.panelCam.Controls.Add(this.lstVwSetCam);
            this.panelCam.Controls.Add(this.labelCamList);
            this.panelCam.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCam.Location = new System.Drawing.Point(18, 20);
            this.panelCam.Name = "panelCam";
            this.panelCam.Size = new System.Drawing.Size(675, 522);
            this.panelCam.TabIndex = 4;
            // 
            // labelListNum
            // 
            this.labelListNum.AutoSize = true;
            this.labelListNum.Location = new System.Drawing.Point(15, 486);
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new System.Drawing.Size(43, 13);
            this.labelListNum.TabIndex = 14;
            this.labelListNum.Text = "0 / 64";
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.Location = new System.Drawing.Point(560, 491);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 23);
            this.btnEdit.TabIndex = 11;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lstVwSetCam
            // 
            this.lstVwSetCam.FullRowSelect = true;
            this.lstVwSetCam.HideSelection = false;
            this.lstVwSetCam.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetCam.Location = new System.Drawing.Point(15, 40);
            this.lstVwSetCam.MultiSelect = false;
            this.lstVwSetCam.Name = "lstVwSetCam";
            this.lstVwSetCam.Size = new System.Drawing.Size(645, 443);
            this.lstVwSetCam.TabIndex = 9;
            this.lstVwSetCam.UseCompatibleStateImageBehavior = false;
            this.lstVwSetCam.View = System.Windows.Forms.View.Details;
            this.lstVwSetCam.SelectedIndexChanged += new System.EventHandler(this.lstVwSetCam_SelectedIndexChanged);
            // 
            // labelCamList
            // 
            this.labelCamList.BackColor = MainApp.TitleColor;
            this.labelCamList.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCamList.ForeColor = System.Drawing.Color.White;
            this.labelCamList.Location = new System.Drawing.Point(0, 0);
            this.labelCamList.Name = "labelCamList";
            this.labelCamList.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCamList.Size = new System.Drawing.Size(675, 32);
            this.labelCamList.TabIndex = 8;
            this.labelCamList.Text = "ネットワークカメラ登録";
            this.labelCamList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecCamRegistV32
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelCam);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecCamRegistV32";
            this.Load += new System.EventHandler(this.PageRecCamRegist_Load);
            this.panelCam.ResumeLayout(false);
            this.panelCam.PerformLayout();
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// 初期化
        /// </summary>
        public PageRecCamRegistV32()
			: base()
		{
			// The controls are created here, so the word lookups, column adds and widths below
			// must follow; they replace the design-time button and title texts.
			InitializeComponent();

            //label表示位置ワード
            this.labelCamList.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamList);  
            
            this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);

            //ラベル表示
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListChNo));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListManufacturer));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisModel));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisCompression));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisAddress));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisPort));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisGroup));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisTitle));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisUser));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisTimeZone));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisRate));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisResolve));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisQuality));

            // Widths are set by index after all columns are added; adding or reordering a column
            // without changing ColNo puts widths on the wrong column.
            this.lstVwSetCam.Columns[(int)ColNo.SeqNo].Width = (int)ListViewSize.ChNo;
            this.lstVwSetCam.Columns[(int)ColNo.Manufacturer].Width = (int)ListViewSize.Manufacturer;
            this.lstVwSetCam.Columns[(int)ColNo.Model].Width = (int)ListViewSize.Model;
            this.lstVwSetCam.Columns[(int)ColNo.Compression].Width = (int)ListViewSize.Compression;
            this.lstVwSetCam.Columns[(int)ColNo.Address].Width = (int)ListViewSize.Address; 
            this.lstVwSetCam.Columns[(int)ColNo.Port].Width = (int)ListViewSize.Port;
            this.lstVwSetCam.Columns[(int)ColNo.Group].Width = (int)ListViewSize.Group;
            this.lstVwSetCam.Columns[(int)ColNo.Title].Width = (int)ListViewSize.Title;
            this.lstVwSetCam.Columns[(int)ColNo.User].Width = (int)ListViewSize.User;
            this.lstVwSetCam.Columns[(int)ColNo.TimeZone].Width = (int)ListViewSize.TimeZone;
            this.lstVwSetCam.Columns[(int)ColNo.Rate].Width = (int)ListViewSize.Rate;
            this.lstVwSetCam.Columns[(int)ColNo.Resolve].Width = (int)ListViewSize.Resolve;
            this.lstVwSetCam.Columns[(int)ColNo.Quality].Width = (int)ListViewSize.Quality;
		}
        #endregion
        #region [Public]

        /// <summary>
        /// プロパティを保存します
        /// </summary>
        /// <returns>処理結果</returns>
        public override bool SaveProperties()
        {
            // Always succeeds, so a page save never blocks; camera changes were already written in
            // btnEdit_Click.
            return true;
        }
        #endregion
        #region [UI]
        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // A new dialog is made on each click and is disposed on both the cancel path and the
            // apply path.
            var camRegistForm = new CamRegistFormV32();
            // Only Cancel skips the save; any other dialog result applies the registered camera
            // entries.
            if(DialogResult.Cancel == camRegistForm.ShowDialog())
            {
                // On cancel nothing has been read from the dialog, so no property or change flag
                // is touched.
                camRegistForm.Dispose();
                return;
            }
            // Starts from the current change flag so earlier edits stay marked even if nothing in
            // this dialog differs.
            bool bRslt = MainApp.PropRec.IsChanged;
            int value;
            // strTmp is reset to null before each string read below and is reused to carry the
            // previous address into AdjustRegCamSetting.
            string strTmp = string.Empty;
            // Entry j is written to camera slot j, so the dialog's array order must match the slot
            // order of the stored camera list.
            for (int i = camRegistForm.RegistCamInfos.Length, j = 0; j < i; j++)
            {
                // A camera with a model set but no address, user or password is skipped whole; a
                // slot whose model is 0 is still written, so clearing a slot needs no credentials.
                if ((camRegistForm.RegistCamInfos[j].Addr == "" ||
                     camRegistForm.RegistCamInfos[j].User == "" ||
                     camRegistForm.RegistCamInfos[j].Pass == "") &&
                    camRegistForm.RegistCamInfos[j].Model != 0)
                {
                    continue;
                }

                // After this read, value holds slot j's stored model code; it is passed as the
                // previous model to AdjustRegCamSetting before being reused for the port.
                value = 0;
                // The model code is addressed through RecProperties.PropRecKind cast to int, while
                // the other fields in this loop use ND400.PropIndex.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.CamNetModelCompress, j, ref value);
                // A negative ModelComp means no model choice; the model and camera interface are
                // then left as stored.
                if (0 <= camRegistForm.RegistCamInfos[j].ModelComp && value.CompareTo(camRegistForm.RegistCamInfos[j].ModelComp) != 0)
                {
                    // Writing happens only when ModelComp is 0 or more and differs from the stored
                    // code; e.g. stored 3 and dialog 5 writes 5 and its derived interface, while
                    // dialog -1 writes neither.
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.CamNetModelCompress, j, camRegistForm.RegistCamInfos[j].ModelComp);
                    // The camera interface is derived from ModelComp and saved with it, so the two
                    // stay in step.
                    int nTmp = MainApp.PropRec.ConvertCamIfNo(camRegistForm.RegistCamInfos[j].ModelComp);
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_CAM_IF, j, nTmp);
                    bRslt = true;
                }

                strTmp = null;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_IPADDRESS, j, ref strTmp);
                if (strTmp.CompareTo(camRegistForm.RegistCamInfos[j].Addr) != 0)
                {
                    // A slot with model 0 passes the skip test even with an empty address, so an
                    // empty address is written here and clears the stored one.
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_IPADDRESS, j, camRegistForm.RegistCamInfos[j].Addr);
                    bRslt = true;
                }

                // 圧縮方式、or　IPアドレス変更がある場合、ポート番号を更新する
                if (0 <= camRegistForm.RegistCamInfos[j].ModelComp)
                {
                    // This runs after the address is written and before the port is compared, and
                    // receives the previous model (value) and previous address (strTmp), so those
                    // two variables must not be reused before this call.
                    MainApp.PropRec.AdjustRegCamSetting(j,
                                                        camRegistForm.RegistCamInfos[j].ModelComp,
                                                        camRegistForm.RegistCamInfos[j].Addr,
                                                        value, 
                                                        strTmp);
                }

                // The port is compared after the adjustment above, so a port the dialog gives
                // still overrides whatever the adjustment set.
                value = 0;
                // Example: stored port 80 and dialog PortNo 8080 make CompareTo nonzero, so 8080
                // is written and bRslt becomes true; if the adjustment above already set 8080,
                // nothing is written.
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_PORT, j, ref value);
                if (value.CompareTo(camRegistForm.RegistCamInfos[j].PortNo) != 0)
                {
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_PORT, j, camRegistForm.RegistCamInfos[j].PortNo);
                    bRslt = true;
                }

                value = 0;
                // Group is stored as a numeric code; WritNWCamList turns it into text through
                // GetString on the same index.
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_GROUP, j, ref value);
                if (value.CompareTo(camRegistForm.RegistCamInfos[j].Group) != 0)
                {
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_GROUP, j, camRegistForm.RegistCamInfos[j].Group);
                    bRslt = true;
                }

                strTmp = null;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_TITLE, j, ref strTmp);
                if (strTmp.CompareTo(camRegistForm.RegistCamInfos[j].CamTitle) != 0)
                {
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_TITLE, j, camRegistForm.RegistCamInfos[j].CamTitle);
                    bRslt = true;
                }

                strTmp = null;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_USERNAME, j, ref strTmp);
                // As with the address, a model-0 slot can carry an empty user name, and it is
                // written when the stored one differs.
                if (strTmp.CompareTo(camRegistForm.RegistCamInfos[j].User) != 0)
                {
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_USERNAME, j, camRegistForm.RegistCamInfos[j].User);
                    bRslt = true;
                }

                strTmp = null;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_PASSWORD, j, ref strTmp);
                // The password is compared and written like the other strings but has no list
                // column, so a change here shows nowhere on the page.
                if (strTmp.CompareTo(camRegistForm.RegistCamInfos[j].Pass) != 0)
                {
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_PASSWORD, j, camRegistForm.RegistCamInfos[j].Pass);
                    bRslt = true;
                }

                value = 0;
                // Time zone, rate, resolution and quality are numeric codes compared as integers;
                // their display texts come from GetString when the list is rebuilt.
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_TIME_ZONE, j, ref value);
                if (value.CompareTo(camRegistForm.RegistCamInfos[j].TimeZone) != 0)
                {
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_TIME_ZONE, j, camRegistForm.RegistCamInfos[j].TimeZone);
                    bRslt = true;
                }

                value = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_RATE, j, ref value);
                if (value.CompareTo(camRegistForm.RegistCamInfos[j].Rate) != 0)
                {
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_RATE, j, camRegistForm.RegistCamInfos[j].Rate);
                    bRslt = true;
                }

                value = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_RESOLUTION, j, ref value);
                if (value.CompareTo(camRegistForm.RegistCamInfos[j].Resolve) != 0)
                {
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_RESOLUTION, j, camRegistForm.RegistCamInfos[j].Resolve);
                    bRslt = true;
                }

                value = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_QUALITY, j, ref value);
                // If every field of every slot matches what is stored, bRslt keeps the flag's
                // starting value and the assignment after the loop writes back the same state.
                if (value.CompareTo(camRegistForm.RegistCamInfos[j].Quality) != 0)
                {
                    MainApp.PropRec.SetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_QUALITY, j, camRegistForm.RegistCamInfos[j].Quality);
                    bRslt = true;
                }

            }
            // A single flag covers every slot: true if any field of any camera changed.
            MainApp.PropRec.IsChanged = bRslt;

            // The dialog is disposed only after the loop has read all of RegistCamInfos, so this
            // call must stay after the loop.
            camRegistForm.Dispose();
            // The list is rebuilt from stored values, so it shows what was saved, not what was
            // typed in the dialog.
            WritNWCamList();
        }

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void PageRecCamRegist_Load(object sender, EventArgs e)
        {
            // The array length of the camera list sets both the number of slots scanned and the
            // maximum in the count label.
            MainApp.PropRec.GetArrayLength(ND400.PropIndex.NWREC_ARRAY1_CMN0, ref m_nMaxNWCamCnt);

            // Runs after the slot count is read; called earlier, it would scan zero slots and show
            // "0 / 0".
            WritNWCamList();
        }

        private void lstVwSetCam_SelectedIndexChanged(object sender, EventArgs e)
        {
            var listView = (ListView)sender;
            // Editing is allowed only while exactly one row is selected, or while the list is empty.
            if(1 == listView.SelectedItems.Count)
            {
                // btnEdit_Click never reads which row is selected, so the dialog opens the same
                // way for any selected row.
                this.btnEdit.Enabled = true;
            }
            else
            {
                this.btnEdit.Enabled = false;
            }
        }
        #endregion

        #region [Private]
        /// <summary>
        /// リスト値に流し込み
        /// </summary>
        private void WritNWCamList()
        {
            // The list is rebuilt from scratch each time so removed or changed cameras do not
            // linger.
            this.lstVwSetCam.Items.Clear();
            // bEmpty is refilled by IsEmpty for each slot before it is tested.
            bool bEmpty = false;
            int nTmp;
            string strTmp;
            // Example: with 64 slots, i runs from 0 to 63 and the rows show 1 to 64, minus any
            // skipped slots.
            for (int i = 0; i < m_nMaxNWCamCnt; i++)
            {
                // Empty slots are left out, so row numbers can have gaps.
                MainApp.PropRec.IsEmpty(ND400.PropIndex.NWREC_ARRAY1_CMN0, i, ref bEmpty);
                if (bEmpty) continue;

                string strTmpChk = string.Empty;
                nTmp = 0;
                // The model code is read here only to test for a display string; it is read again
                // below to fill the Model column.
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_MODEL, i, ref nTmp);
                strTmpChk = MainApp.PropRec.GetString(ND400.PropIndex.NWREC_ARRAY1_CMN_MODEL, nTmp);
                // A slot whose model has no display string is treated as unregistered and is not
                // listed.
                if (string.IsNullOrEmpty(strTmpChk)) continue;

                // The first column shows the one-based slot number, so slot 0 appears as 1.
                ListViewItem item = new ListViewItem((i + 1).ToString());
                // The row is added before its sub-items, which are appended in ColNo order from
                // Manufacturer to Quality, one per column.
                this.lstVwSetCam.Items.Add(item);

                nTmp = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_MAKER, i, ref nTmp);
                // The maker's text comes from the NWREC_IDX0_WORD_MAKER table, indexed by the code
                // stored in the slot's MAKER field.
                item.SubItems.Add(MainApp.PropRec.GetString(ND400.PropIndex.NWREC_IDX0_WORD_MAKER, nTmp));

                nTmp = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_MODEL, i, ref nTmp);
                item.SubItems.Add(MainApp.PropRec.GetString(ND400.PropIndex.NWREC_ARRAY1_CMN_MODEL, nTmp));

                nTmp = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_REG_COMPRESSION, i, ref nTmp);
                // This column shows the slot's REG_COMPRESSION text, which is read from a
                // different index than the CamNetModelCompress code that the dialog writes.
                item.SubItems.Add(MainApp.PropRec.GetString(ND400.PropIndex.NWREC_ARRAY1_CMN_REG_COMPRESSION, nTmp));

                strTmp = null;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_IPADDRESS, i, ref strTmp);
                // Address, title and user are shown as their stored strings, with no table lookup.
                item.SubItems.Add(strTmp);

                nTmp = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_PORT, i, ref nTmp);
                // The port is shown as its plain number, e.g. 8080, not as a table string.
                item.SubItems.Add(nTmp.ToString());

                nTmp = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_GROUP, i, ref nTmp);
                item.SubItems.Add(MainApp.PropRec.GetString(ND400.PropIndex.NWREC_ARRAY1_CMN_GROUP, nTmp));

                strTmp = null;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_TITLE, i, ref strTmp);
                item.SubItems.Add(strTmp);

                strTmp = null;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_USERNAME, i, ref strTmp);
                item.SubItems.Add(strTmp);

                nTmp = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_TIME_ZONE, i, ref nTmp);
                item.SubItems.Add(MainApp.PropRec.GetString(ND400.PropIndex.NWREC_ARRAY1_CMN_TIME_ZONE, nTmp));

                // レート
                nTmp = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_RATE, i, ref nTmp);
                strTmp = MainApp.PropRec.GetString(ND400.PropIndex.NWREC_ARRAY1_CMN_RATE, nTmp);
                // The "All" rate is shown as "30ips" here rather than with the stored string.
                if (strTmp == "All")
                {
                    // その他の表示文字列に変換
                    strTmp = "30ips";
                }
                item.SubItems.Add(strTmp);

                nTmp = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_RESOLUTION, i, ref nTmp);
                item.SubItems.Add(MainApp.PropRec.GetString(ND400.PropIndex.NWREC_ARRAY1_CMN_RESOLUTION, nTmp));

                nTmp = 0;
                MainApp.PropRec.GetValue(ND400.PropIndex.NWREC_ARRAY1_CMN_QUALITY, i, ref nTmp);
                item.SubItems.Add(MainApp.PropRec.GetString(ND400.PropIndex.NWREC_ARRAY1_CMN_QUALITY, nTmp));
            }

            // Shows listed cameras over total slots, e.g. 5 registered of 64 slots gives "5 / 64".
            this.labelListNum.Text = string.Format("{0:d} / {1:d}", this.lstVwSetCam.Items.Count, this.m_nMaxNWCamCnt);
            // With no rows, no selection can enable the button through the selection handler, so
            // it is enabled here to let the first camera be registered.
            if (0 == this.lstVwSetCam.Items.Count)
            {
                this.btnEdit.Enabled = true;
            }
        }
        #endregion
    }
}
