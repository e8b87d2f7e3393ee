using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// WcfLiveIPを閉じる通知
    /// </summary>
    [DataContract]
    public class SvCloseNtyData
    {
        /// <summary>
        /// WcfLiveIPを閉じます。
        /// </summary>
        public delegate void DelegateSvCloseNtyEvent();
    }
}
