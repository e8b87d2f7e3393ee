/*
 * Adds nothing to BaseData; its callback reads only the inherited area count and selected area.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvChangeRaiseNumberOfAreaData: BaseData
    {
        public delegate void DelegateSvChangeRaiseNumberOfAreaEvent(SvChangeRaiseNumberOfAreaData data);

    }
}
