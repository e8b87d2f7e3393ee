/*
 * Carries the data for the callback that SearchConditionControl calls for each condition row. It
 * holds the full list of selectable target names, the target that row currently has, and the
 * targets the other rows use; the handler returns the list that row may choose from. The
 * properties return the same list instances passed in.
 */
namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl
{
    #region using

    using System.Collections.Generic;
    using System.Windows;

    #endregion

    /// <summary>
    /// 検索条件リスト生成イベントargs
    /// </summary>
    public class AjustSearchConditionListEventArgs : RoutedEventArgs
    {
        private readonly List<string> _list;
        public List<string> SearchConditionList
        {
            get { return this._list; }
        }

        private readonly string _target;
        public string Target
        {
            get { return this._target; }
        }

        /// <summary>
        /// Holds each other row's target that differs from Target, so a target used by several
        /// other rows appears once per such row.
        /// </summary>
        private readonly List<string> _otherUsageList;
        public List<string> OtherUsageList
        {
            get { return this._otherUsageList; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="e">event</param>
        /// <param name="list">検索条件リスト</param>
        /// <param name="target">参照元の検索対象</param>
        /// <param name="otherUsageList">他のコントロールで使用されている検索対象リスト</param>
        public AjustSearchConditionListEventArgs(RoutedEvent e, List<string> list, string target, List<string> otherUsageList)
             : base(e)
        {
            this._list = list;
            this._target = target;
            this._otherUsageList = otherUsageList;
        }
    }
}
