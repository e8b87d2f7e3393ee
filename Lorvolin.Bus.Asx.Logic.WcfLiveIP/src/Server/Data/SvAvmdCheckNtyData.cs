using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAvmdCheckNtyData
    {
        /// <summary>
        /// FLAME is 0 and TRACE is 1; the value travels beside val, which is -1 when unset.
        /// </summary>
        public enum AvmdType
        {
            /// <summary>
            /// フレーム
            /// </summary>
            FLAME = 0x00,

            /// <summary>
            /// トレース
            /// </summary>
            TRACE = 0x01,
            // Names the viewer (016) reads the same kinds under.
            AVMD = FLAME, TRACELINE = TRACE,
            // Names the console (017) uses.
            FramePlay = FLAME, TraceLine = TRACE,
            AvmdFrameDisplay = FLAME, Frame = FLAME, AvmdTraceDisplay = TRACE,
        }

        /// <summary>
        /// 値
        /// </summary>
        [DataMember]
        public int val = -1;

        /// <summary>
        /// 自カメラナビ映像枠表示通知コールバック関数のデリゲートを定義します。
        /// ASR500Pantiltにて実装してください。
        /// </summary>
        /// <param name="type">表示種別</param>
        /// <param name="data">データ</param>
        public delegate void DelegateSvAvmdCheckNtyEvent(AvmdType type, SvAvmdCheckNtyData data);

    }
}
