using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// カメラプリセット通知データ
    /// </summary>
    [DataContract]
    public class SvCamPresetReqData: BaseData
    {
        /// <summary>
        /// Preset actions: RUN 0, SAVE 1, DELETE 2.
        /// </summary>
        public enum PresetType
        {
            /// <summary>
            /// 実行
            /// </summary>
            RUN = 0x00,

            /// <summary>
            /// 保存
            /// </summary>
            SAVE = 0x01,

            /// <summary>
            /// 削除
            /// </summary>
            DELETE = 0x02,
            // Names the viewer (016) reads the same kinds under.
            preMove = RUN, preEntry = SAVE, preDel = DELETE,
            // Names the console (017) uses for the same kinds.
            call = RUN, add = SAVE,
        }
        /// <summary>
        /// returnFlag defaults to false.
        /// </summary>
        [DataMember]
        public bool returnFlag;

        /// <summary>
        /// presetId is -1 when unset.
        /// </summary>
        [DataMember]
        public int presetId = -1;

        /// <summary>
        /// presetName is an empty string when unset.
        /// </summary>
        [DataMember]
        public string presetName = "";

        /// <summary>
        /// カメラプリセット通知コールバック関数のデリゲートを定義します。
        /// ASR500Pantiltにて実装してください。
        /// </summary>
        /// <param name="type">種別</param>
        /// <param name="data">受信データ</param>
        public delegate void DelegateSvCamPresetReqEvent(PresetType type, SvCamPresetReqData data);
    }
}
