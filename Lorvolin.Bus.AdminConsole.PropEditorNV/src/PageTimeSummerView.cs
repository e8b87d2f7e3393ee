/*
 * Runs a settings page that holds up to ten pairs of IN and OUT switch dates, each split into
 * year, month, day, hour and minute drop-downs, plus a summer-time selector and a bulk-fill area.
 * The constructor clones the designer's single row nine times and records every row's controls in
 * a dictionary keyed 0 to 9, which every later method indexes directly. SetPageData fills labels
 * and drop-downs from the page's data rows by item ID. GetPageData checks each row as a real date
 * range and writes the ten values of each field back as lists. The bulk area turns a month, week
 * number, weekday, hour and minute into ten yearly rows. The value 99 marks an unselected
 * drop-down throughout, and the bulk button is only enabled once all ten bulk drop-downs hold a
 * value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// サマータイム切り替えのViewです。
    /// </summary>
    public partial class PageTimeSummerView : PageBaseView
    {
        #region [private]メンバ

        /// <summary>
        /// Maps row index 0 to 9 to that row's controls; key 0 holds the designer controls and keys
        /// 1 to 9 the copies made in InitializeView. SetPageData, GetPageData, AlignmentColumn and
        /// the bulk handler all loop i from 0 to 9 and look rows up by key, so exactly these ten
        /// keys must exist before any of them runs.
        /// </summary>
        private Dictionary<int, ViewItemData> m_dicViewItem = null;
        /// <summary>
        /// Last values read from the IN-side bulk drop-downs by GetBulkSetting. btn_Update_Click
        /// uses them without reading the combos again, relying on the button being enabled only
        /// after a read in which both sides validated.
        /// </summary>
        private BulkSetting _inBulkSetting;
        /// <summary>
        /// Same as the IN-side state but for the OUT switch date; it is refreshed together with the
        /// IN side on every bulk selection change.
        /// </summary>
        private BulkSetting _outBulkSetting;
        #endregion

        #region 制御に必要な構造体定義
        /// <summary>
        /// ビューアイテム情報の構造体
        /// </summary>
        private class ViewItemData
        {
            /// <summary>
            /// Groups the controls of one table row so code can reach row i by dictionary key
            /// instead of by control name. In and Out are the row's caption labels, retitled on all
            /// rows by SetPageData for item IDs 16 and 17.
            /// </summary>
            public Label In
            {
                get;
                set;
            }

            public Label Out
            {
                get;
                set;
            }

            /// <summary>
            /// The ten drop-downs hold the IN and OUT month, day, year, hour and minute;
            /// GetInternalVal on each gives the selected value, and GetPageData treats 99 as
            /// nothing selected.
            /// </summary>
            public ComboBoxExt InMonth
            {
                get;
                set;
            }

            public ComboBoxExt OutMonth
            {
                get;
                set;
            }

            public ComboBoxExt InDay
            {
                get;
                set;
            }

            public ComboBoxExt OutDay
            {
                get;
                set;
            }

            public ComboBoxExt InYear
            {
                get;
                set;
            }

            public ComboBoxExt OutYear
            {
                get;
                set;
            }

            public ComboBoxExt InHour
            {
                get;
                set;
            }

            public ComboBoxExt OutHour
            {
                get;
                set;
            }

            public ComboBoxExt InMinute
            {
                get;
                set;
            }

            public ComboBoxExt OutMinute
            {
                get;
                set;
            }
            /// <summary>
            /// The panels that contain each drop-down are kept so AlignmentColumn can move the
            /// year, month and day panels sideways and give panels and drop-downs consecutive tab
            /// indexes; the hour and minute panels are only used for tab order.
            /// </summary>
            public Panel pnlInMonth
            {
                get;
                set;
            }

            public Panel pnlOutMonth
            {
                get;
                set;
            }

            public Panel pnlInDay
            {
                get;
                set;
            }

            public Panel pnlOutDay
            {
                get;
                set;
            }

            public Panel pnlInYear
            {
                get;
                set;
            }

            public Panel pnlOutYear
            {
                get;
                set;
            }

            public Panel pnlInHour
            {
                get;
                set;
            }

            public Panel pnlOutHour
            {
                get;
                set;
            }

            public Panel pnlInMinute
            {
                get;
                set;
            }

            public Panel pnlOutMinute
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Holds one side of the bulk input as plain integers: month, week number, weekday code,
        /// hour and minute. GetTargetDateTime reads week 5 as the last matching weekday of the
        /// month, and ConvertDayOfWeek_SystemToRecProp maps weekday codes 1 to 7 to Monday through
        /// Sunday.
        /// </summary>
        private class BulkSetting
        {
            public int Month { get; set; }
            public int Week { get; set; }
            public int DayOfWeek { get; set; }
            public int Hour { get; set; }
            public int Minute { get; set; }

            /// <summary>
            /// Starts every field at 99, the same not-selected marker the drop-downs return, so a
            /// fresh instance fails Validate until real values are read.
            /// </summary>
            public BulkSetting() 
            {
                Month = 99;
                Week = 99;
                DayOfWeek = 99;
                Hour = 99;
                Minute = 99;
            }

            /// <summary>
            /// Reports true only when none of the five fields is 99. It checks nothing else, so any
            /// other value passes whether or not it is in range: Month 12, Week 5, DayOfWeek 7,
            /// Hour 2, Minute 0 returns true, while the same values with Minute left at 99 return
            /// false.
            /// </summary>
            public bool Validate()
            {
                if (this.Month == 99) { return false; }
                if (this.Week == 99) { return false; }
                if (this.DayOfWeek == 99) { return false; }
                if (this.Hour == 99) { return false; }
                if (this.Minute == 99) { return false; }
                return true;

            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PageTimeSummerView()
        {
            // The designer controls are created first because InitializeView reads their
            // positions, sizes and colors to lay out the copied rows.
            InitializeComponent();

            InitializeView();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitializeView()
        {
            //****************************************
            //設定内容を表示に反映する
            //****************************************
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Settings.Default.ConfigArea_FontColor;

            //共通部分の色を設定する
            this.SetCtrlColors(this.Controls);

            // Both bulk states start with every field at 99. The update button can therefore do
            // nothing useful until GetBulkSetting has read both sides.
            _inBulkSetting = new BulkSetting();
            _outBulkSetting = new BulkSetting();

            //VIEWアイテムをロードする。
            m_dicViewItem = new Dictionary<int, ViewItemData>();
            // Row 0 is the set of designer controls. It is stored first so every later loop can
            // treat it the same way as the generated rows.
            ViewItemData viewItem = new ViewItemData
            {
                In = this.lbl_In,
                Out = this.lbl_Out,
                InMonth = this.cmb_In_Month,
                OutMonth = this.cmb_Out_Month,
                InDay = this.cmb_In_Day,
                OutDay = this.cmb_Out_Day,
                InYear = this.cmb_In_Year,
                OutYear = this.cmb_Out_Year,
                InHour = this.cmb_In_Hour,
                OutHour = this.cmb_Out_Hour,
                InMinute = this.cmb_In_Minute,
                OutMinute = this.cmb_Out_Minute,
                pnlInMonth = this.pnl_In_Month,
                pnlOutMonth = this.pnl_Out_Month,
                pnlInDay = this.pnl_In_Day,
                pnlOutDay = this.pnl_Out_Day,
                pnlInYear = this.pnl_In_Year,
                pnlOutYear = this.pnl_Out_Year,
                pnlInHour = this.pnl_In_Hour,
                pnlOutHour = this.pnl_Out_Hour,
                pnlInMinute = this.pnl_In_Minute,
                pnlOutMinute = this.pnl_Out_Minute,
            };
            this.m_dicViewItem.Add(0, viewItem);

            //指定数分表示を追加する
            for (int id = 1; id < 10; id++)
            {
                // Each pass builds row id by copying row 0 and moving it down 64 pixels per row.
                // The index label is 63 high at Y 121, so row 1 starts at 185 and row 9 at 697.
                // The index text is id + 1, giving 2 to 10 after the designer's 1. The coloring
                // pass above has already run over the row-0 controls, and the copies take their
                // colors from those controls, so they match whatever that pass set.
                Label label_id = new Label();
                label_id.Text = $"{id + 1}";
                label_id.BackColor = this.lbl_Index.BackColor;
                label_id.ForeColor = this.lbl_Index.ForeColor;
                label_id.TextAlign = this.lbl_Index.TextAlign;
                label_id.Size = this.lbl_Index.Size;
                label_id.TextAlign = ContentAlignment.MiddleCenter;
                label_id.Location = new Point(this.lbl_Index.Location.X, this.lbl_Index.Location.Y + 64 * id);
                this.Controls.Add(label_id);

                // The IN and OUT caption labels get no text here; SetPageData sets the text on all
                // ten rows when item IDs 16 and 17 arrive.
                Label viewIn = new Label();
                viewIn.BackColor = this.lbl_In.BackColor;
                viewIn.ForeColor = this.lbl_In.ForeColor;
                viewIn.TextAlign = this.lbl_In.TextAlign;
                viewIn.Size = this.lbl_In.Size;
                viewIn.TextAlign = ContentAlignment.MiddleCenter;
                viewIn.Location = new Point(this.lbl_In.Location.X, this.lbl_In.Location.Y + 64 * id);
                viewIn.Padding = this.lbl_In.Padding;
                this.Controls.Add(viewIn);

                Label viewOut = new Label();
                viewOut.BackColor = this.lbl_Out.BackColor;
                viewOut.ForeColor = this.lbl_Out.ForeColor;
                viewOut.TextAlign = this.lbl_Out.TextAlign;
                viewOut.Size = this.lbl_Out.Size;
                viewOut.TextAlign = ContentAlignment.MiddleCenter;
                viewOut.Location = new Point(this.lbl_Out.Location.X, this.lbl_Out.Location.Y + 64 * id);
                this.Controls.Add(viewOut);

                // Each drop-down is cloned from its row-0 counterpart and placed in a new panel
                // that has the row-0 panel's colors and size, the same X, and a Y moved down 64
                // per row.
                ComboBoxExt viewInMonth = this.cmb_In_Month.Clone();
                Panel viewInMonthPanel = new Panel();
                viewInMonthPanel.BackColor = this.pnl_In_Month.BackColor;
                viewInMonthPanel.ForeColor = this.pnl_In_Month.ForeColor;
                viewInMonthPanel.Size = this.pnl_In_Month.Size;
                viewInMonthPanel.Location = new Point(this.pnl_In_Month.Location.X, this.pnl_In_Month.Location.Y + 64 * id);
                viewInMonthPanel.Controls.Add(viewInMonth);
                this.Controls.Add(viewInMonthPanel);

                ComboBoxExt viewInDay = this.cmb_In_Day.Clone();
                Panel viewInDayPanel = new Panel();
                viewInDayPanel.BackColor = this.pnl_In_Day.BackColor;
                viewInDayPanel.ForeColor = this.pnl_In_Day.ForeColor;
                viewInDayPanel.Size = this.pnl_In_Day.Size;
                viewInDayPanel.Location = new Point(this.pnl_In_Day.Location.X, this.pnl_In_Day.Location.Y + 64 * id);
                viewInDayPanel.Controls.Add(viewInDay);
                this.Controls.Add(viewInDayPanel);
                
                ComboBoxExt viewInYear = this.cmb_In_Year.Clone();
                Panel viewInYearPanel = new Panel();
                viewInYearPanel.BackColor = this.pnl_In_Year.BackColor;
                viewInYearPanel.ForeColor = this.pnl_In_Year.ForeColor;
                viewInYearPanel.Size = this.pnl_In_Year.Size;
                viewInYearPanel.Location = new Point(this.pnl_In_Year.Location.X, this.pnl_In_Year.Location.Y + 64 * id);
                viewInYearPanel.Controls.Add(viewInYear);
                this.Controls.Add(viewInYearPanel);
                
                ComboBoxExt viewInHour = this.cmb_In_Hour.Clone();
                Panel viewInHourPanel = new Panel();
                viewInHourPanel.BackColor = this.pnl_In_Hour.BackColor;
                viewInHourPanel.ForeColor = this.pnl_In_Hour.ForeColor;
                viewInHourPanel.Size = this.pnl_In_Hour.Size;
                viewInHourPanel.Location = new Point(this.pnl_In_Hour.Location.X, this.pnl_In_Hour.Location.Y + 64 * id);
                viewInHourPanel.Controls.Add(viewInHour);
                this.Controls.Add(viewInHourPanel);
                
                ComboBoxExt viewInMinute = this.cmb_In_Minute.Clone();
                Panel viewInMinutePanel = new Panel();
                viewInMinutePanel.BackColor = this.pnl_In_Minute.BackColor;
                viewInMinutePanel.ForeColor = this.pnl_In_Minute.ForeColor;
                viewInMinutePanel.Size = this.pnl_In_Minute.Size;
                viewInMinutePanel.Location = new Point(this.pnl_In_Minute.Location.X, this.pnl_In_Minute.Location.Y + 64 * id);
                viewInMinutePanel.Controls.Add(viewInMinute);
                this.Controls.Add(viewInMinutePanel);
                
                // The OUT-side copies follow the same pattern from the OUT row-0 controls, whose Y
                // is 32 below the IN side (153 against 121), so each row keeps its IN and OUT
                // lines stacked.
                ComboBoxExt viewOutMonth = this.cmb_Out_Month.Clone();
                Panel viewOutMonthPanel = new Panel();
                viewOutMonthPanel.BackColor = this.pnl_Out_Month.BackColor;
                viewOutMonthPanel.ForeColor = this.pnl_Out_Month.ForeColor;
                viewOutMonthPanel.Size = this.pnl_Out_Month.Size;
                viewOutMonthPanel.Location = new Point(this.pnl_Out_Month.Location.X, this.pnl_Out_Month.Location.Y + 64 * id);
                viewOutMonthPanel.Controls.Add(viewOutMonth);
                this.Controls.Add(viewOutMonthPanel);

                ComboBoxExt viewOutDay = this.cmb_Out_Day.Clone();
                Panel viewOutDayPanel = new Panel();
                viewOutDayPanel.BackColor = this.pnl_Out_Day.BackColor;
                viewOutDayPanel.ForeColor = this.pnl_Out_Day.ForeColor;
                viewOutDayPanel.Size = this.pnl_Out_Day.Size;
                viewOutDayPanel.Location = new Point(this.pnl_Out_Day.Location.X, this.pnl_Out_Day.Location.Y + 64 * id);
                viewOutDayPanel.Controls.Add(viewOutDay);
                this.Controls.Add(viewOutDayPanel);
                
                ComboBoxExt viewOutYear = this.cmb_Out_Year.Clone();
                Panel viewOutYearPanel = new Panel();
                viewOutYearPanel.BackColor = this.pnl_Out_Year.BackColor;
                viewOutYearPanel.ForeColor = this.pnl_Out_Year.ForeColor;
                viewOutYearPanel.Size = this.pnl_Out_Year.Size;
                viewOutYearPanel.Location = new Point(this.pnl_Out_Year.Location.X, this.pnl_Out_Year.Location.Y + 64 * id);
                viewOutYearPanel.Controls.Add(viewOutYear);
                this.Controls.Add(viewOutYearPanel);

                ComboBoxExt viewOutHour = this.cmb_Out_Hour.Clone();
                Panel viewOutHourPanel = new Panel();
                viewOutHourPanel.BackColor = this.pnl_Out_Hour.BackColor;
                viewOutHourPanel.ForeColor = this.pnl_Out_Hour.ForeColor;
                viewOutHourPanel.Size = this.pnl_Out_Hour.Size;
                viewOutHourPanel.Location = new Point(this.pnl_Out_Hour.Location.X, this.pnl_Out_Hour.Location.Y + 64 * id);
                viewOutHourPanel.Controls.Add(viewOutHour);
                this.Controls.Add(viewOutHourPanel);

                ComboBoxExt viewOutMinute = this.cmb_Out_Minute.Clone();
                Panel viewOutMinutePanel = new Panel();
                viewOutMinutePanel.BackColor = this.pnl_Out_Minute.BackColor;
                viewOutMinutePanel.ForeColor = this.pnl_Out_Minute.ForeColor;
                viewOutMinutePanel.Size = this.pnl_Out_Minute.Size;
                viewOutMinutePanel.Location = new Point(this.pnl_Out_Minute.Location.X, this.pnl_Out_Minute.Location.Y + 64 * id);
                viewOutMinutePanel.Controls.Add(viewOutMinute);
                this.Controls.Add(viewOutMinutePanel);

                // The new row's controls are collected in the same shape as row 0 and stored under
                // key id, which completes keys 0 to 9.
                viewItem = new ViewItemData
                {
                    In = viewIn,
                    Out = viewOut,
                    InMonth = viewInMonth,
                    OutMonth = viewOutMonth,
                    InDay = viewInDay,
                    OutDay = viewOutDay,
                    InYear = viewInYear,
                    OutYear = viewOutYear,
                    InHour = viewInHour,
                    OutHour = viewOutHour,
                    InMinute = viewInMinute,
                    OutMinute = viewOutMinute,
                    pnlInMonth = viewInMonthPanel,
                    pnlOutMonth = viewOutMonthPanel,
                    pnlInDay = viewInDayPanel,
                    pnlOutDay = viewOutDayPanel,
                    pnlInYear = viewInYearPanel,
                    pnlOutYear = viewOutYearPanel,
                    pnlInHour = viewInHourPanel,
                    pnlOutHour = viewOutHourPanel,
                    pnlInMinute = viewInMinutePanel,
                    pnlOutMinute = viewOutMinutePanel,
                };
                this.m_dicViewItem.Add(id, viewItem);
            }

            //一括設定エリアを移動
            this.pnl_BulkSetting.Location = new Point(this.pnl_BulkSetting.Location.X, this.lbl_Index.Location.Y + 640);

            //一括設定のイベント設定
            this.btn_Update.Enabled = false;
            // The bulk panel has just been moved to Y lbl_Index.Y + 640 = 761, one pixel under the
            // end of row 9 at 697 + 63 = 760. Every bulk drop-down shares one handler that reads
            // all ten values again. The button starts disabled and becomes clickable only when a
            // selection change leaves both sides complete.
            this.btn_Update.Click += new EventHandler(this.btn_Update_Click);
            this.cmb_Bulk_In_Month.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
            this.cmb_Bulk_In_Week.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
            this.cmb_Bulk_In_DayOfWeek.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
            this.cmb_Bulk_In_Hour.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
            this.cmb_Bulk_In_Minute.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
            this.cmb_Bulk_Out_Month.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
            this.cmb_Bulk_Out_Week.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
            this.cmb_Bulk_Out_DayOfWeek.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
            this.cmb_Bulk_Out_Hour.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
            this.cmb_Bulk_Out_Minute.SelectedIndexChanged += new EventHandler(this.BulkSet_SelectedIndexChanged);
        }
        #endregion

        #region [protected]ApplyStandardFormPropertyメソッド

        /// <summary>
        /// Applies the base standard form properties first, then sets the description font. For
        /// Chinese the description uses the standard face one point smaller and keeps its
        /// alignment; for every other language it uses the standard size and is aligned
        /// middle-left.
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            //中国語の場合
            if (SharedInstance.Language == WordingCtrl.LanguageType.CH)
            {
                base.ApplyStandardFormProperty();

                this.lbl_Description.Font = new Font(SharedInstance.StdFontFaceName, SharedInstance.StdFontSize - 1);
            }
            //それ以外の場合
            else
            {
                base.ApplyStandardFormProperty();
                this.lbl_Description.Font = new Font(SharedInstance.StdFontFaceName, SharedInstance.StdFontSize);
                this.lbl_Description.TextAlign = ContentAlignment.MiddleLeft;
            }
        }

        #endregion

        #region [protected]SetPageDataメソッド

        /// <summary>
        /// ページに対して指定されたデータを設定する処理を行います。
        /// </summary>
        protected override void SetPageData()
        {
            //入力データをローカルメモリに上げる
            List<int> listValue = default(List<int>);
            // cmb is a local because SetComboData takes its combo by ref and a property such as
            // InMonth cannot be passed by ref in C#, so each row's combo is copied into this
            // variable before the call.
            ComboBoxExt cmb = null;
            // Walks every row of the page data table and dispatches on ItemID; IDs not listed here
            // are ignored. Titles go to labels and value rows fill drop-downs, all on the ten rows
            // already built by the constructor, so the row order in the table does not matter.
            foreach (PageDataDS.PageDataDTRow row in PageDataDS.PageDataDT.Rows)
            {
                switch (row.ItemID)
                {
                    //列カラム
                    case 7:
                        // Item 7 carries the date format code that reorders the year, month and
                        // day columns and rebuilds the tab order; see AlignmentColumn.
                        AlignmentColumn((int)row.Value);
                        break;

                    //サマータイム
                    case 8:
                        this.lbl_SummerTIme_Title.Text = row.Title;
                        break;

                    //サマータイムセレクト
                    case 9:
                        this.lbl_SummerTime.Text = row.Title;
                        // The summer-time selector and the bulk drop-downs receive only the row,
                        // while the table drop-downs below also receive one value per row.
                        SetComboData(ref this.cmb_SummerTime, row);
                        break;

                    //月
                    case 10:
                        this.lbl_Month.Text = row.Title;
                        // The month, hour and minute titles are shared by the table header and the
                        // bulk header. Day and year appear only in the table, and weekday appears
                        // only in the bulk area.
                        this.lbl_Bulk_Month.Text = row.Title;
                        break;

                    //日
                    case 11:
                        this.lbl_Day.Text = row.Title;
                        break;

                    //年
                    case 12:
                        this.lbl_Year.Text = row.Title;
                        break;

                    //時
                    case 13:
                        this.lbl_Hour.Text = row.Title;
                        this.lbl_Bulk_Hour.Text = row.Title;
                        break;

                    //分
                    case 14:
                        this.lbl_Minute.Text = row.Title;
                        this.lbl_Bulk_Minute.Text = row.Title;
                        break;

                    //曜日
                    case 15:
                        this.lbl_Bulk_DayOfWeek.Text = row.Title;
                        break;

                    //IN
                    case 16:
                        // The IN title is copied to all ten row captions and to the bulk IN
                        // caption; item 17 does the same for OUT.
                        for (int i = 0; i < 10; i++)
                        {
                            this.m_dicViewItem[i].In.Text = row.Title;
                        }
                        this.lbl_Bulk_In.Text = row.Title;
                        break;

                    //OUT
                    case 17:
                        for (int i = 0; i < 10; i++)
                        {
                            this.m_dicViewItem[i].Out.Text = row.Title;
                        }
                        this.lbl_Bulk_Out.Text = row.Title;
                        break;
                        
                    //切替月(IN)
                    case 18:
                        // Items 18 to 27 carry a List<int> of ten values, one per row in key
                        // order, and element i goes to row i. A Value of another type fails the
                        // cast, and a list with fewer than ten items throws on the indexer.
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].InMonth;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //切替月(OUT)
                    case 19:
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].OutMonth;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //切替日(IN)
                    case 20:
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].InDay;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //切替日(OUT)
                    case 21:
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].OutDay;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //切替年(IN)
                    case 22:
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].InYear;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //切替年(OUT)
                    case 23:
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].OutYear;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //切替時(IN)
                    case 24:
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].InHour;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //切替時(OUT)
                    case 25:
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].OutHour;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //切替分(IN)
                    case 26:
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].InMinute;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //切替分(OUT)
                    case 27:
                        listValue = (List<int>)row.Value;
                        for (int i = 0; i < 10; i++)
                        {
                            cmb = this.m_dicViewItem[i].OutMinute;
                            SetComboData(ref cmb, row, listValue[i]);
                        }
                        break;

                    //Bulk:月(IN)
                    case 28:
                        // Items 28 to 37 fill the ten bulk drop-downs from the row alone.
                        // GetPageData writes none of them back, so bulk selections are not saved.
                        SetComboData(ref this.cmb_Bulk_In_Month, row);
                        break;

                    //Bulk:月(OUT)
                    case 29:
                        SetComboData(ref this.cmb_Bulk_Out_Month, row);
                        break;

                    //Bulk:週(IN)
                    case 30:
                        SetComboData(ref this.cmb_Bulk_In_Week, row);
                        break;

                    //Bulk:週(OUT)
                    case 31:
                        SetComboData(ref this.cmb_Bulk_Out_Week, row);
                        break;

                    //Bulk:曜日(IN)
                    case 32:
                        SetComboData(ref this.cmb_Bulk_In_DayOfWeek, row);
                        break;

                    //Bulk:曜日(OUT)
                    case 33:
                        SetComboData(ref this.cmb_Bulk_Out_DayOfWeek, row);
                        break;

                    //Bulk:時(IN)
                    case 34:
                        SetComboData(ref this.cmb_Bulk_In_Hour, row);
                        break;

                    //Bulk:時(OUT)
                    case 35:
                        SetComboData(ref this.cmb_Bulk_Out_Hour, row);
                        break;

                    //Bulk:分(IN)
                    case 36:
                        SetComboData(ref this.cmb_Bulk_In_Minute, row);
                        break;

                    //Bulk:分(OUT)
                    case 37:
                        SetComboData(ref this.cmb_Bulk_Out_Minute, row);
                        break;

                    //一括設定 説明文
                    case 38:
                        // Items 38 and 39 only supply the description text and the update button
                        // caption.
                        this.lbl_Description.Text = row.Title;
                        break;

                    //更新ボタン
                    case 39:
                        this.btn_Update.Text = row.Title;
                        break;
                }
            }
        }
        #endregion

        #region [public]GetPageDataメソッド

        /// <summary>
        /// ページの入力データを検証して取得する処理を行います。
        /// </summary>
        /// <param name="pageDataDS">取得したページデータ</param>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // ret stays true. Every failure returns false from inside the check loop, before any
            // row value is written and before pageDataDS is assigned, so the caller's reference
            // and the data rows stay unchanged.
            bool ret = true;
            List<int> listValue = null;

            //入力値のチェック
            ViewItemData vData;
            for (int i = 0; i < 10; i++)
            {
                // Each of the ten rows is checked on its own; the first failing row ends the whole
                // call and its field gets focus.
                vData = this.m_dicViewItem[i];

                //Viewの数値取得
                int inYear = vData.InYear.GetInternalVal();
                int inMonth = vData.InMonth.GetInternalVal();
                int inDay = vData.InDay.GetInternalVal();
                int inHour = vData.InHour.GetInternalVal();
                int inMinute = vData.InMinute.GetInternalVal();
                int outYear = vData.OutYear.GetInternalVal();
                int outMonth = vData.OutMonth.GetInternalVal();
                int outDay = vData.OutDay.GetInternalVal();
                int outHour = vData.OutHour.GetInternalVal();
                int outMinute = vData.OutMinute.GetInternalVal();

                //すべて空の場合はそのまま通す
                bool bChk = true;
                // bChk stays true only when all ten values are 99, and such a row is skipped. Year
                // 99 is also changed to -1 in the local copy, so when any other field is set but
                // the year is not, the DateTime constructor below throws and the row fails. The
                // stored lists still receive the raw 99. Other fields left at 99 also fail, since
                // 99 is outside every valid month, day, hour and minute range.
                if (inYear != 99) { bChk = false; } else { inYear = -1; }
                if (inMonth != 99) { bChk = false; }
                if (inDay != 99) { bChk = false; }
                if (inHour != 99) { bChk = false; }
                if (inMinute != 99) { bChk = false; }

                if (outYear != 99) { bChk = false; } else { outYear = -1; }
                if (outMonth != 99) { bChk = false; }
                if (outDay != 99) { bChk = false; }
                if (outHour != 99) { bChk = false; }
                if (outMinute != 99) { bChk = false; }

                // A row that is partly or fully set must form valid dates at both ends, and IN
                // must not be later than OUT. For example, IN 2024-03-31 02:00 with OUT 2024-10-27
                // 03:00 passes, while an IN day of February 30 throws and focus goes to the IN
                // year drop-down.
                if (!bChk)
                {
                    //IN側の日付を不正チェック
                    DateTime dtIn;
                    try
                    {
                        dtIn = new DateTime(inYear, inMonth, inDay, inHour, inMinute, 0);
                    }
                    catch (Exception)
                    {
                        // Focus moves to the IN year drop-down of the failing row, and
                        // ActiveControl is set as well so the page's own record of the focused
                        // control matches.
                        vData.InYear.Focus();
                        this.ActiveControl = vData.InYear;
                        return false;
                    }

                    //OUT側の日付を不正チェック
                    DateTime dtOut;
                    try
                    {
                        dtOut = new DateTime(outYear, outMonth, outDay, outHour, outMinute, 0);
                    }
                    catch (Exception)
                    {
                        vData.OutYear.Focus();
                        this.ActiveControl = vData.OutYear;
                        return false;
                    }

                    // An IN moment equal to the OUT moment passes; only IN strictly after OUT is
                    // rejected, and then the IN year drop-down receives focus.
                    if (dtIn > dtOut)
                    {
                        vData.InYear.Focus();
                        this.ActiveControl = vData.InYear;
                        return false;
                    }
                }
            }



            //入力データをローカルメモリに上げる
            foreach (PageDataDS.PageDataDTRow row in PageDataDS.PageDataDT.Rows)
            {
                // Only the summer-time selector and items 18 to 27 are written back; titles and
                // bulk drop-downs are not. Each list is rebuilt from the ten rows in key order,
                // matching how SetPageData read it, and an empty row stores 99 in every field.
                switch (row.ItemID)
                {
                    //サマータイム
                    case 9:
                        row.Value = this.cmb_SummerTime.GetInternalVal();
                        break;

                    //切替月(IN)
                    case 18:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].InMonth.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                    //切替月(OUT)
                    case 19:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].OutMonth.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                    //切替日(IN)
                    case 20:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].InDay.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                    //切替日(OUT)
                    case 21:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].OutDay.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                    //切替年(IN)
                    case 22:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].InYear.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                    //切替年(OUT)
                    case 23:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].OutYear.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                    //切替時(IN)
                    case 24:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].InHour.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                    //切替時(OUT)
                    case 25:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].OutHour.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                    //切替分(IN)
                    case 26:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].InMinute.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                    //切替分(OUT)
                    case 27:
                        listValue = new List<int>();
                        for (int i = 0; i < 10; i++)
                        {
                            listValue.Add(this.m_dicViewItem[i].OutMinute.GetInternalVal());
                        }
                        row.Value = listValue;
                        break;

                }
            }

            // The caller receives this page's own data set, whose rows were updated in place
            // above.
            pageDataDS = this.PageDataDS;
            return ret;
        }
        #endregion

        #region Viewイベント
        /// <summary>
        /// Runs on every change to any bulk drop-down and enables the update button only when
        /// GetBulkSetting finds both sides fully selected; clearing any one of the ten disables it
        /// again.
        /// </summary>
        private void BulkSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btn_Update.Enabled = GetBulkSetting();
        }
        /// <summary>
        /// Fills all ten rows from the bulk settings, one year per row, starting from the current
        /// year. It first computes both switch dates for this year only to decide the year offset,
        /// then computes each row's dates again. It uses _inBulkSetting and _outBulkSetting as last
        /// read, which the button's enabled state ensures are complete.
        /// </summary>
        private void btn_Update_Click(object sender, EventArgs e)
        {
            // 現在日の取得
            DateTime now = DateTime.Now;

            // 年跨ぎチェック
            int addYear = 0;

            // 切替日時(IN)の取得
            DateTime inTimeBase = new DateTime(now.Year + addYear, _inBulkSetting.Month, 1);
            // addYear is still 0 here, so this trial computation uses the current year for both
            // sides.
            DateTime inTimeTarget = this.GetTargetDateTime(inTimeBase, ConvertDayOfWeek_SystemToRecProp(_inBulkSetting.DayOfWeek)
                , _inBulkSetting.Week);

            // 切替日時(OUT)の取得
            DateTime outTimeBase = new DateTime(now.Year, _outBulkSetting.Month, 1);
            DateTime outTimeTarget= this.GetTargetDateTime(outTimeBase, ConvertDayOfWeek_SystemToRecProp(_outBulkSetting.DayOfWeek)
                , _outBulkSetting.Week);

            // IN側がOUT側より未来の場合は年跨ぎとする
            if (inTimeTarget > outTimeTarget)
            {
                // When the IN date falls after the OUT date in the same year, every IN date is
                // placed one year earlier so that each row's IN comes before its OUT. With the
                // current year 2025, IN in October and OUT in March, row 0 gets IN October 2024
                // and OUT March 2025, and row 9 gets IN October 2033 and OUT March 2034.
                addYear = -1;
            }

            // Rows are filled in key order: row i uses year now.Year + i for OUT and now.Year + i
            // + addYear for IN.
            for (int i = 0; i < 10; i++)
            {
                // 切替日時(IN)の再取得
                inTimeBase = new DateTime(now.Year + i + addYear, _inBulkSetting.Month, 1);
                // The date part comes from the computed weekday date, while the hour and minute
                // are copied straight from the bulk selection.
                inTimeTarget = this.GetTargetDateTime(inTimeBase, ConvertDayOfWeek_SystemToRecProp(_inBulkSetting.DayOfWeek)
                    , _inBulkSetting.Week);

                // 切替日時(IN)をViewに設定
                this.m_dicViewItem[i].InYear.SetInternalVal(inTimeTarget.Year);
                this.m_dicViewItem[i].InMonth.SetInternalVal(inTimeTarget.Month);
                this.m_dicViewItem[i].InDay.SetInternalVal(inTimeTarget.Day);
                this.m_dicViewItem[i].InHour.SetInternalVal(_inBulkSetting.Hour);
                this.m_dicViewItem[i].InMinute.SetInternalVal(_inBulkSetting.Minute);

                // 切替日時(OUT)の再取得
                outTimeBase = new DateTime(now.Year + i, _outBulkSetting.Month, 1);
                outTimeTarget = this.GetTargetDateTime(outTimeBase, ConvertDayOfWeek_SystemToRecProp(_outBulkSetting.DayOfWeek)
                    , _outBulkSetting.Week);

                // 切替日時(OUT)をViewに設定
                this.m_dicViewItem[i].OutYear.SetInternalVal(outTimeTarget.Year);
                this.m_dicViewItem[i].OutMonth.SetInternalVal(outTimeTarget.Month);
                this.m_dicViewItem[i].OutDay.SetInternalVal(outTimeTarget.Day);
                this.m_dicViewItem[i].OutHour.SetInternalVal(_outBulkSetting.Hour);
                this.m_dicViewItem[i].OutMinute.SetInternalVal(_outBulkSetting.Minute);
            }
        }
        #endregion

        #region privateメソッド
        /// <summary>
        /// 一括設定値の取得と入力バリデート
        /// </summary>
        /// <returns>取得結果（true-正常 false-異常）</returns>
        private bool GetBulkSetting()
        {
            // Reads all five IN drop-downs and all five OUT drop-downs into the shared bulk state
            // and validates each side. Both sides are read even when the IN side already fails, so
            // the stored state matches the current selections. The result is true only when
            // neither side holds a 99.
            bool ret = true;

            this._inBulkSetting.Month = this.cmb_Bulk_In_Month.GetInternalVal();
            this._inBulkSetting.Week = this.cmb_Bulk_In_Week.GetInternalVal();
            this._inBulkSetting.DayOfWeek = this.cmb_Bulk_In_DayOfWeek.GetInternalVal();
            this._inBulkSetting.Hour = this.cmb_Bulk_In_Hour.GetInternalVal();
            this._inBulkSetting.Minute = this.cmb_Bulk_In_Minute.GetInternalVal();
            if (!this._inBulkSetting.Validate()) { ret = false; }

            this._outBulkSetting.Month = this.cmb_Bulk_Out_Month.GetInternalVal();
            this._outBulkSetting.Week = this.cmb_Bulk_Out_Week.GetInternalVal();
            this._outBulkSetting.DayOfWeek = this.cmb_Bulk_Out_DayOfWeek.GetInternalVal();
            this._outBulkSetting.Hour = this.cmb_Bulk_Out_Hour.GetInternalVal();
            this._outBulkSetting.Minute = this.cmb_Bulk_Out_Minute.GetInternalVal();
            if (!this._outBulkSetting.Validate()) { ret = false; }

            return ret;
        }
        /// <summary>
        ///     対象月の第◯週◯曜日の日付を取得する
        /// </summary>
        /// <param name="baseDay">対象月の日付</param>
        /// <param name="targetDayOfWeek">曜日</param>
        /// <param name="targetWeek">第〇週</param>
        /// <returns>対象年月</returns>
        public DateTime GetTargetDateTime(DateTime baseDay, DayOfWeek targetDayOfWeek, int targetWeek)
        {
            // Returns the targetWeek-th targetDayOfWeek in baseDay's month, and week 5 means the
            // last such weekday. Weeks 1 to 4 count from baseDay itself, so baseDay must be the
            // 1st for the result to be the nth weekday of the month, as btn_Update_Click ensures.
            // Any other week value gives the first occurrence, because addDay stays 0.
            DateTime retDate = new DateTime();
            if (targetWeek == 5)
            {
                // 対象月の月末の取得
                DateTime endDay = MakeEndOfMonth(baseDay.Year, baseDay.Month);

                // 対象月の月末に対象の曜日と同じ場合はそのまま設定
                if (targetDayOfWeek == endDay.DayOfWeek)
                {
                    retDate = endDay;
                }
                // 対象月の月末に対象の曜日がない場合は対象曜日の直近日の取得
                else
                {
                    // Steps back from the month end to the nearest earlier target weekday. For a
                    // month end on Wednesday (3) and a target of Friday (5): (6 - 5 + 3) % 7 + 1 =
                    // 5, so the result is five days earlier, the previous Friday. The equal case
                    // is handled above because the formula would give 7 and skip a whole week.
                    retDate = endDay.AddDays(-((6 - (int)targetDayOfWeek + (int)endDay.DayOfWeek) % 7 + 1));
                }
            }
            else
            {
                // 対象月の初日に設定した曜日と同じ場合はそのまま設定
                DateTime firstOfMonth;
                if (targetDayOfWeek == baseDay.DayOfWeek)
                {
                    firstOfMonth = baseDay;
                }
                // 対象月の初日に対象の曜日がない場合は対象曜日の直近日の取得
                else
                {
                    // Moves forward from the 1st to the first target weekday. For a 1st on
                    // Wednesday (3) and a target of Sunday (0): (6 - 3 + 0) % 7 + 1 = 4, which
                    // lands on the 5th, a Sunday. As in the week-5 branch, the equal case is
                    // separate because the formula would return 7.
                    firstOfMonth = baseDay.AddDays((6 - (int)baseDay.DayOfWeek + (int)targetDayOfWeek) % 7 + 1);
                }
                // 第〇週の日数の加算
                int addDay = 0;
                // Week n adds 7 × (n - 1) days to the first occurrence, so with the first Sunday
                // on the 5th, week 3 lands on the 19th. The first occurrence is at most the 7th,
                // so week 4 is at most the 28th and stays inside every month.
                switch (targetWeek)
                {
                    case 1:
                        addDay = 0;
                        break;
                    case 2:
                        addDay = 7 * 1;
                        break;
                    case 3:
                        addDay = 7 * 2;
                        break;
                    case 4:
                        addDay = 7 * 3;
                        break;
                }
                retDate = firstOfMonth.AddDays(addDay);
            }
            return retDate;
        }
        /// <summary>
        /// DayOfWeek変換処理(日付タイプ⇒System日付)
        /// </summary>
        /// <param name="recDayOfWeek">日付タイプ</param>
        /// <returns>System日付</returns>
        private DayOfWeek ConvertDayOfWeek_SystemToRecProp(int recDayOfWeek)
        {
            // Maps the stored weekday code 1 to 7 to Monday through Sunday of System.DayOfWeek.
            // Any other code, 0 and 99 included, leaves the enum's default value, which is Sunday.
            DayOfWeek dtDayOfWeek = new DayOfWeek();
            switch (recDayOfWeek)
            {
                case 1:
                    dtDayOfWeek = DayOfWeek.Monday;
                    break;
                case 2:
                    dtDayOfWeek = DayOfWeek.Tuesday;
                    break;
                case 3:
                    dtDayOfWeek = DayOfWeek.Wednesday;
                    break;
                case 4:
                    dtDayOfWeek = DayOfWeek.Thursday;
                    break;
                case 5:
                    dtDayOfWeek = DayOfWeek.Friday;
                    break;
                case 6:
                    dtDayOfWeek = DayOfWeek.Saturday;
                    break;
                case 7:
                    dtDayOfWeek = DayOfWeek.Sunday;
                    break;
            }

            return dtDayOfWeek;
        }
        /// <summary>
        /// 年月から対象月の終端日付を作成
        /// </summary>
        /// <param name="year">対象年</param>
        /// <param name="month">対象月</param>
        /// <returns>対象月の末日</returns>
        private DateTime MakeEndOfMonth(int year, int month)
        {
            // Goes to the 1st of the next month and steps back one day, so month length and leap
            // years come from DateTime itself. Year 2024, month 2 gives 2024-03-01 minus one day,
            // which is 2024-02-29; December rolls into January of the next year and steps back to
            // the 31st.
            DateTime firstDay = new DateTime(year, month, 1);
            DateTime nextMonth = firstDay.AddMonths(1);
            DateTime lastDay = nextMonth.AddDays(-1);
            return lastDay;
        }

        /// <summary>
        /// 表示フォーマットによるカラム配置の調整
        /// </summary>
        /// <param name="format">表示フォーマット</param>
        private void AlignmentColumn(int format)
        {
            //フォーマットにより並び順を調整する
            int column1 = 0;
            int column2 = 0;
            int column3 = 0;

            // The X positions 110, 211 and 312 are the designer's month, day and year columns,
            // each 100 wide with a one-pixel gap. column1, column2 and column3 then receive the X
            // for year, month and day.
            int C1X1 = 110;
            int C1X2 = C1X1 + 101;
            int C1X3 = C1X2 + 101;

            // Format 0 orders year, month, day from the left. Formats 1 and 3 both give month,
            // day, year, and formats 2 and 4 both give day, month, year. Any other format leaves
            // all three columns at 0.
            switch (format)
            {
                case 0:
                    column1 = C1X1;
                    column2 = C1X2;
                    column3 = C1X3;
                    break;
                case 1:
                    column1 = C1X3;
                    column2 = C1X1;
                    column3 = C1X2;
                    break;
                case 2:
                    column1 = C1X3;
                    column2 = C1X2;
                    column3 = C1X1;
                    break;
                case 3:
                    column1 = C1X3;
                    column2 = C1X1;
                    column3 = C1X2;
                    break;
                case 4:
                    column1 = C1X3;
                    column2 = C1X2;
                    column3 = C1X1;
                    break;
            }

            //Labelの表示位置変更
            this.lbl_Year.Location = new Point(column1, this.lbl_Year.Location.Y);
            this.lbl_Month.Location = new Point(column2, this.lbl_Month.Location.Y);
            this.lbl_Day.Location = new Point(column3, this.lbl_Day.Location.Y);

            //Viewの表示位置変更
            for (int i = 0; i < 10; i++)
            {
                // Only X changes: each row keeps the Y it was given when it was built, and the
                // hour and minute panels stay at 413 and 514 under every format.
                this.m_dicViewItem[i].pnlInMonth.Location = new Point(column2, this.m_dicViewItem[i].pnlInMonth.Location.Y);
                this.m_dicViewItem[i].pnlOutMonth.Location = new Point(column2, this.m_dicViewItem[i].pnlOutMonth.Location.Y);

                this.m_dicViewItem[i].pnlInDay.Location = new Point(column3, this.m_dicViewItem[i].pnlInDay.Location.Y);
                this.m_dicViewItem[i].pnlOutDay.Location = new Point(column3, this.m_dicViewItem[i].pnlOutDay.Location.Y);

                this.m_dicViewItem[i].pnlInYear.Location = new Point(column1, this.m_dicViewItem[i].pnlInYear.Location.Y);
                this.m_dicViewItem[i].pnlOutYear.Location = new Point(column1, this.m_dicViewItem[i].pnlOutYear.Location.Y);
            }

            //年月日の並び順を変え、TABも調整しなおす
            int xullTabindex = 0;

            //サマータイムメニュー
            this.cmb_SummerTime.TabIndex = xullTabindex++;

            // Tab indexes come from a running counter. The summer-time selector gets 0. Then, for
            // each row, every panel and its drop-down get consecutive numbers in the chosen
            // format's column order, IN side before OUT, with hour and minute last. Under format
            // 0, row 0 uses 1 to 20 and row 1 starts at 21. An unknown format gives no row an
            // index and does not advance the counter.
            for (int i = 0; i < 10; i++)
            {
                switch (format)
                {
                    case 0:
                        this.m_dicViewItem[i].pnlInYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInMinute.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InMinute.TabIndex = xullTabindex++;

                        this.m_dicViewItem[i].pnlOutYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutMinute.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutMinute.TabIndex = xullTabindex++;
                        break;
                    case 1:
                    case 3:
                        this.m_dicViewItem[i].pnlInMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInMinute.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InMinute.TabIndex = xullTabindex++;

                        this.m_dicViewItem[i].pnlOutMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutMinute.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutMinute.TabIndex = xullTabindex++;
                        break;
                    case 2:
                    case 4:
                        this.m_dicViewItem[i].pnlInDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlInMinute.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].InMinute.TabIndex = xullTabindex++;

                        this.m_dicViewItem[i].pnlOutDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutDay.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutMonth.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutYear.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutHour.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].pnlOutMinute.TabIndex = xullTabindex++;
                        this.m_dicViewItem[i].OutMinute.TabIndex = xullTabindex++;
                        break;
                    default:
                        break;
                }
            }

            //一括設定項目
            this.pnl_BulkSetting.TabIndex = xullTabindex++;
            // After the rows come the bulk panel and then its ten drop-downs, IN before OUT, in
            // the order month, week, weekday, hour, minute. The update button gets the last
            // number.
            this.cmb_Bulk_In_Month.TabIndex = xullTabindex++;
            this.cmb_Bulk_In_Week.TabIndex = xullTabindex++;
            this.cmb_Bulk_In_DayOfWeek.TabIndex = xullTabindex++;
            this.cmb_Bulk_In_Hour.TabIndex = xullTabindex++;
            this.cmb_Bulk_In_Minute.TabIndex = xullTabindex++;
            this.cmb_Bulk_Out_Month.TabIndex = xullTabindex++;
            this.cmb_Bulk_Out_Week.TabIndex = xullTabindex++;
            this.cmb_Bulk_Out_DayOfWeek.TabIndex = xullTabindex++;
            this.cmb_Bulk_Out_Hour.TabIndex = xullTabindex++;
            this.cmb_Bulk_Out_Minute.TabIndex = xullTabindex++;

            this.btn_Update.TabIndex = xullTabindex++;

            // Initial focus goes to the summer-time selector, the first stop in the new tab order.
            this.ActiveControl = this.cmb_SummerTime;
        }
        #endregion
    }
}
