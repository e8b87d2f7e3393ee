using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 置き換え表示ありの選択エリア通知データ
    /// </summary>
    [DataContract]
    public class SvChangeSelectAreaNtyData
    {
        /// <summary>
        /// メッセージ内容：カメラID。
        /// </summary>
        [DataMember]
        public int CameraID = -1;

        /// <summary>
        /// 置き換え表示ありの選択エリア通知コールバック関数のデリゲートを定義します。
        /// 置き換え表示ありの選択エリア通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="data">SvChangeSelectAreaNtyData</param>
        public delegate void DelegateSvChangeSelectAreaNtyEvent(SvChangeSelectAreaNtyData data);
    }
}
