using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// カメラ関連 PSIAジョイスティックデータ
    /// </summary>
    [DataContract]
    public class SvCamAutoMoveNtyData: BaseData
    {
        /// <summary>
        /// Auto-move kinds numbered 0 to 9; the number is what the handler receives.
        /// </summary>
        public enum MoveType
        {
            /// <summary>
            /// Zero, so also the default value of this enum.
            /// </summary>
            TRACK_OR_FOCUS = 0,
            /// <summary>
            /// Numbered values in order.
            /// </summary>
            TRACK = 1,
            /// <summary>
            /// Start value is 2.
            /// </summary>
            START = 2,
            /// <summary>
            /// Preset sequence value is 3.
            /// </summary>
            PRESET_SEQ = 3,
            /// <summary>
            /// Sort value is 4.
            /// </summary>
            SORT = 4,
            /// <summary>
            /// The four patrol entries run from 5 to 8.
            /// </summary>
            PATROL_1 = 5,
            /// <summary>
            /// Patrol 2 is 6.
            /// </summary>
            PATROL_2 = 6,
            /// <summary>
            /// Patrol 3 is 7.
            /// </summary>
            PATROL_3 = 7,
            /// <summary>
            /// Patrol 4 is 8.
            /// </summary>
            PATROL_4 = 8,
            /// <summary>
            /// END is 9.
            /// </summary>
            END = 9,
            // Names the viewer (016) reads the same kinds under.
            auto = TRACK_OR_FOCUS, autoTrack = TRACK, autoStart = START, autoPrese = PRESET_SEQ, autoOrt = SORT, autoPatrol = PATROL_1, autoPatrol2 = PATROL_2, autoPatrol3 = PATROL_3, autoPatrol4 = PATROL_4, end = END,
            // Names the console (017) uses for the same kinds.
            start = START,

        }
        /// <summary>
        /// The move type is passed beside the data, not inside it.
        /// </summary>
        public delegate void DelegateSvCamAutoMoveNtyEvent(MoveType type, SvCamAutoMoveNtyData data);
    }
}
