/*
 * Reply to the distortion correction request, adding one flag beside the inherited result flag.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvDistortionCorrectionReqDataRes: BaseResData
    {
        /// <summary>
        /// 歪み補正値取得 
        /// </summary>
        [DataMember]
        public bool getDisioration;

    }
}
