/*
 * Camera date display state notice: one serialized flag, handed to the callback as the whole
 * object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// statusIndication has no initializer, so it is false until the sender sets it.
    /// </summary>
    [DataContract]
    public class SvCamDateChangeNtyData
    {
        /// <summary>
        /// ステータス表示
        /// </summary>
        [DataMember]
        public bool statusIndication;

        /// <summary>
        /// カメラ日時表示状態通知コールバック関数のデリゲートを定義します。
        /// カメラ日時表示状態通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="data">SvCamDateChangeNtyData</param>
        public delegate void DelegateSvCamDateChangeNtyEvent(SvCamDateChangeNtyData data);
    }
}
