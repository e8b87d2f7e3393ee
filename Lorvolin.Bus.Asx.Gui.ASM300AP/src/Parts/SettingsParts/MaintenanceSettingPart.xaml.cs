/*
 * Builds the maintenance settings grid from its XAML and removes the recorder log tab for the
 * ST290 lineup.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    using System.Windows.Controls;
    using Lorvolin.Bus.Asx.FW.Common;

    public partial class MaintenanceSettingPart : Grid
    {
        public MaintenanceSettingPart()
        {
            InitializeComponent();

            // This runs after InitializeComponent, which creates Tab and RecorderLogTabItem from
            // the XAML.
            if (ConstantManager.Lineup == ConstantManager.LineupType.ST290)
            {
                this.Tab.Items.Remove(this.RecorderLogTabItem);
            }
        }
    }
}
