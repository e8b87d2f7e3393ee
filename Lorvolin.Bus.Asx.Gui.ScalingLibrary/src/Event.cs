/*
 * Declares the handler type for events that carry an OutputLogEventArgs_SL.
 */
using System.Windows.Forms;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    #region OutputLogイベント用クラス定義
    public delegate void OutputLogEventHandler(object sender, OutputLogEventArgs_SL e);
    #endregion
}
