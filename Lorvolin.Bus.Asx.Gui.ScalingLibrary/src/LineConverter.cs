/*
 * Tells an item template whether a tree item is the very first root-level item or the last among
 * its siblings, chosen by the converter parameter "first" or "last"; any other parameter gives
 * false.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    internal class LineConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            TreeViewItem item = value as TreeViewItem;
            ItemsControl parenttItem = ItemsControl.ItemsControlFromItemContainer(item);
            if ("first".Equals(parameter))
            {
                // An owner that is not a TreeViewItem means the item sits directly in the tree, so
                // only the first root item returns true.
                return parenttItem.ItemContainerGenerator.IndexFromContainer(item) == 0 && parenttItem.GetType() != typeof(TreeViewItem);
            }
            if ("last".Equals(parameter))
            {
                // Applies at any depth: in an owner with 3 items, index 2 returns true.
                return parenttItem.ItemContainerGenerator.IndexFromContainer(item) == parenttItem.Items.Count - 1;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
