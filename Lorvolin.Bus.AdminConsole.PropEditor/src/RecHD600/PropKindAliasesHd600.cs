/*
 * Gives the HD600 and HD700 pages named int constants, grouped in static classes by the page or
 * dialog that reads them, each equal to a RecProperties.PropRecKind member or to a result code.
 * Nothing here holds state or runs: every member is a const, so its value is compiled into each
 * caller, and a caller in another assembly keeps the old value until it is rebuilt. Many names
 * resolve to one kind, and one member name can mean different kinds in different classes, so a
 * constant's meaning is fixed by its full class path, not by its own name.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using Kind = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind;

// The HD600/HD700 pages read RecProperties' property kinds (RecProperties.PropRecKind, the keys
// RecPropertiesHd600v10x registers) under the names below; each member is the kind it means, as
// PropKindAliases.cs does for ND400. Result codes name RecProperties.PropRecRet.RetOk (0) for
// success and PropEditorException.DefaultCode for a failure the page raises itself.

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>result codes the HD600 pages compare with or throw</summary>
    public static class AppCommon { public const int NONE = (int)RecProperties.PropRecRet.RetOk, PROPERTY_ERR = PropEditorException.DefaultCode; }
    /// <summary>
    /// Carries only the success code; a result compared with ID_NO_ERROR matches only RetOk.
    /// </summary>
    public static class AWEErrorCode { public const int ID_NO_ERROR = (int)RecProperties.PropRecRet.RetOk; }
    public static class NativeErrorCode { public const int E_SUCCESS = (int)RecProperties.PropRecRet.RetOk; }
    /// <summary>
    /// EE_UI_CTRL is the same number as AppCommon.PROPERTY_ERR and ReturnCode.NG, so a caller
    /// cannot tell these failures apart by value.
    /// </summary>
    public static class PropEditExecModule { public const int EE_UI_CTRL = PropEditorException.DefaultCode; }
    public static class enAcErrorCode { public const int AcOk = (int)RecProperties.PropRecRet.RetOk; }
    /// <summary>
    /// OK and NG differ only while RetOk and PropEditorException.DefaultCode differ; neither value
    /// is set here.
    /// </summary>
    public static class ReturnCode { public const int OK = (int)RecProperties.PropRecRet.RetOk, NG = PropEditorException.DefaultCode; }
    /// <summary>
    /// ErrorTable repeats the success and failure pair of ReturnCode under other names.
    /// </summary>
    public static class ErrorTable { public const int NoError = (int)RecProperties.PropRecRet.RetOk, ProgramError = PropEditorException.DefaultCode; }
    public static class CheckRecord { public const int RET_OK = (int)RecProperties.PropRecRet.RetOk; }
    public static class PropAccResult { public const int SUCCEED = (int)RecProperties.PropRecRet.RetOk; }
    public static class PropAccDef { public const int MES_ID_SYSERR = PropEditorException.DefaultCode; }
    /// <summary>
    /// Reached as CommonEnum.ExceptionType.GetPropertyFailed; the nesting only shapes the name, and
    /// the value is the default failure code.
    /// </summary>
    public static class CommonEnum { public static class ExceptionType { public const int GetPropertyFailed = PropEditorException.DefaultCode; } }
    /// <summary>user basic page: host authentication on with no host registered (CommonControl.Error's
    /// "no host name or address entered")</summary>
    public static class HRESULT { public const int HAP_E_USER_HOST_CORRECT_NO = 44; }

    /// <summary>basic time page (pagerecbastime)</summary>
    public static class PropRecCore
    {
        /// <summary>
        /// Summer time start and end are each split into year, month, day, hour and minute kinds,
        /// beside the SysDateSummerTimeTblDisp kind that SUMMER_TIME_ARRAY names.
        /// </summary>
        public static class EPropIndex
        {
            public const int DATE_FORMAT = (int)Kind.SysDateDateFormat;
            public const int TIME_FORMAT = (int)Kind.SysDateTimeFormat;
            public const int TIMEZONE = (int)Kind.SysDateTimeZone;
            public const int AUTOMATIC_TIMING = (int)Kind.SysDateTimeAdjMode;
            /// <summary>
            /// ORIGINTIME reads the SysDateMasterHour kind.
            /// </summary>
            public const int ORIGINTIME = (int)Kind.SysDateMasterHour;
            /// <summary>
            /// SUMMERTIME is the switch whose option values ESummerTime names.
            /// </summary>
            public const int SUMMERTIME = (int)Kind.SysDateSummerTimeSw;
            public const int SUMMER_TIME_ARRAY = (int)Kind.SysDateSummerTimeTblDisp;
            public const int SUMMERIN_YEAR = (int)Kind.SysDateInYear;
            public const int SUMMERIN_MONTH = (int)Kind.SysDateInMonth;
            public const int SUMMERIN_DAY = (int)Kind.SysDateInDay;
            public const int SUMMERIN_HOUR = (int)Kind.SysDateInHour;
            public const int SUMMERIN_MINUTE = (int)Kind.SysDateInMinute;
            public const int SUMMEROUT_YEAR = (int)Kind.SysDateOutYear;
            public const int SUMMEROUT_MONTH = (int)Kind.SysDateOutMonth;
            public const int SUMMEROUT_DAY = (int)Kind.SysDateOutDay;
            public const int SUMMEROUT_HOUR = (int)Kind.SysDateOutHour;
            public const int SUMMEROUT_MINUTE = (int)Kind.SysDateOutMinute;
        }
        /// <summary>option values of SysDateTimeFormat (its options are 12 and 24)</summary>
        public static class ETimeFormat { public const int H12 = 12, H24 = 24; }
        /// <summary>option values of SysDateSummerTimeSw (0 off, 2 automatic, as the ND400 time page reads them)</summary>
        public static class ESummerTime { public const int Non = 0, Auto = 2; }
        /// <summary>
        /// The time page's success code, equal to every other success alias here.
        /// </summary>
        public static class EError { public const int OK = (int)RecProperties.PropRecRet.RetOk; }
    }

    /// <summary>summer time dialog (SumTimeForm)</summary>
    public static class SumTimeRec
    {
        /// <summary>
        /// The ten start and end fields are the same kinds as PropRecCore.EPropIndex's SUMMERIN_
        /// and SUMMEROUT_ members, so either name reads one property.
        /// </summary>
        public static class PropIds
        {
            public const int TimeInYear = (int)Kind.SysDateInYear;
            public const int TimeInMonth = (int)Kind.SysDateInMonth;
            public const int TimeInDay = (int)Kind.SysDateInDay;
            public const int TimeInHour = (int)Kind.SysDateInHour;
            public const int TimeInMin = (int)Kind.SysDateInMinute;
            public const int TimeOutYear = (int)Kind.SysDateOutYear;
            public const int TimeOutMonth = (int)Kind.SysDateOutMonth;
            public const int TimeOutDay = (int)Kind.SysDateOutDay;
            public const int TimeOutHour = (int)Kind.SysDateOutHour;
            public const int TimeOutMin = (int)Kind.SysDateOutMinute;
            /// <summary>
            /// InDate and OutDate are whole-date kinds, apart from the per-field kinds above.
            /// </summary>
            public const int InDate = (int)Kind.SysDateInDate;
            public const int OutDate = (int)Kind.SysDateOutDate;
            /// <summary>
            /// SummerTime here is the combined in/out date kind, not the switch that
            /// PropRecCore.EPropIndex.SUMMERTIME names; the two hold different numbers.
            /// </summary>
            public const int SummerTime = (int)Kind.SysDateInOutDate;
        }
    }

    /// <summary>recording page: recording operation (a flag)</summary>
    public static class CommonProp { public const int RecordingMethod = (int)Kind.RecBasRecType; }

    /// <summary>recording and emergency recording pages</summary>
    public static class StreamCompressionProp
    {
        /// <summary>
        /// The two embedded kinds are RecBas kinds; the rest are emergency recording kinds.
        /// </summary>
        public const int EmbeddedRecTitle = (int)Kind.RecBasEmbeddedTitle;
        public const int EmbeddedRecTimeDate = (int)Kind.RecBasEmbeddedTimeDate;
        public const int EmergencyResolution = (int)Kind.EmeRecResolution;
        public const int EmergencyMaxTime = (int)Kind.EmeRecTime;
        /// <summary>
        /// EmergencyArray equals StreamCompressionNXProp.ArrayOption, both the emergency camera
        /// table kind.
        /// </summary>
        public const int EmergencyArray = (int)Kind.EmeCamRecTbl;
        public const int EmergencyRate = (int)Kind.EmeCamRecRate;
        public const int EmergencyQuality = (int)Kind.EmeCamRecQuality;
    }
    public static class StreamCompressionNXProp { public const int ArrayOption = (int)Kind.EmeCamRecTbl; }
    /// <summary>
    /// Emergency resolutions the page asks to confirm a change between. HD600 records in none of
    /// them (its resolutions are the two of RecPropertiesHd600v10x's resolution options), so these
    /// match no resolution code (negative: never an option value) and no change asks.
    /// </summary>
    public static class StreamCompressionValue
    {
        public static class EmergencyResolution { public const int Size720P60 = -1, Size1080P60 = -2, Size1080Pi60 = -3; }
    }
    /// <summary>emergency recording dialog</summary>
    public static class RecProperty
    {
        public static class PropertyItems
        {
            /// <summary>
            /// MainMenuRecQualityHD is the emergency rate kind, the same as
            /// StreamCompressionProp.EmergencyRate; RecQualityNX is the quality kind, the same as
            /// EmergencyQuality.
            /// </summary>
            public const int MainMenuRecQualityHD = (int)Kind.EmeCamRecRate;
            public const int RecQualityNX = (int)Kind.EmeCamRecQuality;
            /// <summary>
            /// The dialog also reads two network live sequence kinds, for the screen list and the
            /// dwell time.
            /// </summary>
            public const int DispNetLiveCont = (int)Kind.DispNetLiveSeq4Screen;
            public const int DispNetLiveStayTime = (int)Kind.DispNetLiveSeq4DwellTime;
        }
    }

    /// <summary>event common page</summary>
    public static class RecDatIndex
    {
        /// <summary>
        /// PageRecEveCommon passes each of these both to CommonForm to fill and default its list,
        /// and to MainApp.PropRec to check and set, so changing one moves the list and the saved
        /// value together.
        /// </summary>
        public const int RecEveAlmTime = (int)Kind.EveAlmOutTime;
        /// <summary>
        /// RecEveAlm is the buzzer kind, used for comboBuzzer.
        /// </summary>
        public const int RecEveAlm = (int)Kind.EveAlmBuzzer;
        public const int RecEveAlmRst = (int)Kind.EveAlarmAutoReset;
        public const int RecEveAlmMaskTerm = (int)Kind.EveAlarmDisarmTime;
    }

    /// <summary>site alarm page: the site's record camera flags, presets, output terminal; from its
    /// detail dialog the two monitor actions and the camera links</summary>
    public static class RecPropItemIndices
    {
        /// <summary>
        /// AlarmOutputSiteTerminal is the site camera table kind; PropertyIndex.Recorder.Alarm.ID
        /// holds the same value.
        /// </summary>
        public const int AlarmOutputSiteTerminal = (int)Kind.EveSiteCamTbl;
        /// <summary>
        /// The preset display kind appears three times in this class: AlarmOutputSitePreset,
        /// AlarmOutputRecCameraPreset and CameraLinkageSitePreset.
        /// </summary>
        public const int AlarmOutputSitePreset = (int)Kind.EveSiteCamPresetDisp;
        public const int AlarmOutputSiteMode = (int)Kind.EveSiteOperationMode;
        public const int AlarmOutputSiteAlarmOutputTerminal = (int)Kind.EveSiteCamOutput;
        /// <summary>
        /// AlarmOutputRecCamera is the camera channel kind, while AlarmOutputRecCamerab is the
        /// record camera kind, so the two are not interchangeable.
        /// </summary>
        public const int AlarmOutputRecCamera = (int)Kind.EveSiteCamCh;
        public const int AlarmOutputRecCamerab = (int)Kind.EveSiteRecCam;
        public const int AlarmOutputRecCameraPreset = (int)Kind.EveSiteCamPresetDisp;
        /// <summary>
        /// AlarmOutputTerminal is the monitor action kind; the site output terminal kind is
        /// AlarmOutputSiteAlarmOutputTerminal above.
        /// </summary>
        public const int AlarmOutputTerminal = (int)Kind.EveSiteMonitorAction;
        /// <summary>
        /// Same kind as AlarmOutputRecCamerab.
        /// </summary>
        public const int CameraLinkageSiteAlarm = (int)Kind.EveSiteRecCam;
        public const int CameraLinkageSitePreset = (int)Kind.EveSiteCamPresetDisp;
    }
    /// <summary>values of EveSiteRecCam: a camera's flag, and the record camera option for none</summary>
    public static class RecPropValues
    {
        /// <summary>
        /// Nested under AlarmOutputRecCamera, so a page reads
        /// RecPropValues.AlarmOutputRecCamera.FlagOn and
        /// RecPropValues.AlarmOutputRecCamera.CamNo.None.
        /// </summary>
        public static class AlarmOutputRecCamera
        {
            public const int FlagOn = 1;
            public static class CamNo { public const int None = 0; }
        }
    }
    /// <summary>site alarm detail dialog</summary>
    public static class PropertyIndex
    {
        public static class Recorder
        {
            public static class Alarm
            {
                /// <summary>
                /// Same site camera table kind as RecPropItemIndices.AlarmOutputSiteTerminal,
                /// reached through the dialog's own path.
                /// </summary>
                public const int ID = (int)Kind.EveSiteCamTbl;
                public static class AlarmDisplayOptions
                {
                    /// <summary>
                    /// CameraNo and Preset equal RecPropItemIndices.CameraLinkageSiteAlarm and
                    /// CameraLinkageSitePreset, so page and dialog address the same properties.
                    /// </summary>
                    public const int CameraNo = (int)Kind.EveSiteRecCam;
                    public const int Preset = (int)Kind.EveSiteCamPresetDisp;
                }
                /// <summary>
                /// The monitor action kind, equal to RecPropItemIndices.AlarmOutputTerminal.
                /// </summary>
                public static class MonitorLink { public const int Action = (int)Kind.EveSiteMonitorAction; }
            }
        }
    }

    /// <summary>video loss page</summary>
    public static class RplRecEntryMatrix
    {
        /// <summary>
        /// The video loss counterpart of RecPropItemIndices: camera table, preset display,
        /// operation mode, camera channel, monitor action and record camera, all EveVideo kinds.
        /// </summary>
        public const int MATRIX_PARAM_PROC_TYPE = (int)Kind.EveVideoCamTbl;
        public const int MATRIX_PARAM_ALARM_VIDEOLOSS_PRESET = (int)Kind.EveVideoCamPresetDisp;
        public const int MATRIX_PARAM_OPE_MODE = (int)Kind.EveVideoOperationMode;
        /// <summary>
        /// MATRIX_PARAM_VIDEO_LOSS_REC_ALM is the camera channel kind; the record camera kind is
        /// MATRIX_PARAM_ALARM_VIDEOLOSS_VIEW_GRP.
        /// </summary>
        public const int MATRIX_PARAM_VIDEO_LOSS_REC_ALM = (int)Kind.EveVideoCamCh;
        public const int MATRIX_PARAM_ALARM_VIDEOLOSS_OPE_MODE = (int)Kind.EveVideoMonitorAction;
        public const int MATRIX_PARAM_ALARM_VIDEOLOSS_VIEW_GRP = (int)Kind.EveVideoRecCam;
    }
    /// <summary>video loss detail dialog</summary>
    public static class RecData
    {
        /// <summary>
        /// Same EveVideo kinds as RplRecEntryMatrix, under the detail dialog's names.
        /// </summary>
        public const int AlarmInfoEachLoss = (int)Kind.EveVideoCamTbl;
        public const int AlarmInfoPresetNo = (int)Kind.EveVideoCamPresetDisp;
        public const int AlarmInfoMonitor = (int)Kind.EveVideoMonitorAction;
        /// <summary>
        /// AlarmInfoRecCam and AlarmInfoCamera are both the record camera kind; writing through
        /// either changes one property.
        /// </summary>
        public const int AlarmInfoRecCam = (int)Kind.EveVideoRecCam;
        public const int AlarmInfoCamera = (int)Kind.EveVideoRecCam;
    }
    /// <summary>record camera option for none (EveVideoRecCam's 0)</summary>
    public static class ValueTable { public const int NoEntry = 0; }

    /// <summary>VMD page</summary>
    public static class PropKind
    {
        /// <summary>
        /// RecVmdTbl and RecTrmVmdTbl are both the VMD camera table kind.
        /// </summary>
        public const int RecVmdTbl = (int)Kind.EveVmdCamTbl;
        public const int RecTrmVmdTbl = (int)Kind.EveVmdCamTbl;
        public const int RecVmdPreset = (int)Kind.EveVmdCamPresetDisp;
        public const int RecVmdOpeMode = (int)Kind.EveVmdOperationMode;
        /// <summary>
        /// Output and detection are separate kinds: RecVmdOutPutTbl is EveVmdCamOutput and
        /// RecVmdDetOutPutTbl is EveVmdCamDetect.
        /// </summary>
        public const int RecVmdOutPutTbl = (int)Kind.EveVmdCamOutput;
        public const int RecVmdDetOutPutTbl = (int)Kind.EveVmdCamDetect;
        public const int RecVmdCamera = (int)Kind.EveVmdCamCh;
        /// <summary>
        /// RecVmdUsePresetFlg is the monitor action kind, and RecTrmVmdTimChkTrm below is the
        /// record camera kind.
        /// </summary>
        public const int RecVmdUsePresetFlg = (int)Kind.EveVmdMonitorAction;
        public const int RecTrmVmdTimChkTrm = (int)Kind.EveVmdRecCam;
    }
    /// <summary>VMD detail dialog and the schedule program list</summary>
    public static class PropRecHD600
    {
        /// <summary>
        /// The VMD detail dialog's names for kinds that PropKind also names: table, preset display,
        /// monitor action and record camera.
        /// </summary>
        public static class ValueIds
        {
            public const int AlarmVmdTrmNo = (int)Kind.EveVmdCamTbl;
            public const int AlarmVmdPreset = (int)Kind.EveVmdCamPresetDisp;
            public const int AlarmVmdMonitorAct1 = (int)Kind.EveVmdMonitorAction;
            /// <summary>
            /// AlarmVmdCamerasToBeRecorded and AlarmVmdTrmCmdNo are both the record camera kind.
            /// </summary>
            public const int AlarmVmdCamerasToBeRecorded = (int)Kind.EveVmdRecCam;
            public const int AlarmVmdTrmCmdNo = (int)Kind.EveVmdRecCam;
        }
        // Program list: the kinds its camera edit dialog (SchProgramEditForm) writes.
        public const int AP_CONTROL_PROGRAM_NAME = (int)Kind.SchTimeProgram;
        /// <summary>
        /// AP_CONTROL_OTHER_PROGRAM is the SchCamCopyPg kind.
        /// </summary>
        public const int AP_CONTROL_OTHER_PROGRAM = (int)Kind.SchCamCopyPg;
        public const int AP_CONTROL_PROGRAM_RESOLUTION = (int)Kind.SchCamResolution;
        /// <summary>
        /// AP_CONTROL_CAMERA_COUNT_MAX is the schedule camera table kind SchCamTbl.
        /// </summary>
        public const int AP_CONTROL_CAMERA_COUNT_MAX = (int)Kind.SchCamTbl;
        /// <summary>
        /// Manual, schedule and event each get a quality kind and a rate kind; for event, the
        /// quality is the pre-event kind and the rate is the post-event kind.
        /// </summary>
        public const int AP_CONTROL_CAMERA_MANUAL_REC_QUALITY = (int)Kind.SchCamManualQuality;
        public const int AP_CONTROL_CAMERA_MANUAL_REC_RATE = (int)Kind.SchCamManualRate;
        public const int AP_CONTROL_CAMERA_SCH_REC_QUALITY = (int)Kind.SchCamScheduleQuality;
        public const int AP_CONTROL_CAMERA_SCH_REC_RATE = (int)Kind.SchCamScheduleRate;
        public const int AP_CONTROL_CAMERA_EVENT_REC_QUALITY = (int)Kind.SchCamEvtPreQuality;
        public const int AP_CONTROL_CAMERA_EVENT_REC_RATE = (int)Kind.SchCamEvtPostRate;
        /// <summary>
        /// The HD700 AdrsList names these same eight camera kinds, in the same order.
        /// </summary>
        public const int AP_CONTROL_CAMERA_EVENT_REC_TIME_PRE = (int)Kind.SchCamEvtPreTime;
        public const int AP_CONTROL_CAMERA_EVENT_REC_TIME_POST = (int)Kind.SchCamEvtPostTime;
    }

    /// <summary>schedule time table page</summary>
    public static class PropDefRec
    {
        /// <summary>
        /// program is the same kind as PropRecHD600.AP_CONTROL_PROGRAM_NAME, so the time table and
        /// the program list share that property.
        /// </summary>
        public const int program = (int)Kind.SchTimeProgram;
        /// <summary>
        /// format_day and format_period are the date and period table display kinds;
        /// category_schselect between them is the program table kind.
        /// </summary>
        public const int format_day = (int)Kind.SchTimeDateTblDisp;
        public const int category_schselect = (int)Kind.SchProgramTbl;
        public const int format_period = (int)Kind.SchTimePeriodTblDisp;
        /// <summary>
        /// Start and end times are stored as separate hour and minute kinds.
        /// </summary>
        public const int time_start_h = (int)Kind.SchTimeStartHour;
        public const int time_start_m = (int)Kind.SchTimeStartMin;
        public const int time_end_h = (int)Kind.SchTimeEndHour;
        public const int time_end_m = (int)Kind.SchTimeEndMin;
        /// <summary>
        /// pre_time is the schedule event kind SchTimeEvent.
        /// </summary>
        public const int pre_time = (int)Kind.SchTimeEvent;
        /// <summary>
        /// The four notification kinds follow: FTP alarm send, alarm popup, SchTimePanpSend and
        /// alarm mail send.
        /// </summary>
        public const int ftp_enable = (int)Kind.SchTimeFtpAlmSend;
        public const int alarm_msg = (int)Kind.SchTimeAlmPopup;
        public const int panaalarm_msg = (int)Kind.SchTimePanpSend;
        public const int maie_enable_msg = (int)Kind.SchTimeAlmMailSend;
    }
    /// <summary>special day dialog</summary>
    public static class RecHD600Prop
    {
        /// <summary>
        /// The special day dialog's names for the month, day, month-day and date kinds.
        /// </summary>
        public const int AB_CAL = (int)Kind.SchSpecialMonth;
        public const int AB_DAY = (int)Kind.SchSpecialDay;
        public const int AB_YMD = (int)Kind.SchSpecialMonthDay;
        public const int AB_YOBI = (int)Kind.SchSpecialDate;
    }
    /// <summary>special day and transmission pages: the kind numbers are in the names</summary>
    public static class Constants
    {
        public static class RecHD600_Define
        {
            /// <summary>
            /// Prop149, Prop150 and Prop152 repeat RecHD600Prop.AB_CAL, AB_DAY and AB_YOBI; Prop153
            /// adds the special day table kind.
            /// </summary>
            public const int RecHD600_Prop149 = (int)Kind.SchSpecialMonth;
            public const int RecHD600_Prop150 = (int)Kind.SchSpecialDay;
            public const int RecHD600_Prop152 = (int)Kind.SchSpecialDate;
            public const int RecHD600_Prop153 = (int)Kind.SchSpecialTbl;
            /// <summary>
            /// The transmission kinds start here: network control, then four live video
            /// transmission kinds.
            /// </summary>
            public const int RecHD600_Prop252 = (int)Kind.NetNetCtrl;
            /// <summary>
            /// Resolution, then rate and quality at the recording resolution, then the QVGA rate.
            /// </summary>
            public const int RecHD600_Prop311 = (int)Kind.NetTrnsLiveVideoResolution;
            public const int RecHD600_Prop312 = (int)Kind.NetTrnsLiveVideoRateRecResolution;
            public const int RecHD600_Prop313 = (int)Kind.NetTrnsLiveVideoQualityRecResolution;
            public const int RecHD600_Prop314 = (int)Kind.NetTrnsLiveVideoRateQVGA;
        }
    }

    /// <summary>monitor 1 live sequence dialog</summary>
    public static class PropKey
    {
        /// <summary>
        /// The monitor 1 live sequence kinds: screen, preset display and dwell time.
        /// </summary>
        public const int KEY_DISPMON1_1STEP_SCREEN = (int)Kind.DispMon1LiveSeqScreen;
        public const int KEY_DISPMON1_1STEP_PRESET = (int)Kind.DispMon1LiveSeqPresetDisp;
        /// <summary>
        /// KEY_DISPMON1_1SET_STEP is the dwell time kind.
        /// </summary>
        public const int KEY_DISPMON1_1SET_STEP = (int)Kind.DispMon1LiveSeqDwellTime;
    }

    /// <summary>network basic page: 1 camera port, 2 maintenance port, 3 HTTP, 4 FTP; the PC port's
    /// DHCP flag and the DNS method that follows it</summary>
    public static class RecHD600Property
    {
        public static class PropIdx
        {
            /// <summary>
            /// Ports 1 and 2 each have address, mask and gateway kinds; ports 3 and 4 have only a
            /// protocol kind.
            /// </summary>
            public const int Port1AddrOption = (int)Kind.NetIpv4CamIpAdr;
            public const int Port1AddrMask = (int)Kind.NetIpv4CamMask;
            public const int Port1AddrGW = (int)Kind.NetIpv4CamGateway;
            public const int Port2AddrOption = (int)Kind.NetIpv4MntIpAdr;
            public const int Port2AddrMask = (int)Kind.NetIpv4MntMask;
            public const int Port2AddrGW = (int)Kind.NetIpv4MntGateway;
            public const int Port3AddrOption = (int)Kind.NetHttpProt;
            public const int Port4AddrOption = (int)Kind.NetFtpProt;
            /// <summary>
            /// FullDuplex here is the PC port DHCP kind, while CommonProperty.PropIdx.FullDuplex is
            /// the line speed kind, so the enclosing class decides which property the name means.
            /// </summary>
            public const int FullDuplex = (int)Kind.NetIpv4PcDhcp;
            /// <summary>
            /// DhcpType is the DNS kind, equal to PropKindNX.DnsEnable.
            /// </summary>
            public const int DhcpType = (int)Kind.NetDns;
        }
    }
    public static class CommonProperty
    {
        public static class PropIdx
        {
            /// <summary>
            /// CompDhcpSettings is the same PC DHCP kind as RecHD600Property.PropIdx.FullDuplex and
            /// PropKindNX.NetPppoe.
            /// </summary>
            public const int CompDhcpSettings = (int)Kind.NetIpv4PcDhcp;
            public const int FullDuplex = (int)Kind.NetLineSpeed;
            /// <summary>
            /// ManagedSpeed is NetMntLineSpeed, a separate kind from FullDuplex's NetLineSpeed.
            /// </summary>
            public const int ManagedSpeed = (int)Kind.NetMntLineSpeed;
        }
        /// <summary>the DHCP flag as the DNS method's condition</summary>
        public static class DhcpSetting { public const int Off = 0, On = 1; }
    }
    /// <summary>DNS page</summary>
    public static class PropKindNX
    {
        /// <summary>
        /// The primary, secondary and domain name kinds follow the DNS kind.
        /// </summary>
        public const int DnsEnable = (int)Kind.NetDns;
        public const int DnsPrimaryAddress = (int)Kind.NetDnsPrimary;
        public const int DnsSecondaryAddress = (int)Kind.NetDnsSecondary;
        public const int DnsDomainName = (int)Kind.NetDnsDomainName;
        /// <summary>
        /// NetPppoe is the PC DHCP kind, not a separate property.
        /// </summary>
        public const int NetPppoe = (int)Kind.NetIpv4PcDhcp;
    }
    /// <summary>DDNS page</summary>
    public static class ItmRecId
    {
        /// <summary>
        /// DDNS_URL is the host name kind; DDNS_INTERVAL uses the kind name NetDdnsInterrval as it
        /// stands.
        /// </summary>
        public const int DDNS = (int)Kind.NetDdns;
        public const int DDNS_USER = (int)Kind.NetDdnsUserName;
        public const int DDNS_PASSWORD = (int)Kind.NetDdnsPassword;
        public const int DDNS_URL = (int)Kind.NetDdnsHostName;
        public const int DDNS_INTERVAL = (int)Kind.NetDdnsInterrval;
    }
    /// <summary>RS485 and SNMP pages</summary>
    public static class PropId
    {
        /// <summary>
        /// RS485 settings: protocol, baud rate, data bit, parity, stop bit and control camera
        /// channel.
        /// </summary>
        public const int NetRs485Protocol = (int)Kind.NetRS485Protocol;
        public const int NetRs485BaudRate = (int)Kind.NetRS485BaudRate;
        public const int NetRs485DataBit = (int)Kind.NetRS485DataBit;
        public const int NetRs485Parity = (int)Kind.NetRS485Parity;
        public const int NetRs485StopBit = (int)Kind.NetRS485StopBit;
        public const int NetRs485CameraCh = (int)Kind.NetRS485ControlCameraCh;
        /// <summary>
        /// SNMP text settings: community, contact, system name and location.
        /// </summary>
        public const int NetSnmpCommunity = (int)Kind.NetSnmpCommunity;
        public const int NetSnmpContact = (int)Kind.NetSnmpContact;
        public const int NetSnmpSystemName = (int)Kind.NetSnmpSystemName;
        public const int NetSnmpLocation = (int)Kind.NetSnmpLocation;
    }
    /// <summary>PS data page</summary>
    public static class EnumRec600
    {
        public static class enPropertyItem
        {
            /// <summary>
            /// Unit address system and controller are two kinds; the serial line kinds follow, then
            /// retry timing, alarm data and camera number setup.
            /// </summary>
            public const int prNetPsDataUnitAddressSys = (int)Kind.NetPSDataUnitAddressSystem;
            public const int prNetPsDataUnitAddressCtr = (int)Kind.NetPSDataUnitAddressController;
            public const int prNetPsDataBaudRate = (int)Kind.NetPSDataBaudRate;
            public const int prNetPsDataDataBit = (int)Kind.NetPSDataDataBit;
            public const int prNetPsDataParity = (int)Kind.NetPSDataParity;
            public const int prNetPsDataStopBit = (int)Kind.NetPSDataStopBit;
            public const int prNetPsDataRetryTiming = (int)Kind.NetPSDataRetryTiming;
            public const int prNetPsDataAlarmData = (int)Kind.NetPSDataAlarmData;
            public const int prNetPsDataCameraNumber = (int)Kind.NetPSDataCameraNumberSetup;
        }
    }

    /// <summary>user basic page</summary>
    public static class PropDef
    {
        public static class PropParamRecUser
        {
            /// <summary>
            /// UsrAuthOn and HostAuthOn are the two authentication switches; the front panel auto
            /// login, logout and quick login kinds follow.
            /// </summary>
            public const int UsrAuthOn = (int)Kind.UsrBaseAuthUser;
            /// <summary>
            /// HostAuthOn is the same kind as HDD600PropName.HostSyncFlag.
            /// </summary>
            public const int HostAuthOn = (int)Kind.UsrBaseAuthHost;
            public const int AutoLoginUser = (int)Kind.UsrBaseFrontPanelAutoLoginUser;
            public const int AutoLoginOn = (int)Kind.UsrBaseFrontPanelAutoLogin;
            public const int AutoLogout = (int)Kind.UsrBaseFrontPanelAutoLogout;
            public const int QuickLoginOn = (int)Kind.UsrBaseFrontPanelQuickLogin;
            public const int PSDuser = (int)Kind.UsrBasePSDataPSDuser;
            /// <summary>
            /// RegisteredHost is the host table kind, also named HDD600PropName.HostActiveFlag and
            /// PropRecDefs.PropIds.HOST_TBL.
            /// </summary>
            public const int RegisteredHost = (int)Kind.UsrHostTbl;
        }
        /// <summary>on/off option values</summary>
        public static class USR_AUTH { public const int OFF = 0, ON = 1; }
        /// <summary>
        /// Each switch uses 0 for off and 1 for on, the same pair as USR_AUTH.
        /// </summary>
        public static class HOST_AUTH { public const int OFF = 0, ON = 1; }
        public static class AUTO_LOGIN { public const int OFF = 0, ON = 1; }
        public static class QUICK_LOGIN { public const int OFF = 0, ON = 1; }
    }
    /// <summary>user page: administrator and user list</summary>
    public static class PropRecItemIds
    {
        /// <summary>
        /// The administrator kinds: name, password, level, priority, start monitor and camera
        /// partition.
        /// </summary>
        public const int UsrAdmin_AdminName = (int)Kind.UsrAdminName;
        public const int UsrAdmin_Password = (int)Kind.UsrAdminPassword;
        public const int UsrAdmin_Level = (int)Kind.UsrAdminLevel;
        public const int UsrAdmin_Priority = (int)Kind.UsrAdminPriority;
        public const int UsrAdmin_StartMonitor = (int)Kind.UsrAdminStartMoni;
        public const int UsrAdmin_CamPart = (int)Kind.UsrAdminCamPart;
        /// <summary>
        /// IsUsed is the user registration flag; the user's other kinds follow in the
        /// administrator's order.
        /// </summary>
        public const int UsrUserList_1to1999_IsUsed = (int)Kind.UsrUserRegFlg;
        public const int UsrUserList_1to1999_User_UserName = (int)Kind.UsrUserName;
        public const int UsrUserList_1to1999_User_Password = (int)Kind.UsrUserPassword;
        public const int UsrUserList_1to1999_User_Level = (int)Kind.UsrUserLevel;
        public const int UsrUserList_1to1999_User_Priority = (int)Kind.UsrUserPriority;
        public const int UsrUserList_1to1999_User_StartMonitor = (int)Kind.UsrUserStartMoni;
        public const int UsrUserList_1to1999_User_CamPart = (int)Kind.UsrUserCamPart;
    }
    public static class PropRecTblIds
    {
        /// <summary>
        /// The table kinds for the administrator list, the user list and each user's camera table.
        /// </summary>
        public const int UsrAdminList_1to64_Admin = (int)Kind.UsrAdminTbl;
        public const int UsrUserList_1to1999_User = (int)Kind.UsrUserTbl;
        /// <summary>
        /// This User_CamPart is UsrUserCamTbl, while PropRecItemIds' member of the same name is
        /// UsrUserCamPart.
        /// </summary>
        public const int UsrUserList_1to1999_User_CamPart = (int)Kind.UsrUserCamTbl;
    }
    /// <summary>host page</summary>
    public static class HDD600PropName
    {
        /// <summary>
        /// HostActiveFlag is the host table kind and HostUseFlag the per-host registration flag.
        /// </summary>
        public const int HostActiveFlag = (int)Kind.UsrHostTbl;
        public const int HostUseFlag = (int)Kind.UsrHostRegFlg;
        /// <summary>
        /// HostSyncFlag is the host authentication switch, the same kind as
        /// PropDef.PropParamRecUser.HostAuthOn.
        /// </summary>
        public const int HostSyncFlag = (int)Kind.UsrBaseAuthHost;
        public const int HostIp = (int)Kind.UsrHostIpAdr;
        public const int Level = (int)Kind.UsrHostLevel;
        public const int Priority = (int)Kind.UsrHostPriority;
        public const int StartMonitor = (int)Kind.UsrHostStartMoni;
        /// <summary>
        /// CamPartCode is the host camera partition kind and CamPartActiveFlag the host camera
        /// table kind.
        /// </summary>
        public const int CamPartCode = (int)Kind.UsrHostCamPart;
        public const int CamPartActiveFlag = (int)Kind.UsrHostCamTbl;
    }
    /// <summary>host dialog</summary>
    public static class PropRecDefs
    {
        public static class PropIds
        {
            /// <summary>
            /// Same host kinds as HDD600PropName, plus the first and fourth octet kinds of the host
            /// address.
            /// </summary>
            public const int HOST_TBL = (int)Kind.UsrHostTbl;
            public const int HOST_IP_ADR = (int)Kind.UsrHostIpAdr;
            public const int HOST_IP_ADR_FIRST = (int)Kind.UsrHostIpAdr1Oct;
            public const int HOST_IP_ADR_LAST = (int)Kind.UsrHostIpAdr4Oct;
            public const int HOST_LEVEL = (int)Kind.UsrHostLevel;
            public const int HOST_PRIORITY = (int)Kind.UsrHostPriority;
            public const int HOST_START_MONITOR = (int)Kind.UsrHostStartMoni;
            public const int HOST_CAM_PARTITION_TBL = (int)Kind.UsrHostCamPart;
            public const int HOST_CAM_PARTITION_ALL = (int)Kind.UsrHostCamTbl;
            /// <summary>
            /// CAM_NAME is the camera title display kind, a display kind read by the host dialog.
            /// </summary>
            public const int CAM_NAME = (int)Kind.DispCamtitleDisplay;
        }
    }
}

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD700
{
    /// <summary>
    /// HD700 schedule program list: the maximum recording rate per program (HD700's kind), and the
    /// camera values its edit dialog (SchProgramEditFormHD700) writes, copied back in the dialog's
    /// order (manual quality and rate, schedule quality and rate, event quality and rate, pre and
    /// post time); the three rates are the ones the list caps when the resolution changes.
    /// </summary>
    public static class AdrsList
    {
        /// <summary>
        /// MaxRecordingRate is the SchCamMaxRecRate kind.
        /// </summary>
        public const int MaxRecordingRate = (int)Kind.SchCamMaxRecRate;
        /// <summary>
        /// From Resolution to PostEventTimeAd, the values equal PropRecHD600's
        /// AP_CONTROL_CAMERA_MANUAL_REC_QUALITY through AP_CONTROL_CAMERA_EVENT_REC_TIME_POST,
        /// member for member.
        /// </summary>
        public const int Resolution = (int)Kind.SchCamManualQuality;
        /// <summary>
        /// MaxSize1, MinSize1 and PostEventTime are the manual, schedule and event rate kinds.
        /// </summary>
        public const int MaxSize1 = (int)Kind.SchCamManualRate;
        public const int LogSize = (int)Kind.SchCamScheduleQuality;
        public const int MinSize1 = (int)Kind.SchCamScheduleRate;
        /// <summary>
        /// PreEventTime is the event pre quality kind; PreEventTimeAd and PostEventTimeAd are the
        /// pre and post time kinds.
        /// </summary>
        public const int PreEventTime = (int)Kind.SchCamEvtPreQuality;
        public const int PostEventTime = (int)Kind.SchCamEvtPostRate;
        public const int PreEventTimeAd = (int)Kind.SchCamEvtPreTime;
        public const int PostEventTimeAd = (int)Kind.SchCamEvtPostTime;
    }
    /// <summary>
    /// NX holds a second class named AdrsList, so RecHD700.AdrsList and RecHD700.NX.AdrsList are
    /// different classes, and the qualifier decides which one a page reads.
    /// </summary>
    public static class NX
    {
        /// <summary>video system (1 NTSC, 2 PAL): the 720-line maximum rate is its 16ch rate
        /// (HD700's RecMaxRate: 0 NTSC 30ips, 1 PAL 25ips)</summary>
        public static class AdrsList { public const int Interlace = (int)Kind.CmnTelevisionEncodingType; }
    }
}
