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
