namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// Window kinds of the dialog (the constructor's windowFormCheck).
    /// </summary>
    public partial class DialogControl
    {
        /// <summary>1: print, 2: file output, 3: progress dialog.</summary>
        public enum DialogFlag : int
        {
            Print = 1,
            FileOutput = 2,
            Dialog = 3,
        }

        /// <summary>The progress dialog for a POS server query.</summary>
        public static class DialogMode
        {
            public const int POSDataGet = (int)DialogFlag.Dialog;
        }
    }
}
