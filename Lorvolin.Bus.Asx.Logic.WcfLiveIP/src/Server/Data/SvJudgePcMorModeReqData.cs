/*
 * Its handler takes no argument and returns the PC or MOR reply.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvJudgePcMorModeReqData
    {
        /// <summary>
        /// Defaults to the text "-1", not to an empty string.
        /// </summary>
        [DataMember]
        public string msgdata = "-1";


        public delegate SvJudgePcMorModeReqDataRes DelegateSvJudgePcMorModeReqEvent();
    }
}
