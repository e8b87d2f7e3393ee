/*
 * Carries a play flag and a step value to the callback as one object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// playFlags is false and directStep is -1 when the object is built with new.
    /// </summary>
    [DataContract]
    public class SvDirectFirstPlayNtyData
    {
        /// <summary>
        /// 再生フラグ
        /// </summary>
        [DataMember]
        public bool playFlags;

        /// <summary>
        /// direct STEP
        /// </summary>
        [DataMember]
        public int directStep = -1;


        public delegate void DelegateSvDirectFirstPlayNtyEvent(SvDirectFirstPlayNtyData data);
    }
}
