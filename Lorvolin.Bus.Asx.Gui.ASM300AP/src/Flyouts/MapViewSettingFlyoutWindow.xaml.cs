using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts
{
    /// <summary>
    /// Event following display switching for MapViewSettingFlyoutWindow.xaml
    /// </summary>
    public partial class MapViewSettingFlyoutWindow : Window
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MapViewSettingFlyoutWindow()
        {
            // Every switch reads its registry value once, here, so values changed elsewhere while
            // the window is alive are not picked up.
            InitializeComponent();

            // Show operation button setting
            MenuPanel.IsChecked = Assistants.RegistryAssistant.Instance.MapData.MapFormOperationPanelVisible;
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
            if (this.IsVisible == true)
            {
                AsmWindowViewModel r_vm = this.DataContext as AsmWindowViewModel;
                // Each time the panel is shown it is placed over the owner's top-left corner at
                // the owner's full height, so it follows owner moves between shows.
                this.Top = this.Owner.Top;
                this.Left = this.Owner.Left;
                this.Height = this.Owner.ActualHeight;
                // The target width scales with the view model, e.g. ScaleX 1.5 gives 520 * 1.5 =
                // 780. Owner and a DataContext of type AsmWindowViewModel must be set before
                // showing.
                this.BeginAnimation(Window.WidthProperty,Assistants.FlyoutWindowAssistant.GetShowAnimation(520 * r_vm.ScaleX, ShowAnimation_Completed));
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

            // Cancelling keeps the window alive so it can be shown again; the hide animation
            // finishes the job by calling Hide.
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
            Hide();
        }

        /// <summary>
        /// Click event of HideButton.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Arguments</param>
        private void HideButton_Click(object sender, RoutedEventArgs e)
        {
            // The switch state is saved only on this button; closing any other way leaves the
            // registry value unchanged.
            Assistants.RegistryAssistant.Instance.MapData.MapFormOperationPanelVisible = this.MenuPanel.IsChecked;
            Close();
        }
    }
}
