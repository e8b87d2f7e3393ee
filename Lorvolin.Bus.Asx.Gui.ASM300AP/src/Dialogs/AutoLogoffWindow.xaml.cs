/*
 * A MetroWindow whose code-behind loads its XAML and, once loaded, switches its own rendering to
 * software-only.
 */
using MahApps.Metro.Controls;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    public partial class AutoLogoffWindow : MetroWindow
    {
        public AutoLogoffWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// WindowのLoadedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Software rendering is set on the window's HwndTarget, which exists only after the
            // window has an HwndSource, so this runs in Loaded rather than in the constructor.
            Window uiWindow = sender as Window;
            if (uiWindow != null)
            {
                HwndSource hwndSource = PresentationSource.FromVisual(uiWindow) as HwndSource;
                HwndTarget hwndTarget = hwndSource.CompositionTarget;
                if (hwndTarget.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }
            }
        }
    }
}
