using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 音声ボリューム情報通知データ
    /// </summary>
    [DataContract]
    public class SvVolumeNtyData
    {
        /// <summary>
        /// 音声ボリューム情報の種類(SvVolumeNtyDataで使用)
        /// </summary>
        public enum VolumeType
        {
            /// <summary>
            /// VOLUME
            /// </summary>
            VOLUME,

            /// <summary>
            /// VOL_INIT
            /// </summary>
            VOL_INIT,
            // Names the viewer (016) reads the same kinds under.
            Increment = VOLUME, Set = VOL_INIT,
            // Names the console (017) sets a level under (line volume 8-10, the live play volume).
            Line = VOL_INIT, LivePlay = VOL_INIT,

        }

        /// <summary>ボリューム値</summary>
        [DataMember]
        public Int32 volume = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">音声ボリューム情報の種類</param>
        /// <param name="data">音声ボリューム情報通知データ</param>
        public delegate void DelegateSvVolumeNtyEvent(VolumeType type, SvVolumeNtyData data);
    }

    /// <summary>
    /// 音声情報通知データ
    /// </summary>
    [DataContract]
    public class SvSoundNtyData
    {
        /// <summary>
        /// 音声情報の種類(SvSoundNtyDataで使用)
        /// </summary>
        public enum SoundType
        {
            /// <summary>
            /// RECEIVE
            /// </summary>
            RECEIVE,

            /// <summary>
            /// SEND
            /// </summary>
            SEND,
            // Names the viewer (016) reads the same kinds under.
            Receive = RECEIVE, Send = SEND,
            // Names the console (017) uses: line audio in (listen) and the microphone out.
            Line = RECEIVE, Mic = SEND,

        }

        /// <summary>値</summary>
        [DataMember]
        public Int32 val = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">音声情報の種類</param>
        /// <param name="data">音声情報通知データ</param>
        public delegate void DelegateSvSoundNtyEvent(SoundType type, SvSoundNtyData data);
    }
}
