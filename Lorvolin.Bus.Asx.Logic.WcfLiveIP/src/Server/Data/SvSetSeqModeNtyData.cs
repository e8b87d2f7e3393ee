/*
 * No data members; the callback receives the screen mode as a plain integer argument.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvSetSeqModeNtyData
    {
        // DelegateSvSetSeqModeNtyEventデリゲートの実装
        public delegate void DelegateSvSetSeqModeNtyEvent(int screenMode);
    }
}
