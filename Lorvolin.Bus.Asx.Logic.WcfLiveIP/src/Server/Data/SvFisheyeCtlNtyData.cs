using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 方向入力制御通知データ
    /// </summary>
    [DataContract]
    public class SvFisheyeCtlNtyData
    {
        /// <summary>
        /// 方向入力制御種別
        /// </summary>
        public enum FisheyeCtlDataType
        {
            /// <summary>
            /// レジストリ情報読み込み
            /// </summary>
            REGISTRY_READ = 0x00,

            /// <summary>
            /// レジストリ情報書き込み
            /// </summary>
            REGISTRY_WRITE = 0x01,

            /// <summary>
            /// 展開方向画面表示
            /// </summary>
            CONTROL_DISPLAY = 0x02,

            /// <summary>
            /// 設定変更受信
            /// </summary>
            RECEIVE_CHANGE = 0x03,

            /// <summary>
            /// Value 4; the other four values have their own comments.
            /// </summary>
            DELETE_PLAYCROPLIST = 0x04,
            // Names the viewer (016) reads the same kinds under.
            Display = CONTROL_DISPLAY, Position = RECEIVE_CHANGE, ClearFootPrints = DELETE_PLAYCROPLIST, Close = 0x05, Check = 0x06,
            // The console's (017) names: by number, and the stop of the extraction when play stops (the control closes).
            VALUE_4 = DELETE_PLAYCROPLIST, EXTRACT_NORMAL_STOP = Close,
            // The console's (017) alarm control: after a live restart the viewer checks again whether the focused area shows fish-eye video.
            Restart = Check,
            // The console's (017) names: virtual PTZ positions reset, receive mode change again, control closed/shown around a sequence.
            All = DELETE_PLAYCROPLIST, ClearAllPtzPreset = DELETE_PLAYCROPLIST, Change = RECEIVE_CHANGE,
            DISABLE = Close, ENABLE = Display, Mode_SingleToOmni = Close, Mode_Normal = Display,
        }

        /// <summary>
        /// メッセージ内容：カメラID
        /// </summary>
        [DataMember]
        public int cameraID = -1;

        /// <summary>
        /// メッセージ内容：機器ID
        /// </summary>
        [DataMember]
        public int equipmentID = -1;

        /// <summary>
        /// 方向入力制御通知コールバック関数のデリゲートを定義します。
        /// 方向入力制御通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="type">種別</param>
        /// <param name="data">受信データ</param>
        public delegate void DelegateSvFisheyeCtlNtyEvent(FisheyeCtlDataType type, SvFisheyeCtlNtyData data);
    }
}
