using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// ControllerSettingPart.xaml の相互作用ロジック
    /// </summary>
    public partial class ControllerSettingPart : Grid
    {
        public ControllerSettingPart()
        {
            InitializeComponent();
            // 機種が290Hx以外の場合
            if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup != Lorvolin.Bus.Asx.FW.Common.ConstantManager.LineupValue.ASM290)
            {
                // Only the 290H lineup keeps this tab; the other lineups keep the camera, group and
                // sequence number tabs.
                Tab.Items.Remove( ControllerInnerBasicSettingTabItem );
            }
        }
    }
}
