/*
 * Keeps tabs whose AsmTabItem is not windowable from being dragged out to other windows. When the
 * left button goes down on such a header, the window's TabablzControl loses its
 * InterTabController, which is parked in a field. When the button comes up, the controller is put
 * back if the header still holds mouse capture and a controller is parked. GetTabablzControl finds
 * the control through the header's hosting window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dragablz;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Themes.Controls
{
    /// <summary>
    /// ASMTabablzControlStyle.xaml の相互作用ロジック
    /// </summary>
    public partial class ASMTabablzControlStyle
    {
        /// <summary>
        /// Holds the controller removed on press until the matching release restores it; null when
        /// nothing is parked.
        /// </summary>
        private InterTabController _tabController;

        private void TabHeader_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement feSource = sender as FrameworkElement;
            if (feSource != null)
            {
                TabablzControl tbControl = GetTabablzControl(feSource);
                AsmTabItem tabItem = feSource.DataContext as AsmTabItem;
                // Skipped when the control has no controller, so a controller that is already
                // parked is never replaced with null.
                if (tbControl != null && tabItem != null && !tabItem.IsWindowable && tbControl.InterTabController != null)
                {
                    this._tabController = tbControl.InterTabController;
                    tbControl.InterTabController = null;
                }
            }
        }

        private void TabHeader_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement feSource = sender as FrameworkElement;
            if (feSource != null && feSource.IsMouseCaptured && this._tabController != null)
            {
                TabablzControl tbControl = GetTabablzControl(feSource);
                if (tbControl != null)
                {
                    tbControl.InterTabController = this._tabController;
                    this._tabController = null;
                }
            }
        }

        private TabablzControl GetTabablzControl(UIElement ui)
        {
            Window wd = Window.GetWindow(ui);
            if (wd != null)
            {
                // This is an exact type match, so a window derived from MasterWindow or
                // ChildWindow yields null.
                if (wd.GetType() == typeof(MasterWindow))
                {
                    return (wd as MasterWindow).Tab_Dragablez;
                }
                else if (wd.GetType() == typeof(ChildWindow))
                {
                    return (wd as ChildWindow).Tab_Dragablez;
                }
            }
            return null;
        }
    }
}
