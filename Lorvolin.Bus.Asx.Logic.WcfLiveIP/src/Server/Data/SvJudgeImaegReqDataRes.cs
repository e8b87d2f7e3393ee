/*
 * Reply to the image judgment request: a judgment flag beside the inherited result flag.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvJudgeImaegReqDataRes: BaseResData
    {
        /// <summary>
        /// 画像判定 
        /// </summary>
        [DataMember]
        public bool judgeImage;
    }
}
