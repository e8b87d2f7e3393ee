using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SearchParts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>The main window's search tab (event, motion and thumbnail search).</summary>
    public partial class MasterWindow
    {
        /// <summary>検索タブ (null until opened)</summary>
        public SearchTabItem SearchTabItem { get; private set; }

        partial void OpenSearchTab()
        {
            this.SearchTabItem = this.OpenTab(() =>
            {
                SearchTabItem tab = new SearchTabItem();
                // A search hit is played on the operation tab (the parts call StartPlay unchecked).
                tab.SearchContent.RECEventSearch.StartPlay = this.Search_OneStrokePlayForSearchEvent;
                tab.SearchContent.VMDSearch.StartPlay = this.Search_OneStrokePlayForSearchEvent;
                tab.SearchContent.ThumbnailSearch.StartPlay = this.Search_OneStrokePlayForSearchEvent;
                // Before fetching recorded images they clear the operation monitor's image areas (unchecked).
                tab.SearchContent.VMDSearch.ClearOperationMonitorImageArea = () => this.OpeItem.OperationTabItemContent.displayControl.ClearImageArea();
                tab.SearchContent.ThumbnailSearch.ClearOperationMonitorImageArea = () => this.OpeItem.OperationTabItemContent.displayControl.ClearImageArea();
                return tab;
            });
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
    
        /// <summary>
        /// 検索結果の再生（Search_Play ⇒ OneStrokePlayForSearchEvent）：運用タブで指定の映像を指定日時から再生する
        /// </summary>
        /// <param name="imageInfo">映像情報</param>
        /// <param name="playTime">再生開始日時</param>
        /// <param name="sdSearchStatus">SD検索状態</param>
        /// <param name="writeLog">操作ログを書くか</param>
        public void Search_OneStrokePlayForSearchEvent(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, bool writeLog)
        {
            this.OpeItem.OperationTabItemContent.commonControl.OneStrokePlayForSearch(imageInfo, playTime, sdSearchStatus, writeLog);
        }
    }
}
