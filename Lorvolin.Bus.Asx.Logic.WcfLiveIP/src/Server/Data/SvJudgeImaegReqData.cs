using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// A DataContract like its base, which holds the area fields.
    /// </summary>
    [DataContract]
    public class SvJudgeImaegReqData: BaseData
    {
        /// <summary>
        /// Returns SvJudgeImaegReqDataRes.
        /// </summary>
        public delegate SvJudgeImaegReqDataRes DelegateSvJudgeImaegReqEvent(SvJudgeImaegReqData data);
    }
}
