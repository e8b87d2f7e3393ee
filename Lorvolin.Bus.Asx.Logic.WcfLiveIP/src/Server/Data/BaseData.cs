/*
 * Holds the display area count and selected area that many notice and request contracts inherit,
 * so both travel with each of them.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Both fields start at -1 when the object is built with new.
    /// </summary>
    [DataContract]
    public class BaseData
    {
        /// <summary>
        /// メッセージ内容：表示エリア数
        /// </summary>
        [DataMember]
        public int areaMode = -1;

        /// <summary>
        /// 選択エリア
        /// </summary>
        [DataMember]
        public int selectArea = -1;
    }
}
