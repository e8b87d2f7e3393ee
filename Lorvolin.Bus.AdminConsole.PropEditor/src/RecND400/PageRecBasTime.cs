/*
 * Edits the basic date and time settings held in MainApp.PropRec: date format, 12/24-hour time
 * format, time zone, automatic time adjustment and its hour, the summer-time switch, and a table
 * of summer-time start and end entries with a fixed number of slots. The constructor sets
 * localized texts, radio tags and list columns. The Load handler then fills the combos from the
 * store's option lists and shows the stored values. The six scalar settings stay in the controls
 * until SaveProperties checks all of them and writes only the changed ones. Summer-time entries
 * are written to the store at once by the add, edit and delete handlers through SetInTime,
 * SetOutTime and Erase. The time-format radio handler also writes to the store immediately so that
 * the adjust-hour combo can be rebuilt for the new format.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Lorvolin.Bus.AdminConsole.AcDocument;

    /// <summary>
    /// 設定ツール REC  ND400 基本日時設定クラス
    /// </summary>
    public class PageRecBasTime : CommonPageSetup
    {
        /// <summary>
        /// ListView列番号
        /// </summary>
        protected enum ColNo
        {
            /// <summary>
            /// 連番
            /// </summary>
            SeqNo = 0,

            /// <summary>
            /// サマータイムIN
            /// </summary>
            SummerTimeIn = 1,

            /// <summary>
            /// サマータイムOUT
            /// </summary>
            SummerTimeOut = 2,
        }

        /// <summary>
        /// WordIDリスト
        /// </summary>
        protected enum WordIds
        {
            /// <summary>（ダミー）</summary>
            Dummy = 0,

            /// <summary>日付表示形式</summary>
            DateFormat = 2212001,

            /// <summary>時刻表示形式</summary>
            TimeFormat = 2212002,

            /// <summary>タイムゾーン</summary>
            TimeZone = 2212003,

            /// <summary>自動時刻合わせ</summary>
            AutoAdjustTime = 2212004,

            /// <summary>動作時刻</summary>
            AdjustHour = 2212005,

            /// <summary>サマータイム切替</summary>
            SummerTime = 2212006,

            /// <summary>サマータイム切替設定</summary>
            SummerTimeList = 2212007,

            /// <summary>No.</summary>
            ListNo = 2212010,

            /// <summary>サマータイムIN</summary>
            ListIn = 2212008,

            /// <summary>サマータイムOUT</summary>
            ListOut = 2212009,

            /// <summary>追加</summary>
            Add = 3000004,

            /// <summary>編集</summary>
            Edit = 3000005,

            /// <summary>削除</summary>
            Del = 3000006
        }

        /// <summary>必要なデザイナー変数</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>Label（日付表示形式）</summary>
        private System.Windows.Forms.Label labelDateFormat;
        /// <summary>Label（時刻表示形式）</summary>
        private System.Windows.Forms.Label labelTimeFormat;
        /// <summary>Label（タイムゾーン）</summary>
        private System.Windows.Forms.Label labelTimeZone;
        /// <summary>Label（自動時刻合わせ）</summary>
        private System.Windows.Forms.Label labelAutoAdjustTime;
        /// <summary>Label（動作時刻）</summary>
        private System.Windows.Forms.Label labelAdjustHour;
        /// <summary>Label（サマータイム切替）</summary>
        private System.Windows.Forms.Label labelSummerTime;
        /// <summary>Label（サマータイム切替設定）</summary>
        private System.Windows.Forms.Label labelSummerTimeList;
        /// <summary>Label（件数）</summary>
        private System.Windows.Forms.Label labelListNum;
        /// <summary>コンボボックス（タイムゾーン）</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboTimeZone;
        /// <summary>コンボボックス（自動時刻合わせ）</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboAutoAdjustTime;
        /// <summary>コンボボックス（動作時刻）</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboAdjustHour;
        /// <summary>ボタン（追加）</summary>
        private System.Windows.Forms.Button btnAdd;
        /// <summary>ボタン（編集）</summary>
        private System.Windows.Forms.Button btnEdit;
        /// <summary>ボタン（削除）</summary>
        private System.Windows.Forms.Button btnDel;
        /// <summary>ラジオボタン（12時間表示）</summary>
        private System.Windows.Forms.RadioButton radioTimeFormat12H;
        /// <summary>ラジオボタン（24時間表示）</summary>
        private System.Windows.Forms.RadioButton radioTimeFormat24H;
        /// <summary>リストビュー（サマータイムIN/OUT）</summary>
        private System.Windows.Forms.ListView lstVwSetSummerTime;
        /// <summary>パネル（時刻表示形式）</summary>
        private System.Windows.Forms.Panel panelTimeFormat;
        /// <summary>パネル（日付表示形式）</summary>
        private System.Windows.Forms.Panel panelDateFormat;
        /// <summary>コンボボックス（日付表示形式）</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDateFormat;
        /// <summary>パネル（動作時刻）</summary>
        private System.Windows.Forms.Panel panelAdjustHour;
        /// <summary>パネル（サマータイム切替）</summary>
        private System.Windows.Forms.Panel panelSummerTime;
        /// <summary>パネル（自動時刻合わせ）</summary>
        private System.Windows.Forms.Panel panelAutoAdjustTime;
        /// <summary>ラジオボタン（サマータイム切替 Out）</summary>
        private System.Windows.Forms.RadioButton radioSummerTimeOut;
        /// <summary>ラジオボタン（サマータイム切替 Auto）</summary>
        private System.Windows.Forms.RadioButton radioSummerTimeAuto;
        /// <summary>パネル（タイムゾーン）</summary>
        private System.Windows.Forms.Panel panelTimeZone;
        /// <summary>パネル（サマータイム切替設定）</summary>
        private System.Windows.Forms.Panel panelSummerTimeList;

        /// <summary>サマータイム切替設定数</summary>
        private int m_cntSummerTime;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecBasTime()
        {
            // Creates every control field. The word lookups, tags and column setup below all
            // dereference those fields, so they must follow this call.
            InitializeComponent();

            // 単語設定
            this.labelDateFormat.Text = MainApp.WordCtrl.GetWord((int)WordIds.DateFormat);
            // The designer's label and button texts are overwritten with words looked up by ID in
            // MainApp.WordCtrl, so the page shows the current UI language rather than the fixed
            // designer strings.
            this.labelTimeFormat.Text = MainApp.WordCtrl.GetWord((int)WordIds.TimeFormat);
            this.labelTimeZone.Text = MainApp.WordCtrl.GetWord((int)WordIds.TimeZone);
            this.labelAutoAdjustTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.AutoAdjustTime);
            this.labelAdjustHour.Text = MainApp.WordCtrl.GetWord((int)WordIds.AdjustHour);
            this.labelSummerTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.SummerTime);
            this.labelSummerTimeList.Text = MainApp.WordCtrl.GetWord((int)WordIds.SummerTimeList);
            this.btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);
            this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            this.btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);

            // 文字列取得
            radioTimeFormat12H.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SysDateTimeFormat, 12);
            // Each radio caption is the store's display string for the value its Tag carries: 12
            // and 24 for the time format, 0 and 2 for the summer-time switch.
            radioTimeFormat24H.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SysDateTimeFormat, 24);
            radioSummerTimeOut.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SysDateSummerTimeSw, 0);
            radioSummerTimeAuto.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SysDateSummerTimeSw, 2);

            // タグ設定
            radioTimeFormat12H.Tag = 12;
            // Tags hold the raw stored values as boxed ints. SaveProperties and
            // radioTimeFormatCheckedChanged unbox them with an (int) cast, so a Tag of another
            // type would throw there.
            radioTimeFormat24H.Tag = 24;
            radioSummerTimeOut.Tag = 0;
            radioSummerTimeAuto.Tag = 2;

            // リストビューの書き込み
            lstVwSetSummerTime.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListNo));
            // Columns are added only here, so WriteSummerTimeList can rely on exactly three
            // columns: the row text fills SeqNo, and the two sub-items it adds fill SummerTimeIn
            // and SummerTimeOut.
            lstVwSetSummerTime.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListIn));
            lstVwSetSummerTime.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListOut));
            // Columns are indexed by ColNo, so they must be added in the enum's order.
            lstVwSetSummerTime.Columns[(int)ColNo.SeqNo].Width = 35;    // 連番
            // The widths are fixed pixel values. Together, 35 + 116 + 116 = 267 fits inside the
            // list view's designer width of 271.
            lstVwSetSummerTime.Columns[(int)ColNo.SummerTimeIn].Width = 116;    // サマータイムIN
            lstVwSetSummerTime.Columns[(int)ColNo.SummerTimeOut].Width = 116;   // サマータイムOUT

            // 項目変更イベント追加
            radioTimeFormat12H.CheckedChanged += new System.EventHandler(this.radioTimeFormatCheckedChanged);
            // Only the time-format buttons get a handler, because only that choice affects another
            // control; the summer-time buttons are read only in SaveProperties. The handler is
            // attached to both buttons, so it can run for the button losing its check as well as
            // the one gaining it.
            radioTimeFormat24H.CheckedChanged += new System.EventHandler(this.radioTimeFormatCheckedChanged);
        }

        /// <summary>
        /// 標準フォームプロパティ適用
        /// </summary>
        /// 
        protected override void ApplyStandardFormProperty()
        {
            // Chinese UI languages get a font one point smaller than the standard size; the combo
            // box setting of 500 is the same for every language.
            if (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.Chinese_Traditional ||
                AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.Chinese_Simplified)
            {
                // Only the font size differs between the branches. For example, a standard size of
                // 10 gives 9 here and 10 in the other branch.
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
                SetComboboxProperties(this, 500);
            }
            else
            {
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);
                SetComboboxProperties(this, 500);
            }
        }

        /// <summary>
        /// Runs on the Load event wired in InitializeComponent. All four combos are filled before
        /// any stored value is set on them. The summer-time capacity is read before
        /// WriteSummerTimeList, which loops up to it. The buttons are set last, after the list
        /// exists.
        /// </summary>
        private void PageRecBasTime_Load(object sender, System.EventArgs e)
        {
            // GetOption replaces arrInt on each call; each loop below relies on it returning a
            // non-null array.
            int[] arrInt = null;
            // szNo is the raw property number shared by GetOption, which supplies the option
            // values, and GetString, which gives each option's display text.
            int szNo = 0;

            //------------------------------
            // コンボボックス項目作成
            //------------------------------
            // 日付形式
            szNo = 20;  // Prop.h REC_TBL_RECBAS__DATE_FORM
            MainApp.PropRec.GetOption(szNo, ref arrInt);
            for (int i = 0; i < arrInt.Length; i++)
            {
                // Items are added with their option value and text, in the order GetOption returns
                // them, so the drop-down lists the options in the store's order.
                comboDateFormat.Add(arrInt[i], MainApp.PropRec.GetString(szNo, arrInt[i]));
            }

            // タイムゾーン
            szNo = 23;  // Prop.h REC_TBL_RECBAS__TIME_ZONE
            MainApp.PropRec.GetOption(szNo, ref arrInt);
            for (int i = 0; i < arrInt.Length; i++)
            {
                // The designer gives this combo a 510-pixel drop-down with IntegralHeight off, so
                // a long zone list scrolls inside a fixed-height drop-down.
                comboTimeZone.Add(arrInt[i], MainApp.PropRec.GetString(szNo, arrInt[i]));
            }

            // 自動時刻合わせ
            szNo = 24;  // Prop.h REC_TBL_RECBAS__TIME_ADJUST_AVRL
            MainApp.PropRec.GetOption(szNo, ref arrInt);
            for (int i = 0; i < arrInt.Length; i++)
            {
                comboAutoAdjustTime.Add(arrInt[i], MainApp.PropRec.GetString(szNo, arrInt[i]));
            }

            // 動作時刻
            szNo = 25;
            MainApp.PropRec.GetOption(szNo, ref arrInt);
            for (int i = 0; i < arrInt.Length; i++)
            {
                // These texts reflect the time format in the store at this moment.
                // radioTimeFormatCheckedChanged later rebuilds this combo through
                // CommonForm.AddComboBoxItems when the 12/24-hour choice changes.
                comboAdjustHour.Add(arrInt[i], MainApp.PropRec.GetString(szNo, arrInt[i]));
            }

            //------------------------------
            // 値の取得と反映
            //------------------------------
            // 時刻表示形式
            int timeFormat = 0;
            // Setting the radio buttons below can raise CheckedChanged, whose handler writes the
            // time format back to the store. For a stored 24, unchecking 12h and checking 24h each
            // raise it, and each time the handler finds 12h unchecked and writes 24, the value
            // just read, so IsChanged is not set. For a stored 12, both buttons already hold the
            // designer states, so nothing is raised.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateTimeFormat, ref timeFormat);   // Prop.h REC_TBL_RECBAS__TIME_DSP
            // Any stored value other than 12 or 24 leaves the designer default, with 12h checked.
            if (12 == timeFormat)
            {
                radioTimeFormat12H.Checked = true;
                radioTimeFormat24H.Checked = false;
            }
            else if (24 == timeFormat)
            {
                radioTimeFormat12H.Checked = false;
                radioTimeFormat24H.Checked = true;
            }

            // サマータイム切替
            int sumTime = 0;
            // The summer-time buttons have no CheckedChanged handler, so setting them here changes
            // only the display.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateSummerTimeSw, ref sumTime);  // Prop.h REC_TBL_RECBAS__SUMMERTIME
            // Any stored value other than 0 or 2 leaves the designer default, with Out checked.
            if (0 == sumTime)
            {
                radioSummerTimeOut.Checked = true;
                radioSummerTimeAuto.Checked = false;
            }
            else if (2 == sumTime)
            {
                radioSummerTimeOut.Checked = false;
                radioSummerTimeAuto.Checked = true;
            }

            // 日付表示形式
            int val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateDateFormat, ref val);  // Prop.h REC_TBL_RECBAS__DATE_FORM
            // Load only reads these values into the controls; apart from the time-format handler,
            // nothing is written to the store here.
            comboDateFormat.SetInternalVal(val);

            // タイムゾーン
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateTimeZone, ref val);  // Prop.h REC_TBL_RECBAS__TIME_ZONE
            comboTimeZone.SetInternalVal(val);

            // 自動時刻合わせ
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateTimeAdjMode, ref val);  // Prop.h REC_TBL_RECBAS__TIME_ADJUST_AVRL
            comboAutoAdjustTime.SetInternalVal(val);

            // 動作時刻
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateMasterHour, ref val);  // Prop.h REC_TBL_RECBAS__TIME_ADJUST_TIMING
            // This runs after the radio buttons are set, so any rebuild of the adjust-hour combo
            // by the time-format handler has already happened and cannot replace the stored hour
            // chosen here.
            comboAdjustHour.SetInternalVal(val);

            // サマータイム切替設定数の取得
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.SysDateSummerTimeTblDisp, ref m_cntSummerTime);    // Prop.h REC_TBL_RECBAS__SUMMER_TIME

            // サマータイム切替設定リスト書き込み
            WriteSummerTimeList();

            // ボタン制御
            this.btnEdit.Enabled = false;
            // Edit and delete start disabled because the newly built list has no selection. The
            // add button's state has already been decided by WriteSummerTimeList.
            this.btnDel.Enabled = false;
        }

        /// <summary>
        /// リスト変更イベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">System.EventArgs</param>
        private void lstVwSetSummerTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a ListView sender is handled, because the casts below depend on it.
            if (typeof(ListView) != sender.GetType()) return;

            // Edit needs exactly one selected row, while delete works on one or more rows.
            if (1 == ((ListView)sender).SelectedItems.Count)
            {
                this.btnEdit.Enabled = true;
            }
            else
            {
                this.btnEdit.Enabled = false;
            }
            // With two rows selected, edit stays off from the branch above and delete turns on.
            // With no rows selected, both end up off.
            if (0 < ((ListView)sender).SelectedItems.Count)
            {
                this.btnDel.Enabled = true;
            }
            else
            {
                this.btnDel.Enabled = false;
            }
        }

        /// <summary>
        /// 追加ボタンクリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">System.EventArgs</param>
        private void btnAddSummerTime_Click(object sender, EventArgs e)
        {
            // This slot index is used both to fill the dialog and for the writes after OK.
            int addNum = CommonControl.GetSmallestNum(41);  //  Prop.h REC_TBL_RECBAS__SUMMER_TIME

            // サマータイム切替設定情報
            SumTimeForm formSumTime = new SumTimeForm();
            // The add button is enabled only while WriteSummerTimeList counts fewer rows than
            // slots, so this handler is reached only while at least one slot has no row in the
            // list.
            formSumTime.Index = addNum;

            // サマータイムInの初期化
            int year = 0;
            // These five locals receive the slot's start time. After it is copied into the dialog,
            // they are reused for the end time.
            int mon = 0;
            int day = 0;
            int hour = 0;
            int min = 0;
            // The dialog opens with whatever is stored at this slot, so a slot that was erased
            // earlier shows the values still held for it.
            GetInTime(addNum, ref year, ref mon, ref day, ref hour, ref min);
            // Every dialog field is preset, for a new entry as well, so SumTimeForm opens with a
            // complete start and end time.
            formSumTime.TimeInYear = year;
            formSumTime.TimeInMonth = mon;
            formSumTime.TimeInDay = day;
            formSumTime.TimeInHour = hour;
            formSumTime.TimeInMin = min;

            // サマータイムOutの初期化
            GetOutTime(addNum, ref year, ref mon, ref day, ref hour, ref min);
            formSumTime.TimeOutYear = year;
            formSumTime.TimeOutMonth = mon;
            formSumTime.TimeOutDay = day;
            formSumTime.TimeOutHour = hour;
            formSumTime.TimeOutMin = min;

            // 追加画面表示
            if (DialogResult.Cancel == formSumTime.ShowDialog())
            {
                // ShowDialog does not dispose a form when it closes, so the dialog is disposed on
                // this path as well. On cancel nothing is written and the list is left as it was.
                formSumTime.Dispose();
                return;
            }

            // 値の設定
            SetInTime(addNum, formSumTime.TimeInYear, formSumTime.TimeInMonth, formSumTime.TimeInDay, formSumTime.TimeInHour, formSumTime.TimeInMin);
            // These writes go straight to the store, so a new entry does not wait for
            // SaveProperties, which leaves the summer-time table alone.
            SetOutTime(addNum, formSumTime.TimeOutYear, formSumTime.TimeOutMonth, formSumTime.TimeOutDay, formSumTime.TimeOutHour, formSumTime.TimeOutMin);

            // Dispose comes after the writes because the entered values are read from the dialog's
            // properties just above.
            formSumTime.Dispose();

            // リストの書き込みと、選択行の表示変更
            WriteSummerTimeList();
            // The list is rebuilt first so that SetLineHighlight searches the new rows.
            // Highlighting before the rebuild would select a row that Items.Clear then removes.
            SetLineHighlight(addNum);
        }

        /// <summary>
        /// 編集ボタンクリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">System.EventArgs</param>
        private void btnEditSummerTime_Click(object sender, EventArgs e)
        {
            // Edit uses only the first selected item; the button is enabled only when exactly one
            // item is selected.
            if (0 >= lstVwSetSummerTime.SelectedItems.Count) return;

            ListViewItem currentItem = lstVwSetSummerTime.SelectedItems[0];
            // Tag holds the table slot index set in WriteSummerTimeList, not the row position.
            // Empty slots get no row, so with slots 0 and 2 filled the rows are 0 and 1, their
            // Tags 0 and 2, and their labels "1" and "3".
            int idx = (int)currentItem.Tag;

            // The same five locals carry the start time into the dialog and then the end time, as
            // in the add handler.
            int year = 0;
            int mon = 0;
            int day = 0;
            int hour = 0;
            int min = 0;

            // サマータイム切替設定情報
            SumTimeForm formSumTime = new SumTimeForm();
            formSumTime.Index = idx;

            // サマータイムInの初期化
            GetInTime(idx, ref year, ref mon, ref day, ref hour, ref min);
            formSumTime.TimeInYear = year;
            formSumTime.TimeInMonth = mon;
            formSumTime.TimeInDay = day;
            formSumTime.TimeInHour = hour;
            formSumTime.TimeInMin = min;

            // サマータイムOutの初期化
            GetOutTime(idx, ref year, ref mon, ref day, ref hour, ref min);
            formSumTime.TimeOutYear = year;
            formSumTime.TimeOutMonth = mon;
            formSumTime.TimeOutDay = day;
            formSumTime.TimeOutHour = hour;
            formSumTime.TimeOutMin = min;

            // 編集画面表示
            if (DialogResult.Cancel == formSumTime.ShowDialog())
            {
                // Cancel returns before any write, so the slot keeps exactly what the store held.
                formSumTime.Dispose();
                return;
            }

            // 値の設定
            SetInTime(idx, formSumTime.TimeInYear, formSumTime.TimeInMonth, formSumTime.TimeInDay, formSumTime.TimeInHour, formSumTime.TimeInMin);
            SetOutTime(idx, formSumTime.TimeOutYear, formSumTime.TimeOutMonth, formSumTime.TimeOutDay, formSumTime.TimeOutHour, formSumTime.TimeOutMin);

            formSumTime.Dispose();

            // リストの書き込みと、選択行の表示変更
            WriteSummerTimeList();
            // The rebuild clears the selection, so the edited entry is selected again by its slot
            // index. A row's position can change between rebuilds, but its Tag does not.
            SetLineHighlight(idx);
        }

        /// <summary>
        /// 削除ボタンクリックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">System.EventArgs</param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // With nothing selected, the handler returns before the confirmation prompt is shown.
            if (0 >= lstVwSetSummerTime.SelectedItems.Count) return;

            // 削除確認
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                // Answering No returns before any erase, so the store and the list stay unchanged.
                return;
            }

            // 全て削除
            for (int i = lstVwSetSummerTime.SelectedItems.Count; i > 0; i--)
            {
                // The loop only reads the list view, and erasing in the store does not touch its
                // items, so SelectedItems keeps the same rows until WriteSummerTimeList runs. For
                // example, with rows tagged 1 and 4 selected, i goes from 2 to 1, erasing the slot
                // of the second selected row and then the slot of the first.
                ListViewItem currentItem = lstVwSetSummerTime.SelectedItems[i - 1];
                int idx = (int)currentItem.Tag;

                // IsChanged is set once for each erased slot, so deleting any entry marks the
                // properties as changed.
                MainApp.PropRec.Erase((int)RecProperties.PropRecKind.SysDateSummerTimeTblDisp, idx);    // Prop.h REC_TBL_RECBAS__SUMMER_TIME
                MainApp.PropRec.IsChanged = true;
            }

            // リストの書き込み
            WriteSummerTimeList();

            // The rebuild clears the list view, so nothing is selected and edit and delete must be
            // disabled again.
            btnEdit.Enabled = false;
            btnDel.Enabled = false;
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        /// <returns>判定結果[true:成功、false:失敗]</returns>
        public override bool SaveProperties()
        {
            // All six settings are checked before any of them is written. The first failure shows
            // an error at its control and returns false, so a failed save writes none of these
            // values here.
            int result;

            //------------------------------
            // 値チェック
            //------------------------------
            // 日付表示形式
            int dateForm = comboDateFormat.GetInternalVal();
            // CheckValue returns 0 for an accepted value. Any other result is passed unchanged to
            // CommonControl.Error, together with the control the error should point at.
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateDateFormat, dateForm);  // Prop.h REC_TBL_RECBAS__DATE_FORM
            if (result != 0)
            {
                CommonControl.Error(this, comboDateFormat, result);
                return false;
            }

            // 時刻表示形式
            int timeFormat;
            // If the 12h button is not checked, 24h is taken; the two buttons share one panel, so
            // one of them is always checked.
            if (radioTimeFormat12H.Checked)
            {
                // The stored value comes from the Tag, not the caption, so 12h gives 12 and 24h
                // gives 24.
                timeFormat = (int)radioTimeFormat12H.Tag;
            }
            else
            {
                timeFormat = (int)radioTimeFormat24H.Tag;
            }
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateTimeFormat, timeFormat);    // Prop.h REC_TBL_RECBAS__TIME_DSP
            if (result != 0)
            {
                // Errors for the time format always point at the 24h button, whichever button is
                // selected.
                CommonControl.Error(this, radioTimeFormat24H, result);
                return false;
            }

            // タイムゾーン
            int timeZone = comboTimeZone.GetInternalVal();
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateTimeZone, timeZone);  // Prop.h REC_TBL_RECBAS__TIME_ZONE
            if (result != 0)
            {
                CommonControl.Error(this, comboTimeZone, result);
                return false;
            }

            // 自動時刻合わせ
            int adjustTime = comboAutoAdjustTime.GetInternalVal();
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateTimeAdjMode, adjustTime);    // Prop.h REC_TBL_RECBAS__TIME_ADJUST_AVRL
            if (result != 0)
            {
                CommonControl.Error(this, comboAutoAdjustTime, result);
                return false;
            }

            // 動作時刻
            int adjustHour = comboAdjustHour.GetInternalVal();
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateMasterHour, adjustHour);    // Prop.h REC_TBL_RECBAS__TIME_ADJUST_TIMING
            if (result != 0)
            {
                CommonControl.Error(this, comboAdjustHour, result);
                return false;
            }

            // サマータイム切替
            int summerTime;
            // Same rule as the time format: if Out is not checked, Auto is taken.
            if (radioSummerTimeOut.Checked)
            {
                // From their Tags, Out gives 0 and Auto gives 2.
                summerTime = (int)radioSummerTimeOut.Tag;
            }
            else
            {
                summerTime = (int)radioSummerTimeAuto.Tag;
            }
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateSummerTimeSw, summerTime);    // Prop.h REC_TBL_RECBAS__SUMMERTIME
            if (result != 0)
            {
                // Errors for the switch are shown at the Out button, whichever button is selected.
                CommonControl.Error(this, radioSummerTimeOut, result);
                return false;
            }

            //------------------------------
            // 値の書き込み
            //------------------------------
            // 日付表示形式
            int val = 0;
            // Values are written only when they differ from the stored ones, so IsChanged is set
            // only for real changes.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateDateFormat, ref val);  // Prop.h REC_TBL_RECBAS__DATE_FORM
            if (dateForm != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateDateFormat, dateForm);
                MainApp.PropRec.IsChanged = true;
            }

            // 時刻表示形式
            val = 0;
            // When the user changed the format, radioTimeFormatCheckedChanged has already written
            // it and set IsChanged. This comparison then finds the values equal and writes
            // nothing.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateTimeFormat, ref val);  // Prop.h REC_TBL_RECBAS__TIME_DSP
            if (timeFormat != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateTimeFormat, timeFormat);
                MainApp.PropRec.IsChanged = true;
            }

            // タイムゾーン
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateTimeZone, ref val);  // Prop.h REC_TBL_RECBAS__TIME_ZONE
            if (timeZone != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateTimeZone, timeZone);
                MainApp.PropRec.IsChanged = true;
            }

            // 自動時刻合わせ
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateTimeAdjMode, ref val);  // Prop.h REC_TBL_RECBAS__TIME_ADJUST_AVRL
            if (adjustTime != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateTimeAdjMode, adjustTime);
                MainApp.PropRec.IsChanged = true;
            }

            // 動作時刻
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateMasterHour, ref val);  // Prop.h REC_TBL_RECBAS__TIME_ADJUST_TIMING
            if (adjustHour != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateMasterHour, adjustHour);
                MainApp.PropRec.IsChanged = true;
            }

            // サマータイム切替
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateSummerTimeSw, ref val);  // Prop.h REC_TBL_RECBAS__SUMMERTIME
            if (summerTime != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateSummerTimeSw, summerTime);
                MainApp.PropRec.IsChanged = true;
            }

            // サマータイム切替設定は入力中に値を更新している

            return true;
        }

        /// <summary>
        /// サマータイム切替設定リスト書き込み
        /// </summary>
        protected void WriteSummerTimeList()
        {
            // 一旦リスト全部クリア
            lstVwSetSummerTime.Items.Clear();
            // Clearing Items also drops any selection. That is why callers either select a row
            // again through SetLineHighlight or disable edit and delete afterwards.
            ListViewItem rowData = null;

            // m_cntSummerTime is the slot capacity read in Load, so empty slots are visited as
            // well and skipped.
            for (int i = 0; i < m_cntSummerTime; i++)
            {
                bool isEmpty = true;
                // isEmpty starts as true, so a slot counts as empty unless IsEmpty reports
                // otherwise.
                MainApp.PropRec.IsEmpty((int)RecProperties.PropRecKind.SysDateSummerTimeTblDisp, i, ref isEmpty);    // Prop.h REC_TBL_RECBAS__SUMMER_TIME

                if (!isEmpty)
                {
                    // 設定情報の作成 第一引数は表示名
                    rowData = new ListViewItem(string.Format(null, "{0}", (i + 1)));
                    // Tag keeps the zero-based slot index, while the row text shows that index
                    // plus one, so slot 0 is displayed as 1.
                    rowData.Tag = i;

                    // 設定情報を追加
                    lstVwSetSummerTime.Items.Add(rowData);

                    int year = 0;
                    int mon = 0;
                    int day = 0;
                    int hour = 0;
                    int min = 0;

                    // サマータイムIN
                    string sumTime;
                    // The sub-items must be added start first and then end, so that they line up
                    // with the SummerTimeIn and SummerTimeOut columns.
                    GetInTime(i, ref year, ref mon, ref day, ref hour, ref min);
                    sumTime = year.ToString((IFormatProvider)null) + "/";
                    // The year is not padded, while the other parts are padded to two digits. For
                    // example month 3, day 5, hour 2 and minute 0 give "/03/05 02:00" after the
                    // year.
                    sumTime += mon.ToString("00", null) + "/";
                    sumTime += day.ToString("00", null) + " ";
                    sumTime += hour.ToString("00", null) + ":";
                    sumTime += min.ToString("00", null);
                    rowData.SubItems.Add(sumTime);

                    // サマータイムOUT
                    GetOutTime(i, ref year, ref mon, ref day, ref hour, ref min);
                    // The end time is built with exactly the same layout as the start time.
                    sumTime = year.ToString((IFormatProvider)null) + "/";
                    sumTime += mon.ToString("00", null) + "/";
                    sumTime += day.ToString("00", null) + " ";
                    sumTime += hour.ToString("00", null) + ":";
                    sumTime += min.ToString("00", null);
                    rowData.SubItems.Add(sumTime);
                }
            }

            // 件数表示
            this.labelListNum.Text = string.Format(null, "{0:d} / {1:d}", lstVwSetSummerTime.Items.Count, m_cntSummerTime);

            // 全部入るなら追加不可、そうでないなら追加可能
            if (m_cntSummerTime == lstVwSetSummerTime.Items.Count)
            {
                // The label shows filled rows over capacity, for example "3 / 64" for three filled
                // slots out of 64. When the two numbers are equal, every slot is filled and adding
                // is turned off. A capacity of 0 gives "0 / 0" and a disabled add button.
                this.btnAdd.Enabled = false;
            }
            else
            {
                this.btnAdd.Enabled = true;
            }
        }

        /// <summary>
        /// サマータイムInの値を取得する
        /// </summary>
        /// <param name="index">テーブル番号</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <param name="hour">時</param>
        /// <param name="minute">分</param>
        protected void GetInTime(int index, ref int year, ref int month, ref int day, ref int hour, ref int minute)
        {
            // Each part of the start time is its own indexed property, 27 to 31, all at the same
            // slot index.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateInYear, index, ref year);
            // The three-argument GetValue reads one element of an indexed property at the given
            // slot, unlike the two-argument form used for the scalar settings.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateInMonth, index, ref month);
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateInDay, index, ref day);
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateInHour, index, ref hour);
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateInMinute, index, ref minute);
        }

        /// <summary>
        /// サマータイムOutの値を取得する
        /// </summary>
        /// <param name="index">テーブル番号</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <param name="hour">時</param>
        /// <param name="minute">分</param>
        protected void GetOutTime(int index, ref int year, ref int month, ref int day, ref int hour, ref int minute)
        {
            // The end time uses properties 32 to 36, in the same order as the start time.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateOutYear, index, ref year);
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateOutMonth, index, ref month);
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateOutDay, index, ref day);
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateOutHour, index, ref hour);
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateOutMinute, index, ref minute);
        }

        /// <summary>
        /// サマータイムInの値を書き込む
        /// </summary>
        /// <param name="index">テーブル番号</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <param name="hour">時</param>
        /// <param name="minute">分</param>
        protected void SetInTime(int index, int year, int month, int day, int hour, int minute)
        {
            //------------------------------
            // 現在であるか比較し、変化があれば変更済みフラグを変える
            //------------------------------
            int curYear = 0;
            int curMonth = 0;
            int curDay = 0;
            int curHour = 0;
            int curMinute = 0;
            // Each part is compared on its own and written only if it differs, so IsChanged stays
            // false when the dialog returns unchanged values.
            GetInTime(index, ref curYear, ref curMonth, ref curDay, ref curHour, ref curMinute);
            // For example, changing only the start minute from 0 to 30 writes just SysDateInMinute
            // and sets IsChanged once. The other four parts match and are left untouched.
            if (year != curYear)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateInYear, index, year);
                MainApp.PropRec.IsChanged = true;
            }
            if (month != curMonth)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateInMonth, index, month);
                MainApp.PropRec.IsChanged = true;
            }
            if (day != curDay)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateInDay, index, day);
                MainApp.PropRec.IsChanged = true;
            }
            if (hour != curHour)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateInHour, index, hour);
                MainApp.PropRec.IsChanged = true;
            }
            if (minute != curMinute)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateInMinute, index, minute);
                MainApp.PropRec.IsChanged = true;
            }
        }

        /// <summary>
        /// サマータイムOutの値を書き込む
        /// </summary>
        /// <param name="index">テーブル番号</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <param name="hour">時</param>
        /// <param name="minute">分</param>
        protected void SetOutTime(int index, int year, int month, int day, int hour, int minute)
        {
            //------------------------------
            // 現在であるか比較し、変化があれば変更済みフラグを変える
            //------------------------------
            int curYear = 0;
            int curMonth = 0;
            int curDay = 0;
            int curHour = 0;
            int curMinute = 0;
            // Same per-part comparison as SetInTime, on the end-time properties.
            GetOutTime(index, ref curYear, ref curMonth, ref curDay, ref curHour, ref curMinute);
            // Changing only the end day writes one property. If all five parts match, this method
            // writes nothing at all.
            if (year != curYear)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateOutYear, index, year);
                MainApp.PropRec.IsChanged = true;
            }
            if (month != curMonth)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateOutMonth, index, month);
                MainApp.PropRec.IsChanged = true;
            }
            if (day != curDay)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateOutDay, index, day);
                MainApp.PropRec.IsChanged = true;
            }
            if (hour != curHour)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateOutHour, index, hour);
                MainApp.PropRec.IsChanged = true;
            }
            if (minute != curMinute)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateOutMinute, index, minute);
                MainApp.PropRec.IsChanged = true;
            }
        }

        /// <summary>
        /// 新規登録行の反転表示を設定する
        /// </summary>
        /// <param name="tblNum">テーブル番号</param>
        protected void SetLineHighlight(int tblNum)
        {
            // -1 means that no row matched, since valid row positions start at 0.
            int rowid = -1;

            // Linear scan over the rows. If no row carries this slot index, for example because
            // the slot is empty, nothing is selected.
            for (int i = 0; i < this.lstVwSetSummerTime.Items.Count; i++)
            {
                // The cast relies on every row's Tag being an int, which WriteSummerTimeList
                // ensures by setting each Tag from its loop index. Each slot yields at most one
                // row, so at most one row can match.
                if (tblNum == (int)this.lstVwSetSummerTime.Items[i].Tag)
                {
                    rowid = i;
                }
            }

            if (-1 != rowid)
            {
                // Selecting the row raises SelectedIndexChanged, which enables the edit and delete
                // buttons for it.
                this.lstVwSetSummerTime.Items[rowid].Selected = true;
                // With HideSelection set to false in the designer, the selected row stays
                // highlighted even when the list view does not have keyboard focus.
                this.lstVwSetSummerTime.Items[rowid].Focused = true;
            }
        }

        /// <summary>
        /// 時刻表示形式チェック変更
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">System.EventArgs</param>
        private void radioTimeFormatCheckedChanged(object sender, System.EventArgs e)
        {
            // 有効な値を選んで再度プロパティに書き込む（動作時刻で使用）
            int timeFormat;
            // The handler reads both buttons' states rather than sender, so the same code serves
            // whichever button raised the event.
            if (radioTimeFormat12H.Checked)
            {
                timeFormat = (int)radioTimeFormat12H.Tag;
            }
            else
            {
                timeFormat = (int)radioTimeFormat24H.Tag;
            }
            // The chosen format is written to the store at once, not only on save, because the
            // adjust-hour combo is rebuilt from property 25 right after and is meant to follow the
            // current 12/24-hour choice.
            int curFormat = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysDateTimeFormat, ref curFormat);    // Prop.h REC_TBL_RECBAS__TIME_DSP
            // IsChanged is raised only when the format differs from the store, but the SetValue
            // below runs every time the handler fires.
            if (timeFormat != curFormat)
            {
                MainApp.PropRec.IsChanged = true;
            }
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SysDateTimeFormat, timeFormat);   // Prop.h REC_TBL_RECBAS__TIME_DSP

            // Nothing to rebuild while the adjust-hour combo is still empty; Load fills the combos
            // before it sets the radio buttons, so this handler finds items there.
            if (0 >= this.comboAdjustHour.Items.Count) return;

            // 動作時刻 12／24時間形式対応
            int val = this.comboAdjustHour.GetInternalVal();
            // The current hour selection is kept in val because AddComboBoxItems refills the combo
            // from SysDateMasterHour. Selecting val again afterwards keeps the chosen hour across
            // a switch between 12h and 24h display.
            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.SysDateMasterHour, this.comboAdjustHour);
            this.comboAdjustHour.SetInternalVal(val);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it has been created. disposing is false when the
            // call comes from a finalizer, where other managed objects must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on both paths so that the base class can release its own
            // resources.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDateFormat = new System.Windows.Forms.Label();
            this.labelAdjustHour = new System.Windows.Forms.Label();
            this.labelSummerTimeList = new System.Windows.Forms.Label();
            this.labelSummerTime = new System.Windows.Forms.Label();
            this.labelAutoAdjustTime = new System.Windows.Forms.Label();
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.comboTimeZone = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboAutoAdjustTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboAdjustHour = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.radioTimeFormat12H = new System.Windows.Forms.RadioButton();
            this.radioTimeFormat24H = new System.Windows.Forms.RadioButton();
            this.lstVwSetSummerTime = new System.Windows.Forms.ListView();
            this.panelTimeFormat = new System.Windows.Forms.Panel();
            this.panelDateFormat = new System.Windows.Forms.Panel();
            this.comboDateFormat = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelAdjustHour = new System.Windows.Forms.Panel();
            this.panelSummerTime = new System.Windows.Forms.Panel();
            this.radioSummerTimeOut = new System.Windows.Forms.RadioButton();
            this.radioSummerTimeAuto = new System.Windows.Forms.RadioButton();
            this.panelAutoAdjustTime = new System.Windows.Forms.Panel();
            this.panelTimeZone = new System.Windows.Forms.Panel();
            this.panelSummerTimeList = new System.Windows.Forms.Panel();
            this.labelListNum = new System.Windows.Forms.Label();
            this.panelTimeFormat.SuspendLayout();
            this.panelDateFormat.SuspendLayout();
            this.panelAdjustHour.SuspendLayout();
            this.panelSummerTime.SuspendLayout();
            this.panelAutoAdjustTime.SuspendLayout();
            this.panelTimeZone.SuspendLayout();
            this.panelSummerTimeList.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDateFormat
            // 
            this.labelDateFormat.BackColor = MainApp.TitleColor;
            this.labelDateFormat.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDateFormat.ForeColor = System.Drawing.Color.White;
            this.labelDateFormat.Location = new System.Drawing.Point( 0, 0 );
            this.labelDateFormat.Name = "labelDateFormat";
            this.labelDateFormat.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
            this.labelDateFormat.Size = new System.Drawing.Size( 280, 32 );
            this.labelDateFormat.TabIndex = 7;
            this.labelDateFormat.Text = "日付表示形式";
            this.labelDateFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjustHour
            // 
            this.labelAdjustHour.BackColor = MainApp.TitleColor;
            this.labelAdjustHour.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAdjustHour.ForeColor = System.Drawing.Color.White;
            this.labelAdjustHour.Location = new System.Drawing.Point( 0, 0 );
            this.labelAdjustHour.Name = "labelAdjustHour";
            this.labelAdjustHour.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
            this.labelAdjustHour.Size = new System.Drawing.Size( 280, 32 );
            this.labelAdjustHour.TabIndex = 8;
            this.labelAdjustHour.Text = "動作時刻";
            this.labelAdjustHour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSummerTimeList
            // 
            this.labelSummerTimeList.BackColor = MainApp.TitleColor;
            this.labelSummerTimeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSummerTimeList.ForeColor = System.Drawing.Color.White;
            this.labelSummerTimeList.Location = new System.Drawing.Point( 0, 0 );
            this.labelSummerTimeList.Name = "labelSummerTimeList";
            this.labelSummerTimeList.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
            this.labelSummerTimeList.Size = new System.Drawing.Size( 280, 270 );
            this.labelSummerTimeList.TabIndex = 9;
            this.labelSummerTimeList.Text = "サマータイム切り替え設定";
            this.labelSummerTimeList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSummerTime
            // 
            this.labelSummerTime.BackColor = MainApp.TitleColor;
            this.labelSummerTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSummerTime.ForeColor = System.Drawing.Color.White;
            this.labelSummerTime.Location = new System.Drawing.Point( 0, 0 );
            this.labelSummerTime.Name = "labelSummerTime";
            this.labelSummerTime.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
            this.labelSummerTime.Size = new System.Drawing.Size( 280, 32 );
            this.labelSummerTime.TabIndex = 10;
            this.labelSummerTime.Text = "サマータイム";
            this.labelSummerTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAutoAdjustTime
            // 
            this.labelAutoAdjustTime.BackColor = MainApp.TitleColor;
            this.labelAutoAdjustTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAutoAdjustTime.ForeColor = System.Drawing.Color.White;
            this.labelAutoAdjustTime.Location = new System.Drawing.Point( 0, 0 );
            this.labelAutoAdjustTime.Name = "labelAutoAdjustTime";
            this.labelAutoAdjustTime.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
            this.labelAutoAdjustTime.Size = new System.Drawing.Size( 280, 32 );
            this.labelAutoAdjustTime.TabIndex = 11;
            this.labelAutoAdjustTime.Text = "自動時刻合わせ";
            this.labelAutoAdjustTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.BackColor = MainApp.TitleColor;
            this.labelTimeZone.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTimeZone.ForeColor = System.Drawing.Color.White;
            this.labelTimeZone.Location = new System.Drawing.Point( 0, 0 );
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
            this.labelTimeZone.Size = new System.Drawing.Size( 280, 32 );
            this.labelTimeZone.TabIndex = 12;
            this.labelTimeZone.Text = "タイムゾーン";
            this.labelTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.BackColor = MainApp.TitleColor;
            this.labelTimeFormat.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTimeFormat.ForeColor = System.Drawing.Color.White;
            this.labelTimeFormat.Location = new System.Drawing.Point( 0, 0 );
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0 );
            this.labelTimeFormat.Size = new System.Drawing.Size( 280, 32 );
            this.labelTimeFormat.TabIndex = 13;
            this.labelTimeFormat.Text = "時刻表示形式";
            this.labelTimeFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboTimeZone
            // 
            this.comboTimeZone.DropDownHeight = 510;
            this.comboTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeZone.FormattingEnabled = true;
            this.comboTimeZone.IntegralHeight = false;
            this.comboTimeZone.Location = new System.Drawing.Point( 295, 6 );
            this.comboTimeZone.Name = "comboTimeZone";
            this.comboTimeZone.Size = new System.Drawing.Size( 284, 21 );
            this.comboTimeZone.TabIndex = 10;
            // 
            // comboAutoAdjustTime
            // 
            this.comboAutoAdjustTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAutoAdjustTime.FormattingEnabled = true;
            this.comboAutoAdjustTime.Location = new System.Drawing.Point( 295, 6 );
            this.comboAutoAdjustTime.Name = "comboAutoAdjustTime";
            this.comboAutoAdjustTime.Size = new System.Drawing.Size( 284, 21 );
            this.comboAutoAdjustTime.TabIndex = 11;
            // 
            // comboAdjustHour
            // 
            this.comboAdjustHour.DropDownHeight = 375;
            this.comboAdjustHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAdjustHour.FormattingEnabled = true;
            this.comboAdjustHour.IntegralHeight = false;
            this.comboAdjustHour.Location = new System.Drawing.Point( 295, 6 );
            this.comboAdjustHour.Name = "comboAdjustHour";
            this.comboAdjustHour.Size = new System.Drawing.Size( 284, 21 );
            this.comboAdjustHour.TabIndex = 12;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAdd.Location = new System.Drawing.Point( 572, 8 );
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size( 96, 23 );
            this.btnAdd.TabIndex = 16;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler( this.btnAddSummerTime_Click );
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnEdit.Location = new System.Drawing.Point( 572, 55 );
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size( 96, 23 );
            this.btnEdit.TabIndex = 17;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler( this.btnEditSummerTime_Click );
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDel.Location = new System.Drawing.Point( 572, 102 );
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size( 96, 23 );
            this.btnDel.TabIndex = 18;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler( this.btnDel_Click );
            // 
            // radioTimeFormat12H
            // 
            this.radioTimeFormat12H.AutoSize = true;
            this.radioTimeFormat12H.BackColor = MainApp.SettingColor;
            this.radioTimeFormat12H.Checked = true;
            this.radioTimeFormat12H.Location = new System.Drawing.Point( 295, 8 );
            this.radioTimeFormat12H.Name = "radioTimeFormat12H";
            this.radioTimeFormat12H.Size = new System.Drawing.Size( 46, 17 );
            this.radioTimeFormat12H.TabIndex = 8;
            this.radioTimeFormat12H.TabStop = true;
            this.radioTimeFormat12H.Text = "12h";
            this.radioTimeFormat12H.UseVisualStyleBackColor = false;
            // 
            // radioTimeFormat24H
            // 
            this.radioTimeFormat24H.AutoSize = true;
            this.radioTimeFormat24H.BackColor = MainApp.SettingColor;
            this.radioTimeFormat24H.Location = new System.Drawing.Point( 491, 8 );
            this.radioTimeFormat24H.Name = "radioTimeFormat24H";
            this.radioTimeFormat24H.Size = new System.Drawing.Size( 46, 17 );
            this.radioTimeFormat24H.TabIndex = 9;
            this.radioTimeFormat24H.Text = "24h";
            this.radioTimeFormat24H.UseVisualStyleBackColor = false;
            // 
            // lstVwSetSummerTime
            // 
            this.lstVwSetSummerTime.FullRowSelect = true;
            this.lstVwSetSummerTime.HideSelection = false;
            this.lstVwSetSummerTime.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetSummerTime.Location = new System.Drawing.Point( 295, 8 );
            this.lstVwSetSummerTime.Name = "lstVwSetSummerTime";
            this.lstVwSetSummerTime.Size = new System.Drawing.Size( 271, 242 );
            this.lstVwSetSummerTime.TabIndex = 15;
            this.lstVwSetSummerTime.UseCompatibleStateImageBehavior = false;
            this.lstVwSetSummerTime.View = System.Windows.Forms.View.Details;
            this.lstVwSetSummerTime.SelectedIndexChanged += new System.EventHandler( this.lstVwSetSummerTime_SelectedIndexChanged );
            // 
            // panelTimeFormat
            // 
            this.panelTimeFormat.BackColor = MainApp.SettingColor;
            this.panelTimeFormat.Controls.Add( this.radioTimeFormat24H );
            this.panelTimeFormat.Controls.Add( this.radioTimeFormat12H );
            this.panelTimeFormat.Controls.Add( this.labelTimeFormat );
            this.panelTimeFormat.Location = new System.Drawing.Point( 18, 54 );
            this.panelTimeFormat.Name = "panelTimeFormat";
            this.panelTimeFormat.Size = new System.Drawing.Size( 675, 32 );
            this.panelTimeFormat.TabIndex = 1;
            // 
            // panelDateFormat
            // 
            this.panelDateFormat.BackColor = MainApp.SettingColor;
            this.panelDateFormat.Controls.Add( this.comboDateFormat );
            this.panelDateFormat.Controls.Add( this.labelDateFormat );
            this.panelDateFormat.Location = new System.Drawing.Point( 18, 20 );
            this.panelDateFormat.Name = "panelDateFormat";
            this.panelDateFormat.Size = new System.Drawing.Size( 675, 32 );
            this.panelDateFormat.TabIndex = 0;
            // 
            // comboDateFormat
            // 
            this.comboDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateFormat.FormattingEnabled = true;
            this.comboDateFormat.Location = new System.Drawing.Point( 295, 6 );
            this.comboDateFormat.Name = "comboDateFormat";
            this.comboDateFormat.Size = new System.Drawing.Size( 284, 21 );
            this.comboDateFormat.TabIndex = 7;
            // 
            // panelAdjustHour
            // 
            this.panelAdjustHour.BackColor = MainApp.SettingColor;
            this.panelAdjustHour.Controls.Add( this.comboAdjustHour );
            this.panelAdjustHour.Controls.Add( this.labelAdjustHour );
            this.panelAdjustHour.Location = new System.Drawing.Point( 18, 156 );
            this.panelAdjustHour.Name = "panelAdjustHour";
            this.panelAdjustHour.Size = new System.Drawing.Size( 675, 32 );
            this.panelAdjustHour.TabIndex = 4;
            // 
            // panelSummerTime
            // 
            this.panelSummerTime.BackColor = MainApp.SettingColor;
            this.panelSummerTime.Controls.Add( this.radioSummerTimeOut );
            this.panelSummerTime.Controls.Add( this.radioSummerTimeAuto );
            this.panelSummerTime.Controls.Add( this.labelSummerTime );
            this.panelSummerTime.Location = new System.Drawing.Point( 18, 190 );
            this.panelSummerTime.Name = "panelSummerTime";
            this.panelSummerTime.Size = new System.Drawing.Size( 675, 32 );
            this.panelSummerTime.TabIndex = 5;
            // 
            // radioSummerTimeOut
            // 
            this.radioSummerTimeOut.AutoSize = true;
            this.radioSummerTimeOut.BackColor = MainApp.SettingColor;
            this.radioSummerTimeOut.Checked = true;
            this.radioSummerTimeOut.Location = new System.Drawing.Point( 295, 8 );
            this.radioSummerTimeOut.Name = "radioSummerTimeOut";
            this.radioSummerTimeOut.Size = new System.Drawing.Size( 46, 17 );
            this.radioSummerTimeOut.TabIndex = 13;
            this.radioSummerTimeOut.TabStop = true;
            this.radioSummerTimeOut.Text = "Out";
            this.radioSummerTimeOut.UseVisualStyleBackColor = false;
            // 
            // radioSummerTimeAuto
            // 
            this.radioSummerTimeAuto.AutoSize = true;
            this.radioSummerTimeAuto.BackColor = MainApp.SettingColor;
            this.radioSummerTimeAuto.Location = new System.Drawing.Point( 491, 8 );
            this.radioSummerTimeAuto.Name = "radioSummerTimeAuto";
            this.radioSummerTimeAuto.Size = new System.Drawing.Size( 52, 17 );
            this.radioSummerTimeAuto.TabIndex = 14;
            this.radioSummerTimeAuto.Text = "Auto";
            this.radioSummerTimeAuto.UseVisualStyleBackColor = false;
            // 
            // panelAutoAdjustTime
            // 
            this.panelAutoAdjustTime.BackColor = MainApp.SettingColor;
            this.panelAutoAdjustTime.Controls.Add( this.comboAutoAdjustTime );
            this.panelAutoAdjustTime.Controls.Add( this.labelAutoAdjustTime );
            this.panelAutoAdjustTime.Location = new System.Drawing.Point( 18, 122 );
            this.panelAutoAdjustTime.Name = "panelAutoAdjustTime";
            this.panelAutoAdjustTime.Size = new System.Drawing.Size( 675, 32 );
            this.panelAutoAdjustTime.TabIndex = 3;
            // 
            // panelTimeZone
            // 
            this.panelTimeZone.BackColor = MainApp.SettingColor;
            this.panelTimeZone.Controls.Add( this.comboTimeZone );
            this.panelTimeZone.Controls.Add( this.labelTimeZone );
            this.panelTimeZone.Location = new System.Drawing.Point( 18, 88 );
            this.panelTimeZone.Name = "panelTimeZone";
            this.panelTimeZone.Size = new System.Drawing.Size( 675, 32 );
            this.panelTimeZone.TabIndex = 2;
            // 
            // panelSummerTimeList
            // 
            this.panelSummerTimeList.BackColor = MainApp.SettingColor;
            this.panelSummerTimeList.Controls.Add( this.labelListNum );
            this.panelSummerTimeList.Controls.Add( this.lstVwSetSummerTime );
            this.panelSummerTimeList.Controls.Add( this.labelSummerTimeList );
            this.panelSummerTimeList.Controls.Add( this.btnDel );
            this.panelSummerTimeList.Controls.Add( this.btnAdd );
            this.panelSummerTimeList.Controls.Add( this.btnEdit );
            this.panelSummerTimeList.Location = new System.Drawing.Point( 18, 224 );
            this.panelSummerTimeList.Name = "panelSummerTimeList";
            this.panelSummerTimeList.Size = new System.Drawing.Size( 675, 270 );
            this.panelSummerTimeList.TabIndex = 6;
            // 
            // labelListNum
            // 
            this.labelListNum.Location = new System.Drawing.Point( 295, 252 );
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new System.Drawing.Size( 61, 13 );
            this.labelListNum.TabIndex = 33;
            this.labelListNum.Text = "0 / 64";
            // 
            // PageRecBasTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add( this.panelSummerTimeList );
            this.Controls.Add( this.panelDateFormat );
            this.Controls.Add( this.panelTimeZone );
            this.Controls.Add( this.panelSummerTime );
            this.Controls.Add( this.panelAdjustHour );
            this.Controls.Add( this.panelAutoAdjustTime );
            this.Controls.Add( this.panelTimeFormat );
            this.Font = new System.Drawing.Font( "ＭＳ Ｐゴシック", 9.75F );
            this.Name = "PageRecBasTime";
            this.Load += new System.EventHandler( this.PageRecBasTime_Load );
            this.panelTimeFormat.ResumeLayout( false );
            this.panelTimeFormat.PerformLayout();
            this.panelDateFormat.ResumeLayout( false );
            this.panelAdjustHour.ResumeLayout( false );
            this.panelSummerTime.ResumeLayout( false );
            this.panelSummerTime.PerformLayout();
            this.panelAutoAdjustTime.ResumeLayout( false );
            this.panelTimeZone.ResumeLayout( false );
            this.panelSummerTimeList.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion
    }
}
