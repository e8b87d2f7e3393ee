using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts
{
    /// <summary>
    /// Event following display switching for LiveViewSettingFlyoutWindow.xaml
    /// </summary>
    public partial class LiveViewSettingFlyoutWindow : Window
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LiveViewSettingFlyoutWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Close window.
        /// </summary>
        public void ForcedClose()
        {
            // Detaching the handler lets Close really close the window; otherwise Window_Closing
            // would cancel it and only animate to hidden.
            Closing -= this.Window_Closing;
            Close();
        }

        /// <summary>
        /// Windows display Event.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Arguments</param>
        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The event fires on both show and hide; only the show transition positions the panel
            // and starts the slide-in.
            if (this.IsVisible == true)
            {
                AsmWindowViewModel r_vm = this.DataContext as AsmWindowViewModel;
                this.Top = this.Owner.Top;
                this.Left = this.Owner.Left;
                this.Height = this.Owner.ActualHeight;
                // Width 520 is scaled by the view model, e.g. ScaleX 0.75 gives 390. Owner and an
                // AsmWindowViewModel DataContext are required.
                this.BeginAnimation(Window.WidthProperty, Assistants.FlyoutWindowAssistant.GetShowAnimation(520 * r_vm.ScaleX, ShowAnimation_Completed));
            }
        }

        /// <summary>
        /// Windows close Event.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Arguments</param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DoubleAnimation doubleAnimation = Assistants.FlyoutWindowAssistant.GetHideAnimation(this.HideAnimation_Completed);
            this.BeginAnimation(Window.WidthProperty, doubleAnimation);

            // Closing is turned into an animated hide so the same instance can be shown again.
            e.Cancel = true;
        }

        /// <summary>
        /// ShowAnimation animation-closing Event.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Arguments</param>
        private void ShowAnimation_Completed(object sender, EventArgs e)
        {
            // Remove the animation setting
            this.BeginAnimation(Window.WidthProperty, null);
        }

        /// <summary>
        /// HideAnimation animation-closing Event.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Arguments</param>
        private void HideAnimation_Completed(object sender, EventArgs e)
        {
            // Remove the animation setting
            this.BeginAnimation(Window.WidthProperty, null);

            // The animation hold is cleared first so the next show starts from the width the hide
            // left behind.
            this.Hide();
        }

        /// <summary>
        /// Click event of HideButton.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Arguments</param>
        private void HideButton_Click(object sender, RoutedEventArgs e)
        {
            // This panel stores nothing; closing only runs the hide animation.
            this.Close();
        }
    }
}
