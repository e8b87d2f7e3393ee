/*
 * Builds the version-specific left menu as an ordered list of categories, each with a word ID for
 * its label and the tab pages it holds, and drives the base controller from that list. Initialize
 * registers every page of every category up front. GetDispMenuWord turns the category word IDs
 * into menu labels, and MakeOneMenuPage rebuilds the tab strip for one category. The menu label at
 * index i and the pages rebuilt for pageIndex i come from the same entry, so the list order is
 * what links a menu click to its tabs.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 1.2.0 より前の版のコントローラ：左メニューの分類と、分類ごとのタブ。
    /// スケジュールはファイルの 2 つ（スケジュール 1・2）。
    /// </summary>
    public class PropEditorNVMainControllerV10x : PropEditorNVMainController
    {
        /// <summary>分類メニュー（文言ID）と、その分類のタブ（TabPageID）</summary>
        protected List<KeyValuePair<WordIds, TabPageID[]>> _menuPages;

        public PropEditorNVMainControllerV10x(Define.NvRecType recType, Define.NvRecVersion recVersion, Define.ActionMode actionMode)
            : base(recType, recVersion, actionMode)
        {
            // MakeMenuPages reads _recType, so it is called only after the base constructor has
            // run.
            _menuPages = MakeMenuPages(new[] { TabPageID.PageScheSchedule1View, TabPageID.PageScheSchedule2View });
        }

        /// <summary>
        /// 分類：時間、カメラ接続、録画、イベント、ネットワーク、ユーザー管理、システムメンテナンス。
        /// 顔照合アラームは NV300 が 2 台分のページ、NV250 が 1 台分のページ。
        /// </summary>
        protected List<KeyValuePair<WordIds, TabPageID[]>> MakeMenuPages(TabPageID[] schedulePages)
        {
            List<TabPageID> recordPages = new List<TabPageID>(schedulePages);
            // Schedule tabs come first and the recording setting tab last. With two schedules, the
            // record category holds three tabs.
            recordPages.Add(TabPageID.PageScheRecordingSettingView);
            // Any recorder type other than NV300 gets the second face alarm page.
            TabPageID facePage = (_recType == Define.NvRecType.NV300) ? TabPageID.PageEventFaceAlmView : TabPageID.PageEventFaceAlmNv2View;

            List<KeyValuePair<WordIds, TabPageID[]>> menu = new List<KeyValuePair<WordIds, TabPageID[]>>();
            menu.Add(new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Time,
                new[] { TabPageID.PageTimeDispView, TabPageID.PageTimeSummerView, TabPageID.PageLanguageView }));
            menu.Add(new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Camera,
                new[] { TabPageID.PageCamEntryView }));
            menu.Add(new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Record, recordPages.ToArray()));
            menu.Add(new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Event,
                new[] { TabPageID.PageEventSetupView, TabPageID.PageEventTrmAlmView, TabPageID.PageEventSiteAlmView,
                        TabPageID.PageEventCmdAlmView, facePage, TabPageID.PageEventAdvancedView }));
            menu.Add(new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Network,
                new[] { TabPageID.PageNetworkBaseView, TabPageID.PageNetworkDDNSView, TabPageID.PageNetworkMailView,
                        TabPageID.PageNetworkAlmView, TabPageID.PageNetworkNTPView }));
            menu.Add(new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Usermng,
                new[] { TabPageID.PageUserBaseView, TabPageID.PageUserEntryView, TabPageID.PageUserAdminSetupView }));
            menu.Add(new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Maintenance,
                new[] { TabPageID.PageSystemManageView }));
            return menu;
        }

        /// <summary>初期化：すべての分類のタブを登録する</summary>
        public override void Initialize()
        {
            base.Initialize();
            // IDs are added in menu order; with two schedules that is 22 pages.
            List<int> pages = new List<int>();
            foreach (KeyValuePair<WordIds, TabPageID[]> menu in _menuPages)
            {
                foreach (TabPageID page in menu.Value)
                {
                    pages.Add((int)page);
                }
            }
            CreateTabPage(pages);
        }

        protected override List<string> GetDispMenuWord()
        {
            List<string> words = new List<string>();
            foreach (KeyValuePair<WordIds, TabPageID[]> menu in _menuPages)
            {
                // One label per category in list order, so index i matches the pageIndex later
                // passed to MakeOneMenuPage.
                words.Add(_recorderSetMainModel.GetWord((int)menu.Key));
            }
            return words;
        }

        /// <summary>分類のタブを作り直す</summary>
        protected override void MakeOneMenuPage(int pageIndex)
        {
            // Old tabs are removed first, so only the chosen category's pages remain.
            _setupMainView.ClearSettingTab();
            foreach (TabPageID page in _menuPages[pageIndex].Value)
            {
                MakeTabPage((int)page);
            }
        }
    }
}
