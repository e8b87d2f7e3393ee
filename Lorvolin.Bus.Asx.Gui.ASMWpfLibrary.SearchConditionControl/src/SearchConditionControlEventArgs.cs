/*
 * Carries the target name for which a list-type row asks its display-time handler to build the
 * selectable values. The control passes a null RoutedEvent, so only MainItem carries data.
 */
namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl
{
    #region using

    using System.Windows;

    #endregion

    /// <summary>
    /// 検索条件コントロールイベントcs
    /// </summary>
    public class SearchConditionControlEventArgs : RoutedEventArgs
    {
        private string _mainItem;
        public string MainItem
        {
            get { return this._mainItem; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="e"></param>
        /// <param name="mainItem"></param>
        public SearchConditionControlEventArgs(RoutedEvent e, string mainItem)
             : base(e)
        {
            this._mainItem = mainItem;
        }
    }
}
