using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SearchParts;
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

        /// <summary>サムネイル検索の検索条件（最後に保持したもの）</summary>
        public SearchCommonControl.ResearchInfomation ThumbnailResearchInfo { get; private set; }

        /// <summary>
        /// 検索タブのサムネイル検索の検索条件を保持する（サムネイル検索の実行時に呼ばれる）
        /// </summary>
        public void SaveResearchInfoForThumbnail()
        {
            if (this.SearchTabItem != null)
            {
                this.ThumbnailResearchInfo = this.SearchTabItem.SearchContent.ThumbnailSearch.thumbnailSearchControl.SearchInfo;
            }
        }
    }
}
