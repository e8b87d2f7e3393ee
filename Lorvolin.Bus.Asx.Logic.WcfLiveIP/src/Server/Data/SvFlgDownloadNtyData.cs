/*
 * Carries two integer state values, each -1 when built with new, to a callback that receives the
 * whole object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvFlgDownloadNtyData
    {
        [DataMember]
        public int CtlPnlChk = -1;

        /// <summary>
        /// 状態判定
        /// </summary>
        [DataMember]
        public int flgDlForm = -1;

        public delegate void DelegateSvFlgDownloadNtyEvent(SvFlgDownloadNtyData data);
    }
}
