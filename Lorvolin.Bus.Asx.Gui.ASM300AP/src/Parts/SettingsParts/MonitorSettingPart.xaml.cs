/*
 * Builds the monitor settings grid and, once its XAML has loaded, removes at most one tab from
 * Tab, chosen by the lineup and edition constants.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// MonitorSettingPart.xaml の相互作用ロジック
    /// </summary>
    public partial class MonitorSettingPart : Grid
    {
        public MonitorSettingPart()
        {
            InitializeComponent();

            // Lineup 290 takes precedence: an LE edition on that lineup still keeps its live
            // monitor tab.
            if ((int)ConstantManager.Lineup == 290)//ASM300AP290対応
            {//ASM300AP290対応
                Tab.Items.Remove(OperationMonitorTabItem);
            }//ASM300AP290対応
            else if (ConstantManager.Edition == ConstantManager.EditionType.LE)//ASM300AP290対応
            {//ASM300AP290対応
                Tab.Items.Remove(LiveMonitorTabItem);
            }//ASM300AP290対応
        }
    }
}
