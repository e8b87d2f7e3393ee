using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 黒画解除状態通知データ
    /// </summary>
    [DataContract]
    public class SvResetSelNtyData
    {
        /// <summary>
        /// 黒画解除状態通知の種類(SvResetSelNtyDataで使用)
        /// </summary>
        public enum ResetType
        {
            /// <summary>
            /// ALARM
            /// </summary>
            ALARM,

            /// <summary>
            /// ERROR
            /// </summary>
            ERROR,

            /// <summary>
            /// MANUAL
            /// </summary>
            MANUAL,

            /// <summary>
            /// MUTE
            /// </summary>
            MUTE,
            // Names the viewer (016) reads the same kinds under.
            AlarmReset = ALARM, ErrorReset = ERROR, ManualAlarmReset = MANUAL, MuteReset = MUTE,
            // Names the console (017) uses.
            Alarm = ALARM, Error = ERROR, Mute = MUTE,
            MANUAL_ALARM = MANUAL,
            // The operation reset (017) sends the mute value 0 after setting the volume.
            Ichiban = MUTE,

        };

        /// <summary>選択状態</summary>
        [DataMember]
        public Int32 val = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">黒画解除状態通知の種類</param>
        /// <param name="data">黒画解除状態通知データ</param>
        public delegate void DelegateSvResetSelNtyEvent(ResetType type, SvResetSelNtyData data);
    }
}
