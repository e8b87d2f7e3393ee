using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Not a DataContract itself; the base holds the area fields.
    /// </summary>
    public class SvJudgeImaegReqData: BaseData
    {
        /// <summary>
        /// Returns SvJudgeImaegReqDataRes.
        /// </summary>
        public delegate SvJudgeImaegReqDataRes DelegateSvJudgeImaegReqEvent(SvJudgeImaegReqData data);
    }
}
