using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// START is 0 and STOP is 1.
    /// </summary>
    [DataContract]
    public class SvImageSendNtyData
    {
        /// <summary>
        /// The type is the only thing passed.
        /// </summary>
        public enum SendType
        {
            /// <summary>
            /// 送信開始
            /// </summary>
            START = 0x00,

            /// <summary>
            /// 送信停止
            /// </summary>
            STOP = 0x01,
            // Names the viewer (016) reads the same kinds under.
            Start = START, Stop = STOP,
            // The console's (017) name for the start.
            Normal = START,
        }

        /// <summary>
        /// 映像送信制御通知コールバック関数のデリゲートを定義します。
        /// 映像送信制御通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="type">処理種別</param>
        public delegate void DelegateSvImageSendNtyEvent(SendType type);
    }
}
