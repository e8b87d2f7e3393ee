using System;

namespace n3rConverter
{
    /// <summary>
    /// Error notice of N3rListOperator: ErrMesNo is the id of the text in the language file's
    /// messages, ErrMes the file name put in front of it.
    /// </summary>
    public class clsMyEventArgs : EventArgs
    {
        public string ErrMes;
        public int ErrMesNo;
    }
}
