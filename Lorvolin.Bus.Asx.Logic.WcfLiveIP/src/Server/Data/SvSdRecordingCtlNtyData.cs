using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// SD-REC制御のNTY通知
    /// </summary>
    [DataContract]
    public class SvSdRecordingCtlNtyData : BaseData
    {
        /// <summary>
        /// SD-REC制御の種類(SvSdRecordingCtlNtyDataで使用)
        /// </summary>
        public enum SdRecordingType
        {
            /// <summary>
            /// START
            /// </summary>
            START,

            /// <summary>
            /// STOP
            /// </summary>
            STOP,
            // Names the viewer (016) reads the same kinds under.
            RecStart = START, RecEnd = STOP,
            // Names the console (017) uses.
            Start = START, Stop = STOP,

        };

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">SD-REC制御の種類</param>
        /// <param name="data">SD-REC制御のNTY通知</param>
        public delegate void DelegateSvSdRecordingCtlNtyEvent(SdRecordingType type, SvSdRecordingCtlNtyData data);
    }
}
