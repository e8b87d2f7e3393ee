/*
 * A request, not a one-way notice: its handler takes the inherited area fields and returns a reply
 * object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvDistortionCorrectionReqData: BaseData
    { 
        public delegate SvDistortionCorrectionReqDataRes DelegateSvDistortionCorrectionReqEvent(SvDistortionCorrectionReqData data);
    }
}
