/*
 * Gives the setup pages and dialogs page-specific names for RecProperties values: property kinds,
 * result codes, camera compression and model codes, plus a few option values and negative codes of
 * its own. Each group is a static class named after the page that reads it, spread over the
 * PropEditor, PropEditorNV and PropEditor.RecND400 namespaces, and the MainApp parts join the
 * MainApp class of the same namespace. Every member is const, so callers can use them as switch
 * labels. Their numbers are copied into callers at compile time, so after any change to the
 * RecProperties enums every caller must be rebuilt. One kind often appears under several names.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;

// The setup pages read RecProperties' property kinds (RecProperties.PropRecKind) under the
// names below; each member is the PropRecKind value it means.

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>ND400 PageRecBasBasic</summary>
    public static class PropNameRec
    {
        /// <summary>
        /// Names and kinds differ here: KeyLock is the auto-lock kind and WarningOutput is the
        /// error-time kind. Go by the right-hand side to see which property a page reads or writes.
        /// </summary>
        public const int Recording = (int)RecProperties.PropRecKind.SysBasRecording;
        public const int KeyLock = (int)RecProperties.PropRecKind.SysBasAutoLock;
        public const int LockPass = (int)RecProperties.PropRecKind.SysBasLockPass;
        public const int LanguageID = (int)RecProperties.PropRecKind.SysBasLanguage;
        public const int GoToLast = (int)RecProperties.PropRecKind.SysBasGoToLastMode;
        public const int ErrBuzzer = (int)RecProperties.PropRecKind.SysBasErrorBuzzer;
        public const int WarningOutput = (int)RecProperties.PropRecKind.SysBasErrorTime;
        public const int BlackOut = (int)RecProperties.PropRecKind.SysBasBlackOut;
    }
    /// <summary>ND400 camera registration (V3.2) and basic page (V3.0)</summary>
    public static class ND400
    {
        /// <summary>
        /// ND400.PropIndex is a separate class from the host-setting PropIndex declared below.
        /// Outside class ND400, an unqualified PropIndex in this namespace names the host-setting
        /// one, so camera pages must write ND400.PropIndex.
        /// </summary>
        public static class PropIndex
        {
            /// <summary>
            /// This is the table kind CamNetworkTbl itself, the same number as
            /// PropertyID.NwCamMaxArray and PropDefines.ValDefine.ValCamSettingSize.
            /// </summary>
            public const int NWREC_ARRAY1_CMN0 = (int)RecProperties.PropRecKind.CamNetworkTbl;
            public const int NWREC_ARRAY1_CMN_CAM_IF = (int)RecProperties.PropRecKind.CamIfNo;
            public const int NWREC_ARRAY1_CMN_IPADDRESS = (int)RecProperties.PropRecKind.CamNetAddress;
            public const int NWREC_ARRAY1_CMN_PORT = (int)RecProperties.PropRecKind.CamNetPort;
            public const int NWREC_ARRAY1_CMN_GROUP = (int)RecProperties.PropRecKind.CamNetGroup;
            public const int NWREC_ARRAY1_CMN_TITLE = (int)RecProperties.PropRecKind.CamNetTitle;
            public const int NWREC_ARRAY1_CMN_USERNAME = (int)RecProperties.PropRecKind.CamNetUser;
            public const int NWREC_ARRAY1_CMN_PASSWORD = (int)RecProperties.PropRecKind.CamNetPassword;
            public const int NWREC_ARRAY1_CMN_TIME_ZONE = (int)RecProperties.PropRecKind.CamNetTimeZome;
            public const int NWREC_ARRAY1_CMN_RATE = (int)RecProperties.PropRecKind.CamNetRate;
            public const int NWREC_ARRAY1_CMN_RESOLUTION = (int)RecProperties.PropRecKind.CamNetResolve;
            public const int NWREC_ARRAY1_CMN_QUALITY = (int)RecProperties.PropRecKind.CamNetQuality;
            public const int NWREC_ARRAY1_CMN_MODEL = (int)RecProperties.PropRecKind.CamNetModel;
            public const int NWREC_ARRAY1_CMN_MAKER = (int)RecProperties.PropRecKind.CamNetMaker;
            /// <summary>
            /// Same number as NWREC_ARRAY1_CMN_MAKER, so the two cannot both be case labels in one
            /// switch.
            /// </summary>
            public const int NWREC_IDX0_WORD_MAKER = (int)RecProperties.PropRecKind.CamNetMaker;
            public const int NWREC_ARRAY1_CMN_REG_COMPRESSION = (int)RecProperties.PropRecKind.CamNetCompress;
            /// <summary>
            /// The system-basic aspect-ratio kind, kept in this class beside the camera-table
            /// names.
            /// </summary>
            public const int NWREC_IDX0_BASBASIC_ASPECTRATIO = (int)RecProperties.PropRecKind.SysBasAspectRatio;
        }
    }
    /// <summary>ND400 camera registration (V4.3)</summary>
    public static class PropRecDef
    {
        /// <summary>
        /// Holds the same camera-table kinds as ND400.PropIndex under other names; for example,
        /// CAM_NAME and NWREC_ARRAY1_CMN_TITLE are both CamNetTitle, so the two classes can be
        /// mixed freely.
        /// </summary>
        public static class PropNo
        {
            public const int CAM_IF_TYPE = (int)RecProperties.PropRecKind.CamIfNo;
            public const int CAM_ADDRESS = (int)RecProperties.PropRecKind.CamNetAddress;
            public const int CAM_PORT_NO = (int)RecProperties.PropRecKind.CamNetPort;
            public const int CAM_GROUP_INDEX = (int)RecProperties.PropRecKind.CamNetGroup;
            public const int CAM_NAME = (int)RecProperties.PropRecKind.CamNetTitle;
            public const int CAM_USER_ID = (int)RecProperties.PropRecKind.CamNetUser;
            public const int CAM_PW = (int)RecProperties.PropRecKind.CamNetPassword;
            public const int CAM_TIMEZONE_NACATE_TYPE = (int)RecProperties.PropRecKind.CamNetTimeZome;
            public const int CAM_PLAYBACK_RATE = (int)RecProperties.PropRecKind.CamNetRate;
            public const int CAM_RESOLUTION = (int)RecProperties.PropRecKind.CamNetResolve;
            public const int CAM_IMAGE_QUALITY = (int)RecProperties.PropRecKind.CamNetQuality;
            /// <summary>
            /// CamNetPairingCam, a kind for which ND400.PropIndex has no name;
            /// PropKind.MKV_PAIRINGCAM is the same number.
            /// </summary>
            public const int CAM_PAIRING = (int)RecProperties.PropRecKind.CamNetPairingCam;
            public const int CAMERA_ID = (int)RecProperties.PropRecKind.CamNetModel;
            public const int VENDOR = (int)RecProperties.PropRecKind.CamNetMaker;
            public const int COMPRESSION = (int)RecProperties.PropRecKind.CamNetCompress;
        }
    }
    /// <summary>ND400 camera registration / camera group pages</summary>
    public static class PropertyID
    {
        /// <summary>
        /// CamGroupMaxArray and NwCamMaxArray are the table kinds CamGroupTbl and CamNetworkTbl.
        /// NwCamIfType is the model kind CamNetModel and NwCamManualNo is the model-compression
        /// kind CamNetModelCompress, whatever their names suggest.
        /// </summary>
        public const int CamGroupMaxArray = (int)RecProperties.PropRecKind.CamGroupTbl;
        public const int CamGroupSettingId = (int)RecProperties.PropRecKind.CamGroupTitle;
        public const int NwCamManualNo = (int)RecProperties.PropRecKind.CamNetModelCompress;
        public const int NwCamIfNo = (int)RecProperties.PropRecKind.CamIfNo;
        public const int NwCamIP = (int)RecProperties.PropRecKind.CamNetAddress;
        public const int NwCamPort = (int)RecProperties.PropRecKind.CamNetPort;
        public const int NwCamGroup = (int)RecProperties.PropRecKind.CamNetGroup;
        public const int NwCamTitle = (int)RecProperties.PropRecKind.CamNetTitle;
        public const int NwCamUserName = (int)RecProperties.PropRecKind.CamNetUser;
        public const int NwCamPassword = (int)RecProperties.PropRecKind.CamNetPassword;
        public const int NwCamTimeZone = (int)RecProperties.PropRecKind.CamNetTimeZome;
        public const int NwCamMaxArray = (int)RecProperties.PropRecKind.CamNetworkTbl;
        public const int NwCamIfType = (int)RecProperties.PropRecKind.CamNetModel;
        public const int NwCamManufacturer = (int)RecProperties.PropRecKind.CamNetMaker;
        public const int NwCamComp = (int)RecProperties.PropRecKind.CamNetCompress;
    }
    /// <summary>ND400 event basic / emergency recording pages</summary>
    public static class PropRecDefine
    {
        public static class PropRecItem
        {
            public const int Rec_EventRecordingSwitchOnTime = (int)RecProperties.PropRecKind.EveAlmOutTime;
            public const int Rec_EmergencyRecordingBuzzerON = (int)RecProperties.PropRecKind.EveAlmBuzzer;
            public const int Rec_RecTime = (int)RecProperties.PropRecKind.EmeRecTime;
            /// <summary>
            /// Rec_Emergency_Recording is the emergency camera table kind EmeCamRecTbl, while
            /// Rec_RecTime is the separate emergency time kind EmeRecTime.
            /// </summary>
            public const int Rec_Emergency_Recording = (int)RecProperties.PropRecKind.EmeCamRecTbl;
            /// <summary>
            /// Rec_Emergency_Rec_Model and Rec_Emergency_Compress are the camera-table kinds
            /// CamNetModel and CamNetCompress, not emergency kinds. They are the same numbers as
            /// RecSetItemID.CameraModel and CodecType.
            /// </summary>
            public const int Rec_Emergency_Rec_Model = (int)RecProperties.PropRecKind.CamNetModel;
            public const int Rec_Emergency_Compress = (int)RecProperties.PropRecKind.CamNetCompress;
            public const int Rec_Emergency_Rec_Rate = (int)RecProperties.PropRecKind.EmeCamRecRate;
            public const int Rec_Emergency_Rec_Audio = (int)RecProperties.PropRecKind.EmeCamRecAudio;
            public const int Rec_Emergency_SDMemory = (int)RecProperties.PropRecKind.EmeCamRecSd;
            /// <summary>
            /// EmeCamRecSdH264, a different kind from the EmeCamRecSd of Rec_Emergency_SDMemory.
            /// </summary>
            public const int Rec_Emergency_SDMemory_unused = (int)RecProperties.PropRecKind.EmeCamRecSdH264;
        }
        public static class EC_PropRec
        {
            /// <summary>
            /// RetOk. Err.OK, PropertyCffChkRet.PropertyCffChkRetInputOk, ErrorNo.Ok and
            /// PropFile.ErrorCode.NormalEnd hold the same number, so any of them tests a
            /// RecProperties result for success.
            /// </summary>
            public const int OK = (int)RecProperties.PropRecRet.RetOk;
        }
    }
    /// <summary>ND400 schedule time table page</summary>
    public static class PropRecNDData
    {
        /// <summary>
        /// The period is the display kind SchTimePeriodTblDisp. Each time field and each schedule
        /// flag below is its own kind, so two FTP flags, interval send and alarm send, are set
        /// separately.
        /// </summary>
        public const int TIM_TBL_PERIOD = (int)RecProperties.PropRecKind.SchTimePeriodTblDisp;
        public const int TIM_TBL_START_MINUTE = (int)RecProperties.PropRecKind.SchTimeStartMin;
        public const int TIM_TBL_END_HOUR = (int)RecProperties.PropRecKind.SchTimeEndHour;
        public const int TIM_TBL_END_MINUTE = (int)RecProperties.PropRecKind.SchTimeEndMin;
        public const int SCH_TBL_EVENT = (int)RecProperties.PropRecKind.SchTimeEvent;
        public const int SCH_TBL_FTP_SEND = (int)RecProperties.PropRecKind.SchTimeFtpIntSend;
        public const int SCH_TBL_FTP_ALARM = (int)RecProperties.PropRecKind.SchTimeFtpAlmSend;
        public const int SCH_TBL_ALARM_MSG = (int)RecProperties.PropRecKind.SchTimeAlmPopup;
        public const int SCH_TBL_PANA_ALARM = (int)RecProperties.PropRecKind.SchTimePanpSend;
        public const int SCH_TBL_ALARM_MAIL = (int)RecProperties.PropRecKind.SchTimeAlmMailSend;
    }
    /// <summary>ND400 user page (read through the alias PropEditorRecCtrl)</summary>
    public static class ListRecAN400
    {
        /// <summary>
        /// The ADMIN_* and ADM_* members and CAM_ADM_PART are the administrator's kinds, and the
        /// rest belong to the user table; the two sets never share a number.
        /// </summary>
        public const int ADMIN_NAME = (int)RecProperties.PropRecKind.UsrAdminName;
        public const int ADMIN_PASSWORD = (int)RecProperties.PropRecKind.UsrAdminPassword;
        public const int ADMIN_TABLE = (int)RecProperties.PropRecKind.UsrAdminTbl;
        public const int ADM_LEVEL = (int)RecProperties.PropRecKind.UsrAdminLevel;
        public const int ADM_PRIORITY = (int)RecProperties.PropRecKind.UsrAdminPriority;
        public const int ADM_START_MONITOR = (int)RecProperties.PropRecKind.UsrAdminStartMoni;
        public const int CAM_ADM_PART = (int)RecProperties.PropRecKind.UsrAdminCamPart;
        public const int CAM_PART = (int)RecProperties.PropRecKind.UsrUserCamPart;
        public const int CAM_TABLE = (int)RecProperties.PropRecKind.UsrUserCamTbl;
        /// <summary>
        /// ID__ENABLE is the user table kind UsrUserTbl, while USER_ENABLE is the per-user
        /// registration flag UsrUserRegFlg.
        /// </summary>
        public const int ID__ENABLE = (int)RecProperties.PropRecKind.UsrUserTbl;
        public const int USER_ENABLE = (int)RecProperties.PropRecKind.UsrUserRegFlg;
        public const int USER_NAME = (int)RecProperties.PropRecKind.UsrUserName;
        public const int PASS_WORD = (int)RecProperties.PropRecKind.UsrUserPassword;
        public const int LEVEL = (int)RecProperties.PropRecKind.UsrUserLevel;
        public const int PRIORITY = (int)RecProperties.PropRecKind.UsrUserPriority;
        public const int START_MONITOR = (int)RecProperties.PropRecKind.UsrUserStartMoni;
    }
    /// <summary>ND400 administrator forms</summary>
    public static class ELEM_PRP_REL_STR
    {
        /// <summary>
        /// Same numbers as ListRecAN400.ADMIN_NAME, ADMIN_PASSWORD and ADM_START_MONITOR. The first
        /// two are also SetupProperties.OperatorDropDown and OperatorParameter.
        /// </summary>
        public const int REL_ADY_NAME = (int)RecProperties.PropRecKind.UsrAdminName;
        public const int REL_PASSWD = (int)RecProperties.PropRecKind.UsrAdminPassword;
        public const int REL_ADY_DSP = (int)RecProperties.PropRecKind.UsrAdminStartMoni;
    }
    /// <summary>host setting dialog (UsrHostForm)</summary>
    public static class PropIndex
    {
        /// <summary>
        /// CAM_NUM and HOSTNAME below are both UsrHostCamTbl, so they are equal and cannot be
        /// separate cases in one switch.
        /// </summary>
        public const int CAM_NUM = (int)RecProperties.PropRecKind.UsrHostCamTbl;
        /// <summary>
        /// HOST_ADR2 and HOST_ADR4 are two different kinds, UsrHostIpAdr and UsrHostIpAdr4Oct.
        /// </summary>
        public const int HOST_ADR2 = (int)RecProperties.PropRecKind.UsrHostIpAdr;
        public const int HOST_ADR4 = (int)RecProperties.PropRecKind.UsrHostIpAdr4Oct;
        public const int HOST_LEVEL = (int)RecProperties.PropRecKind.UsrHostLevel;
        public const int HOST_PRIORITY = (int)RecProperties.PropRecKind.UsrHostPriority;
        public const int HOST_START_MONITOR = (int)RecProperties.PropRecKind.UsrHostStartMoni;
        public const int CAM_PARTITION_INDEX = (int)RecProperties.PropRecKind.UsrHostCamPart;
        public const int HOSTNAME = (int)RecProperties.PropRecKind.UsrHostCamTbl;
        /// <summary>
        /// HOST_USE is the host table kind UsrHostTbl; the other members are kinds of that host's
        /// settings.
        /// </summary>
        public const int HOST_USE = (int)RecProperties.PropRecKind.UsrHostTbl;
    }
    /// <summary>result of RecProperties calls</summary>
    public static class Err
    {
        public const int OK = (int)RecProperties.PropRecRet.RetOk;
    }
    /// <summary>ND400 schedule program dialog</summary>
    public static class RecSetItemID
    {
        /// <summary>
        /// LivePlayback is the live-audio kind, not a rate; the rates are LivePlaybackRate and the
        /// other *Rate members. PropEditorNV.PropParam gives most of these same kinds a second set
        /// of names.
        /// </summary>
        public const int LivePlayback = (int)RecProperties.PropRecKind.SchCamLiveAudio;
        public const int SchRecAudio = (int)RecProperties.PropRecKind.SchCamAudio;
        public const int CameraModel = (int)RecProperties.PropRecKind.CamNetModel;
        public const int CodecType = (int)RecProperties.PropRecKind.CamNetCompress;
        public const int LivePlaybackRate = (int)RecProperties.PropRecKind.SchCamLiveRate;
        public const int ManualPlaybackRate = (int)RecProperties.PropRecKind.SchCamManualRate;
        public const int ScheduleRecRate = (int)RecProperties.PropRecKind.SchCamScheduleRate;
        public const int EventRecPreRate = (int)RecProperties.PropRecKind.SchCamEvtPreRate;
        public const int EventRecPreRecTime = (int)RecProperties.PropRecKind.SchCamEvtPreTime;
        public const int EventRecPostRate = (int)RecProperties.PropRecKind.SchCamEvtPostRate;
        public const int EventRecPostRecTime = (int)RecProperties.PropRecKind.SchCamEvtPostTime;
        /// <summary>
        /// SDMemRateH264 and SDMemRate are SchCamSdH264 and SchCamSd, two separate kinds.
        /// </summary>
        public const int SDMemRateH264 = (int)RecProperties.PropRecKind.SchCamSdH264;
        public const int SDMemRate = (int)RecProperties.PropRecKind.SchCamSd;
    }
    /// <summary>option values of SchCamLiveAudio</summary>
    public static class RecSetLivePlayback
    {
        /// <summary>
        /// 0 and 1 are the values stored under SchCamLiveAudio; RecSetSchRecAudio uses the same
        /// pair for SchCamAudio.
        /// </summary>
        public const int OFF = 0;
        public const int ON = 1;
    }
    /// <summary>option values of SchCamAudio</summary>
    public static class RecSetSchRecAudio
    {
        public const int OFF = 0;
        public const int ON = 1;
    }
    /// <summary>CheckParam.IsSetupNameFormat results</summary>
    public static class FileNameIds
    {
        /// <summary>
        /// AcCommon resolves here through the enclosing Lorvolin.Bus.AdminConsole namespace, so the
        /// file needs no using directive for it.
        /// </summary>
        public const int Reject = (int)AcCommon.CheckParam.ChkRet.RetFormatOther;
    }
}
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>ND400 schedule program list (read as NV.PropParam)</summary>
    public static class PropParam
    {
        /// <summary>
        /// This namespace is separate from PropEditor, so callers must import it or qualify it. The
        /// using directive at the top of the file still applies here, which is how RecProperties
        /// resolves. Prop_RecPg is the schedule camera table kind SchCamTbl.
        /// </summary>
        public const int Prop_RecPg = (int)RecProperties.PropRecKind.SchCamTbl;
        public const int Prop_CamModel = (int)RecProperties.PropRecKind.CamNetModel;
        public const int Prop_CamComp = (int)RecProperties.PropRecKind.CamNetCompress;
        public const int Prop_RecRateLive = (int)RecProperties.PropRecKind.SchCamLiveRate;
        public const int Prop_RecOrSubLiveAudio = (int)RecProperties.PropRecKind.SchCamLiveAudio;
        public const int Prop_RecRateMan = (int)RecProperties.PropRecKind.SchCamManualRate;
        public const int Prop_RecRateSchedule = (int)RecProperties.PropRecKind.SchCamScheduleRate;
        public const int Prop_RecRatePreEvt = (int)RecProperties.PropRecKind.SchCamEvtPreRate;
        public const int Prop_RecEvtPreTime = (int)RecProperties.PropRecKind.SchCamEvtPreTime;
        public const int Prop_RecRatePostEvt = (int)RecProperties.PropRecKind.SchCamEvtPostRate;
        public const int Prop_RecEvtPostTime = (int)RecProperties.PropRecKind.SchCamEvtPostTime;
        public const int Prop_RecOrSubSchAudio = (int)RecProperties.PropRecKind.SchCamAudio;
        /// <summary>
        /// SchCamSd, the same number as RecSetItemID.SDMemRate.
        /// </summary>
        public const int Prop_RecOrSubSchRate = (int)RecProperties.PropRecKind.SchCamSd;
    }
}
namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>ND400 site alarm page</summary>
    public static class RecPropIndex
    {
        /// <summary>
        /// CamPriset is the preset display kind, RecCmr is the camera channel kind, OutTrm is the
        /// camera output kind and Camera is the site camera table kind.
        /// </summary>
        public const int SiteAlarm = (int)RecProperties.PropRecKind.EveSiteAlmMode;
        public const int PortNum = (int)RecProperties.PropRecKind.EveSiteAlmPort;
        public const int CamPriset = (int)RecProperties.PropRecKind.EveSiteCamPresetDisp;
        public const int RecCmr = (int)RecProperties.PropRecKind.EveSiteCamCh;
        public const int OutTrm = (int)RecProperties.PropRecKind.EveSiteCamOutput;
        public const int Camera = (int)RecProperties.PropRecKind.EveSiteCamTbl;
    }
    /// <summary>ND400 camera registration dialog (v1.0): text lengths of the camera fields</summary>
    public static class ItemLength
    {
        /// <summary>
        /// Each value is the field's property kind, the same number as the matching ValDefine
        /// member, from ValCamAddr through ValCamPass.
        /// </summary>
        public const int CamAddr = (int)RecProperties.PropRecKind.CamNetAddress;
        public const int CamPortNo = (int)RecProperties.PropRecKind.CamNetPort;
        public const int CamTitle = (int)RecProperties.PropRecKind.CamNetTitle;
        public const int CamUser = (int)RecProperties.PropRecKind.CamNetUser;
        public const int CamPass = (int)RecProperties.PropRecKind.CamNetPassword;
    }
    /// <summary>ND400 camera registration dialog (v1.0)</summary>
    public static class PropDefines
    {
        public static class OptsDefine
        {
            /// <summary>
            /// Kinds of the dialog's option lists. Each number equals the ValDefine member for the
            /// same field; for example, OptsCamGroup and ValCamGroup are both CamNetGroup.
            /// </summary>
            public const int OptsMaker = (int)RecProperties.PropRecKind.CamNetMaker;
            public const int OptsCamModelByMaker = (int)RecProperties.PropRecKind.CamNetModel;
            public const int OptsCamCompByModel = (int)RecProperties.PropRecKind.CamNetCompress;
            public const int OptsCamGroup = (int)RecProperties.PropRecKind.CamNetGroup;
            public const int OptsCamTimeZone = (int)RecProperties.PropRecKind.CamNetTimeZome;
        }
        public static class ValDefine
        {
            /// <summary>
            /// ValCamSettingSize is the camera table kind CamNetworkTbl, the same number as
            /// PropertyID.NwCamMaxArray and ND400.PropIndex.NWREC_ARRAY1_CMN0.
            /// </summary>
            public const int ValCamSettingSize = (int)RecProperties.PropRecKind.CamNetworkTbl;
            public const int ValCamMaker = (int)RecProperties.PropRecKind.CamNetMaker;
            public const int ValCamModel = (int)RecProperties.PropRecKind.CamNetModel;
            public const int ValCamComp = (int)RecProperties.PropRecKind.CamNetCompress;
            public const int ValCamAddr = (int)RecProperties.PropRecKind.CamNetAddress;
            public const int ValCamPortNo = (int)RecProperties.PropRecKind.CamNetPort;
            public const int ValCamGroup = (int)RecProperties.PropRecKind.CamNetGroup;
            public const int ValCamTitle = (int)RecProperties.PropRecKind.CamNetTitle;
            public const int ValCamUser = (int)RecProperties.PropRecKind.CamNetUser;
            public const int ValCamPass = (int)RecProperties.PropRecKind.CamNetPassword;
            public const int ValCamTimeZone = (int)RecProperties.PropRecKind.CamNetTimeZome;
        }
    }
    /// <summary>result of RecProperties.CheckValue</summary>
    public static class PropertyCffChkRet
    {
        public const int PropertyCffChkRetInputOk = (int)RecProperties.PropRecRet.RetOk;
    }
    /// <summary>ND400 site alarm page</summary>
    public static class ErrorNo
    {
        public const int Ok = (int)RecProperties.PropRecRet.RetOk;
        /// <summary>
        /// A const can only be set from a constant, so PropEditorException.DefaultCode is itself a
        /// const. Every error-code alias below shares that one number.
        /// </summary>
        public const int SysNeedRecEditor = PropEditorException.DefaultCode;
    }
    /// <summary>PropEditorException codes (the class's default code)</summary>
    public static class ErrorTypeIds
    {
        /// <summary>
        /// All three equal DefaultCode, as do PropEditorDefine.EC_PropEditor.INVALID_PROPFILE and
        /// ErorrIndex.Camera, so code reading an exception's code cannot tell these apart.
        /// </summary>
        public const int IncorrectValue = PropEditorException.DefaultCode;
        public const int UndefinedValue = PropEditorException.DefaultCode;
        public const int PERR_ILLEGALSYSDATA = PropEditorException.DefaultCode;
    }
    public static class PropEditorDefine
    {
        public static class EC_PropEditor
        {
            public const int INVALID_PROPFILE = PropEditorException.DefaultCode;
        }
    }
    public static partial class MainApp
    {
        /// <summary>
        /// Joins the MainApp that holds the shared state, so these are reached as
        /// MainApp.GroupIndex.Rec.SchSpDay and so on. SchSpDayOption is the date kind
        /// SchSpecialDate.
        /// </summary>
        public static class GroupIndex
        {
            /// <summary>ND400 special day page</summary>
            public static class Rec
            {
                public const int SchSpDay = (int)RecProperties.PropRecKind.SchSpecialTbl;
                public const int SchSpDayMonth = (int)RecProperties.PropRecKind.SchSpecialMonth;
                public const int SchSpDayDay = (int)RecProperties.PropRecKind.SchSpecialDay;
                public const int SchSpDayOption = (int)RecProperties.PropRecKind.SchSpecialDate;
            }
        }
    }
}
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>camera compression codes (RecProperties.CameraCompress)</summary>
    public static class RecSetCodecType
    {
        /// <summary>
        /// H264 is H264Main and H264_1 is H264MainFD, two different compression codes.
        /// </summary>
        public const int H264 = (int)RecProperties.CameraCompress.H264Main;
        public const int H264_1 = (int)RecProperties.CameraCompress.H264MainFD;
        // Codecs for which the program edit form turns live and recording audio off. 003's camera
        // compression codes (RecProperties.CameraCompress, 1-9) hold no such codec for any ND400
        // camera, so these match no camera's code (negative: never a compression code).
        public const int AACencAPI = -1;
        public const int AACencAPI_JPEG = -2;
        public const int AACencAPI_jpeg_local = -3;
    }
}
namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>ND400 port forwarding dialog</summary>
    public static class PropRecND400
    {
        public static class RecPropertyId
        {
            /// <summary>
            /// PortForwording is the on/off kind NetPortForwarding, whose values are
            /// PortForwordingType. PortForwarding, one letter apart, is the camera port-number kind
            /// NetPortNumCam, and PortForwardingArray is the per-camera table kind.
            /// </summary>
            public const int PortForwording = (int)RecProperties.PropRecKind.NetPortForwarding;
            public const int PortForwarding = (int)RecProperties.PropRecKind.NetPortNumCam;
            public const int PortForwardingArray = (int)RecProperties.PropRecKind.NetPortFwCamTbl;
        }
        /// <summary>option values of NetPortForwarding</summary>
        public static class PortForwordingType
        {
            /// <summary>
            /// 0 and 1 are the values stored under NetPortForwarding.
            /// </summary>
            public const int Off = 0;
            public const int On = 1;
        }
    }
    /// <summary>ND400 port forwarding dialog: error for a port given twice</summary>
    public static class Libc200Define
    {
        public static class ErrorId
        {
            /// <summary>
            /// Equal to RetErrAlreadyRegist, so it matches that result code and no other.
            /// </summary>
            public const int PortSameId = (int)RecProperties.PropRecRet.RetErrAlreadyRegist;
        }
    }
    /// <summary>ND400 camera registration dialog (v4.3)</summary>
    public static class PropKind
    {
        /// <summary>
        /// TYPE_NAME and MKV_TYPE are both CamNetMaker, and MKV_MODEL is the table kind
        /// CamNetworkTbl, so these names do not map one-to-one onto kinds.
        /// </summary>
        public const int TYPE_NAME = (int)RecProperties.PropRecKind.CamNetMaker;
        public const int OEM_MODEL_NAME = (int)RecProperties.PropRecKind.CamNetModel;
        public const int MKV_MODEL = (int)RecProperties.PropRecKind.CamNetworkTbl;
        public const int MKV_TYPE = (int)RecProperties.PropRecKind.CamNetMaker;
        public const int MKV_COMP_TYPE = (int)RecProperties.PropRecKind.CamNetCompress;
        public const int MKV_ADDRESS = (int)RecProperties.PropRecKind.CamNetAddress;
        public const int MKV_PORT = (int)RecProperties.PropRecKind.CamNetPort;
        public const int MKV_GROUP_NO = (int)RecProperties.PropRecKind.CamNetGroup;
        public const int MKV_NAME = (int)RecProperties.PropRecKind.CamNetTitle;
        public const int MKV_USER = (int)RecProperties.PropRecKind.CamNetUser;
        public const int MKV_PASS = (int)RecProperties.PropRecKind.CamNetPassword;
        public const int MKV_TIMEZONE = (int)RecProperties.PropRecKind.CamNetTimeZome;
        public const int MKV_RATE = (int)RecProperties.PropRecKind.CamNetRate;
        public const int MKV_RESOLVE = (int)RecProperties.PropRecKind.CamNetResolve;
        /// <summary>
        /// A separate kind from MKV_RESOLVE. Which of the two holds the resolution list depends on
        /// the model version, split at DevInfo.ModelVer.V22.
        /// </summary>
        public const int MKV_RESOLVE_V22 = (int)RecProperties.PropRecKind.CamNetResolveV52;
        public const int MKV_QUALITY = (int)RecProperties.PropRecKind.CamNetQuality;
        public const int MKV_PAIRINGCAM = (int)RecProperties.PropRecKind.CamNetPairingCam;
    }
    /// <summary>result of RecProperties calls</summary>
    public static class PropFile
    {
        public static class ErrorCode
        {
            public const int NormalEnd = (int)RecProperties.PropRecRet.RetOk;
        }
    }
    /// <summary>PropEditorException codes</summary>
    public static class ErorrIndex
    {
        public const int Camera = PropEditorException.DefaultCode;
    }
    /// <summary>model/version indexes (MngDeviceInfo.IdxModelVer)</summary>
    public static class DevInfo
    {
        /// <summary>
        /// Inside MainApp the simple name DevInfo means the MngDeviceInfo property. Elsewhere in
        /// this namespace it means this class, so code in MainApp must write
        /// PropEditor.DevInfo.ModelVer.V22.
        /// </summary>
        public static class ModelVer
        {
            // the first version the editor opens with the V52 resolution list (CamNetResolveV52: RecPropertiesNd4V53x and later)
            public const int V22 = (int)ModelVersionIds.ND40V53_0_302;
        }
    }
}

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>
    /// MainForm: the setting file's language and operator (first administrator) entries.
    /// WordingLanguageType is the recorder language (1 Japanese, 2 English, as MainForm sets it);
    /// OperatorDropDown / OperatorParameter are the administrator's name and password
    /// ("ADMIN" / "12345" while the administrator is not registered yet).
    /// The multi-language information table (WordingStop*) is held by no recorder property class
    /// in 003: those three kinds are in no table, so RecProperties refuses them
    /// (RecPropertiesException) - only MainForm's new-file path reads them.
    /// </summary>
    public enum SetupProperties
    {
        /// <summary>
        /// Cast to int, each of these gives its PropRecKind number, so WordingLanguageType equals
        /// PropNameRec.LanguageID.
        /// </summary>
        WordingLanguageType = RecProperties.PropRecKind.SysBasLanguage,
        OperatorDropDown = RecProperties.PropRecKind.UsrAdminName,
        OperatorParameter = RecProperties.PropRecKind.UsrAdminPassword,
        WordingStopTime = -1,
        WordingStopYear = -2,
        WordingFuncStopYear = -3,
    }
}
namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>server mail page (PageRecSrvMail) and its address table</summary>
    public static class PropCommon
    {
        /// <summary>
        /// IADRSENDTBL is the address table kind. ADRSENDTBLADDR, ADRSENDTBLWARNING and
        /// ADRSENDTBLALARM are the address, error-mail and alarm-mail kinds of that table.
        /// </summary>
        public const int IEMAILSMTPADDR = (int)RecProperties.PropRecKind.SrvMailSmtpSrvAdr;
        public const int IEMAILSMTPPORT = (int)RecProperties.PropRecKind.SrvMailSmtpPortNum;
        public const int IEMAILPOPADDR = (int)RecProperties.PropRecKind.SrvMailPopSrvAdr;
        public const int IEMAILAUTH = (int)RecProperties.PropRecKind.SrvMailAuthMethod;
        public const int IEMAILUSERNAME = (int)RecProperties.PropRecKind.SrvMailAuthUserName;
        public const int IEMAILPASSWORD = (int)RecProperties.PropRecKind.SrvMailAuthPassword;
        public const int IMAILSENDERADDR = (int)RecProperties.PropRecKind.SrvMailFromAddress;
        public const int IADRSENDTBL = (int)RecProperties.PropRecKind.SrvMailToAdrTbl;
        public const int ADRSENDTBLADDR = (int)RecProperties.PropRecKind.SrvMailToAddress;
        public const int ADRSENDTBLWARNING = (int)RecProperties.PropRecKind.SrvMailErrMail;
        public const int ADRSENDTBLALARM = (int)RecProperties.PropRecKind.SrvMailAlmMail;
    }
}
namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>
    /// ND400 camera registration dialog (v4.3): the model codes it tells apart (RecRegstCam), the
    /// camera's default HTTP port. The generic camera (CAM91) is model 91, the ONVIF camera whose
    /// rate, resolution and quality are entered by hand; the camera with microphone linkage is the
    /// one model v4.3 adds together with the linkage setting (109, through model/compression 329).
    /// No table holds a fixed all-channel model or the audio/MKV compressions: those names match
    /// no code (negative: never a model or compression code), so no row is fixed and a linkage
    /// partner is refused.
    /// </summary>
    public static partial class MainApp
    {
        public static class CameraModelVal
        {
            /// <summary>
            /// The value of PANA_BB_SL100_FP is RecRegstCam.SetupSmr10.
            /// </summary>
            public const int CAM91 = (int)RecProperties.RecRegstCam.SetupOnvif;
            public const int PANA_BB_SL100_FP = (int)RecProperties.RecRegstCam.SetupSmr10;
        }
        public static class SpCameraModelVal { public const int ALLCH = -1; }
        public static class CamModelCompressKind
        {
            /// <summary>
            /// AUDIO's -1 is the same number as SpCameraModelVal.ALLCH and
            /// RecSetCodecType.AACencAPI. These are equal numbers held in different classes.
            /// </summary>
            public const int AUDIO = -1;
            /// <summary>
            /// The seven MKV values, -2 to -8, are all distinct, so each can be its own switch
            /// case. -2 is also RecND400.CamModelCompress.Camera_Model_Compress_MKV, so that name
            /// equals MKV_60M_2048K.
            /// </summary>
            public const int MKV_60M_2048K = -2, MKV_30M_4096K = -3, MKV_30M_2048K = -4, MKV_15M_2048K = -5,
                MKV_15M_1024K = -6, MKV_7_5M_512K = -7, MKV_3_75M_256K = -8;
        }
        public const int DefaultPortNo = 80;
    }
}
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>compression the v4.3 dialog needs for a hand-set rate (see MainApp.CamModelCompressKind)</summary>
    public static class CamModelCompress { public const int Camera_Model_Compress_MKV = -2; }
}
namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>model/version dialog: the models its data conversion offers (027 BinaryConvert)</summary>
    public static class eModelIds
    {
        /// <summary>
        /// AcForms resolves through the enclosing Lorvolin.Bus.AdminConsole namespace. These
        /// numbers follow BinaryConvert's model enum and change with it only after a rebuild.
        /// </summary>
        public const int NV200 = (int)AcForms.BinaryConvert.eBinaryModelIds.NV200;
        public const int ND400 = (int)AcForms.BinaryConvert.eBinaryModelIds.ND400;
        public const int NV300 = (int)AcForms.BinaryConvert.eBinaryModelIds.NV300;
    }
    /// <summary>
    /// model/version dialog: the version words it offers for the two recorders handed to their own
    /// admin tools (ND300, ND200). Their one version in MngDeviceInfo is "no setting" (word
    /// 110000002), so every mask is that word.
    /// </summary>
    public static class eRemoConfType
    {
        /// <summary>
        /// Every mask holds the same number, so they cannot be separate cases in one switch, and
        /// combining them with | or &amp; leaves that number unchanged.
        /// </summary>
        public const int HC_180V_MASK = 110000002, HC_170V_MASK = 110000002, HC_165V_MASK = 110000002;
        public const int HCA_AH110V_MASK = 110000002, HCA_AH120V_MASK = 110000002, HCA_AH130V_MASK = 110000002;
        public const int HCA_SP210V_MASK = 110000002, HCA_SP220V_MASK = 110000002;
    }
}
