/*
 * Edits the per-camera recording settings of one schedule program for 64 channels, shown 16 rows
 * per page across four pages. Load reads every channel's values from MainApp.PropRec into
 * m_PgrSetInfo, fills the template and bulk combos, clones 16 reusable rows and shows page 0
 * through ChangeItemPage. Each page switch and the Save button first run CheckProperties on the
 * visible rows and then copy them back with SaveProperties, so m_PgrSetInfo holds the edits of
 * every page the user has left. Row and bulk combo handlers rerun the enable rules that lock or
 * free the audio and SD choices. Nothing reaches the settings until SaveRecordingRate is called
 * after the dialog returns.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public partial class SchProgramEditForm2 : CommonForm
    {
        /// <summary>
        /// The number of camera rows shown on one page. Paging and row mapping depend on it.
        /// </summary>
        protected enum NumDefines
        {
            /// <summary>
            /// Load multiplies this by 4, one per page link, to get 64 channels. ChangeItemPage,
            /// CheckProperties and SaveProperties multiply the page number by it to find a page's
            /// first channel, and UpdateSchRecIO reduces a channel by it to find the row. Changing
            /// it moves all of these together, but the four page links and their count stay fixed.
            /// </summary>
            CamRowNum = 16,
        }
        /// <summary>
        /// Keys passed to MainApp.WordCtrl.GetWord in the constructor, one per header label and
        /// button. A new column needs both an entry here and a matching GetWord line in the
        /// constructor.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            LiveRate = 2241023,
            LiveAudio = 2241024,
            ManRec = 2241025,
            SchRec = 2241026,
            PreRecRate = 2241027,
            PreRecTime = 2241028,
            PostRecRate = 2241029,
            PostRecTime = 2241030,
            RecAudio = 2241031,
            SdRec = 2241032,
            Save = 3000003,
            Cancel = 110200041,
            Camera = 111310004, //カメラ
            Model = 2251004, //カメラ品番
            Compression = 2251011, //圧縮方式
        }
        /// <summary>
        /// One entry per channel, indexed by absolute channel 0 to 63. Load creates it,
        /// SaveProperties refreshes the visible page's entries from the rows, the enable rules
        /// clear fields they lock, and SaveRecordingRate writes it out. It is null until Load runs.
        /// </summary>
        ProgramSetInfo2[] m_PgrSetInfo;
        /// <summary>
        /// Returns the array itself, so a caller reads and can change the same entries this form
        /// edits.
        /// </summary>
        public ProgramSetInfo2[] PgrSetInfo
        {
            get { return m_PgrSetInfo; }
        }
        /// <summary>
        /// Program number passed as the first index to every per-program GetValue and SetValue call
        /// in this form.
        /// </summary>
        protected int m_pgIndex;
        /// <summary>
        /// Must be set before the form loads, because Load reads all channel values for this
        /// program and builds the title from it. SaveRecordingRate writes back under the same
        /// number, so changing it after Load would write the loaded values to another program.
        /// </summary>
        public int ProgramId
        {
            get { return m_pgIndex; }
            set { m_pgIndex = value; }
        }

        /// <summary>
        /// The four page links in page order; a link's position in this array is the page number it
        /// shows.
        /// </summary>
        private LinkLabel[] m_LnkLabels;
        /// <summary>
        /// Zero-based page now shown. It starts at 0, so Load shows the first page, and
        /// CheckProperties and SaveProperties use it to know which 16 channels the rows stand for.
        /// </summary>
        private int m_curPageNo;
        /// <summary>
        /// The 16 row control sets built in Load. Row i shows channel m_curPageNo * 16 + i.
        /// </summary>
        private FormItemInfoSch2[] m_FormItemInfos;
        /// <summary>
        /// True until the first ChangeItemPage call finishes, which lets that call skip checking
        /// and saving rows that hold no values yet.
        /// </summary>
        private bool m_showFirstTime = true;

        /// <summary>
        /// Sets up only what does not depend on the program: the page links, the hidden template
        /// row and the header texts. Settings are read later in Load, so ProgramId can still be set
        /// after construction.
        /// </summary>
        public SchProgramEditForm2()
        {
            InitializeComponent();

            // Array order fixes page numbering: linkLabelPage1 is page 0 and linkLabelPage4 is
            // page 3.
            m_LnkLabels = new LinkLabel[]
                          {
                              linkLabelPage1, linkLabelPage2, linkLabelPage3, linkLabelPage4
                          };

            int i;
            for (i = 0; i < m_LnkLabels.Length; i++)
            {
                // Tag holds the zero-based page index that ClickedLinkLabel passes to
                // ChangeItemPage.
                m_LnkLabels[i].LinkClicked += new LinkLabelLinkClickedEventHandler(ClickedLinkLabel);
                // Tag is stored as a boxed int, which ClickedLinkLabel unboxes with a direct cast;
                // any other value here would make that cast throw.
                m_LnkLabels[i].Tag = i;
            }

            //最小サイズ画面が大きくなる防止のため一旦画面入力アイテムを削除
            //描画のみ後で行うため表示しなくてよい
            panelCtls.Visible = false;

            // Each header label and both buttons take their text from MainApp.WordCtrl by a
            // WordIds value, before Load runs.
            labelCh.Text = MainApp.WordCtrl.GetWord((int)WordIds.Camera); //カメラ
            labelModel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Model); //カメラ品番
            labelComp.Text = MainApp.WordCtrl.GetWord((int)WordIds.Compression); //圧縮方式
            labelLiveRate.Text = MainApp.WordCtrl.GetWord((int)WordIds.LiveRate);
            labelLiveAudio.Text = MainApp.WordCtrl.GetWord((int)WordIds.LiveAudio);
            labelManRec.Text = MainApp.WordCtrl.GetWord((int)WordIds.ManRec);
            labelSchRec.Text = MainApp.WordCtrl.GetWord((int)WordIds.SchRec);
            labelPreRecRate.Text = MainApp.WordCtrl.GetWord((int)WordIds.PreRecRate);
            labelPreRecTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.PreRecTime);
            labelPostRecRate.Text = MainApp.WordCtrl.GetWord((int)WordIds.PostRecRate);
            labelPostRecTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.PostRecTime);
            labelRecAudio.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecAudio);
            labelSdRec.Text = MainApp.WordCtrl.GetWord((int)WordIds.SdRec);
            btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);
        }

        // メイリオ7フォント対応（フォントを変更し、コンボボックスの幅変更を行う）
        protected override void ApplyStandardFormProperty()
        {
            // These languages use the standard font one point smaller and widen combo boxes, so
            // longer labels fit.
            if (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.Chinese ||
                AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.ChineseTraditional ||
				AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.Vietnamese ||
				AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.Italian ||
                AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.French)
            {
                // The font is the standard face one point smaller than the standard size.
                // base.ApplyStandardFormProperty is not called on this branch, so these five
                // languages get only the font change and the combo setting below.
                AcForms.CmnForm.UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
                SetComboboxProperties(this, 500);
            }
            else
            {
                base.ApplyStandardFormProperty();
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without calling SaveProperties, but m_PgrSetInfo is not
            // restored: pages left earlier were already copied into it. Whether those values reach
            // the settings depends only on whether SaveRecordingRate is called afterwards.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Appends each option value of kind to comb, in the order GetOption returns them, with the
        /// text PropRec gives for that value. Items are appended, so calling it twice on one combo
        /// lists every option twice.
        /// </summary>
        private void SetupComboItemByOpt(int kind, Bus.AdminConsole.AcForms.ComboBoxExt comb)
        {
            int[] values = null;
            // GetOption is expected to fill values. The loop assumes it is non-null.
            MainApp.PropRec.GetOption(kind, ref values);
            // An empty option array adds nothing and leaves the combo with whatever items it
            // already had.
            for (int i = 0; i < values.Length; i++)
            {
                comb.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
        }

        /// <summary>
        /// Runs in three steps that must stay in this order: read all 64 channels into
        /// m_PgrSetInfo, fill the template and bulk combos, then clone the 16 rows. ChangeItemPage
        /// is called last because it writes straight into m_FormItemInfos and the row combos.
        /// </summary>
        private void SchProgramEditForm2_Load(object sender, EventArgs e)
        {
            int kind;
            int iRow;
            int[] values = null;

            // The dialog title is the display string of this program number.
            this.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SchTimeProgram, m_pgIndex);

            // 16 rows per page times 4 pages gives 64 channels, matching the four page links.
            int nCamChNum = (int)NumDefines.CamRowNum * 4;
            // A new array is made on every load, so each channel starts from the stored settings
            // and nothing carries over from an earlier edit.
            m_PgrSetInfo = new Bus.AdminConsole.PropEditor.RecND400.ProgramSetInfo2[nCamChNum];
            int nTmpVal = 0;
            int nTmpRate = 0;
            bool bTmpRate = false;
            // All 64 channels are loaded at once. Pages are only views onto m_PgrSetInfo, so
            // switching pages never rereads these settings.
            for (iRow = 0; iRow < nCamChNum; iRow++)
            {
                // CamCompressUnknownModel is set only in the SD branch below; every other entry
                // keeps whatever a new ProgramSetInfo2 starts with.
                m_PgrSetInfo[iRow] = new Bus.AdminConsole.PropEditor.RecND400.ProgramSetInfo2();
                // カメラ機種名
                nTmpVal = 0;
                // Model and compression are read per channel without the program index, while the
                // values from the live rate on are per program and use m_pgIndex.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.CamNetModel, iRow, ref nTmpVal);
                string strTmpVal = string.Empty;
                strTmpVal = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.CamNetModel, nTmpVal);
                // A model value with no display string is treated as no camera: model and
                // compression are reset to 0. The compression is read again on the next lines, so
                // only the model reset remains.
                if (string.IsNullOrEmpty(strTmpVal))
                {
                    m_PgrSetInfo[iRow].CamModel = 0;
                    m_PgrSetInfo[iRow].CamCompress = 0;
                }
                else
                {
                    m_PgrSetInfo[iRow].CamModel = nTmpVal;
                }
                // 圧縮方式
                nTmpVal = 0;
                // Compression is read for every channel whatever the model check found, and the
                // option lists, the SD kind choice and the enable rules in ChangeItemPage all key
                // off this value.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.CamNetCompress, iRow, ref nTmpVal);
                m_PgrSetInfo[iRow].CamCompress = nTmpVal;
                // ライブレート
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamLiveRate, m_pgIndex, iRow, ref nTmpRate);
                // Each per-program value is read with program m_pgIndex and channel iRow and
                // copied into the matching field of this channel's entry.
                m_PgrSetInfo[iRow].LiveRate = nTmpRate;
                // ライブ音声
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamLiveAudio, m_pgIndex, iRow, ref bTmpRate);
                m_PgrSetInfo[iRow].LiveAudio = bTmpRate;
                // 録画レート マニュアル
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamManualRate, m_pgIndex, iRow, ref nTmpRate);
                m_PgrSetInfo[iRow].ManualRate = nTmpRate;
                // 録画レート スケジュール
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamScheduleRate, m_pgIndex, iRow, ref nTmpRate);
                m_PgrSetInfo[iRow].ScheduleRate = nTmpRate;
                // 録画レート プリ録画
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamEvtPreRate, m_pgIndex, iRow, ref nTmpRate);
                m_PgrSetInfo[iRow].EvtPreRate = nTmpRate;
                // プリ録画時間
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamEvtPreTime, m_pgIndex, iRow, ref nTmpRate);
                m_PgrSetInfo[iRow].EvtPreTime = nTmpRate;
                // 録画レート ポスト録画
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamEvtPostRate, m_pgIndex, iRow, ref nTmpRate);
                m_PgrSetInfo[iRow].EvtPostRate = nTmpRate;
                // ポスト録画時間
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamEvtPostTime, m_pgIndex, iRow, ref nTmpRate);
                m_PgrSetInfo[iRow].EvtPostTime = nTmpRate;
                // 録音
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamAudio, m_pgIndex, iRow, ref bTmpRate);
                m_PgrSetInfo[iRow].AudioRec = bTmpRate;
                // SD
                if (12 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
                {
                    // On an ND400 device with IdxModelVer 12 or higher, compression 6 or 7 reads
                    // SD from SchCamSdH264 and other compressions read SchCamSd. SaveRecordingRate
                    // applies the same test when writing, so each written value goes back to the
                    // kind it was read from.
                    if (m_PgrSetInfo[iRow].CamCompress == 6 || m_PgrSetInfo[iRow].CamCompress == 7)
                    {
                        MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamSdH264, m_pgIndex, iRow, ref nTmpRate);
                        m_PgrSetInfo[iRow].SdRate = nTmpRate;
                    }
                    else
                    {
                        MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamSd, m_pgIndex, iRow, ref nTmpRate);
                        m_PgrSetInfo[iRow].SdRate = nTmpRate;
                        
                        // カメラ未登録の場合
                        if (m_PgrSetInfo[iRow].CamModel == 999999)
                        {
                            // For CamModel 999999 without compression 6 or 7, SchCamSdH264 is read
                            // as well. Only a value of 1 replaces SdRate and sets
                            // CamCompressUnknownModel to 6, which ChangeItemPage later uses to
                            // pick the text for an SD value missing from the row's list.
                            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamSdH264, m_pgIndex, iRow, ref nTmpRate);
                            // SD動作モード がH.264の場合
                            if (nTmpRate == 1)
                            {
                                m_PgrSetInfo[iRow].SdRate = nTmpRate;
                                m_PgrSetInfo[iRow].CamCompressUnknownModel = 6;
                            }
                        }
                    }
                }
                else
                {
                    // Any other device has a single SD kind, so no compression test is made.
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamSd, m_pgIndex, iRow, ref nTmpRate);
                    m_PgrSetInfo[iRow].SdRate = nTmpRate;
                }
            }

            // プリ録画時間
            kind = (int)RecProperties.PropRecKind.SchCamEvtPreTime;
            // The pre and post time templates and the two audio templates below are filled before
            // the row loop clones them. ChangeItemPage never refills those four columns in the
            // rows; it only selects a value in them.
            MainApp.PropRec.GetOption(kind, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboPreRecTime.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            // ポスト録画時間
            kind = (int)RecProperties.PropRecKind.SchCamEvtPostTime;
            MainApp.PropRec.GetOption(kind, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboPostRecTime.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }

            // ライブ音声
            kind = 440;
            // Both audio templates and both audio bulk combos are filled from kind 440 with the
            // same extra arguments 49 and 6. The row audio combos map the stored booleans to 0 or
            // 1 and select that value in this list.
            MainApp.PropRec.GetOption(kind, 49, 6, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboLiveAudio.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            // 録音
            kind = 440;
            MainApp.PropRec.GetOption(kind, 49, 6, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboRecAudio.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            // ライブ配信レート一括設定
            kind = (int)RecProperties.PropRecKind.SchCamLiveRate;
            // The bulk rate combos call GetOption with an extra argument of 1, while the row
            // combos in ChangeItemPage pass the channel's compression. A bulk value can therefore
            // be missing from a row's list, and the bulk handlers then restore that row's old
            // value.
            MainApp.PropRec.GetOption(kind, 1, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboLiveRateAll.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            // The initial selection is made before the handler is attached, so opening the form
            // does not push a bulk value into the rows.
            comboLiveRateAll.SetInternalVal(0);
            comboLiveRateAll.SelectedIndexChanged += new EventHandler(comboLiveRateAll_SelectedIndexChanged);
            // ライブ音声一括設定
            kind = 440;
            MainApp.PropRec.GetOption(kind, 49, 6, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboLiveAudioAll.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            comboLiveAudioAll.SetInternalVal(0);
            comboLiveAudioAll.SelectedIndexChanged += new EventHandler(comboLiveAudioAll_SelectedIndexChanged);
            // マニュアル録画一括設定
            kind = (int)RecProperties.PropRecKind.SchCamManualRate;
            MainApp.PropRec.GetOption(kind, 1, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboManRecAll.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            // The value 40000 is appended after the regular options as an extra bulk choice. The
            // same is done for the other rate columns, and pre-record adds 30000 as well.
            comboManRecAll.Add(40000, MainApp.PropRec.GetString(kind, 40000));
            comboManRecAll.SetInternalVal(0);
            comboManRecAll.SelectedIndexChanged += new EventHandler(comboManRecAll_SelectedIndexChanged);
            // スケジュール録画一括設定
            kind = (int)RecProperties.PropRecKind.SchCamScheduleRate;
            MainApp.PropRec.GetOption(kind, 1, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboSchRecAll.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            comboSchRecAll.Add(40000, MainApp.PropRec.GetString(kind, 40000));
            comboSchRecAll.SetInternalVal(0);
            comboSchRecAll.SelectedIndexChanged += new EventHandler(comboSchRecAll_SelectedIndexChanged);
            // プリ録画レート一括設定
            kind = (int)RecProperties.PropRecKind.SchCamEvtPreRate;
            MainApp.PropRec.GetOption(kind, 1, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboPreRecRateAll.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            // Pre-record rate is the only bulk list with two extra values. Only rows whose own
            // list contains the chosen extra value take it; the others keep their value.
            comboPreRecRateAll.Add(30000, MainApp.PropRec.GetString(kind, 30000));
            comboPreRecRateAll.Add(40000, MainApp.PropRec.GetString(kind, 40000));
            comboPreRecRateAll.SetInternalVal(0);
            comboPreRecRateAll.SelectedIndexChanged += new EventHandler(comboPreRecRateAll_SelectedIndexChanged);
            // プリ録画時間一括設定
            SetupComboItemByOpt((int)RecProperties.PropRecKind.SchCamEvtPreTime, comboPreRecTimeAll);
            // These combos are filled from the full option list, so they are selected by index
            // rather than by value.
            comboPreRecTimeAll.SelectedIndex = 0;
            // The list comes from SetupComboItemByOpt with the same kind that filled the
            // pre-record time template, and the handler is attached only after the first item is
            // selected.
            comboPreRecTimeAll.SelectedIndexChanged += new EventHandler(comboPreRecTimeAll_SelectedIndexChanged);
            // ポスト録画レート一括設定
            kind = (int)RecProperties.PropRecKind.SchCamEvtPostRate;
            MainApp.PropRec.GetOption(kind, 1, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboPostRecRateAll.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            comboPostRecRateAll.Add(40000, MainApp.PropRec.GetString(kind, 40000));
            comboPostRecRateAll.SetInternalVal(0);
            comboPostRecRateAll.SelectedIndexChanged += new EventHandler(comboPostRecRateAll_SelectedIndexChanged);

            // ポスト録画時間一括設定
            SetupComboItemByOpt((int)RecProperties.PropRecKind.SchCamEvtPostTime, comboPostRecTimeAll);
            comboPostRecTimeAll.SelectedIndex = 0;
            comboPostRecTimeAll.SelectedIndexChanged += new EventHandler(comboPostRecTimeAll_SelectedIndexChanged);
            // 録音一括設定
            kind = 440;
            MainApp.PropRec.GetOption(kind, 49, 6, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboRecAudioAll.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            comboRecAudioAll.SetInternalVal(0);
            comboRecAudioAll.SelectedIndexChanged += new EventHandler(comboRecAudioAll_SelectedIndexChanged);
            // SDメモリーバックアップ一括設定
            kind = (int)RecProperties.PropRecKind.SchCamSd;
            // The bulk SD list passes 49 and 1 as extra arguments, while the row SD combos pass
            // each channel's model and compression.
            MainApp.PropRec.GetOption(kind, 49, 1, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboSdRecAll.Add(values[i], MainApp.PropRec.GetString(kind, values[i]));
            }
            // SD bulk offers the kind 145 options plus value 1 labelled from kind 440. A row whose
            // list lacks a chosen value keeps its old one.
            comboSdRecAll.Add(1, MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SchCamSdH264, 1));
            comboSdRecAll.SetInternalVal(0);
            comboSdRecAll.SelectedIndexChanged += new EventHandler(comboSdRecAll_SelectedIndexChanged);

            // プロパティ画面をカメラ数に合わせて描画
            m_FormItemInfos = new FormItemInfoSch2[(int)NumDefines.CamRowNum];
            for (int i = 0; i < (int)NumDefines.CamRowNum; i++)
            {
                m_FormItemInfos[i] = new FormItemInfoSch2();

                // pnlItems is the row container. Each column is added to it in template order, as
                // a panel from ClonePanel holding the cloned control for that column.
                Panel pnlItems = new Panel();
                // Each cloned row is placed one template height below the last, starting at the
                // template's position. The template itself stays hidden.
                pnlItems.Location = new System.Drawing.Point(panelCtls.Location.X, panelCtls.Location.Y + i * panelCtls.Height);
                // For example, if the template is 24 pixels high, row 3 starts 72 pixels below the
                // template's top.
                pnlItems.Size = new System.Drawing.Size(panelCtls.Width, panelCtls.Height);
                pnlItems.BorderStyle = panelCtls.BorderStyle;

                Panel pnlItem = null;

                // The 16 row controls are built once and reused for every page; ChangeItemPage
                // only retags and refills them.
                m_FormItemInfos[i].LabelCh = labelChNo.Clone();
                pnlItems.Controls.Add(m_FormItemInfos[i].LabelCh);

                // The model cell keeps its panel in PanelItemModel; every other column panel can
                // be reached only through the row's control tree.
                pnlItem = ClonePanel(panelModel);
                m_FormItemInfos[i].LabelModel = labelModeltext.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].LabelModel);
                pnlItems.Controls.Add(pnlItem);
                m_FormItemInfos[i].PanelItemModel = pnlItem;

                pnlItem = ClonePanel(panelComp);
                m_FormItemInfos[i].LabelComp = labelComptext.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].LabelComp);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelLiveRate);
                m_FormItemInfos[i].ComboLiveRate = comboLiveRate.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboLiveRate);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelManRec);
                m_FormItemInfos[i].ComboManRec = comboManRec.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboManRec);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelSchRec);
                m_FormItemInfos[i].ComboSchRec = comboSchRec.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboSchRec);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelPreRecRate);
                m_FormItemInfos[i].ComboPreRecRate = comboPreRecRate.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboPreRecRate);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelPreRecTime);
                m_FormItemInfos[i].ComboPreRecTime = comboPreRecTime.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboPreRecTime);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelPostRecRate);
                m_FormItemInfos[i].ComboPostRecRate = comboPreRecTime.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboPostRecRate);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelPostRecTime);
                m_FormItemInfos[i].ComboPostRecTime = comboPostRecTime.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboPostRecTime);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelSdRec);
                m_FormItemInfos[i].ComboSdRec = comboSdRec.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboSdRec);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelLiveAudio);
                m_FormItemInfos[i].ComboLiveAudio = comboLiveAudio.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboLiveAudio);
                pnlItems.Controls.Add(pnlItem);

                pnlItem = ClonePanel(panelRecAudio);
                m_FormItemInfos[i].ComboRecAudio = comboRecAudio.Clone();
                pnlItem.Controls.Add(m_FormItemInfos[i].ComboRecAudio);
                pnlItems.Controls.Add(pnlItem);

                // Rows go into panelRegCamTbl. The template panelCtls, hidden since the
                // constructor, is used only for its position, size and border style.
                panelRegCamTbl.Controls.Add(pnlItems);
            }
            // m_curPageNo is still 0 and m_showFirstTime still true here, so this fills page 0
            // without checking or saving.
            ChangeItemPage(m_curPageNo);
        }

        /// <summary>
        /// Switches the 16 rows to page pageIndex (0 to 3). It saves the page being left, retags
        /// the rows with their new channels, updates the page links, refills each row from
        /// m_PgrSetInfo and the device model and compression, and then reapplies the enable rules.
        /// A pageIndex outside 0 to 3 would index past m_LnkLabels.
        /// </summary>
        private void ChangeItemPage(int pageIndex)
        {
            // The first call comes from Load, before any row holds values, so it skips the check
            // and save. Every later call first validates the page being left and copies it into
            // m_PgrSetInfo. If validation fails, it returns early and the page does not change.
            if (!m_showFirstTime)
            {
                // A failed check leaves m_curPageNo, the tags and the links as they were;
                // CheckProperties has already reported the error on the offending combo.
                if (CheckProperties() == false)
                {
                    return;
                }
                // Saving must come before the tags and m_curPageNo change, because SaveProperties
                // maps rows to channels through m_curPageNo, which still names the page being
                // left.
                SaveProperties();
            }

            int i;
            // For example, page 2 covers chNo 32 through 47 and shows the labels "33" to "48".
            int chNo = pageIndex * (int)NumDefines.CamRowNum;
            int chNoMax = chNo + (int)NumDefines.CamRowNum;
            int ctNo;
            for (ctNo = 0; ctNo < m_FormItemInfos.Length; ctNo++)
            {
                // Every row control gets its absolute channel in Tag. UpdateSchRecIO reads it back
                // from whichever combo raised an event to find the channel and the row.
                m_FormItemInfos[ctNo].LabelModel.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].LabelComp.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboLiveRate.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboManRec.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboSchRec.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboPreRecRate.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboPreRecTime.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboPostRecRate.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboPostRecTime.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboSdRec.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboLiveAudio.Tag = chNo + ctNo;
                m_FormItemInfos[ctNo].ComboRecAudio.Tag = chNo + ctNo;

                // 左端のカメラ番号を書き直し
                m_FormItemInfos[ctNo].LabelCh.Text = (chNo + ctNo + 1).ToString();
            }

            // All links are first made clickable again and then the current one is turned off
            // below, so exactly one link is inactive after each switch.
            for (i = 0; i < m_LnkLabels.Length; i++)
            {
                for (int j = 0; j < m_LnkLabels[i].Links.Count; j++)
                {
                    m_LnkLabels[i].Links[j].Enabled = true;
                }
                m_LnkLabels[i].TabStop = true;
                m_LnkLabels[i].LinkBehavior = LinkBehavior.SystemDefault;
            }

            // The link for the current page is disabled and shown without an underline, so only
            // the other pages can be clicked.
            for (i = 0; i < m_LnkLabels[pageIndex].Links.Count; i++) 
            {
                m_LnkLabels[pageIndex].Links[i].Enabled = false;
            }

            // The current link also drops out of the tab order, so keyboard focus skips it.
            m_LnkLabels[pageIndex].TabStop = false;
            m_LnkLabels[pageIndex].LinkBehavior = LinkBehavior.NeverUnderline;
            // This is set before refilling, so CheckProperties and SaveProperties work on the new
            // page on the next switch.
            m_curPageNo = pageIndex;


            // wordKind and wordValues are reused for every column of every row. Each column sets
            // wordKind before its GetOption call, and the fallback text for a stored value missing
            // from the list uses the same wordKind.
            int wordKind = 0;
            int[] wordValues = null;
            // chNo starts at the page's first channel from above and ctNo at row 0; both advance
            // together for 16 rows.
            for (chNo = chNo, ctNo = 0; chNo < chNoMax; chNo++, ctNo++)
            {
                int nTmpModel = 0;
                // 品番
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.CamNetModel, chNo, ref nTmpModel);
                // The model is read from the settings again on each switch instead of being taken
                // from Load. With no display text the row shows -- and the model and compression
                // entries are reset; otherwise the label follows this fresh value.
                string strTmpModel = string.Empty;
                strTmpModel = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.CamNetModel, nTmpModel);
                if (string.IsNullOrEmpty(strTmpModel))
                {
                    // 未登録
                    m_PgrSetInfo[chNo].CamModel = 0;
                    m_PgrSetInfo[chNo].CamCompress = 0;
                    // ラベルに--表示
                    m_FormItemInfos[ctNo].LabelModel.Text = "--";
                }
                else
                {
                    // A model value of 0 shows -- even when it has display text, and CamModel is
                    // not updated in that case.
                    if (nTmpModel == 0)
                    {
                        m_FormItemInfos[ctNo].LabelModel.Text = "--";
                    }
                    else
                    {
                        m_PgrSetInfo[chNo].CamModel = nTmpModel;
                        m_FormItemInfos[ctNo].LabelModel.Text = strTmpModel;
                    }
                }
                // 圧縮方式
                int nTmpComp = 0;
                // Compression is read again and stored in CamCompress, which picks the option
                // lists below and decides the SD kind and the enable rules.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.CamNetCompress, chNo, ref nTmpComp);
                string strTmpComp = string.Empty;
                strTmpComp = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.CamNetCompress, nTmpComp);
                m_FormItemInfos[ctNo].LabelComp.Text = strTmpComp;
                m_PgrSetInfo[chNo].CamCompress = nTmpComp;

                // recRates is built from the stored values, not from the combos, and is taken
                // before any enable rule runs for this row.
                SchRecIO recRates = new SchRecIO();
                recRates.LiveRate = m_PgrSetInfo[chNo].LiveRate;
                recRates.LiveAudio = m_PgrSetInfo[chNo].LiveAudio;
                recRates.ManualRate = m_PgrSetInfo[chNo].ManualRate;
                recRates.ScheduleRate = m_PgrSetInfo[chNo].ScheduleRate;
                recRates.EventPreRate = m_PgrSetInfo[chNo].EvtPreRate;
                recRates.EventPostRate = m_PgrSetInfo[chNo].EvtPostRate;
                recRates.Audio = m_PgrSetInfo[chNo].AudioRec;
                recRates.SDMemRate = m_PgrSetInfo[chNo].SdRate;
                recRates.SDMemRateH264 = m_PgrSetInfo[chNo].SdRate;

                // ライブ配信レート
                m_FormItemInfos[ctNo].ComboLiveRate.Clear();
                // The handler is detached while the list is cleared, refilled and selected, so the
                // enable rules do not run on partly built rows. It is reattached once the value is
                // set.
                m_FormItemInfos[ctNo].ComboLiveRate.SelectedIndexChanged -= new EventHandler(comboLiveRate_SelectedIndexChanged);
                wordKind = 132;
                MainApp.PropRec.GetOption(wordKind, m_PgrSetInfo[chNo].CamCompress, ref wordValues);
                for (int valueIndex = 0; valueIndex < wordValues.Length; valueIndex++)
                {
                    m_FormItemInfos[ctNo].ComboLiveRate.Add(wordValues[valueIndex], MainApp.PropRec.GetString(wordKind, wordValues[valueIndex]));
                }
                // The options depend on the camera's compression. A stored rate that is not in
                // that list is appended with its own text, so the current setting stays visible
                // and is saved back unchanged instead of being lost.
                if (!m_FormItemInfos[ctNo].ComboLiveRate.SetInternalVal(m_PgrSetInfo[chNo].LiveRate))
                {
                    m_FormItemInfos[ctNo].ComboLiveRate.Add(m_PgrSetInfo[chNo].LiveRate, 
                        MainApp.PropRec.GetString(wordKind, m_PgrSetInfo[chNo].LiveRate));
                    m_FormItemInfos[ctNo].ComboLiveRate.SetInternalVal(m_PgrSetInfo[chNo].LiveRate);
                }
                m_FormItemInfos[ctNo].ComboLiveRate.SelectedIndexChanged += new EventHandler(comboLiveRate_SelectedIndexChanged);
                // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    m_FormItemInfos[ctNo].ComboLiveRate.Enabled = false;
                }
                else
                {
                    // Rows are reused across pages, so a combo disabled for a channel on another
                    // page has to be enabled again here explicitly.
                    m_FormItemInfos[ctNo].ComboLiveRate.Enabled = true;   
                }

                // マニュアル録画レート
                m_FormItemInfos[ctNo].ComboManRec.Clear();
                m_FormItemInfos[ctNo].ComboManRec.SelectedIndexChanged -= new EventHandler(comboManRec_SelectedIndexChanged);
                wordKind = 135;
                MainApp.PropRec.GetOption(wordKind, m_PgrSetInfo[chNo].CamCompress, ref wordValues);
                for (int valueIndex = 0; valueIndex < wordValues.Length; valueIndex++)
                {
                    m_FormItemInfos[ctNo].ComboManRec.Add(wordValues[valueIndex], MainApp.PropRec.GetString(wordKind, wordValues[valueIndex]));
                }
                if (!m_FormItemInfos[ctNo].ComboManRec.SetInternalVal(m_PgrSetInfo[chNo].ManualRate))
                {
                    m_FormItemInfos[ctNo].ComboManRec.Add(m_PgrSetInfo[chNo].ManualRate, 
                        MainApp.PropRec.GetString(wordKind, m_PgrSetInfo[chNo].ManualRate));
                    m_FormItemInfos[ctNo].ComboManRec.SetInternalVal(m_PgrSetInfo[chNo].ManualRate);
                }
                m_FormItemInfos[ctNo].ComboManRec.SelectedIndexChanged += new EventHandler(comboManRec_SelectedIndexChanged);
                // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    m_FormItemInfos[ctNo].ComboManRec.Enabled = false;
                }
                else
                {
                    m_FormItemInfos[ctNo].ComboManRec.Enabled = true;
                }

                // スケジュール録画レート
                m_FormItemInfos[ctNo].ComboSchRec.Clear();
                m_FormItemInfos[ctNo].ComboSchRec.SelectedIndexChanged -= new EventHandler(comboSchRec_SelectedIndexChanged);
                wordKind = 137;
                MainApp.PropRec.GetOption(wordKind, m_PgrSetInfo[chNo].CamCompress, ref wordValues);
                for (int valueIndex = 0; valueIndex < wordValues.Length; valueIndex++)
                {
                    m_FormItemInfos[ctNo].ComboSchRec.Add(wordValues[valueIndex], MainApp.PropRec.GetString(wordKind, wordValues[valueIndex]));
                }
                if (!m_FormItemInfos[ctNo].ComboSchRec.SetInternalVal(m_PgrSetInfo[chNo].ScheduleRate))
                {
                    m_FormItemInfos[ctNo].ComboSchRec.Add(m_PgrSetInfo[chNo].ScheduleRate, 
                        MainApp.PropRec.GetString(wordKind, m_PgrSetInfo[chNo].ScheduleRate));
                    m_FormItemInfos[ctNo].ComboSchRec.SetInternalVal(m_PgrSetInfo[chNo].ScheduleRate);
                }
                m_FormItemInfos[ctNo].ComboSchRec.SelectedIndexChanged += new EventHandler(comboSchRec_SelectedIndexChanged);
                // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    m_FormItemInfos[ctNo].ComboSchRec.Enabled = false;
                }
                else
                {
                    m_FormItemInfos[ctNo].ComboSchRec.Enabled = true;
                }

                // プリ録画レート
                m_FormItemInfos[ctNo].ComboPreRecRate.Clear();
                m_FormItemInfos[ctNo].ComboPreRecRate.SelectedIndexChanged -= new EventHandler(comboPreRecRate_SelectedIndexChanged);
                wordKind = 138;
                MainApp.PropRec.GetOption(wordKind, m_PgrSetInfo[chNo].CamCompress, ref wordValues);
                for (int valueIndex = 0; valueIndex < wordValues.Length; valueIndex++)
                {
                    m_FormItemInfos[ctNo].ComboPreRecRate.Add(wordValues[valueIndex], MainApp.PropRec.GetString(wordKind, wordValues[valueIndex]));
                }
                if (!m_FormItemInfos[ctNo].ComboPreRecRate.SetInternalVal(m_PgrSetInfo[chNo].EvtPreRate))
                {
                    m_FormItemInfos[ctNo].ComboPreRecRate.Add(m_PgrSetInfo[chNo].EvtPreRate, 
                        MainApp.PropRec.GetString(wordKind, m_PgrSetInfo[chNo].EvtPreRate));
                    m_FormItemInfos[ctNo].ComboPreRecRate.SetInternalVal(m_PgrSetInfo[chNo].EvtPreRate);
                }
                m_FormItemInfos[ctNo].ComboPreRecRate.SelectedIndexChanged += new EventHandler(comboPreRecRate_SelectedIndexChanged);
                // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    m_FormItemInfos[ctNo].ComboPreRecRate.Enabled = false;
                }
                else
                {
                    m_FormItemInfos[ctNo].ComboPreRecRate.Enabled = true;
                }

                // ポスト録画レート
                m_FormItemInfos[ctNo].ComboPostRecRate.Clear();
                m_FormItemInfos[ctNo].ComboPostRecRate.SelectedIndexChanged -= new EventHandler(comboPostRecRate_SelectedIndexChanged);
                wordKind = 141;
                MainApp.PropRec.GetOption(wordKind, m_PgrSetInfo[chNo].CamCompress, ref wordValues);
                for (int valueIndex = 0; valueIndex < wordValues.Length; valueIndex++)
                {
                    m_FormItemInfos[ctNo].ComboPostRecRate.Add(wordValues[valueIndex], MainApp.PropRec.GetString(wordKind, wordValues[valueIndex]));
                }
                if (!m_FormItemInfos[ctNo].ComboPostRecRate.SetInternalVal(m_PgrSetInfo[chNo].EvtPostRate))
                {
                    m_FormItemInfos[ctNo].ComboPostRecRate.Add(m_PgrSetInfo[chNo].EvtPostRate, 
                        MainApp.PropRec.GetString(wordKind, m_PgrSetInfo[chNo].EvtPostRate));
                    m_FormItemInfos[ctNo].ComboPostRecRate.SetInternalVal(m_PgrSetInfo[chNo].EvtPostRate);
                }
                m_FormItemInfos[ctNo].ComboPostRecRate.SelectedIndexChanged += new EventHandler(comboPostRecRate_SelectedIndexChanged);
                   // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    m_FormItemInfos[ctNo].ComboPostRecRate.Enabled = false;
                }
                else
                {
                    m_FormItemInfos[ctNo].ComboPostRecRate.Enabled = true;
                }

                // SDバックアップ
                m_FormItemInfos[ctNo].ComboSdRec.Clear();
                m_FormItemInfos[ctNo].ComboSdRec.SelectedIndexChanged -= new EventHandler(comboSdRec_SelectedIndexChanged);
                // The SD list comes from kind 440 for compression 6 or 7 on ND400 with IdxModelVer
                // 12 or higher, and from kind 145 otherwise, the same split Load used for SdRate.
                // Unlike the rate columns, GetOption here also gets the model.
                if (12 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
                {
                    if (m_PgrSetInfo[chNo].CamCompress == 6 || m_PgrSetInfo[chNo].CamCompress == 7)
                    {
                        wordKind = 440;
                    }
                    else
                    {
                        wordKind = 145;
                    }
                }
                else
                {
                    wordKind = 145;
                }
                // Example: an ND400 device at IdxModelVer 12 with compression 7 lists kind 440
                // options for this camera's model and compression; the same camera with
                // compression 2 lists kind 145 options.
                MainApp.PropRec.GetOption(wordKind, m_PgrSetInfo[chNo].CamModel, m_PgrSetInfo[chNo].CamCompress, ref wordValues);
                for (int valueIndex = 0; valueIndex < wordValues.Length; valueIndex++)
                {
                    m_FormItemInfos[ctNo].ComboSdRec.Add(wordValues[valueIndex], MainApp.PropRec.GetString(wordKind, wordValues[valueIndex]));
                }
                if (!m_FormItemInfos[ctNo].ComboSdRec.SetInternalVal(m_PgrSetInfo[chNo].SdRate))
                {
                    string strAddSDMode = string.Empty;
                    // An SD value that is not in the option list is appended with text from kind
                    // 440 or 145, depending on which kind it was loaded from.
                    if (m_PgrSetInfo[chNo].CamCompressUnknownModel == 6)
                    {
                        strAddSDMode = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SchCamSdH264, m_PgrSetInfo[chNo].SdRate);
                    }
                    else
                    {
                        strAddSDMode = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SchCamSd, m_PgrSetInfo[chNo].SdRate);
                    }
                    m_FormItemInfos[ctNo].ComboSdRec.Add(m_PgrSetInfo[chNo].SdRate, strAddSDMode);
                    m_FormItemInfos[ctNo].ComboSdRec.SetInternalVal(m_PgrSetInfo[chNo].SdRate);
                }
                m_FormItemInfos[ctNo].ComboSdRec.SelectedIndexChanged += new EventHandler(comboSdRec_SelectedIndexChanged);
                // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    m_FormItemInfos[ctNo].ComboSdRec.Enabled = false;
                }
                else
                {
                    m_FormItemInfos[ctNo].ComboSdRec.Enabled = true;
                }

                // プリ録画時間
                m_FormItemInfos[ctNo].ComboPreRecTime.SetInternalVal(m_PgrSetInfo[chNo].EvtPreTime);
                // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    // Pre and post time, like the two audio columns, are only selected here and
                    // never cleared or refilled, so these row lists keep what they held after
                    // Load. No change handler is attached to the time combos, so picking a time
                    // runs no enable rule.
                    m_FormItemInfos[ctNo].ComboPreRecTime.Enabled = false;
                }
                else
                {
                    m_FormItemInfos[ctNo].ComboPreRecTime.Enabled = true;
                }
                // ポスト録画時間
                m_FormItemInfos[ctNo].ComboPostRecTime.SetInternalVal(m_PgrSetInfo[chNo].EvtPostTime);
                // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    m_FormItemInfos[ctNo].ComboPostRecTime.Enabled = false;
                }
                else
                {
                    m_FormItemInfos[ctNo].ComboPostRecTime.Enabled = true;
                }
                // ライブ音声
                m_FormItemInfos[ctNo].ComboLiveAudio.SelectedIndexChanged -= new EventHandler(comboLiveAudio_SelectedIndexChanged);
                // The boolean is stored as 0 or 1, the values looked up in this combo's list.
                m_FormItemInfos[ctNo].ComboLiveAudio.SetInternalVal(Convert.ToInt32(m_PgrSetInfo[chNo].LiveAudio));
                // The enable rules for this row run once, further down, after every column has its
                // value.
                m_FormItemInfos[ctNo].ComboLiveAudio.SelectedIndexChanged += new EventHandler(comboLiveAudio_SelectedIndexChanged);
                // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    m_FormItemInfos[ctNo].ComboLiveAudio.Enabled = false;
                }
                else
                {
                    m_FormItemInfos[ctNo].ComboLiveAudio.Enabled = true;
                }
                // 録音
                m_FormItemInfos[ctNo].ComboRecAudio.SelectedIndexChanged -= new EventHandler(comboRecAudio_SelectedIndexChanged);
                // As with live audio, the handler is detached around the selection and the stored
                // boolean becomes 0 or 1.
                m_FormItemInfos[ctNo].ComboRecAudio.SetInternalVal(Convert.ToInt32(m_PgrSetInfo[chNo].AudioRec));
                m_FormItemInfos[ctNo].ComboRecAudio.SelectedIndexChanged += new EventHandler(comboRecAudio_SelectedIndexChanged);
                // カメラ未登録の場合is非活性
                if (m_PgrSetInfo[chNo].CamModel == 0 || m_PgrSetInfo[chNo].CamModel == 999999)
                {
                    m_FormItemInfos[ctNo].ComboRecAudio.Enabled = false;
                }
                else
                {
                    m_FormItemInfos[ctNo].ComboRecAudio.Enabled = true;
                }

                // Cameras with CamModel 999999 skip the audio and SD enable rules. CheckProperties
                // and SaveRecordingRate skip them as well, so their values are neither validated
                // nor written.
                if (m_PgrSetInfo[chNo].CamModel != 999999)
                {
                    // 登録済みカメラ音声可否
                    CtrlEnableLiveAudio(chNo, ctNo, m_PgrSetInfo[chNo].CamModel, m_PgrSetInfo[chNo].CamCompress, recRates);
                    // Live audio runs first, then recording audio, then SD. Each gets the same
                    // recRates snapshot, so a value one rule forces to 0 is not seen by the next
                    // rule in this pass.
                    CtrlEnableAudio(chNo, ctNo, m_PgrSetInfo[chNo].CamModel, m_PgrSetInfo[chNo].CamCompress, recRates);
                    CtrlEnableSdBackup(chNo, ctNo, m_PgrSetInfo[chNo].CamModel, m_PgrSetInfo[chNo].CamCompress, recRates);
                }

                // 映像出力設定のカメラでの聴録機能なしならプロパティ非活性
                if (nTmpModel == 109)
                {
                    // This block comes after the enable rules above, which may have enabled audio
                    // or SD again, so for model 109 every combo in the row ends up disabled. It
                    // tests nTmpModel, the value just read, not CamModel.
                    m_FormItemInfos[ctNo].ComboLiveRate.Enabled = false;
                    m_FormItemInfos[ctNo].ComboLiveAudio.Enabled = false;
                    m_FormItemInfos[ctNo].ComboManRec.Enabled = false;
                    m_FormItemInfos[ctNo].ComboSchRec.Enabled = false;
                    m_FormItemInfos[ctNo].ComboPreRecRate.Enabled = false;
                    m_FormItemInfos[ctNo].ComboPreRecTime.Enabled = false;
                    m_FormItemInfos[ctNo].ComboPostRecRate.Enabled = false;
                    m_FormItemInfos[ctNo].ComboPostRecTime.Enabled = false;
                    m_FormItemInfos[ctNo].ComboRecAudio.Enabled = false;
                    m_FormItemInfos[ctNo].ComboSdRec.Enabled = false;
                }
            }

            // Set only after the first full fill, so every later call checks and saves the page it
            // leaves.
            m_showFirstTime = false;
        }

        /// <summary>
        /// Validates only the 16 channels on the current page. The other pages are checked when the
        /// user leaves them.
        /// </summary>
        protected bool CheckProperties()
        {
            // chNoLast is exclusive: page 1 checks channels 16 to 31.
            int chNoFirst = m_curPageNo * (int)NumDefines.CamRowNum;
            int chNoLast = chNoFirst + (int)NumDefines.CamRowNum;
            int respn;
            for (int ch = chNoFirst, ctNo = 0; ch < chNoLast; ch++, ctNo++)
            {
                // ビューに表示されているch
                int viewCh = ctNo + chNoFirst;
                // Rows with CamModel 999999 are skipped entirely, so whatever they show is never
                // passed to CheckValue.
                if (m_PgrSetInfo[ch].CamModel != 999999)
                {
                    // SchRecIO生成
                    SchRecIO recRates =
                        new SchRecIO();
                    // recRates is filled from the row combos, so the audio and SD checks judge
                    // what the user sees now, not the loaded values.
                    recRates.LiveRate = m_FormItemInfos[ctNo].ComboLiveRate.GetInternalVal();
                    recRates.LiveAudio = Convert.ToBoolean(m_FormItemInfos[ctNo].ComboLiveAudio.GetInternalVal());
                    recRates.ManualRate = m_FormItemInfos[ctNo].ComboManRec.GetInternalVal();
                    recRates.ScheduleRate = m_FormItemInfos[ctNo].ComboSchRec.GetInternalVal();
                    recRates.EventPreRate = m_FormItemInfos[ctNo].ComboPreRecRate.GetInternalVal();
                    recRates.EventPostRate = m_FormItemInfos[ctNo].ComboPostRecRate.GetInternalVal();
                    recRates.Audio = Convert.ToBoolean(m_FormItemInfos[ctNo].ComboRecAudio.GetInternalVal());
                    recRates.SDMemRate = m_FormItemInfos[ctNo].ComboSdRec.GetInternalVal();
                    recRates.SDMemRateH264 = m_FormItemInfos[ctNo].ComboSdRec.GetInternalVal();

                    // viewCh always equals ch here, since both start at chNoFirst and step
                    // together.
                    int tmpComp = 0;
                    // Compression is read from the device settings for validation, not from
                    // m_PgrSetInfo.
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.CamNetCompress, viewCh, ref tmpComp);
                    
                    // ライブ配信のチェック
                    respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamLiveRate, tmpComp, m_FormItemInfos[ctNo].ComboLiveRate.GetInternalVal());
                    // The first nonzero result reports an error on the matching combo and stops.
                    // Later rows and columns are not checked.
                    if (respn != 0)
                    {
                        // CommonControl.Error receives the form, the failing combo and the code.
                        // Returning false stops the page switch or the save that called this.
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboLiveRate, respn);
                        return (false);
                    }
                    // ライブ音声のチェック
                    respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamLiveAudio, viewCh, recRates);
                    // Live audio, recording audio and SD are checked with the channel and the
                    // whole recRates, while the rate checks pass compression and value and the
                    // time checks pass only the value.
                    if (respn != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboLiveAudio, respn);
                        return (false);
                    }
                    // マニュアル録画のチェック
                    respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamManualRate, tmpComp, m_FormItemInfos[ctNo].ComboManRec.GetInternalVal());
                    if (respn != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboManRec, respn);
                        return (false);
                    }
                    // スケジュール録画のチェック
                    respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamScheduleRate, tmpComp, m_FormItemInfos[ctNo].ComboSchRec.GetInternalVal());
                    if (respn != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboSchRec, respn);
                        return (false);
                    }
                    // プリ録画レートのチェック
                    respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamEvtPreRate, tmpComp, m_FormItemInfos[ctNo].ComboPreRecRate.GetInternalVal());
                    if (respn != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboPreRecRate, respn);
                        return (false);
                    }
                    // プリ録画時間のチェック
                    respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamEvtPreTime, m_FormItemInfos[ctNo].ComboPreRecTime.GetInternalVal());
                    // Time checks take only the chosen value, without compression or channel.
                    if (respn != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboPreRecTime, respn);
                        return (false);
                    }
                    // ポスト録画レートのチェック
                    respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamEvtPostRate, tmpComp, m_FormItemInfos[ctNo].ComboPostRecRate.GetInternalVal());
                    if (respn != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboPostRecRate, respn);
                        return (false);
                    }
                    // ポスト録画時間のチェック
                    respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamEvtPostTime, m_FormItemInfos[ctNo].ComboPostRecTime.GetInternalVal());
                    if (respn != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboPostRecTime, respn);
                        return (false);
                    }
                    // 録音のチェック
                    respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamAudio, viewCh, recRates);
                    if (respn != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboRecAudio, respn);
                        return (false);
                    }
                    // SDバックアップのチェック
                    if (12 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
                    {
                        // The SD kind is chosen by the compression just read from the settings,
                        // the same split Load and SaveRecordingRate use.
                        if (tmpComp == 6 || tmpComp == 7)
                        {
                            respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamSdH264, viewCh, recRates);
                        }
                        else
                        {
                            respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamSd, viewCh, recRates);
                        }
                    }
                    else
                    {
                        respn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchCamSd, viewCh, recRates);
                    }
                    if (respn != 0)
                    {
                        CommonControl.Error(this, m_FormItemInfos[ctNo].ComboSdRec, respn);
                        return (false);
                    }
                }
            }
            // Reached only when every checked column of every row without model 999999 returned 0.
            return (true);
        }

        private void ClickedLinkLabel(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;

            // The current page's link has its links disabled, so a click here comes from another
            // page's link. ChangeItemPage can still refuse the switch when the page being left
            // fails its check.
            ChangeItemPage((int)link.Tag);
        }

        /// <summary>
        /// Only the visible page needs checking here, because leaving any other page already
        /// checked and saved it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // On failure DialogResult stays unset, so the dialog stays open with the error shown.
            if (CheckProperties() == false)
            {
                return;
            }

            // 値取得
            SaveProperties();

            // Setting DialogResult closes the dialog. The settings are written only when the
            // caller invokes SaveRecordingRate.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Copies only the current page's combos into m_PgrSetInfo. Channels on other pages keep
        /// their last saved values.
        /// </summary>
        protected void SaveProperties()
        {
            // chNoFirst comes from m_curPageNo, so this must run before ChangeItemPage moves that
            // field to the new page.
            int chNoFirst = m_curPageNo * (int)NumDefines.CamRowNum;
            int chNoLast = chNoFirst + (int)NumDefines.CamRowNum;
            // Every row is copied, including rows with CamModel 999999 or disabled combos;
            // SaveRecordingRate later skips the 999999 channels when writing.
            for (int ch = chNoFirst, ctNo = 0; ch < chNoLast; ch++, ctNo++)
            {
                int nTmpComp = 0;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.CamNetCompress, (ctNo + chNoFirst), ref nTmpComp);

                m_PgrSetInfo[ch].EvtPostRate = m_FormItemInfos[ctNo].ComboPostRecRate.GetInternalVal();
                m_PgrSetInfo[ch].EvtPreRate = m_FormItemInfos[ctNo].ComboPreRecRate.GetInternalVal();
                m_PgrSetInfo[ch].LiveRate = m_FormItemInfos[ctNo].ComboLiveRate.GetInternalVal();
                m_PgrSetInfo[ch].ManualRate = m_FormItemInfos[ctNo].ComboManRec.GetInternalVal();
                m_PgrSetInfo[ch].ScheduleRate = m_FormItemInfos[ctNo].ComboSchRec.GetInternalVal();
                if (nTmpComp == 6 || nTmpComp == 7)
                {
                    m_PgrSetInfo[ch].SdRate = m_FormItemInfos[ctNo].ComboSdRec.GetInternalVal();
                }
                else
                {
                    m_PgrSetInfo[ch].SdRate = m_FormItemInfos[ctNo].ComboSdRec.GetInternalVal();
                }
                // The audio combos hold 0 or 1, and Convert.ToBoolean turns any nonzero value into
                // true.
                m_PgrSetInfo[ch].AudioRec = Convert.ToBoolean(m_FormItemInfos[ctNo].ComboRecAudio.GetInternalVal());
                m_PgrSetInfo[ch].LiveAudio = Convert.ToBoolean(m_FormItemInfos[ctNo].ComboLiveAudio.GetInternalVal());
                m_PgrSetInfo[ch].EvtPreTime = m_FormItemInfos[ctNo].ComboPreRecTime.GetInternalVal();
                m_PgrSetInfo[ch].EvtPostTime = m_FormItemInfos[ctNo].ComboPostRecTime.GetInternalVal();
            }
        }

        /// <summary>
        /// ch is the absolute channel into m_PgrSetInfo and nCtrlCh the row 0 to 15 on the current
        /// page; callers pass a matching pair from ChangeItemPage or UpdateSchRecIO.
        /// </summary>
        private void CtrlEnableAudio(int ch, 
            int nCtrlCh, int nModel, int nComp, SchRecIO recRates)
        {
                // Recording audio is forced off and locked for compression 10, 11 or 12, when the
                // settings reject audio for this model and these rates, or for compression 6 or 7
                // while SD backup is on. The stored AudioRec is cleared too, so a later save
                // writes false.
                if (nComp == 10 ||
                    nComp == 11 ||
                    nComp == 12 ||
                    (0 != MainApp.PropRec.IsSettableProgramAudio(nModel, recRates)) ||
                    (nComp == 6 && recRates.SDMemRateH264 != 0) ||
                    (nComp == 7 && recRates.SDMemRateH264 != 0))
                {
                    // Value 0 is selected before the combo is locked, so the row shows the value
                    // for false even if the user had chosen true.
                    m_FormItemInfos[nCtrlCh].ComboRecAudio.SetInternalVal(0);
                    m_FormItemInfos[nCtrlCh].ComboRecAudio.Enabled = false;
                    m_PgrSetInfo[ch].AudioRec = false;
                }
                else
                {
                    // When audio is allowed only Enabled changes; the user's selection is kept.
                    m_FormItemInfos[nCtrlCh].ComboRecAudio.Enabled = true;
                }
        }

        /// <summary>
        /// Takes the same channel and row pair as CtrlEnableAudio. IsSettableLiveAudio gets only
        /// the model, the live rate and one SD value, while the recording audio rule gets the whole
        /// recRates.
        /// </summary>
        private void CtrlEnableLiveAudio(int ch,
            int nCtrlCh, int nModel, int nComp, SchRecIO recRates)
        {
            // With compression 6 or 7 on ND400 version 12 or later, the H.264 SD value is used.
            // Both fields come from the same combo, so the result is the same value either way.
            int nSDMemRate = recRates.SDMemRate;
            if (12 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                if (nComp == 6 || nComp == 7)
                {
                    nSDMemRate = recRates.SDMemRateH264;
                }
                else
                {
                    nSDMemRate = recRates.SDMemRate;
                }
            }
            // Live audio is forced off and locked for compression 10 to 12, or when the live rate
            // and SD value do not allow it. The stored LiveAudio is cleared as well.
            if (nComp == 10 || 
                nComp == 11 ||
                nComp == 12 ||
                (0 != MainApp.PropRec.IsSettableLiveAudio(nModel, recRates.LiveRate, nSDMemRate)))
            {
                m_FormItemInfos[nCtrlCh].ComboLiveAudio.SetInternalVal(0);
                m_FormItemInfos[nCtrlCh].ComboLiveAudio.Enabled = false;
                m_PgrSetInfo[ch].LiveAudio = false;
            }
            else
            {
                // When allowed, the current selection is kept and only the lock is lifted.
                m_FormItemInfos[nCtrlCh].ComboLiveAudio.Enabled = true;
            }
        }

        /// <summary>
        /// Unlike the two audio rules, no compression value locks SD by itself; compression is
        /// passed to IsSettableProgramSd with both audio flags. Example: a live rate of 0 locks SD
        /// at 0 whatever IsSettableProgramSd returns.
        /// </summary>
        private void CtrlEnableSdBackup(int ch,
            int nCtrlCh, int nModel, int nComp, SchRecIO recRates)
        {
            // SD backup is forced to 0 and locked when the settings reject it for this audio
            // combination, or when the live rate is 0. The stored SdRate is cleared too.
            if ((0 != MainApp.PropRec.IsSettableProgramSd(nModel, nComp, recRates.LiveAudio, recRates.Audio))
                || recRates.LiveRate == 0)
            {
                m_FormItemInfos[nCtrlCh].ComboSdRec.SetInternalVal(0);
                m_FormItemInfos[nCtrlCh].ComboSdRec.Enabled = false;
                // SdRate is cleared in m_PgrSetInfo as well, so the entry matches the locked combo
                // even before SaveProperties runs.
                m_PgrSetInfo[ch].SdRate = 0;
            }
            else
            {
                // When allowed, the user's SD selection is kept and only the lock is lifted.
                m_FormItemInfos[nCtrlCh].ComboSdRec.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the row's current combo values into recRates, so the enable rules see the
        /// user's edits rather than the loaded values.
        /// </summary>
        private void UpdateSchRecIO(
            ComboBoxExt cbRate, 
            ref int ch, 
            ref int nCtrlCh, 
            ref int nModel, 
            ref int nComp, 
            ref SchRecIO recRates)
        {
            // Tag holds the absolute channel (page * 16 + row) set by ChangeItemPage. If Tag is
            // null, ch keeps the caller's value, which is 0 in every handler.
            if (cbRate.Tag != null)
            {
                ch = (int)cbRate.Tag;
            }
            // Converts the absolute channel stored in Tag into a row index on the current page (ch
            // mod 16). For example, ch 37 gives 37 - (37 / 16) * 16 = 37 - 32 = 5, the sixth row.
            if (ch >= (int)NumDefines.CamRowNum)
            {
                nCtrlCh = ch - ((ch / (int)NumDefines.CamRowNum) * (int)NumDefines.CamRowNum);
            }
            else
            {
                nCtrlCh = ch;
            }
            // Model and compression come from m_PgrSetInfo as ChangeItemPage last refreshed them
            // for this page, not from the row's labels.
            nModel = m_PgrSetInfo[ch].CamModel;
            nComp = m_PgrSetInfo[ch].CamCompress;
            recRates.LiveRate = m_FormItemInfos[nCtrlCh].ComboLiveRate.GetInternalVal();
            recRates.LiveAudio = Convert.ToBoolean(m_FormItemInfos[nCtrlCh].ComboLiveAudio.GetInternalVal());
            recRates.ManualRate = m_FormItemInfos[nCtrlCh].ComboManRec.GetInternalVal();
            recRates.ScheduleRate = m_FormItemInfos[nCtrlCh].ComboSchRec.GetInternalVal();
            recRates.EventPreRate = m_FormItemInfos[nCtrlCh].ComboPreRecRate.GetInternalVal();
            recRates.EventPostRate = m_FormItemInfos[nCtrlCh].ComboPostRecRate.GetInternalVal();
            recRates.Audio = Convert.ToBoolean(m_FormItemInfos[nCtrlCh].ComboRecAudio.GetInternalVal());
            recRates.SDMemRate = m_FormItemInfos[nCtrlCh].ComboSdRec.GetInternalVal();
            recRates.SDMemRateH264 = m_FormItemInfos[nCtrlCh].ComboSdRec.GetInternalVal();
        }

        #region "コンボボックス値変更コールバック"
        /// <summary>
        /// A live rate change can lock or unlock live audio and SD backup on the same row.
        /// </summary>
        private void comboLiveRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cbRate = (ComboBoxExt)sender;
            int ch = 0;
            int nCtrlCh = 0;
            int nModel = 0;
            int nComp = 0;
            SchRecIO recRates = new SchRecIO();
            // Each row handler starts the same way: ch and the other values begin at 0 and
            // UpdateSchRecIO fills them from the sender's Tag and the row's current combos.
            UpdateSchRecIO(cbRate, ref ch, ref nCtrlCh, ref nModel, ref nComp, ref recRates);

            // ライブ配信可否
            CtrlEnableLiveAudio(ch, nCtrlCh, nModel, nComp, recRates);
            // Both rules get the recRates built before either runs, so SD is judged with the live
            // audio value shown before CtrlEnableLiveAudio changes it.
            CtrlEnableSdBackup(ch, nCtrlCh, nModel, nComp, recRates);
        }

        private void comboLiveAudio_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cbRate = (ComboBoxExt)sender;
            int ch = 0;
            int nCtrlCh = 0;
            int nModel = 0;
            int nComp = 0;
            SchRecIO recRates = new SchRecIO();
            // Changing live audio reruns only the SD rule; recording audio is not reconsidered.
            UpdateSchRecIO(cbRate, ref ch, ref nCtrlCh, ref nModel, ref nComp, ref recRates);

            // SDメモリバックアップ可否
            CtrlEnableSdBackup(ch, nCtrlCh, nModel, nComp, recRates);
        }

        private void comboRecAudio_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cbRate = (ComboBoxExt)sender;
            int ch = 0;
            int nCtrlCh = 0;
            int nModel = 0;
            int nComp = 0;
            SchRecIO recRates = new SchRecIO();
            // A recording audio change likewise reruns only the SD rule.
            UpdateSchRecIO(cbRate, ref ch, ref nCtrlCh, ref nModel, ref nComp, ref recRates);

            // SDメモリバックアップ可否
            CtrlEnableSdBackup(ch, nCtrlCh, nModel, nComp, recRates);
        }

        /// <summary>
        /// A SD backup change can lock or unlock live audio and recording audio.
        /// </summary>
        private void comboSdRec_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cbRate = (ComboBoxExt)sender;
            int ch = 0;
            int nCtrlCh = 0;
            int nModel = 0;
            int nComp = 0;
            SchRecIO recRates = new SchRecIO();
            UpdateSchRecIO(cbRate, ref ch, ref nCtrlCh, ref nModel, ref nComp, ref recRates);

            // 録画音声録音録画可否更新
            CtrlEnableLiveAudio(ch, nCtrlCh, nModel, nComp, recRates);
            // The SD rule itself is not rerun here, only the two audio rules.
            CtrlEnableAudio(ch, nCtrlCh, nModel, nComp, recRates);
        }

        /// <summary>
        /// Recording rate changes affect only whether recording audio is allowed.
        /// </summary>
        private void comboManRec_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cbRate = (ComboBoxExt)sender;
            int ch = 0;
            int nCtrlCh = 0;
            int nModel = 0;
            int nComp = 0;
            SchRecIO recRates = new SchRecIO();
            // Manual rate feeds IsSettableProgramAudio through recRates, so only the recording
            // audio rule is rerun.
            UpdateSchRecIO(cbRate, ref ch, ref nCtrlCh, ref nModel, ref nComp, ref recRates);

            // 録音録画可否更新
            CtrlEnableAudio(ch, nCtrlCh, nModel, nComp, recRates);
        }

        private void comboSchRec_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cbRate = (ComboBoxExt)sender;
            int ch = 0;
            int nCtrlCh = 0;
            int nModel = 0;
            int nComp = 0;
            SchRecIO recRates = new SchRecIO();
            // Schedule rate follows the same single rule as manual rate.
            UpdateSchRecIO(cbRate, ref ch, ref nCtrlCh, ref nModel, ref nComp, ref recRates);

            // 録音録画可否更新
            CtrlEnableAudio(ch, nCtrlCh, nModel, nComp, recRates);
        }


        private void comboPreRecRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cbRate = (ComboBoxExt)sender;
            int ch = 0;
            int nCtrlCh = 0;
            int nModel = 0;
            int nComp = 0;
            SchRecIO recRates = new SchRecIO();
            // Pre-record rate also reruns only the recording audio rule; live audio and SD are not
            // reconsidered.
            UpdateSchRecIO(cbRate, ref ch, ref nCtrlCh, ref nModel, ref nComp, ref recRates);

            // 録音録画可否更新
            CtrlEnableAudio(ch, nCtrlCh, nModel, nComp, recRates);
        }

        private void comboPostRecRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cbRate = (ComboBoxExt)sender;
            int ch = 0;
            int nCtrlCh = 0;
            int nModel = 0;
            int nComp = 0;
            SchRecIO recRates = new SchRecIO();
            // Post-record rate ends the set of rate handlers and, like the others, reruns only the
            // recording audio rule.
            UpdateSchRecIO(cbRate, ref ch, ref nCtrlCh, ref nModel, ref nComp, ref recRates);

            // 録音録画可否更新
            CtrlEnableAudio(ch, nCtrlCh, nModel, nComp, recRates);
        }
        #endregion

        #region "一括置換操作の変更コールバック"
        // ライブ配信
        private void comboLiveRateAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            // kind here holds the selected bulk value, not a property kind.
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                // oldVal is read before the attempt so a failed SetInternalVal can be undone.
                int oldVal = m_FormItemInfos[row].ComboLiveRate.GetInternalVal();
                // Bulk changes touch only enabled rows on the visible page; other pages are
                // untouched. If the chosen value is not in a row's list, SetInternalVal fails and
                // the row's previous value is restored.
                if (m_FormItemInfos[row].ComboLiveRate.Enabled
                    && !m_FormItemInfos[row].ComboLiveRate.SetInternalVal(kind))
                {
                    // Example: choosing 40000 on a row whose list lacks it leaves that row at its
                    // previous rate while the other enabled rows take 40000.
                    m_FormItemInfos[row].ComboLiveRate.SetInternalVal(oldVal);
                }
            }
        }

        // ライブ音声
        private void comboLiveAudioAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                int oldVal = m_FormItemInfos[row].ComboLiveAudio.GetInternalVal();
                // Rows locked by CtrlEnableLiveAudio are disabled, so they keep the value 0 the
                // rule forced.
                if (m_FormItemInfos[row].ComboLiveAudio.Enabled
                    && !m_FormItemInfos[row].ComboLiveAudio.SetInternalVal(kind))
                {
                    m_FormItemInfos[row].ComboLiveAudio.SetInternalVal(oldVal);
                }
            }
        }

        // マニュアル録画
        private void comboManRecAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                int oldVal = m_FormItemInfos[row].ComboManRec.GetInternalVal();
                // Rows disabled because the model is 0 or 999999 keep their loaded value.
                if (m_FormItemInfos[row].ComboManRec.Enabled
                    && !m_FormItemInfos[row].ComboManRec.SetInternalVal(kind))
                {
                    m_FormItemInfos[row].ComboManRec.SetInternalVal(oldVal);
                }
            }
        }

        // スケジュール録画
        private void comboSchRecAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                int oldVal = m_FormItemInfos[row].ComboSchRec.GetInternalVal();
                // Only enabled rows change, so a bulk choice never overrides a row locked by
                // ChangeItemPage.
                if (m_FormItemInfos[row].ComboSchRec.Enabled
                    && !m_FormItemInfos[row].ComboSchRec.SetInternalVal(kind))
                {
                    m_FormItemInfos[row].ComboSchRec.SetInternalVal(oldVal);
                }
            }
        }

        // プリ録画レート
        private void comboPreRecRateAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                int oldVal = m_FormItemInfos[row].ComboPreRecRate.GetInternalVal();
                // For the extra values 30000 and 40000 added in Load, only rows whose own list
                // contains them change.
                if (m_FormItemInfos[row].ComboPreRecRate.Enabled
                    && !m_FormItemInfos[row].ComboPreRecRate.SetInternalVal(kind))
                {
                    m_FormItemInfos[row].ComboPreRecRate.SetInternalVal(oldVal);
                }
            }
        }

        // プリ録画時間
        private void comboPreRecTimeAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                int oldVal = m_FormItemInfos[row].ComboPreRecTime.GetInternalVal();
                // The same undo step is used here even though the bulk list comes from the same
                // kind as the row time combos.
                if (m_FormItemInfos[row].ComboPreRecTime.Enabled
                    && !m_FormItemInfos[row].ComboPreRecTime.SetInternalVal(kind))
                {
                    m_FormItemInfos[row].ComboPreRecTime.SetInternalVal(oldVal);
                }
            }
        }

        // ポスト録画レート
        private void comboPostRecRateAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                int oldVal = m_FormItemInfos[row].ComboPostRecRate.GetInternalVal();
                // Each row's post rate list depends on its compression, so rows with different
                // cameras can react differently to one bulk choice.
                if (m_FormItemInfos[row].ComboPostRecRate.Enabled
                    && !m_FormItemInfos[row].ComboPostRecRate.SetInternalVal(kind))
                {
                    m_FormItemInfos[row].ComboPostRecRate.SetInternalVal(oldVal);
                }
            }
        }

        // ポスト録画時間
        private void comboPostRecTimeAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                int oldVal = m_FormItemInfos[row].ComboPostRecTime.GetInternalVal();
                if (m_FormItemInfos[row].ComboPostRecTime.Enabled
                    && !m_FormItemInfos[row].ComboPostRecTime.SetInternalVal(kind))
                {
                    m_FormItemInfos[row].ComboPostRecTime.SetInternalVal(oldVal);
                }
            }
        }

        // 録音
        private void comboRecAudioAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                int oldVal = m_FormItemInfos[row].ComboRecAudio.GetInternalVal();
                // Rows locked by CtrlEnableAudio stay at 0.
                if (m_FormItemInfos[row].ComboRecAudio.Enabled
                    && !m_FormItemInfos[row].ComboRecAudio.SetInternalVal(kind))
                {
                    m_FormItemInfos[row].ComboRecAudio.SetInternalVal(oldVal);
                }
            }
        }

        // SDメモリバックアップ
        private void comboSdRecAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt cb = (ComboBoxExt)sender;
            int kind = cb.GetInternalVal();

            for (int row = 0; row < (int)NumDefines.CamRowNum; row++)
            {
                int oldVal = m_FormItemInfos[row].ComboSdRec.GetInternalVal();
                // Rows locked by CtrlEnableSdBackup stay at 0, and the added value 1 is set only
                // in rows whose SD list contains it.
                if (m_FormItemInfos[row].ComboSdRec.Enabled
                    && !m_FormItemInfos[row].ComboSdRec.SetInternalVal(kind))
                {
                    m_FormItemInfos[row].ComboSdRec.SetInternalVal(oldVal);
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes all 64 channels of program m_pgIndex from m_PgrSetInfo and marks the settings as
        /// changed, even if nothing differs.
        /// </summary>
        public void SaveRecordingRate()
        {
            MainApp.PropRec.IsChanged = true;
            // Requires Load to have run, as m_PgrSetInfo is null before that. Channels on pages
            // never opened are written with the values Load read.
            for (int ch = 0; ch < m_PgrSetInfo.Length; ch++)
            {
                if (m_PgrSetInfo[ch].CamModel != 999999)
                {
                    // Values come only from m_PgrSetInfo; the visible page's latest combo edits
                    // are in it only after SaveProperties has run, as btnSave_Click does.
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamLiveRate, m_pgIndex, ch, m_PgrSetInfo[ch].LiveRate);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamLiveAudio, m_pgIndex, ch, m_PgrSetInfo[ch].LiveAudio);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamManualRate, m_pgIndex, ch, m_PgrSetInfo[ch].ManualRate);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamScheduleRate, m_pgIndex, ch, m_PgrSetInfo[ch].ScheduleRate);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamEvtPreRate, m_pgIndex, ch, m_PgrSetInfo[ch].EvtPreRate);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamEvtPreTime, m_pgIndex, ch, m_PgrSetInfo[ch].EvtPreTime);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamEvtPostRate, m_pgIndex, ch, m_PgrSetInfo[ch].EvtPostRate);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamEvtPostTime, m_pgIndex, ch, m_PgrSetInfo[ch].EvtPostTime);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamAudio, m_pgIndex, ch, m_PgrSetInfo[ch].AudioRec);
                    if (12 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
                    {
                        // The same ND400 and compression test as Load decides which SD kind
                        // receives SdRate.
                        if (m_PgrSetInfo[ch].CamCompress == 6 || m_PgrSetInfo[ch].CamCompress == 7)
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamSdH264, m_pgIndex, ch, m_PgrSetInfo[ch].SdRate);
                        }
                        else
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamSd, m_pgIndex, ch, m_PgrSetInfo[ch].SdRate);
                        }
                    }
                    else
                    {
                        MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamSd, m_pgIndex, ch, m_PgrSetInfo[ch].SdRate);
                    }
                }
            }
        }
    }
}
