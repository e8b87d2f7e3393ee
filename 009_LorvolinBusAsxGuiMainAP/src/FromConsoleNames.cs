// The progress dialog this program builds from the console's (017) source, under the name the
// alarm report form reads in this namespace.
global using ProgressBarForm = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.ProgressBarForm;
