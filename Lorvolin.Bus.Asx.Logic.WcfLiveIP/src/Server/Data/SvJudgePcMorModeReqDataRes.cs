/*
 * Reply carrying one PC or MOR flag beside the inherited result flag, both false until set.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvJudgePcMorModeReqDataRes: BaseResData
    {
        /// <summary>
        /// P/C or MORチェック 
        /// </summary>
        [DataMember]
        public bool judgePcMor;
    }
}
