using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// WcfLiveIP撮影関連クラス
    /// </summary>
    [DataContract]
    public class SvCamZoomNtyData: BaseData
    {
        /// <summary>
        /// カメラズーム処理種別
        /// </summary>
        public enum ZoomType
        {
            /// <summary>
            /// マイナス
            /// </summary>
            MINUS = 0x00,
            /// <summary>
            /// プラス
            /// </summary>
            PLUS = 0x01,

            /// <summary>
            /// 停止
            /// </summary>
            END = 0x02,

            /// <summary>
            /// 光学ズーム初期動作
            /// </summary>
            RESET = 0x03,
            // Names the viewer (016) reads the same kinds under.
            minus = MINUS, plus = PLUS, end = END, reset = RESET,
        }

        // SvCamZoomNtyEventデリゲートの実装
        public delegate void DelegateSvCamZoomNtyEvent(ZoomType type, SvCamZoomNtyData data);
    }
}
