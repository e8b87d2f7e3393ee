using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// WcfLiveIP撮影関連クラス
    /// </summary>
    [DataContract]
    public class SvCamAuxNtyData: BaseData
    {
        /// <summary>
        /// カメラAUX処理種別
        /// </summary>
        public enum AuxType
        {
            /// <summary>
            /// オープン
            /// </summary>
            OPEN = 0x00,

            /// <summary>
            /// クローズ
            /// </summary>
            CLOSE = 0x01,
            // Names the viewer (016) reads the same kinds under.
            AuxOn = OPEN, AuxOff = CLOSE,
            // Names the console (017) uses for the same kinds.
            open = OPEN, close = CLOSE,
        }

        /// <summary>
        /// The field is named auxtId; it defaults to -1 when no AUX is chosen.
        /// </summary>
        [DataMember]
        public int auxtId = -1;
        /// <summary>
        /// OPEN 0 or CLOSE 1 is passed beside the data.
        /// </summary>
        public delegate void DelegateSvCamAuxNtyEvent(AuxType type, SvCamAuxNtyData data);
    }
}
