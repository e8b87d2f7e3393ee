/*
 * Group switch notice: one group order value, handed to the callback as the whole object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// groupSeq is -1 when built with new, so an unset value differs from order 0.
    /// </summary>
    [DataContract]
    public class SvGroupChangeNtyData
    {
        /// <summary>
        /// グループ順序
        /// </summary>
        [DataMember]
        public int groupSeq = -1;

        /// <summary>
        /// グループ切替え通知コールバック関数のデリゲートを定義します。
        /// グループ切替え通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="data">SvGroupChangeNtyData</param>
        public delegate void DelegateSvGroupChangeNtyEvent(SvGroupChangeNtyData data);
    }

}
