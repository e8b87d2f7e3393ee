/*
 * Shows and edits a weekly recording schedule as nine rows of up to six coloured period bars:
 * seven weekdays, a daily row and an external row. The constructor gathers the designer controls
 * into arrays, tagging each with its index, so that one click handler serves all rows and one
 * serves all program links. On load, the table sizes are read from MainApp.PropRec and every row
 * is drawn. A row button opens a dialog, and changed fields are written straight back into PropRec
 * before that row is redrawn. Bar positions and colours are always derived from PropRec, never
 * kept in this page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public partial class PageRecSchTimeTbl : CommonPageSetup
    {
        /// <summary>
        /// Word ids used to fetch localized captions for the nine row buttons through
        /// MainApp.WordCtrl.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,

            Mon = 2241001,
            Tue = 2241002,
            Wed = 2241003,
            Thu = 2241004,
            Fri = 2241005,
            Sat = 2241006,
            Sun = 2241007,
            Daily = 2241008,
            Ext = 2241009,
        }

        /// <summary>
        /// Property ids passed to MainApp.PropRec; other ids in this page come from PropRecNDData.
        /// </summary>
        private const int TIM_TBL_DAY_ID = 126;
        private const int TIM_TBL_START_HOUR_ID = 109;
        private const int TIM_TBL_PG_ID = 116;
        private const int PG_LIST_ID = 147;

        /// <summary>
        /// Each array index is a row or program number, and the same number is stored in the
        /// control's Tag. The first index of m_panelDayTbl is the row, matching m_btnDays, and the
        /// second is the period within that row.
        /// </summary>
        private Button[] m_btnDays;
        private LinkLabel[] m_lnklblPgs;
        private Panel[,] m_panelDayTbl;

        /// <summary>
        /// Sizes read from PropRec on load; the loops in this page go up to these sizes.
        /// </summary>
        private int m_maxDayOfWeek;
        private int m_maxProgram;
        private int m_maxPeriod;

        public PageRecSchTimeTbl()
        {
            // Must run first, because the designer creates every control the later statements
            // touch.
            InitializeComponent();

            btnMon.Text = MainApp.WordCtrl.GetWord((int)WordIds.Mon);
            btnTue.Text = MainApp.WordCtrl.GetWord((int)WordIds.Tue);
            btnWed.Text = MainApp.WordCtrl.GetWord((int)WordIds.Wed);
            btnThu.Text = MainApp.WordCtrl.GetWord((int)WordIds.Thu);
            btnFri.Text = MainApp.WordCtrl.GetWord((int)WordIds.Fri);
            btnSat.Text = MainApp.WordCtrl.GetWord((int)WordIds.Sat);
            btnSun.Text = MainApp.WordCtrl.GetWord((int)WordIds.Sun);
            btnDaily.Text = MainApp.WordCtrl.GetWord((int)WordIds.Daily);
            btnExt.Text = MainApp.WordCtrl.GetWord((int)WordIds.Ext);

            // The order here sets the row index, so it must match the row order of m_panelDayTbl
            // and the day index PropRec uses.
            m_btnDays = new Button[]{
                 btnMon
                ,btnTue
                ,btnWed
                ,btnThu
                ,btnFri
                ,btnSat
                ,btnSun
                ,btnDaily
                ,btnExt
            };
            for (int i = 0; i < m_btnDays.Length; i++)
            {
                m_btnDays[i].Click += new System.EventHandler(btnDays_Click);
                // The Tag is read back as the day index in btnDays_Click.
                m_btnDays[i].Tag = i;
            }

            m_lnklblPgs = new LinkLabel[]{
                 linkLabelPg1
                ,linkLabelPg2
                ,linkLabelPg3
                ,linkLabelPg4
                ,linkLabelPg5
                ,linkLabelPg6
                ,linkLabelPg7
                ,linkLabelPg8
            };
            // The program names are looked up through the option list for TIM_TBL_PG_ID. That list
            // must hold at least eight entries, one for each link label, or the indexing below
            // fails.
            int[] names = null;
            MainApp.PropRec.GetOption(TIM_TBL_PG_ID, ref names);
            for (int i = 0; i < m_lnklblPgs.Length; i++)
            {
                m_lnklblPgs[i].Click += new System.EventHandler(lnklblPgs_Click);
                // The Tag becomes the ProgramId handed to the program list dialog.
                m_lnklblPgs[i].Tag = i;
                m_lnklblPgs[i].Text = MainApp.PropRec.GetString(TIM_TBL_PG_ID, names[i]);
            }

            // A 9 by 6 grid, so PropRec must report no more than nine rows and six periods, or
            // WriteTimTbl indexes past it.
            m_panelDayTbl = new Panel[,]
            {
                // MONDAY
                {
                    panelMonTbl1
                   ,panelMonTbl2
                   ,panelMonTbl3
                   ,panelMonTbl4
                   ,panelMonTbl5
                   ,panelMonTbl6
                }
                // TUESDAY
               ,{
                    panelTueTbl1
                   ,panelTueTbl2
                   ,panelTueTbl3
                   ,panelTueTbl4
                   ,panelTueTbl5
                   ,panelTueTbl6
                }
                // WEDNESDAY
               ,{
                    panelWedTbl1
                   ,panelWedTbl2
                   ,panelWedTbl3
                   ,panelWedTbl4
                   ,panelWedTbl5
                   ,panelWedTbl6
                }
                // THURSDAY
               ,{
                    panelThuTbl1
                   ,panelThuTbl2
                   ,panelThuTbl3
                   ,panelThuTbl4
                   ,panelThuTbl5
                   ,panelThuTbl6
                }
                // FRIDAY
               ,{
                    panelFriTbl1
                   ,panelFriTbl2
                   ,panelFriTbl3
                   ,panelFriTbl4
                   ,panelFriTbl5
                   ,panelFriTbl6
                }
                // SATURDAY
               ,{
                    panelSatTbl1
                   ,panelSatTbl2
                   ,panelSatTbl3
                   ,panelSatTbl4
                   ,panelSatTbl5
                   ,panelSatTbl6
                }
                // SUNDAY
               ,{
                    panelSunTbl1
                   ,panelSunTbl2
                   ,panelSunTbl3
                   ,panelSunTbl4
                   ,panelSunTbl5
                   ,panelSunTbl6
                }
                // DAILY
               ,{
                    panelDailyTbl1
                   ,panelDailyTbl2
                   ,panelDailyTbl3
                   ,panelDailyTbl4
                   ,panelDailyTbl5
                   ,panelDailyTbl6
                }
                // EXT
               ,{
                    panelExtTbl1
                   ,panelExtTbl2
                   ,panelExtTbl3
                   ,panelExtTbl4
                   ,panelExtTbl5
                   ,panelExtTbl6
                }
            };
        }

        #region common method override

        /// <summary>
        /// Applies the base styling first. For Thai or Vietnamese it then sets the daily button
        /// font one point below the standard size.
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            base.ApplyStandardFormProperty();

            if ((AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.THA)
            || (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.VNM))
            {
                btnDaily.Font = new System.Drawing.Font(AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1F);
            }
        }

        #endregion

        #region event process

        /// <summary>
        /// Each GetArrayLength call must return 0. Any other result throws PERR_ILLEGALSYSDATA, so
        /// a page with inconsistent system data never shows a half-drawn table.
        /// </summary>
        private void PageRecSchTimeTbl_Load(object sender, EventArgs e)
        {
            int result = 0;

            result = MainApp.PropRec.GetArrayLength(TIM_TBL_DAY_ID, ref m_maxDayOfWeek);
            if (result != 0)
            {
                throw new PropEditorException(ErrorTypeIds.PERR_ILLEGALSYSDATA);
            }
            result = MainApp.PropRec.GetArrayLength(PG_LIST_ID, ref m_maxProgram);
            if (result != 0)
            {
                throw new PropEditorException(ErrorTypeIds.PERR_ILLEGALSYSDATA);
            }
            result = MainApp.PropRec.GetArrayLength(PropRecNDData.TIM_TBL_PERIOD, ref m_maxPeriod);
            if (result != 0)
            {
                throw new PropEditorException(ErrorTypeIds.PERR_ILLEGALSYSDATA);
            }

            // m_maxPeriod must be read before this loop, because WriteTimTbl uses it to bound its
            // inner loop.
            for (int i = 0; i < m_maxDayOfWeek; i++)
            {
                WriteTimTbl(i);
            }
        }

        /// <summary>
        /// Opens the time table dialog for the clicked row. On OK, the dialog returns the values it
        /// started from (TimeTblBase) and the values the user set (TimeTblSetting).
        /// </summary>
        private void btnDays_Click(object sender, EventArgs e)
        {
            SchTimeTblForm dlg = new SchTimeTblForm();
            int dayIndex = (int)((Button)sender).Tag;

            dlg.ModeIndex = dayIndex;
            // Cancel leaves PropRec and the drawn row untouched.
            if (DialogResult.Cancel == dlg.ShowDialog())
            {
                dlg.Dispose();
                return;
            }

            // Both arrays are taken before Dispose. tblBase must be at least as long as settings,
            // since it is indexed by the same period index.
            TimeTableSetInfo[] tblBase = dlg.TimeTblBase;
            TimeTableSetInfo[] settings = dlg.TimeTblSetting;
            dlg.Dispose();

            // Only fields that differ from the base are written, and each write sets IsChanged. An
            // OK with no edits therefore leaves IsChanged as it was.
            for (int periodIndex = 0; periodIndex < settings.Length; periodIndex ++)
            {
                if (settings[periodIndex].StartHour
                 != tblBase[periodIndex].StartHour)
                {
                    MainApp.PropRec.SetValue(TIM_TBL_START_HOUR_ID,
                        dayIndex, periodIndex, settings[periodIndex].StartHour);
                    MainApp.PropRec.IsChanged = true;
                }
                if (settings[periodIndex].StartMinute
                 != tblBase[periodIndex].StartMinute)
                {
                    MainApp.PropRec.SetValue(PropRecNDData.TIM_TBL_START_MINUTE,
                        dayIndex, periodIndex, settings[periodIndex].StartMinute);
                    MainApp.PropRec.IsChanged = true;
                }
                if (settings[periodIndex].EndHour
                 != tblBase[periodIndex].EndHour)
                {
                    MainApp.PropRec.SetValue(PropRecNDData.TIM_TBL_END_HOUR,
                        dayIndex, periodIndex, settings[periodIndex].EndHour);
                    MainApp.PropRec.IsChanged = true;
                }
                if (settings[periodIndex].EndMinute
                 != tblBase[periodIndex].EndMinute)
                {
                    MainApp.PropRec.SetValue(PropRecNDData.TIM_TBL_END_MINUTE,
                        dayIndex, periodIndex, settings[periodIndex].EndMinute);
                    MainApp.PropRec.IsChanged = true;
                }
                if (settings[periodIndex].Program
                 != tblBase[periodIndex].Program)
                {
                    MainApp.PropRec.SetValue(TIM_TBL_PG_ID,
                        dayIndex, periodIndex, settings[periodIndex].Program);
                    MainApp.PropRec.IsChanged = true;
                }
                if (settings[periodIndex].Event
                 != tblBase[periodIndex].Event)
                {
                    MainApp.PropRec.SetValue(PropRecNDData.SCH_TBL_EVENT,
                        dayIndex, periodIndex, settings[periodIndex].Event);
                    MainApp.PropRec.IsChanged = true;
                }

                if (settings[periodIndex].FtpSend
                 != tblBase[periodIndex].FtpSend)
                {
                    MainApp.PropRec.SetValue(PropRecNDData.SCH_TBL_FTP_SEND,
                        dayIndex, periodIndex, settings[periodIndex].FtpSend);
                    MainApp.PropRec.IsChanged = true;
                }
                if (settings[periodIndex].FtpAlarm
                 != tblBase[periodIndex].FtpAlarm)
                {
                    MainApp.PropRec.SetValue(PropRecNDData.SCH_TBL_FTP_ALARM,
                        dayIndex, periodIndex, settings[periodIndex].FtpAlarm);
                    MainApp.PropRec.IsChanged = true;
                }
                if (settings[periodIndex].AlarmMsg
                 != tblBase[periodIndex].AlarmMsg)
                {
                    MainApp.PropRec.SetValue(PropRecNDData.SCH_TBL_ALARM_MSG,
                        dayIndex, periodIndex, settings[periodIndex].AlarmMsg);
                    MainApp.PropRec.IsChanged = true;
                }
                if (settings[periodIndex].PanaAlarm
                 != tblBase[periodIndex].PanaAlarm)
                {
                    MainApp.PropRec.SetValue(PropRecNDData.SCH_TBL_PANA_ALARM,
                        dayIndex, periodIndex, settings[periodIndex].PanaAlarm);
                    MainApp.PropRec.IsChanged = true;
                }
                if (settings[periodIndex].AlarmMail
                 != tblBase[periodIndex].AlarmMail)
                {
                    MainApp.PropRec.SetValue(PropRecNDData.SCH_TBL_ALARM_MAIL,
                        dayIndex, periodIndex, settings[periodIndex].AlarmMail);
                    MainApp.PropRec.IsChanged = true;
                }
            }

            // Called after all periods are stored, so that it works on the row's new values.
            MainApp.PropRec.AdjustSpDaySetting(dayIndex);

            // The row is redrawn last, so the bars show what was just stored.
            WriteTimTbl(dayIndex);
        }

        /// <summary>
        /// ProgramId is the link's index, 0 to 7. SaveRecordingRate runs after the dialog closes
        /// whatever its result was, and then the dialog is disposed.
        /// </summary>
        private void lnklblPgs_Click(object sender, EventArgs e)
        {
            SchProgramListForm dlg = new SchProgramListForm();

            dlg.ProgramId = (int)((LinkLabel)sender).Tag;
            dlg.ShowDialog();
            dlg.SaveRecordingRate();
            dlg.Dispose();
            return;
        }

        #endregion

        #region public function
        /// <summary>
        /// Returns true without writing anything, because the click handlers already store each
        /// edit in PropRec as it is made.
        /// </summary>
        public override bool  SaveProperties()
        {
            return (true);
        }
        #endregion

        #region private function

        /// <summary>
        /// Redraws one row. Each non-empty period becomes a bar placed by its start and end time,
        /// coloured by its program. Empty periods are hidden.
        /// </summary>
        protected void WriteTimTbl(int dayIndex)
        {
            // The legend swatches supply the bar colours, so a program id must lie between 0 and
            // 7.
            Color[] colors = new Color[]{
                    labelPg1.BackColor
                   ,labelPg2.BackColor
                   ,labelPg3.BackColor
                   ,labelPg4.BackColor
                   ,labelPg5.BackColor
                   ,labelPg6.BackColor
                   ,labelPg7.BackColor
                   ,labelPg8.BackColor
            };
            for (int periodIndex = 0; periodIndex < m_maxPeriod; periodIndex ++)
            {
                bool isEmpty = true;
                MainApp.PropRec.IsEmpty(PropRecNDData.TIM_TBL_PERIOD,
                    dayIndex, periodIndex, ref isEmpty);
                // A hidden panel keeps its old size and position; these are set again only when
                // the period is next non-empty.
                if (isEmpty)
                {
                    m_panelDayTbl[dayIndex, periodIndex].Visible = false;
                    continue;
                }

                int startHour = 0;
                MainApp.PropRec.GetValue(TIM_TBL_START_HOUR_ID,
                    dayIndex, periodIndex, ref startHour);
                int startMinute = 0;
                MainApp.PropRec.GetValue(PropRecNDData.TIM_TBL_START_MINUTE,
                    dayIndex, periodIndex, ref startMinute);
                int endHour = 0;
                MainApp.PropRec.GetValue(PropRecNDData.TIM_TBL_END_HOUR,
                    dayIndex, periodIndex, ref endHour);
                int endMinute = 0;
                MainApp.PropRec.GetValue(PropRecNDData.TIM_TBL_END_MINUTE,
                    dayIndex, periodIndex, ref endMinute);
                int programid = 0;
                MainApp.PropRec.GetValue(TIM_TBL_PG_ID,
                    dayIndex, periodIndex, ref programid);

                // Hours are turned into minutes, so each time below is in minutes from midnight (0
                // to 1440).
                startHour *= 60;
                endHour *= 60;
                // Pixels per minute. Every period row is 570 pixels wide in the designer, so
                // Monday's width serves all rows: 570 / 1440 ≈ 0.396.
                double rate = ((double)panelPeriodMon.Size.Width)/1440F;
                // Example: a start of 6:00 gives 360 minutes, and 0.396 × 360 = 142.5 is truncated
                // to 142.
                int startPoint = (int)(rate * (startHour + startMinute));
                // Example: an end of 12:30 gives 750 minutes, and 296.875 − 142 truncates to a
                // width of 154. An end of 24:00 reaches the full 570 pixels.
                int width = (int)(rate * (endHour + endMinute) - startPoint);
                m_panelDayTbl[dayIndex, periodIndex].Width = width;
                m_panelDayTbl[dayIndex, periodIndex].Left = startPoint;
                // The program id read for this period picks the legend colour.
                m_panelDayTbl[dayIndex, periodIndex].BackColor = colors[programid];
                m_panelDayTbl[dayIndex, periodIndex].Visible = true;
            }
        }

        #endregion
    }
}
