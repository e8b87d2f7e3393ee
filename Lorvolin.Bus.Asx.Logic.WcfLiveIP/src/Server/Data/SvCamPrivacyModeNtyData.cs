using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// プライバシモード制御データ
    /// </summary>
    [DataContract]
    public class SvCamPrivacyModeNtyData : BaseData
    {
        /// <summary>
        /// ON is 0 and OFF is 1.
        /// </summary>
        public enum PrivacyModeType
        {
            /// <summary>
            /// ON is 0.
            /// </summary>
            ON = 0x00,
            /// <summary>
            /// OFF is 1.
            /// </summary>
            OFF = 0x01,
            // Names the viewer (016) reads the same kinds under.
            On = ON, Off = OFF,
        }
        /// <summary>
        /// The type is passed beside the data.
        /// </summary>
        public delegate void DelegateSvCamPrivacyModeNtyEvent(PrivacyModeType type, SvCamPrivacyModeNtyData data);
    }
}
