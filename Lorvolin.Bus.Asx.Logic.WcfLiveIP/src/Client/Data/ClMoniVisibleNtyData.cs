namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary> 映像監視情報データクラス </summary>
    [DataContract]
    public class ClMoniVisibleNtyData
    {
        /// <summary>
        /// Whether to show or hide the element named by VisibleType.
        /// </summary>
        [DataMember]
        public bool visibleFlg;

        public delegate void DelegateClMoniVisibleNtyEvent(ClMoniVisibleNtyData data, VisibleType Type);

        /// <summary>
        /// The values are set explicitly from 0x00 to 0x05, so reordering the members does not
        /// change their numbers.
        /// </summary>
        public enum VisibleType
        {
            /// <summary> グループボタンの表示/非表示クリア </summary>
            GROUP = 0x00,

            /// <summary> カメラタイトルボタンの表示/非表示クリア </summary>
            CAMERA = 0x01,

            /// <summary> AVM追従枠監視の表示/非表示クリア </summary>
            AVMDTRACE = 0x02,

            /// <summary> メニューパネルの表示/非表示クリア </summary>
            MENUPANEL = 0x03,

            /// <summary> FaceFlameの表示/非表示クリア </summary>
            FACEFLAME = 0x04,

            /// <summary> 屋内待機払い出しボタン表示/非表示クリア </summary>
            EVMODE = 0x05,
            // Names the viewer (016) reads the same kinds under.
            Group = GROUP, Camera = CAMERA, AVMDTraceLine = AVMDTRACE, MenuPanel = MENUPANEL, FaceFrameValid = FACEFLAME, EvModeValid = EVMODE,
            // Names the console (017) reads the same kinds under; its operation panel is a kind of its own.
            LanguageTrace = AVMDTRACE, Menu = MENUPANEL, Evmode = EVMODE, Operation = 0x06,
        }
    }
}
