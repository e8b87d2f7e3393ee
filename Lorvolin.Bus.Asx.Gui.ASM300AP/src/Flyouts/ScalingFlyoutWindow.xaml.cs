using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts
{
    /// <summary>
    /// This class is FlyoutWindow of the contraction setup.
    /// </summary>
    public partial class ScalingFlyoutWindow : Window
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ScalingFlyoutWindow()
        {
            // This panel loads and stores no setting; it only slides in and out.
            InitializeComponent();
        }

        /// <summary>
        /// Close window.
        /// </summary>
        public void ForcedClose()
        {
            // Detaching the handler lets Close really close the window; otherwise Window_Closing
            // would cancel it and only animate to hidden.
            this.Closing -= this.Window_Closing;
            this.Close();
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
                // Width 520 is scaled by the view model, e.g. ScaleX 1.25 gives 650. Owner and an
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
            // Close is cancelled by Window_Closing and becomes the hide animation.
            this.Close();
        }
    }
}
