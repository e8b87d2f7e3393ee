/*
 * Code-behind for a splash window that only loads its XAML layout and adds no behavior of its own.
 */
using System.Runtime.InteropServices;
using System.Windows;

namespace Heatmap.UI.Common
{
    [ComVisible(false)]
    public partial class SplashWindow : Window
    {
        public SplashWindow()
        {
            InitializeComponent();
        }
    }
}
