using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// WcfLiveIP撮影関連クラス
    /// </summary>
    [DataContract]
    public class SvCamFocusNtyData: BaseData
    {
        /// <summary>
        /// カメラフォーカス処理種別
        /// </summary>
        public enum FocusType
        {
            /// <summary>
            /// AUTO is 0, so it is the enum default.
            /// </summary>
            AUTO = 0,
            /// <summary>
            /// NEAR is 1.
            /// </summary>
            NEAR = 1,
            /// <summary>
            /// FAR is 2.
            /// </summary>
            FAR = 2,
            /// <summary>
            /// END is 3.
            /// </summary>
            END = 3,
            // Names the viewer (016) reads the same kinds under.
            auto = AUTO, near = NEAR, far = FAR, end = END,
        }

        // DelegateSvCamFocusNtyEventデリゲートの実装
        public delegate void DelegateSvCamFocusNtyEvent(FocusType type, SvCamFocusNtyData data);
    }
}
