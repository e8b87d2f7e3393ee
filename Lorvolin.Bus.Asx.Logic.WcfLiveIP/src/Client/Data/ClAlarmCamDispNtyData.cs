/*
 * Serializable payload that names an equipment and a camera by ID, both -1 until set, and carries
 * a handle and a message. The message starts non-null.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>カメラ状態を表示するための接続状態を確認する通知.</summary>
    [DataContract]
    public class ClAlarmCamDispNtyData
    {
        /// <summary>
        /// 処理ハンドル.
        /// </summary>
        [DataMember]
        public IntPtr handle;

        [DataMember]
        public int equipmentID = -1;
        [DataMember]
        public int cameraId = -1;
        [DataMember]
        public string message = string.Empty;

        public delegate void DelegateClAlarmCamDispNtyEvent(ClAlarmCamDispNtyData data);
    }
}
