/*
 * Builds the event settings grid and removes alarm tabs by product lineup and edition, then
 * initializes the alarm link part when its tab is selected. On UCS300 both the alarm and alarm
 * link tabs are removed, and on edition x100 the link tab is removed.
 */
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// イベント設定
    /// </summary>
    public partial class EventSettingsPart : Grid
    {
        public EventSettingsPart()
        {
            InitializeComponent();

            //設備がリンクONOFF未使用
            if (ConstantManager.Lineup == ConstantManager.LineupType.UCS300)
            {
                tabEventSetting.Items.Remove(eventAlarm);
                tabEventSetting.Items.Remove(eventAlarmLink);
            }

            //最大収容台数で判断
            switch (ConstantManager.Edition)
            {
                //大規模はリンク設定を見せない
                case ConstantManager.EditionType.x100:
                    // Other editions leave the tab set as the lineup check left it.
                    tabEventSetting.Items.Remove(eventAlarmLink);
                    break;
            }


        }

        /// <summary>
        /// タブ選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabItem_Selected(object sender, RoutedEventArgs e)
        {
            TabItem selectedTab = sender as TabItem;
            // A sender that is not a TabItem is ignored.
            if (selectedTab == null)
            {
                return;
            }
            // The tab is matched by its XAML name string, so renaming it in XAML stops the link
            // settings from being initialized.
            if (selectedTab.Name == "eventAlarmLink")
            {
                // Runs each time this handler fires for the link tab, so the settings are
                // initialized again on every selection.
                this.innerAlarmLink.InitializeSetting();
            }
        }
    }
}
