/*
 * Shapes the system settings tab control by product lineup and licence options, then loads the
 * layout editor's data whenever its tab is selected. On the ASM300 lineup, a text visibility tab
 * is removed only when its POS or MORPOS option is missing. On other lineups the GUI, timeline,
 * directory service, MOR text visibility and layout tabs are removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// SystemSettingPart.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemSettingPart : Grid
    {
        public SystemSettingPart()
        {
            InitializeComponent();
            
            if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM300)
            {
                // Each option is checked separately: POS keeps TextVisibilitySettingTab and MORPOS
                // keeps TextVisibilitySettingMORTab.
                if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POS))
                {
                    SystemSettingTab.Items.Remove(TextVisibilitySettingTab);
                }

                if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MORPOS))
                {
                    SystemSettingTab.Items.Remove(TextVisibilitySettingMORTab);
                }
            }
            else
            {
                // On any lineup other than ASM300 the text visibility, basic, drawing and
                // performance tabs remain, whatever the licence list holds.
                SystemSettingTab.Items.Remove(GuiSettingTabItem);
                SystemSettingTab.Items.Remove(TimeLineTabItem);
                SystemSettingTab.Items.Remove(DirectryServiceTabItem);
                SystemSettingTab.Items.Remove(TextVisibilitySettingMORTab);
                SystemSettingTab.Items.Remove(LayoutTabItem);
            }
        }

        /// <summary>
        /// LayoutTabItemが選択された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutTabItem_Selected(object sender, RoutedEventArgs e)
        {
            // Runs on every selection, so the layout data is reloaded each time; the tab's content
            // is expected to be a Border holding a SystemInnerLayout. The layout tab is kept only
            // on ASM300.
            TabItem item = sender as TabItem;
            Border tabControl = item.Content as Border;
            SystemInnerLayout control = tabControl.Child as SystemInnerLayout;
            control.LoadDataBase();
        }
    }
}
