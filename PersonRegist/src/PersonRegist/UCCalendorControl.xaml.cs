/*
 * Combines two hosted pickers, one for the date and one for the time, into a single control that
 * uses the formats of ucDateTimeContain. SetDayFormat pushes those formats into the pickers,
 * SetDateTime writes one value into both, and GetDateTime rebuilds a value from both. Changes are
 * forwarded through ChangeDateTimeEvent.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace PersonRegist
{
    public partial class UCCalendorControl : ucDateTimeContain, System.Windows.Markup.IComponentConnector
    {
        public UCCalendorControl()
        {
            InitializeComponent();
        }
        public event ChangeDateTime ChangeDateTimeEvent;

        private void DateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (ChangeDateTimeEvent != null)
                {
                    ChangeDateTimeEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Subscriber exceptions go to ExceptionAfterProc.AfterProc and are not rethrown,
                // so they never leave the picker's event.
                PersonRegist.ExceptionAfterProc.AfterProc(ex);
                return;
            }

        }

        /// <summary>
        /// 日付を設定する
        /// </summary>
        /// <param name="dt"></param>
        public void SetDateTime(DateTime dt)
        {
            System.Windows.Forms.DateTimePicker dateDateTimePicker = this.SrhDate.Child as System.Windows.Forms.DateTimePicker;
            if (dateDateTimePicker != null)
            {
                dateDateTimePicker.Value = dt;
            }
            System.Windows.Forms.DateTimePicker timeDateTimePicker = this.SrhTime.Child as System.Windows.Forms.DateTimePicker;
            if (timeDateTimePicker != null)
            {
                timeDateTimePicker.Value = dt;
            }
        }

        /// <summary>
        /// 日付時刻を取得
        /// </summary>
        /// <returns>日時</returns>
        public DateTime GetDateTime()
        {
            DateTime retDt = DateTime.MinValue;
            System.Windows.Forms.DateTimePicker dateDateTimePicker = this.SrhDate.Child as System.Windows.Forms.DateTimePicker;
            if (dateDateTimePicker != null)
            {
                // Year, month and day come from SrhDate; the time parts come from retDt, which is
                // still DateTime.MinValue here, so they are zero.
                retDt = new DateTime(dateDateTimePicker.Value.Year, dateDateTimePicker.Value.Month, dateDateTimePicker.Value.Day, retDt.Hour, retDt.Minute, retDt.Second);
            }
            System.Windows.Forms.DateTimePicker timeDateTimePicker = this.SrhTime.Child as System.Windows.Forms.DateTimePicker;
            if (timeDateTimePicker != null)
            {
                // The time of day comes from SrhTime; without a picker in SrhDate the date stays
                // that of DateTime.MinValue.
                retDt = new DateTime(retDt.Year, retDt.Month, retDt.Day, timeDateTimePicker.Value.Hour, timeDateTimePicker.Value.Minute, timeDateTimePicker.Value.Second);
            }
            return retDt;
        }

        /// <summary>
        /// Declared new, so it hides the virtual base method: a call through a ucDateTimeContain
        /// reference runs only the base version and leaves the pickers unchanged.
        /// </summary>
        public new void SetDayFormat(int dayType, int timeType)
        {
            base.SetDayFormat(dayType, timeType);
            System.Windows.Forms.DateTimePicker dateDateTimePicker = this.SrhDate.Child as System.Windows.Forms.DateTimePicker;
            if (dateDateTimePicker != null)
            {
                string dateFormat = this.GetDateFormat();
                // An empty date format (day type outside 0–5) leaves the picker's current format
                // as it was.
                if (!String.IsNullOrEmpty(dateFormat))
                {
                    dateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                    dateDateTimePicker.CustomFormat = dateFormat;
                }
            }
            System.Windows.Forms.DateTimePicker timeDateTimePicker = this.SrhTime.Child as System.Windows.Forms.DateTimePicker;
            if (timeDateTimePicker != null)
            {
                string timeFormat = this.GetTimeFormat();
                if (!String.IsNullOrEmpty(timeFormat))
                {
                    // Drops the seconds from the display: HH:mm:ss becomes HH:mm and hh:mm:ss tt
                    // becomes hh:mm tt.
                    timeFormat = timeFormat.Replace(":ss", "");
                    timeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                    timeDateTimePicker.CustomFormat = timeFormat;
                }
                else
                {
                    // An unknown time type gives an empty format, so the picker falls back to its
                    // built-in Time format.
                    timeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                }
            }
        }
    }
}
