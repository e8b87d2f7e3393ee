/*
 * Area selection notice: the inherited area count and selected area travel together with a process
 * index, and the callback receives the whole object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// エリア選択通知データ
    /// </summary>
    [DataContract]
    public class SvAreaSelectNtyData : BaseData
    {


        /// <summary>
        /// Serialized with the inherited fields; it is -1 until the sender sets it.
        /// </summary>
        [DataMember]
        public int procIdx = -1;


        /// <summary>
        /// エリア選択通知コールバック関数のデリゲートを定義します。
        /// エリア選択通知を受信すると尓ばれます。
        /// </summary>
        /// <param name="data">SvAreaSelectNtyData</param>
        public delegate void DelegateSvAreaSelectNtyEvent(SvAreaSelectNtyData data);
    }
}
