using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// コントローラパンチルト制御通知データ
    /// </summary>
    [DataContract]
    public class SvCtrlerPantiltNtyData: BaseData
    {
        /// <summary>
        /// START is 0 and END is 1.
        /// </summary>
        public enum PantiltType
        {
            /// <summary>
            /// START is 0.
            /// </summary>
            START = 0x00,
            /// <summary>
            /// 停止
            /// </summary>
            END = 0x01,
            // Names the viewer (016) reads the same kinds under.
            Start = START, End = END,
            // Names the console (017) uses for the same kinds.
            control = START, stop = END,
        }

        /// <summary>
        /// pan is -1 when unset.
        /// </summary>
        [DataMember]
        public int pan = -1;

        /// <summary>
        /// tilt is -1 when unset.
        /// </summary>
        [DataMember]
        public int tilt = -1;

        /// <summary>
        /// zoom is -1 when unset.
        /// </summary>
        [DataMember]
        public int zoom = -1;

        /// <summary>
        /// direct is empty when unset.
        /// </summary>
        [DataMember]
        public string direct = string.Empty;

        /// <summary>
        /// コントローラパンチルト制御通知コールバック関数のデリゲートを定義します。
        /// ASR500Pantiltにて実装してください。
        /// </summary>
        /// <param name="type">種別</param>
        /// <param name="data">受信データ</param>
        public delegate void DelegateSvCtrlerPantiltNtyEvent(PantiltType type, SvCtrlerPantiltNtyData data);


    }
}
