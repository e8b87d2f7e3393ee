/*
 * Keeps an app manager's TabType in step with the selected tab, creating the manager once the
 * control has loaded.
 */
using Heatmap.Common;
using Heatmap.Manager;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Heatmap.UI
{
    /// <summary>
    /// MainUserControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainUserControl : UserControl
    {
        AppManager app;
        public MainUserControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (app == null)
                app = new AppManager().Instance;

        }

        private void MainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised before Loaded has set app are dropped.
            if(app != null)
            {
                SystemEnum.DisplayTabType displayTab;
                // The tab index maps by numeric value, so index 2 becomes the DisplayTabType whose
                // value is 2.
                if (Enum.TryParse(MainTabControl.SelectedIndex.ToString(), out displayTab))
                    app.TabType = displayTab;
            }   
        }
    }
}
