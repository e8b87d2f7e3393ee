/*
 * Reply giving a shared-terminal screen index and a selected position, both -1 when built with
 * new, beside the inherited result flag.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvSelectPosReqDataRes : BaseResData
    {
        /// <summary>
        /// 共用端末画面番号
        /// </summary>
        [DataMember]
        public int liveMonitorIPIdx = -1;

        /// <summary>
        /// 選択位置
        /// </summary>
        [DataMember]
        public int selectPositon = -1;
    }
}
