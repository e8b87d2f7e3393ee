/*
 * Holds one device's search progress: its processing status, the match count the device reported,
 * and how many results have been fetched. A new instance starts Ready with no reported count and
 * nothing fetched.
 */
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 機器ごとの検索結果状態（SearchManager.GetSearchStatus）
    /// </summary>
    public class SearchResultStatus
    {
        /// <summary>検索処理状態（始まる前は Ready）</summary>
        public SearchProcessStatus Status { get; set; }

        /// <summary>機器が通知した該当件数（通知が無いときは -1）</summary>
        public int SearchMatchCount { get; set; }

        /// <summary>取得した検索結果の件数</summary>
        public int SearchResultGetCount { get; set; }

        public SearchResultStatus()
        {
            Status = SearchProcessStatus.Ready;
            SearchMatchCount = -1;
        }
    }
}
