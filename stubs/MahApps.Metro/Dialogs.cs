// Stand-in for MahApps.Metro's in-window dialogs (MahApps.Metro.Controls.Dialogs.CustomDialog,
// DialogManager): a CustomDialog is a plain ContentControl; hiding it collapses it and takes it
// out of the panel or window that holds it. Own code, written from 017's callers.
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls.Dialogs
{
    /// <summary>A dialog laid out inside a window.</summary>
    public class CustomDialog : ContentControl
    {
        /// <summary>Hides <paramref name="dialog"/> shown in <paramref name="window"/>.</summary>
        public Task HideMetroDialogAsync(MetroWindow window, CustomDialog dialog)
        {
            return DialogManager.HideMetroDialogAsync(window, dialog);
        }
    }

    public static class DialogManager
    {
        /// <summary>
        /// Hides the dialog: collapses it and removes it from its holder (a panel, or the content
        /// of a window that only holds the dialog, which is then closed). Completes at once.
        /// </summary>
        public static Task HideMetroDialogAsync(MetroWindow window, CustomDialog dialog, object settings = null)
        {
            dialog.Visibility = Visibility.Collapsed;
            Panel panel = dialog.Parent as Panel;
            if (panel != null)
            {
                panel.Children.Remove(dialog);
            }
            else
            {
                Window host = dialog.Parent as Window;
                if (host != null && host != window)
                {
                    host.Content = null;
                    host.Close();
                }
                else if (host != null)
                {
                    host.Content = null;
                }
            }
            return Task.FromResult(0);
        }
    }
}
