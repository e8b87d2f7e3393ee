/*
 * Adds an enable flag, false until set, to the inherited area fields; the callback receives the
 * whole object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvGetEnhancementNtyData: BaseData
    {
        [DataMember]
        public bool enable;

        public delegate void DelegateSvGetEnhancementNtyEvent(SvGetEnhancementNtyData data);
    }
}
