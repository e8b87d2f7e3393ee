/*
 * The class holds no data members; its callback takes the scale as a plain double argument.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvSetDisplayScaleNtyData
    {


        // DelegateSvSetDisplayScaleNtyEventデリゲートの実装
        public delegate void DelegateSvSetDisplayScaleNtyEvent(double scale);
    }
}
