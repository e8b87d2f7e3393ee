/*
 * Carries one serialized flag, false until set, to a callback that takes the whole object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvForcusCamExistNtyData
    {

        [DataMember]
        public bool forcusCameraExistFlg;

        public delegate void DelegateSvForcusCamExistNtyEvent(SvForcusCamExistNtyData data);
    }
}
