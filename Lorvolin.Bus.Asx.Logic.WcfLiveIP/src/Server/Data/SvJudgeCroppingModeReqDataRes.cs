/*
 * Reply adding an integer cropping check, -1 until set, beside the inherited result flag.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvJudgeCroppingModeReqDataRes: BaseResData
    {
        /// <summary>
        /// 切取中チェック 
        /// </summary>
        [DataMember]
        public int judgeCropping = -1;
    }
}
