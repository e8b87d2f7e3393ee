/*
 * A modal window for entering a preset name. Its title and heading come from the same resource
 * string. OK sets DialogResult to true and Close sets it to false, and either one ends ShowDialog.
 */
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// PresetNameInputWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class PresetNameInputWindow : MetroWindow
    {
        /// <summary>
        /// プリセット名入力ウィンドウコンストラクタ
        /// </summary>
        public PresetNameInputWindow()
        {
            InitializeComponent();
            this.Title = MainAPResource.PRESET_NAME_REGIST_TITLE;
            this.TextTitle.Text = Properties.MainAPResource.PRESET_NAME_REGIST_TITLE;

        }

        private void OkButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CloseButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
        }
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Scrolling to the end after each change keeps the latest typed characters in view
            // when the text is longer than the visible area.
            this.ScrollViewer.ScrollToEnd();
        }
    }
}
