using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>The main window's search tab (event, motion and thumbnail search).</summary>
    public partial class MasterWindow
    {
        /// <summary>検索タブ (null until opened)</summary>
        public SearchTabItem SearchTabItem { get; private set; }

        partial void OpenSearchTab()
        {
            this.SearchTabItem = this.OpenTab(() => new SearchTabItem());
        }
    }
}
