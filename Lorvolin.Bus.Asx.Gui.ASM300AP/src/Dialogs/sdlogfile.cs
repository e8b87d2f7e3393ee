using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// SDログファイルモデルクラス
    /// </summary>
    public class sdlogfile
    {
        /// <summary>
        /// check
        /// </summary>
        public bool check { get; set; }

        /// <summary>
        /// timedate
        /// </summary>
        public string TimeDate { get; set; }

        /// <summary>
        /// duration
        /// </summary>
        public string Duration { get; set; }

        /// <summary>
        /// event
        /// </summary>
        public string Event { get; set; }

    }
}
