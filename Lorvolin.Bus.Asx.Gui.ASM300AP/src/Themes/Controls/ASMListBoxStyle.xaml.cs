/*
 * Drives the left and right scroll buttons of a toolbar grid that holds a horizontal ScrollViewer
 * named ItemScroller. Each button's Tag points back to that grid, and the grid's children are
 * looked up by Name. A click scrolls one unit, and loading the grid re-checks it too, which
 * enables each button only while there is room to scroll that way.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Linq;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Themes.Controls
{
    /// <summary>
    /// ASMListBoxStyle.xaml の相互作用ロジック
    /// </summary>
    public partial class ASMListBoxStyle : ResourceDictionary
    {
        /// <summary>
        /// The grid's Loaded event runs the enable check once. Passing null for the event args
        /// works because the size handler never reads them.
        /// </summary>
        void ToolBarGrid_Loaded(object sender, RoutedEventArgs e)
        {
            Grid g = sender as Grid;
            ToolBarGrid_SizeChanged(g, null);
        }

        void LeftRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            // The Tag must hold the toolbar grid. First throws if no direct child is named
            // ItemScroller.
            var g = (sender as RepeatButton).Tag as Grid;
            List<FrameworkElement> _parentOwner = new List<FrameworkElement>();
            foreach (FrameworkElement obj in g.Children)
            {
                _parentOwner.Add(obj);
            }
            var ItemScroller = _parentOwner.Where(data => data.Name == "ItemScroller").First() as ScrollViewer;
            // Moving one unit left lowers the offset by one, and the button state is then checked
            // again.
            ItemScroller.ScrollToHorizontalOffset(ItemScroller.ContentHorizontalOffset - 1);
            ToolBarGrid_SizeChanged(g, null);
        }
        void RightRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            var g = (sender as RepeatButton).Tag as Grid;
            List<FrameworkElement> _parentOwner = new List<FrameworkElement>();
            foreach (FrameworkElement obj in g.Children)
            {
                _parentOwner.Add(obj);
            }
            var ItemScroller = _parentOwner.Where(data => data.Name == "ItemScroller").First() as ScrollViewer;
            // This mirrors the left click, adding one to the offset.
            ItemScroller.ScrollToHorizontalOffset(ItemScroller.ContentHorizontalOffset + 1);
            ToolBarGrid_SizeChanged(g, null);
        }
        /// <summary>
        /// グリッドサイズ変更時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolBarGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Grid toolBarGrid = sender as Grid;
            // The work is queued at Loaded priority so it runs after layout has applied a pending
            // scroll. Read at once after ScrollToHorizontalOffset, HorizontalOffset would still
            // hold the old value.
            toolBarGrid.Dispatcher.BeginInvoke(new Action(() =>
            {
                List<FrameworkElement> _parentOwner = new List<FrameworkElement>();
                foreach (FrameworkElement obj in toolBarGrid.Children)
                {
                    _parentOwner.Add(obj);
                }
                var ItemScroller = _parentOwner.Where(data => data.Name == "ItemScroller").First() as ScrollViewer;
                var LeftRepeatButton = _parentOwner.Where(data => data.Name == "LeftRepeatButton").First() as RepeatButton;
                var RightRepeatButton = _parentOwner.Where(data => data.Name == "RightRepeatButton").First() as RepeatButton;

                Console.WriteLine("ScrollableWidth:" + ItemScroller.ScrollableWidth + ", HorizontalOffset:" + ItemScroller.HorizontalOffset);
                // The left button is enabled only when the view has moved away from the start.
                if (ItemScroller.HorizontalOffset > 0)
                {
                    LeftRepeatButton.IsEnabled = true;

                }
                else
                {
                    LeftRepeatButton.IsEnabled = false;
                }
                // This is the room left to scroll right. With ScrollableWidth 120 and offset 100,
                // 20 remains and the button is enabled; at offset 120, 0 remains and it is
                // disabled.
                if (ItemScroller.ScrollableWidth - ItemScroller.HorizontalOffset > 0)
                {
                    RightRepeatButton.IsEnabled = true;
                }
                else
                {
                    RightRepeatButton.IsEnabled = false;
                }
            }), DispatcherPriority.Loaded);
        }
    }
}
