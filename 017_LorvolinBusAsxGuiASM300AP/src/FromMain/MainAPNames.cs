// The main operation application's (009) sources built into this program (AlarmReportForm) name,
// in their own namespace, its settings holder, progress dialog and equipment tree node: here they
// are this program's.
global using SettingData = Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants.RegistryAssistant;
global using ProgressBarForm = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.ProgressBarForm;
global using EquipmentTreeNode = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.EquipmentTreeNode;
