/*
 * Lists the network cameras stored in the record and lets the user change them through
 * CamRegistForm. On load the page reads how many camera slots the record has, then WritNWCamList
 * builds one row per slot whose camera type has a name. The Edit button opens the dialog. When it
 * closes with a result other than Cancel, each camera field that differs from the record is
 * written to the same slot, and the list is rebuilt from the record. Column order is shared by
 * three places: ColNo, the order of headers in the constructor, and the order of sub items in
 * WritNWCamList.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// ネットワークカメラ - 登録
    /// </summary>
    public class PageRecCamRegist : CommonPageSetup
    {
        #region Variable
        /// <summary>
        /// Number of camera slots, taken from the length of the record's NwCamMaxArray on load. It
        /// sets the upper bound of the list loop and the total shown in the count label. It stays 0
        /// until load runs, and while it is 0 WritNWCamList adds no rows.
        /// </summary>
        protected int m_nMaxNWCamCnt;
        #endregion

        #region IDs
        /// <summary>
        /// Column widths in pixels, matched to columns by the ColNo order rather than by name.
        /// </summary>
        protected enum ListViewSize
        {
            /// <summary>予備</summary>
            Dummy = 0,
            /// <summary>No.</summary>
            ChNo = 60,
            /// <summary>メーカー</summary>
            Manufacturer = 90,
            /// <summary>機種</summary>
            Model = 100,
            /// <summary>画像圧縮方式</summary>
            Compression = 100,
            /// <summary>アドレス</summary>
            Address = 115,
            /// <summary>ポート番号</summary>
            Port = 100,
            /// <summary>グループ</summary>
            Group = 65,
            /// <summary>カメラタイトル</summary>
            Title = 100,
            /// <summary>ユーザー名</summary>
            User = 80,
            /// <summary>TimeZone</summary>
            TimeZone = 80,
        }

        /// <summary>
        /// Keys passed to WordCtrl.GetWord to fetch the text for the title label, the Edit button
        /// and the ten column headers.
        /// </summary>
        protected enum WordIds
        {
            /// <summary>予備</summary>
            Dummy = 0,
            /// <summary>登録済み機器一覧</summary>
            CamList = 2251001,
            /// <summary>編集</summary>
            Edit = 3000005,

            /// <summary>No.</summary>
            ListChNo = 111310004,
            /// <summary>メーカー</summary>
            ListManufacturer = 2251003,
            /// <summary>機種</summary>
            LisModel = 2251004,
            /// <summary>画像圧縮方式</summary>
            LisCompression = 2251011,
            /// <summary>アドレス</summary>
            LisAddress = 2251005,
            /// <summary>ポート番号</summary>
            LisPort = 2251006,
            /// <summary>グループ</summary>
            LisGroup = 2251007,
            /// <summary>カメラタイトル</summary>
            LisTitle = 2251008,
            /// <summary>ユーザー名</summary>
            LisUser = 2251009,
            /// <summary>TimeZone</summary>
            LisTimeZone = 111120005,
        }

        /// <summary>
        /// Column order in the list view; it must match the order in which the constructor adds the
        /// headers and in which WritNWCamList adds sub items.
        /// </summary>
        protected enum ColNo
        {
            /// <summary>
            /// Numbering starts at 0 so that each member cast to int is its column's index:
            /// Manufacturer is 1 and TimeZone is 9.
            /// </summary>
            SeqNo = 0,
            Manufacturer,
            Model,
            Compression,
            Address,
            Port,
            Group,
            Title,
            User,
            TimeZone,
        }
        #endregion

        /// <summary>
        /// Headers must all be added before their widths are set, because Columns[index] only works
        /// for a column that already exists.
        /// </summary>
        public PageRecCamRegist()
        {
            InitializeComponent();
            this.labelCamList.Text = AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.CamList);
            this.btnEdit.Text = AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.Edit);

            // 列見出しを追加
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.ListChNo));
            // Each Add appends to the end, so the header at position n belongs to ColNo value n. A
            // new column has to go into the same place here, in ColNo and in WritNWCamList.
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.ListManufacturer));
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.LisModel));
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.LisCompression));
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.LisAddress));
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.LisPort));
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.LisGroup));
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.LisTitle));
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.LisUser));
            this.lstVwSetCam.Columns.Add(AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.LisTimeZone));

            // 列幅を調整
            this.lstVwSetCam.Columns[(int)ColNo.SeqNo]      .Width = (int)ListViewSize.ChNo;
            // For example, Columns[1] is the manufacturer column and gets 90 pixels. The ten
            // widths add up to 890 pixels, which is more than the 645-pixel list, so not every
            // column can be seen at once.
            this.lstVwSetCam.Columns[(int)ColNo.Manufacturer].Width = (int)ListViewSize.Manufacturer;
            this.lstVwSetCam.Columns[(int)ColNo.Model]      .Width = (int)ListViewSize.Model;
            this.lstVwSetCam.Columns[(int)ColNo.Compression].Width = (int)ListViewSize.Compression;
            this.lstVwSetCam.Columns[(int)ColNo.Address]    .Width = (int)ListViewSize.Address;
            this.lstVwSetCam.Columns[(int)ColNo.Port]       .Width = (int)ListViewSize.Port;
            this.lstVwSetCam.Columns[(int)ColNo.Group]      .Width = (int)ListViewSize.Group;
            this.lstVwSetCam.Columns[(int)ColNo.Title]      .Width = (int)ListViewSize.Title;
            this.lstVwSetCam.Columns[(int)ColNo.User]       .Width = (int)ListViewSize.User;
            this.lstVwSetCam.Columns[(int)ColNo.TimeZone]   .Width = (int)ListViewSize.TimeZone;
        }

        #region Method(Public)

        /// <summary>
        /// Nothing is kept on the page itself; edits from the dialog go into the record as soon as
        /// the dialog closes with a result other than Cancel.
        /// </summary>
        public override bool SaveProperties()
        {
            // The page has no values of its own to check or write, so it reports success.
            return true;
        }

        #endregion

        #region Event

        /// <summary>
        /// Opens the registration dialog and copies each changed camera field into the record, then
        /// redraws the list.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes. A Cancel result leaves the record as it
            // was; any other result goes on to copy the fields.
            CamRegistForm camRegistForm = new CamRegistForm();
            // Show children form.
            if (DialogResult.Cancel == camRegistForm.ShowDialog())
            {
                // A form shown with ShowDialog is not disposed when it closes, so both exit paths
                // dispose it explicitly.
                camRegistForm.Dispose();
                return;
            }

            // get current dirty bit
            bool isChanged = MainApp.PropRec.IsChanged;

            // カメラ登録設定
            int iTmpData;
            // Before every string read below, strData is set back to null, so this empty value is
            // never compared.
            string strData = string.Empty;
            // Entry i of the dialog's array is written to element i of every camera property.
            for (int i = 0; i < camRegistForm.RegistCamInfos.Length; i++)
            {
                // Because && binds tighter than ||, a slot is written either when address, user
                // and password are all non-empty, or when Model is 0 whatever the other fields
                // hold.
                if ((camRegistForm.RegistCamInfos[i].Addr != "")
                 && (camRegistForm.RegistCamInfos[i].User != "")
                 && (camRegistForm.RegistCamInfos[i].Pass != "")
                 || (camRegistForm.RegistCamInfos[i].Model == 0))
                {
                    // メーカー、機種
                    iTmpData = 0;
                    // iTmpData keeps this stored model number until the address adjustment below,
                    // which uses it as the old model.
                    MainApp.PropRec.GetValue(PropertyID.NwCamManualNo, i, ref iTmpData);
                    // A negative ModelComp leaves the stored maker and model, and the address
                    // adjustment below, untouched.
                    if (0 <= camRegistForm.RegistCamInfos[i].ModelComp)
                    {
                        // ユーザが選択した機種と異なる場合のみ処理
                        if (iTmpData.CompareTo(camRegistForm.RegistCamInfos[i].ModelComp) != 0)
                        {
                            // The camera IF number is derived from the model and written together
                            // with it, so both change at once.
                            MainApp.PropRec.SetValue(PropertyID.NwCamManualNo, i, camRegistForm.RegistCamInfos[i].ModelComp);

                            // 機種よりカメラIFを取り出し
                            int iTmpIfData = MainApp.PropRec.ConvertCamIfNo(camRegistForm.RegistCamInfos[i].ModelComp);
                            // The IF number is stored in the same slot as the model that produced
                            // it.
                            MainApp.PropRec.SetValue(PropertyID.NwCamIfNo, i, iTmpIfData);

                            // Only the local flag is set here. Because it started from the
                            // record's current flag, the single write after the loop can keep the
                            // flag or set it to true, but never clears a flag that was already
                            // set.
                            isChanged = true;
                        }
                    }

                    // IPアドレス
                    strData = null;
                    // The address read here stays in strData and is passed to the adjustment below
                    // as the old address.
                    MainApp.PropRec.GetValue(PropertyID.NwCamIP, i, ref strData);
                    // A result of 0 means the stored and entered addresses compare equal, and
                    // nothing is written.
                    if (strData.CompareTo(camRegistForm.RegistCamInfos[i].Addr) != 0)
                    {
                        MainApp.PropRec.SetValue(PropertyID.NwCamIP, i, camRegistForm.RegistCamInfos[i].Addr);
                        isChanged = true;
                    }

                    // 機種変更の可能性があるならアドレス調整
                    if(0 <= camRegistForm.RegistCamInfos[i].ModelComp)
                    {
                        // This call receives the values read before the writes (iTmpData as the
                        // old model number, strData as the old address), so it has to run before
                        // iTmpData and strData are reused for the port.
                        MainApp.PropRec.AdjustRegCamSetting(i, camRegistForm.RegistCamInfos[i].ModelComp, camRegistForm.RegistCamInfos[i].Addr, iTmpData, strData);
                    }

                    // ポート番号
                    iTmpData = 0;
                    // The port is compared as a number and written only when the number differs.
                    MainApp.PropRec.GetValue(PropertyID.NwCamPort, i, ref iTmpData);
                    if (iTmpData.CompareTo(camRegistForm.RegistCamInfos[i].PortNo) != 0)
                    {
                        MainApp.PropRec.SetValue(PropertyID.NwCamPort, i, camRegistForm.RegistCamInfos[i].PortNo);
                        isChanged = true;
                    }

                    // グループ
                    iTmpData = 0;
                    // The group is stored as a number. The list shows it as text through
                    // GetString.
                    MainApp.PropRec.GetValue(PropertyID.NwCamGroup, i, ref iTmpData);
                    if (iTmpData.CompareTo(camRegistForm.RegistCamInfos[i].Group) != 0)
                    {
                        MainApp.PropRec.SetValue(PropertyID.NwCamGroup, i, camRegistForm.RegistCamInfos[i].Group);
                        isChanged = true;
                    }

                    // カメラタイトル
                    strData = null;
                    // Title, user name and password each follow the same pattern: read into
                    // strData, compare, write if different.
                    MainApp.PropRec.GetValue(PropertyID.NwCamTitle, i, ref strData);
                    if (strData.CompareTo(camRegistForm.RegistCamInfos[i].CamTitle) != 0)
                    {
                        MainApp.PropRec.SetValue(PropertyID.NwCamTitle, i, camRegistForm.RegistCamInfos[i].CamTitle);
                        isChanged = true;
                    }

                    // ユーザ名
                    strData = null;
                    MainApp.PropRec.GetValue(PropertyID.NwCamUserName, i, ref strData);
                    if (strData.CompareTo(camRegistForm.RegistCamInfos[i].User) != 0)
                    {
                        MainApp.PropRec.SetValue(PropertyID.NwCamUserName, i, camRegistForm.RegistCamInfos[i].User);
                        isChanged = true;
                    }

                    // パスワード
                    strData = null;
                    MainApp.PropRec.GetValue(PropertyID.NwCamPassword, i, ref strData);
                    // The password is written but never shown in the list.
                    if (strData.CompareTo(camRegistForm.RegistCamInfos[i].Pass) != 0)
                    {
                        MainApp.PropRec.SetValue(PropertyID.NwCamPassword, i, camRegistForm.RegistCamInfos[i].Pass);
                        isChanged = true;
                    }

                    // TimeZone
                    iTmpData = 0;
                    // The time zone is stored as a number and shown in the list as text through
                    // GetString.
                    MainApp.PropRec.GetValue(PropertyID.NwCamTimeZone, i, ref iTmpData);
                    if (iTmpData.CompareTo(camRegistForm.RegistCamInfos[i].TimeZone) != 0)
                    {
                        MainApp.PropRec.SetValue(PropertyID.NwCamTimeZone, i, camRegistForm.RegistCamInfos[i].TimeZone);
                        isChanged = true;
                    }
                }
            }

            // restore dirty bit
            MainApp.PropRec.IsChanged = isChanged;

            // release the form
            camRegistForm.Dispose();

            // The list is redrawn from the record after the dialog is gone, so it shows what was
            // stored and not what was typed.
            WritNWCamList();
        }

        /// <summary>
        /// The slot count has to be read before the list is built, because WritNWCamList loops up
        /// to it.
        /// </summary>
        private void PageRecCamRegist_Load(object sender, EventArgs e)
        {
            // ネットワークカメラ設定の要素数を取得
            MainApp.PropRec.GetArrayLength(PropertyID.NwCamMaxArray, ref m_nMaxNWCamCnt);

            // The list is built on load, after the constructor has added the columns that the sub
            // items fill.
            WritNWCamList();
        }

        /// <summary>
        /// Edit is enabled only while exactly one row is selected, or while the list is empty.
        /// </summary>
        private void lstVwSetCam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1; clearing the selection disables Edit.
            if (1 == ((ListView)sender).SelectedItems.Count)
            {
                btnEdit.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
            }
        }

        #endregion

        #region Method(Private)
        /// <summary>
        /// 登録済み機器一覧を更新
        /// </summary>
        private void WritNWCamList()
        {
            // The list is rebuilt from scratch on every call, so rows for slots that have been
            // cleared disappear.
            lstVwSetCam.Items.Clear();

            bool isEmpty = false;
            {
                int iTmpData;
                
                // カメラIFが設定されているものを対象に処理を行う
                for (int i = 0; i < m_nMaxNWCamCnt; i++)
                {
                    // NW配列が存在するか
                    MainApp.PropRec.IsEmpty(PropertyID.NwCamMaxArray, i, ref isEmpty);
                    // Slots with no array element are skipped.
                    if (isEmpty == false)
                    {
                        // カメラIFが翻訳してるかチェック
                        string strId = string.Empty;
                        // Reads the camera IF type of slot i and looks up its name. A slot whose
                        // type gives a null or empty name gets no row, even when its array element
                        // exists.
                        iTmpData = 0;
                        MainApp.PropRec.GetValue(PropertyID.NwCamIfType, i, ref iTmpData);
                        strId = MainApp.PropRec.GetString(PropertyID.NwCamIfType, iTmpData);

                        // カメラIF名称が正しく取得できたら
                        if (string.IsNullOrEmpty(strId) == false)
                        {
                            // The first column is the one-based slot number, not the row position,
                            // so numbers can skip over unlisted slots.
                            ListViewItem item = new ListViewItem((i + 1).ToString());
                            // The item is added before its sub items. Each sub item added after
                            // that lands in the next column in ColNo order.
                            lstVwSetCam.Items.Add(item);

                            // メーカー
                            iTmpData = 0;
                            MainApp.PropRec.GetValue(PropertyID.NwCamManufacturer, i, ref iTmpData);
                            item.SubItems.Add(MainApp.PropRec.GetString(PropertyID.NwCamManufacturer, iTmpData));

                            // 機種
                            iTmpData = 0;
                            // This reads the same IF type as the check above, so the model column
                            // shows the same name that let the row be listed.
                            MainApp.PropRec.GetValue(PropertyID.NwCamIfType, i, ref iTmpData);
                            item.SubItems.Add(MainApp.PropRec.GetString(PropertyID.NwCamIfType, iTmpData));

                            // 画像圧縮方式
                            iTmpData = 0;
                            MainApp.PropRec.GetValue(PropertyID.NwCamComp, i, ref iTmpData);
                            item.SubItems.Add(MainApp.PropRec.GetString(PropertyID.NwCamComp, iTmpData));

                            // アドレス
                            strId = null;
                            // The address and, below, the title and user name are shown exactly as
                            // stored. The port is shown as its decimal number.
                            MainApp.PropRec.GetValue(PropertyID.NwCamIP, i, ref strId);
                            item.SubItems.Add(strId);

                            // ポート
                            iTmpData = 0;
                            MainApp.PropRec.GetValue(PropertyID.NwCamPort, i, ref iTmpData);
                            item.SubItems.Add(iTmpData.ToString());

                            // グループ
                            iTmpData = 0;
                            MainApp.PropRec.GetValue(PropertyID.NwCamGroup, i, ref iTmpData);
                            // The group number is turned into display text the same way as the
                            // manufacturer, compression and time zone values.
                            item.SubItems.Add(MainApp.PropRec.GetString(PropertyID.NwCamGroup, iTmpData));

                            // カメラタイトル
                            strId = null;
                            MainApp.PropRec.GetValue(PropertyID.NwCamTitle, i, ref strId);
                            item.SubItems.Add(strId);

                            // ユーザー名
                            strId = null;
                            MainApp.PropRec.GetValue(PropertyID.NwCamUserName, i, ref strId);
                            item.SubItems.Add(strId);

                            // TimeZone
                            iTmpData = 0;
                            MainApp.PropRec.GetValue(PropertyID.NwCamTimeZone, i, ref iTmpData);
                            item.SubItems.Add(MainApp.PropRec.GetString(PropertyID.NwCamTimeZone, iTmpData));
                        }
                    }
                 }
            }

            // Shows listed cameras against total slots, for example "3 / 64".
            labelListNum.Text = string.Format(null, "{0:d} / {1:d}", lstVwSetCam.Items.Count, m_nMaxNWCamCnt);
            // With no rows there is nothing to select, so the selection handler could never turn
            // Edit back on; this keeps the dialog reachable. When rows exist, the button keeps
            // whatever state it already had.
            if (0 == lstVwSetCam.Items.Count)
            {
                btnEdit.Enabled = true;
            }
        }
        #endregion

        #region InitializeComponent

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is disposed only when disposing is true. The base class then
        /// releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            // PageRecCamRegist
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelCam);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecCamRegist";
            this.Load += new System.EventHandler(this.PageRecCamRegist_Load);
            this.panelCam.ResumeLayout(false);
            this.panelCam.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelCam;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ListView lstVwSetCam;
        private System.Windows.Forms.Label labelCamList;
        /// <summary>
        /// Shows the number of listed cameras against the slot count; WritNWCamList rewrites it
        /// each time it runs.
        /// </summary>
        private System.Windows.Forms.Label labelListNum;

        #endregion
    }
}
