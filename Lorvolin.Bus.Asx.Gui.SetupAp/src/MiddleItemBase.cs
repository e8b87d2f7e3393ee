using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目（設定画面のタブページ）の基底クラスです。
    /// </summary>
    /// <remarks>
    /// SetupMainForm puts one instance per tab page (LargeItem creates them through the
    /// parameterless constructor); the tab caption is TabName, and UpdateInformation runs when
    /// the tab is selected.
    /// </remarks>
    public class MiddleItemBase : UserControl
    {
        private string _tabName = string.Empty;

        /// <summary>
        /// タブに表示する名称です。
        /// </summary>
        public string TabName
        {
            get { return _tabName; }
            set { _tabName = value ?? string.Empty; }
        }

        /// <summary>
        /// タブ選択時に表示内容を最新の情報に更新します。
        /// </summary>
        public virtual void UpdateInformation()
        {
        }
    }
}
