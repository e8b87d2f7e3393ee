/*
 * Adds a camera ID and key text to the inherited area fields, handed to one callback.
 */
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvSetCipherKeyNtyData: BaseData
    {
        /// <summary>
        /// No initializer, so it is 0 when built with new, unlike the -1 used by the other ID
        /// fields.
        /// </summary>
        [DataMember]
        public int cameraId;

        [DataMember]
        public string cipherKey = string.Empty;

        public delegate void DelegateSvSetCipherKeyNtyEvent(SvSetCipherKeyNtyData data);


    }

   
}
