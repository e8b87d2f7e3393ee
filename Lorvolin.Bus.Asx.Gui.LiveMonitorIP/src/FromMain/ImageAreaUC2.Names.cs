using System.Windows.Forms;

using ConnectionType = Lorvolin.Bus.Asx.Logic.Equipments.Common.Camera.ConnectionType;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC2 : UserControl
    {
        /// <summary>
        /// Where an area's picture is taken from (ImageInfo.getTarget, as CameraModel.GetTarget):
        /// the consoles' POS play takes it from the equipment (the recorder).
        /// </summary>
        public enum TargetOfImage
        {
            Equipment = ConnectionType.Recorder,
        }
    }
}
