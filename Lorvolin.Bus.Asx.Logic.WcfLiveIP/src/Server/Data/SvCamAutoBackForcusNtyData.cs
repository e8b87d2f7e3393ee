/*
 * Adds no fields to BaseData; the callback receives only the inherited area count and selected
 * area.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamAutoBackForcusNtyData: BaseData
    {
        public delegate void DelegateSvCamAutoBackForcusNtyEvent(SvCamAutoBackForcusNtyData data);
    }
}
