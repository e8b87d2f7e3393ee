using System;
using System.Collections.Generic;
using EventListData = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl.EventListControl.EventListData;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl
{
    /// <summary>
    /// Routed event data for a column header click: the column index, the sort direction and the
    /// list of rows to be sorted.
    /// </summary>
    public class EventListControlHeaderEventArgs : System.Windows.RoutedEventArgs
    {
        /// <summary>
        /// 列のインデックス値
        /// </summary>
        private Int32 _column;

        /// <summary>
        /// 昇順の場合はtrue
        /// </summary>
        private Boolean _isAscending;

        /// <summary>
        /// 並べ替えの対象のイベントリストデータ
        /// </summary>
        private List<EventListData> _elData;

        /// <summary>
        /// 列のインデックス値を得る
        /// </summary>
        public Int32 Column => _column;

        /// <summary>
        /// 昇順かどうかを得る
        /// </summary>
        public Boolean IsAscending => _isAscending;

        /// <summary>
        /// 並べ替えの対象のリストを得る
        /// </summary>
        public List<EventListData> EventListData => _elData;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="e">RoutedEvent</param>
        /// <param name="column">列のインデックス値</param>
        /// <param name="isAscending">昇順の場合はtrue</param>
        /// <param name="elData">並べ替えの対象のリスト</param>
        public EventListControlHeaderEventArgs(System.Windows.RoutedEvent e, Int32 column, Boolean isAscending,
            List<EventListData> elData) : base(e)
        {
            _column = column;
            _isAscending = isAscending;
            // The list is stored by reference, not copied, so a handler that sorts it in place
            // reorders the caller's list.
            _elData = elData;
        }
    }
}
