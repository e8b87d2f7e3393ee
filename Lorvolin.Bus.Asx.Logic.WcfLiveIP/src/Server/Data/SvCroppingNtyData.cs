using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Cropping notice; the CroppingAreaType value says how to read msgdata.
    /// </summary>
    [DataContract]
    public class SvCroppingNtyData 
    {
        /// <summary>
        /// Values numbered 0 to 3.
        /// </summary>
        public enum CroppingAreaType
        {
            /// <summary>
            /// AREA is 0.
            /// </summary>
            AREA = 0,
            /// <summary>
            /// MODE_CHECK is 1.
            /// </summary>
            MODE_CHECK = 1,
            /// <summary>
            /// RECT_DISPLAY_MODE is 2.
            /// </summary>
            RECT_DISPLAY_MODE = 2,
            /// <summary>
            /// GROUP_ID is 3.
            /// </summary>
            GROUP_ID = 3,
            // Names the viewer (016) reads the same kinds under.
            Create = AREA, DispMode = RECT_DISPLAY_MODE, Group = GROUP_ID, Destroy = 4,
            // Names the console (017) uses: the first kind by number, and the screen's display mode (PC-MOR resets it).
            VALUE_0 = AREA, Screen = RECT_DISPLAY_MODE,
            // More of the console's names: the cut-out frame display ("1" shown, "0" hidden), and ending the cut-out area.
            Display = RECT_DISPLAY_MODE, CANCEL = Destroy, CROPPINGAREATYPE_OFF = Destroy, Clear = Destroy,
            // request = a cropping area request (mode first), release (RELEASE) = the group id sent as "0" or the new group.
            VALUE_3 = GROUP_ID, request = AREA, release = GROUP_ID, RELEASE = GROUP_ID,
            // The console's (017) alarm control ends the cut-out when a live view restarts (the viewer then checks the selected area again).
            OtherStop = Destroy, Live = Destroy,
            // The console's (017) "no cropping (whole)", group "0": area clear, group switch, single camera, operation reset, SD playback.
            ALL = GROUP_ID, NONE = GROUP_ID, None = GROUP_ID, TYPE_FULL = GROUP_ID, CroppingArea = GROUP_ID, SDPlayback = GROUP_ID,
            // Cropping start ("mode,digital,video,area"), and the cut-out ended when PC-MOR turns off.
            START = AREA, DELETE = Destroy,
        }

        /// <summary>
        /// The message is sent as a string; it starts empty.
        /// </summary>
        [DataMember]
        public string msgdata = string.Empty;
        /// <summary>
        /// The type is passed beside the data.
        /// </summary>
        public delegate void DelegateSvCroppingNtyEvent(CroppingAreaType type, SvCroppingNtyData data);
    }
}
