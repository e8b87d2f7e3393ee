using System;
using System.Windows;
using System.Windows.Controls;

using Heatmap.Common;
using Heatmap.Manager;
using Heatmap.Data;
using Heatmap.UI.Common;

namespace Heatmap.UI.Common
{
    /// <summary>
    /// ヒートマップ データ選択　Popup 用引数クラス
    /// </summary>
    public class DataSelectChangeEventArgs : EventArgs
    {
        /// <summary>
        /// ピーク期間開始日時プロパティ
        /// </summary>
        public DateTime SelectStartDatetime { get; set; }
        /// <summary>
        /// ピーク期間終了日時プロパティ
        /// </summary>
        public DateTime SelectEndDatetime { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataSelectChangeEventArgs()
        {
            // Both ends start at the same instant, so a fresh instance describes an empty span
            // until a caller sets them.
            this.Clear();
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // Two separate DateTime.Now reads can differ by a few ticks, so Start and End are not
            // guaranteed equal.
            this.SelectStartDatetime = DateTime.Now;
            this.SelectEndDatetime = DateTime.Now;
        }
    }
}
