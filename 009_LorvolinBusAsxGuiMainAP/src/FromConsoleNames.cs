// The progress dialog this program builds from the console's (017) source, under the name the
// alarm report form reads in this namespace.
global using ProgressBarForm = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.ProgressBarForm;
// The decoder form's image area and the face-matching alarm's thumbnail fetch, built from the
// console's (017) sources, under the names this program's forms read in this namespace.
global using DecoderAreaUC = Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.DecoderAreaUC;
global using FaceThumbThreadManager = Lorvolin.Bus.Asx.Gui.ASM300AP.FaceThumbThreadManager;
