/*
 * Shows and edits the emergency recording settings held in MainApp.PropRec: a recording-time combo
 * box and a list with one row per occupied emergency recording slot. The Load handler fills the
 * combo and reads the slot count into m_nMaxDeviceCnt, which WriteRecordingRate then needs to
 * build the rows. The Edit button passes the selected slot's values to EmeRecordingForm, writes
 * back the changed ones, sets IsChanged and rebuilds the list. SaveProperties writes only the
 * recording time. Which SD memory item is read or written depends on the model version and model
 * string. Two small holder classes bundle the controls of one sequence row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// Holds references to the five controls of one sequence row. The properties get and set the
    /// fields with no checks, and the parameterless constructor leaves all five null.
    /// </summary>
    public class SequenceSetInfo1seq
    {
        protected System.Windows.Forms.Panel m_panelItem = null;
        protected System.Windows.Forms.Label m_labelIndex = null;
        protected ComboBoxExt m_comboScreen = null;
        protected TextBoxExt m_txtPreset = null;
        protected ComboBoxExt m_comboInterval = null;

        public System.Windows.Forms.Panel PanelItem
        {
            get { return m_panelItem; }
            set { m_panelItem = value; }
        }

        public System.Windows.Forms.Label LabelIndex
        {
            get { return m_labelIndex; }
            set { m_labelIndex = value; }
        }

        public ComboBoxExt ComboScreen
        {
            get { return m_comboScreen; }
            set { m_comboScreen = value; }
        }

        public TextBoxExt TxtPreset
        {
            get { return m_txtPreset; }
            set { m_txtPreset = value; }
        }

        public ComboBoxExt ComboInterval
        {
            get { return m_comboInterval; }
            set { m_comboInterval = value; }
        }

        public SequenceSetInfo1seq()
        {
        }

        /// <summary>
        /// Stores the given control references as they are. Null arguments are not rejected, so
        /// callers must not assume the properties are non-null.
        /// </summary>
        public SequenceSetInfo1seq(System.Windows.Forms.Panel pnItem, 
                                   System.Windows.Forms.Label lbIndex, 
                                   ComboBoxExt cbScreen, 
                                   TextBoxExt txPreset, 
                                   ComboBoxExt cbInterval)
        {
            m_panelItem = pnItem;
            m_labelIndex = lbIndex;
            m_comboScreen = cbScreen;
            m_txtPreset = txPreset;
            m_comboInterval = cbInterval;
        }
    }

    /// <summary>
    /// Same holder pattern as SequenceSetInfo1seq, but with only three controls: the row panel, the
    /// index label and the interval combo. It has no screen combo or preset box.
    /// </summary>
    public class SequenceSetInfo4seq
    {
        protected System.Windows.Forms.Panel m_panelItem = null;
        protected System.Windows.Forms.Label m_labelIndex = null;
        protected ComboBoxExt m_comboInterval = null;

        public System.Windows.Forms.Panel PanelItem
        {
            get { return m_panelItem; }
            set { m_panelItem = value; }
        }

        public System.Windows.Forms.Label LabelIndex
        {
            get { return m_labelIndex; }
            set { m_labelIndex = value; }
        }

        public ComboBoxExt ComboInterval
        {
            get { return m_comboInterval; }
            set { m_comboInterval = value; }
        }

        public SequenceSetInfo4seq()
        {
        }

        public SequenceSetInfo4seq(System.Windows.Forms.Panel pnItem, 
                                   System.Windows.Forms.Label lbIndex, 
                                   ComboBoxExt cbInterval)
        {
            m_panelItem = pnItem;
            m_labelIndex = lbIndex;
            m_comboInterval = cbInterval;
        }
    }

    /// <summary>
    /// Settings page for emergency recording, built on CommonPageSetup. The list edits are written
    /// to PropRec as soon as the dialog closes with OK. SaveProperties only covers the
    /// recording-time combo.
    /// </summary>
    public class PageRecEmeRecording : CommonPageSetup
    {
        /// <summary>
        /// Pixel widths of the list view columns, matched by name with ListViewColNo in the
        /// constructor. The six widths add up to 50+130+130+105+72+150 = 637, which fits inside the
        /// 645-pixel-wide list view.
        /// </summary>
        protected enum ListViewSize
        {
            Dummy = 0,
            No = 50,
            Model = 130,
            Compress = 130,
            Rate = 105,
            Audio = 72,
            Sd = 150,
        }

        /// <summary>
        /// Column indexes in the order the constructor adds the headers, which is also the order
        /// WriteRecordingRate adds sub-items. If either order changes, the widths and values land
        /// in the wrong columns.
        /// </summary>
        protected enum ListViewColNo
        {
            No = 0,
            Model = 1,
            Compress = 2,
            Rate = 3,
            Audio = 4,
            Sd = 5,
        }

        /// <summary>
        /// Word ids passed to MainApp.WordCtrl.GetWord for captions. RecRate and ListViewRate have
        /// the same value, so the section heading and the rate column show the same word.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            RecTime = 2221001,
            RecRate = 2221002,
            Edit = 3000005,
            ListViewNo = 2212010,
            ListViewModel = 2221005,
            ListViewCompress = 2221006,
            ListViewRate = 2221002,
            ListViewAudio = 2221003,
            ListViewSd = 2221004,
        }

        /// <summary>
        /// Number of emergency recording slots, read in the Load handler from the array length of
        /// Rec_Emergency_Recording. It bounds the loop in WriteRecordingRate and is the right-hand
        /// number of the count label. It stays 0 until Load runs, so an earlier rebuild shows no
        /// rows.
        /// </summary>
        protected int m_nMaxDeviceCnt;

        /// <summary>
        /// InitializeComponent must run first because it creates every control used below. The
        /// designer captions are then replaced with words from WordCtrl.
        /// </summary>
        public PageRecEmeRecording() : base()
        {
            InitializeComponent();

            labelRecTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecTime);
            labelRecRate.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecRate);

            btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);

//load add:start 2009/11/20 V1.3   
            lstVwSetRecRate.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNo));
            lstVwSetRecRate.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewModel));
            lstVwSetRecRate.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewCompress));
            lstVwSetRecRate.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewRate));
            lstVwSetRecRate.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewAudio));
            lstVwSetRecRate.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewSd));

            // Widths are set by column index, so the six Columns.Add calls above must already have
            // run in ListViewColNo order.
            lstVwSetRecRate.Columns[(int)ListViewColNo.No].Width = (int)ListViewSize.No;
            lstVwSetRecRate.Columns[(int)ListViewColNo.Model].Width = (int)ListViewSize.Model;
            lstVwSetRecRate.Columns[(int)ListViewColNo.Compress].Width = (int)ListViewSize.Compress;
            lstVwSetRecRate.Columns[(int)ListViewColNo.Rate].Width = (int)ListViewSize.Rate;
            lstVwSetRecRate.Columns[(int)ListViewColNo.Audio].Width = (int)ListViewSize.Audio;
            lstVwSetRecRate.Columns[(int)ListViewColNo.Sd].Width = (int)ListViewSize.Sd;
//load add:end   2009/11/20 V1.3   
        }

        /// <summary>
        /// Fills and preselects the recording-time combo, reads the slot count, builds the list and
        /// disables Edit. If the array length cannot be read, it throws a PropEditorException with
        /// INVALID_PROPFILE before the list is built.
        /// </summary>
        private void PageRecEmeRecording_Load(object sender, System.EventArgs e)
        {
            int[] anOptions = null;
            int nCurID = PropRecDefine.PropRecItem.Rec_RecTime;

            // Each option value becomes a combo item paired with its display string from
            // GetString. SetInternalVal then selects the value currently stored.
            MainApp.PropRec.GetOption(nCurID, ref anOptions);
            for (int i = 0; i < anOptions.Length; i++)
            {
                comboRecTime.Add(anOptions[i], MainApp.PropRec.GetString(nCurID, anOptions[i]));
            }
            int value = 0;
            MainApp.PropRec.GetValue(nCurID, ref value);
            comboRecTime.SetInternalVal(value);

            int eRet = MainApp.PropRec.GetArrayLength(PropRecDefine.PropRecItem.Rec_Emergency_Recording, ref m_nMaxDeviceCnt);
            if (eRet != (int)PropRecDefine.EC_PropRec.OK)
            {
                throw new PropEditorException(PropEditorDefine.EC_PropEditor.INVALID_PROPFILE);
            }

            WriteRecordingRate();

            // The list was just rebuilt with nothing selected, so Edit stays off until the
            // selection handler sees exactly one selected row.
            btnEdit.Enabled = false;            
        }

        /// <summary>
        /// Reads the model, compression, rate, audio and SD memory of the selected slot and opens
        /// EmeRecordingForm with them. Cancel writes nothing. Otherwise only rate, audio and SD
        /// memory are compared and written, and each change sets IsChanged. The list is then
        /// rebuilt and the same row index is selected again.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (0 >= lstVwSetRecRate.SelectedItems.Count)
            {
                return;
            }

            ListViewItem lstItem = lstVwSetRecRate.SelectedItems[0];
            int nSelectedIdx = lstVwSetRecRate.SelectedItems[0].Index;
            // Tag holds the zero-based slot, while the row index skips empty slots. Example: if
            // slots 0 and 2 are occupied, the second row has Index 1 but Tag 2, and PropRec is
            // always addressed by the Tag.
            int nEmeRecordingNo = (int)lstItem.Tag;

            EmeRecordingForm frmEditRecordinRate = new EmeRecordingForm();

            int nModel = 0;
            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_Rec_Model,
                                        nEmeRecordingNo, ref nModel);

            int nCompress = 0;
            int nCamCompressUnknownModel = 0;
            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_Compress,
                                        nEmeRecordingNo, ref nCompress);

            int nRecRate = 0;
            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_Rec_Rate,
                                        nEmeRecordingNo, ref nRecRate);

            bool bRecAudio = false;
            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_Rec_Audio,
                                        nEmeRecordingNo, ref bRecAudio);

            int nSdMemory = 0;
            // Picks the SD memory source. With IdxModelVer 12 or higher and a matching model
            // string, compress 6 or 7 reads Rec_Emergency_SDMemory_unused; other compress values
            // read Rec_Emergency_SDMemory. For those, model 999999 with an _unused value of 1
            // instead takes 1 and sets CamCompressUnknownModel to 6. Example: compress 3, model
            // 999999, _unused 1 gives SdMemory 1. Other versions or models always read
            // Rec_Emergency_SDMemory.
            if ((12 <= MainApp.DevInfo.IdxModelVer) && (MainApp.DevInfo.ModelString.Contains("ND400")))
            {
                if (nCompress == 6 || nCompress == 7)
                {
                    MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory_unused,
                                                nEmeRecordingNo, ref nSdMemory);
                }
                else
                {
                    MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory,
                                                nEmeRecordingNo, ref nSdMemory);
                    if (nModel == 999999)
                    {
                        int nWork = 0;
                        MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory_unused,
                                                    nEmeRecordingNo, ref nWork);
                        if (nWork == 1)
                        {
                            nSdMemory = nWork;
                            nCamCompressUnknownModel = 6;
                        }
                    }
                }
            }
            else
            {
                MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory,
                                            nEmeRecordingNo, ref nSdMemory);
            }

            frmEditRecordinRate.SelectNo = nEmeRecordingNo;
            frmEditRecordinRate.Model = nModel;
            frmEditRecordinRate.Compress = nCompress;
            frmEditRecordinRate.CamCompressUnknownModel = nCamCompressUnknownModel;
            frmEditRecordinRate.RecRate = nRecRate;
            frmEditRecordinRate.RecAudio = bRecAudio;
            frmEditRecordinRate.SdMemory = nSdMemory;

            // Cancel returns before any write. The form is disposed on both the cancel path and
            // the save path.
            if (DialogResult.Cancel == frmEditRecordinRate.ShowDialog())
            {
                frmEditRecordinRate.Dispose();

                return;
            }

            // Each value is written only when it differs from what was read, so an OK with no
            // edits leaves IsChanged untouched.
            int nNewRecRate = frmEditRecordinRate.RecRate;
            if (nNewRecRate != nRecRate)
            {
                MainApp.PropRec.SetValue(PropRecDefine.PropRecItem.Rec_Emergency_Rec_Rate,
                                        nEmeRecordingNo, nNewRecRate);

                MainApp.PropRec.IsChanged = true;
            }

            bool bNewRecAudio = frmEditRecordinRate.RecAudio;
            if (bNewRecAudio != bRecAudio)
            {
                MainApp.PropRec.SetValue(PropRecDefine.PropRecItem.Rec_Emergency_Rec_Audio,
                                        nEmeRecordingNo, bNewRecAudio);

                MainApp.PropRec.IsChanged = true;
            }

            int nNewSdMemory = frmEditRecordinRate.SdMemory;
            if (nNewSdMemory != nSdMemory)
            {
                // The target item is chosen with the same version and model test as the read, but
                // using the Compress value from the dialog.
                if ((12 <= MainApp.DevInfo.IdxModelVer) && (MainApp.DevInfo.ModelString.Contains("ND400")))
                {
                    if(frmEditRecordinRate.Compress == 6 || frmEditRecordinRate.Compress == 7) 
                    {
                        MainApp.PropRec.SetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory_unused,
                                            nEmeRecordingNo, nNewSdMemory);
                    }
                    else
                    {
                        MainApp.PropRec.SetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory,
                                            nEmeRecordingNo, nNewSdMemory);
                    }
                }
                else
                {
                    MainApp.PropRec.SetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory,
                                            nEmeRecordingNo, nNewSdMemory);
                }

                MainApp.PropRec.IsChanged = true;
            }

            frmEditRecordinRate.Dispose();
            
            // Rebuilds the rows from PropRec so they show the stored strings. Reselecting by
            // nSelectedIdx needs a row to exist at that index after the rebuild.
            WriteRecordingRate();

            lstVwSetRecRate.Items[nSelectedIdx].Selected = true;
            lstVwSetRecRate.Items[nSelectedIdx].Focused = true;
        }

        /// <summary>
        /// Enables Edit only when exactly one row is selected. MultiSelect is off, so the only
        /// other count is 0.
        /// </summary>
        private void lstVwSetRecRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (1 == ((ListView)sender).SelectedItems.Count)
            {
                btnEdit.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the list and adds a row for each non-empty slot below m_nMaxDeviceCnt. Each row's
        /// text is slot+1 and its Tag is the slot; the sub-items are model, compression, rate,
        /// audio and SD memory, each turned into text with GetString. It ends by setting the count
        /// label, for example 3 rows out of 8 slots gives "3 / 8".
        /// </summary>
        protected void WriteRecordingRate()
        {
            lstVwSetRecRate.Items.Clear();

            // データが登録されていたら、m_nMaxDeviceCnt文リストに表示
            string StrWork = null;
            ListViewItem lstItem = null;

            for (int i = 0; i < m_nMaxDeviceCnt; i++)
            {
                bool bEmptyFlag = true;
                // bEmptyFlag starts as true, so a slot is listed only when IsEmpty sets it to
                // false.
                MainApp.PropRec.IsEmpty(PropRecDefine.PropRecItem.Rec_Emergency_Recording, i, ref bEmptyFlag);

                if (false == bEmptyFlag)
                {
                    StrWork = string.Format("{0}", i + 1);
                    lstItem = new ListViewItem(StrWork);
                    lstItem.Tag = i;
                    lstVwSetRecRate.Items.Add(lstItem);

                    int nValue = 0;
                    MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_Rec_Model,
                                                i, ref nValue);
                    lstItem.SubItems.Add(MainApp.PropRec.GetString(
                                    PropRecDefine.PropRecItem.Rec_Emergency_Rec_Model, nValue));

                    int worknRecGetValue = 0;
                    MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_Compress,
                                                i, ref worknRecGetValue);
                    lstItem.SubItems.Add(MainApp.PropRec.GetString(
                                    PropRecDefine.PropRecItem.Rec_Emergency_Compress, worknRecGetValue));

                    int nRate = 0;
                    MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_Rec_Rate,
                                                i, ref nRate);
                    lstItem.SubItems.Add(MainApp.PropRec.GetString(
                                    PropRecDefine.PropRecItem.Rec_Emergency_Rec_Rate, nRate));

                    bool bValue = true;
                    MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_Rec_Audio,
                                             i, ref bValue);
                    int nAudio;
                    // The audio flag is stored as a bool, but GetString takes an int, so true maps
                    // to 1 and false to 0.
                    nAudio = bValue ? 1 : 0;
                    lstItem.SubItems.Add(MainApp.PropRec.GetString(
                                    PropRecDefine.PropRecItem.Rec_Emergency_Rec_Audio, nAudio));

                    int nWork = 0;
                    // Same SD memory choice as in btnEdit_Click. Compress 6 or 7 uses the _unused
                    // item, and model 999999 uses it only when its value is 1. Every other case
                    // uses Rec_Emergency_SDMemory. The value is always turned into text with the
                    // same item it was read from.
                    if ((12 <= MainApp.DevInfo.IdxModelVer) && (MainApp.DevInfo.ModelString.Contains("ND400")))
                    {
                        if(worknRecGetValue == 6 || worknRecGetValue == 7) 
                        {
                            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory_unused,
                                                        i, ref nWork);
                            lstItem.SubItems.Add(MainApp.PropRec.GetString(
                                PropRecDefine.PropRecItem.Rec_Emergency_SDMemory_unused, nWork));
                        }
                        else if (nValue == 999999) 
                        {
                            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory_unused,
                                                        i, ref nWork);
                            if (nWork == 1)
                            {
                                lstItem.SubItems.Add(MainApp.PropRec.GetString(
                                    PropRecDefine.PropRecItem.Rec_Emergency_SDMemory_unused, nWork));
                            }
                            else
                            {
                                MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory,
                                                            i, ref nWork);
                                lstItem.SubItems.Add(MainApp.PropRec.GetString(
                                    PropRecDefine.PropRecItem.Rec_Emergency_SDMemory, nWork));
                            }
                        }
                        else
                        {
                            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory,
                                                        i, ref nWork);
                            lstItem.SubItems.Add(MainApp.PropRec.GetString(
                                PropRecDefine.PropRecItem.Rec_Emergency_SDMemory, nWork));
                        }
                    }
                    else
                    {
                        MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_Emergency_SDMemory,
                                                    i, ref nWork);
                        lstItem.SubItems.Add(MainApp.PropRec.GetString(
                            PropRecDefine.PropRecItem.Rec_Emergency_SDMemory, nWork));
                    }
                }
            }

//load add:start 2009/11/20 V1.3
            labelListNum.Text = string.Format("{0:d} / {1:d}", lstVwSetRecRate.Items.Count, m_nMaxDeviceCnt);
//load add:end   2009/11/20 V1.3
        }

        /// <summary>
        /// Checks the chosen recording time with CheckValue. On failure it reports through
        /// CommonControl.Error, writes nothing and returns false. Otherwise it writes only when the
        /// value differs from the stored one, sets IsChanged, and returns true.
        /// </summary>
        public override bool SaveProperties()
        {
            int value = comboRecTime.GetInternalVal();
            int eRet = MainApp.PropRec.CheckValue(PropRecDefine.PropRecItem.Rec_RecTime, value);
            if (eRet != (int)PropRecDefine.EC_PropRec.OK)
            {
                CommonControl.Error(this, comboRecTime, eRet);

                return false;
            }
            int nSetValue = 0;
            MainApp.PropRec.GetValue(PropRecDefine.PropRecItem.Rec_RecTime, ref nSetValue);

            if (value != nSetValue)
            {
                MainApp.PropRec.SetValue(PropRecDefine.PropRecItem.Rec_RecTime, value);

                MainApp.PropRec.IsChanged = true;
            }

            return true;
        }

#region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Container for designer components. It is released in Dispose when disposing is true.
        /// </summary>
        private IContainer components = null;
        private Panel panelRecTime;
        private Label labelRecTime;
        private ComboBoxExt comboRecTime;
        private Label labelRecRate;
        private Panel panelRecRate;
        private Button btnEdit;
        private ListView lstVwSetRecRate;
        private Label labelListNum;

        /// <summary>
        /// Releases the components container only on explicit disposal, then hands off to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != components))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two panels and their controls, and wires the Load, Click and
        /// SelectedIndexChanged handlers. The captions and the count text set here are overwritten
        /// by the constructor and WriteRecordingRate. HideSelection is off, so the selected row
        /// stays highlighted when focus moves to the Edit button.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelRecTime = new System.Windows.Forms.Panel();
            this.labelRecTime = new System.Windows.Forms.Label();
            this.comboRecTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelRecRate = new System.Windows.Forms.Label();
            this.panelRecRate = new System.Windows.Forms.Panel();
            this.labelListNum = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lstVwSetRecRate = new System.Windows.Forms.ListView();
            this.panelRecTime.SuspendLayout();
            this.panelRecRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRecTime
            // 
            this.panelRecTime.BackColor = MainApp.SettingColor;
            this.panelRecTime.Controls.Add(this.labelRecTime);
            this.panelRecTime.Controls.Add(this.comboRecTime);
            this.panelRecTime.Location = new System.Drawing.Point(18, 20);
            this.panelRecTime.Name = "panelRecTime";
            this.panelRecTime.Size = new System.Drawing.Size(675, 32);
            this.panelRecTime.TabIndex = 28;
            // 
            // labelRecTime
            // 
            this.labelRecTime.BackColor = MainApp.TitleColor;
            this.labelRecTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRecTime.ForeColor = System.Drawing.Color.White;
            this.labelRecTime.Location = new System.Drawing.Point(0, 0);
            this.labelRecTime.Name = "labelRecTime";
            this.labelRecTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRecTime.Size = new System.Drawing.Size(280, 32);
            this.labelRecTime.TabIndex = 0;
            this.labelRecTime.Text = "録画時間";
            this.labelRecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboRecTime
            // 
            this.comboRecTime.DropDownHeight = 195;
            this.comboRecTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecTime.FormattingEnabled = true;
            this.comboRecTime.IntegralHeight = false;
            this.comboRecTime.Location = new System.Drawing.Point(295, 6);
            this.comboRecTime.Name = "comboRecTime";
            this.comboRecTime.Size = new System.Drawing.Size(130, 21);
            this.comboRecTime.TabIndex = 2;
            // 
            // labelRecRate
            // 
            this.labelRecRate.BackColor = MainApp.TitleColor;
            this.labelRecRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelRecRate.ForeColor = System.Drawing.Color.White;
            this.labelRecRate.Location = new System.Drawing.Point(0, 0);
            this.labelRecRate.Name = "labelRecRate";
            this.labelRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRecRate.Size = new System.Drawing.Size(675, 32);
            this.labelRecRate.TabIndex = 0;
            this.labelRecRate.Text = "録画レート";
            this.labelRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRecRate
            // 
            this.panelRecRate.BackColor = MainApp.SettingColor;
            this.panelRecRate.Controls.Add(this.labelRecRate);
            this.panelRecRate.Controls.Add(this.labelListNum);
            this.panelRecRate.Controls.Add(this.btnEdit);
            this.panelRecRate.Controls.Add(this.lstVwSetRecRate);
            this.panelRecRate.Location = new System.Drawing.Point(18, 54);
            this.panelRecRate.Name = "panelRecRate";
            this.panelRecRate.Size = new System.Drawing.Size(675, 447);
            this.panelRecRate.TabIndex = 29;
            // 
            // labelListNum
            // 
            this.labelListNum.AutoSize = true;
            this.labelListNum.Location = new System.Drawing.Point(15, 411);
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new System.Drawing.Size(43, 13);
            this.labelListNum.TabIndex = 31;
            this.labelListNum.Text = "0 / 64";
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.Location = new System.Drawing.Point(560, 416);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 23);
            this.btnEdit.TabIndex = 30;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lstVwSetRecRate
            // 
            this.lstVwSetRecRate.FullRowSelect = true;
            this.lstVwSetRecRate.HideSelection = false;
            this.lstVwSetRecRate.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetRecRate.Location = new System.Drawing.Point(15, 40);
            this.lstVwSetRecRate.MultiSelect = false;
            this.lstVwSetRecRate.Name = "lstVwSetRecRate";
            this.lstVwSetRecRate.Size = new System.Drawing.Size(645, 368);
            this.lstVwSetRecRate.TabIndex = 0;
            this.lstVwSetRecRate.UseCompatibleStateImageBehavior = false;
            this.lstVwSetRecRate.View = System.Windows.Forms.View.Details;
            this.lstVwSetRecRate.SelectedIndexChanged += new System.EventHandler(this.lstVwSetRecRate_SelectedIndexChanged);
            // 
            // PageRecEmeRecording
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelRecTime);
            this.Controls.Add(this.panelRecRate);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecEmeRecording";
            this.Load += new System.EventHandler(this.PageRecEmeRecording_Load);
            this.panelRecTime.ResumeLayout(false);
            this.panelRecRate.ResumeLayout(false);
            this.panelRecRate.PerformLayout();
            this.ResumeLayout(false);

        }

#endregion
    }
}
