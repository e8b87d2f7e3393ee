/*
 * Code-behind for a Grid-based settings part whose only logic is building the controls declared in
 * its XAML.
 */
using System.Windows;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;

using LogicDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// BuzzerRumbling.xaml の相互作用ロジック
    /// </summary>
    public partial class BuzzerRumblingPart : Grid
    {
        public BuzzerRumblingPart()
        {
            // Loads the XAML-declared content; the part adds no handlers or state of its own.
            InitializeComponent();
        }
    }
}
