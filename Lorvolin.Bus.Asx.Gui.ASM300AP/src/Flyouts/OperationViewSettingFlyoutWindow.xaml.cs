/*
 * Loads the operation-view display options from the registry-backed OpeData settings into
 * checkboxes, shows the face-detection controls only when that licence option is present, and
 * slides in from the owner's left edge when shown. Closing is intercepted: Window_Closing cancels
 * the close and plays a hide animation, and HideAnimation_Completed then hides the window, so the
 * same instance can be shown again. ForcedClose removes that handler so Close really closes the
 * window. HideButton_Click writes the checkbox states back to OpeData before starting the animated
 * hide.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts
{
    /// <summary>
    /// Event following display switching for OperationViewSettingFlyoutWindow.xaml
    /// </summary>
    public partial class OperationViewSettingFlyoutWindow : Window
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OperationViewSettingFlyoutWindow()
        {
            // Must run first, because the named checkboxes and text blocks below exist only after
            // the XAML is loaded.
            InitializeComponent();

            // Show  setting
            MenuPanel.IsChecked = Assistants.RegistryAssistant.Instance.OpeData.MainFormPanelVisible;
            OperationPanel.IsChecked = Assistants.RegistryAssistant.Instance.OpeData.MainFormOperationPanelVisible;
            CameraTimeDate.IsChecked = Assistants.RegistryAssistant.Instance.OpeData.InformationBar;
            SoundCollectionPosition.IsChecked = Assistants.RegistryAssistant.Instance.OpeData.ExtractionAudioIconMode;
            DisplayCroppingFrame.IsChecked = Assistants.RegistryAssistant.Instance.OpeData.CroppingRectDisplayMode;
            // Any nonzero stored value counts as checked, so a stored 2 also shows as checked.
            DisplayFaceFrame.IsChecked = (Assistants.RegistryAssistant.Instance.OpeData.OpeFaceFrameDisplay == 0 ? false : true);
            DisplayTrajectory.IsChecked = (Assistants.RegistryAssistant.Instance.OpeData.OpeTraceDisplay == 0 ? false : true);
            // Starts unchecked whatever the stored settings hold.
            DisplayMorFrame.IsChecked = false;

            // Collapsed rather than Hidden, so the unlicensed face-frame and AVMD controls take no
            // layout space.
            if (FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.VISION_AI_ASM_FACEDETECTING))
            {
                this.DisplayFaceFrameTextBlock.Visibility = Visibility.Visible;
                this.DisplayFaceFrame.Visibility = Visibility.Visible;
                this.AVMD_Title.Visibility = Visibility.Visible;
                this.AVMD_Separator.Visibility = Visibility.Visible;
                this.AVMD.Visibility = Visibility.Visible;
            }
            else
            {
                this.DisplayFaceFrameTextBlock.Visibility = Visibility.Collapsed;
                this.DisplayFaceFrame.Visibility = Visibility.Collapsed;
                this.AVMD_Title.Visibility = Visibility.Collapsed;
                this.AVMD_Separator.Visibility = Visibility.Collapsed;
                this.AVMD.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Close window.
        /// </summary>
        public void ForcedClose()
        {
            // With the handler gone, nothing sets Cancel, so the close goes through instead of
            // turning into an animated hide.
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
            // Only becoming visible is handled; hiding triggers nothing here.
            if (this.IsVisible == true)
            {
                // DataContext must be an AsmWindowViewModel, since r_vm.ScaleX is read without a
                // null check.
                AsmWindowViewModel r_vm = this.DataContext as AsmWindowViewModel;
                // Copying the owner's position and height makes the flyout cover the owner's left
                // edge at full height.
                this.Top = this.Owner.Top;
                this.Left = this.Owner.Left;
                this.Height = this.Owner.ActualHeight;
                // Target width is 520 scaled by ScaleX, so ScaleX 1.5 gives 780. The completion
                // handler clears the animation so Width can be set freely again.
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

            // Keeps the window alive while the hide animation runs.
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
            // Hides instead of closing, so the instance stays reusable for the next show.
            this.Hide();
        }

        /// <summary>
        /// Click event of HideButton.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Arguments</param>
        private void HideButton_Click(object sender, RoutedEventArgs e)
        {
            Assistants.RegistryAssistant.Instance.OpeData.MainFormPanelVisible = MenuPanel.IsChecked;
            Assistants.RegistryAssistant.Instance.OpeData.MainFormOperationPanelVisible = OperationPanel.IsChecked;
            Assistants.RegistryAssistant.Instance.OpeData.InformationBar = CameraTimeDate.IsChecked;
            Assistants.RegistryAssistant.Instance.OpeData.ExtractionAudioIconMode = SoundCollectionPosition.IsChecked;
            Assistants.RegistryAssistant.Instance.OpeData.CroppingRectDisplayMode = DisplayCroppingFrame.IsChecked;
            // Mirrors the load mapping, stored as 1 or 0.
            Assistants.RegistryAssistant.Instance.OpeData.OpeFaceFrameDisplay = (DisplayFaceFrame.IsChecked) ? 1 : 0;
            // Reset to 0, then set from the main window's OpeViewSettingFlyout. If that flyout is
            // null it stays 0, and if both boxes are checked the later check wins, giving 2.
            Assistants.RegistryAssistant.Instance.OpeData.OpeFrameDisplay = 0;
            if (((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout != null)
            {
                if (((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.IsChecked)
                {
                    Assistants.RegistryAssistant.Instance.OpeData.OpeFrameDisplay = 1;
                }
                if (((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameAfter.IsChecked)
                {
                    Assistants.RegistryAssistant.Instance.OpeData.OpeFrameDisplay = 2;
                }
            }
            Assistants.RegistryAssistant.Instance.OpeData.OpeTraceDisplay = (DisplayTrajectory.IsChecked) ? 1 : 0;
            // Goes through Window_Closing, so after saving the window slides out and is hidden
            // rather than closed.
            Close();
        }
    }
}
