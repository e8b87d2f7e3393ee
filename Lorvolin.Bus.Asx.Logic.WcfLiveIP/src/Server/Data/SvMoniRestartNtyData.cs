using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// モニタリング個別再開以下のNTY通知
    /// </summary>
    [DataContract]
    public class SvMoniRestartNtyData
    {
        /// <summary>
        /// 再開種類
        /// </summary>
        public enum RestartType
        {
            /// <summary>
            /// モニタリング個別再開
            /// </summary>
            DEL,
            /// <summary>
            /// 通知異常モニタリング再開
            /// </summary>
            NOGOOD,
            // Names the viewer (016) reads the same kinds under.
            REQUEST = DEL, FROM_NO_GOOD = NOGOOD,
            // The console's (017) names: restart after a media receive timeout; monitor stop on event, health or power errors (the viewer takes no restart for it).
            Play = DEL, Stop = 2,
        } ;


        /// <summary>機器ID</summary>
        [DataMember]
        public Int32 EquipmentId = -1;

        /// <summary>カメラID</summary>
        [DataMember]
        public Int32 CameraId = -1;


        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">再開種類</param>
        /// <param name="data">モニタリング再開通知データ</param>
        public delegate void DelegateSvMoniRestartNtyEvent(RestartType type,SvMoniRestartNtyData data);
    }
}
