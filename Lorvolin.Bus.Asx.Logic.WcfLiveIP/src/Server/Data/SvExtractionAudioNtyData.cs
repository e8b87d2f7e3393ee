using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// AudioType values run from 0 to 11; settingMode is a string that starts empty.
    /// </summary>
    [DataContract]
    public class SvExtractionAudioNtyData
    {
        public enum AudioType
        {
            /// <summary>
            /// MODE is 0.
            /// </summary>
            MODE=0,
            /// <summary>
            /// POSITION1 is 1.
            /// </summary>
            POSITION1=1,
            /// <summary>
            /// POSITION2 is 2.
            /// </summary>
            POSITION2=2,
            /// <summary>
            /// VOICE_CLEAR is 3.
            /// </summary>
            VOICE_CLEAR=3,
            /// <summary>
            /// RELOAD is 4.
            /// </summary>
            RELOAD=4,
            /// <summary>
            /// REGIST is 5.
            /// </summary>
            REGIST=5,
            /// <summary>
            /// CHECK is 6.
            /// </summary>
            CHECK=6,
            /// <summary>
            /// CHECK_START is 7.
            /// </summary>
            CHECK_START=7,
            /// <summary>
            /// REDUCTION is 8.
            /// </summary>
            REDUCTION=8,
            /// <summary>
            /// STATUS_INITIALIZE is 9.
            /// </summary>
            STATUS_INITIALIZE=9,
            /// <summary>
            /// GROUP_ID is 10.
            /// </summary>
            GROUP_ID=10,
            /// <summary>
            /// MIC_VOLUME is 11.
            /// </summary>
            MIC_VOLUME=11,
            // Names the viewer (016) reads the same kinds under.
            AudioControl = MODE, ExAudioStart = POSITION1, AmbientSoundStart = POSITION2, VoiceNoiseReductionStart = VOICE_CLEAR, SetAreaInfo = RELOAD, RegArea = REGIST, AreaChange = CHECK, EnaAreaAmbientSoundStart = CHECK_START, NrMode = REDUCTION, WindowChange = STATUS_INITIALIZE, GroupID = GROUP_ID, ChgMicVolume = MIC_VOLUME,
            // Names the console (017) uses: kinds by number, and release (PLAYBACK_OFF) = the group id sent as "0" (no group).
            VALUE = MODE, VALUE_7 = CHECK_START, VALUE_10 = GROUP_ID, release = GROUP_ID, PLAYBACK_OFF = GROUP_ID,
            // The console's (017) icon always-show setting: on = check the area again ("1"); off = mode "3" then "0".
            ALWAYSDISPFLAG = CHECK, AlwaysDisplay = CHECK, TemporaryOff = MODE, EXTRACTIONAUDIO = MODE, ExtractionAudioMode = MODE,
            // Audio acquisition stop (group id "0", as VALUE_10): layout change, area change, printing, SD playback, restart.
            STOP = GROUP_ID, EXTRACTIONAUDIOTYPE_AREACHANGE = GROUP_ID, Printing = GROUP_ID, SDPlayback = GROUP_ID, RestartMute = GROUP_ID,
            // The new group's sequence number selects the camera sound of that group.
            CameraSound = GROUP_ID,
            // Check again after a live restart ("1", as VALUE_7), and in the mic setup pages.
            LiveMute = CHECK_START, StopMute = CHECK,
            // Sent also with an empty setting: settings re-read after the operation reset; the play status reset (InitializeStatus, area clear);
            // the edited settings stored when a sequence starts or camera monitoring begins.
            SelectEquipmentID = RELOAD, Stop = STATUS_INITIALIZE, CLEAR = REGIST, Camera = REGIST,
        }

        /// <summary>
        /// settingMode starts empty.
        /// </summary>
        [DataMember]
        public string settingMode = string.Empty;

        /// <summary>
        /// 音声抽出機能制御通知コールバック関数のデリゲートを定義します。
        /// 音声抽出機能制御通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="type">種別</param>
        /// <param name="data">受信データ</param>
        public delegate void DelegateSvExtractionAudioNtyEvent(AudioType type, SvExtractionAudioNtyData data);
    }
}
