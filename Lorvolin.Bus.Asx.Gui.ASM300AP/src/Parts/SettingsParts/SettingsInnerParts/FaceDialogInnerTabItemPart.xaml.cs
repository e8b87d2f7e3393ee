/*
 * A tab item whose content is defined entirely in its XAML; the code-behind only builds that
 * content in the constructor and keeps no fields or handlers of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// FaceDialogInnerTabItemPart.xaml の相互作用ロジック
    /// </summary>
    public partial class FaceDialogInnerTabItemPart : TabItem
    {
        public FaceDialogInnerTabItemPart()
        {
            // Loads the XAML-defined content; without it the tab would be empty.
            InitializeComponent();
        }
    }
}
