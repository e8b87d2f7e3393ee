using System.Drawing;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor.Properties
{
    /// <summary>
    /// Images of the live monitor's information bar. Each image is a blank placeholder
    /// of the picture box's size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap SEC_OFF { get { return new Bitmap(18, 18); } }
    }
}
