using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// sound state notify data class
    /// </summary>
    [DataContract]
    public class ClSoundStateNtyData
    {
        /// <summary>
        /// Delegate for ClSoundStateNtyEvent.
        /// </summary>
        /// <param name="type">ClSoundStateNtyData.SoundType.</param>
        public delegate void DelegateClSoundStateNtyEvent(SoundType type);
        /// <summary>
        /// sound type
        /// </summary>
        public enum SoundType : int
        {
            /// <summary>
            /// no sound
            /// </summary>
            NO = 0,
            /// <summary>
            /// sound gray icon
            /// </summary>
            GRAY = 1,
            /// <summary>
            /// sound normal
            /// </summary>
            STATE = 2,
            /// <summary>
            /// sound mute
            /// </summary>
            MUTE = 3,
            // Names the viewer (016) reads the same kinds under.
            On = STATE, SPEAKER_ON = STATE, Mute = MUTE, SPEAKER_OFF = MUTE, UnCheckSound = GRAY,
            // Names the console (017) shows the button under: none, active, greyed while sound goes out, muted.
            Invalid = NO, SpeakerActive = STATE, SoundOutActive = GRAY, SoundInMuteActive = MUTE,
        }
    }
}
