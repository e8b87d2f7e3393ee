/*
 * Builds the search tab. The constructor passes seven settings types and true to the AsmTabItem
 * base, then loads the XAML layout. It then binds each base-class hook to the same-named handler
 * on the SearchContent element: tab drag, parent window move, size, scale and close, tab close,
 * and settings change. Selected and Unselected share one handler.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems
{
    /// <summary>
    /// 検索タブ
    /// </summary>
    public partial class SearchTabItem : AsmTabItem
    {
        /// <summary>
        /// One list object for the type, shared by every instance; it covers System, Device, Group,
        /// Sequence, User, Folder and Map.
        /// </summary>
        static readonly List<SettingsType> SETTINGS_LIST = new List<SettingsType> { SettingsType.System, SettingsType.Device, SettingsType.Group, SettingsType.Sequence, SettingsType.User, SettingsType.Folder, SettingsType.Map };
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchTabItem() : base(SETTINGS_LIST, true)
        {
            // Creates SearchContent, so binding its handlers before this call would fail.
            this.InitializeComponent();

            //-----------------------------------------------------
            // 本レイアウトの各種メソッドをAsmTabItemに登録する
            //-----------------------------------------------------
            this.TabDragStarted = new DelegateDragStarted(this.SearchContent.ItemTabDragStarted);
            this.TabDragCompleted = new DelegateDragCompleted(this.SearchContent.ItemTabDragCompleted);
            this.ParentMoving = new DelegateParentMoving(this.SearchContent.ItemParentMoving);
            this.ParentSizing = new DelegateParentSizing(this.SearchContent.ItemParentSizing);
            this.ParentScaling = new DelegateParentScaling(this.SearchContent.ItemParentScaling);
            this.ParentClosing = new DelegateParentClosing(this.SearchContent.ItemParentClosing);
            this.TabClosing = new DelegateTabClosing(this.SearchContent.ItemTabClosing);
            this.SettingsChanged = new DelegateSettingsChanged(this.SearchContent.ItemSettingsChanged);
            this.Selected += new System.Windows.RoutedEventHandler(this.SearchContent.ItemTabSelectedChange);
            this.Unselected += new System.Windows.RoutedEventHandler(this.SearchContent.ItemTabSelectedChange);
        }
    }
}
