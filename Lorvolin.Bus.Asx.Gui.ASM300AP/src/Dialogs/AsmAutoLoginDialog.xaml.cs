/*
 * A MahApps CustomDialog whose code-behind does nothing beyond loading its XAML component.
 */
using MahApps.Metro;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// AsmAutoLoginDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class AsmAutoLoginDialog : CustomDialog
    {
        public AsmAutoLoginDialog()
        {
            InitializeComponent();
        }
    }
}
