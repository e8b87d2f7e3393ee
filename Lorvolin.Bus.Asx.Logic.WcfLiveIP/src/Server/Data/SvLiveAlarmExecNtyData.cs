using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Live alarm notice; every int defaults to -1 and message to an empty string, so an unset
    /// field can be told from 0.
    /// </summary>
    [DataContract]
    public class SvLiveAlarmExecNtyData
    {
        /// <summary>
        /// メッセージ内容：表示エリア数
        /// </summary>
        [DataMember]
        public int areaMode = -1;

        /// <summary>
        /// メッセージ内容：画面表示場所
        /// </summary>
        [DataMember]
        public int dispScrNo = -1;

        /// <summary>
        /// メッセージ内容：機器ID
        /// </summary>
        [DataMember]
        public int equipmentID = -1;

        /// <summary>
        /// メッセージ内容：カメラID
        /// </summary>
        [DataMember]
        public int cameraID = -1;

        /// <summary>
        /// メッセージ内容：アラームメッセージデータ
        /// </summary>
        [DataMember]
        public string message = string.Empty;

        /// <summary>
        /// ライブアラーム実行通知コールバック関数のデリゲートを定義します。
        /// ライブアラーム実行通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="data">SvLiveAlarmExecNtyData</param>
        public delegate void DelegateSvLiveAlarmExecNtyEvent(SvLiveAlarmExecNtyData data);
    }
}
