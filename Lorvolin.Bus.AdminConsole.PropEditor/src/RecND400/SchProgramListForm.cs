/*
 * Shows the per-camera recording settings of one schedule program, whose index the caller sets
 * through ProgramId before the form loads. Load reads the slot count, then reads the program
 * twice: once into m_pgInfo, the working copy that the list shows and edits change, and once into
 * m_pgInfoBase, the baseline. Copy refills only the working copy from another program, keeping
 * baseline values for unknown-model slots. Edit either runs a per-slot dialog on the shared
 * working entry, or a whole-program dialog that saves itself before the list rereads.
 * SaveRecordingRate writes only fields that differ from the baseline, so it needs Load to have run
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using NV = Lorvolin.Bus.AdminConsole.PropEditorNV;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public class SchProgramListForm : CommonForm
    {

        #region private members

        /// <summary>
        /// 単語帳 ID
        /// </summary>
        protected enum WordIds
        {
            /// <summary>
            /// Ids passed to MainApp.WordCtrl.GetWord for the label, button and column texts. The
            /// ListView entries are added in the same order as ListViewColNo.
            /// </summary>
            Dummy = 0,
            CopyOtherDay = 2241022,
            Copy = 3000007,
            Edit = 3000005,
            ListViewNo = 2212010,
            ListViewModel = 2221005,
            ListViewCompress = 2221006,
            ListViewLive = 2241023,
            ListViewLiveAudio = 2241024,
            ListViewManualRec = 2241025,
            ListViewSchRec = 2241026,
            ListViewPreRate = 2241027,
            ListViewPreTime = 2241028,
            ListViewPostRate = 2241029,
            ListViewPostTime = 2241030,
            ListViewAudioRec = 2241031,
            ListViewSd = 2241032,
        }

        /// <summary>
        /// ListViewColumnNo
        /// </summary>
        protected enum ListViewColNo
        {
            /// <summary>
            /// These indices only hold while the constructor adds columns in this order and
            /// WriteRecordingRate adds subitems in this order. A change to one of the three must be
            /// made in all of them.
            /// </summary>
            No = 0,
            Model = 1,
            Compress = 2,
            Live = 3,
            LiveAudio = 4,
            Manual = 5,
            SchRec = 6,
            PreRate = 7,
            PreTime = 8,
            PostRate = 9,
            PostTime = 10,
            AudioRec = 11,
            Sd = 12,
        }

        /// <summary>
        /// プロパティレコード最大台数
        /// </summary>
        protected int m_nMaxDeviceCnt;

        /// <summary>
        /// 設定プログラム番号
        /// </summary>
        protected int m_pgIndex;

        /// <summary>
        /// 録画レート設定記憶
        /// </summary>
        protected ProgramSetInfo[] m_pgInfo;

        /// <summary>
        /// 録画レート設定(比較用)
        /// </summary>
        protected ProgramSetInfo[] m_pgInfoBase;

        /// <summary>
        /// Stays null unless designer code assigns it, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelCopyOtherDay;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label labelCopyOtherPg;
        private System.Windows.Forms.Panel panelPg;
        private System.Windows.Forms.ListView lstVwSetPg;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label labelListNum;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboCopyOtherPg;

        #endregion

        #region public properties

        /// <summary>
        /// Must be set before the form is shown, because Load uses it for the title, the
        /// copy-source options and every property read. Edit and Save use it for every write.
        /// </summary>
        public int ProgramId
        {
            get { return m_pgIndex; }
            set { m_pgIndex = value; }
        }

        #endregion

        #region constructor/destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SchProgramListForm() : base()
        {
            // Controls only exist after this call, so the word texts and columns below must follow
            // it.
            InitializeComponent();
            labelCopyOtherPg.Text = MainApp.WordCtrl.GetWord((int)WordIds.CopyOtherDay);
            btnCopy.Text = MainApp.WordCtrl.GetWord((int)WordIds.Copy);
            btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);

            // Column position comes from the order of these Add calls. For example, the model
            // column is added second and so is index 1, ListViewColNo.Model.
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNo));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewModel));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewCompress));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewLive));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewLiveAudio));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewManualRec));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewSchRec));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewPreRate));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewPreTime));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewPostRate));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewPostTime));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewAudioRec));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewSd));

            // Widths are tuned only for Japanese and English. Any other language keeps the width
            // that Columns.Add gave each column.
            switch (AcCommon.SharedInstance.Language)
            {
                case AcCommon.WordingCtrl.LanguageType.Ja:
                    lstVwSetPg.Columns[(int)ListViewColNo.No].Width = 31;
                    lstVwSetPg.Columns[(int)ListViewColNo.Model].Width = 79;
                    lstVwSetPg.Columns[(int)ListViewColNo.Compress].Width = 63;
                    lstVwSetPg.Columns[(int)ListViewColNo.Live].Width = 70;
                    lstVwSetPg.Columns[(int)ListViewColNo.LiveAudio].Width = 39;
                    lstVwSetPg.Columns[(int)ListViewColNo.Manual].Width = 94;
                    lstVwSetPg.Columns[(int)ListViewColNo.SchRec].Width = 106;
                    lstVwSetPg.Columns[(int)ListViewColNo.PreRate].Width = 90;
                    lstVwSetPg.Columns[(int)ListViewColNo.PreTime].Width = 84;
                    lstVwSetPg.Columns[(int)ListViewColNo.PostRate].Width = 99;
                    lstVwSetPg.Columns[(int)ListViewColNo.PostTime].Width = 93;
                    lstVwSetPg.Columns[(int)ListViewColNo.AudioRec].Width = 39;
                    lstVwSetPg.Columns[(int)ListViewColNo.Sd].Width = 135;
                    break;
                case AcCommon.WordingCtrl.LanguageType.En:
                    lstVwSetPg.Columns[(int)ListViewColNo.No].Width = 34;
                    lstVwSetPg.Columns[(int)ListViewColNo.Model].Width = 81;
                    lstVwSetPg.Columns[(int)ListViewColNo.Compress].Width = 95;
                    lstVwSetPg.Columns[(int)ListViewColNo.Live].Width = 70;
                    lstVwSetPg.Columns[(int)ListViewColNo.LiveAudio].Width = 50;
                    lstVwSetPg.Columns[(int)ListViewColNo.Manual].Width = 90;
                    lstVwSetPg.Columns[(int)ListViewColNo.SchRec].Width = 90;
                    lstVwSetPg.Columns[(int)ListViewColNo.PreRate].Width = 100;
                    lstVwSetPg.Columns[(int)ListViewColNo.PreTime].Width = 120;
                    lstVwSetPg.Columns[(int)ListViewColNo.PostRate].Width = 105;
                    lstVwSetPg.Columns[(int)ListViewColNo.PostTime].Width = 125;
                    lstVwSetPg.Columns[(int)ListViewColNo.AudioRec].Width = 69;
                    lstVwSetPg.Columns[(int)ListViewColNo.Sd].Width = 105;
                    break;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose. The base call always runs,
            // so the form's own handles are freed on both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region virtual methodss

        /// <summary>
        /// 標準画面生成処理
        /// </summary>
        /// <remarks>継承先固有処理追加</remarks>
        protected override void ApplyStandardFormProperty()
        {
            // アラビア語はフォントサイズ変更
            if (SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.Ar)
            {
                // フォント変更
                CmnForm.UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
                // カレンダーコンボボックスに特殊対応
                SetComboboxProperties(this, 500);
            }
            else
            {
                // Non-Arabic languages get the base class's standard properties. The Arabic branch
                // replaces that call rather than adding to it, applying a font one size smaller
                // and the combo adjustment itself.
                base.ApplyStandardFormProperty();
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// 画面ロード時
        /// </summary>
        private void SchProgramListForm_Load(object sender, EventArgs e)
        {
            // タイトル設定
            this.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SchTimeProgram, m_pgIndex);

            // 画面表示時の状態を保存
            int[] arrOp = null;
            // The same property id serves both for the option list and for each option's display
            // string, so every combo entry pairs a value with its own text.
            int idx = 0;
            idx = 129;
            // Fills arrOp with the program values offered as copy sources for the current program.
            // Each value becomes one combo entry below.
            MainApp.PropRec.GetOption(idx, m_pgIndex, ref arrOp);
            for (int iIdx = 0; iIdx < arrOp.Length; iIdx++)
            {
                comboCopyOtherPg.Add(arrOp[iIdx], MainApp.PropRec.GetString(idx, arrOp[iIdx]));
            }
            // Preselects the first option, which requires GetOption to return at least one value.
            comboCopyOtherPg.SetInternalVal(arrOp[0]);

            // 最大録画プロパティ部位数を取得
            int iRet = MainApp.PropRec.GetArrayLength(NV.PropParam.Prop_RecPg, ref m_nMaxDeviceCnt);
            // m_nMaxDeviceCnt sizes every settings array, so it must be known before
            // GetRecordingRate runs. A nonzero result stops the load with a fatal exception
            // instead of showing an empty list.
            if (iRet != 0)
            {
                // 取得エラーはこの場では回復できない障害扱い
                throw new PropEditorException(PropEditorException.FatalCode.e4_PropIDNG);
            }

            // 録画レートリスト取得
            GetRecordingRate(m_pgIndex, out m_pgInfo);
            // A second read builds separate objects, so edits to m_pgInfo leave this baseline
            // unchanged. SaveRecordingRate relies on that to find the changed fields.
            GetRecordingRate(m_pgIndex, out m_pgInfoBase);
            // Only the working copy is shown; the baseline is never drawn.
            WriteRecordingRate(m_pgInfo);
        }

        /// <summary>
        /// コピーボタンの押下時
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // 録画レートリスト取得
            GetRecordingRate(comboCopyOtherPg.GetInternalVal(), out m_pgInfo, true);
            // The other program's values go into m_pgInfo only, and nothing is written to
            // properties yet. Because m_pgInfoBase still holds the current program, a later
            // SaveRecordingRate writes every copied difference into m_pgIndex. With isCopy true,
            // unknown-model slots keep their baseline values.
            WriteRecordingRate(m_pgInfo);
        }

        private void lstVwSetPg_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelCnt = 0;
            iSelCnt = ((ListView)sender).SelectedItems.Count;
        }

        /// <summary>
        /// 編集ボタン押下時
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Model version 17 or later, together with the model string check, selects the
            // whole-program dialog. Otherwise the per-slot dialog acts on the selected row.
            if (17 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                SchProgramEditForm2 dlg = new SchProgramEditForm2();
                dlg.ProgramId = m_pgIndex;
                // The dialog result is not checked. The dialog's SaveRecordingRate runs after it
                // closes either way, and the list is then rebuilt.
                dlg.ShowDialog();
                dlg.SaveRecordingRate();	// ダイアログで閉じてはいけない
                dlg.Dispose();

                // Rereading picks up what the dialog just wrote. m_pgInfoBase is not reread, so it
                // still holds the values from when the form loaded.
                GetRecordingRate(m_pgIndex, out m_pgInfo);
                WriteRecordingRate(m_pgInfo);
            }
            else
            {
                // With no row selected, Edit does nothing.
                if (0 >= lstVwSetPg.SelectedItems.Count) return;
                ListViewItem lstVwItem = lstVwSetPg.SelectedItems[0];
                // 一時的に保持(上書きがかかる前に)
                int iSelIdx = lstVwSetPg.SelectedItems[0].Index;
                // 各点時刻の時間割設定ダイアログ
                SchProgramEditForm dlg = new SchProgramEditForm();
                // Tag holds the camera slot index, not the row position, because empty slots are
                // skipped when listing. If slot 0 is empty, row 0 carries Tag 1.
                dlg.CamIndex = (int)lstVwItem.Tag;
                // The dialog receives the same object stored in m_pgInfo, so its edits change the
                // working copy directly, without an assignment back.
                dlg.ProgramInfo = m_pgInfo[(int)lstVwItem.Tag];
                // On Cancel the list is not redrawn.
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    dlg.Dispose();
                    return;
                }
                dlg.Dispose();

                // Redrawing clears all rows, so the row index was saved beforehand. The set of
                // displayed slots does not change here, so the same index points at the same slot
                // again.
                WriteRecordingRate(m_pgInfo);
                // 再表示後も選択状態を保つ
                lstVwSetPg.Items[iSelIdx].Selected = true;
                lstVwSetPg.Items[iSelIdx].Focused = true;
            }
        }

        #endregion

        #region protected methodss

        /// <summary>
        /// 録画レート設定リストをプロパティから読み取る
        /// </summary>
        /// <param name="pgIndex">プログラムインデックス。0 から</param>
        /// <param name="values">読み取った設定を格納する配列</param>
        /// <param name="isCopy">コピー</param>
        protected void GetRecordingRate(int pgIndex, out ProgramSetInfo[] values, bool isCopy = false)
        {
            // One int and one bool variable are reused for every GetValue call in the loop below.
            int iValue = 0;
            Boolean bValue = false;

            // Replaces any earlier array, one entry per slot. Every slot gets a fresh default
            // object, so empty slots stay hidden with -1 and false values.
            values = new ProgramSetInfo[m_nMaxDeviceCnt];
            for (int camIdx = 0; camIdx < m_nMaxDeviceCnt; camIdx++)
            {
                values[camIdx] = new ProgramSetInfo();
                bool bEmpty = true;
                const int recPgID = NV.PropParam.Prop_RecPg;
                // A slot is treated as configured only when bEmpty comes back false for this
                // program and camera.
                MainApp.PropRec.IsEmpty(recPgID, pgIndex, camIdx, ref bEmpty);
                if (bEmpty == false)
                {
                    values[camIdx].IsDisplay = true;
                    // Camera model, and compression below, are read by camera index alone without
                    // pgIndex. These two values are the same for every program.
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_CamModel, camIdx, ref iValue);
                    values[camIdx].CamModel = iValue;
                    bool bUnknownModel = false;
                    // 999999 marks an unknown camera model. During a copy, such a slot keeps its
                    // baseline values instead of taking the other program's values.
                    if (999999 == iValue)
                    {
                        bUnknownModel = true;
                        if (isCopy)
                        {
                            // This slot gets its own copy of the m_pgInfoBase values, so a change
                            // to it leaves the baseline untouched and is detected as a difference.
                            values[camIdx] = CopyProgramSetInfo(m_pgInfoBase[camIdx]);
                            // Skips every later read, so the copied slot keeps the baseline's
                            // compression, rates and SdRate unchanged.
                            continue;
                        }
                    }
                    // These reads all take pgIndex, so during a copy they come from the source
                    // program. The copy then differs from the baseline in these fields.
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_CamComp, camIdx, ref iValue);
                    values[camIdx].CamCompress = iValue;
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_RecRateLive, pgIndex, camIdx, ref iValue);
                    values[camIdx].LiveRate = iValue;
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_RecOrSubLiveAudio, pgIndex, camIdx, ref bValue);
                    values[camIdx].LiveAudio = bValue;
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_RecRateMan, pgIndex, camIdx, ref iValue);
                    values[camIdx].ManualRate = iValue;
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_RecRateSchedule, pgIndex, camIdx, ref iValue);
                    values[camIdx].ScheduleRate = iValue;
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_RecRatePreEvt, pgIndex, camIdx, ref iValue);
                    values[camIdx].EvtPreRate = iValue;
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_RecEvtPreTime, pgIndex, camIdx, ref iValue);
                    values[camIdx].EvtPreTime = iValue;
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_RecRatePostEvt, pgIndex, camIdx, ref iValue);
                    values[camIdx].EvtPostRate = iValue;
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_RecEvtPostTime, pgIndex, camIdx, ref iValue);
                    values[camIdx].EvtPostTime = iValue;
                    MainApp.PropRec.GetValue(NV.PropParam.Prop_RecOrSubSchAudio, pgIndex, camIdx, ref bValue);
                    values[camIdx].AudioRec = bValue;
                    // On matching devices with model version 12 or later, the Sd value comes from
                    // SchCamSdH264 when CamCompress is 6 or 7. Otherwise it comes from
                    // Prop_RecOrSubSchRate. Older devices always use Prop_RecOrSubSchRate.
                    if (12 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
                    {
                        if (values[camIdx].CamCompress == 6 || values[camIdx].CamCompress == 7)
                        {
                            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamSdH264, pgIndex, camIdx, ref iValue);
                        }
                        else
                        {
                            MainApp.PropRec.GetValue(NV.PropParam.Prop_RecOrSubSchRate, pgIndex, camIdx, ref iValue);
                            // An unknown-model slot also checks SchCamSdH264. For example, with
                            // CamCompress 3, a schedule rate of 5 and SchCamSdH264 reading 1,
                            // SdRate becomes 1 and CamCompressUnknownModel becomes 6. If
                            // SchCamSdH264 reads anything else, SdRate stays 5 and the marker
                            // stays -1.
                            if (bUnknownModel)
                            {
                                int initialRate = 0;
                                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchCamSdH264, pgIndex, camIdx, ref initialRate);
                                if (1 == initialRate)
                                {
                                    iValue = initialRate;
                                    values[camIdx].CamCompressUnknownModel = 6;
                                }
                            }
                        }
                    }
                    else
                    {
                        MainApp.PropRec.GetValue(NV.PropParam.Prop_RecOrSubSchRate, pgIndex, camIdx, ref iValue);
                    }
                    // Holds whichever value the branch above produced. With isCopy, unknown-model
                    // slots never reach this line.
                    values[camIdx].SdRate = iValue;
                }
            }
        }

        // 録画レート設定をフォームへ転記する
        //
        // nullは指定不可
        protected void WriteRecordingRate(ProgramSetInfo[] values)
        {
            // Every element must also be non-null, since the loop reads IsDisplay from each one.
            // GetRecordingRate fills every index.
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            // Clearing first lets repeated calls from Load, Copy and Edit rebuild the list instead
            // of appending to it.
            lstVwSetPg.Items.Clear();

            for (int camIndex = 0; camIndex < values.Length; camIndex++)
            {
                if (values[camIndex].IsDisplay)
                {
                    ListViewItem lstVwItem = null;
                    // The number column shows slot index plus one, not the row position. With slot
                    // 0 empty, the first row reads "2".
                    String[] strArray = { String.Format(null, "{0}", (camIndex + 1)) };

                    lstVwItem = new ListViewItem(strArray);
                    // Edit reads this Tag to find the slot behind a selected row.
                    lstVwItem.Tag = camIndex;
                    // Subitems are appended after the first column in ListViewColNo order. Each
                    // value is turned into text by GetString with the same property id used to
                    // read it.
                    lstVwSetPg.Items.Add(lstVwItem);
                    const int camModelProp = NV.PropParam.Prop_CamModel;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(camModelProp, values[camIndex].CamModel));
                    const int camCompProp = NV.PropParam.Prop_CamComp;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(camCompProp, values[camIndex].CamCompress));
                    const int recRateLiveProp = NV.PropParam.Prop_RecRateLive;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recRateLiveProp, values[camIndex].LiveRate));
                    const int recOrSubLiveAudioProp = NV.PropParam.Prop_RecOrSubLiveAudio;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recOrSubLiveAudioProp, values[camIndex].LiveAudio));
                    const int recRateManProp = NV.PropParam.Prop_RecRateMan;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recRateManProp, values[camIndex].ManualRate));
                    const int recRateScheduleProp = NV.PropParam.Prop_RecRateSchedule;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recRateScheduleProp, values[camIndex].ScheduleRate));
                    const int recRatePreEvtProp = NV.PropParam.Prop_RecRatePreEvt;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recRatePreEvtProp, values[camIndex].EvtPreRate));
                    const int recEvtPreTimeProp = NV.PropParam.Prop_RecEvtPreTime;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recEvtPreTimeProp, values[camIndex].EvtPreTime));
                    const int recRatePostEvtProp = NV.PropParam.Prop_RecRatePostEvt;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recRatePostEvtProp, values[camIndex].EvtPostRate));
                    const int recEvtPostTimeProp = NV.PropParam.Prop_RecEvtPostTime;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recEvtPostTimeProp, values[camIndex].EvtPostTime));
                    const int recOrSubSchAudioProp = NV.PropParam.Prop_RecOrSubSchAudio;
                    lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recOrSubSchAudioProp, values[camIndex].AudioRec));
                    // The Sd column uses the same version and model test as GetRecordingRate. The
                    // SchCamSdH264 strings apply to compression 6 or 7, or to an unknown-model
                    // slot marked 6.
                    if (12 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
                    {
                        if (values[camIndex].CamCompress == 6 || values[camIndex].CamCompress == 7)
                        {
                            lstVwItem.SubItems.Add(MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SchCamSdH264, values[camIndex].SdRate));
                        }
                        else if (values[camIndex].CamCompressUnknownModel == 6)
                        {
                            lstVwItem.SubItems.Add(MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SchCamSdH264, values[camIndex].SdRate));
                        }
                        else
                        {
                            const int recOrSubSchRateProp = NV.PropParam.Prop_RecOrSubSchRate;
                            lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recOrSubSchRateProp, values[camIndex].SdRate));
                        }
                    }
                    else
                    {
                        const int recOrSubSchRateProp = NV.PropParam.Prop_RecOrSubSchRate;
                        lstVwItem.SubItems.Add(MainApp.PropRec.GetString(recOrSubSchRateProp, values[camIndex].SdRate));
                    }
                }
            }
            // Shows displayed rows against total slots. For example, 3 listed slots out of 16
            // gives "3/ 16".
            labelListNum.Text = String.Format(null, "{0:d}/ {1:d}", lstVwSetPg.Items.Count, m_nMaxDeviceCnt);
        }

        /// <summary>
        /// 編集内容をプロパティレコードへセットする
        /// </summary>
        public void SaveRecordingRate()
        {
            // Writes the working copy back into the current program, field by field, only where a
            // value differs from m_pgInfoBase. Hidden slots are never written. The baseline is not
            // updated, so a second call writes the same differences again.
            for (int iCamIdx = 0; iCamIdx < m_pgInfo.Length; iCamIdx++)
            {
                // Both arrays come from reads with the same slot count, so the same index
                // addresses the same camera in each.
                if (m_pgInfo[iCamIdx].IsDisplay)
                {
                    // ライブ画録画設定
                    if (m_pgInfo[iCamIdx].LiveRate != m_pgInfoBase[iCamIdx].LiveRate)
                    {
                        const int recRateLiveProp = NV.PropParam.Prop_RecRateLive;
                        MainApp.PropRec.SetValue(recRateLiveProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].LiveRate);
                        MainApp.PropRec.IsChanged = true;
                    }
                    // ライブ録画音声設定
                    if (m_pgInfo[iCamIdx].LiveAudio != m_pgInfoBase[iCamIdx].LiveAudio)
                    {
                        const int recOrSubLiveAudioProp = NV.PropParam.Prop_RecOrSubLiveAudio;
                        MainApp.PropRec.SetValue(recOrSubLiveAudioProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].LiveAudio);
                        MainApp.PropRec.IsChanged = true;
                    }
                    // 手動設定
                    if (m_pgInfo[iCamIdx].ManualRate != m_pgInfoBase[iCamIdx].ManualRate)
                    {

                        const int recRateManProp = NV.PropParam.Prop_RecRateMan;
                        MainApp.PropRec.SetValue(recRateManProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].ManualRate);
                        MainApp.PropRec.IsChanged = true;
                    }
                    // スケジュール設定録画
                    if (m_pgInfo[iCamIdx].ScheduleRate != m_pgInfoBase[iCamIdx].ScheduleRate)
                    {
                        const int recRateScheduleProp = NV.PropParam.Prop_RecRateSchedule;
                        MainApp.PropRec.SetValue(recRateScheduleProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].ScheduleRate);
                        MainApp.PropRec.IsChanged = true;
                    }
                    // イベント前設定
                    if (m_pgInfo[iCamIdx].EvtPreRate != m_pgInfoBase[iCamIdx].EvtPreRate)
                    {
                        const int recRatePreEvtProp = NV.PropParam.Prop_RecRatePreEvt;
                        MainApp.PropRec.SetValue(recRatePreEvtProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].EvtPreRate);
                        MainApp.PropRec.IsChanged = true;
                    }
                    // イベント前時間設定
                    if (m_pgInfo[iCamIdx].EvtPreTime != m_pgInfoBase[iCamIdx].EvtPreTime)
                    {
                        const int recEvtPreTimeProp = NV.PropParam.Prop_RecEvtPreTime;
                        MainApp.PropRec.SetValue(recEvtPreTimeProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].EvtPreTime);
                        MainApp.PropRec.IsChanged = true;
                    }
                    // イベント後設定
                    if (m_pgInfo[iCamIdx].EvtPostRate != m_pgInfoBase[iCamIdx].EvtPostRate)
                    {
                        const int recRatePostEvtProp = NV.PropParam.Prop_RecRatePostEvt;
                        MainApp.PropRec.SetValue(recRatePostEvtProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].EvtPostRate);
                        MainApp.PropRec.IsChanged = true;
                    }
                    // イベント後時間設定
                    if (m_pgInfo[iCamIdx].EvtPostTime != m_pgInfoBase[iCamIdx].EvtPostTime)
                    {
                        const int recEvtPostTimeProp = NV.PropParam.Prop_RecEvtPostTime;
                        MainApp.PropRec.SetValue(recEvtPostTimeProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].EvtPostTime);
                        MainApp.PropRec.IsChanged = true;
                    }
                    // 録画音声設定
                    if (m_pgInfo[iCamIdx].AudioRec != m_pgInfoBase[iCamIdx].AudioRec)
                    {
                        const int recOrSubSchAudioProp = NV.PropParam.Prop_RecOrSubSchAudio;
                        MainApp.PropRec.SetValue(recOrSubSchAudioProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].AudioRec);
                        MainApp.PropRec.IsChanged = true;
                    }
                    // D-SD設定
                    if (m_pgInfo[iCamIdx].SdRate != m_pgInfoBase[iCamIdx].SdRate)
                    {
                        // The target property follows the working copy's CamCompress with the same
                        // version and model test used when reading. Compression 6 or 7 writes to
                        // SchCamSdH264; anything else writes to Prop_RecOrSubSchRate.
                        if (12 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
                        {
                            if (m_pgInfo[iCamIdx].CamCompress == 6 || m_pgInfo[iCamIdx].CamCompress == 7)
                            {
                                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SchCamSdH264, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].SdRate);
                            }
                            else
                            {
                                MainApp.PropRec.SetValue(NV.PropParam.Prop_RecOrSubSchRate, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].SdRate);
                            }
                        }
                        else
                        {
                            const int recOrSubSchRateProp = NV.PropParam.Prop_RecOrSubSchRate;
                            MainApp.PropRec.SetValue(recOrSubSchRateProp, m_pgIndex, iCamIdx, m_pgInfo[iCamIdx].SdRate);
                        }
                        // IsChanged is set only when at least one field was actually written.
                        // Unchanged slots leave it as it was.
                        MainApp.PropRec.IsChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new object field by field. A copied slot then never shares an instance with
        /// m_pgInfoBase, so edits to it cannot change the baseline.
        /// </summary>
        private static ProgramSetInfo CopyProgramSetInfo(ProgramSetInfo src)
        {
            ProgramSetInfo dst = new ProgramSetInfo();
            dst.IsDisplay = src.IsDisplay;
            dst.CamModel = src.CamModel;
            dst.CamCompress = src.CamCompress;
            dst.CamCompressUnknownModel = src.CamCompressUnknownModel;
            dst.LiveRate = src.LiveRate;
            dst.LiveAudio = src.LiveAudio;
            dst.ManualRate = src.ManualRate;
            dst.ScheduleRate = src.ScheduleRate;
            dst.EvtPreRate = src.EvtPreRate;
            dst.EvtPreTime = src.EvtPreTime;
            dst.EvtPostRate = src.EvtPostRate;
            dst.EvtPostTime = src.EvtPostTime;
            dst.AudioRec = src.AudioRec;
            dst.SdRate = src.SdRate;
            return dst;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the two panels and their controls, and wires Load, the Copy and Edit clicks, and
        /// the list selection event. The constructor later replaces the button and label texts with
        /// word-list texts. WriteRecordingRate replaces the "0 / 64" placeholder text.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCopyOtherDay = new System.Windows.Forms.Panel();
            this.comboCopyOtherPg = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.btnCopy = new System.Windows.Forms.Button();
            this.labelCopyOtherPg = new System.Windows.Forms.Label();
            this.panelPg = new System.Windows.Forms.Panel();
            this.labelListNum = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lstVwSetPg = new System.Windows.Forms.ListView();
            this.panelCopyOtherDay.SuspendLayout();
            this.panelPg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCopyOtherDay
            // 
            this.panelCopyOtherDay.BackColor = MainApp.SettingColor;
            this.panelCopyOtherDay.Controls.Add(this.comboCopyOtherPg);
            this.panelCopyOtherDay.Controls.Add(this.btnCopy);
            this.panelCopyOtherDay.Controls.Add(this.labelCopyOtherPg);
            this.panelCopyOtherDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCopyOtherDay.Location = new System.Drawing.Point(18, 20);
            this.panelCopyOtherDay.Name = "panelCopyOtherDay";
            this.panelCopyOtherDay.Size = new System.Drawing.Size(980, 32);
            this.panelCopyOtherDay.TabIndex = 1;
            // 
            // comboCopyOtherPg
            // 
            this.comboCopyOtherPg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCopyOtherPg.FormattingEnabled = true;
            this.comboCopyOtherPg.Location = new System.Drawing.Point(295, 6);
            this.comboCopyOtherPg.Name = "comboCopyOtherPg";
            this.comboCopyOtherPg.Size = new System.Drawing.Size(284, 21);
            this.comboCopyOtherPg.TabIndex = 2;
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(870, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(95, 23);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "コピー";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // labelCopyOtherPg
            // 
            this.labelCopyOtherPg.BackColor = MainApp.TitleColor;
            this.labelCopyOtherPg.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCopyOtherPg.ForeColor = System.Drawing.Color.White;
            this.labelCopyOtherPg.Location = new System.Drawing.Point(0, 0);
            this.labelCopyOtherPg.Name = "labelCopyOtherPg";
            this.labelCopyOtherPg.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCopyOtherPg.Size = new System.Drawing.Size(280, 32);
            this.labelCopyOtherPg.TabIndex = 7;
            this.labelCopyOtherPg.Text = "他曜日の設定をコピー";
            this.labelCopyOtherPg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPg
            // 
            this.panelPg.BackColor = MainApp.SettingColor;
            this.panelPg.Controls.Add(this.labelListNum);
            this.panelPg.Controls.Add(this.btnEdit);
            this.panelPg.Controls.Add(this.lstVwSetPg);
            this.panelPg.Location = new System.Drawing.Point(18, 54);
            this.panelPg.Name = "panelPg";
            this.panelPg.Size = new System.Drawing.Size(980, 517);
            this.panelPg.TabIndex = 2;
            // 
            // labelListNum
            // 
            this.labelListNum.AutoSize = true;
            this.labelListNum.Location = new System.Drawing.Point(15, 484);
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new System.Drawing.Size(43, 13);
            this.labelListNum.TabIndex = 32;
            this.labelListNum.Text = "0 / 64";
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.Location = new System.Drawing.Point(870, 486);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(95, 23);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lstVwSetPg
            // 
            this.lstVwSetPg.FullRowSelect = true;
            this.lstVwSetPg.HideSelection = false;
            this.lstVwSetPg.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetPg.Location = new System.Drawing.Point(15, 8);
            this.lstVwSetPg.MultiSelect = false;
            this.lstVwSetPg.Name = "lstVwSetPg";
            this.lstVwSetPg.Size = new System.Drawing.Size(950, 470);
            this.lstVwSetPg.TabIndex = 3;
            this.lstVwSetPg.UseCompatibleStateImageBehavior = false;
            this.lstVwSetPg.View = System.Windows.Forms.View.Details;
            this.lstVwSetPg.SelectedIndexChanged += new System.EventHandler(this.lstVwSetPg_SelectedIndexChanged);
            // 
            // SchProgramListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(1016, 598);
            this.Controls.Add(this.panelPg);
            this.Controls.Add(this.panelCopyOtherDay);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SchProgramListForm";
            this.Load += new System.EventHandler(this.SchProgramListForm_Load);
            this.panelCopyOtherDay.ResumeLayout(false);
            this.panelPg.ResumeLayout(false);
            this.panelPg.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
