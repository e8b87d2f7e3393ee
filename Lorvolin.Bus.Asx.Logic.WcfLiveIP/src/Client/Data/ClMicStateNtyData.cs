using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// mic state notify data class
    /// </summary>
    [DataContract]
    public class ClMicStateNtyData
    {
        /// <summary>
        /// Delegate for ClMicStateNtyEvent.
        /// </summary>
        /// <param name="type">ClMicStateNtyData.MicType.</param>
        public delegate void DelegateClMicStateNtyEvent(MicType type);
        /// <summary>
        /// mic type
        /// </summary>
        public enum MicType : int
        {
            /// <summary>
            /// no mic
            /// </summary>
            NO = 0,
            /// <summary>
            /// mic normal
            /// </summary>
            STATE = 1,
            /// <summary>
            /// mic gray icon
            /// </summary>
            GRAY = 2,
            /// <summary>
            /// mic mute
            /// </summary>
            MUTE = 3,
            // Names the viewer (016) reads the same kinds under.
            Nothing = NO, Camera = STATE, HeadSet = GRAY, Dual = MUTE,
            // Names the console (017) shows the button under: none, active, greyed while sound goes out, muted.
            InactiveOrActiveNone = NO, MicActive = STATE, SoundOutActive = GRAY, MuteActive = MUTE,
            // The console's (017) mic button: the shown state it switches from (mic on: Off turns it off; muted: Mute turns it on).
            Off = STATE, Mute = MUTE,
        }
    }
}
