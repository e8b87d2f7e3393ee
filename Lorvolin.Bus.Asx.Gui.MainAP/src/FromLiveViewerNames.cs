// The image areas this program's forms name in their own namespace are the live viewer's (016,
// asm300liveIP) classes: the main form's area modes and image information go to the viewers as
// numbers and fields of these types.
global using ImageAreaUC = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
global using ImageAreaUC2 = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC2;
