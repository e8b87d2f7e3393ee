/*
 * A modal dialog that asks for a key twice and accepts it only when both password boxes hold the
 * same non-empty text. The accepted text is exposed through CipherKey after the dialog returns
 * true. The dialog shares its owner's DataContext and scales its size by the owner's view model
 * scale factors.
 */
using MahApps.Metro.Controls;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;

using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// CipherConfirmDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class CipherConfirmDialog : MetroWindow
    {
        public string CipherKey { get; private set; }

        /// <summary>
        /// Both brushes are looked up once, when the dialog is built; they mark the password boxes
        /// as normal or as rejected.
        /// </summary>
        private Brush _baseBrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
        private Brush _redBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;

        public CipherConfirmDialog(Window owner)
        {
            InitializeComponent();

            this.Owner = owner;
            this.DataContext = owner.DataContext;

            // Example: a designed width of 400 with ScaleX 1.5 becomes 600. If the owner's
            // DataContext is not an AsmWindowViewModel, the designed size is kept.
            AsmWindowViewModel baseWindow = owner.DataContext as AsmWindowViewModel;

            if (baseWindow != null)
            {
                this.Width = this.Width * baseWindow.ScaleX;
                this.Height = this.Height * baseWindow.ScaleY;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var src = PresentationSource.FromVisual(this);
            HwndSource uiWindow = PresentationSource.FromVisual(this) as HwndSource;
            HwndTarget hwndTarget = uiWindow.CompositionTarget;
            if (hwndTarget.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
            {
                hwndTarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            }
        }

        private void MetroWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // On a mismatch or an empty box, both fields turn red and the dialog stays open, and
            // CipherKey keeps its earlier value, null until the first success.
            if (!string.IsNullOrEmpty(Pass1.Password) &&
                !string.IsNullOrEmpty(Pass2.Password) &&
                Pass1.Password == Pass2.Password)
            {
                Pass1.Background = _baseBrush;
                Pass2.Background = _baseBrush;
                this.CipherKey = Pass1.Password;

                DialogResult = true;
                this.Close();
            }
            else
            {
                Pass1.Background = _redBrush;
                Pass2.Background = _redBrush;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }
    }
}
