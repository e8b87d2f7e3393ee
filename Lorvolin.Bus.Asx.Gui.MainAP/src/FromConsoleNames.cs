// The progress dialog this program builds from the console's (017) source, under the name the
// alarm report form reads in this namespace.
global using ProgressBarForm = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.ProgressBarForm;
// The decoder form's image area and the face-matching alarm's thumbnail fetch, built from the
// console's (017) sources, under the names this program's forms read in this namespace.
global using DecoderAreaUC = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.DecoderAreaUC;
global using FaceThumbThreadManager = Lorvolin.Bus.Asx.Gui.ASM300AP.FaceThumbThreadManager;
// The decoder window and its panel, built from the console's sources; the tree nodes they read
// are this program's.
global using DecoderForm = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.DecoderForm;
global using DecoderPanel = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.DecoderPanel;
global using DecoderTreeNode = Lorvolin.Bus.Asx.Gui.MainAP.DecoderTreeNode;
global using EquipmentTreeNode = Lorvolin.Bus.Asx.Gui.MainAP.EquipmentTreeNode;
// The report entry form and the POS list this program builds from the console's (017) sources,
// under the names the main windows read in this namespace; the names those sources read are this
// program's: its settings (with the maintenance data as OpeData, below), the main window that
// opens the report entry form (IReportEntryOwner), its download structures, print form and the
// report list's item. The download window is the console's source too (one copy, built in both).
global using ReportEntryForm = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.ReportEntryForm;
global using PosListControl = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.PosListControl;
global using RegistryAssistant = Lorvolin.Bus.Asx.Gui.MainAP.SettingData;
global using OperationContent = Lorvolin.Bus.Asx.Gui.MainAP.IReportEntryOwner;
global using DownloadForm = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.DownloadForm;
global using DOWNLOADCAMERA = Lorvolin.Bus.Asx.Gui.MainAP.DOWNLOADCAMERA;
global using DOWNLOADEQUIPMENT = Lorvolin.Bus.Asx.Gui.MainAP.DOWNLOADEQUIPMENT;
global using DOWNLOADFILE = Lorvolin.Bus.Asx.Gui.MainAP.DOWNLOADFILE;
global using PrintForm = Lorvolin.Bus.Asx.Gui.MainAP.PrintForm;
global using AlarmListItem = Lorvolin.Bus.Asx.Gui.MainAP.AlarmListItem;
global using static Lorvolin.Bus.Asx.Gui.MainAP.SettingDataMaintenance;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The console's forms read the operation windows' maintenance data (positions, sizes, display
    /// flags) through the settings (RegistryAssistant.Instance.OpeData); this program keeps them in
    /// MaintenanceData. An extension, since SettingData.cs is built into asm200live as well, which
    /// has no such class.
    /// </summary>
    internal static class SettingDataMaintenance
    {
        extension(SettingData settings)
        {
            internal MaintenanceData OpeData
            {
                get { return MaintenanceData.Instance; }
            }
        }
    }
}

// The console's sources built here (the download and decoder windows) import the console's
// settings namespace; this program's settings stand under the console's name there
// (RegistryAssistant, above), so the namespace holds nothing here.
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
}
