using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// カメラパンチルト制御通知データ
    /// </summary>
    [DataContract]
    public class SvCamPantiltNtyData: BaseData
    {
        /// <summary>
        /// Directions go clockwise from UP 0 to LUP 7; XY 8 uses the X and Y fields.
        /// </summary>
        public enum PantiltPantiltType
        {

            /// <summary>
            /// UP is 0 and the default.
            /// </summary>
            UP = 0,
            /// <summary>
            /// RUP is 1.
            /// </summary>
            RUP = 1,
            /// <summary>
            /// RIGHT is 2.
            /// </summary>
            RIGHT = 2,
            /// <summary>
            /// RDOWN is 3.
            /// </summary>
            RDOWN = 3,
            /// <summary>
            /// DOWN is 4.
            /// </summary>
            DOWN = 4,
            /// <summary>
            /// LDOWN is 5.
            /// </summary>
            LDOWN = 5,
            /// <summary>
            /// LEFT is 6.
            /// </summary>
            LEFT = 6,
            /// <summary>
            /// LUP is 7.
            /// </summary>
            LUP = 7,
            /// <summary>
            /// XY is 8 and uses X and Y.
            /// </summary>
            XY = 8,
            /// <summary>
            /// PAD_END is 9.
            /// </summary>
            PAD_END = 9,
            /// <summary>
            /// END is 10.
            /// </summary>
            END = 10,
            // Names the viewer (016) reads the same kinds under.
            up = UP, rightUp = RUP, right = RIGHT, rightDown = RDOWN, down = DOWN, leftDown = LDOWN, left = LEFT, leftUp = LUP, PanTiltPad = XY, PanTiltPadEnd = PAD_END, end = END,
        }

        /// <summary>
        /// X座標
        /// </summary>
        [DataMember]
        public int X = -1;

        /// <summary>
        /// Y座標
        /// </summary>
        [DataMember]
        public int Y = -1;

        /// <summary>
        /// カメラパンチルト制御通知コールバック関数のデリゲートを定義する。
        /// ASR500Pantiltにて実装してください。
        /// </summary>
        /// <param name="type">種別</param>
        /// <param name="data">受信データ</param>
        public delegate void DelegateSvCamPantiltNtyEvent(PantiltPantiltType type, SvCamPantiltNtyData data);


    }
}
