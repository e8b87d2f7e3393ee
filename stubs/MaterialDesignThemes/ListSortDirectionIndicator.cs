// Stand-in for MaterialDesignThemes.Wpf's ListSortDirectionIndicator: a plain Control holding the
// sort direction that 017's list headers set (its column headers show it through their own
// template and width animations). Own code, written from 017's callers.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]

namespace MaterialDesignThemes.Wpf
{
    /// <summary>Sort-direction mark of a list column header.</summary>
    public class ListSortDirectionIndicator : Control
    {
        public static readonly DependencyProperty ListSortDirectionProperty =
            DependencyProperty.Register(nameof(ListSortDirection), typeof(ListSortDirection), typeof(ListSortDirectionIndicator), new PropertyMetadata(ListSortDirection.Ascending));

        public ListSortDirection ListSortDirection
        {
            get { return (ListSortDirection)GetValue(ListSortDirectionProperty); }
            set { SetValue(ListSortDirectionProperty, value); }
        }
    }
}
