/*
 * Shows and edits the time settings: date format, 12/24-hour display, time zone, automatic time
 * adjustment and its hour, summer time mode, and a list of summer time start and end periods, all
 * read from and written to MainApp.PropRec by property index. The constructor sets the localized
 * captions and builds the list columns. The Load handler then fills each combo from the property's
 * option list before selecting the stored value, and builds the period list. Periods live in a
 * fixed-length array property: Add and Edit fill a SumTimeForm from one slot and write changed
 * fields back at once, Delete erases slots, and each change rebuilds the list, whose row Tags
 * carry the slot indexes. The other settings are checked and written in SaveProperties, while the
 * time format is also written by the radio handler as soon as it changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// 共通基本設定
    /// </summary>
    public class PageRecBasTime : CommonPageSetup
    {
        // -------------------------------------------
        // リスト列番号
        // -------------------------------------------
        protected enum ColNo
        {
            /// <summary>
            /// Column 0 shows the slot index plus one, so slot 0 appears as "1". It is the item's
            /// own text, while the start and end columns are SubItems that WriteSummerTimeList adds
            /// in this order.
            /// </summary>
            SeqNo           = 0,            // 連番番号
            /// <summary>
            /// The start and end columns are each 120 pixels wide and show year/MM/DD HH:mm text
            /// built from the slot's five fields.
            /// </summary>
            SummerTimeIn    = 1,            // 開始日時
            SummerTimeOut   = 2,            // 終了日時
        }

        // -------------------------------------------
        // WordIds
        // -------------------------------------------
        protected enum WordIds
        {
            Dummy               = 0,
            /// <summary>
            /// Each WordIds value is a key passed to MainApp.WordCtrl.GetWord in the constructor,
            /// and the word it returns replaces the text that InitializeComponent gave the label,
            /// button or column header.
            /// </summary>
            DateFormat          = 2212001,  // 日付表示形式
            TimeFormat          = 2212002,  // 時刻表示形式
            TimeZone            = 2212003,  // タイムゾーン
            AutoAdjustTime      = 2212004,  // 自動時刻合わせ
            AdjustHour          = 2212005,  // 動作時刻
            SummerTime          = 2212006,  // サマータイム
            SummerTimeList      = 2212007,  // サマータイム切り替え設定
            /// <summary>
            /// The order of Columns.Add in the constructor sets the header order, not these values,
            /// so ListNo comes first even though its id is the largest of the three.
            /// </summary>
            ListNo              = 2212010,  // サマータイム切り替え設定リストヘッダ（番号）
            ListIn              = 2212008,  // サマータイム切り替え設定リストヘッダ（入：日
            ListOut             = 2212009,  // サマータイム切り替え設定リストヘッダ（出：時）
            /// <summary>
            /// These three keys give the captions of the Add, Edit and Delete buttons beside the
            /// period list.
            /// </summary>
            Add                 = 3000004,  // 追加
            Edit                = 3000005,  // 編集
            Del                 = 3000006,  // 削除
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelDateFormat;
        private System.Windows.Forms.Label labelAdjustHour;
        private System.Windows.Forms.Label labelSummerTimeList;
        private System.Windows.Forms.Label labelSummerTime;
        private System.Windows.Forms.Label labelAutoAdjustTime;
        private System.Windows.Forms.Label labelTimeZone;
        private System.Windows.Forms.Label labelTimeFormat;
        /// <summary>
        /// Each ComboBoxExt item pairs an internal int with a caption through Add(value, text). The
        /// page reads the chosen item back with GetInternalVal and selects by value with
        /// SetInternalVal, never by row position.
        /// </summary>
        private AcForms.ComboBoxExt comboTimeZone;
        private AcForms.ComboBoxExt comboAutoAdjustTime;
        private AcForms.ComboBoxExt comboAdjustHour;
        /// <summary>
        /// WriteSummerTimeList sets Add from the free slot count. The list's selection handler
        /// enables Edit and Delete, and they are switched off again after Load and after a delete.
        /// </summary>
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDel;
        /// <summary>
        /// The two time-format radios sit in the same panel, so checking one clears the other.
        /// InitializeComponent checks 12H by default.
        /// </summary>
        private System.Windows.Forms.RadioButton radioTimeFormat12H;
        private System.Windows.Forms.RadioButton radioTimeFormat24H;
        /// <summary>
        /// Each row stands for one non-empty slot of the summer time array, and its Tag holds that
        /// slot's index as an int. Edit, Delete and SetLineHighlight all find slots through this
        /// Tag.
        /// </summary>
        private System.Windows.Forms.ListView lstVwSetSummerTime;
        private System.Windows.Forms.Panel panelTimeFormat;
        private System.Windows.Forms.Panel panelDateFormat;
        private AcForms.ComboBoxExt comboDateFormat;
        private System.Windows.Forms.Panel panelAdjustHour;
        private System.Windows.Forms.Panel panelSummerTime;
        private System.Windows.Forms.Panel panelAutoAdjustTime;
        /// <summary>
        /// The summer time radios share their own panel, and InitializeComponent checks Out by
        /// default.
        /// </summary>
        private System.Windows.Forms.RadioButton radioSummerTimeOut;
        private System.Windows.Forms.RadioButton radioSummerTimeAuto;
        private System.Windows.Forms.Panel panelTimeZone;
        private System.Windows.Forms.Panel panelSummerTimeList;
        /// <summary>
        /// Shows the row count over the array capacity. WriteSummerTimeList replaces the text that
        /// InitializeComponent sets.
        /// </summary>
        private System.Windows.Forms.Label labelListNum;
        /// <summary>
        /// Capacity of the summer time array, read once by GetArrayLength in the Load handler and 0
        /// until then. It bounds the loop in WriteSummerTimeList and disables Add when every slot
        /// has a row.
        /// </summary>
        private int m_cntSummerTime;

        /// <summary>
        /// PageRecBasTimeクラスのコンストラクタ
        /// </summary>
        public PageRecBasTime()
        {
            // Must come first: every following line sets properties on controls that
            // InitializeComponent creates, and those fields are null before it runs.
            this.InitializeComponent();

            // The Japanese texts set in InitializeComponent are placeholders, and the captions
            // shown come from this word lookup.
            this.labelDateFormat.Text = MainApp.WordCtrl.GetWord((int)WordIds.DateFormat);
            this.labelTimeFormat.Text = MainApp.WordCtrl.GetWord((int)WordIds.TimeFormat);
            this.labelTimeZone.Text = MainApp.WordCtrl.GetWord((int)WordIds.TimeZone);
            this.labelAutoAdjustTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.AutoAdjustTime);
            this.labelAdjustHour.Text = MainApp.WordCtrl.GetWord((int)WordIds.AdjustHour);
            this.labelSummerTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.SummerTime);
            this.labelSummerTimeList.Text = MainApp.WordCtrl.GetWord((int)WordIds.SummerTimeList);
            this.btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);
            this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            this.btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);

            // Radio captions come from PropRec.GetString for the property and value. The Load
            // handler uses the same call to caption the combo items, so both kinds of control show
            // the store's wording.
            this.radioTimeFormat12H.Text = MainApp.PropRec.GetString(PropRecCore.EPropIndex.TIME_FORMAT, PropRecCore.ETimeFormat.H12);
            this.radioTimeFormat24H.Text = MainApp.PropRec.GetString(PropRecCore.EPropIndex.TIME_FORMAT, (int)PropRecCore.ETimeFormat.H24);
            this.radioSummerTimeOut.Text = MainApp.PropRec.GetString(PropRecCore.EPropIndex.SUMMERTIME, PropRecCore.ESummerTime.Non);
            this.radioSummerTimeAuto.Text = MainApp.PropRec.GetString(PropRecCore.EPropIndex.SUMMERTIME, (int)PropRecCore.ESummerTime.Auto);
            // The Tags hold the enum values as ints. SaveProperties and the CheckedChanged handler
            // read the value to store from these Tags.
            this.radioTimeFormat12H.Tag = PropRecCore.ETimeFormat.H12;
            this.radioTimeFormat24H.Tag = (int)PropRecCore.ETimeFormat.H24;
            this.radioSummerTimeOut.Tag = PropRecCore.ESummerTime.Non;
            this.radioSummerTimeAuto.Tag = (int)PropRecCore.ESummerTime.Auto;
            // Columns must be added in ColNo order, because the width lines below index them by
            // ColNo.
            this.lstVwSetSummerTime.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListNo));
            this.lstVwSetSummerTime.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListIn));
            this.lstVwSetSummerTime.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListOut));
            // Widths are set after the headers are added: 35 + 120 + 120 = 275 pixels, which fits
            // inside the 285-pixel-wide list.
            this.lstVwSetSummerTime.Columns[(int)ColNo.SeqNo].Width = 35;
            this.lstVwSetSummerTime.Columns[(int)ColNo.SummerTimeIn].Width = 120;
            this.lstVwSetSummerTime.Columns[(int)ColNo.SummerTimeOut].Width = 120;


            // 時刻表示形式は12時間表示と24時間表示を切り替えた場合
            // 他のプロパティの表示を切り替えるために、CheckedChangedイベントを設定している
            this.radioTimeFormat12H.CheckedChanged += new EventHandler(this.radioTimeFormatCheckedChanged);
            // The handlers are attached only after InitializeComponent, so its default Checked =
            // true on 12H raises nothing. Both radios share one handler, so a single switch can
            // raise it once per radio. The handler reads the Checked state rather than the sender.
            this.radioTimeFormat24H.CheckedChanged += new EventHandler(this.radioTimeFormatCheckedChanged);

        }   // end of public PageRecBasTime()

        /// <summary>
        /// ページロードイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageRecBasTime_Load(object sender, EventArgs e)
        {
            //--------------------------------------------
            //  コンボボックスを初期化
            //--------------------------------------------
            //  日付表示形式
            int[] nums = null;
            // nums is passed by ref and reused for every combo. Each loop relies on GetOption
            // filling it, and a null nums would throw at nums.Length.
            int propId = PropRecCore.EPropIndex.DATE_FORMAT;
            MainApp.PropRec.GetOption(propId, ref nums);
            for (int i = 0; i < nums.Length; i++)
            {
                // Items are added in the order GetOption returned the values. For example, if nums
                // came back as {0, 1}, the combo would get two items with internal values 0 and 1,
                // each captioned by GetString.
                this.comboDateFormat.Add(nums[i], MainApp.PropRec.GetString(propId, nums[i]));
            }

            //  表示タイムゾーン
            propId = PropRecCore.EPropIndex.TIMEZONE;
            // Same pattern for the time zone list. InitializeComponent gives this combo a taller
            // drop-down (510 pixels) than the others.
            MainApp.PropRec.GetOption(propId, ref nums);
            for (int i = 0; i < nums.Length; i++)
            {
                this.comboTimeZone.Add(nums[i], MainApp.PropRec.GetString(propId, nums[i]));
            }

            //  自動時刻合わせ
            propId = PropRecCore.EPropIndex.AUTOMATIC_TIMING;
            MainApp.PropRec.GetOption(propId, ref nums);
            for (int i = 0; i < nums.Length; i++)
            {
                this.comboAutoAdjustTime.Add(nums[i], MainApp.PropRec.GetString(propId, nums[i]));
            }

            //  動作時刻
            propId = PropRecCore.EPropIndex.ORIGINTIME;
            // The time-format handler can replace this first fill of the hour combo, because it
            // rebuilds the combo through CommonForm.AddComboBoxItems whenever a time-format radio
            // changes.
            MainApp.PropRec.GetOption(propId, ref nums);
            for (int i = 0; i < nums.Length; i++)
            {
                this.comboAdjustHour.Add(nums[i], MainApp.PropRec.GetString(propId, nums[i]));
            }
            //---------------------------------
            //  時刻表示形式を設定
            //---------------------------------
            int iData = 0;
            // The stored format picks which radio to check. The comparisons use the same enum
            // values that the constructor put into the radio Tags.
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.TIME_FORMAT, ref iData);
            // If the stored value is neither H12 nor H24, neither branch runs and the designer
            // default stays in place (12h checked).
            if (iData == PropRecCore.ETimeFormat.H12)
            {
                // Setting Checked here fires radioTimeFormatCheckedChanged. By then the hour combo
                // has already been filled, so the handler rebuilds it. Line 213 runs afterwards
                // and applies the stored hour, so it must stay after this block.
                this.radioTimeFormat12H.Checked = true;
                // Both radios are set explicitly rather than leaving the shared panel to clear the
                // other one.
                this.radioTimeFormat24H.Checked = false;
            }
            else if (iData == (int)PropRecCore.ETimeFormat.H24)
            {
                // Clearing 12H, which InitializeComponent checked, raises the time-format handler
                // here. TIME_FORMAT is therefore written back and the hour combo rebuilt before
                // the stored hour is selected further down.
                this.radioTimeFormat12H.Checked = false;
                this.radioTimeFormat24H.Checked = true;
            }
            //---------------------------------
            // サマータイムを設定
            //---------------------------------
            iData = 0;
            // iData is reset to 0 before this read, so a GetValue that writes nothing cannot carry
            // the time format value into the summer time comparisons.
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMERTIME, ref iData);
            // If the stored value is neither Non nor Auto, the designer default stays in place
            // (Out checked).
            if (iData == PropRecCore.ESummerTime.Non)
            {
                // This page attaches no CheckedChanged handler to the summer time radios, so
                // setting them here only changes what is shown.
                this.radioSummerTimeOut.Checked = true;
                this.radioSummerTimeAuto.Checked = false;
            }
            else if (iData == (int)PropRecCore.ESummerTime.Auto)
            {
                this.radioSummerTimeOut.Checked = false;
                this.radioSummerTimeAuto.Checked = true;
            }

            // ---------------------------------
            //  Comboの表示を変更
            // ---------------------------------
            //  日付表示形式
            int iInternal = 0;
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.DATE_FORMAT, ref iInternal);
            // The combos are filled before any value is selected, because SetInternalVal looks up
            // an item that must already exist.
            this.comboDateFormat.SetInternalVal(iInternal);

            //  表示タイムゾーン
            iInternal = 0;
            // Each value variable is reset to 0 before its read, for the same reason as iData
            // above.
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.TIMEZONE, ref iInternal);
            this.comboTimeZone.SetInternalVal(iInternal);

            //  自動時刻合わせ
            iInternal = 0;
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.AUTOMATIC_TIMING, ref iInternal);
            this.comboAutoAdjustTime.SetInternalVal(iInternal);

            //  動作時刻
            iInternal = 0;
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.ORIGINTIME, ref iInternal);
            // The stored hour is applied after the time-format radios are set. Any rebuild those
            // radios caused has finished by then, so this value is the one left selected.
            this.comboAdjustHour.SetInternalVal(iInternal);

            //----------------------------
            //  サマータイム切り替え設定
            //----------------------------
            MainApp.PropRec.GetArrayLength(PropRecCore.EPropIndex.SUMMER_TIME_ARRAY, ref m_cntSummerTime);

            // サマータイム切り替え設定リストを構成
            WriteSummerTimeList();

            // No row is selected right after the list is built, so Edit and Delete start disabled.
            btnEdit.Enabled = false;
            btnDel.Enabled = false;
            
        }   // end of private void PageRecBasTime_Load(object sender, EventArgs e)

        /// <summary>
        /// サマータイム切り替え設定リスト 行連択イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwSetSummerTime_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Returns unless the sender is exactly a ListView. The check compares exact types, so
            // a class derived from ListView would also be ignored.
            if (typeof(ListView) != sender.GetType()) { return;}

            // Edit works on a single row, so it is enabled only when exactly one row is selected.
            if (1 == ((ListView)sender).SelectedItems.Count)
            {
                btnEdit.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
            }

            // Delete handles any number of selected rows, so one selected row is enough to enable
            // it.
            if (0 < ((ListView)sender).SelectedItems.Count)
            {
                btnDel.Enabled = true;
            }
            else
            {
                btnDel.Enabled = false;
            }

        }   // End of private void lstVwSetSummerTime_SelectedIndexChanged(object sender, EventArgs e)

        /// <summary>
        /// 追加ボタン クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSummerTime_Click(object sender, EventArgs e)
        {
            // Takes the smallest free slot in the summer time array. The dialog is prefilled with
            // whatever that slot currently holds.
            int sumTimeIndex = CommonControl.GetSmallestNum(PropRecCore.EPropIndex.SUMMER_TIME_ARRAY);

            // A new dialog is created on each click and disposed on both the cancel path and the
            // accept path.
            SumTimeForm sumTimeForm = new SumTimeForm();

            // ---------------------
            //  サマータイム入時
            // ---------------------
            int in_year = 0;
            int in_month = 0;
            int in_day = 0;
            int in_hour = 0;
            int in_min = 0;
            // Any field that GetInTime leaves untouched reaches the dialog as 0, the initial value
            // of these locals.
            GetInTime(sumTimeIndex, ref in_year, ref in_month, ref in_day, ref in_hour, ref in_min);

            // Index is given to the dialog so it knows which array slot it is editing.
            sumTimeForm.Index = sumTimeIndex;
            sumTimeForm.TimeInYear = in_year;
            sumTimeForm.TimeInMonth = in_month;
            sumTimeForm.TimeInDay = in_day;
            sumTimeForm.TimeInHour = in_hour;
            sumTimeForm.TimeInMin = in_min;
            // ---------------------
            //  サマータイム出時
            // ---------------------
            int out_year = 0;
            int out_month = 0;
            int out_day = 0;
            int out_hour = 0;
            int out_min = 0;
            // The end of the period is read the same way, through the SUMMEROUT properties.
            GetOutTime(sumTimeIndex, ref out_year, ref out_month, ref out_day, ref out_hour, ref out_min);

            sumTimeForm.TimeOutYear = out_year;
            sumTimeForm.TimeOutMonth = out_month;
            sumTimeForm.TimeOutDay = out_day;
            sumTimeForm.TimeOutHour = out_hour;
            sumTimeForm.TimeOutMin = out_min;

            //-------------------------------------
            //  ダイアログ表示
            //-------------------------------------
            if (DialogResult.Cancel == sumTimeForm.ShowDialog())
            {
                // Only Cancel stops here, and any other DialogResult goes on to write the dialog's
                // values. On cancel, the store and the list stay as they were.
                sumTimeForm.Dispose();
                return;
            }

            // --------------------
            //  値を更新
            // --------------------
            // サマータイム入時
            SetInTime(sumTimeIndex, sumTimeForm.TimeInYear, sumTimeForm.TimeInMonth, sumTimeForm.TimeInDay, sumTimeForm.TimeInHour, sumTimeForm.TimeInMin);

            // サマータイム出時
            SetOutTime(sumTimeIndex, sumTimeForm.TimeOutYear, sumTimeForm.TimeOutMonth, sumTimeForm.TimeOutDay, sumTimeForm.TimeOutHour, sumTimeForm.TimeOutMin);

            // SetInTime and SetOutTime have read all the dialog's values before it is disposed.
            // They write only fields that differ, so accepting an unchanged dialog writes nothing
            // and leaves IsChanged alone. The list is then rebuilt from the store, and the slot's
            // row is selected through its Tag.
            sumTimeForm.Dispose();

            //--------------------------------
            //  サマータイム切り替え設定リストを更新
            //--------------------------------
            WriteSummerTimeList();

            // 追加行を選択状態にする
            SetLineHighlight(sumTimeIndex);

        }   // end of private void btnAddSummerTime_Click(object sender, EventArgs e)

        /// <summary>
        /// 編集ボタン クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditSummerTime_Click(object sender, EventArgs e)
        {
            // Edit can be triggered without a selection, so an empty selection makes it do
            // nothing.
            if (0 >= lstVwSetSummerTime.SelectedItems.Count) { return; }

            // Only the first selected row is edited. The button is enabled only when exactly one
            // row is selected.
            ListViewItem lvItem = lstVwSetSummerTime.SelectedItems[0];

            // Tag holds the array index that WriteSummerTimeList set. Rows can skip empty slots,
            // so the row position can differ from the array index.
            int sumTimeIndex = (int)lvItem.Tag;

            // サマータイム入時
            int in_year = 0;
            int in_month = 0;
            int in_day = 0;
            int in_hour = 0;
            int in_min = 0;

            // サマータイム出時
            int out_year = 0;
            int out_month = 0;
            int out_day = 0;
            int out_hour = 0;
            int out_min = 0;

            SumTimeForm sumTimeForm = new SumTimeForm();

            // The slot index comes from the row's Tag, so the dialog and the write-back below both
            // work on the slot the row was built from.
            sumTimeForm.Index = sumTimeIndex;

            // サマータイム入時
            GetInTime(sumTimeIndex, ref in_year, ref in_month, ref in_day, ref in_hour, ref in_min);
            sumTimeForm.TimeInYear = in_year;
            sumTimeForm.TimeInMonth = in_month;
            sumTimeForm.TimeInDay = in_day;
            sumTimeForm.TimeInHour = in_hour;
            sumTimeForm.TimeInMin = in_min;

            // サマータイム出時
            GetOutTime(sumTimeIndex, ref out_year, ref out_month, ref out_day, ref out_hour, ref out_min);

            sumTimeForm.TimeOutYear = out_year;
            sumTimeForm.TimeOutMonth = out_month;
            sumTimeForm.TimeOutDay = out_day;
            sumTimeForm.TimeOutHour = out_hour;
            sumTimeForm.TimeOutMin = out_min;

            //-------------------------------------
            //  ダイアログ表示
            //-------------------------------------
            if (DialogResult.Cancel == sumTimeForm.ShowDialog())
            {
                // As in Add, Cancel leaves the slot untouched and skips the rebuild.
                sumTimeForm.Dispose();
                return;
            }

            // --------------------
            //  値を更新
            // --------------------
            // サマータイム入時
            SetInTime(sumTimeIndex, sumTimeForm.TimeInYear, sumTimeForm.TimeInMonth, sumTimeForm.TimeInDay, sumTimeForm.TimeInHour, sumTimeForm.TimeInMin);

            // サマータイム出時
            SetOutTime(sumTimeIndex, sumTimeForm.TimeOutYear, sumTimeForm.TimeOutMonth, sumTimeForm.TimeOutDay, sumTimeForm.TimeOutHour, sumTimeForm.TimeOutMin);

            // The rebuild after editing also refreshes the row count label and the Add button
            // state. SetLineHighlight then selects the edited row again by its slot index.
            sumTimeForm.Dispose();

            //--------------------------------
            //  サマータイム切り替え設定リストを更新
            //--------------------------------
            WriteSummerTimeList();

            // 編集行を選択状態にする
            SetLineHighlight(sumTimeIndex);

        }   // end of private void btnEditSummerTime_Click(object sender, EventArgs e)

        /// <summary>
        /// 削除ボタン クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {

            // The selection handler disables this button when nothing is selected, and this check
            // makes sure an empty selection never reaches the confirmation box either.
            if (0 >= lstVwSetSummerTime.SelectedItems.Count) { return; }

            // Nothing is erased unless the user confirms the deletion.
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                // Only a No answer stops here, and any other result of the confirmation goes on to
                // erase.
                return;
            }

            // Each row is erased by the array index stored in its Tag, not by its position in the
            // list.
            for (int i = lstVwSetSummerTime.SelectedItems.Count; i > 0; i--)
            {
                // i counts down from the selection count to 1 and reads SelectedItems[i - 1], so
                // with three rows selected it visits positions 2, 1 and 0. Erase changes only the
                // store, and the rows stay until WriteSummerTimeList runs after the loop, so the
                // selection stays intact while it is walked.
                ListViewItem lvItem = lstVwSetSummerTime.SelectedItems[i - 1];

                // 選択リストで後ろから順番に削除するのでずれることはない
                int linkTableNum = (int)lvItem.Tag;

                // API実行  サマータイム
                MainApp.PropRec.Erase(PropRecCore.EPropIndex.SUMMER_TIME_ARRAY, linkTableNum);
            }
            // もう一度リスト構成
            WriteSummerTimeList();

            // リストを再構成した後に、ここでボタンを制御する
            this.btnEdit.Enabled = false;
            // The rebuild cleared every row, so no selection is left for Edit or Delete to act on.
            this.btnDel.Enabled = false;

        }   // end of private void btnDel_Click(object sender, EventArgs e)

        /// <summary>
        /// 最後に変更した値を保存する
        /// </summary>
        /// <returns>true:正常終了　false:異常終了</returns>
        public override bool SaveProperties()
        {
            //***********************************
            //  １.  制約チェック
            //***********************************

            int iCheckResult = (int)PropRecCore.EError.OK;

            //  日付表示形式
            int iInternalDateFormat = this.comboDateFormat.GetInternalVal();
            // All fields are checked before any is written. If one check fails, focus moves to
            // that control and nothing from this page is saved.
            iCheckResult = MainApp.PropRec.CheckValue(PropRecCore.EPropIndex.DATE_FORMAT, iInternalDateFormat);
            // CheckValue returns an error code, and any value other than EError.OK stops at the
            // first failing field. The fields are checked in this order: date format, time format,
            // time zone, automatic adjustment, hour, summer time.
            if (iCheckResult != (int)PropRecCore.EError.OK)
            {
                // CommonControl.Error receives the page, the control to report on and the code
                // from CheckValue.
                CommonControl.Error(this, this.comboDateFormat, iCheckResult);
                return false;
            }
            //  時刻表示形式
            int iInternalTimeFormat;
            // When 12H is not checked, the 24h Tag is used, so the value is always one of the two
            // Tags. Convert.ToInt32 turns the boxed Tag back into an int.
            if (radioTimeFormat12H.Checked == true)
                iInternalTimeFormat = Convert.ToInt32(this.radioTimeFormat12H.Tag);
            else
                iInternalTimeFormat = Convert.ToInt32(this.radioTimeFormat24H.Tag);

            iCheckResult = MainApp.PropRec.CheckValue(PropRecCore.EPropIndex.TIME_FORMAT, iInternalTimeFormat);
            if (iCheckResult != (int)PropRecCore.EError.OK)
            {
                // Errors for the time format are reported on the 24h button, whichever button is
                // checked.
                CommonControl.Error(this, this.radioTimeFormat24H, iCheckResult);
                return false;
            }
            //  表示タイムゾーン
            int iInternalTimeZone = this.comboTimeZone.GetInternalVal();
            // Combo values come from GetInternalVal, which gives the internal value paired with
            // the selected item, not its caption.
            iCheckResult = MainApp.PropRec.CheckValue(PropRecCore.EPropIndex.TIMEZONE, iInternalTimeZone);
            if (iCheckResult != (int)PropRecCore.EError.OK)
            {
                CommonControl.Error(this, this.comboTimeZone, iCheckResult);
                return false;
            }
            //  自動時刻合わせ
            int iInternaAutomaticTiming = this.comboAutoAdjustTime.GetInternalVal();
            iCheckResult = MainApp.PropRec.CheckValue(PropRecCore.EPropIndex.AUTOMATIC_TIMING, iInternaAutomaticTiming);
            if (iCheckResult != (int)PropRecCore.EError.OK)
            {
                CommonControl.Error(this, this.comboAutoAdjustTime, iCheckResult);
                return false;
            }
            //  動作時刻
            int iInternalOriginTime = this.comboAdjustHour.GetInternalVal();
            iCheckResult = MainApp.PropRec.CheckValue(PropRecCore.EPropIndex.ORIGINTIME, iInternalOriginTime);
            if (iCheckResult != (int)PropRecCore.EError.OK)
            {
                CommonControl.Error(this, this.comboAdjustHour, iCheckResult);
                return false;
            }
            //  サマータイム
            int iInternaSummerTime;
            // Same two-way choice as the time format: Out's Tag when Out is checked, otherwise
            // Auto's Tag.
            if (radioSummerTimeOut.Checked == true)
                iInternaSummerTime = Convert.ToInt32(this.radioSummerTimeOut.Tag);
            else
                iInternaSummerTime = Convert.ToInt32(this.radioSummerTimeAuto.Tag);

            iCheckResult = MainApp.PropRec.CheckValue(PropRecCore.EPropIndex.SUMMERTIME, iInternaSummerTime);
            if (iCheckResult != (int)PropRecCore.EError.OK)
            {
                // Errors for summer time are reported on the Out button, whichever button is
                // checked.
                CommonControl.Error(this, this.radioSummerTimeOut, iCheckResult);
                return false;
            }
            
            //***********************************
            //  2. 値の書き戻し
            //  値に変更がある場合、IsChanged=trueをセット
            //***********************************
            //  日付表示形式
            int iData = 0;
            // Each stored value is read again here rather than kept from the Load handler. Writes
            // made since then, such as the time-format handler's own write, are part of what gets
            // compared.
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.DATE_FORMAT, ref iData);
            // Each value is written only when it differs from the stored one. IsChanged is
            // therefore set only when something actually changed.
            if (iData != iInternalDateFormat)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.DATE_FORMAT, iInternalDateFormat);
                // This page only ever sets IsChanged to true, and nothing here clears it.
                MainApp.PropRec.IsChanged = true;                
            }
            //  時刻表示形式
            iData = 0;
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.TIME_FORMAT, ref iData);
            if (iData != iInternalTimeFormat)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.TIME_FORMAT, iInternalTimeFormat);
                MainApp.PropRec.IsChanged = true;
            }
            //  表示タイムゾーン 
            iData = 0;
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.TIMEZONE, ref iData);
            if (iData != iInternalTimeZone)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.TIMEZONE, iInternalTimeZone);
                MainApp.PropRec.IsChanged = true;
            }
            //  自動時刻合わせ
            iData = 0;
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.AUTOMATIC_TIMING, ref iData);
            if (iData != iInternaAutomaticTiming)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.AUTOMATIC_TIMING, iInternaAutomaticTiming);
                MainApp.PropRec.IsChanged = true;
            }
            //  動作時刻
            iData = 0;
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.ORIGINTIME, ref iData);
            if (iData != iInternalOriginTime)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.ORIGINTIME, iInternalOriginTime);
                MainApp.PropRec.IsChanged = true;
            }
            //  サマータイム
            iData = 0;
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMERTIME, ref iData);
            if (iData != iInternaSummerTime)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMERTIME, iInternaSummerTime);
                MainApp.PropRec.IsChanged = true;
            }

            // true means every check passed, whether or not any value was written.
            return true;

        }   // end of public override bool SaveProperties()

        /// <summary>
        /// サマータイム切り替え設定リストを構成する
        /// </summary>
        protected void WriteSummerTimeList()
        {
            // The list is rebuilt from the store every time, so rows always match the array after
            // any add, edit or delete.
            lstVwSetSummerTime.Items.Clear();

            // Rows are built only for non-empty slots. After the loop, the label shows rows over
            // capacity, and Add is disabled when the two are equal. For example, with capacity 64
            // and slots 0 and 2 filled, the rows read "1" and "3", the label reads "2 / 64" and
            // Add stays enabled. With a capacity of 0, the label reads "0 / 0" and Add is
            // disabled.
            ListViewItem lviSumTime = null;

            //---------------------------
            //  構成対象はvalidリンク配列のみ
            //---------------------------
            for (int i = 0; i < m_cntSummerTime; i++)
            {
                // 空チェック
                bool isEmpty = true;
                // isEmpty starts as true, so a slot counts as empty unless IsEmpty reports
                // otherwise. Empty slots get no row.
                MainApp.PropRec.IsEmpty(PropRecCore.EPropIndex.SUMMER_TIME_ARRAY, i, ref isEmpty);
                if (isEmpty == true)
                    continue;

                // 登録されているサマータイム切り替え設定リストの数だけ繰り返し配列itemsに格納する
                lviSumTime = new ListViewItem(string.Format("{0}", i + 1));

                // ListViewItemのタグの中に個別データの配列のインデックスをセットしておき
                // 編集実行時に、リストを選択された行のTagから配列のインデックを取得し、
                // サマータイム入時、サマータイム出時に表示する。
                lviSumTime.Tag = i;
                // The item is added to the list before its SubItems, and the start and end texts
                // are appended afterwards in ColNo order.
                lstVwSetSummerTime.Items.Add(lviSumTime);

                // ----------------------------
                // サマータイム入時
                // ----------------------------
                int in_year = 0;
                int in_month = 0;
                int in_day = 0;
                int in_hour = 0;
                int in_min = 0;
                // The same reader that fills the edit dialog supplies the displayed text, so the
                // row shows what the dialog would open with for this slot.
                GetInTime(i, ref in_year, ref in_month, ref in_day, ref in_hour, ref in_min);

                // The year is written without padding, while the other parts are padded to two
                // digits. For example, month 3 and minute 5 become "03" and "05", giving
                // year/MM/DD HH:mm.
                string strTimeIn = in_year.ToString() + "/";
                strTimeIn += in_month.ToString("00") + "/";
                strTimeIn += in_day.ToString("00") + " ";
                strTimeIn += in_hour.ToString("00") + ":";
                strTimeIn += in_min.ToString("00");
                lviSumTime.SubItems.Add(strTimeIn);

                // ----------------------------
                // サマータイム出時
                // ----------------------------
                int out_year = 0;
                int out_month = 0;
                int out_day = 0;
                int out_hour = 0;
                int out_min = 0;
                GetOutTime(i, ref out_year, ref out_month, ref out_day, ref out_hour, ref out_min);

                // The end text uses the same year/MM/DD HH:mm layout as the start text.
                string strTimeOut = out_year.ToString() + "/";
                strTimeOut += out_month.ToString("00") + "/";
                strTimeOut += out_day.ToString("00") + " ";
                strTimeOut += out_hour.ToString("00") + ":";
                strTimeOut += out_min.ToString("00");
                lviSumTime.SubItems.Add(strTimeOut);
            }
            
            // リスト件数表示
            this.labelListNum.Text = string.Format("{0:d} / {1:d}", this.lstVwSetSummerTime.Items.Count, m_cntSummerTime);
            // リンク配列を全部使用していたら、[追加]ボタンを無効にする
            if (m_cntSummerTime == lstVwSetSummerTime.Items.Count)
                this.btnAdd.Enabled = false;
            else
                this.btnAdd.Enabled = true;

        }   // end of private void WriteSummerTimeList()

        /// <summary>
        /// サマータイムに入る
        /// </summary>
        /// <param name="index">配列インデックス</param>
        protected void GetInTime(int index, ref int year, ref int month, ref int day, ref int hour, ref int minute)
        {
            // Reads each field of one slot. A field that the store does not write keeps the
            // caller's initial value.
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMERIN_YEAR, index, ref year);
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMERIN_MONTH, index, ref month);
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMERIN_DAY, index, ref day);
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMERIN_HOUR, index, ref hour);
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMERIN_MINUTE, index, ref minute);

        }   // end of protected void GetInTime(int index, ...)

        /// <summary>
        /// サマータイムから出る
        /// </summary>
        /// <param name="index">配列インデックス</param>
        protected void GetOutTime(int index, ref int year, ref int month, ref int day, ref int hour, ref int minute)
        {
            // Mirrors GetInTime with the SUMMEROUT indexes, reading each of the five fields for
            // the given slot index.
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMEROUT_YEAR, index, ref year);
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMEROUT_MONTH, index, ref month);
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMEROUT_DAY, index, ref day);
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMEROUT_HOUR, index, ref hour);
            MainApp.PropRec.GetValue(PropRecCore.EPropIndex.SUMMEROUT_MINUTE, index, ref minute);

        }   // end of protected void GetOutTime(int index, ...)

        /// <summary>
        /// サマータイムに入る値をセットする
        /// </summary>
        /// <param name="index"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        protected void SetInTime(int index, int year, int month, int day, int hour, int minute)
        {
            // つきあわせて違う値をセット
            int bOldin_year = 0;
            // These locals start at 0, so a field the store does not report is compared as 0.
            int bOldin_month = 0;
            int bOldin_day = 0;
            int bOldin_hour = 0;
            int bOldin_min = 0;
            // The current values are read first so that only differing fields are written.
            GetInTime(index, ref bOldin_year, ref bOldin_month, ref bOldin_day, ref bOldin_hour, ref bOldin_min);

            // Only differing fields are written. If just the day differs, for example 10 stored
            // and 31 entered, one SetValue call runs and the other four fields keep their stored
            // values.
            if (year != bOldin_year)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMERIN_YEAR, index, year);
                // IsChanged is set for each field written, so it becomes true whenever at least
                // one field of the period changes.
                MainApp.PropRec.IsChanged = true;
            }
            if (month != bOldin_month)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMERIN_MONTH, index, month);
                MainApp.PropRec.IsChanged = true;
            }
            if (day != bOldin_day)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMERIN_DAY, index, day);
                MainApp.PropRec.IsChanged = true;
            }
            if (hour != bOldin_hour)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMERIN_HOUR, index, hour);
                MainApp.PropRec.IsChanged = true;
            }
            if (minute != bOldin_min)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMERIN_MINUTE, index, minute);
                MainApp.PropRec.IsChanged = true;
            }

        }   // end of protected void SetInTime(int index, int year, int month, int day, int hour, int minute)

        /// <summary>
        /// サマータイムから出る値をセットする
        /// </summary>
        /// <param name="index"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        protected void SetOutTime(int index, int year, int month, int day, int hour, int minute)
        {
            // つきあわせて違う値をセット
            int oldin_year = 0;
            int oldin_month = 0;
            int oldin_day = 0;
            int oldin_hour = 0;
            int oldin_min = 0;
            GetOutTime(index, ref oldin_year, ref oldin_month, ref oldin_day, ref oldin_hour, ref oldin_min);

            // The end period follows the same rule as SetInTime: only changed fields are written
            // and flag IsChanged.
            if (year != oldin_year)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMEROUT_YEAR, index, year);
                MainApp.PropRec.IsChanged = true;
            }
            if (month != oldin_month)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMEROUT_MONTH, index, month);
                MainApp.PropRec.IsChanged = true;
            }
            if (day != oldin_day)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMEROUT_DAY, index, day);
                MainApp.PropRec.IsChanged = true;
            }
            if (hour != oldin_hour)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMEROUT_HOUR, index, hour);
                MainApp.PropRec.IsChanged = true;
            }
            if (minute != oldin_min)
            {
                MainApp.PropRec.SetValue(PropRecCore.EPropIndex.SUMMEROUT_MINUTE, index, minute);
                MainApp.PropRec.IsChanged = true;
            }

        }   // end of protected void SetOutTime(int index, int year, int month, int day, int hour, int minute)

        //*********************************************************************
        // 機能    : 追加されたデータの行を選択状態にする
        // 返り値  : なし
        // 引数    : tblNum   : (I) 追加されたデータのアドレスの値
        //**********************************************************************
        protected void SetLineHighlight(int tblNum)
        {
            // -1 marks that no row was found, since row positions start at 0.
            int selectIndex = -1;
            // Tags are unique array indexes, so at most one row matches. The loop still checks
            // every row.
            for (int i = 0; i < this.lstVwSetSummerTime.Items.Count; i++)
            {
                ListViewItem tmpItem = this.lstVwSetSummerTime.Items[i];

                // WriteSummerTimeList sets each Tag to a boxed int, and this cast unboxes the
                // row's slot index.
                if (tblNum == (int)tmpItem.Tag)
                {
                    selectIndex = i;
                }
            }
            // If no row matches, for example when the slot turned out empty and got no row,
            // nothing is selected.
            if (-1 != selectIndex)
            {
                // The list has HideSelection set to false, so the highlighted row stays visible
                // even while focus is on the button that was clicked.
                this.lstVwSetSummerTime.Items[selectIndex].Selected = true;
                // Focused is set as well as Selected, so the focus cue is on the row that was just
                // added or edited.
                this.lstVwSetSummerTime.Items[selectIndex].Focused = true;
            }

        }   // end of protected void SetLineHighlight(int tblNum)

        /// <summary>
        /// 時刻表示形式 チェックされた変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioTimeFormatCheckedChanged(object sender, EventArgs e)
        {
            // The format is taken from the Tag of whichever radio is checked, and those Tags hold
            // the enum values set in the constructor.
            int timeFormat;
            // The new format is written to TIME_FORMAT at once, before SaveProperties runs. If the
            // hour combo is still empty, for instance before the Load handler fills it, only that
            // write happens and the combo is not rebuilt.
            if (radioTimeFormat12H.Checked == true)
                timeFormat = (int)radioTimeFormat12H.Tag;
            else
                timeFormat = (int)radioTimeFormat24H.Tag;
            // 時刻表示形式を保存
            MainApp.PropRec.SetValue(PropRecCore.EPropIndex.TIME_FORMAT, timeFormat);
            
            // 動作時刻のドロップダウンが設定されているかチェック
            if (0 >= this.comboAdjustHour.Items.Count) { return; }

            // -------------------------------------
            //  時刻表示が変わった場合に、動作時刻を現在選択されているものから１つ前の配列が
            //  あったら１つ前の配列を選択状態にするため、保存しておく
            // -------------------------------------
            int iInternal = this.comboAdjustHour.GetInternalVal();

            // ドロップダウンを設定
            CommonForm.AddComboBoxItems(PropRecCore.EPropIndex.ORIGINTIME, this.comboAdjustHour);

            // Selects the hour again by its internal value. Row positions may have changed, but
            // the internal value has not.
            this.comboAdjustHour.SetInternalVal(iInternal);

        }   // end of private void radioTimeFormatCheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// ページの表示終了時の後処理を行う
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, in which case only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                // Only the components container is disposed here, and the page's controls are
                // released through base.Dispose.
                components.Dispose();
            }
            // Runs on every call, whether disposing is true or false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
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
            this.comboTimeZone = new AcForms.ComboBoxExt();
            this.comboAutoAdjustTime = new AcForms.ComboBoxExt();
            this.comboAdjustHour = new AcForms.ComboBoxExt();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.radioTimeFormat12H = new System.Windows.Forms.RadioButton();
            this.radioTimeFormat24H = new System.Windows.Forms.RadioButton();
            this.lstVwSetSummerTime = new System.Windows.Forms.ListView();
            this.panelTimeFormat = new System.Windows.Forms.Panel();
            this.panelDateFormat = new System.Windows.Forms.Panel();
            this.comboDateFormat = new AcForms.ComboBoxExt();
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
            this.labelDateFormat.Dock = DockStyle.Left;
            this.labelDateFormat.ForeColor = Color.White;
            this.labelDateFormat.Location = new Point(0, 0);
            this.labelDateFormat.Name = "labelDateFormat";
            this.labelDateFormat.Padding = new Padding(5, 0, 5, 0);
            this.labelDateFormat.Size = new Size(280, 32);
            this.labelDateFormat.TabIndex = 0;
            this.labelDateFormat.Text = "日付表示形式";
            this.labelDateFormat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelAdjustHour
            // 
            this.labelAdjustHour.BackColor = MainApp.TitleColor;
            this.labelAdjustHour.Dock = DockStyle.Left;
            this.labelAdjustHour.ForeColor = Color.White;
            this.labelAdjustHour.Location = new Point(0, 0);
            this.labelAdjustHour.Name = "labelAdjustHour";
            this.labelAdjustHour.Padding = new Padding(5, 0, 5, 0);
            this.labelAdjustHour.Size = new Size(280, 32);
            this.labelAdjustHour.TabIndex = 0;
            this.labelAdjustHour.Text = "動作時刻";
            this.labelAdjustHour.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelSummerTimeList
            // 
            this.labelSummerTimeList.BackColor = MainApp.TitleColor;
            this.labelSummerTimeList.Dock = DockStyle.Left;
            this.labelSummerTimeList.ForeColor = Color.White;
            this.labelSummerTimeList.Location = new Point(0, 0);
            this.labelSummerTimeList.Name = "labelSummerTimeList";
            this.labelSummerTimeList.Padding = new Padding(5, 0, 5, 0);
            this.labelSummerTimeList.Size = new Size(280, 270);
            this.labelSummerTimeList.TabIndex = 0;
            this.labelSummerTimeList.Text = "サマータイム切り替え設定";
            this.labelSummerTimeList.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelSummerTime
            // 
            this.labelSummerTime.BackColor = MainApp.TitleColor;
            this.labelSummerTime.Dock = DockStyle.Left;
            this.labelSummerTime.ForeColor = Color.White;
            this.labelSummerTime.Location = new Point(0, 0);
            this.labelSummerTime.Name = "labelSummerTime";
            this.labelSummerTime.Padding = new Padding(5, 0, 5, 0);
            this.labelSummerTime.Size = new Size(280, 32);
            this.labelSummerTime.TabIndex = 0;
            this.labelSummerTime.Text = "サマータイム";
            this.labelSummerTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelAutoAdjustTime
            // 
            this.labelAutoAdjustTime.BackColor = MainApp.TitleColor;
            this.labelAutoAdjustTime.Dock = DockStyle.Left;
            this.labelAutoAdjustTime.ForeColor = Color.White;
            this.labelAutoAdjustTime.Location = new Point(0, 0);
            this.labelAutoAdjustTime.Name = "labelAutoAdjustTime";
            this.labelAutoAdjustTime.Padding = new Padding(5, 0, 5, 0);
            this.labelAutoAdjustTime.Size = new Size(280, 32);
            this.labelAutoAdjustTime.TabIndex = 0;
            this.labelAutoAdjustTime.Text = "自動時刻合わせ";
            this.labelAutoAdjustTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.BackColor = MainApp.TitleColor;
            this.labelTimeZone.Dock = DockStyle.Left;
            this.labelTimeZone.ForeColor = Color.White;
            this.labelTimeZone.Location = new Point(0, 0);
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Padding = new Padding(5, 0, 5, 0);
            this.labelTimeZone.Size = new Size(280, 32);
            this.labelTimeZone.TabIndex = 0;
            this.labelTimeZone.Text = "タイムゾーン";
            this.labelTimeZone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.BackColor = MainApp.TitleColor;
            this.labelTimeFormat.Dock = DockStyle.Left;
            this.labelTimeFormat.ForeColor = Color.White;
            this.labelTimeFormat.Location = new Point(0, 0);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Padding = new Padding(5, 0, 5, 0);
            this.labelTimeFormat.Size = new Size(280, 32);
            this.labelTimeFormat.TabIndex = 0;
            this.labelTimeFormat.Text = "時刻表示形式";
            this.labelTimeFormat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboTimeZone
            // 
            this.comboTimeZone.DropDownHeight = 510;
            this.comboTimeZone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTimeZone.FormattingEnabled = true;
            this.comboTimeZone.IntegralHeight = false;
            this.comboTimeZone.Location = new Point(295, 6);
            this.comboTimeZone.Name = "comboTimeZone";
            this.comboTimeZone.Size = new Size(284, 21);
            this.comboTimeZone.TabIndex = 1;
            // 
            // comboAutoAdjustTime
            // 
            this.comboAutoAdjustTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAutoAdjustTime.FormattingEnabled = true;
            this.comboAutoAdjustTime.Location = new Point(295, 6);
            this.comboAutoAdjustTime.Name = "comboAutoAdjustTime";
            this.comboAutoAdjustTime.Size = new Size(284, 21);
            this.comboAutoAdjustTime.TabIndex = 1;
            // 
            // comboAdjustHour
            // 
            this.comboAdjustHour.DropDownHeight = 375;
            this.comboAdjustHour.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAdjustHour.FormattingEnabled = true;
            this.comboAdjustHour.IntegralHeight = false;
            this.comboAdjustHour.Location = new Point(295, 6);
            this.comboAdjustHour.Name = "comboAdjustHour";
            this.comboAdjustHour.Size = new Size(284, 21);
            this.comboAdjustHour.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = SystemColors.ButtonFace;
            this.btnAdd.DialogResult = DialogResult.OK;
            this.btnAdd.Location = new Point(590, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAddSummerTime_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = SystemColors.ButtonFace;
            this.btnEdit.DialogResult = DialogResult.OK;
            this.btnEdit.Location = new Point(590, 55);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(75, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEditSummerTime_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = SystemColors.ButtonFace;
            this.btnDel.DialogResult = DialogResult.OK;
            this.btnDel.Location = new Point(590, 102);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(75, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // radioTimeFormat12H
            // 
            this.radioTimeFormat12H.AutoSize = true;
            this.radioTimeFormat12H.BackColor = MainApp.SettingColor;
            this.radioTimeFormat12H.Checked = true;
            this.radioTimeFormat12H.Location = new Point(295, 8);
            this.radioTimeFormat12H.Name = "radioTimeFormat12H";
            this.radioTimeFormat12H.Size = new Size(46, 17);
            this.radioTimeFormat12H.TabIndex = 1;
            this.radioTimeFormat12H.TabStop = true;
            this.radioTimeFormat12H.Text = "12h";
            this.radioTimeFormat12H.UseVisualStyleBackColor = false;
            // 
            // radioTimeFormat24H
            // 
            this.radioTimeFormat24H.AutoSize = true;
            this.radioTimeFormat24H.BackColor = MainApp.SettingColor;
            this.radioTimeFormat24H.Location = new Point(491, 8);
            this.radioTimeFormat24H.Name = "radioTimeFormat24H";
            this.radioTimeFormat24H.Size = new Size(46, 17);
            this.radioTimeFormat24H.TabIndex = 2;
            this.radioTimeFormat24H.Text = "24h";
            this.radioTimeFormat24H.UseVisualStyleBackColor = false;
            // 
            // lstVwSetSummerTime
            // 
            this.lstVwSetSummerTime.FullRowSelect = true;
            this.lstVwSetSummerTime.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lstVwSetSummerTime.HideSelection = false;
            this.lstVwSetSummerTime.Location = new Point(295, 8);
            this.lstVwSetSummerTime.Name = "lstVwSetSummerTime";
            this.lstVwSetSummerTime.Size = new Size(285, 242);
            this.lstVwSetSummerTime.TabIndex = 1;
            this.lstVwSetSummerTime.UseCompatibleStateImageBehavior = false;
            this.lstVwSetSummerTime.View = View.Details;
            this.lstVwSetSummerTime.SelectedIndexChanged += new EventHandler(this.lstVwSetSummerTime_SelectedIndexChanged);
            // 
            // panelTimeFormat
            // 
            this.panelTimeFormat.BackColor = MainApp.SettingColor;
            this.panelTimeFormat.Controls.Add(this.radioTimeFormat24H);
            this.panelTimeFormat.Controls.Add(this.radioTimeFormat12H);
            this.panelTimeFormat.Controls.Add(this.labelTimeFormat);
            this.panelTimeFormat.Location = new Point(18, 54);
            this.panelTimeFormat.Name = "panelTimeFormat";
            this.panelTimeFormat.Size = new Size(675, 32);
            this.panelTimeFormat.TabIndex = 1;
            // 
            // panelDateFormat
            // 
            this.panelDateFormat.BackColor = MainApp.SettingColor;
            this.panelDateFormat.Controls.Add(this.comboDateFormat);
            this.panelDateFormat.Controls.Add(this.labelDateFormat);
            this.panelDateFormat.Location = new Point(18, 20);
            this.panelDateFormat.Name = "panelDateFormat";
            this.panelDateFormat.Size = new Size(675, 32);
            this.panelDateFormat.TabIndex = 0;
            // 
            // comboDateFormat
            // 
            this.comboDateFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDateFormat.FormattingEnabled = true;
            this.comboDateFormat.Location = new Point(295, 6);
            this.comboDateFormat.Name = "comboDateFormat";
            this.comboDateFormat.Size = new Size(284, 21);
            this.comboDateFormat.TabIndex = 1;
            // 
            // panelAdjustHour
            // 
            this.panelAdjustHour.BackColor = MainApp.SettingColor;
            this.panelAdjustHour.Controls.Add(this.comboAdjustHour);
            this.panelAdjustHour.Controls.Add(this.labelAdjustHour);
            this.panelAdjustHour.Location = new Point(18, 156);
            this.panelAdjustHour.Name = "panelAdjustHour";
            this.panelAdjustHour.Size = new Size(675, 32);
            this.panelAdjustHour.TabIndex = 4;
            // 
            // panelSummerTime
            // 
            this.panelSummerTime.BackColor = MainApp.SettingColor;
            this.panelSummerTime.Controls.Add(this.radioSummerTimeOut);
            this.panelSummerTime.Controls.Add(this.radioSummerTimeAuto);
            this.panelSummerTime.Controls.Add(this.labelSummerTime);
            this.panelSummerTime.Location = new Point(18, 190);
            this.panelSummerTime.Name = "panelSummerTime";
            this.panelSummerTime.Size = new Size(675, 32);
            this.panelSummerTime.TabIndex = 5;
            // 
            // radioSummerTimeOut
            // 
            this.radioSummerTimeOut.AutoSize = true;
            this.radioSummerTimeOut.BackColor = MainApp.SettingColor;
            this.radioSummerTimeOut.Checked = true;
            this.radioSummerTimeOut.Location = new Point(295, 8);
            this.radioSummerTimeOut.Name = "radioSummerTimeOut";
            this.radioSummerTimeOut.Size = new Size(46, 17);
            this.radioSummerTimeOut.TabIndex = 1;
            this.radioSummerTimeOut.TabStop = true;
            this.radioSummerTimeOut.Text = "Out";
            this.radioSummerTimeOut.UseVisualStyleBackColor = false;
            // 
            // radioSummerTimeAuto
            // 
            this.radioSummerTimeAuto.AutoSize = true;
            this.radioSummerTimeAuto.BackColor = MainApp.SettingColor;
            this.radioSummerTimeAuto.Location = new Point(491, 8);
            this.radioSummerTimeAuto.Name = "radioSummerTimeAuto";
            this.radioSummerTimeAuto.Size = new Size(52, 17);
            this.radioSummerTimeAuto.TabIndex = 2;
            this.radioSummerTimeAuto.Text = "Auto";
            this.radioSummerTimeAuto.UseVisualStyleBackColor = false;
            // 
            // panelAutoAdjustTime
            // 
            this.panelAutoAdjustTime.BackColor = MainApp.SettingColor;
            this.panelAutoAdjustTime.Controls.Add(this.comboAutoAdjustTime);
            this.panelAutoAdjustTime.Controls.Add(this.labelAutoAdjustTime);
            this.panelAutoAdjustTime.Location = new Point(18, 122);
            this.panelAutoAdjustTime.Name = "panelAutoAdjustTime";
            this.panelAutoAdjustTime.Size = new Size(675, 32);
            this.panelAutoAdjustTime.TabIndex = 3;
            // 
            // panelTimeZone
            // 
            this.panelTimeZone.BackColor = MainApp.SettingColor;
            this.panelTimeZone.Controls.Add(this.comboTimeZone);
            this.panelTimeZone.Controls.Add(this.labelTimeZone);
            this.panelTimeZone.Location = new Point(18, 88);
            this.panelTimeZone.Name = "panelTimeZone";
            this.panelTimeZone.Size = new Size(675, 32);
            this.panelTimeZone.TabIndex = 2;
            // 
            // panelSummerTimeList
            // 
            this.panelSummerTimeList.BackColor = MainApp.SettingColor;
            this.panelSummerTimeList.Controls.Add(this.labelListNum);
            this.panelSummerTimeList.Controls.Add(this.lstVwSetSummerTime);
            this.panelSummerTimeList.Controls.Add(this.labelSummerTimeList);
            this.panelSummerTimeList.Controls.Add(this.btnDel);
            this.panelSummerTimeList.Controls.Add(this.btnAdd);
            this.panelSummerTimeList.Controls.Add(this.btnEdit);
            this.panelSummerTimeList.Location = new Point(18, 224);
            this.panelSummerTimeList.Name = "panelSummerTimeList";
            this.panelSummerTimeList.Size = new Size(675, 270);
            this.panelSummerTimeList.TabIndex = 6;
            // 
            // labelListNum
            // 
            this.labelListNum.Location = new Point(295, 252);
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new Size(61, 13);
            this.labelListNum.TabIndex = 5;
            this.labelListNum.Text = "0 / 64";
            // 
            // PageRecBasTime
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelSummerTimeList);
            this.Controls.Add(this.panelDateFormat);
            this.Controls.Add(this.panelTimeZone);
            this.Controls.Add(this.panelSummerTime);
            this.Controls.Add(this.panelAdjustHour);
            this.Controls.Add(this.panelAutoAdjustTime);
            this.Controls.Add(this.panelTimeFormat);
            this.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecBasTime";
            this.Load += new EventHandler(this.PageRecBasTime_Load);
            this.panelTimeFormat.ResumeLayout(false);
            this.panelTimeFormat.PerformLayout();
            this.panelDateFormat.ResumeLayout(false);
            this.panelAdjustHour.ResumeLayout(false);
            this.panelSummerTime.ResumeLayout(false);
            this.panelSummerTime.PerformLayout();
            this.panelAutoAdjustTime.ResumeLayout(false);
            this.panelTimeZone.ResumeLayout(false);
            this.panelSummerTimeList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
