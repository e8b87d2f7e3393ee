/*
 * Carries a progress percentage to event handlers; the constructor stores it unchecked, so keeping
 * it within 0 to 100 is up to the code that raises the event.
 */
using System;

namespace Heatmap.Manager
{
    /// <summary>
    /// 進捗率通知イベント引数
    /// </summary>
    public class SetProgressValueEventArgs : EventArgs
    {
        /// <summary>進捗率(0～100)</summary>
        public int percent;

        public SetProgressValueEventArgs(int percent)
        {
            this.percent = percent;
        }
    }
}
