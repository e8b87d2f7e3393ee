/*
 * Wraps one serialized string field, alarmMessage, as a WCF data contract.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public struct AdditionImageInfo
    {
        [DataMember]
        public string alarmMessage;
    }
}
