/*
 * Provides a search screen that keeps a static flag saying whether an instance is open. The
 * constructor sets the flag, and ItemTabClosing clears it after saving the window state and
 * releasing the thumbnail search. A settings change reinitializes the three child searches.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class SearchContent : Border
    {
        /// <summary>
        /// Static, so one flag is shared by every instance; if two were open, closing either one
        /// would clear it.
        /// </summary>
        private static bool IS_SEARCH_SHOWN = false;

        public static bool IsSearchShown
        {
            get { return SearchContent.IS_SEARCH_SHOWN; }
        }

        public SearchContent()
        {
            InitializeComponent();


            SearchContent.IS_SEARCH_SHOWN = true;
        }

        #region IASMTabItem

        public void ItemTabDragStarted(bool isSelected) { }

        public void ItemTabDragCompleted(bool isSelected) { }

        public void ItemParentMoving() { }

        public void ItemParentSizing() { }

        public void ItemParentScaling(double scale) { }

        public void ItemParentClosing() { }

        public void ItemTabClosing()
        {
            //ウインドウサイズ・エクステンド情報を保存
            WindowStateBackupAssistant.BackupWindowStateInfo(BackupTabType.SearchScreen, Window.GetWindow(this));

            //表示状態
            SearchContent.IS_SEARCH_SHOWN = false;

            //サムネイル検索
            this.ThumbnailSearch.ClearActiveX();
        }

        /// <summary>
        /// The type argument is ignored, so all three searches reinitialize whatever kind of
        /// setting changed.
        /// </summary>
        public void ItemSettingsChanged(SettingsType type)
        {
            this.RECEventSearch.InitializeSetting();
            this.VMDSearch.InitializeSetting();
            this.ThumbnailSearch.InitializeSetting();
        }

        public void ItemTabSelectedChange(object sender, System.Windows.RoutedEventArgs e)
        {
            //何もしない。
        }
        #endregion
    }
}
