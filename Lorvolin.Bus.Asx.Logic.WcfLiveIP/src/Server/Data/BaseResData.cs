/*
 * Base reply contract: each derived reply adds its own fields beside this serialized result flag.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class BaseResData
    {
        /// <summary>
        /// 結果
        /// </summary>
        [DataMember]
        public bool result;
    }
}
