/*
 * Builds the settings tab. The constructor passes an empty settings-type list and false to the
 * AsmTabItem base, the only shown tab to do so. It then loads the XAML layout and binds each
 * base-class drag, parent-window, close and settings-change hook, plus Selected and Unselected, to
 * the matching handler on SettingContent.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems
{
    /// <summary>
    /// 設定タブ
    /// </summary>
    public partial class SettingTabItem : AsmTabItem
    {
        /// <summary>
        /// Empty, so this tab names no settings types to the base; the list object is shared by all
        /// instances.
        /// </summary>
        static readonly List<SettingsType> SETTINGS_LIST = new List<SettingsType>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingTabItem() : base(SETTINGS_LIST, false)
        {
            // Creates SettingContent, which must exist before the handler bindings below.
            this.InitializeComponent();

            //-----------------------------------------------------
            // 本レイアウトの各種メソッドをAsmTabItemに登録する
            //-----------------------------------------------------
            this.TabDragStarted = new DelegateDragStarted(this.SettingContent.ItemTabDragStarted);
            this.TabDragCompleted = new DelegateDragCompleted(this.SettingContent.ItemTabDragCompleted);
            this.ParentMoving = new DelegateParentMoving(this.SettingContent.ItemParentMoving);
            this.ParentSizing = new DelegateParentSizing(this.SettingContent.ItemParentSizing);
            this.ParentScaling = new DelegateParentScaling(this.SettingContent.ItemParentScaling);
            this.ParentClosing = new DelegateParentClosing(this.SettingContent.ItemParentClosing);
            this.TabClosing = new DelegateTabClosing(this.SettingContent.ItemTabClosing);
            this.SettingsChanged = new DelegateSettingsChanged(this.SettingContent.ItemSettingsChanged);
            this.Selected += new System.Windows.RoutedEventHandler(this.SettingContent.ItemTabSelectedChange);
            this.Unselected += new System.Windows.RoutedEventHandler(this.SettingContent.ItemTabSelectedChange);
        }
    }
}
