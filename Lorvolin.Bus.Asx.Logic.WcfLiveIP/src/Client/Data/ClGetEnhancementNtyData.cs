/*
 * Carries two flags, judgeImage and enable, and two ints, judgeCropping and areaMode, that start
 * at -1, passed whole to the delegate declared here.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ClGetEnhancementNtyData
    {
        [DataMember]
        public bool judgeImage;
        [DataMember]
        public bool enable;
        [DataMember]
        public int judgeCropping = -1;
        [DataMember]
        public int areaMode = -1;

        public delegate void DelegateClGetEnhancementNtyEvent(ClGetEnhancementNtyData data);
    }
}
