/*
 * Edits one day's schedule table: a fixed number of rows, each with a start time, an end time, a
 * program and five on/off flags. Load fills the hidden template row's combos with options from
 * MainApp.PropRec, clones that row once per row count, keeps the clones in m_timeTblCtrls, and
 * loads the day chosen by ModeIndex into them and into m_timeTblBase. Copy reloads the controls
 * from another day and leaves that snapshot alone. Save checks every field, each row and then the
 * whole table through PropRec.CheckValue, stops at the first failure, and sets DialogResult to OK
 * only after filling m_timeTblSetting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// スケジュール設定時刻画面
    /// </summary>
    public partial class SchTimeTblForm : CommonForm
    {

        /// <summary>
        /// Read in Load through GetArrayLength. It sizes m_timeTblCtrls, m_timeTblBase and
        /// m_timeTblSetting and bounds every per-row loop, so it must be set before any row is
        /// built or read.
        /// </summary>
        protected int m_nMaxLineCnt = 0;                ///< 設定行数
        /// <summary>
        /// Zero-based day index. Load passes it unchanged to GetValueSchMode but adds one when it
        /// asks PropRec for the copy-source options and for the window title; btnCopy_Click
        /// subtracts one from the chosen copy value to return to this base.
        /// </summary>
        protected int m_modeIndex = 0;                  ///< 発火によるスケジュール情報の更新
        /// <summary>
        /// One entry per row, in display order. The index is also stored in the Tag of that row's
        /// end-hour combo, which is how the end-hour handler finds its row.
        /// </summary>
        protected TimeTblItemInfo[] m_timeTblCtrls;     ///< 操作コントロール群へのアクセサ
        /// <summary>
        /// Snapshot of the values read when the form loaded. Only Load fills it; a Copy changes the
        /// controls but not this array.
        /// </summary>
        protected TimeTableSetInfo[] m_timeTblBase;     ///< 元の値
        /// <summary>
        /// Built anew on each save attempt. Program and flags are written row by row while
        /// checking, and the times are written only after the whole-table check passes.
        /// </summary>
        protected TimeTableSetInfo[] m_timeTblSetting;  ///< 変更後の値

        /// <summary>
        /// 言語固有の文字列へのアクセサ定義
        /// 対文字列用ID
        /// </summary>
        protected enum WordIds
        {
            /// <summary>
            /// ダミー
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// 他曜日の設定をコピー
            /// </summary>
            CopyOtherDay = 2241010,
            /// <summary>
            /// プログラム設定
            /// </summary>
            PgSetting = 2241011,
            /// <summary>
            /// バックアップスケジュール設定
            /// スケジュール設定(個別設定)
            /// </summary>
            LabelNewTimeTableSetup = 2241041,
            /// <summary>
            /// 時間帯
            /// </summary>
            Period = 2241012,
            /// <summary>
            /// 開始時刻
            /// </summary>
            StartTime = 2241013,
            /// <summary>
            /// 終了時刻
            /// </summary>
            EndTime = 2241014,
            /// <summary>
            /// プログラム
            /// </summary>
            Program = 2241015,
            /// <summary>
            /// 警報動作
            /// </summary>
            AlarmMovement = 2241016,
            /// <summary>
            /// FTPアラーム送信
            /// </summary>
            FtpSendAlarm = 2241018,
            /// <summary>
            /// アラームメッセージ
            /// </summary>
            AlarmMessage = 2241019,
            /// <summary>
            /// パナアラーム
            /// </summary>
            PanaAlarmProtocol = 2241020,
            /// <summary>
            /// メール通知
            /// </summary>
            AlarmMail = 2241033,
            /// <summary>
            /// コピー
            /// </summary>
            Copy = 3000007,
            /// <summary>
            /// 表示
            /// </summary>
            PgDisplay = 3000008,
            /// <summary>
            /// 設定保存
            /// </summary>
            Save = 3000003,
            /// <summary>
            /// キャンセル
            /// </summary>
            Cancel = 110200041,
        }

        /// <summary>
        /// 発火による曜日情報の取得
        /// get/set ModeIndex プロパティ
        /// get/set modeIndex
        /// </summary>
        public int ModeIndex
        {
            get { return m_modeIndex; }
            // Set this before the form is shown. Load reads it once to pick the day's values, the
            // copy options and the title, and later changes have no effect on the loaded rows.
            set { m_modeIndex = value; }
        }
        /// <summary>
        /// 基準となるスケジュール情報の取得
        /// get TimeTblBase プロパティ
        /// get m_timeTblBase
        /// </summary>
        public TimeTableSetInfo[] TimeTblBase
        {
            // Stays null until Load has run.
            get{ return m_timeTblBase; }
        }
        ///<summary>
        ///指定スケジュール情報の取得
        /// get TimeTblSetting プロパティ
        /// get m_timeTblSetting
        /// </summary>
        public TimeTableSetInfo[] TimeTblSetting
        {
            // Stays null until the Save button has been pressed at least once.
            get { return m_timeTblSetting; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SchTimeTblForm()
        {
            // Must come first, because the lines below overwrite the designer's fixed texts with
            // strings from MainApp.WordCtrl.
            this.InitializeComponent();

            // 言語に基づき文字列を更新する
            this.labelCopyOtherDay.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.CopyOtherDay);
            this.labelPgSetting.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.PgSetting);
            this.labelNewTimeTableSetup.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.LabelNewTimeTableSetup);
            this.labelTitlePeriod.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.Period);
            this.labelTitleStartTime.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.StartTime);
            this.labelTitleEndTime.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.EndTime);
            this.labelTitlePg.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.Program);
            // The event column header gets the AlarmMovement word; there is no WordIds entry for
            // the combo's own name.
            this.labelTitleEvent.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.AlarmMovement);
            this.labelTitleFtpSendAlarm.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.FtpSendAlarm);
            this.labelTitleAlarmMessage.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.AlarmMessage);
            this.labelTitlePanaAlarmProtocol.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.PanaAlarmProtocol);
            this.labelTitleAlarmMail.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.AlarmMail);
            this.btnCopy.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.Copy);
            this.btnPgDisplay.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.PgDisplay);
            this.btnSave.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.Save);
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.Cancel);

            // The designer row is only a template. Load places its first clone at the template's
            // position, so the template is hidden to keep it from showing under that clone.
            this.panelSchTimeTbl.Visible = false;
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SchTimeTblForm_Load(object sender, EventArgs e)
        {
            // 日英設定時に、フォント調整する
            if (AcCommon.WordingCtrl.LanguageType.ENG == SharedInstance.Language)
            {
                // Only the column header panel is refitted, with the standard face at 6.5 points;
                // the rows, the copy and program bars and the buttons keep the designer font.
                AcForms.CmnForm.UpdateFontAll(this.panelTitleSchTimeTbl, SharedInstance.StdFontFaceName, (Single)6.5);
            }
            // Reused for every option lookup below; each GetOption call replaces it through ref.
            Int32[] intArray = null;
            Int32 intPropID = 0;
            ///////////////////////////////////////////////////////////////////////////////////
            //  時刻関係の設定値ファイルの読み込み
            //  スケジュール設定>まとめて設定
            ///////////////////////////////////////////////////////////////////////////////////
            {
                intPropID = (int)RecProperties.PropRecKind.SchTimeCopyDate;
                // This lookup is keyed by the one-based day, so the offered copy sources depend on
                // the day being edited.
                MainApp.PropRec.GetOption(intPropID,
                                          this.m_modeIndex + 1,
                                          ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    // 休日関連の選択肢はコピー元から除外する
                    if (8 != intArray[ii] &&
                        9 != intArray[ii])
                    {
                        // Each entry pairs an internal value with its display string;
                        // GetInternalVal and SetInternalVal work on the internal value, not the
                        // list position.
                        this.comboCopyOtherDay.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                    }
                }
                // Selects the first value returned, taken from the unfiltered array; an empty
                // option array would throw IndexOutOfRangeException here.
                this.comboCopyOtherDay.SetInternalVal(intArray[0]);

                intPropID = (int)RecProperties.PropRecKind.SchTimeProgram;
                // The program bar uses the same program option list as each row's program combo
                // below.
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboPgSet.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }
                // Preselects the first program option, which btnPgDisplay_Click passes to the
                // program list dialog.
                this.comboPgSet.SetInternalVal(intArray[0]);
            }
            // スケジューラ
            {

                // Only the option lists are filled here; which value each row shows is chosen
                // later in GetValueSchMode. The end-minute list is not filled here, since its
                // options depend on the end hour and are built in
                // comboEndHour_SelectedIndexChanged.
                intPropID = (int)RecProperties.PropRecKind.SchTimeStartHour;
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboStartHour.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }

                intPropID = (int)RecProperties.PropRecKind.SchTimeStartMin;
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboStartMinute.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }

                intPropID = (int)RecProperties.PropRecKind.SchTimeEndHour;
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboEndHour.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }

                // PGはL_TIME_SET_PGMと共用
                intPropID = (int)RecProperties.PropRecKind.SchTimeProgram;
                // comboPg and comboPgSet draw from the same property, so a program value means the
                // same thing in both.
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboPg.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }

                intPropID = (int)RecProperties.PropRecKind.SchTimeEvent;
                // GetValueSchMode selects 0 or 1 in this combo and the four flag combos below, and
                // btnSave_Click treats only the value 1 as true.
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboEvent.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }

                intPropID = (int)RecProperties.PropRecKind.SchTimeAlmPopup;
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboAlarmMessage.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }

                intPropID = (int)RecProperties.PropRecKind.SchTimeFtpAlmSend;
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboFtpSendAlarm.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }

                intPropID = (int)RecProperties.PropRecKind.SchTimePanpSend;
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboPanaAlarmProtocol.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }

                intPropID = (int)RecProperties.PropRecKind.SchTimeAlmMailSend;
                MainApp.PropRec.GetOption(intPropID, ref intArray);
                for (Int32 ii = 0; ii < intArray.Length; ii++)
                {
                    this.comboAlarmMail.Add(intArray[ii], MainApp.PropRec.GetString(intPropID, intArray[ii]));
                }
            }


            Int32 intLen = 0;
            ///////////////////////////////////////////////////////////////////////////////////
            //  最大ＮｏＭａｘの取得
            //
            //  制限を超えている場合はエラーとする
            ///////////////////////////////////////////////////////////////////////////////////
            intLen = MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.SchTimePeriodTblDisp, ref m_nMaxLineCnt);
            // A non-zero return means the row count could not be read. Loading stops with
            // PropEditorException(4) before any row is created.
            if (intLen != 0)
            {	// パラメタエラー
                throw new PropEditorException(4);
            }

            // 初期化

            this.m_timeTblCtrls = new TimeTblItemInfo[this.m_nMaxLineCnt];
            // Builds one row per table entry by copying the hidden template.
            for (Int32 ii = 0; ii < this.m_nMaxLineCnt; ii++)
            {
                System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
                // Rows stack downward with a 2-pixel gap. With the template at (10, 164) and
                // height 32, row 0 lands at y 164, row 1 at 198 and row 2 at 232.
                panel.Location = new System.Drawing.Point(this.panelSchTimeTbl.Location.X, (ii * (this.panelSchTimeTbl.Height + 2)) + this.panelSchTimeTbl.Location.Y);
                panel.Size = this.panelSchTimeTbl.Size;
                panel.BorderStyle = this.panelSchTimeTbl.BorderStyle;
                panel.TabIndex = 4;

                // Each row gets its own instances cloned from the template controls, whose option
                // lists were filled above.
                AcForms.LabelExt lblPeriodNo = this.labelPeriodNo.Clone();

                AcForms.ComboBoxExt cmbStartHour = this.comboStartHour.Clone();
                AcForms.ComboBoxExt cmbStartMinute = this.comboStartMinute.Clone();
                AcForms.ComboBoxExt cmbEndHour = this.comboEndHour.Clone();
                // The handler is attached to each clone here; it reads the clone's Tag, set below,
                // to find the row whose end-minute list it rebuilds.
                cmbEndHour.SelectedIndexChanged += new System.EventHandler(this.comboEndHour_SelectedIndexChanged);
                AcForms.ComboBoxExt cmbEndMinute = this.comboEndMinute.Clone();
                // The time panel is built by copying location, size, border and color by hand,
                // while the single-combo panels below use base.ClonePanel.
                System.Windows.Forms.Panel panelTime = new System.Windows.Forms.Panel();
                panelTime.Location = this.panelTime.Location;
                panelTime.Size = this.panelTime.Size;
                panelTime.BorderStyle = this.panelTime.BorderStyle;
                panelTime.BackColor = this.panelTime.BackColor;
                panelTime.Controls.Add(cmbStartHour);
                panelTime.Controls.Add(cmbStartMinute);
                panelTime.Controls.Add(cmbEndHour);
                panelTime.Controls.Add(cmbEndMinute);

                AcForms.ComboBoxExt cmbPg = this.comboPg.Clone();
                // The panel clones are empty until their combos are added, so each combo is added
                // right after its panel is created.
                System.Windows.Forms.Panel panelPg = base.ClonePanel(this.panelPg);
                panelPg.Controls.Add(cmbPg);
                AcForms.ComboBoxExt cmbEvent = this.comboEvent.Clone();
                System.Windows.Forms.Panel panelEvent = base.ClonePanel(this.panelEvent);
                panelEvent.Controls.Add(cmbEvent);
                AcForms.ComboBoxExt cmbAlarmMessage = this.comboAlarmMessage.Clone();
                // The alarm-message combo lives in the panel named panelAlarmProtocol, as in the
                // designer.
                System.Windows.Forms.Panel panelAlarmProtocol = base.ClonePanel(this.panelAlarmProtocol);
                panelAlarmProtocol.Controls.Add(cmbAlarmMessage);
                AcForms.ComboBoxExt cmbFtpSendAlarm = this.comboFtpSendAlarm.Clone();
                System.Windows.Forms.Panel panelFtpSendAlarm = base.ClonePanel(this.panelFtpSendAlarm);
                panelFtpSendAlarm.Controls.Add(cmbFtpSendAlarm);
                AcForms.ComboBoxExt cmbPanaAlarmProtocol = this.comboPanaAlarmProtocol.Clone();
                System.Windows.Forms.Panel panelPanaAlarmProtocol = base.ClonePanel(this.panelPanaAlarmProtocol);
                panelPanaAlarmProtocol.Controls.Add(cmbPanaAlarmProtocol);
                AcForms.ComboBoxExt cmbAlarmMail = this.comboAlarmMail.Clone();
                System.Windows.Forms.Panel panelAlarmMail = base.ClonePanel(this.panelAlarmMail);
                panelAlarmMail.Controls.Add(cmbAlarmMail);

                // The controls keep the template's coordinates inside their row panel, so adding
                // them is enough to align them under the column headers.
                panel.Controls.Add(lblPeriodNo);
                panel.Controls.Add(panelTime);
                panel.Controls.Add(panelPg);
                panel.Controls.Add(panelEvent);
                panel.Controls.Add(panelFtpSendAlarm);
                panel.Controls.Add(panelAlarmProtocol);
                panel.Controls.Add(panelPanaAlarmProtocol);
                panel.Controls.Add(panelAlarmMail);

                // Row panels are added to the form itself, not to the hidden template panel, so
                // they stay visible.
                this.Controls.Add(panel);

                // A boxed Int32 row index; comboEndHour_SelectedIndexChanged casts it back to
                // index m_timeTblCtrls.
                cmbEndHour.Tag = ii;

                // The constructor takes parameters by position, so this order decides which
                // property returns which control, for example cmbAlarmMessage becomes ComboAlmMsg
                // and cmbPanaAlarmProtocol becomes ComboPanaAlm.
                this.m_timeTblCtrls[ii] = new TimeTblItemInfo(panel,
                                                              lblPeriodNo,
                                                              panelTime,
                                                              cmbStartHour,
                                                              cmbStartMinute,
                                                              cmbEndHour,
                                                              cmbEndMinute,
                                                              panelPg,
                                                              cmbPg,
                                                              panelEvent,
                                                              cmbEvent,
                                                              panelFtpSendAlarm,
                                                              cmbFtpSendAlarm,
                                                              panelAlarmProtocol,
                                                              cmbAlarmMessage,
                                                              panelPanaAlarmProtocol,
                                                              cmbPanaAlarmProtocol,
                                                              panelAlarmMail,
                                                              cmbAlarmMail);
            }

            ///////////////////////////////////////////////////////////////////////////////////
            //  コントロールの初期化
            ///////////////////////////////////////////////////////////////////////////////////
            // コントロールの初期化
            this.m_timeTblBase = new TimeTableSetInfo[this.m_nMaxLineCnt];
            // The entries must exist before GetValueSchMode writes into them, because it assigns
            // fields and does not create elements.
            for (Int32 ii = 0; ii < m_timeTblBase.Length; ii++)
            {
                this.m_timeTblBase[ii] = new TimeTableSetInfo();
            }
            // Fills the controls with the day being edited and also records the same values in
            // m_timeTblBase for callers to compare against.
            this.GetValueSchMode(this.m_modeIndex, this.m_timeTblBase);

            ///////////////////////////////////////////////////////////////////////////////////
            for (Int32 ii = 0; ii < this.m_timeTblCtrls.Length; ii++)
            {
                // Row labels are numbered from 1, while m_timeTblCtrls and the PropRec row index
                // start at 0.
                int n = ii + 1;
                this.m_timeTblCtrls[ii].LabelPeriod.Text = n.ToString();
            }

            //////////////////////////////////////////////////////////////////////////////
            // フォームのタイトル設定
            //////////////////////////////////////////////////////////////////////////////
            Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SchTimeDateTblDisp,
                                              (this.m_modeIndex + 1));
        }

        /// <summary>
        /// まとめて設定・個別設定コピーボタンをクリックした時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // コピーの実行
            this.GetValueSchMode(this.comboCopyOtherDay.GetInternalVal() - 1, null);
        }

        /// <summary>
        /// まとめて設定・個別設定表示ボタンをクリックした時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPgDisplay_Click(object sender, EventArgs e)
        {
            // Model index 4 opens the HD700 variant, any other model the base list. Both receive
            // the program value selected in the program bar.
            SchProgramListForm frm = (MainApp.DevInfo.IndexModel == 4) ? new RecHD700.SchProgramListFormHD700(this.comboPgSet.GetInternalVal()) : new SchProgramListForm(this.comboPgSet.GetInternalVal());
            // Modal; the schedule form waits until the list closes.
            frm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            frm.Dispose();
        }

        /// <summary>
        /// 最分が終了のときは0分のみ設定可にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboEndHour_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any row's end-hour combo can raise this.
            AcForms.ComboBoxExt comboSender = (AcForms.ComboBoxExt)sender;
            Int32 lineNo = (Int32)comboSender.Tag;
            // The row comes from the Tag set when the row was built.
            AcForms.ComboBoxExt cmbEndMinute = this.m_timeTblCtrls[(Int32)comboSender.Tag].ComboTimeEndMinute;
            // The current minute is kept before the list is cleared, so it can be selected again
            // if the new hour offers it.
            Int32 prevMinVal = cmbEndMinute.GetInternalVal();
            cmbEndMinute.Clear();
            Int32[] optMinute = null;
            Int32 intPropID = 0;
            intPropID = (int)RecProperties.PropRecKind.SchTimeEndMin;
            // The end-minute options are looked up with the selected end hour as an extra key, so
            // each hour can offer a different minute list.
            MainApp.PropRec.GetOption(intPropID, comboSender.GetInternalVal(), ref optMinute);
            for (Int32 ii = 0; ii < optMinute.Length; ii++)
            {
                cmbEndMinute.Add(optMinute[ii], MainApp.PropRec.GetString(intPropID, optMinute[ii]));
            }
            // When the end hour is 24, the second option returned is selected, whatever was chosen
            // before; for any other hour the earlier minute is restored. For example, moving from
            // 10:30 to 11 rebuilds the list and tries to select 30 again. At hour 24, the option
            // array must have at least two entries, or the index below throws.
            if (24 == comboSender.GetInternalVal())
            {
                cmbEndMinute.SetInternalVal(optMinute[1]);
            }
            else
            {
                cmbEndMinute.SetInternalVal(prevMinVal);
            }
        }

        /// <summary>
        /// 設定保存ボタンをクリックした時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Int32 retCode;
            Boolean bBuf;

            // A fresh array on every attempt, so values from a rejected attempt do not carry over.
            this.m_timeTblSetting = new TimeTableSetInfo[this.m_nMaxLineCnt];
            for (Int32 ii = 0; ii < this.m_timeTblSetting.Length; ii++)
            {
                this.m_timeTblSetting[ii] = new TimeTableSetInfo();
            }

            // tmIO is reused: it holds the start hour and minute for the start check, then the end
            // hour and minute for the end check.
            Lorvolin.Bus.AdminConsole.AcDocument.TimeIO tmIO = new Lorvolin.Bus.AdminConsole.AcDocument.TimeIO();
            // One TimeTable is reused for every row; its values are moved into a new element of
            // tmTb once the row's time checks pass.
            Lorvolin.Bus.AdminConsole.AcDocument.TimeTable tmTbl = new Lorvolin.Bus.AdminConsole.AcDocument.TimeTable();
            Lorvolin.Bus.AdminConsole.AcDocument.TimeTable []tmTb = new Lorvolin.Bus.AdminConsole.AcDocument.TimeTable[m_nMaxLineCnt];

            for (Int32 ii = 0; ii < m_nMaxLineCnt; ii++)
            {
                // Combo values are narrowed to byte to fit TimeTable.
                tmTbl.StartHour = (byte)this.m_timeTblCtrls[ii].ComboTimeStartHour.GetInternalVal();
                tmTbl.StartMin = (byte)this.m_timeTblCtrls[ii].ComboTimeStartMinute.GetInternalVal();
                tmTbl.StopHour = (byte)this.m_timeTblCtrls[ii].ComboTimeEndHour.GetInternalVal();
                tmTbl.StopMin = (byte)this.m_timeTblCtrls[ii].ComboTimeEndMinute.GetInternalVal();
                // 開始時刻のチェック（個別の項目）
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeStartHour,
                                                     (Int32)tmTbl.StartHour);

                // Each failed check follows the same pattern: report the error code against the
                // combo at fault and return. DialogResult stays unset, so the dialog stays open
                // and later rows are not checked.
                if (0 != retCode)
                {	// 時（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboTimeStartHour,
                                         retCode);
                    return;
                }
                // パネリンク用に通番を保持する
                tmIO.TimeHour = tmTbl.StartHour;

                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeStartMin,
                                                     (Int32)tmTbl.StartMin);
                if (0 != retCode)
                {	// 分（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboTimeStartMinute,
                                         retCode);
                    return;
                }
                // パネリンク用に通番を保持する
                tmIO.TimeMinute = tmTbl.StartMin;

                // Checks start hour and minute together through tmIO. Any error is shown on the
                // start-hour combo.
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeStart,
                                                     tmIO);

                if (0 != retCode)
                {	// サーバ連携（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboTimeStartHour,
                                         retCode);
                    return;
                }

                // 終了時刻のチェック（個別の項目）
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeEndHour,
                                                     (Int32)tmTbl.StopHour);
                if (0 != retCode)
                {	// 時（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboTimeEndHour,
                                         retCode);
                    return;
                }
                // パネリンク用に通番を保持する
                tmIO.TimeHour = tmTbl.StopHour;

                // The end-minute check also receives the end hour, matching the per-hour minute
                // lists built in the end-hour handler.
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeEndMin,
                                                     (Int32)tmTbl.StopHour, (Int32)tmTbl.StopMin);
                if (0 != retCode)
                {	// 分（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboTimeEndMinute,
                                         retCode);
                    return;
                }
                // パネリンク用に通番を保持する
                tmIO.TimeMinute = tmTbl.StopMin;

                // Combined end-time check; tmIO now holds the end hour and minute written just
                // above.
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeEnd,
                                                     tmIO);
                if (0 != retCode)
                {	// サーバ連携（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboTimeEndHour,
                                         retCode);
                    return;
                }

                // Checks this row's start and end against each other, using the full TimeTable
                // with all four parts.
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeStartEnd,
                                                     tmTbl);
                if (0 != retCode)
                {	// 開始終了サーバ連携（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboTimeStartHour,
                                         retCode);
                    return;
                }
                // Gives the row its own TimeTable filled from tmTbl through op_Assign, since tmTbl
                // is overwritten for the next row.
                tmTb[ii] = new Lorvolin.Bus.AdminConsole.AcDocument.TimeTable();
                tmTb[ii].op_Assign(tmTbl);

                // 行ごとのスケジュール設定
                // Program
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeProgram,
                                                     this.m_timeTblCtrls[ii].ComboPgm.GetInternalVal());
                if (0 != retCode)
                {	// プログラム（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboPgm,
                                         retCode);
                    return;
                }
                // The program is stored as the raw internal value that passed the check.
                this.m_timeTblSetting[ii].Program = this.m_timeTblCtrls[ii].ComboPgm.GetInternalVal();

                // Event
                bBuf = ConvertIntToBool(this.m_timeTblCtrls[ii].ComboEvent.GetInternalVal());
                // Flags are checked and stored as bool: ConvertIntToBool maps only the value 1 to
                // true.
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeEvent,
                                                     bBuf);
                if (0 != retCode)
                {	// アラーム動作（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboEvent,
                                         retCode);
                    return;
                }
                this.m_timeTblSetting[ii].Event = bBuf;

                // AlarmMsg
                bBuf = ConvertIntToBool(this.m_timeTblCtrls[ii].ComboAlmMsg.GetInternalVal());
                // Same check-then-store pattern as the event flag.
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeAlmPopup,
                                                     bBuf);
                if (0 != retCode)
                {	// アラームメッセージ（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboAlmMsg,
                                         retCode);
                    return;
                }
                this.m_timeTblSetting[ii].AlarmMsg = bBuf;

                // FtpAlarm
                bBuf = ConvertIntToBool(this.m_timeTblCtrls[ii].ComboFtpAlm.GetInternalVal());
                // Same check-then-store pattern for the FTP alarm flag.
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeFtpAlmSend,
                                                     bBuf);
                if (0 != retCode)
                {	// FTPアラーム送信（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this, 
                                         this.m_timeTblCtrls[ii].ComboFtpAlm, 
                                         retCode);
                    return;
                }
                this.m_timeTblSetting[ii].FtpAlarm = bBuf;

                // PanaAlarm
                bBuf = ConvertIntToBool(this.m_timeTblCtrls[ii].ComboPanaAlm.GetInternalVal());
                // Same check-then-store pattern for this flag, read from the combo stored as
                // ComboPanaAlm.
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimePanpSend,
                                                     bBuf);
                if (0 != retCode)
                {	// パナアラーム（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboPanaAlm,
                                         retCode);
                    return;
                }
                this.m_timeTblSetting[ii].PanaAlarm = bBuf;

                // AlarmMail
                bBuf = ConvertIntToBool(this.m_timeTblCtrls[ii].ComboAlmMail.GetInternalVal());
                // Last per-row check; only after it passes for every row does the whole-table
                // check run.
                retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimeAlmMailSend,
                                                     bBuf);
                if (0 != retCode)
                {	// メール通知（プロパティによるエラー、現在の値へ）
                    CommonControl.Error(this,
                                         this.m_timeTblCtrls[ii].ComboAlmMail,
                                         retCode);
                    return;
                }
                this.m_timeTblSetting[ii].AlarmMail = bBuf;

            }
            // Checks all rows' times as one table, for example how the rows relate to each other,
            // which no single-row check can do. Any error is shown on the first row's start-hour
            // combo.
            retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimePeriodTbl,
                                                 tmTb);
            if (0 != retCode)
            {	// 時間帯全体（プロパティによるエラー、現在の値へ）
                CommonControl.Error(this,
                                     this.m_timeTblCtrls[0].ComboTimeStartHour,
                                     retCode);
                return;
            }
            // Times are copied into the result only here, after the table check, while program and
            // flags were already written in the row loop.
            for (Int32 ii = 0; ii < m_nMaxLineCnt; ii++)
            {
                this.m_timeTblSetting[ii].StartHour = tmTb[ii].StartHour;
                this.m_timeTblSetting[ii].StartMinute = tmTb[ii].StartMin;
                this.m_timeTblSetting[ii].EndHour = tmTb[ii].StopHour;
                this.m_timeTblSetting[ii].EndMinute = tmTb[ii].StopMin;

            }
            // Setting DialogResult on a modal form closes it; callers should read TimeTblSetting
            // only when the result is OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンをクリックした時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes the dialog without filling TimeTblSetting.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// コントロールに値を設定する
        /// </summary>
        /// <param name="dayIndex">値を取得する曜日のインデックス</param>
        /// <param name="valueMem">取得した値を保持する配列。nullの場合は保持しない</param>
        protected void GetValueSchMode(Int32 dayIndex, TimeTableSetInfo [] valueMem)
        {
            // Reads every field of each row for the given day from PropRec, shows it in that row's
            // controls and, when valueMem is given, stores the same values there. valueMem must
            // hold at least m_nMaxLineCnt elements that are not null.
            for (Int32 ii = 0; ii < this.m_nMaxLineCnt; ii++)
            {
                // 時刻
                Int32 intStartHour = 0;
                // Each value starts at 0 or false and is replaced through ref by GetValue for this
                // day and row.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimeStartHour, dayIndex, ii, ref intStartHour);
                this.m_timeTblCtrls[ii].ComboTimeStartHour.SetInternalVal(intStartHour);

                Int32 intStartMinute = 0;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimeStartMin, dayIndex, ii, ref intStartMinute);
                this.m_timeTblCtrls[ii].ComboTimeStartMinute.SetInternalVal(intStartMinute);

                Int32 intEndHour = 0;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimeEndHour, dayIndex, ii, ref intEndHour);
                // The end hour is set before the end minute, because the end-hour handler clears
                // and rebuilds the end-minute list; a minute set first would be replaced when that
                // handler runs.
                this.m_timeTblCtrls[ii].ComboTimeEndHour.SetInternalVal(intEndHour);

                Int32 intEndMinute = 0;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimeEndMin, dayIndex, ii, ref intEndMinute);
                this.m_timeTblCtrls[ii].ComboTimeEndMinute.SetInternalVal(intEndMinute);

                // Program  
                Int32 intPgm = 0;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimeProgram, dayIndex, ii, ref intPgm);
                // The program is shown by internal value, as it is read from PropRec.
                this.m_timeTblCtrls[ii].ComboPgm.SetInternalVal(intPgm);

                // Event
                Boolean bEvent = false;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimeEvent, dayIndex, ii, ref bEvent);
                // A bool flag becomes 0 or 1 here to select the matching combo entry; Save turns
                // it back with ConvertIntToBool.
                this.m_timeTblCtrls[ii].ComboEvent.SetInternalVal(Convert.ToInt32(bEvent));

                // AlarmMsg
                Boolean bAlarmMsg = false;
                // The FTP flag is read and shown before the alarm-message flag, but the two combos
                // do not depend on each other, so the order has no effect.
                Boolean bFtpAlarm = false;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimeAlmPopup, dayIndex, ii, ref bAlarmMsg);
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimeFtpAlmSend, dayIndex, ii, ref bFtpAlarm);
                this.m_timeTblCtrls[ii].ComboFtpAlm.SetInternalVal(Convert.ToInt32(bFtpAlarm));

                this.m_timeTblCtrls[ii].ComboAlmMsg.SetInternalVal(Convert.ToInt32(bAlarmMsg));

                // PanaAlarm
                Boolean bPanaAlarm = false;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimePanpSend, dayIndex, ii, ref bPanaAlarm);
                // Stored in the combo that TimeTblItemInfo returns as ComboPanaAlm.
                this.m_timeTblCtrls[ii].ComboPanaAlm.SetInternalVal(Convert.ToInt32(bPanaAlarm));

                // AlarmMail
                Boolean bAlarmMail = false;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchTimeAlmMailSend, dayIndex, ii, ref bAlarmMail);
                // The last field for the row; the snapshot below records the same values.
                this.m_timeTblCtrls[ii].ComboAlmMail.SetInternalVal(Convert.ToInt32(bAlarmMail));

                // Backupコピー用に状態を保持
                if (null != valueMem)
                {
                    // btnCopy_Click passes null, so copying another day changes only the controls,
                    // and m_timeTblBase keeps the values read when the form loaded.
                    valueMem[ii].StartHour = intStartHour;
                    valueMem[ii].StartMinute = intStartMinute;
                    valueMem[ii].EndHour = intEndHour;
                    valueMem[ii].EndMinute = intEndMinute;
                    valueMem[ii].Program = intPgm;
                    valueMem[ii].Event = bEvent;
                    valueMem[ii].FtpAlarm = bFtpAlarm;
                    valueMem[ii].AlarmMsg = bAlarmMsg;
                    valueMem[ii].PanaAlarm = bPanaAlarm;
                    valueMem[ii].AlarmMail = bAlarmMail;
                }
            }
        }

        /// <summary>
        /// Integerの値が1ならtrueに、それ以外はfalseに変換する
        /// </summary>
        /// <param name="valueInt">変換前の数値</param>
        /// <returns>変換後の数値</returns>
        protected Boolean ConvertIntToBool(Int32 valueInt)
        {
            // Only exactly 1 gives true. For example 0, 2 and -1 all give false.
            if (1 == valueInt) return true;
            return false;
        }

    }
}
