/*
 * Declares a parameterless callback for the close notice; the class carries no data members, only
 * the delegate type.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvASR500PantiltCloseNtyData
    {
        /// <summary>
        /// ASR500Pantilt(WcfLiveIP)を閉じる通知
        /// </summary>
        public delegate void DelegateSvASR500PantiltCloseNtyEvent();
    }
}
