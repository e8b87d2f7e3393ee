/*
 * Shows and edits the per-camera recording settings of one schedule program held in
 * MainApp.PropRec, as a details list with one row per camera. The program number given to the
 * constructor indexes every property read and write. The camera count read on Load bounds every
 * per-camera loop, so Load must run before the list, copy or rate-adjust paths have anything to
 * work on. Copying from another program, editing one camera in SchProgramEditForm and changing the
 * resolution each write to PropRec and then rebuild the list through RefreshScheduleList. A
 * confirmed resolution change also lowers the three rate settings of every camera that exceed what
 * the new resolution allows.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class SchProgramListForm : CommonForm
    {
        // 定数
        // ワードIDユーザー参照用、値は変更不可
        protected enum WordIds
        {
            /// <summary>
            /// Each member's value is an ID passed to MainApp.WordCtrl.GetWord to fetch the text
            /// for a label, button, column header or confirmation box.
            /// </summary>
            Dummy = 0,
            CopyOtherDay = 2241015,
            Copy = 3000007,

            Edit = 3000005,
            LabelResolution = 2221007,
            ListViewCamera = 2232005,
            ListViewManualRecQuality = 2241035,
            ListViewManualRecRate = 2241036,
            ListViewSchRecQuality = 2241037,
            ListViewSchRecRate = 2241038,
            ListViewEventRecQuality = 2241039,
            ListViewEventRecRate = 2241040,
            ListViewPreTime = 2241028,
            ListViewPostTime = 2241030,

            /// <summary>
            /// These two IDs supply the title and the message of the confirmation box shown by
            /// comboResolution_SelectedIndexChanged.
            /// </summary>
            ComfirmTitleChangeResolution = 3011003,
            ComfirmMsgChangeResolution = 3011025,
        }

        // Setting Page Listview列番号
        protected enum ListViewColNo
        {
            /// <summary>
            /// These are indexes into lstVwSetPg.Columns. They hold only because the constructor
            /// adds the nine columns in this order and RefreshScheduleList adds sub-items in the
            /// same order, so all three must be changed together.
            /// </summary>
            CamNo = 0,
            ManRecQuality = 1,
            ManRecRate = 2,
            SchRecQuality = 3,
            SchRecRate = 4,
            EventRecQuality = 5,
            EventRecRate = 6,
            EventPreRecTime = 7,
            EventPostRecTime = 8,
        };

        // メンバー変数
        protected int m_nMaxCameraCount;

        /// <summary>
        /// Backing field of ProgramNo; it selects which program's values every PropRec call in this
        /// form reads or writes.
        /// </summary>
        protected int m_programNo;

        /// <summary>
        /// True only while btnCopy_Click runs; the resolution handler reads it so that a change
        /// from 2 to 0 or 1 made during a copy skips the confirmation.
        /// </summary>
        protected bool m_nowCopying;

        public int ProgramNo
        {
            get { return (m_programNo); }
            set { m_programNo = value; }
        }

        // コンストラクタ
        public SchProgramListForm()
        {
            // Windows フォーム デザイナでは必要
            InitializeComponent();
        }

        //================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        //================================================================
        public SchProgramListForm(int programNo)
            :this()
        {
            // Stored first so that ProgramNo is valid by the time Load fires; the chained
            // parameterless constructor has already built the controls, so the texts and columns
            // set here replace the designer defaults.
            m_programNo = programNo;
            // ワードID取得
            labelCopyOtherPg.Text = MainApp.WordCtrl.GetWord((int)WordIds.CopyOtherDay);
            btnCopy.Text = MainApp.WordCtrl.GetWord((int)WordIds.Copy);
            btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            labelResolution.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelResolution);

            // The order of these calls defines the index each ListViewColNo member refers to and
            // must match the sub-item order in RefreshScheduleList; the first column holds the
            // camera number.
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewCamera));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewManualRecQuality));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewManualRecRate));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewSchRecQuality));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewSchRecRate));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewEventRecQuality));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewEventRecRate));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewPreTime));
            lstVwSetPg.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewPostTime));

            // Widths are set only for Japanese and English; any other language keeps the widths
            // the ListView gives newly added columns.
            if (SharedInstance.Language == WordingCtrl.LanguageType.Japanese)
            {
                lstVwSetPg.Columns[(int)ListViewColNo.CamNo].Width              = 70;
                lstVwSetPg.Columns[(int)ListViewColNo.ManRecQuality].Width      = 130;
                lstVwSetPg.Columns[(int)ListViewColNo.ManRecRate].Width         = 135;
                lstVwSetPg.Columns[(int)ListViewColNo.SchRecQuality].Width      = 145;
                lstVwSetPg.Columns[(int)ListViewColNo.SchRecRate].Width         = 145;
                lstVwSetPg.Columns[(int)ListViewColNo.EventRecQuality].Width    = 120;
                lstVwSetPg.Columns[(int)ListViewColNo.EventRecRate].Width       = 120;
                lstVwSetPg.Columns[(int)ListViewColNo.EventPreRecTime].Width    = 99;
                lstVwSetPg.Columns[(int)ListViewColNo.EventPostRecTime].Width   = 93;
            }
            else if (SharedInstance.Language == WordingCtrl.LanguageType.English)
            {
                lstVwSetPg.Columns[(int)ListViewColNo.CamNo].Width              = 70;
                lstVwSetPg.Columns[(int)ListViewColNo.ManRecQuality].Width      = 130;
                lstVwSetPg.Columns[(int)ListViewColNo.ManRecRate].Width         = 120;
                lstVwSetPg.Columns[(int)ListViewColNo.SchRecQuality].Width      = 140;
                lstVwSetPg.Columns[(int)ListViewColNo.SchRecRate].Width         = 130;
                lstVwSetPg.Columns[(int)ListViewColNo.EventRecQuality].Width    = 120;
                lstVwSetPg.Columns[(int)ListViewColNo.EventRecRate].Width       = 110;
                lstVwSetPg.Columns[(int)ListViewColNo.EventPreRecTime].Width    = 125;
                lstVwSetPg.Columns[(int)ListViewColNo.EventPostRecTime].Width   = 125;
            }

            // Edit stays disabled until exactly one row is selected, because btnEdit_Click needs a
            // selected camera row.
            btnEdit.Enabled = false;
        }

        //================================================================
        /// <summary>
        /// Form表示イベント
        /// </summary>
        //================================================================
        protected virtual void SchProgramListForm_Load(object sender, EventArgs e)
        {
            // フォーム名設置
            if (null != MainApp.PropRec)
            {
                // The title is this program's name read from PropRec; when PropRec is null the
                // title is left unchanged.
                this.Text = MainApp.PropRec.GetString(PropRecHD600.AP_CONTROL_PROGRAM_NAME, this.ProgramNo);
            }

            // The copy-source combo is filled for this program number, and the first entry is
            // selected only when at least one exists, so an empty list keeps no selection.
            CommonForm.AddComboBoxItems(PropRecHD600.AP_CONTROL_OTHER_PROGRAM, this.ProgramNo, this.comboCopyOtherPg);
            if (1 <= this.comboCopyOtherPg.Items.Count)
            {
                this.comboCopyOtherPg.SelectedIndex = 0;
            }

            // All resolution choices are added first, then the entry matching this program's
            // stored resolution is selected.
            CommonForm.AddComboBoxItems(PropRecHD600.AP_CONTROL_PROGRAM_RESOLUTION, this.comboResolution);
            CommonForm.SetComboBoxDefaultIndex(PropRecHD600.AP_CONTROL_PROGRAM_RESOLUTION, this.ProgramNo, this.comboResolution);

            // 配列数取得
            long ret = 0;
            if( null != MainApp.PropRec )
            {
                // The camera count has to be read before RefreshScheduleList, because every
                // per-camera loop stops at m_nMaxCameraCount. Any nonzero result aborts loading
                // with PropEditorException; with no PropRec the count stays 0 and the list is
                // built empty.
                ret = MainApp.PropRec.GetArrayLength(PropRecHD600.AP_CONTROL_CAMERA_COUNT_MAX, ref m_nMaxCameraCount);
                if (0 != ret)
                {
                    throw (new PropEditorException(4));
                }
            }
            RefreshScheduleList();

            // 編集ボタン非アクティブ
            btnEdit.Enabled = false;
        }
        //================================================================
        /// <summary>
        /// コピーボタン押下
        /// </summary>
        //================================================================
        protected virtual void btnCopy_Click(object sender, EventArgs e)
        {
            // Set for the duration of the copy so comboResolution_SelectedIndexChanged can tell a
            // copy from a user choice; it is cleared again at the end of this method.
            m_nowCopying = true;

            // The source program is the internal value of the selected copy-combo entry, not its
            // position in the list.
            int externalSrcProgramNo = this.comboCopyOtherPg.GetInternalVal();
            int valueResolution = 0;

            // The resolution is stored for this program before the combo is updated, so if
            // SetInternalVal raises the combo's change handler, that handler finds the stored
            // value already equal and returns without prompting or lowering rates.
            MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_PROGRAM_RESOLUTION, externalSrcProgramNo, ref valueResolution);
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_PROGRAM_RESOLUTION, this.ProgramNo, valueResolution);
            this.comboResolution.SetInternalVal(valueResolution);

            // For each camera up to m_nMaxCameraCount, the eight settings shown in the list are
            // copied from the source program to the same camera index of this program. One
            // variable is reused, each Get filling it just before the matching Set.
            for (int nCamCount = 0; nCamCount < m_nMaxCameraCount; nCamCount++)
            {
                int value = 0;

                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_QUALITY, externalSrcProgramNo, nCamCount, ref value);
                MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_QUALITY, this.ProgramNo, nCamCount, value);

                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, externalSrcProgramNo, nCamCount, ref value);
                MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, this.ProgramNo, nCamCount, value);

                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_QUALITY, externalSrcProgramNo, nCamCount, ref value);
                MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_QUALITY, this.ProgramNo, nCamCount, value);

                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, externalSrcProgramNo, nCamCount, ref value);
                MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, this.ProgramNo, nCamCount, value);

                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_QUALITY, externalSrcProgramNo, nCamCount, ref value);
                MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_QUALITY, this.ProgramNo, nCamCount, value);

                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, externalSrcProgramNo, nCamCount, ref value);
                MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, this.ProgramNo, nCamCount, value);

                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_PRE, externalSrcProgramNo, nCamCount, ref value);
                MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_PRE, this.ProgramNo, nCamCount, value);

                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_POST, externalSrcProgramNo, nCamCount, ref value);
                MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_POST, this.ProgramNo, nCamCount, value);
            }

            // Rebuilding clears the list and its selection, so Edit is disabled again to match.
            RefreshScheduleList();
            btnEdit.Enabled = false;

            m_nowCopying = false;
        }
        //================================================================
        /// <summary>
        /// リスト選択位置変更
        /// </summary>
        //================================================================
        protected virtual void lstVwSetPg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1; Edit is enabled exactly when one row is
            // selected.
            if (1 == ((ListView)sender).SelectedItems.Count)
            {
                // 編集ボタン有効
                btnEdit.Enabled = true;
            }
            else
            {
                // 編集ボタン無効
                btnEdit.Enabled = false;
            }
        }
        //================================================================
        /// <summary>
        /// 編集ボタン押下
        /// </summary>
        //================================================================
        protected virtual void btnEdit_Click(object sender, EventArgs e)
        {
            // Guards against a click arriving when no row is selected.
            if (0 >= this.lstVwSetPg.SelectedItems.Count)
            {
                return;
            }
            ListViewItem lvi = this.lstVwSetPg.SelectedItems[0];

            // The row index serves as the camera index, which holds because RefreshScheduleList
            // adds one row per camera in order starting at camera 0; the row labelled "3" is
            // camera 2.
            int nCamera = this.lstVwSetPg.SelectedItems[0].Index;

            // The dialog receives this program, the resolution currently chosen in the combo and
            // the camera index, so it can offer choices that fit that resolution.
            SchProgramEditForm spefForm = new SchProgramEditForm(this.ProgramNo, this.comboResolution.GetInternalVal(), nCamera);

            // Any result other than OK discards the dialog without touching MainApp.PropRec.
            if (System.Windows.Forms.DialogResult.OK != spefForm.ShowDialog())
            {
                spefForm.Dispose();
                return;
            }

            int nValue = 0;

            // On OK, the eight values for this program and camera are read from the dialog's own
            // PropRec and written into MainApp.PropRec; this has to happen before the dialog is
            // disposed.
            spefForm.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_QUALITY, this.ProgramNo, nCamera, ref nValue);
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_QUALITY, this.ProgramNo, nCamera, nValue);

            spefForm.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, this.ProgramNo, nCamera, ref nValue);
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, this.ProgramNo, nCamera, nValue);

            spefForm.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_QUALITY, this.ProgramNo, nCamera, ref nValue);
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_QUALITY, this.ProgramNo, nCamera, nValue);

            spefForm.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, this.ProgramNo, nCamera, ref nValue);
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, this.ProgramNo, nCamera, nValue);

            spefForm.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_QUALITY, this.ProgramNo, nCamera, ref nValue);
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_QUALITY, this.ProgramNo, nCamera, nValue);

            spefForm.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, this.ProgramNo, nCamera, ref nValue);
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, this.ProgramNo, nCamera, nValue);

            spefForm.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_PRE, this.ProgramNo, nCamera, ref nValue);
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_PRE, this.ProgramNo, nCamera, nValue);

            spefForm.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_POST, this.ProgramNo, nCamera, ref nValue);
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_POST, this.ProgramNo, nCamera, nValue);

            // Rebuilding clears the selection, so the edited row is selected and focused again
            // below, which lets the list's change handler enable Edit once more.
            RefreshScheduleList();
            spefForm.Dispose();

            lstVwSetPg.Items[nCamera].Selected = true;
            lstVwSetPg.Items[nCamera].Focused = true;
        }
        //================================================================
        /// <summary>
        /// スケジュールリストビュー更新
        /// </summary>
        //================================================================
        protected virtual void RefreshScheduleList()
        {
            // Removes every row and rebuilds one per camera, in camera order, from the values
            // stored for this program in MainApp.PropRec.
            this.lstVwSetPg.Items.Clear();
            ListViewItem lstViewItem = null;

            int nValue = 0;     //プロパティ用
            String sWord = String.Empty;

            for (int nCamCount = 0; nCamCount < m_nMaxCameraCount; nCamCount++)
            {
                // The first column shows the camera index plus one, so camera 0 is listed as "1".
                lstViewItem = new ListViewItem((nCamCount + 1).ToString());

                // 手動録画画質値取得
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_QUALITY, this.ProgramNo, nCamCount, ref nValue);
                // Each column takes two steps: GetValue reads the stored internal value into
                // nValue, then GetString turns that value into the displayed text. nValue and
                // sWord are reused across columns and cameras.
                MainApp.PropRec.GetString(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_QUALITY, nValue, ref sWord);
                lstViewItem.SubItems.Add(sWord);

                // 手動録画フレームレート値取得
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, this.ProgramNo, nCamCount, ref nValue);
                MainApp.PropRec.GetString(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, nValue, ref sWord);
                lstViewItem.SubItems.Add(sWord);

                // スケジュール録画画質値取得
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_QUALITY, this.ProgramNo, nCamCount, ref nValue);
                MainApp.PropRec.GetString(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_QUALITY, nValue, ref sWord);
                lstViewItem.SubItems.Add(sWord);

                // スケジュール録画フレームレート値取得
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, this.ProgramNo, nCamCount, ref nValue);
                MainApp.PropRec.GetString(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, nValue, ref sWord);
                lstViewItem.SubItems.Add(sWord);

                // イベント録画画質値取得
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_QUALITY, this.ProgramNo, nCamCount, ref nValue);
                MainApp.PropRec.GetString(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_QUALITY, nValue, ref sWord);
                lstViewItem.SubItems.Add(sWord);

                // イベント録画フレームレート値取得
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, this.ProgramNo, nCamCount, ref nValue);
                MainApp.PropRec.GetString(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, nValue, ref sWord);
                lstViewItem.SubItems.Add(sWord);

                // プレイベント録画時間
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_PRE, this.ProgramNo, nCamCount, ref nValue);
                MainApp.PropRec.GetString(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_PRE, nValue, ref sWord);
                lstViewItem.SubItems.Add(sWord);

                // ポストイベント録画
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_POST, this.ProgramNo, nCamCount, ref nValue);
                MainApp.PropRec.GetString(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_TIME_POST, nValue, ref sWord);
                lstViewItem.SubItems.Add(sWord);


                // The row is added only after all eight sub-items, keeping them aligned with the
                // column headers set in the constructor.
                this.lstVwSetPg.Items.Add(lstViewItem);
            }
        }

        /// <summary>
        /// Runs whenever the resolution combo's selection changes, whether from the user or from
        /// code that sets the combo, such as the cancel path below.
        /// </summary>
        protected virtual void comboResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            int newResolution = this.comboResolution.GetInternalVal();

            int oldValue = 0;
            MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_PROGRAM_RESOLUTION, this.ProgramNo, ref oldValue);
            // Returning when the combo already matches the stored value stops code-driven
            // selections, such as restoring oldValue after a cancel, from prompting or lowering
            // rates a second time.
            if (newResolution == oldValue)
            {
                return;
            }

            // Confirmation is asked when moving from 2 to 0 or 1 unless a copy is running, and
            // when moving from 0 or 1 to 2 in any case. For example, 2 to 1 during a copy, or 0 to
            // 1 at any time, applies with no prompt, while 1 to 2 always asks, with Cancel as the
            // default button.
            if ((!m_nowCopying && 2 == oldValue && (0 == newResolution || 1 == newResolution)) ||
                (2 == newResolution && (0 == oldValue || 1 == oldValue)))
            {
                DialogResult dlgRet = MessageBox.Show(MainApp.WordCtrl.GetWord((int)WordIds.ComfirmMsgChangeResolution),
                                                MainApp.WordCtrl.GetWord((int)WordIds.ComfirmTitleChangeResolution),
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dlgRet)
                {
                    // On cancel the stored value has not been touched yet, so only the combo needs
                    // to be put back to match it.
                    this.comboResolution.SetInternalVal(oldValue);  // 変更前の値で解像度のコンボ表示を元に戻す
                    return;
                }
            }
            // The new resolution is stored first, then every camera's rates are lowered to fit it,
            // then the list is rebuilt to show the adjusted values.
            MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_PROGRAM_RESOLUTION, this.ProgramNo, newResolution);
            AdjustRates(newResolution);       //字の解像度に合わせてRate（FPS値）の値を制限。範囲外であった時は最大値を設定
            RefreshScheduleList();
        }

        /// <summary>
        /// For every camera, checks the manual, schedule and event rates against newResolution and
        /// lowers a rate only when it is above the largest option. A nonzero CheckValue result
        /// marks a rate as not allowed, and GetOption then supplies the option list, whose last
        /// element is taken as the maximum. For example, with options ending at 15, a stored 30
        /// becomes 15, while a stored 3 that fails the check stays 3 because it is not above 15.
        /// Quality settings and pre/post times are never changed here.
        /// </summary>
        protected virtual void AdjustRates(int newResolution)
        {
            int ret = 0;
            int externalSrcInternalValue = 0;
            int[] values = null;

            // The loop runs up to m_nMaxCameraCount, so it does nothing until Load has read the
            // camera count.
            for (int nCamCount = 0; nCamCount < m_nMaxCameraCount; nCamCount++)
            {
                // (1) MANUAL REC RATE
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, this.ProgramNo, nCamCount, ref externalSrcInternalValue);

                ret = MainApp.PropRec.CheckValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, newResolution, externalSrcInternalValue);
                if (0 != ret)
                {
                    // The array is reset before each GetOption call so the list compared below is
                    // the one filled by that call for this rate and resolution.
                    values = null;
                    MainApp.PropRec.GetOption(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, newResolution, ref values);
                    if (values[values.Length - 1] < externalSrcInternalValue)
                    {
                        MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_MANUAL_REC_RATE, this.ProgramNo, nCamCount, values[values.Length - 1]);
                    }
                }

                // (2) SCH REC RATE
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, this.ProgramNo, nCamCount, ref externalSrcInternalValue);

                ret = MainApp.PropRec.CheckValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, newResolution, externalSrcInternalValue);
                if (0 != ret)
                {
                    values = null;
                    MainApp.PropRec.GetOption(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, newResolution, ref values);
                    if (values[values.Length - 1] < externalSrcInternalValue)
                    {
                        MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_SCH_REC_RATE, this.ProgramNo, nCamCount, values[values.Length - 1]);
                    }
                }

                // (3) EVENT REC RATE
                MainApp.PropRec.GetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, this.ProgramNo, nCamCount, ref externalSrcInternalValue);

                ret = MainApp.PropRec.CheckValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, newResolution, externalSrcInternalValue);
                if (0 != ret)
                {
                    values = null;
                    MainApp.PropRec.GetOption(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, newResolution, ref values);
                    if (values[values.Length - 1] < externalSrcInternalValue)
                    {
                        MainApp.PropRec.SetValue(PropRecHD600.AP_CONTROL_CAMERA_EVENT_REC_RATE, this.ProgramNo, nCamCount, values[values.Length - 1]);
                    }
                }
            }
        }
    }
}
