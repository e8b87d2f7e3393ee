using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using static Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvHddCommandNtyData;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Values start at 1, so 0 matches no named command.
    /// </summary>
    [DataContract]
    public class SvHddCommandNtyData
    {
        /// <summary>
        /// Values 1 to 17.
        /// </summary>
        public enum CommandType
        {
            /// <summary>
            /// Last Replay
            /// </summary>
            PLAY_LAST = 1,

            /// <summary>
            /// Rapid Replay Rewind
            /// </summary>
            BACK_FAST_PLAY = 2,

            /// <summary>
            /// Skip Reverse Reproduce
            /// </summary>
            BACK_SKIP = 3,

            /// <summary>
            /// Reverse Reproduce
            /// </summary>
            BACK_PLAY = 4,

            /// <summary>
            /// Reproduce
            /// </summary>
            START_PLAY = 5,

            /// <summary>
            /// Skip Reproduce
            /// </summary>
            SKIP = 6,

            /// <summary>
            /// Rapid Reproduction
            /// </summary>
            FAST_PLAY = 7,

            /// <summary>
            /// Backward Jump
            /// </summary>
            BACK_JUMP = 8,

            /// <summary>
            /// Counter Flip
            /// </summary>
            BACK_FRAME_PLAY = 9,

            /// <summary>
            /// Pause
            /// </summary>
            PAUSE = 10,

            /// <summary>
            /// Stop
            /// </summary>
            STOP_PLAY = 11,

            /// <summary>
            /// Flip Forward
            /// </summary>
            FRAME_PLAY = 12,

            /// <summary>
            /// Forward Jump
            /// </summary>
            JUMP = 13,

            /// <summary>
            /// Speed Up
            /// </summary>
            SPEED_UP = 14,

            /// <summary>
            /// Speed Down
            /// </summary>
            SPEED_DOWN = 15,

            /// <summary>
            /// Recording Start
            /// </summary>
            RECORD_START = 16,

            /// <summary>
            /// Recording Stop
            /// </summary>
            RECORD_STOP = 17,
            // Names the viewer (016) reads the same kinds under.
            WM_HDD_C_GOTO_LAST = PLAY_LAST, WM_HDD_C_BACK_FAST = BACK_FAST_PLAY, WM_HDD_C_BACK_SKIP = BACK_SKIP, WM_HDD_C_BACK = BACK_PLAY, WM_HDD_C_PLAY = START_PLAY, WM_HDD_C_SKIP = SKIP, WM_HDD_C_FAST = FAST_PLAY, WM_HDD_C_BACKJUMP = BACK_JUMP, WM_HDD_C_BACK_FRAME = BACK_FRAME_PLAY, WM_HDD_C_PAUSE = PAUSE, WM_HDD_C_STOP = STOP_PLAY, WM_HDD_C_FRAME = FRAME_PLAY, WM_HDD_C_SPEED = JUMP, WM_HDD_C_SPEEDUP_INTERVAL = SPEED_UP, WM_HDD_C_SPEEDDOWN_INTERVAL = SPEED_DOWN, WM_HDD_C_START_REC = RECORD_START, WM_HDD_C_STOP_REC = RECORD_STOP,
            // Names the console (017) uses when PC-MOR starts: back to the latest picture, and stop.
            HddHistoryToNow = PLAY_LAST, HddClose = STOP_PLAY,
            // 017: the latest picture (TYPE_1), and recording start/stop by number.
            TYPE_1 = PLAY_LAST, VALUE_16 = RECORD_START, VALUE_17 = RECORD_STOP,
            // The console's (017) HDD play panel names the same commands.
            LATEST_PLAY = PLAY_LAST, REV_REPLAY_FAST = BACK_FAST_PLAY, REV_SKIP = BACK_SKIP, REV_PLAY = BACK_PLAY, PLAY = START_PLAY,
            FAST = FAST_PLAY, REV_SEEK = BACK_JUMP, REV_FRAME = BACK_FRAME_PLAY, STOP = STOP_PLAY, FRAME_ADVANCE = FRAME_PLAY, SEEK = JUMP,
            AddMoveSpeed = SPEED_UP, SubMoveSpeed = SPEED_DOWN, HDD_REC_START = RECORD_START, HDD_REC_STOP = RECORD_STOP,
            // 017: play stopped for a display change, and the HDD play command sent again under PC-MOR.
            DisplayChangeReq = STOP_PLAY, HDD_RESTART = START_PLAY, HDD_RESTART_TOP = START_PLAY,
        }

        /// <summary>
        /// An IntPtr is a process-local pointer; its value means nothing to another process.
        /// </summary>
        [DataMember]
        public System.IntPtr IParam;

        /// <summary>
        /// The command type is passed beside the data.
        /// </summary>
        public delegate void DelegateSvHddCommandNtyEvent(CommandType type, SvHddCommandNtyData data);
    }
}
