/*
 * Searches the WPF visual tree through VisualTreeHelper for an element of type T. FindFromAncestor
 * climbs parent by parent and returns the nearest matching ancestor, never the starting element
 * itself. FindFromDescendants walks children depth-first in child order, testing each child before
 * its subtree, so the first match in that order wins. Both return null when the reference is null
 * or nothing matches.
 */
using System.Windows;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.FW.Extensions
{
    public static class DependencyObjectExtensions
    {
        public static T FindFromAncestor<T>(this DependencyObject reference)
            where T : DependencyObject
        {
            if (reference != null)
            {
                DependencyObject parent = VisualTreeHelper.GetParent(reference);
                if (parent != null)
                {
                    if (parent is T)
                    {
                        return (T)parent;
                    }
                    else
                    {
                        return parent.FindFromAncestor<T>();
                    }
                }
            }
            return default(T);
        }

        public static T FindFromDescendants<T>(this DependencyObject reference)
            where T : DependencyObject
        {
            if (reference != null)
            {
                int count = VisualTreeHelper.GetChildrenCount(reference);
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(reference, i);
                    if (child != null)
                    {
                        if (child is T)
                        {
                            return (T)child;
                        }
                        else
                        {
                            var target = child.FindFromDescendants<T>();
                            if (target != null)
                            {
                                return target;
                            }
                        }
                    }
                }
            }
            return default(T);
        }
    }
}
