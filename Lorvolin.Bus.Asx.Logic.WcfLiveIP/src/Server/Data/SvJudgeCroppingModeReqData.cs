/*
 * A request with no input: its parameterless handler returns the cropping-state reply.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvJudgeCroppingModeReqData
    {
        public delegate SvJudgeCroppingModeReqDataRes DelegateSvJudgeCroppingModeReqEvent();
    }
}
