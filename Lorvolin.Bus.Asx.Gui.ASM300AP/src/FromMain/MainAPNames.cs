// The main operation application's (009) sources built into this program (AlarmReportForm) name,
// in their own namespace, its settings holder, progress dialog and equipment tree node: here they
// are this program's.
global using SettingData = Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants.RegistryAssistant;
global using ProgressBarForm = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.ProgressBarForm;
global using EquipmentTreeNode = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.EquipmentTreeNode;
// The console's sources built into the main operation application as well (report entry form, POS
// list, its output dialog and file output) name the settings and the report entry form's owner
// through these names, which each program points at its own classes.
global using RegistryAssistant = Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants.RegistryAssistant;
global using OperationContent = Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents.OperationContent;
// The heatmap file and the alarm-image limit notice this program builds from 009's sources, under
// the names the console's callers read.
global using HeatmapManager = Lorvolin.Bus.Asx.Gui.MainAP.HeatmapManager;
global using MessageBoxForm = Lorvolin.Bus.Asx.Gui.MainAP.MessageBoxForm;
// The end screen this program builds from 009's source, under the name App reads; the
// operation window's maintenance data it reads (centring itself on the primary screen) is the
// console's (RegistryAssistant.Instance.OpeData).
global using EndSplashForm = Lorvolin.Bus.Asx.Gui.MainAP.EndSplashForm;
global using MaintenanceData = Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants.RegistryAssistant.OperationMaintenanceData;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;

    /// <summary>
    /// 009's sources read the operation window's maintenance data as MaintenanceData.Instance, in
    /// their namespace, and centre their WinForms windows with it (the console's centring works in
    /// WPF points and sizes).
    /// </summary>
    internal static class OperationMaintenanceDataInstance
    {
        extension(RegistryAssistant.OperationMaintenanceData data)
        {
            internal static RegistryAssistant.OperationMaintenanceData Instance
            {
                get { return RegistryAssistant.Instance.OpeData; }
            }

            internal System.Drawing.Point CalculatesPrimaryCenterPositionOfForm(System.Drawing.Size formSize)
            {
                System.Windows.Point point = data.CalculatesPrimaryCenterPositionOfForm(new System.Windows.Size(formSize.Width, formSize.Height));
                return new System.Drawing.Point((int)point.X, (int)point.Y);
            }
        }
    }
}
