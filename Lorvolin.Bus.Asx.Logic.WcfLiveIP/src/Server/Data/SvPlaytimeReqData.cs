/*
 * A request with no input; its parameterless handler returns the play time reply.
 */
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvPlaytimeReqData
    {
        public delegate SvPlaytimeReqDataRes DelegateSvPlaytimeReqEvent();
    }
}
