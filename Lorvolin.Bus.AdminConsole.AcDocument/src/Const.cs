/*
 * Provides property kind IDs and multi-screen mode values as enums. Each GETOPT member is the
 * number of a RecProperties.PropRecKind member, so a GETOPT value cast to int can stand in for
 * that property ID. Because enum values are fixed at compile time, a change to PropRecKind only
 * reaches these values when this code is rebuilt. Modes uses implicit numbering from 0, so its
 * order fixes its values.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// HD600 の定数（選択肢テーブルのプロパティ種別ID、マルチ画面モード）
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// REC_PROP only nests GETOPT, so a full reference reads Const.REC_PROP.GETOPT followed by
        /// the member name.
        /// </summary>
        public static class REC_PROP
        {
            /// <summary>
            /// HD600 の選択肢テーブルのプロパティ種別ID。
            /// </summary>
            public enum GETOPT
            {
                /// <summary>
                /// Two members become equal whenever their source PropRecKind members are equal,
                /// and the compiler accepts duplicate enum values without a warning.
                /// </summary>
                EME_REC_RESOLUTION = (int)RecProperties.PropRecKind.EmeRecResolution,
                EME_CAM_REC_RATE = (int)RecProperties.PropRecKind.EmeCamRecRate,
                EME_CAM_REC_QUALITY = (int)RecProperties.PropRecKind.EmeCamRecQuality,
                REC_BAS_EMBEDDED_TITLE = (int)RecProperties.PropRecKind.RecBasEmbeddedTitle,
                REC_BAS_EMBEDDED_TIMEDATE = (int)RecProperties.PropRecKind.RecBasEmbeddedTimeDate,
                /// <summary>
                /// AUDIO_AUDIO_1 to AUDIO_AUDIO_4 copy four separate PropRecKind members, so their
                /// numbers need not be consecutive; pick them by name rather than by adding to
                /// AUDIO_AUDIO_1.
                /// </summary>
                AUDIO_AUDIO_1 = (int)RecProperties.PropRecKind.AudioAudio1,
                AUDIO_AUDIO_2 = (int)RecProperties.PropRecKind.AudioAudio2,
                AUDIO_AUDIO_3 = (int)RecProperties.PropRecKind.AudioAudio3,
                AUDIO_AUDIO_4 = (int)RecProperties.PropRecKind.AudioAudio4,
                AUDIO_RCV_INT_FORPC = (int)RecProperties.PropRecKind.AudioRcvIntForPC,
                EVE_ALARM_AUTO_RESET = (int)RecProperties.PropRecKind.EveAlarmAutoReset,
                EVE_ALARM_DISARM_TIME = (int)RecProperties.PropRecKind.EveAlarmDisarmTime,
                /// <summary>
                /// The terminal, site, video and VMD event groups each have their own channel,
                /// operation mode, monitor action and recording camera IDs, so the same role in two
                /// groups is a different property.
                /// </summary>
                EVE_TERM_TRM_CH = (int)RecProperties.PropRecKind.EveTermTrmCh,
                EVE_TERM_TRM_OUTPUT = (int)RecProperties.PropRecKind.EveTermTrmOutput,
                EVE_TERM_TRM_OPERATION_MODE = (int)RecProperties.PropRecKind.EveTermTrmOperationMode,
                EVE_TERM_TRM_TERMINAL_SETUP = (int)RecProperties.PropRecKind.EveTermTrmTerminalSetup,
                EVE_TERM_TRM_MONITOR_ACTION = (int)RecProperties.PropRecKind.EveTermTrmMonitorAction,
                EVE_TERM_TRM_REC_CAM = (int)RecProperties.PropRecKind.EveTermTrmRecCam,
                EVE_SITE_CAM_CH = (int)RecProperties.PropRecKind.EveSiteCamCh,
                EVE_SITE_CAM_OUTPUT = (int)RecProperties.PropRecKind.EveSiteCamOutput,
                EVE_SITE_OPERATION_MODE = (int)RecProperties.PropRecKind.EveSiteOperationMode,
                EVE_SITE_MONITOR_ACTION = (int)RecProperties.PropRecKind.EveSiteMonitorAction,
                EVE_SITE_REC_CAM = (int)RecProperties.PropRecKind.EveSiteRecCam,
                EVE_VIDEO_CAM_CH = (int)RecProperties.PropRecKind.EveVideoCamCh,
                EVE_VIDEO_OPERATION_MODE = (int)RecProperties.PropRecKind.EveVideoOperationMode,
                EVE_VIDEO_MONITOR_ACTION = (int)RecProperties.PropRecKind.EveVideoMonitorAction,
                EVE_VIDEO_REC_CAM = (int)RecProperties.PropRecKind.EveVideoRecCam,
                EVE_VMD_CAM_CH = (int)RecProperties.PropRecKind.EveVmdCamCh,
                EVE_VMD_CAM_OUTPUT = (int)RecProperties.PropRecKind.EveVmdCamOutput,
                EVE_VMD_OPERATION_MODE = (int)RecProperties.PropRecKind.EveVmdOperationMode,
                EVE_VMD_MONITOR_ACTION = (int)RecProperties.PropRecKind.EveVmdMonitorAction,
                EVE_VMD_REC_CAM = (int)RecProperties.PropRecKind.EveVmdRecCam,
                EVE_VMD_CAM_DETECT = (int)RecProperties.PropRecKind.EveVmdCamDetect,
                EVE_VMD_AREA_ALL = (int)RecProperties.PropRecKind.EveVmdAreaAll,
                EVE_VMD_AREA_SENSITIVITY = (int)RecProperties.PropRecKind.EveVmdAreaSensitivity,
                EVE_VMD_AREA_RECTANGLE = (int)RecProperties.PropRecKind.EveVmdAreaRectangle,
                /// <summary>
                /// Schedule quality has one property per recording situation: manual, scheduled,
                /// and before and after an event.
                /// </summary>
                SCH_CAM_RESOLUTION = (int)RecProperties.PropRecKind.SchCamResolution,
                SCH_CAM_MANUAL_QUALITY = (int)RecProperties.PropRecKind.SchCamManualQuality,
                SCH_CAM_SCHEDULE_QUALITY = (int)RecProperties.PropRecKind.SchCamScheduleQuality,
                SCH_CAM_EVT_PRE_QUALITY = (int)RecProperties.PropRecKind.SchCamEvtPreQuality,
                SCH_CAM_EVT_POST_QUALITY = (int)RecProperties.PropRecKind.SchCamEvtPostQuality,
                SCH_SPECIAL_DAY = (int)RecProperties.PropRecKind.SchSpecialDay,
                DISP_CAM_TIME_POSITION = (int)RecProperties.PropRecKind.DispCamTimePosition,
                DISP_CAM_TITLE_POSITION = (int)RecProperties.PropRecKind.DispCamTitlePosition,
                /// <summary>
                /// The source member is spelled DispBoarderMode, so that is the spelling to search
                /// for in PropRecKind.
                /// </summary>
                DISP_BORDER_MODE = (int)RecProperties.PropRecKind.DispBoarderMode,
                DISP_SETSCREEN_ENABLE = (int)RecProperties.PropRecKind.DispSetScreenEnable,
                DISP_SETSCREEN_CAMDISP = (int)RecProperties.PropRecKind.DispSetScreenCamDisp,
                /// <summary>
                /// Monitor 1 and monitor 2 entries differ: only monitor 1 has time/date, alarm and
                /// secret view entries, and only monitor 2 has a status display.
                /// </summary>
                DISP_MON1_TIMEDATE_DISPLAY = (int)RecProperties.PropRecKind.DispMon1TimeDateDisplay,
                DISP_MON1_CAMERA_TITLE_DISPLAY = (int)RecProperties.PropRecKind.DispMon1CameraTitleDisplay,
                DISP_MON1_ALARM_DISPLAY = (int)RecProperties.PropRecKind.DispMon1AlarmDisplay,
                DISP_MON1_LOGIN_SCREEN = (int)RecProperties.PropRecKind.DispMon1LoginScreen,
                DISP_MON1_SECRET_VIEW = (int)RecProperties.PropRecKind.DispMon1SecretView,
                DISP_MON1_LIVE_SEQ_SCREEN = (int)RecProperties.PropRecKind.DispMon1LiveSeqScreen,
                DISP_MON1_LIVE_SEQ_DWELL_TIME = (int)RecProperties.PropRecKind.DispMon1LiveSeqDwellTime,
                DISP_MON1_SEQUENCE_TIMING = (int)RecProperties.PropRecKind.DispMon1SequenceTiming,
                DISP_MON2_STATUS_DISPLAY = (int)RecProperties.PropRecKind.DispMon2StatusDisplay,
                DISP_MON2_CAMERA_TITLE_DISPLAY = (int)RecProperties.PropRecKind.DispMon2CameraTitleDisplay,
                DISP_MON2_LOGIN_SCREEN = (int)RecProperties.PropRecKind.DispMon2LoginScreen,
                DISP_MON2_LIVE_SEQ_SCREEN = (int)RecProperties.PropRecKind.DispMon2LiveSeqScreen,
                DISP_MON2_LIVE_SEQ_DWELL_TIME = (int)RecProperties.PropRecKind.DispMon2LiveSeqDwellTime,
                DISP_MON2_SEQUENCE_TIMING = (int)RecProperties.PropRecKind.DispMon2SequenceTiming,
                DISP_NET_METHOD_SEQUENCE = (int)RecProperties.PropRecKind.DispNetMethodSequence,
                /// <summary>
                /// Only sequences 1 and 4 of the network live display have entries here.
                /// </summary>
                DISP_NET_LIVE_SEQ1_SCREEN = (int)RecProperties.PropRecKind.DispNetLiveSeq1Screen,
                DISP_NET_LIVE_SEQ1_DWELL_TIME = (int)RecProperties.PropRecKind.DispNetLiveSeq1DwellTime,
                DISP_NET_LIVE_SEQ4_SCREEN = (int)RecProperties.PropRecKind.DispNetLiveSeq4Screen,
                DISP_NET_LIVE_SEQ4_DWELL_TIME = (int)RecProperties.PropRecKind.DispNetLiveSeq4DwellTime,
                DISP_CASCADE = (int)RecProperties.PropRecKind.DispCascade,
                DISP_CASCADE_SEQUENCE = (int)RecProperties.PropRecKind.DispCascadeSequence,
                /// <summary>
                /// Live video rate and quality have separate IDs for the recording resolution,
                /// while QVGA has only a rate ID.
                /// </summary>
                NET_TRNS_LIVE_VIDEO_RESOLUTION = (int)RecProperties.PropRecKind.NetTrnsLiveVideoResolution,
                NET_TRNS_LIVE_VIDEO_RATE_REC_RESOLUTION = (int)RecProperties.PropRecKind.NetTrnsLiveVideoRateRecResolution,
                NET_TRNS_LIVE_VIDEO_QUALITY_REC_RESOLUTION = (int)RecProperties.PropRecKind.NetTrnsLiveVideoQualityRecResolution,
                NET_TRNS_LIVE_VIDEO_RATE_QVGA = (int)RecProperties.PropRecKind.NetTrnsLiveVideoRateQVGA,
                NET_CAM_CTRL_COMP = (int)RecProperties.PropRecKind.NetCamCtrlComp,
                NET_CAM_CTRL_TYPE = (int)RecProperties.PropRecKind.NetCamCtrlType,
                /// <summary>
                /// Serial settings appear twice: the NET_PS_DATA_ group and the NET_RS485_ group
                /// each copy baud rate, data bit, parity and stop bit from separate PropRecKind
                /// members.
                /// </summary>
                NET_PS_DATA_UNIT_ADDRESS_SYSTEM = (int)RecProperties.PropRecKind.NetPSDataUnitAddressSystem,
                NET_PS_DATA_UNIT_ADDRESS_CONTROLLER = (int)RecProperties.PropRecKind.NetPSDataUnitAddressController,
                NET_PS_DATA_BAUD_RATE = (int)RecProperties.PropRecKind.NetPSDataBaudRate,
                NET_PS_DATA_DATA_BIT = (int)RecProperties.PropRecKind.NetPSDataDataBit,
                NET_PS_DATA_PARITY = (int)RecProperties.PropRecKind.NetPSDataParity,
                NET_PS_DATA_STOP_BIT = (int)RecProperties.PropRecKind.NetPSDataStopBit,
                NET_PS_DATA_RETRY_TIMING = (int)RecProperties.PropRecKind.NetPSDataRetryTiming,
                NET_PS_DATA_ALARM_DATA = (int)RecProperties.PropRecKind.NetPSDataAlarmData,
                NET_RS485_PROTOCOL = (int)RecProperties.PropRecKind.NetRS485Protocol,
                NET_RS485_BAUD_RATE = (int)RecProperties.PropRecKind.NetRS485BaudRate,
                NET_RS485_DATA_BIT = (int)RecProperties.PropRecKind.NetRS485DataBit,
                NET_RS485_PARITY = (int)RecProperties.PropRecKind.NetRS485Parity,
                NET_RS485_STOP_BIT = (int)RecProperties.PropRecKind.NetRS485StopBit,
                NET_RS485_CONTROL_CAMERA_CH = (int)RecProperties.PropRecKind.NetRS485ControlCameraCh,
                USR_BASE_FRONT_PANEL_AUTO_LOGIN_USER = (int)RecProperties.PropRecKind.UsrBaseFrontPanelAutoLoginUser,
                USR_BASE_FRONT_PANEL_AUTO_LOGIN = (int)RecProperties.PropRecKind.UsrBaseFrontPanelAutoLogin,
                USR_BASE_FRONT_PANEL_AUTO_LOGOUT = (int)RecProperties.PropRecKind.UsrBaseFrontPanelAutoLogout,
                USR_BASE_FRONT_PANEL_QUICK_LOGIN = (int)RecProperties.PropRecKind.UsrBaseFrontPanelQuickLogin,
                USR_BASE_PSDATA_PSDUSER = (int)RecProperties.PropRecKind.UsrBasePSDataPSDuser,
                MNT_DISK_HOUR_METER = (int)RecProperties.PropRecKind.MntDiskHourMeter,
            }
        }

        /// <summary>
        /// DISP_MultiScreen nests only Modes, which is reached as Const.DISP_MultiScreen.Modes.
        /// </summary>
        public static class DISP_MultiScreen
        {
            /// <summary>
            /// マルチ画面表示モード
            /// </summary>
            public enum Modes
            {
                /// <summary>
                /// Implicit values pair each layout with its _STORE variant one higher: MULTI_1_3
                /// is 2 and MULTI_1_3_STORE is 3, up to MULTI_SQUARE_STORE at 11.
                /// </summary>
                MULTI16 = 0,
                MULTI_IND16,
                MULTI_1_3,
                MULTI_1_3_STORE,
                MULTI_1_5,
                MULTI_1_5_STORE,
                MULTI_2_3,
                MULTI_2_3_STORE,
                MULTI_ASPECT,
                MULTI_ASPECT_STORE,
                MULTI_SQUARE,
                MULTI_SQUARE_STORE,
                /// <summary>
                /// VIDEO_LOSS is 12, TIME_LAPSE_STATUS 13 and the playback modes 14 to 16, so a
                /// layout inserted above them would shift all five.
                /// </summary>
                VIDEO_LOSS,
                TIME_LAPSE_STATUS,
                REC_PLAY_2CH,
                REC_PLAY_3CH,
                REC_PLAY_INDEX32,
            }
        }
    }
}
