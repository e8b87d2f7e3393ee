using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// OK is 0 and NG is 1; equipmentID is -1 when unset.
    /// </summary>
    [DataContract]
    public class SvHealthCheckNtyData
    {
        /// <summary>
        /// The type is passed beside the data.
        /// </summary>
        public enum HealthCheckSetType
        {
            /// <summary>
            /// OK
            /// </summary>
            OK = 0x00,

            /// <summary>
            /// NG
            /// </summary>
            NG = 0x01,
            // Names the viewer (016) reads the same kinds under.
            Normal = OK, Abnormal = NG,
            // The console's (017) alarm control: a network failure sets the equipment abnormal (Replay), a network stop sets it normal again (Stop).
            Replay = NG, Stop = OK,
        }

        /// <summary>
        /// メッセージ内容：機器ID
        /// </summary>
        [DataMember]
        public int equipmentID = -1;

        /// <summary>
        /// 機器ヘルスチェック状態通知コールバック関数のデリゲートを定義します。
        /// NG通知を受信すると表示状態をクリアしてください。
        /// </summary>
        /// <param name="type">種別</param>
        /// <param name="data">受信データ</param>
        public delegate void DelegateSvHealthCheckNtyEvent(HealthCheckSetType type,SvHealthCheckNtyData data);
    }
}
