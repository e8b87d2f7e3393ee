/*
 * Edits the time table of one schedule day in a modal dialog. The caller sets ModeIndex, the
 * 0-based day, before the form loads. Load fills the template combos from property options, clones
 * the hidden template row once per table row and keeps each row's controls in m_timeTblCtrls.
 * GetValueSchMode then loads the stored values into those rows and keeps a copy in TimeTblBase.
 * Copy reloads the rows from another day without saving, and changing a row's end hour rebuilds
 * that row's minute list. Save checks every field, then the whole table, fills TimeTblSetting and
 * closes with OK, leaving the commit to the caller.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// スケジュール追加画面機能を実現するクラスです。
    /// </summary>
    public partial class SchTimeTblForm : CommonForm
    {
        /// <summary>
        ///  単語ID列挙型（変換後）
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
            /// アラーム
            /// </summary>
            AlarmMovement = 2241016,
            /// <summary>
            /// FTP定期送信
            /// </summary>
            FtpSendTimer = 2241017,
            /// <summary>
            /// FTPアラーム送信
            /// </summary>
            FtpSendAlarm = 2241018,
            /// <summary>
            /// アラームメッセージ
            /// </summary>
            AlarmMessage = 2241019,
            /// <summary>
            /// 独自アラーム通知
            /// </summary>
            PanaAlarmProtocol = 2241020,
            /// <summary>
            /// アラームメール
            /// </summary>
            AlarmMail = 2241021,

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
        /// 最大行数
        /// </summary>
        protected int m_nMaxLineCnt = 0;
        /// <summary>
        /// モード番号
        /// </summary>
        protected int m_modeIndex;
        /// <summary>
        /// モード番号を取得・設定する
        /// </summary>
        public int ModeIndex
        {
            // Set this before the form is shown, because Load uses the value three ways: plus one
            // for the copy-day options and the title, and as it stands for reading the stored
            // rows.
            set { this.m_modeIndex = value; }
            // Returns the day index as given. Neither Load nor the copy button changes it.
            get { return this.m_modeIndex; }
        }
        /// <summary>
        ///時刻テーブルコントロールを格納した配列
        /// </summary>
        protected TimeTblItemInfo[] m_timeTblCtrls;
        /// <summary>
        /// 時刻テーブルの初期値
        /// </summary>
        protected TimeTableSetInfo[] m_timeTblBase;
        /// <summary>
        /// 返却用時刻テーブル設定値
        /// </summary>
        protected TimeTableSetInfo[] m_timeTblSetting;

        /// <summary>
        /// 画面表示時に読み込んだ時刻テーブルの初期値を返す。
        /// </summary>
        public TimeTableSetInfo[] TimeTblBase
        {
            // Null until Load has run. GetValueSchMode fills it once, with the values stored when
            // the dialog opened. The copy button calls GetValueSchMode without a target, so
            // copying another day never changes this snapshot.
            get { return this.m_timeTblBase; }
        }
        /// <summary>
        /// 設定保存時に作成した返却用時刻テーブル設定値を返す。
        /// </summary>
        public TimeTableSetInfo[] TimeTblSetting
        {
            // Null until Save is first pressed. Save builds a new array at its start, so after a
            // failed check this holds rows that are only partly filled, and start and end times
            // are written only once every check passes. Read it only after the dialog returns OK.
            get { return this.m_timeTblSetting; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SchTimeTblForm()
            : base()
        {
            //初期化
            InitializeComponent();

            //wordID:2241010　他曜日の設定をコピー                          
            this.labelCopyOtherDay.Text = MainApp.WordCtrl.GetWord((int)WordIds.CopyOtherDay);
            //wordID:2241011　プログラム設定                             
            this.labelPgSetting.Text = MainApp.WordCtrl.GetWord((int)WordIds.PgSetting);

            //wordID:2241012　時間帯      
            this.labelTitlePeriod.Text = MainApp.WordCtrl.GetWord((int)WordIds.Period);
            //wordID:2241013　開始時刻	 
            this.labelTitleStartTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.StartTime);
            //wordID:2241014　終了時刻	
            this.labelTitleEndTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.EndTime);
            //wordID:2241015　プログラム	
            this.labelTitlePg.Text = MainApp.WordCtrl.GetWord((int)WordIds.Program);
            //wordID:2241016　イベント
            this.labelTitleEvent.Text = MainApp.WordCtrl.GetWord((int)WordIds.AlarmMovement);
            //wordID:2241017　FTP定期送信	 
            this.labelTitleFtpSendTimer.Text = MainApp.WordCtrl.GetWord((int)WordIds.FtpSendTimer);
            //wordID:2241018　FTPアラーム送信 
            this.labelTitleFtpSendAlarm.Text = MainApp.WordCtrl.GetWord((int)WordIds.FtpSendAlarm);
            //wordID:2241019　アラームメッセージ	
            this.labelTitleAlarmMessage.Text = MainApp.WordCtrl.GetWord((int)WordIds.AlarmMessage);
            //wordID:2241020　独自アラーム通知
            this.labelTitlePanaAlarmProtocol.Text = MainApp.WordCtrl.GetWord((int)WordIds.PanaAlarmProtocol);
            //wordID:2241021　アラームメール
            this.labelTitleAlarmMail.Text = MainApp.WordCtrl.GetWord((int)WordIds.AlarmMail);

            //wordID:3000007　コピー
            this.btnCopy.Text = MainApp.WordCtrl.GetWord((int)WordIds.Copy);
            //wordID:3000008　表示	                                  
            this.btnPgDisplay.Text = MainApp.WordCtrl.GetWord((int)WordIds.PgDisplay);

            //wordID:3000003　設定保存	                            
            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);
            //wordID:110200041　  キャンセル                          
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);

            // 雛形の行は表示しない
            panelSchTimeTbl.Visible = false;
        }

        /// <summary>
        /// フォームのスタイルを共通のスタイルに変更します。
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            // Five Western languages take the reduced-font branch. Traditional Chinese has its own
            // branch below, and every other language uses the base style.
            if (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.ENGLISH ||
                AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.GERMAN ||
                AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.FRENCH ||
                AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.SPANISH ||
                AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.ITALIAN)
            {                                               
                // For these languages the standard font size is reduced by 1 and combo properties
                // are set with 500, instead of applying the common style.
                CmnForm.UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1.0f);
                // The same call with the same argument appears in the Traditional Chinese branch,
                // so both non-default branches size their combos alike.
                SetComboboxProperties(this, 500);
            }
            else if (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.TRADITIONALCHINESE)
            { //繁体字の場合
                // This repeats the reduction from the branch above. The only difference in this
                // branch is the extra font change for one header label that follows.
                CmnForm.UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1.0f);
                SetComboboxProperties(this, 500);
                // Traditional Chinese also shrinks this one header by a further point, presumably
                // so its text fits the 98-pixel column.
                this.labelTitleFtpSendAlarm.Font = new System.Drawing.Font(AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 2.0f);
            }
            else
            {
                //その他表示
                base.ApplyStandardFormProperty();
            }
        }
        #region FormEvents 
        /// <summary>
        /// 「スケジュール追加」ダイアログ表示時の初期化を行います。
        /// </summary>
        private void SchTimeTblForm_Load(object sender, EventArgs e)
        {
           
            // This one buffer serves every GetOption call in Load. Each call replaces the array
            // through ref, so a list's length is read only after its own call has run.
            int[] dayList = null;                           // 曜日の配列
            // One id keys both the option query and the caption lookup, so an option and its text
            // always come from the same property.
            int id;                                         // プロパティID

            // 1）他曜日の設定をコピー。「曜日」
            id = 108;                       
            // Property 108 options are requested for this day (1-based), presumably leaving out
            // the day being edited. dayList[0] becomes the initial selection, so an empty option
            // list would throw here.
            MainApp.PropRec.GetOption(id, (this.m_modeIndex+1), ref dayList);
            // Each entry's internal value is the option value itself, not its position, so later
            // SetInternalVal and GetInternalVal calls work with property values.
            for (int i = 0; i < dayList.Length; ++i)
            {
                // The caption shown for each entry comes from GetString with the same id and
                // option value.
                this.comboCopyOtherDay.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }
            this.comboCopyOtherDay.SetInternalVal(dayList[0]);

             // 5）プログラム設定。「プログラム」
            id = 116; 
            // Property 116 supplies the options for both the header program combo here and the row
            // template comboPg further down.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                // These entries fill the combo whose value the display button passes to the
                // program list.
                this.comboPgSet.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }
            // The header program combo starts on the first option, just as the copy-day combo
            // does, so an empty option list would throw here too.
            this.comboPgSet.SetInternalVal(dayList[0]);
            
            //-------------------------------------------------------
            // スケジュールテーブルの設定      

            // 1）開始時：時
            id = 109;                     
            // The row template combos are filled here, before the row loop clones them. None of
            // them gets an initial selection at this point, because GetValueSchMode sets each row
            // later.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboStartHour.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }

             // 3）開始時：分
            id = 110;                  
            // Start-minute options come from property 110, with no dependency on the hour.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboStartMinute.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }

            // 5）終時：時
            id = 111;                  
            // Property 111 lists the end hours. The value chosen here is the key for the
            // end-minute options that comboEndHour_SelectedIndexChanged reads from property 112.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboEndHour.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }

            // 7）終了時刻：分
            // 終了時刻時に対する選択肢で動的に作成するのでここでは作成しない。

            // 8）プログラム
            id = 116;
            // This is the second query of property 116 in Load, this time filling the template
            // that every row's program combo is cloned from.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboPg.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }

            // 9）アラーム動作
            id = 117;
            // The flag columns from 117 through 123 each get their own option list. Save turns the
            // chosen value back into a bool, where 1 means true.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboEvent.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }

            // 11）FTP定期送信
            id = 119;
            // Property 119 is the periodic FTP send column.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboFtpSendTimer.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }

            // 12）FTPアラーム送信
            id = 120;
            // Property 120 is the FTP alarm send column.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboFtpSendAlarm.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            } 
            
            // 13）アラーム報知
            id = 121;
            // Property 121 feeds comboAlarmMessage, which the rows place in the panel named
            // AlarmProtocol.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboAlarmMessage.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }
            // 14）独自アラーム通知
            id = 122;
            // Property 122 feeds the column whose header is labelTitlePanaAlarmProtocol.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboPanaAlarmProtocol.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }
            // 15）アラームメール
            id = 123;
            // Property 123 is the last flag column, alarm mail.
            MainApp.PropRec.GetOption(id, ref dayList);
            for (int i = 0; i < dayList.Length; ++i)
            {
                this.comboAlarmMail.Add(dayList[i], MainApp.PropRec.GetString(id, dayList[i]));
            }
            // recval holds only the return code of the row-count query.
            int recval = 0;

            // 2）行数
            recval = MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.SchTimePeriodTblDisp, ref this.m_nMaxLineCnt);
            // Any nonzero code stops Load before any row is built. m_timeTblCtrls then stays null,
            // and the code 4 is passed to PropEditorException.
            if (recval != 0)
            {
                // 配列要素の取得に失敗した場合
                throw new PropEditorException(4);
            }

            // 配列宣言
            this.m_timeTblCtrls = new TimeTblItemInfo[this.m_nMaxLineCnt];

            // One row is built per table entry, stacked under the hidden template at a pitch of
            // its height plus 2. With the template at Y 158 and 32 high, rows 0, 1 and 2 land at Y
            // 158, 192 and 226, so row 0 sits exactly where the template is.
            for (int i = 0; i < this.m_nMaxLineCnt; ++i)
            {
                // This panel is the container for one whole row. Its children are placed relative
                // to it, so the offsets copied from the template panels hold inside every row.
                System.Windows.Forms.Panel tmpPanelAll = new System.Windows.Forms.Panel();
                //Y座標は高さ＋区切り線
                tmpPanelAll.Location = new System.Drawing.Point(panelSchTimeTbl.Location.X, (i * ( panelSchTimeTbl.Height + 2 )) + panelSchTimeTbl.Location.Y);
                // Size and border come from the template, so each row is as wide as the header
                // panel above it (975).
                tmpPanelAll.Size = panelSchTimeTbl.Size;
                tmpPanelAll.BorderStyle = panelSchTimeTbl.BorderStyle;
                // Every row panel gets the same TabIndex, so tab order among rows follows the
                // order they were added to Controls.
                tmpPanelAll.TabIndex = 4;

                // 1)設定時間帯表示ラベル
                LabelExt tmpLabelPeriod = new LabelExt();
                // The new LabelExt is thrown away and replaced by the clone. The same pattern
                // repeats for every combo below.
                tmpLabelPeriod = this.labelPeriodNo.Clone();


                // The time panel copies the template panelTime offset (52, 0) inside the row,
                // which lines it up under the start and end time headers.
                System.Windows.Forms.Panel tmpPanelTimeStart = new System.Windows.Forms.Panel();
                tmpPanelTimeStart.Location = this.panelTime.Location;
                tmpPanelTimeStart.Size = this.panelTime.Size;
                tmpPanelTimeStart.BorderStyle = this.panelTime.BorderStyle;
                tmpPanelTimeStart.BackColor = this.panelTime.BackColor;

                // 5）開始時刻：時
                ComboBoxExt tmpComboTimeStartHour = new ComboBoxExt();
                // Each row gets its own clone, so its selection and item list are independent of
                // the other rows and of the template.
                tmpComboTimeStartHour = this.comboStartHour.Clone();


                // 6）開始時刻：分
                ComboBoxExt tmpComboTimeStartMinute = new ComboBoxExt();
                // The start-minute list is fixed, so this clone needs no handler.
                tmpComboTimeStartMinute = this.comboStartMinute.Clone();

     
                // 7）終了時刻：時
                ComboBoxExt tmpComboTimeEndHour = new ComboBoxExt();
                // This combo's selection decides which end minutes the row offers, so it is the
                // only row control that gets an event handler.
                tmpComboTimeEndHour = this.comboEndHour.Clone();
                // Each cloned end-hour combo needs its own subscription to rebuild that row's
                // minute list. The handler finds the row through Tag, which is assigned at the
                // bottom of this loop.
                tmpComboTimeEndHour.SelectedIndexChanged += new System.EventHandler(this.comboEndHour_SelectedIndexChanged);


                // 8）終了時刻：分
                ComboBoxExt tmpComboTimeEndMinute = new ComboBoxExt();
                // The template minute combo was never filled in Load. The clone starts empty and
                // gets its options only when this row's end hour changes.
                tmpComboTimeEndMinute = this.comboEndMinute.Clone();

                // 9）時間帯Panel
                tmpPanelTimeStart.Controls.Add(tmpComboTimeStartHour);
                // The four time combos share one panel, matching the template, where start hour,
                // start minute, end hour and end minute sit at X 8, 58, 119 and 170.
                tmpPanelTimeStart.Controls.Add(tmpComboTimeStartMinute);
                // The end hour goes into the same panel as the end minute it controls. The handler
                // finds the minute combo through m_timeTblCtrls, not through this panel.
                tmpPanelTimeStart.Controls.Add(tmpComboTimeEndHour);
                // The end-minute clone is added with no options. Its list appears once this row's
                // end hour changes.
                tmpPanelTimeStart.Controls.Add(tmpComboTimeEndMinute);

                // 11）プログラム Panelと所属コンボボックス
                System.Windows.Forms.Panel tmpPanelPg = new System.Windows.Forms.Panel();
                // The program panel sits at X 275 and is 106 wide, under labelTitlePg, which has
                // the same position and width.
                tmpPanelPg.Location = this.panelPg.Location;
                tmpPanelPg.Size = this.panelPg.Size;
                tmpPanelPg.BorderStyle = this.panelPg.BorderStyle;
                tmpPanelPg.BackColor = this.panelPg.BackColor;

                ComboBoxExt tmpComboPg = new ComboBoxExt();
                // The program clone keeps the option values of property 116 that the template was
                // filled with.
                tmpComboPg = this.comboPg.Clone();
                tmpPanelPg.Controls.Add(tmpComboPg);
               

                // 13）アラーム動作Panelと所属コンボボックス
                System.Windows.Forms.Panel tmpPanelEvent = new System.Windows.Forms.Panel();
                // Event column panel at X 382, under labelTitleEvent.
                tmpPanelEvent.Location = this.panelEvent.Location;
                tmpPanelEvent.Size = this.panelEvent.Size;
                tmpPanelEvent.BorderStyle = this.panelEvent.BorderStyle;
                tmpPanelEvent.BackColor = this.panelEvent.BackColor; 
                
                ComboBoxExt tmpComboEvent = new ComboBoxExt();
                // The event clone holds property 117 options. Save reads it through ComboEvent.
                tmpComboEvent = this.comboEvent.Clone();
                tmpPanelEvent.Controls.Add(tmpComboEvent);
               

                // 15）FTP定期送信Panelと所属コンボボックス
                System.Windows.Forms.Panel tmpPanelFtpSendTimer = new System.Windows.Forms.Panel();
                // Periodic FTP send column at X 481, under labelTitleFtpSendTimer.
                tmpPanelFtpSendTimer.Location = this.panelFtpSendTimer.Location;
                tmpPanelFtpSendTimer.Size = this.panelFtpSendTimer.Size;
                tmpPanelFtpSendTimer.BorderStyle = this.panelFtpSendTimer.BorderStyle;
                tmpPanelFtpSendTimer.BackColor = this.panelFtpSendTimer.BackColor;

                ComboBoxExt tmpComboFtpSendTimer = new ComboBoxExt();
                // This clone is stored as ComboFtpSend in the row record and checked as property
                // 119.
                tmpComboFtpSendTimer = this.comboFtpSendTimer.Clone();
                tmpPanelFtpSendTimer.Controls.Add(tmpComboFtpSendTimer);
                

                // 17）FTPアラーム送信Panelと所属コンボボックス
                System.Windows.Forms.Panel tmpPanelFtpSendAlarm = new System.Windows.Forms.Panel();
                // FTP alarm send column at X 580, under labelTitleFtpSendAlarm.
                tmpPanelFtpSendAlarm.Location = this.panelFtpSendAlarm.Location;
                tmpPanelFtpSendAlarm.Size = this.panelFtpSendAlarm.Size;
                tmpPanelFtpSendAlarm.BorderStyle = this.panelFtpSendAlarm.BorderStyle;
                tmpPanelFtpSendAlarm.BackColor = this.panelFtpSendAlarm.BackColor;
                                
                ComboBoxExt tmpComboFtpSendAlarm = new ComboBoxExt();
                // This clone is stored as ComboFtpAlm and checked as property 120.
                tmpComboFtpSendAlarm = this.comboFtpSendAlarm.Clone();
                tmpPanelFtpSendAlarm.Controls.Add(tmpComboFtpSendAlarm);

                // 19）アラーム報知Panelと所属コンボボックス
                System.Windows.Forms.Panel tmpPanelAlarmProtocol = new System.Windows.Forms.Panel();
                // The panel copies panelAlarmProtocol at X 679, the position of the alarm-message
                // header.
                tmpPanelAlarmProtocol.Location = this.panelAlarmProtocol.Location;
                tmpPanelAlarmProtocol.Size = this.panelAlarmProtocol.Size;
                tmpPanelAlarmProtocol.BorderStyle = this.panelAlarmProtocol.BorderStyle;
                tmpPanelAlarmProtocol.BackColor = this.panelAlarmProtocol.BackColor;
               
                ComboBoxExt tmpComboAlarmProtocol = new ComboBoxExt();
                // The alarm-message combo is cloned into the panel named AlarmProtocol. These two
                // names refer to the same column.
                tmpComboAlarmProtocol = this.comboAlarmMessage.Clone();
                tmpPanelAlarmProtocol.Controls.Add(tmpComboAlarmProtocol);

                // 21）独自アラーム通知Panelと所属コンボボックス
                System.Windows.Forms.Panel tmpPanelPanaAlarmProtocol = new System.Windows.Forms.Panel();
                // Column at X 778, under labelTitlePanaAlarmProtocol.
                tmpPanelPanaAlarmProtocol.Location = this.panelPanaAlarmProtocol.Location;
                tmpPanelPanaAlarmProtocol.Size = this.panelPanaAlarmProtocol.Size;
                tmpPanelPanaAlarmProtocol.BorderStyle = this.panelPanaAlarmProtocol.BorderStyle;
                tmpPanelPanaAlarmProtocol.BackColor = this.panelPanaAlarmProtocol.BackColor;

                ComboBoxExt tmpComboPanaAlarmProtocol = new ComboBoxExt();
                // This clone is stored as ComboPanaAlm and checked as property 122.
                tmpComboPanaAlarmProtocol = this.comboPanaAlarmProtocol.Clone();
                tmpPanelPanaAlarmProtocol.Controls.Add(tmpComboPanaAlarmProtocol);

                // 23）アラームメールPanelと所属コンボボックス
                System.Windows.Forms.Panel tmpPanelAlarmMail = new System.Windows.Forms.Panel();
                // The last column, at X 877, under labelTitleAlarmMail, runs to the right edge of
                // the 975-wide row.
                tmpPanelAlarmMail.Location = this.panelAlarmMail.Location;
                tmpPanelAlarmMail.Size = this.panelAlarmMail.Size;
                tmpPanelAlarmMail.BorderStyle = this.panelAlarmMail.BorderStyle;
                tmpPanelAlarmMail.BackColor = this.panelAlarmMail.BackColor;

                ComboBoxExt tmpComboAlarmMail = new ComboBoxExt();
                // This clone is stored as ComboAlmMail and checked as property 123.
                tmpComboAlarmMail = this.comboAlarmMail.Clone();
                tmpPanelAlarmMail.Controls.Add(tmpComboAlarmMail);

                // 26）時間帯Panelに時間帯の設定ラベルと開始時刻Panelを加える
                tmpPanelAll.Controls.Add(tmpLabelPeriod);
                // Inside the row, the number label and the time panel are added first, then the
                // seven value panels from left to right.
                tmpPanelAll.Controls.Add(tmpPanelTimeStart);

                // Only the panels are added to the row. Each combo is already inside its own
                // panel.
                tmpPanelAll.Controls.Add(tmpPanelPg);
                tmpPanelAll.Controls.Add(tmpPanelEvent);
                tmpPanelAll.Controls.Add(tmpPanelFtpSendTimer);
                tmpPanelAll.Controls.Add(tmpPanelFtpSendAlarm);
                tmpPanelAll.Controls.Add(tmpPanelAlarmProtocol);
                tmpPanelAll.Controls.Add(tmpPanelPanaAlarmProtocol);
                tmpPanelAll.Controls.Add(tmpPanelAlarmMail);

                // 28）スケジュール追加Form上に一連のコントロールを加える
                this.Controls.Add(tmpPanelAll);

                // 30）時刻テーブルコントロール構造体に各コントロールを割り当てる
                this.m_timeTblCtrls[i] = new TimeTblItemInfo(tmpPanelAll, tmpLabelPeriod,
                                        tmpPanelTimeStart, tmpComboTimeStartHour, tmpComboTimeStartMinute, tmpComboTimeEndHour, tmpComboTimeEndMinute,
                                        tmpPanelPg, tmpComboPg,
                                        tmpPanelEvent, tmpComboEvent,
                                        tmpPanelFtpSendTimer, tmpComboFtpSendTimer,
                                        tmpPanelFtpSendAlarm, tmpComboFtpSendAlarm,
                                        tmpPanelAlarmProtocol, tmpComboAlarmProtocol,
                                        tmpPanelPanaAlarmProtocol, tmpComboPanaAlarmProtocol,
                                        tmpPanelAlarmMail, tmpComboAlarmMail);
                //終了した時によって、設定できる選択項目が異なる為
                //変更した場合、時間帯表（開始時刻/終了時刻）をイベントで監視
                tmpComboTimeEndHour.Tag = i;

            }
           
            // The base table captures the values that were stored when the dialog opened, so the
            // caller can compare them with TimeTblSetting after OK.
            this.m_timeTblBase = new TimeTableSetInfo[this.m_nMaxLineCnt];

            // The base table gets one entry per row, matching m_timeTblCtrls, so GetValueSchMode
            // can index both with the same row number.
            for(int i = 0; i < this.m_timeTblBase.Length; ++i )
            {
                // Each entry must exist before GetValueSchMode writes its fields. A null entry
                // would throw there.
                this.m_timeTblBase[i] = new TimeTableSetInfo();
            }
           
            // This must run after m_timeTblCtrls is built, because GetValueSchMode writes into
            // every row's controls.
            GetValueSchMode(m_modeIndex, this.m_timeTblBase);

            // Row labels are numbered from 1. Each clone carries the template text "1", so every
            // row is renumbered here.
            for (int i = 0; i < this.m_timeTblCtrls.Length; ++i)
            {
                // Row index 2, for example, shows "3".
                int wkLineNo = i + 1;
                this.m_timeTblCtrls[i].LabelPeriod.Text = wkLineNo.ToString();
            }

            // The title is looked up with the 1-based day number, just as the copy-day options are
            // queried with m_modeIndex+1, while stored values use the 0-based m_modeIndex.
            this.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SchTimeDateTblDisp, this.m_modeIndex+1);    
         
        }
       
       
        #region Button_Click
        /// <summary>
        ///「コピー」ボタンを押下した時の処理です。
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            //表示している時刻表の内容を　他曜日の設定をコピーで選択した曜日を表示します。

            // 保存は行わず、コンボボックスの選択値を見て再描画を行います。
            this.GetValueSchMode(this.comboCopyOtherDay.GetInternalVal() - 1);

        }
        /// <summary>
        /// 「表示」ボタンを押下した時の処理です。
        /// </summary>
        private void btnPgDisplay_Click(object sender, EventArgs e)
        {
            // The program list opens on the program chosen in the header combo, not on any row's
            // program.
            SchProgramListForm form = new SchProgramListForm();

            //選択中のプログラムIDを引き渡します。
            form.ProgramId = this.comboPgSet.GetInternalVal();
            
            //プログラム一覧（モーダル）を表示
            form.ShowDialog();

            //プログラム一覧が閉じられた後に録画レートを保存します。
            form.SaveRecordingRate();
            // The list form is still used after ShowDialog returns, so it is disposed only after
            // SaveRecordingRate. The ShowDialog result is not checked before saving.
            form.Dispose();


        }
        /// <summary>
        /// 終了時刻 時が切り替わった時の処理です。
        /// </summary>
        private void comboEndHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // One handler serves the end-hour combo of every row. The sender tells which row
            // fired.
            ComboBoxExt hour = (ComboBoxExt)sender;
            
            // Tag holds the row index, set in the Load loop. The handler also fires for the
            // template comboEndHour wired in InitializeComponent, whose Tag is never set, so
            // unboxing it to int would throw if the template's selection ever changes.
            int lineNo = (int)hour.Tag;

            // 終了時刻/分のコンボボックスの取得
            ComboBoxExt minute = this.m_timeTblCtrls[(int)hour.Tag].ComboTimeEndMinute;

            // 終了時刻/分コンボボックスの制御前の選択値の取得
            int beforeSelectedMinute = minute.GetInternalVal();

            // 終了時刻/分のコンボボックスの選択肢を削除
            minute.Clear();

            //--------------------------------------------------------------------------------
            // オプション値より項目を追加していく。

            // プロパティレコードリー取得用の変数（プロパティレコードからの取得のみに使用）
            int[] optionValArry = null;

            // プロパティIDでオプションを取得する
            int id = 112;

            // The end-minute options depend on the chosen end hour (property 112 queried with the
            // hour as key), so the list is rebuilt on every hour change instead of once at load.
            MainApp.PropRec.GetOption(id, hour.GetInternalVal(), ref optionValArry);

            // オプション値より項目を追加していく。
            for (int i = 0; i < optionValArry.Length; ++i)
            {
                // The new list holds only the end minutes allowed for the chosen hour, each with
                // its property 112 caption.
                minute.Add(optionValArry[i], MainApp.PropRec.GetString(id, optionValArry[i]));
            }

            // 終了時刻/分のコンボボックスの選択肢を復帰
            // 終了時刻 時が24の場合は2番目の選択肢に固定する
            if(24 == hour.GetInternalVal())
            {
                // At end hour 24 the minute list is rebuilt and the second option is forced
                // instead of restoring the previous minute, so the earlier choice is dropped. This
                // indexes optionValArry[1], so the option list for hour 24 must hold at least two
                // entries or this line throws.
                minute.SetInternalVal(optionValArry[1]);
            }
            else
            {
                // Restores the minute that was selected before the list was cleared. If that value
                // is not among the new options, what gets selected is up to SetInternalVal.
                minute.SetInternalVal(beforeSelectedMinute);
            }
        }


        /// <summary>
        /// ボタン「保存」の押下時の処理
        /// </summary>
        /// <remarks>
        ///  スケジュールの特定の曜日の保存。
        /// コールバック関数でのスケジュールの反映は本関数では行わないで、
        /// コール側元で行います。
        ///  該当曜日の保存と該当曜日をコピー指定した保存に活用出来るように。
        /// </remarks>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 保存用の配列を確保する。
            this.m_timeTblSetting = new TimeTableSetInfo[this.m_nMaxLineCnt];
            // A new result array is built on every Save press, so nothing from an earlier failed
            // attempt carries over.
            for(int i = 0; i < this.m_timeTblSetting.Length; ++i )
            {
               // Each entry starts with default fields. Program and the flags are filled inside
               // the loop, the times after the cross-row check.
               this.m_timeTblSetting[i] = new TimeTableSetInfo(); 
            }
            // 時刻テーブルのデータをIOクラス経由で作成し、設定値チェックを行う。
            TimeIO       timeIO  = new TimeIO();
            // One TimeTable instance is reused for every row. Each row is therefore copied into
            // its own instance via op_Assign before the next iteration overwrites it.
            TimeTable    timeTbl = new TimeTable();
            // One slot per row. Each slot is filled only after that row's time checks pass.
            TimeTable[]  timeTblList = new TimeTable[this.m_nMaxLineCnt];

            // recvalue holds each check's code. Zero means the value passed.
            int recvalue = 0;
            // isVal is reused for the six flag columns, each converted just before its own check.
            bool isVal = false;

            // Rows are checked in order, and inside a row the fields are checked from left to
            // right. The first failure reports its code on the field's control and returns, so
            // later fields and rows are not checked.
            for ( int i = 0; i < this.m_nMaxLineCnt; ++i )
            {
                // 時刻テーブル設定情報の作成
                timeTbl.StartHour = (byte)m_timeTblCtrls[i].ComboTimeStartHour.GetInternalVal();
                // The start minute is read along with the other times before any check runs, so
                // timeTbl always holds the full row that check 115 receives.
                timeTbl.StartMin = (byte)m_timeTblCtrls[i].ComboTimeStartMinute.GetInternalVal();
                // The end hour and minute are copied here too, even though their own checks run
                // after the start checks.
                timeTbl.StopHour = (byte)m_timeTblCtrls[i].ComboTimeEndHour.GetInternalVal();
                timeTbl.StopMin = (byte)m_timeTblCtrls[i].ComboTimeEndMinute.GetInternalVal();

                //---------------------------------------------------------------------------
                // 時刻テーブルの制御
                //---------------------------------------------------------------------------
                
                // 開始時：時（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (109, (int)timeTbl.StartHour);
                // A failed start hour (109) is reported on that row's start-hour combo.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboTimeStartHour, recvalue);
                    return;
                }
                // timeIO is reused: it carries the start hour and minute for check 113, then the
                // end hour and minute for check 114. Reordering these assignments would validate
                // the wrong pair.
                timeIO.TimeHour = timeTbl.StartHour;

                // 開始時：分（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (110, (int)timeTbl.StartMin);
                // A failed start minute (110) is reported on the start-minute combo.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboTimeStartMinute, recvalue);
                    return;
                }
                // timeIO now holds the start hour and start minute, the pair that check 113
                // validates together.
                timeIO.TimeMinute = timeTbl.StartMin;

                //開始時刻：時 開始時刻：分（連動項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (113, timeIO);
                // Start pair check 113. Its error goes to the start-hour combo, not the minute
                // combo.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboTimeStartHour, recvalue);
                    return;
                }

                // 終了時：時（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (111, (int)timeTbl.StopHour);
                // A failed end hour (111) is reported on the end-hour combo.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboTimeEndHour, recvalue);
                    return;
                }
                // The end hour overwrites the start hour in timeIO, which is safe only because
                // check 113 has already run.
                timeIO.TimeHour = timeTbl.StopHour;

                // 終了時：分（連動項目のチェック時に終了時刻 時も必要なのでこれでチェックを行う）
                recvalue = MainApp.PropRec.CheckValue
                    (112, (int)timeTbl.StopHour, (int)timeTbl.StopMin);
                // End minute check 112 takes the end hour as well, matching the way the minute
                // options were built for that hour.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboTimeEndMinute, recvalue);
                    return;
                }
                // timeIO now holds the end pair for check 114.
                timeIO.TimeMinute = timeTbl.StopMin;

                // 終了時刻：時-分（連動項目のチェック）
                recvalue = MainApp.PropRec.CheckValue
                    (114, timeIO);
                // End pair check 114, reported on the end-hour combo.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboTimeEndHour, recvalue);
                    return;
                }
               
                // 開始時刻 终了時刻（連動項目のチェック）
                recvalue = MainApp.PropRec.CheckValue
                    (115, timeTbl);
                // Check 115 takes the whole row in timeTbl, so it can compare the start time with
                // the end time.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboTimeStartHour, recvalue);
                    return;
                }

                // A new TimeTable per row, because timeTbl is shared and rewritten on the next
                // pass.
                timeTblList[i] = new TimeTable();
                // The stored copy is needed because timeTbl is overwritten on the next row, and
                // the whole list is validated together after the loop.
                timeTblList[i].op_Assign(timeTbl);

                //---------------------------------------------------------------------------
                // プログラムの制御
                //---------------------------------------------------------------------------

                // プログラム（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue 
                    (116, m_timeTblCtrls[i].ComboPgm.GetInternalVal());
                // The program value is checked against property 116, the same id its options came
                // from.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboPgm, recvalue);
                    return;
                }

                // プログラムの保存用制御
                this.m_timeTblSetting[i].Program = m_timeTblCtrls[i].ComboPgm.GetInternalVal();

                //---------------------------------------------------------------------------
                // アラーム動作の制御
                //---------------------------------------------------------------------------

                // 選択値をブール値に変換
                isVal = ConvertIntToBool(m_timeTblCtrls[i].ComboEvent.GetInternalVal());

                // アラーム動作（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (117, isVal);
                // Event check 117. The combo value is converted first, so 1 is checked as true and
                // 0 as false.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboEvent, recvalue);
                    return;
                }

                // 現在状態の保存用制御
                this.m_timeTblSetting[i].Event = isVal;

                //---------------------------------------------------------------------------
                // FTP定期送信の制御
                //---------------------------------------------------------------------------

                // 選択値をブール値に変換
                isVal = ConvertIntToBool(m_timeTblCtrls[i].ComboFtpSend.GetInternalVal());

                // FTP定期送信（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (119, isVal);
                // FTP periodic send check 119.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboFtpSend, recvalue);
                    return;
                }

                // 現在状態の保存用制御
                this.m_timeTblSetting[i].FtpSend = isVal;

                //---------------------------------------------------------------------------
                // FTPアラーム送信の制御
                //---------------------------------------------------------------------------

                // 選択値をブール値に変換
                isVal = ConvertIntToBool(m_timeTblCtrls[i].ComboFtpAlm.GetInternalVal());

                // FTPアラーム送信（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (120, isVal);
                // FTP alarm send check 120.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboFtpAlm, recvalue);
                    return;
                }

                // 現在状態の保存用制御
                this.m_timeTblSetting[i].FtpAlarm = isVal;

                //---------------------------------------------------------------------------
                // アラーム報知の制御
                //---------------------------------------------------------------------------

                // 選択値をブール値に変換
                isVal = ConvertIntToBool(m_timeTblCtrls[i].ComboAlmMsg.GetInternalVal());

                // アラーム報知（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (121, isVal);
                // Alarm message check 121.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboAlmMsg, recvalue);
                    return;
                }

                // 現在状態の保存用制御
                this.m_timeTblSetting[i].AlarmMsg = isVal;

                //---------------------------------------------------------------------------
                // 独自アラーム通知の制御
                //---------------------------------------------------------------------------

                // 選択値をブール値に変換
                isVal = ConvertIntToBool(m_timeTblCtrls[i].ComboPanaAlm.GetInternalVal());

                // 独自アラーム通知（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (122, isVal);
                // Check 122, for the column under labelTitlePanaAlarmProtocol.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboPanaAlm, recvalue);
                    return;
                }

                // 現在状態の保存用制御
                this.m_timeTblSetting[i].PanaAlarm = isVal;

                //---------------------------------------------------------------------------
                // アラームメールの制御
                //---------------------------------------------------------------------------

                // 選択値をブール値に変換
                isVal = ConvertIntToBool(m_timeTblCtrls[i].ComboAlmMail.GetInternalVal());

                // アラームメール（単項目チェック）
                recvalue = MainApp.PropRec.CheckValue
                    (123, isVal);
                // Alarm mail check 123, the last per-row check before the next row.
                if (recvalue != 0)
                {
                    CommonControl.Error(this, m_timeTblCtrls[i].ComboAlmMail, recvalue);
                    return;
                }

                // 現在状態の保存用制御
                this.m_timeTblSetting[i].AlarmMail = isVal;
            }

            //スケジュールテーブルのチェックはスケジュール一覧を基に行う。
            recvalue = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchTimePeriodTbl, timeTblList);
            // SchTimePeriodTbl checks all rows together, which no single-row check can do.
            if (recvalue != 0)
            {
                // A failure here belongs to no single row, so it is shown on the first row's
                // start-hour combo.
                CommonControl.Error(this, m_timeTblCtrls[0].ComboTimeStartHour, recvalue);
                return;
            }

            // Reached only when every check has passed. The times are taken from the validated
            // copies in timeTblList, not read again from the controls.
            for (int k = 0; k < this.m_nMaxLineCnt; ++k)
            {
                // Times are copied into the result only after the cross-row check passes, so on
                // success every field of every row is filled.
                this.m_timeTblSetting[k].StartHour = timeTblList[k].StartHour;
                // StartMin in TimeTable maps to StartMinute in the result.
                this.m_timeTblSetting[k].StartMinute = timeTblList[k].StartMin;
                // StopHour becomes EndHour, and StopMin below becomes EndMinute.
                this.m_timeTblSetting[k].EndHour = timeTblList[k].StopHour;
                this.m_timeTblSetting[k].EndMinute = timeTblList[k].StopMin;
            }

            // Setting DialogResult closes the modal dialog. Committing the values is left to the
            // caller, which reads TimeTblSetting.
            base.DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// ボタン「キャンセル」の押下時の処理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves TimeTblSetting as the last Save press left it, or null if Save was
            // never pressed.
            base.DialogResult = DialogResult.Cancel;
        }

        #endregion
        #endregion

        #region PublicMethods
        /// <summary>
        /// スケジュールの曜日設定の情報を取得し、保存する。
        /// </summary>
        /// <param name="dayIndex">曜日を示すインデックス</param>
        /// <param name="valueMem">保存先。不要な場合は null</param>
        protected void GetValueSchMode(int dayIndex, TimeTableSetInfo[] valueMem = null )
        {
            // id and recval are reused for each property read in the loop.
            int id, recval;
            

            // Each row reads properties 109–123 with (dayIndex, row). The return codes are
            // ignored, so a failed read leaves the default 0 or false in that control.
            for (int i = 0; i < this.m_nMaxLineCnt; ++i)
            {
                //--------------------------------------------------------------------------
                // 開始時刻
                int startHour = 0;
                // Every property here is read with the same day index and row number, so row i of
                // the dialog always maps to array element i of the chosen day.
                id = 109;         
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref startHour);
                // The stored hour is selected by value, not by position in the list.
                this.m_timeTblCtrls[i].ComboTimeStartHour.SetInternalVal(startHour);

                int startMin = 0;
                // The start minute comes from property 110 for the same day and row.
                id = 110;
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref startMin);
                this.m_timeTblCtrls[i].ComboTimeStartMinute.SetInternalVal(startMin);

                //---------------------------------------------------------------------------
                // 終了時刻
                int endHour = 0;
                // The end hour is read and set before the end minute, so the minute below is
                // applied after the hour.
                id = 111;        
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref endHour);
                this.m_timeTblCtrls[i].ComboTimeEndHour.SetInternalVal(endHour);

                int endMin = 0;
                id = 112;
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref endMin);
                // The end-minute combo may still hold options from an earlier end hour, or none on
                // first load. Whether this value can be selected depends on the SetInternalVal
                // above having triggered a rebuild.
                this.m_timeTblCtrls[i].ComboTimeEndMinute.SetInternalVal(endMin);

                //---------------------------------------------------------------------------
                // プログラム
                int pgId = 0;
                // The program id is set in the row's program combo, whose options came from
                // property 116.
                id = 116;
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref pgId);
                this.m_timeTblCtrls[i].ComboPgm.SetInternalVal(pgId);

                //---------------------------------------------------------------------------
                // アラーム動作
                bool isEvent = false;
                // The flags are read as bool. Each uses its own local, so a failed read leaves
                // false.
                id = 117;
                // The event flag is read from property 117 for this day and row.
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref isEvent);
                // Booleans are shown as 0 or 1, which pairs with ConvertIntToBool on save.
                this.m_timeTblCtrls[i].ComboEvent.SetInternalVal(Convert.ToInt32(isEvent));

                //---------------------------------------------------------------------------
                // FTP定期送信
                bool isFtpSendTimer = false;
                // From here on, each flag read follows the same pattern: read the bool, then
                // select 0 or 1.
                id = 119;
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref isFtpSendTimer);
                // true becomes 1 and false becomes 0, the values that ConvertIntToBool turns back
                // on Save.
                this.m_timeTblCtrls[i].ComboFtpSend.SetInternalVal(Convert.ToInt32(isFtpSendTimer));

                //---------------------------------------------------------------------------
                // FTPアラーム送信
                bool isFtpRec = false;
                id = 120;
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref isFtpRec);
                // The FTP alarm send flag is shown the same way.
                this.m_timeTblCtrls[i].ComboFtpAlm.SetInternalVal(Convert.ToInt32(isFtpRec));

                //---------------------------------------------------------------------------
                // アラーム報知
                bool isMsg = false;
                id = 121; 
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref isMsg);
                // The alarm message flag is shown in the AlarmProtocol panel's combo.
                this.m_timeTblCtrls[i].ComboAlmMsg.SetInternalVal(Convert.ToInt32(isMsg));

                //---------------------------------------------------------------------------
                // 独自アラーム通知
                bool isPanaAlarm = false;
                id = 122;
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref isPanaAlarm);
                // Property 122 flag for this row.
                this.m_timeTblCtrls[i].ComboPanaAlm.SetInternalVal(Convert.ToInt32(isPanaAlarm));

                //---------------------------------------------------------------------------
                // アラームメール
                bool isAlarmMail = false;
                id = 123;
                recval = MainApp.PropRec.GetValue(id, dayIndex, i, ref isAlarmMail);
                // The alarm mail flag is the last value read for the row.
                this.m_timeTblCtrls[i].ComboAlmMail.SetInternalVal(Convert.ToInt32(isAlarmMail));

                //---------------------------------------------------------------------------
                if (valueMem != null )
                {
                    // The snapshot takes the values as read, not what the controls display, so it
                    // keeps the stored value even if a combo cannot select it.
                    valueMem[i].StartHour = startHour;
                    valueMem[i].StartMinute = startMin;
                    valueMem[i].EndHour = endHour;
                    valueMem[i].EndMinute = endMin;

                    // Program and the six flags are copied too, so the snapshot has the same
                    // fields that Save fills in TimeTblSetting.
                    valueMem[i].Program = pgId;
                    valueMem[i].Event = isEvent;
                    valueMem[i].FtpSend = isFtpSendTimer;
                    valueMem[i].FtpAlarm = isFtpRec;
                    valueMem[i].AlarmMsg = isMsg;
                    valueMem[i].PanaAlarm = isPanaAlarm;
                    valueMem[i].AlarmMail = isAlarmMail;
                }
            }
        }
        
        /// <summary>
        /// 引数で与えられた整数をブール値に変換する。
        /// 「1」の場合は true, それ以外は false を返却します。
        /// </summary>
        /// <param name="valueInt"></param>
        /// <returns></returns>
        protected bool ConvertIntToBool(int valueInt)
        {
            // Any value other than 1, including 0, negatives and 2, maps to false.
            if (1 == valueInt )
            {
                // Only 1 gives true. For example, 1 gives true, while 0 and 2 both give false.
                return true;
            }

            // Every other value, including negatives, falls through to false.
            return false;
        }
        #endregion
        #region GeneratedCode
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer dispose pattern. components is disposed only during an explicit dispose and
            // only when it was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes its own resources, including child controls such as the
            // cloned rows added to Controls.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCopyOtherDay = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.comboCopyOtherDay = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelCopyOtherDay = new System.Windows.Forms.Label();
            this.panelPgSetting = new System.Windows.Forms.Panel();
            this.btnPgDisplay = new System.Windows.Forms.Button();
            this.comboPgSet = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPgSetting = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelTitleSchTimeTbl = new System.Windows.Forms.Panel();
            this.labelTitleAlarmMail = new System.Windows.Forms.Label();
            this.labelTitlePanaAlarmProtocol = new System.Windows.Forms.Label();
            this.labelTitleAlarmMessage = new System.Windows.Forms.Label();
            this.labelTitleFtpSendTimer = new System.Windows.Forms.Label();
            this.labelTitleEvent = new System.Windows.Forms.Label();
            this.labelTitleFtpSendAlarm = new System.Windows.Forms.Label();
            this.labelTitlePg = new System.Windows.Forms.Label();
            this.labelTitleEndTime = new System.Windows.Forms.Label();
            this.labelTitlePeriod = new System.Windows.Forms.Label();
            this.labelTitleStartTime = new System.Windows.Forms.Label();
            this.panelSchTimeTbl = new System.Windows.Forms.Panel();
            this.panelAlarmMail = new System.Windows.Forms.Panel();
            this.comboAlarmMail = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPeriodNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelPanaAlarmProtocol = new System.Windows.Forms.Panel();
            this.comboPanaAlarmProtocol = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelPg = new System.Windows.Forms.Panel();
            this.comboPg = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTime = new System.Windows.Forms.Panel();
            this.comboEndHour = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboEndMinute = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboStartMinute = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboStartHour = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelAlarmProtocol = new System.Windows.Forms.Panel();
            this.comboAlarmMessage = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelFtpSendAlarm = new System.Windows.Forms.Panel();
            this.comboFtpSendAlarm = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelEvent = new System.Windows.Forms.Panel();
            this.comboEvent = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelFtpSendTimer = new System.Windows.Forms.Panel();
            this.comboFtpSendTimer = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelCopyOtherDay.SuspendLayout();
            this.panelPgSetting.SuspendLayout();
            this.panelTitleSchTimeTbl.SuspendLayout();
            this.panelSchTimeTbl.SuspendLayout();
            this.panelAlarmMail.SuspendLayout();
            this.panelPanaAlarmProtocol.SuspendLayout();
            this.panelPg.SuspendLayout();
            this.panelTime.SuspendLayout();
            this.panelAlarmProtocol.SuspendLayout();
            this.panelFtpSendAlarm.SuspendLayout();
            this.panelEvent.SuspendLayout();
            this.panelFtpSendTimer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCopyOtherDay
            // 
            this.panelCopyOtherDay.BackColor = MainApp.SettingColor;
            this.panelCopyOtherDay.Controls.Add(this.btnCopy);
            this.panelCopyOtherDay.Controls.Add(this.comboCopyOtherDay);
            this.panelCopyOtherDay.Controls.Add(this.labelCopyOtherDay);
            this.panelCopyOtherDay.Location = new System.Drawing.Point(10, 20);
            this.panelCopyOtherDay.Name = "panelCopyOtherDay";
            this.panelCopyOtherDay.Size = new System.Drawing.Size(975, 32);
            this.panelCopyOtherDay.TabIndex = 1;
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(868, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(85, 23);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "コピー";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // comboCopyOtherDay
            // 
            this.comboCopyOtherDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCopyOtherDay.FormattingEnabled = true;
            this.comboCopyOtherDay.Location = new System.Drawing.Point(295, 6);
            this.comboCopyOtherDay.Name = "comboCopyOtherDay";
            this.comboCopyOtherDay.Size = new System.Drawing.Size(284, 21);
            this.comboCopyOtherDay.TabIndex = 1;
            // 
            // labelCopyOtherDay
            // 
            this.labelCopyOtherDay.BackColor = MainApp.TitleColor;
            this.labelCopyOtherDay.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCopyOtherDay.ForeColor = System.Drawing.Color.White;
            this.labelCopyOtherDay.Location = new System.Drawing.Point(0, 0);
            this.labelCopyOtherDay.Name = "labelCopyOtherDay";
            this.labelCopyOtherDay.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCopyOtherDay.Size = new System.Drawing.Size(280, 32);
            this.labelCopyOtherDay.TabIndex = 7;
            this.labelCopyOtherDay.Text = "他曜日の設定をコピー";
            this.labelCopyOtherDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPgSetting
            // 
            this.panelPgSetting.BackColor = MainApp.SettingColor;
            this.panelPgSetting.Controls.Add(this.btnPgDisplay);
            this.panelPgSetting.Controls.Add(this.comboPgSet);
            this.panelPgSetting.Controls.Add(this.labelPgSetting);
            this.panelPgSetting.Location = new System.Drawing.Point(10, 54);
            this.panelPgSetting.Name = "panelPgSetting";
            this.panelPgSetting.Size = new System.Drawing.Size(975, 32);
            this.panelPgSetting.TabIndex = 2;
            // 
            // btnPgDisplay
            // 
            this.btnPgDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.btnPgDisplay.Location = new System.Drawing.Point(868, 5);
            this.btnPgDisplay.Name = "btnPgDisplay";
            this.btnPgDisplay.Size = new System.Drawing.Size(85, 23);
            this.btnPgDisplay.TabIndex = 16;
            this.btnPgDisplay.Text = "表示";
            this.btnPgDisplay.UseVisualStyleBackColor = true;
            this.btnPgDisplay.Click += new System.EventHandler(this.btnPgDisplay_Click);
            // 
            // comboPgSet
            // 
            this.comboPgSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPgSet.FormattingEnabled = true;
            this.comboPgSet.Location = new System.Drawing.Point(295, 6);
            this.comboPgSet.Name = "comboPgSet";
            this.comboPgSet.Size = new System.Drawing.Size(284, 21);
            this.comboPgSet.TabIndex = 1;
            // 
            // labelPgSetting
            // 
            this.labelPgSetting.BackColor = MainApp.TitleColor;
            this.labelPgSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPgSetting.ForeColor = System.Drawing.Color.White;
            this.labelPgSetting.Location = new System.Drawing.Point(0, 0);
            this.labelPgSetting.Name = "labelPgSetting";
            this.labelPgSetting.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPgSetting.Size = new System.Drawing.Size(280, 32);
            this.labelPgSetting.TabIndex = 7;
            this.labelPgSetting.Text = "プログラム設定";
            this.labelPgSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(799, 376);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 44;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(898, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 45;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelTitleSchTimeTbl
            // 
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleAlarmMail);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitlePanaAlarmProtocol);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleAlarmMessage);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleFtpSendTimer);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleEvent);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleFtpSendAlarm);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitlePg);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleEndTime);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitlePeriod);
            this.panelTitleSchTimeTbl.Controls.Add(this.labelTitleStartTime);
            this.panelTitleSchTimeTbl.Location = new System.Drawing.Point(10, 98);
            this.panelTitleSchTimeTbl.Name = "panelTitleSchTimeTbl";
            this.panelTitleSchTimeTbl.Size = new System.Drawing.Size(975, 58);
            this.panelTitleSchTimeTbl.TabIndex = 3;
            // 
            // labelTitleAlarmMail
            // 
            this.labelTitleAlarmMail.BackColor = MainApp.TitleColor;
            this.labelTitleAlarmMail.ForeColor = System.Drawing.Color.White;
            this.labelTitleAlarmMail.Location = new System.Drawing.Point(877, 0);
            this.labelTitleAlarmMail.Name = "labelTitleAlarmMail";
            this.labelTitleAlarmMail.Size = new System.Drawing.Size(98, 58);
            this.labelTitleAlarmMail.TabIndex = 17;
            this.labelTitleAlarmMail.Text = "アラームメール";
            this.labelTitleAlarmMail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitlePanaAlarmProtocol
            // 
            this.labelTitlePanaAlarmProtocol.BackColor = MainApp.TitleColor;
            this.labelTitlePanaAlarmProtocol.ForeColor = System.Drawing.Color.White;
            this.labelTitlePanaAlarmProtocol.Location = new System.Drawing.Point(778, 0);
            this.labelTitlePanaAlarmProtocol.Name = "labelTitlePanaAlarmProtocol";
            this.labelTitlePanaAlarmProtocol.Size = new System.Drawing.Size(98, 58);
            this.labelTitlePanaAlarmProtocol.TabIndex = 17;
            this.labelTitlePanaAlarmProtocol.Text = "独自アラーム通知";
            this.labelTitlePanaAlarmProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleAlarmMessage
            // 
            this.labelTitleAlarmMessage.BackColor = MainApp.TitleColor;
            this.labelTitleAlarmMessage.ForeColor = System.Drawing.Color.White;
            this.labelTitleAlarmMessage.Location = new System.Drawing.Point(679, 0);
            this.labelTitleAlarmMessage.Name = "labelTitleAlarmMessage";
            this.labelTitleAlarmMessage.Size = new System.Drawing.Size(98, 58);
            this.labelTitleAlarmMessage.TabIndex = 17;
            this.labelTitleAlarmMessage.Text = "アラームメッセージ";
            this.labelTitleAlarmMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleFtpSendTimer
            // 
            this.labelTitleFtpSendTimer.BackColor = MainApp.TitleColor;
            this.labelTitleFtpSendTimer.ForeColor = System.Drawing.Color.White;
            this.labelTitleFtpSendTimer.Location = new System.Drawing.Point(481, 0);
            this.labelTitleFtpSendTimer.Name = "labelTitleFtpSendTimer";
            this.labelTitleFtpSendTimer.Size = new System.Drawing.Size(98, 58);
            this.labelTitleFtpSendTimer.TabIndex = 47;
            this.labelTitleFtpSendTimer.Text = "FTP定期送信";
            this.labelTitleFtpSendTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleEvent
            // 
            this.labelTitleEvent.BackColor = MainApp.TitleColor;
            this.labelTitleEvent.ForeColor = System.Drawing.Color.White;
            this.labelTitleEvent.Location = new System.Drawing.Point(382, 0);
            this.labelTitleEvent.Name = "labelTitleEvent";
            this.labelTitleEvent.Size = new System.Drawing.Size(98, 58);
            this.labelTitleEvent.TabIndex = 47;
            this.labelTitleEvent.Text = "イベント";
            this.labelTitleEvent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleFtpSendAlarm
            // 
            this.labelTitleFtpSendAlarm.BackColor = MainApp.TitleColor;
            this.labelTitleFtpSendAlarm.ForeColor = System.Drawing.Color.White;
            this.labelTitleFtpSendAlarm.Location = new System.Drawing.Point(580, 0);
            this.labelTitleFtpSendAlarm.Name = "labelTitleFtpSendAlarm";
            this.labelTitleFtpSendAlarm.Size = new System.Drawing.Size(98, 58);
            this.labelTitleFtpSendAlarm.TabIndex = 17;
            this.labelTitleFtpSendAlarm.Text = "FTPアラーム送信";
            this.labelTitleFtpSendAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitlePg
            // 
            this.labelTitlePg.BackColor = MainApp.TitleColor;
            this.labelTitlePg.ForeColor = System.Drawing.Color.White;
            this.labelTitlePg.Location = new System.Drawing.Point(275, 0);
            this.labelTitlePg.Name = "labelTitlePg";
            this.labelTitlePg.Size = new System.Drawing.Size(106, 58);
            this.labelTitlePg.TabIndex = 47;
            this.labelTitlePg.Text = "プログラム";
            this.labelTitlePg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleEndTime
            // 
            this.labelTitleEndTime.BackColor = MainApp.TitleColor;
            this.labelTitleEndTime.ForeColor = System.Drawing.Color.White;
            this.labelTitleEndTime.Location = new System.Drawing.Point(163, 0);
            this.labelTitleEndTime.Name = "labelTitleEndTime";
            this.labelTitleEndTime.Size = new System.Drawing.Size(111, 58);
            this.labelTitleEndTime.TabIndex = 47;
            this.labelTitleEndTime.Text = "終了時刻";
            this.labelTitleEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitlePeriod
            // 
            this.labelTitlePeriod.BackColor = MainApp.TitleColor;
            this.labelTitlePeriod.ForeColor = System.Drawing.Color.White;
            this.labelTitlePeriod.Location = new System.Drawing.Point(0, 0);
            this.labelTitlePeriod.Name = "labelTitlePeriod";
            this.labelTitlePeriod.Size = new System.Drawing.Size(50, 58);
            this.labelTitlePeriod.TabIndex = 47;
            this.labelTitlePeriod.Text = "時間帯";
            this.labelTitlePeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitleStartTime
            // 
            this.labelTitleStartTime.BackColor = MainApp.TitleColor;
            this.labelTitleStartTime.ForeColor = System.Drawing.Color.White;
            this.labelTitleStartTime.Location = new System.Drawing.Point(52, 0);
            this.labelTitleStartTime.Name = "labelTitleStartTime";
            this.labelTitleStartTime.Size = new System.Drawing.Size(111, 58);
            this.labelTitleStartTime.TabIndex = 47;
            this.labelTitleStartTime.Text = "開始時刻";
            this.labelTitleStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSchTimeTbl
            // 
            this.panelSchTimeTbl.Controls.Add(this.panelAlarmMail);
            this.panelSchTimeTbl.Controls.Add(this.labelPeriodNo);
            this.panelSchTimeTbl.Controls.Add(this.panelPanaAlarmProtocol);
            this.panelSchTimeTbl.Controls.Add(this.panelPg);
            this.panelSchTimeTbl.Controls.Add(this.panelTime);
            this.panelSchTimeTbl.Controls.Add(this.panelAlarmProtocol);
            this.panelSchTimeTbl.Controls.Add(this.panelFtpSendAlarm);
            this.panelSchTimeTbl.Controls.Add(this.panelEvent);
            this.panelSchTimeTbl.Controls.Add(this.panelFtpSendTimer);
            this.panelSchTimeTbl.Location = new System.Drawing.Point(10, 158);
            this.panelSchTimeTbl.Name = "panelSchTimeTbl";
            this.panelSchTimeTbl.Size = new System.Drawing.Size(975, 32);
            this.panelSchTimeTbl.TabIndex = 4;
            // 
            // panelAlarmMail
            // 
            this.panelAlarmMail.BackColor = MainApp.SettingColor;
            this.panelAlarmMail.Controls.Add(this.comboAlarmMail);
            this.panelAlarmMail.Location = new System.Drawing.Point(877, 0);
            this.panelAlarmMail.Name = "panelAlarmMail";
            this.panelAlarmMail.Size = new System.Drawing.Size(98, 32);
            this.panelAlarmMail.TabIndex = 2;
            // 
            // comboAlarmMail
            // 
            this.comboAlarmMail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlarmMail.FormattingEnabled = true;
            this.comboAlarmMail.Location = new System.Drawing.Point(6, 6);
            this.comboAlarmMail.Name = "comboAlarmMail";
            this.comboAlarmMail.Size = new System.Drawing.Size(86, 21);
            this.comboAlarmMail.TabIndex = 1;
            // 
            // labelPeriodNo
            // 
            this.labelPeriodNo.BackColor = MainApp.TitleColor;
            this.labelPeriodNo.ForeColor = System.Drawing.Color.White;
            this.labelPeriodNo.Location = new System.Drawing.Point(0, 0);
            this.labelPeriodNo.Name = "labelPeriodNo";
            this.labelPeriodNo.Size = new System.Drawing.Size(50, 32);
            this.labelPeriodNo.TabIndex = 47;
            this.labelPeriodNo.Text = "1";
            this.labelPeriodNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPanaAlarmProtocol
            // 
            this.panelPanaAlarmProtocol.BackColor = MainApp.SettingColor;
            this.panelPanaAlarmProtocol.Controls.Add(this.comboPanaAlarmProtocol);
            this.panelPanaAlarmProtocol.Location = new System.Drawing.Point(778, 0);
            this.panelPanaAlarmProtocol.Name = "panelPanaAlarmProtocol";
            this.panelPanaAlarmProtocol.Size = new System.Drawing.Size(98, 32);
            this.panelPanaAlarmProtocol.TabIndex = 2;
            // 
            // comboPanaAlarmProtocol
            // 
            this.comboPanaAlarmProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanaAlarmProtocol.FormattingEnabled = true;
            this.comboPanaAlarmProtocol.Location = new System.Drawing.Point(6, 6);
            this.comboPanaAlarmProtocol.Name = "comboPanaAlarmProtocol";
            this.comboPanaAlarmProtocol.Size = new System.Drawing.Size(86, 21);
            this.comboPanaAlarmProtocol.TabIndex = 1;
            // 
            // panelPg
            // 
            this.panelPg.BackColor = MainApp.SettingColor;
            this.panelPg.Controls.Add(this.comboPg);
            this.panelPg.Location = new System.Drawing.Point(275, 0);
            this.panelPg.Name = "panelPg";
            this.panelPg.Size = new System.Drawing.Size(106, 32);
            this.panelPg.TabIndex = 2;
            // 
            // comboPg
            // 
            this.comboPg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPg.FormattingEnabled = true;
            this.comboPg.Location = new System.Drawing.Point(6, 6);
            this.comboPg.Name = "comboPg";
            this.comboPg.Size = new System.Drawing.Size(94, 21);
            this.comboPg.TabIndex = 1;
            // 
            // panelTime
            // 
            this.panelTime.BackColor = MainApp.SettingColor;
            this.panelTime.Controls.Add(this.comboEndHour);
            this.panelTime.Controls.Add(this.comboEndMinute);
            this.panelTime.Controls.Add(this.comboStartMinute);
            this.panelTime.Controls.Add(this.comboStartHour);
            this.panelTime.Location = new System.Drawing.Point(52, 0);
            this.panelTime.Name = "panelTime";
            this.panelTime.Size = new System.Drawing.Size(222, 32);
            this.panelTime.TabIndex = 2;
            // 
            // comboEndHour
            // 
            this.comboEndHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEndHour.FormattingEnabled = true;
            this.comboEndHour.Location = new System.Drawing.Point(119, 6);
            this.comboEndHour.Name = "comboEndHour";
            this.comboEndHour.Size = new System.Drawing.Size(45, 21);
            this.comboEndHour.TabIndex = 1;
            this.comboEndHour.SelectedIndexChanged += new System.EventHandler(this.comboEndHour_SelectedIndexChanged);
            // 
            // comboEndMinute
            // 
            this.comboEndMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEndMinute.FormattingEnabled = true;
            this.comboEndMinute.Location = new System.Drawing.Point(170, 6);
            this.comboEndMinute.Name = "comboEndMinute";
            this.comboEndMinute.Size = new System.Drawing.Size(45, 21);
            this.comboEndMinute.TabIndex = 1;
            // 
            // comboStartMinute
            // 
            this.comboStartMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStartMinute.FormattingEnabled = true;
            this.comboStartMinute.Location = new System.Drawing.Point(58, 6);
            this.comboStartMinute.Name = "comboStartMinute";
            this.comboStartMinute.Size = new System.Drawing.Size(45, 21);
            this.comboStartMinute.TabIndex = 1;
            // 
            // comboStartHour
            // 
            this.comboStartHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStartHour.FormattingEnabled = true;
            this.comboStartHour.Location = new System.Drawing.Point(8, 6);
            this.comboStartHour.Name = "comboStartHour";
            this.comboStartHour.Size = new System.Drawing.Size(45, 21);
            this.comboStartHour.TabIndex = 1;
            // 
            // panelAlarmProtocol
            // 
            this.panelAlarmProtocol.BackColor = MainApp.SettingColor;
            this.panelAlarmProtocol.Controls.Add(this.comboAlarmMessage);
            this.panelAlarmProtocol.Location = new System.Drawing.Point(679, 0);
            this.panelAlarmProtocol.Name = "panelAlarmProtocol";
            this.panelAlarmProtocol.Size = new System.Drawing.Size(98, 32);
            this.panelAlarmProtocol.TabIndex = 2;
            // 
            // comboAlarmMessage
            // 
            this.comboAlarmMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlarmMessage.FormattingEnabled = true;
            this.comboAlarmMessage.Location = new System.Drawing.Point(6, 6);
            this.comboAlarmMessage.Name = "comboAlarmMessage";
            this.comboAlarmMessage.Size = new System.Drawing.Size(86, 21);
            this.comboAlarmMessage.TabIndex = 1;
            // 
            // panelFtpSendAlarm
            // 
            this.panelFtpSendAlarm.BackColor = MainApp.SettingColor;
            this.panelFtpSendAlarm.Controls.Add(this.comboFtpSendAlarm);
            this.panelFtpSendAlarm.Location = new System.Drawing.Point(580, 0);
            this.panelFtpSendAlarm.Name = "panelFtpSendAlarm";
            this.panelFtpSendAlarm.Size = new System.Drawing.Size(98, 32);
            this.panelFtpSendAlarm.TabIndex = 2;
            // 
            // comboFtpSendAlarm
            // 
            this.comboFtpSendAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFtpSendAlarm.FormattingEnabled = true;
            this.comboFtpSendAlarm.Location = new System.Drawing.Point(6, 6);
            this.comboFtpSendAlarm.Name = "comboFtpSendAlarm";
            this.comboFtpSendAlarm.Size = new System.Drawing.Size(86, 21);
            this.comboFtpSendAlarm.TabIndex = 1;
            // 
            // panelEvent
            // 
            this.panelEvent.BackColor = MainApp.SettingColor;
            this.panelEvent.Controls.Add(this.comboEvent);
            this.panelEvent.Location = new System.Drawing.Point(382, 0);
            this.panelEvent.Name = "panelEvent";
            this.panelEvent.Size = new System.Drawing.Size(98, 32);
            this.panelEvent.TabIndex = 2;
            // 
            // comboEvent
            // 
            this.comboEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEvent.FormattingEnabled = true;
            this.comboEvent.Location = new System.Drawing.Point(6, 6);
            this.comboEvent.Name = "comboEvent";
            this.comboEvent.Size = new System.Drawing.Size(86, 21);
            this.comboEvent.TabIndex = 1;
            // 
            // panelFtpSendTimer
            // 
            this.panelFtpSendTimer.BackColor = MainApp.SettingColor;
            this.panelFtpSendTimer.Controls.Add(this.comboFtpSendTimer);
            this.panelFtpSendTimer.Location = new System.Drawing.Point(481, 0);
            this.panelFtpSendTimer.Name = "panelFtpSendTimer";
            this.panelFtpSendTimer.Size = new System.Drawing.Size(98, 32);
            this.panelFtpSendTimer.TabIndex = 2;
            // 
            // comboFtpSendTimer
            // 
            this.comboFtpSendTimer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFtpSendTimer.FormattingEnabled = true;
            this.comboFtpSendTimer.Location = new System.Drawing.Point(6, 6);
            this.comboFtpSendTimer.Name = "comboFtpSendTimer";
            this.comboFtpSendTimer.Size = new System.Drawing.Size(86, 21);
            this.comboFtpSendTimer.TabIndex = 1;
            // 
            // SchTimeTblForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(994, 418);
            this.Controls.Add(this.panelSchTimeTbl);
            this.Controls.Add(this.panelTitleSchTimeTbl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelPgSetting);
            this.Controls.Add(this.panelCopyOtherDay);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SchTimeTblForm";
            this.Load += new System.EventHandler(this.SchTimeTblForm_Load);
            this.panelCopyOtherDay.ResumeLayout(false);
            this.panelPgSetting.ResumeLayout(false);
            this.panelTitleSchTimeTbl.ResumeLayout(false);
            this.panelSchTimeTbl.ResumeLayout(false);
            this.panelAlarmMail.ResumeLayout(false);
            this.panelPanaAlarmProtocol.ResumeLayout(false);
            this.panelPg.ResumeLayout(false);
            this.panelTime.ResumeLayout(false);
            this.panelAlarmProtocol.ResumeLayout(false);
            this.panelFtpSendAlarm.ResumeLayout(false);
            this.panelEvent.ResumeLayout(false);
            this.panelFtpSendTimer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// ヘッダー部分のラベル。
        /// </summary>
        private System.Windows.Forms.Panel panelCopyOtherDay;
        /// <summary>
        /// 曜日選択してのコピー。
        /// </summary>
        private AcForms.ComboBoxExt comboCopyOtherDay;
        /// <summary>
        /// タイトル（他曜日コピー）
        /// </summary>
        private System.Windows.Forms.Label labelCopyOtherDay;
        /// <summary>
        /// ボタン「コピー」
        /// </summary>
        private System.Windows.Forms.Button btnCopy;
        /// <summary>
        /// プログラム設定部分。プログラム設定ボタン。
        /// </summary>
        private System.Windows.Forms.Panel panelPgSetting;
        /// <summary>
        /// ボタン「表示」
        /// </summary>
        private System.Windows.Forms.Button btnPgDisplay;
        /// <summary>
        /// タイトル（プログラム設定）
        /// </summary>
        private System.Windows.Forms.Label labelPgSetting;
       
        /// <summary>
        /// ボタン「保存」
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// ボタン「キャンセル」
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// プログラム名選択用のコンボボックス。
        /// </summary>
        private AcForms.ComboBoxExt comboPgSet;

        /// <summary>
        /// The header panel sits at Y 98 and is 58 high. Its labels' X positions and widths set the
        /// columns that every row panel copies.
        /// </summary>
        private Panel panelTitleSchTimeTbl;
        /// <summary>
        /// Header above the row-number labels, 50 wide like labelPeriodNo.
        /// </summary>
        private Label labelTitlePeriod;
        /// <summary>
        /// Program header at X 275 and 106 wide, the widest value column.
        /// </summary>
        private Label labelTitlePg;
        private Label labelTitleEvent;
        private Label labelTitleFtpSendTimer;
        /// <summary>
        /// Header for the column at X 778, above panelPanaAlarmProtocol.
        /// </summary>
        private Label labelTitlePanaAlarmProtocol;
        /// <summary>
        /// This header sits at X 679, above panelAlarmProtocol, which holds the alarm-message
        /// combo.
        /// </summary>
        private Label labelTitleAlarmMessage;
        /// <summary>
        /// This is the header whose font the Traditional Chinese branch sets separately.
        /// </summary>
        private Label labelTitleFtpSendAlarm;
        private Label labelTitleAlarmMail;
        /// <summary>
        /// The template row. It is hidden in the constructor, and Load uses its position and size
        /// to place each cloned row.
        /// </summary>
        private Panel panelSchTimeTbl;
        /// <summary>
        /// The panels from here down are only templates. Each row copies their location, size,
        /// border and color into new panels.
        /// </summary>
        private Panel panelPanaAlarmProtocol;
        private Panel panelPg;
        /// <summary>
        /// Template panel for the four time combos, 222 wide at X 52.
        /// </summary>
        private Panel panelTime;
        /// <summary>
        /// Despite its name, this panel holds comboAlarmMessage and sits under the alarm-message
        /// header.
        /// </summary>
        private Panel panelAlarmProtocol;
        private Panel panelFtpSendAlarm;
        private Panel panelEvent;
        private Panel panelFtpSendTimer;
        /// <summary>
        /// Filled from property 109 in Load. Rows use clones of it and never this instance.
        /// </summary>
        private AcForms.ComboBoxExt comboStartHour;
        private Panel panelAlarmMail;
        private AcForms.ComboBoxExt comboPg;
        /// <summary>
        /// Wired to comboEndHour_SelectedIndexChanged in InitializeComponent. Its clones are wired
        /// again in Load, one subscription for each row.
        /// </summary>
        private AcForms.ComboBoxExt comboEndHour;
        /// <summary>
        /// Never filled in Load. Each row's clone gets its options from the end-hour handler.
        /// </summary>
        private AcForms.ComboBoxExt comboEndMinute;
        private AcForms.ComboBoxExt comboStartMinute;
        private AcForms.ComboBoxExt comboEvent;
        private AcForms.ComboBoxExt comboPanaAlarmProtocol;
        /// <summary>
        /// The template for the alarm-message column, which Load clones into each row's
        /// AlarmProtocol panel.
        /// </summary>
        private AcForms.ComboBoxExt comboAlarmMessage;
        private AcForms.ComboBoxExt comboFtpSendAlarm;
        private AcForms.ComboBoxExt comboFtpSendTimer;
        /// <summary>
        /// Template for the alarm mail column, filled from property 123.
        /// </summary>
        private AcForms.ComboBoxExt comboAlarmMail;
        private Label labelTitleEndTime;
        private Label labelTitleStartTime;
        /// <summary>
        /// Template row-number label with text "1". Every clone is renumbered after the rows are
        /// built.
        /// </summary>
        private AcForms.LabelExt labelPeriodNo;

        
    }
}
