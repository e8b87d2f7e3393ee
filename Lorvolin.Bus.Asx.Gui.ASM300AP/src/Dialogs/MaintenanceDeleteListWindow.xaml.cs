using System;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// MaintenanceDeleteListWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MaintenanceDeleteListWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="message"></param>
        public MaintenanceDeleteListWindow(String message)
        {
            InitializeComponent();
            // The text is shown as given, read-only and wrapped; an empty message just shows an
            // empty box.
            txtDeleteList.Text = message;
        }

        /// <summary>
        /// OKボタンﾞイベント押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is never set here, so a caller using ShowDialog receives false.
            Close();
        }
    }
}
