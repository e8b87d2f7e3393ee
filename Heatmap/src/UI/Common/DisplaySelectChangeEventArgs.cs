/*
 * Carries a display selection change to event handlers: the change kind, a time interval with a
 * numeric value, and two timestamps, all reset to defaults by Clear, which the constructor calls.
 */
using static Heatmap.Common.SystemEnum;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Heatmap.UI.Common
{
    public class DisplaySelectChangeEventArgs : EventArgs
    {
        public DisplaySelectChange DisplaySelectChange { get; set; }

        public TimeIntervalType SelectPeriod { get; set; }
        public double PeriodValue { get; set; }

        public DateTime SelectDateTime { get; set; }
        public DateTime ChangeDateTime { get; set; }

        public DisplaySelectChangeEventArgs()
        {
            Clear();
        }

        public void Clear()
        {
            this.DisplaySelectChange = DisplaySelectChange.None;
            this.SelectPeriod = TimeIntervalType.hour_1;
            this.PeriodValue = 0;
            // Each timestamp reads DateTime.Now separately, so the two values may differ by a few
            // ticks.
            this.SelectDateTime = DateTime.Now;
            this.ChangeDateTime = DateTime.Now;
        }
    }
}
