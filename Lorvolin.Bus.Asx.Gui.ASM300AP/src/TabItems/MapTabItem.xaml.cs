/*
 * Builds the map tab. The constructor passes three settings types (Device, Map, User) and true to
 * the AsmTabItem base, then loads the XAML layout. It then binds each base-class hook to the
 * same-named handler on the MapTabItemContent element: tab drag, parent window move, size, scale
 * and close, tab close, and settings change.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems
{
    /// <summary>
    /// マップタブ
    /// </summary>
    public partial class MapTabItem : AsmTabItem
    {
        /// <summary>
        /// Created once for the type and shared by every instance, so each base constructor call
        /// receives this same list object.
        /// </summary>
        static readonly List<SettingsType> SETTINGS_LIST = new List<SettingsType> { SettingsType.Device, SettingsType.Map, SettingsType.User };
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MapTabItem() : base(SETTINGS_LIST, true)
        {
            // Must run first, because it creates MapTabItemContent, whose handlers the lines below
            // bind to.
            this.InitializeComponent();

            //-----------------------------------------------------
            // 本レイアウトの各種メソッドをAsmTabItemに登録する
            //-----------------------------------------------------
            this.TabDragStarted = new DelegateDragStarted(this.MapTabItemContent.ItemTabDragStarted);
            this.TabDragCompleted = new DelegateDragCompleted(this.MapTabItemContent.ItemTabDragCompleted);
            this.ParentMoving = new DelegateParentMoving(this.MapTabItemContent.ItemParentMoving);
            this.ParentSizing = new DelegateParentSizing(this.MapTabItemContent.ItemParentSizing);
            this.ParentScaling = new DelegateParentScaling(this.MapTabItemContent.ItemParentScaling);
            this.ParentClosing = new DelegateParentClosing(this.MapTabItemContent.ItemParentClosing);
            this.TabClosing = new DelegateTabClosing(this.MapTabItemContent.ItemTabClosing);
            this.SettingsChanged = new DelegateSettingsChanged(this.MapTabItemContent.ItemSettingsChanged);
            // Selected and Unselected both go to one handler, so that handler receives both
            // transitions.
            this.Selected += new System.Windows.RoutedEventHandler(this.MapTabItemContent.ItemTabSelectedChange);
            this.Unselected += new System.Windows.RoutedEventHandler(this.MapTabItemContent.ItemTabSelectedChange);
        }
    }
}
