/*
 * Defines the shared constants of the device editor. These are numeric text identifiers grouped by
 * screen area, enum codes for models, device kinds, setting items, recorder versions and network
 * modes, and a set of limits, default names and file names. The only logic is a version helper
 * pair: RecVersionToString formats what RecVersionToDouble returns. Several enums reserve 0 for a
 * Dummy member, so a field left at its default value can be told apart from every real code. Many
 * fields are public static and neither const nor readonly, so they act as process-wide state that
 * any caller can reassign.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
  using System;
  using System.Globalization;

  /// <summary>
  /// A plain class rather than a static one. Its static members and nested types are reached
  /// through the class name, and creating an instance adds nothing.
  /// </summary>
  public class DeviceEditorDefine
  {
    /// <summary>
    /// Writable static field, not const. A reassignment anywhere in the process changes the value
    /// every later reader sees, and readers that copied 128 earlier keep their copy.
    /// </summary>
    public static int BITRATE_MAX = 128;
    /// <summary>
    /// Starts at 0 and, like RecFaceNum below, is never written in this class. Its value is
    /// whatever some caller last assigned, shared by the whole process.
    /// </summary>
    public static int RecCamNum = 0;
    public static int RecFaceNum = 0;

    /// <summary>
    /// Treats the enum's integer as a version times 100. For example, Nd4V580 gives 580 / 100.0 =
    /// 5.8 and Nv2V190 gives 1.9. The division is by 100.0 rather than 100 so the result is
    /// floating point and keeps the fraction. An unnamed value such as (RecVersion)1234 still
    /// converts to 12.34, and default(RecVersion), which is 0 and has no named member, gives 0.0.
    /// </summary>
    public static double RecVersionToDouble( RecVersion version )
    {
      return (int)version / 100.0;
    }

    public static string RecVersionToString( RecVersion version )
    {
      // The "0.00" format always writes two decimals, so 5.8 becomes "5.80" and 2.2 becomes
      // "2.20". The en-US culture fixes the decimal separator to a period whatever the thread's
      // current culture is. A new culture object is created on every call.
      return RecVersionToDouble(version).ToString("0.00", CultureInfo.CreateSpecificCulture("en-US"));
    }

    /// <summary>
    /// The values are not unique, and several pairs share a number, such as IPAuto_ButtonSave and
    /// IPSetup_ButtonSave, or ErrMes_MaxEntry and ErrMes_MaxOver. The C# compiler rejects two such
    /// members as case labels in one switch. Enum.ToString on a shared value may return either
    /// name, so names should not be round-tripped through strings.
    /// </summary>
    public enum WordIds
    {
      /// <summary>
      /// Zero is the default for an unset WordIds field and matches no real entry, since every
      /// other member here is nonzero.
      /// </summary>
      Dummy = 0,

      // フォント
      FontName = 10000000,
      FontSize = 10000001,

      // タイトル
      ToolTitle = 80000001,
      ToolName = 80000002,

      // メニュー
      Menu_File = 80000010,
      Menu_Option = 77000913,
      Menu_Save = 10215001,
      Menu_Load = 30001003,
      Menu_Communication = 80000051,
      Menu_NetworkSetup = 10300007,
      Menu_CameraSet = 80000050,
      Menu_RecorderSet = 80000019,
      Menu_DetailSet = 4000380,
      Menu_BrowserStart = 80000020,

      // ツリー
      Tree_System = 80000012,
      Tree_NotConnect = 80000013,
      Tree_NoSupport = 80000014,

      // タブ
      Tab_Configuration = 80000003,
      Tab_DeviceDetection = 80000004,
      Tab_DeviceEntry = 80000005,
      Tab_RecodingConfig = 80000006,
      Tab_SendSetting = 80000007,

      // 共通項目
      Common_OK = 10200040,
      Common_Cansel = 10200041,
      Common_Before = 77408016,
      Common_Next = 77408017,
      Common_All = 80000011,
      Common_Recorder = 110000000,
      Common_Camera = 11310004,
      Common_Microphone = 80000016,
      Common_Encoder = 80000017,
      Common_Send = 80005002,
      Common_Update = 80000015,
      Common_Set = 77000856,
      Common_Add = 77000101,
      Common_Edit = 77408519,
      Common_Delete = 77000102,
      Common_Copy = 77000105,
      Common_Move = 80000018,
      Common_ON = 77000591,
      Common_OFF = 77000590,
      Common_Confirm = 4000819,
      Common_AndOver = 80000044,
      Common_NotConnect = 80000049,
      Common_TargetCheck = 30000002,
      Common_TargetError = 30000001,
      Common_UnKnown = 80010001,
      Common_UnSupVersion = 80010003,
      Common_NoRegistAdmin = 80000059,

      // [機器検出][登録][一覧]のリストタイトル
      ListTitle_IPAddress = 77000445,
      ListTitle_Model = 77000400,
      ListTitle_MACAddress = 77000442,
      ListTitle_DeviceTitle = 80000101,
      ListTitle_CameraTitle = 11110001,
      ListTitle_DeviceType = 80000103,
      ListTitle_Version = 77000443,
      ListTitle_Serial = 77000444,
      ListTitle_User = 77000401,
      ListTitle_Password = 77000402,
      ListTitle_HttpPort = 10240004,
      ListTitle_FTPPort = 10230015,
      ListTitle_TimeSync = 80000102,
      ListTitle_No = 30000121,
      ListTitle_Compression = 80004002,
      ListTitle_Resolution = 77000414,
      ListTitle_Rate = 80004003,
      ListTitle_Quality = 77000419,
      ListTitle_Recording = 77209157,
      ListTitle_VMD = 80004004,
      ListTitle_Result = 30000128,
      ListTitle_CameraTitleOnScreen = 77000783,
      ListTitle_OSDCameraTitle = 77000784,
      ListTitle_DateDisp = 80000104,
      ListTitle_DispPos = 80000045,
      ListTitle_Delivery_1 = 77000715,
      ListTitle_Bitrate_1 = 77000447,
      ListTitle_ControlTime_1 = 77000448,
      ListTitle_Delivery_2 = 77000730,
      ListTitle_Bitrate_2 = 77005000,
      ListTitle_ControlTime_2 = 77005001,
      ListTitle_ClBitrate_1 = 77000417,
      ListTitle_Refresh_1 = 77000420,
      ListTitle_Install = 11220007,
      ListTitle_Pan = 77105023,
      ListTitle_Dynamic = 77404100,
      ListTitle_DarkCorrection = 77404102,
      ListTitle_Lamp = 77101012,
      ListTitle_BLC = 77106001,
      ListTitle_LightValue = 77106002,
      ListTitle_SlowShutter = 77106019,
      ListTitle_Monochrome = 77404109,
      ListTitle_Alarm = 77117012,
      ListTitle_Detection = 77118006,
      ListTitle_Microphone = 13140300,
      ListTitle_OmniMicLinked = 4200097,

      //共通設定
      CommonSetting_Language = 2211003,
      CommonSetting_Japanese = 2100001,
      CommonSetting_English = 2100002,
      CommonSetting_TimeDateSetup = 11110003,
      CommonSetting_NTPSetting = 4000402,
      CommonSetting_AutoAdjustTime = 2212004,
      CommonSetting_TimeSynchro = 80001001,
      CommonSetting_NTP = 10300012,
      CommonSetting_TerminalInput = 80001003,
      CommonSetting_PrimaryDNS = 77127021,
      CommonSetting_SecondaryDNS = 77127025,

      CommonSetting_DispWord = 11220002,
      CommonSetting_DispPos = 14000200,
      CommonSetting_UpperLeft = 11110022,
      CommonSetting_LowerLeft = 11110023,
      CommonSetting_UpperRight = 11110024,
      CommonSetting_LowerRight = 11110025,

      // カメラ1覧・録画装置1覧・新規検出・追加検出
      DevDetect_RecList = 80002001,
      DevDetect_CamList = 80002002,
      DevDetect_NewDetect = 80002003,
      DevDetect_AddDetect = 80002004,
      DevDetect_DetectionTime = 70200022,
      DevDetect_DetectionSec = 70200020,

      // IP自動設定・IP個別設定・登録・接続確認
      DevDetect_IPAutoSet = 80002005,
      DevDetect_IPSepSet = 80002006,
      DevDetect_IPSend = 80002007,
      DevDetect_ConnectCheck = 80002008,
      DevDetect_CurrentValueGet = 77403100,

      // メッセージ
      DevDetect_CurrentValueGetMes = 80002009,
      DevDetect_MACMismatchErr = 80002010,
      DevDetect_IPMismatchErr = 80002011,
      DevDetect_ModelMismatchErr = 80002012,
      DevDetect_NoConnectErr = 80002013,

      // IPアドレス重複
      DevDetect_IPOverLapCam = 80000056,
      DevDetect_IPOverLapRec = 80000057,
      DevDetect_IPOverLapEtc = 80000058,

      // ヘルプ類
      DevDetect_Help_DetectTime = 80002501,
      DevDetect_Help_Detect = 80002502,
      DevDetect_Help_IPSetting = 80002503,
      DevDetect_Help_ConnectCheck = 80002504,

      // 機器登録　登録リスト・未登録リスト・更新・機器入替・タイトル変更
      DevEntry_EntryList = 80003001,
      DevEntry_NoEntryList = 80003002,
      DevEntry_ImageCheck = 80003003,
      DevEntry_DevChange = 80003004,
      DevEntry_TitleChange = 80003005,

      // ヘルプ
      DevEntry_Help_DispThum = 80003501,
      DevEntry_Help_Entry = 80003502,
      DevEntry_Help_Delete = 80003503,
      DevEntry_Help_DispList = 80003504,
      DevEntry_Help_Exp = 80003505,
      DevEntry_Help_Update = 80003506,
      DevEntry_Help_DragDrop = 80003507,
      DevEntry_Help_Red = 80003508,

      // 記録設定
      RecSet_RecordingSetting = 80004001,
      RecSet_ScheduleTitle = 80004005,
      RecSet_RecDayofWeew = 80004006,
      RecSet_EventRecTitle = 80004007,
      RecSet_EventRecTime = 80004008,
      RecSet_PreRecTime = 80004009,
      RecSet_RecTimeZone = 80004010,
      RecSet_TotalBitRate = 80004011,
      RecSet_TotalBitRateUnit = 80004012,
      RecSet_Mon = 77130009,
      RecSet_Tue = 77130010,
      RecSet_Wed = 77130011,
      RecSet_Thu = 77130012,
      RecSet_Fri = 77130013,
      RecSet_Sat = 77130014,
      RecSet_Sun = 77130008,
      RecSet_ScheduleRec = 80004013,
      RecSet_EventRec = 80004014,

      RecSet_0sec = 80004015,
      RecSet_2sec = 10000481,
      RecSet_5sec = 10000484,
      RecSet_10sec = 10000489,
      RecSet_15sec = 10000247,
      RecSet_20sec = 10000490,
      RecSet_30sec = 10000491,
      RecSet_1min = 10000492,
      RecSet_2min = 10000493,
      RecSet_3min = 10000494,
      RecSet_5min = 10000496,
      RecSet_10min = 10000501,
      RecSet_15min = 10000537,
      RecSet_MANUAL = 10000507,
      RecSet_EXT = 10000270,

      RecSet_InputErr = 80004017,
      RecSet_SetShc = 80004018,
      RecSet_LiftRestrictions = 80004021,

      // 送信設定
      SendSet_SetList = 80005001,
      SendSet_SendBreakMes = 80005003,
      SendSet_Help_Send = 80005004,
      SendSet_Device = 80005006,
      SendSet_SettingItem = 12000001,
      SendSet_SelectItem = 12000002,

      // メッセージ
      SendSet_Inconsistency = 80005005,
      SendSet_Diff = 77401002,
      SendSet_NeedCameraKit_NV3 = 80005012,
      SendSet_NeedBIKit_NV3 = 80005013,
      SendSet_NeedCameraKit_NV2 = 80005014,
      SendSet_NeedBIKit_NV2 = 80005015,

      SendSet_ShortageCameraKit = 80005017,
      SendSet_ShortagedBIKit = 80005018,

      SendSet_TruncationCameraKit = 80005019,
      SendSet_TruncationBIKit = 80005020,

      // IP自動設定
      IPAuto_ButtonSave = 77410106,
      IPAuto_ButtonCancel = 77410107,
      IPAuto_Title = 77420000,
      IPAuto_LabelMenu = 77420001,
      IPAuto_LabelStartIPAddress = 77420002,
      IPAuto_LabelSubnetmask = 77127009,
      IPAuto_LabelDefaultGateway = 77127013,
      IPAuto_LabelHttpPort = 77420003,
      IPAuto_Ascending = 77420004,
      IPAuto_Descending = 77420005,

      //IP個別設定
      IPSetup_ButtonSave = 77410106,
      IPSetup_ButtonCancel = 77410107,
      IPSetup_LabelMenu = 77410000,
      IPSetup_LabelMACAddress = 77410001,
      IPSetup_LabelTitle = 77000404,

      IPSetup_LabelState = 77410002,
      IPSetup_LabelConnectMode = 77410003,

      /// <summary>
      /// Shares its value with ListTitle_IPAddress, as the user name and password entries below
      /// share theirs with ListTitle_User and ListTitle_Password. Renumbering one without the other
      /// splits them apart.
      /// </summary>
      IPSetup_LabelIPAddress = 77000445,
      IPSetup_LabelSubnetmask = 77127009,
      IPSetup_LabelDefaultGateway = 77127013,
      IPSetup_LabelHttpPort = 77127017,

      IPSetup_LabelUserName = 77000401,
      IPSetup_LabelPassword = 77000402,

      IPSetup_LabelEasyIPSetup = 77420100,
      /// <summary>
      /// Equal to Common_Before and Common_Next respectively, so code testing for either member
      /// matches both.
      /// </summary>
      IPSetup_LinkLabelBack = 77408016,
      IPSetup_LinkLabelNext = 77408017,

      IPSetup_CheckCopy = 77420101,
      IPSetup_StateIPAddrChange = 77410100,

      IPSetup_StateBar = 77410101,
      IPSetup_ModeStaticIP = 77410102,
      IPSetup_ModeDHCP = 77410103,
      IPSetup_ModeAuto = 77410104,
      IPSetup_ModeAdvanced = 77410105,

      // オプション(メニュー→オプション)
      Option_UserPassword = 80000043,
      Option_OperationNumber = 77000903,
      Option_Process1 = 77000950,
      Option_Process2 = 77000951,
      Option_Process3 = 77000952,
      Option_Process4 = 77000953,
      Option_Process5 = 77000954,
      Option_Process6 = 77000955,
      Option_Process7 = 77000956,
      Option_Process8 = 77000957,
      Option_Ping = 70200021,
      Option_ND400Detect = 70200101,
      Option_ND400DetectRange = 70200102,
      Option_MacInput = 80000046,

      //カメラ・録画装置2重登録
      AdminRegist_Title = 77501100,
      AdminRegist_Top = 77501101,
      AdminRegist_CamUser = 77501103,
      AdminRegist_CamPass = 77501104,
      AdminRegist_CamRePass = 77501105,
      AdminRegist_CamePassUse = 77501106,
      AdminRegist_CameTarget = 80006001,
      AdminRegist_RecUser = 77501111,
      AdminRegist_RecPass = 77501112,
      /// <summary>
      /// Same number as AdminRegist_CamRePass, so a switch cannot handle both members, and a value
      /// read back cannot reveal which one was meant.
      /// </summary>
      AdminRegist_RecRePass = 77501105,
      AdminRegist_RecPassUse = 77501113,
      AdminRegist_Description1 = 77501114,
      AdminRegist_Description2 = 77501115,
      AdminRegist_Description3 = 77501116,
      AdminRegist_RecTarget = 80006002,

      //メッセージ
      MesTitle_Message = 77000800,
      MesTitle_Delete = 77000801,
      MesTitle_Error = 10212002,
      MesTitle_InputErr = 40000002,
      MesTitle_Boot = 10212006,
      MesTitle_DuplicateIP = 40000000,

      ConfirmMes_Delete = 77002001,
      ConfirmMes_ChangeCheck = 3011010,
      ConfirmMes_IPSetting = 80002507,
      ConfirmMes_CommonSetting = 80001005,
      ConfirmMes_NoSending = 80005007,
      ConfirmMes_NoSaving = 40000016,
      ConfirmMes_NeedLicense = 80005016,

      ErrMes_DualBoot = 10212007,
      ErrMes_NotFindNetworkCard = 40000204,
      ErrMes_InputErrText = 40000003,
      ErrMes_NoDevie = 77409004,

      ErrMes_DuplicateIP = 12700009,
      ErrMes_DuplicateMac = 80002014,
      ErrMes_MaxEntry = 40000307,
      ErrMes_NotSupportModel = 40000216,
      ErrMes_NoVacantIP = 40000207,
      ErrMes_NotSupported = 40000008,
      /// <summary>
      /// Same number as ErrMes_MaxEntry. In a switch, only one of the two names may appear as a
      /// case label.
      /// </summary>
      ErrMes_MaxOver = 40000307,
      ErrMes_SetupFileDamage = 10212003,
      ErrMes_SaveErr = 40000007,
      ErrMes_OverBitrate = 80004020,
      ErrMes_NotSetTimezone = 80005011,

      ErrMes_SystemErr = 40000213,
      ErrMes_ErrContent = 10215002,
      ErrMes_StackTrace = 80010002,

    };

    /// <summary>
    /// Values are implicit: All 0, Error 1, CheckedCheckBox 2. The default value therefore selects
    /// All.
    /// </summary>
    public enum TargetDevice
    {
      All,
      Error,
      CheckedCheckBox,
    }

    /// <summary>
    /// Dummy 0 is the default, and UnKnown is a separate explicit value. An unset ModelID and an
    /// explicitly unknown one stay distinguishable.
    /// </summary>
    public enum ModelID
    {
      Dummy = 0,
      ND400 = 20000,
      NV300 = 20001,
      NV250 = 20002,
      NX400 = 20011,
      NX200 = 20012,
      NX300 = 20013,
      GXE500_1 = 30001,
      GXE500_2 = 30002,
      GXE500_3 = 30003,
      GXE500_4 = 30004,
      SP105 = 50123,
      UnKnown = 59999,
    }
    /// <summary>
    /// Uses the same numbers as ModelID.NV300 and ModelID.NV250. Casting through int between the
    /// two enums keeps the model, and any other ModelID cast here yields an unnamed value.
    /// </summary>
    public enum RecModelID
    {
      NV300 = 20001,
      NV250 = 20002,
    }
    /// <summary>
    /// Values are explicit from 0 to 5 with no gaps, and None, at 0, is the default.
    /// </summary>
    public enum DeviceSort
    {
      None = 0,
      UnSupported = 1,
      AuthRegist = 2,
      IPOverlap = 3,

      NoEasyIp = 4,
      NoAuthRegist = 5,
    }
    /// <summary>
    /// Implicit numbering runs System 0, Software 1, Recorder 2, Camera 3, NotConnect 4,
    /// NotConnect_Camera 5, NoSupport 6, NoSupport_Camera 7, NoSupported_Recorder 8 and Switch 9.
    /// Inserting a member in the middle shifts every later value, which matters wherever these
    /// numbers are stored or compared.
    /// </summary>
    public enum DeviceKind
    {
      System = 0,
      Software,
      Recorder,
      Camera,
      NotConnect,
      NotConnect_Camera,
      NoSupport,
      NoSupport_Camera,
      NoSupported_Recorder,
      Switch,
    }
    /// <summary>
    /// Member names are used as they stand. The values 0 and 1 are explicit, so reordering the
    /// members does not change them.
    /// </summary>
    public enum DeviceModeID
    {
      Redorder = 0,
      Camera = 1,
    }
    /// <summary>
    /// Add is 0 and is therefore the default of an unset field.
    /// </summary>
    public enum EditModeID
    {
      Add = 0,
      Edit = 1,
    }

    /// <summary>
    /// Unlike WordIds, the values here are distinct and run contiguously from 0 to 287 in
    /// declaration order. A new item placed in the middle would need every later number shifted to
    /// keep that run.
    /// </summary>
    public enum ITEM_ID
    {

      Dummy = 0,

      //共通設定
      DisplayFormat = 1,
      Date = 2,
      Time = 3,
      TimeZone = 4,
      SetTimeZone = 5,
      AutoTimeAdjustment = 6,

      SumTimeDispFormat = 7,
      SumTimeChange = 8,
      SumTimeSummerTime = 9,
      SumTimeMonth = 10,
      SumTimeDay = 11,
      SumTimeYear = 12,
      SumTimeHour = 13,
      SumTimeMinute = 14,
      SumTimeDayOfWeek = 15,
      SumTimeInTitle = 16,
      SumTimeOutTitle = 17,
      SumTimeInMonth = 18,
      SumTimeOutMonth = 19,
      SumTimeInDay = 20,
      SumTimeOutDay = 21,
      SumTimeInYear = 22,
      SumTimeOutYear = 23,
      SumTimeInHour = 24,
      SumTimeOutHour = 25,
      SumTimeInMinute = 26,
      SumTimeOutMinute = 27,
      SumTimeBulkInMonth = 28,
      SumTimeBulkOutMonth = 29,
      SumTimeBulkInWeek = 30,
      SumTimeBulkOutWeek = 31,
      SumTimeBulkInDayOfWeek = 32,
      SumTimeBulkOutDayOfWeek = 33,
      SumTimeBulkInHour = 34,
      SumTimeBulkOutHour = 35,
      SumTimeBulkInMinute = 36,
      SumTimeBulkOutMinute = 37,
      SumTimeBulkDescription = 38,
      SumTimeBulkUpdate = 39,
      Language = 40,

      // カメラ設定
      CamRegTitle = 41,
      CamRegCamera = 42,
      CamRegModel = 43,
      CamRegModelFaceAlm = 44,
      CamRegModelDetectOnly = 45,
      CamRegAddress = 46,
      CamRegCompression = 47,
      CamRegUserName = 48,
      CamRegPassword = 49,
      CamRegPortNo = 50,

      CamRegModeAll = 51,
      CamRegCompressionAll = 52,
      CamRegEdit = 53,
      CamRegSave = 54,
      CamRegCancel = 55,

      // スケジュール設定
      ScheSchedule1 = 56,
      ScheSchedule2 = 57,
      ScheSchedule3 = 58,
      ScheSchedule4 = 59,
      ScheRecDayTitle = 60,
      ScheDayOfWeek = 61,
      ScheMon = 62,
      ScheTue = 63,
      ScheWed = 64,
      ScheThu = 65,
      ScheFri = 66,
      ScheSat = 67,
      ScheSun = 68,
      ScheTimeTable1 = 69,
      ScheTimeTable2 = 70,
      ScheOff = 71,
      ScheEventRec = 72,
      ScheEventRecTime = 73,
      SchePreRecTIme = 74,
      ScheScheduleRec = 75,
      ScheMail = 76,
      ScheAlarm = 77,

      // 録画記録設定
      RecSettingListTitle = 78,
      RecSettingListCamera = 79,
      RecSettingListModel = 80,
      RecSettingListCompression = 81,
      RecSettingListResolution = 82,
      RecSettingListRate = 83,
      RecSettingListQuality = 84,
      RecSettingListAudio = 85,
      RecSettingListSchedule = 86,
      RecSettingListEdit = 87,

      RecSettingTitle = 88,
      RecSettingCameraTitle = 89,
      RecSettingModelTitle = 90,
      RecSettingCompressionTitle = 91,
      RecSettingBaseSetupTitle = 92,
      RecSettingResolutionTitle = 93,
      RecSettingRateTitle = 94,
      RecSettingQualityTitle = 95,
      RecSettingAudioTitle = 96,
      RecSettingScheduleSetupTitle = 97,
      RecSettingScheduleTitle = 98,

      RecSettingResolutionAll = 99,
      RecSettingRateAll = 100,
      RecSettingQualityAll = 101,
      RecSettingAudioAll = 102,
      RecSettingScheduleAll = 103,

      RecSettingSave = 104,
      RecSettingCancel = 105,

      RecSettingMicroFlg = 106,
      RecSettingFaceAlmFlg = 107,
      RecSettingModel = 108,
      RecSettingCompression = 109,
      RecSettingResolution = 110,
      RecSettingRate = 111,
      RecSettingQuality = 112,
      RecSettingAudio = 113,
      RecSettingSchedule = 114,

      // アラーム設定
      AlarmNeedMONISpotSpotEvent = 115,

      AlarmActionTitle = 116,
      AlarmOutputDuration = 117,
      AlarmBuzzerDuration = 118,
      AlarmAutoResetTime = 119,
      AlarmMsgDisplay = 120,
      AlarmMainMonitorAction = 121,
      AlarmEventKind = 122,
      AlarmEventTermAlarm = 123,
      AlarmEventSiteAlarm = 124,
      AlarmEventCmdAlarm = 125,
      AlarmEventFaceAlarm = 126,
      AlarmEventDisp = 127,

      AlarmTermTitle = 128,
      AlarmTermAlarmMode = 129,
      AlarmTermAlarmLog = 130,
      AlarmTermTermTitle = 131,
      AlarmTermTermNoTitle = 132,
      AlarmTermCamRec = 133,
      AlarmTermPreset = 134,
      AlarmTermAlarmOut = 135,
      AlarmTermAlarmInt = 136,

      AlarmCamSiteTitle = 137,
      AlarmCamSiteAlarmMode = 138,
      AlarmCamSiteAlarmLog = 139,
      AlarmCamSiteCamTitle = 140,
      AlarmCamSiteCamNoTitle = 141,
      AlarmCamSiteCamRec = 142,
      AlarmCamSitePreset = 143,
      AlarmCamSiteAlarmOut = 144,

      AlarmCmdTitle = 145,
      AlarmCmdAlarmMode = 146,
      AlarmCmdAlarmLog = 147,
      AlarmCmdCamTitle = 148,
      AlarmCmdCamNoTitle = 149,
      AlarmCmdCamRec = 150,
      AlarmCmdPreset = 151,
      AlarmCmdAlarmOut = 152,

      AlarmIs2Ch = 153,

      AlarmFaceTitle = 154,
      AlarmFaceAlarmMode = 155,
      AlarmFaceAlarmLog = 156,
      AlarmFaceCamTitle = 157,
      AlarmFaceCamNoTitle = 158,
      AlarmFaceCamRec = 159,
      AlarmFaceAlarmOut = 160,
      AlarmFaceUseForm = 161,

      AlarmAdvCommRecMode = 162,
      AlarmAdvCommReMark = 163,
      AlarmAdvCommAlmHold = 164,
      AlarmAdvCommSiteAlarm = 165,

      // ネットワーク基本設定
      NwBaseNetworkTitle = 166,
      NwBaseCamPcPort = 167,
      NwBasePcPort = 168,
      NwBaseIpAddress = 169,
      NwBaseSubnetMask = 170,
      NwBaseIpAddressPC = 171,
      NwBaseSubnetMaskPC = 172,
      NwBaseGatway = 173,
      NwBaseSpeed = 174,

      NwBaseDNSTitle = 175,
      NwBaseDNS = 176,
      NwBaseDNSPrimary = 177,
      NwBaseDNSSecondary = 178,
      NwBaseDNSDomain = 179,

      NwBaseOtherTitle = 180,
      NwBaseHttpPort = 181,
      NwBaseFtpPort = 182,
      NwBaseFtpAlter = 183,
      NwBaseInternetMode = 184,
      NwBaseDdnsTitle = 185,
      NwBaseDdns = 186,
      NwBaseDdnsViewnetURL = 187,
      NwBaseDdnsViewnetLink = 188,
      NwBaseDdnsViewnetInterval = 189,
      NwBaseDdnsDynDNSHostName = 190,
      NwBaseDdnsDynDNSInterval = 191,

      // メール設定
      NwMailTitle = 192,
      NwMailSMTPSrvAddress = 193,
      NwMailSMTPSrvPort = 194,
      NwMailPOPSrvAddress = 195,
      NwMailAuthMode = 196,
      NwMailAuthUserName = 197,
      NwMailAuthPassword = 198,
      NwMailFromMailAddr = 199,
      NwMailSSL = 200,

      NwMailToMailAddrTitle = 201,
      NwMailToMailAddr1 = 202,
      NwMailToMailError1 = 203,
      NwMailToMailAlarm1 = 204,
      NwMailToMailAddr2 = 205,
      NwMailToMailError2 = 206,
      NwMailToMailAlarm2 = 207,
      NwMailToMailAddr3 = 208,
      NwMailToMailError3 = 209,
      NwMailToMailAlarm3 = 210,
      NwMailToMailAddr4 = 211,
      NwMailToMailError4 = 212,
      NwMailToMailAlarm4 = 213,

      // パナアラーム設定
      NwPanaAlmTitle = 214,
      NwPanaAlmPort = 215,
      NwPanaAlmRetry = 216,

      NwPanaAlmToAddrTitle = 217,
      NwPanaAlmToAddr1 = 218,
      NwPanaAlmToAddr2 = 219,
      NwPanaAlmToAddr3 = 220,
      NwPanaAlmToAddr4 = 221,
      NwPanaAlmToAddr5 = 222,
      NwPanaAlmToAddr6 = 223,
      NwPanaAlmToAddr7 = 224,
      NwPanaAlmToAddr8 = 225,

      // NTP・SNMP設定
      NwNtpSnmpNTPTitle = 226,
      NwNtpSnmpNTPAuto = 227,
      NwNtpSnmpNTPAddrPrimary = 228,
      NwNtpSnmpNTPAddrSecondary = 229,

      NwNtpSnmpSNMPTitle = 230,
      NwNtpSnmpSNMPCommunity = 231,
      NwNtpSnmpSNMPName = 232,
      NwNtpSnmpSNMPLocate = 233,
      NwNtpSnmpSNMPContact = 234,

      // ユーザ基本設定
      UserBaseAutoLoginList = 235,
      UserBaseTitle = 236,
      UserBaseAutoLogin = 237,
      UserBaseAutoLoginUser = 238,
      UserBaseEasyLogin = 239,
      UserBaseAutoLogout = 240,
      UserBaseNwTitle = 241,
      UserBaseNwUserAuth = 242,

      UserBaseLevelTitle = 243,
      UserBaseOpeContentTitle = 244,
      UserBaseAdminTitle = 245,
      UserBaseOperatorTitle = 246,
      UserBaseViewerTitle = 247,
      UserBaseLogoutTitle = 248,
      UserBaseLiveCtrl = 249,
      UserBaseCamCtrl = 250,
      UserBasePlaySrch = 251,
      UserBaseCopy = 252,
      UserBaseAlarmReset = 253,
      UserBaseErrorReset = 254,
      UserBaseSetup = 255,
      UserBaseCamView = 256,
      UserBaseCamNo = 257,
      // ユーザ情報登録編集
      UserEntryEditReg = 258,
      UserEntryTitle = 259,
      UserEntryUserName = 260,
      UserEntryPassword = 261,
      UserEntryUserLevel = 262,
      UserEntryStartMonitor = 263,

      UserEntryEditTitle = 264,
      UserEntryEditUserName = 265,
      UserEntryEditPassword = 266,
      UserEntryEditUserLevel = 267,
      UserEntryEditStartMonitor = 268,

      UserEntryEntry = 269,
      UserEntryEdit = 270,
      UserEntryDelete = 271,

      // ユーザ管理
      UserAdminTitle = 272,
      UserAdminUserName = 273,
      UserAdminPassword = 274,
      UserAdminPassword2 = 275,
      UserAdminLevelTitle = 276,
      UserAdminLevel = 277,
      UserAdminStartMonitor = 278,
      UserAdminUserList = 279,
      UserAdminEntry = 280,

      // システム管理設定
      SysMngTitle = 281,
      SysMngErrorOut = 282,
      SysMngErrorBuzzer = 283,
      SysMngLinkError = 284,
      SysMngHDDHourMeter = 285,
      SysMngAutoDelete = 286,
      SysMngCamTimeAutoSet = 287,
    };

    //定数
    public enum OnOff
    {
      /// <summary>
      /// Off is 1, not 0, so casting a bool or a 0/1 flag to OnOff gives Dummy or Off rather than
      /// Off or On. Converting between them needs an explicit mapping.
      /// </summary>
      Dummy = 0,
      Off = 1,
      On = 2,
    }

    /// <summary>
    /// The real languages occupy 1 through 9. Auto sits apart at 99, so a range check over 1 to 9
    /// treats Auto as out of range.
    /// </summary>
    public enum Language
    {
      Dummy = 0,

      English = 1,
      Japanese = 2,
      Italian = 3,
      French = 4,
      German = 5,
      Spanish = 6,
      Chinese = 7,
      Russian = 8,
      Portuguese = 9,

      /// <summary>
      /// Any new language fits between 9 and 99 without colliding with Auto.
      /// </summary>
      Auto = 99,
    }

    /// <summary>
    /// Ftp, Http and NTP carry the standard well-known port numbers for those protocols. Cast to
    /// int to get the number itself.
    /// </summary>
    public enum Port
    {
      Dummy = 0,
      Ftp = 21,
      Http = 80,
      NTP = 123,
    }

    /// <summary>
    /// Dummy 0 marks an unset choice, and the real options start at 1.
    /// </summary>
    public enum TimeSynchro
    {
      Dummy = 0,
      Pin = 1,
      NTP = 2
    }

    /// <summary>
    /// Several limits here repeat numbers held in MaxChannel. RegCameraNv300 and MaxChannel.NV300
    /// are both 32, and FaceAlarmNv250 and MaxChannel.NV250Face are both 1. They are independent
    /// constants, so changing one does not change the other.
    /// </summary>
    public enum MaxValues
    {
      Dummy = 0,
      RegCameraNv300 = 32,
      RegCameraNv250 = 24,
      CmdAlarm = 128,
      TermAlarm = 9,
      FaceAlarmNv300 = 2,
      FaceAlarmNv250 = 1,
      Level = 4,
      Users = 16,
      UserName = 14,
      Password = 8,
      SummerTime = 10,
      AlarmPreset = 256,
    }
    /// <summary>
    /// Pairs with MaxValues by member name, giving UserName 5 to 14, Password 5 to 8 and
    /// AlarmPreset 1 to 256. This enum has no zero member, so default(MinValues) is an unnamed
    /// value.
    /// </summary>
    public enum MinValues
    {
      UserName = 5,
      Password = 5,
      AlarmPreset = 1,
    }

    /// <summary>
    /// OnlyDetect is 0, so an unset value of this type means OnlyDetect.
    /// </summary>
    public enum OnlyDetectFlg
    {
      OnlyDetect = 0,
      EnableEntry = 1
    }

    /// <summary>
    /// NormalCam is 0 and is therefore the default.
    /// </summary>
    public enum FaceAlmCamFlg
    {
      NormalCam = 0,
      FaceAlmCam = 1
    }

    /// <summary>
    /// None is 0, so a new status starts with no icon until it is set to OK or NG.
    /// </summary>
    public enum StatusIcon
    {
      None = 0,
      OK = 1,
      NG = 2
    }

    /// <summary>
    /// Implicit values: None 0, MJPEG 1, H264 2. The display strings CompressString_MJPEG and
    /// CompressString_H264 at the end of the class are separate fields with no mapping to these
    /// members in this class.
    /// </summary>
    public enum CompressMode
    {
      None,
      MJPEG,
      H264,
    }

    /// <summary>
    /// Each member is a version times 100. Product lines reuse the same numbers: Nv2V200, Nv3V200,
    /// Nx4V200 and Version2_00 are all 200. A RecVersion value alone cannot tell which line it came
    /// from, and comparisons are purely numeric. There is no zero member, so default(RecVersion)
    /// formats as "0.00".
    /// </summary>
    public enum RecVersion
    {
      Nd4V570 = 570,
      Nd4V580 = 580,
      Nd4V590 = 590,
      Nd4VLatest = Nd4V590,

      /// <summary>
      /// Nv2 and Nv3 list identical values (190, 200 and 210), so the two lines' members are equal
      /// to each other, member for member.
      /// </summary>
      Nv2V190 = 190,
      Nv2V200 = 200,
      Nv2V210 = 210,
      Nv2VLatest = Nv2V210,

      Nv3V190 = 190,
      Nv3V200 = 200,
      Nv3V210 = 210,
      Nv3VLatest = Nv3V210,

      /// <summary>
      /// The Nx lines overlap with each other and with Nv2 and Nv3. For example, Nx2V220, Nx3V220
      /// and Nx4V220 are all 220, so Enum.ToString on such a value may return any of these names.
      /// </summary>
      Nx4V100 = 100,
      Nx4V110 = 110,//!< 未対応
      Nx4V200 = 200,
      Nx4V210 = 210,
      Nx4V220 = 220,
      Nx4VLatest = Nx4V220,

      Nx2V100 = 100,
      Nx2V110 = 110,//!< 未対応
      Nx2V200 = 200,
      Nx2V220 = 220,
      Nx2VLatest = Nx2V220,

      Nx3V100 = 100,
      Nx3V200 = 200,
      Nx3V220 = 220,
      Nx3VLatest = Nx3V220,

      // The equipment catalog list check (051): the NX400 fail-over info from version 2.00, and the
      // concurrent-access licence recorders from the newest version this table knows (the tree names
      // no other threshold).
      Version2_00 = Nx4V200,
      /// <summary>
      /// All three thresholds equal 220, and VERSION_NX200RW is defined from Nx2V220 rather than
      /// Nx4V220. Because the numbers coincide, a check such as version &gt;= VERSION_NX400RW
      /// passes for any member valued 220 or more, whatever its product line.
      /// </summary>
      VERSION_NX100RW = Nx4V220, VERSION_NX200RW = Nx2V220, VERSION_NX400RW = Nx4V220,
    }

    /// <summary>
    /// Implicit values: OK 0, NotSupported 1, MaxOver 2. OK is the default, so an unset result
    /// reads as success.
    /// </summary>
    public enum ErrCode
    {
      OK,
      NotSupported,
      MaxOver
    }
    /// <summary>
    /// The members are plain numbers. Callers cast them to int to use them, and the enum itself
    /// attaches no unit.
    /// </summary>
    public enum TipHelp
    {
      Dummy = 0,
      DelayTime = 1000,
      DisplayTime = 3000,
    }

    /// <summary>
    /// A struct holding only static fields, so its values are reached through the type name and
    /// instances carry nothing. The fields are writable, and a change affects every reader in the
    /// process.
    /// </summary>
    public struct MaxChannel
    {
      public static int ND400 = 64;
      public static int NV300 = 32;
      public static int NV300Face = 2;
      public static int NV250 = 24;
      public static int NV250Face = 1;
      public static int NX400 = 32;
      public static int NX400Face = 2;
    }

    /// <summary>
    /// Only NV300 and NV250 have minimums here. Paired with MaxChannel, this gives ranges of 9 to
    /// 32 for NV300 and 4 to 24 for NV250.
    /// </summary>
    public struct MinChannel
    {
      public static int NV300 = 9;
      public static int NV250 = 4;
    }

    /// <summary>
    /// Writable static strings shared across the process. The camera and recorder user names differ
    /// only in letter case, so an ordinal comparison tells them apart and a case-insensitive one
    /// does not.
    /// </summary>
    public struct AuthDefault
    {
      public static string USER_CAM = "admin";
      public static string PASSWORD_CAM = "12345";
      public static string USER_REC = "ADMIN";
      public static string PASSWORD_REC = "12345";
    }

    /// <summary>
    /// Unknown is -1, so 0, which is Static, is the default value of an unset field rather than
    /// Unknown.
    /// </summary>
    public enum eConnectMode
    {
      Unknown = -1,
      Static = 0,
      Dhcp = 1,
      Auto = 2,
      Advanced = 3,
      /// <summary>
      /// NoOfKinds falls to 4 by implicit numbering after Advanced = 3. It equals the count of real
      /// modes, 0 to 3, and Unknown lies outside that range.
      /// </summary>
      NoOfKinds,
    }

    /// <summary>
    /// As in eConnectMode, the default value 0 is IpChangeDisable, not Unknown.
    /// </summary>
    public enum eIpState
    {
      Unknown = -1,
      IpChangeDisable = 0,
      IpChangeEnable = 1,
      /// <summary>
      /// NoOfKinds is implicitly 2, counting only states 0 and 1. NoConnect is pinned to 3 after
      /// it, so a loop or array sized by NoOfKinds leaves out NoConnect as well as Unknown.
      /// </summary>
      NoOfKinds,
      // IP取得IPなし
      NoConnect = 3,

    }

    // v3.04 振り分けソートの対応
    public enum eIpAddressOrder
    {
      /// <summary>
      /// Dummy 0 lets an unset order be told apart from an explicit ascending or descending choice.
      /// </summary>
      Dummy = 0,
      Ascending_Order = 1,  //!< 振り分け配下(昇順)
      Descending_Order = 2,  //!< 振り分け配下(降順)
    }

    /// <summary>
    /// These strings match the start of RecVersion member names, and VersionKeyLatest matches their
    /// ending, as in Nv3VLatest. Enum.Parse of such a name yields a number shared with other
    /// members, so formatting the value back may produce a different name.
    /// </summary>
    public static string ModelKeyNV300 = "Nv3";
    public static string ModelKeyNV250 = "Nv2";
    public static string VersionKeyLatest = "Latest";

    /// <summary>
    /// Bare file names with no directory, one create and one insert script each for NV and NX.
    /// Where the files are looked up depends on the caller.
    /// </summary>
    public static string NV_DBCreate = "PropEditorNV_Create.sql";
    public static string NV_DBInsert = "PropEditorNV_Insert.sql";
    public static string NX_DBCreate = "PropEditorNX_Create.sql";
    public static string NX_DBInsert = "PropEditorNX_Insert.sql";

    /// <summary>
    /// Spelled with a hyphen and a dot. Text compared against these strings must match exactly,
    /// unless the comparison chosen ignores case or punctuation.
    /// </summary>
    public static string CompressString_MJPEG = "M-JPEG";
    public static string CompressString_H264 = "H.264";

  }
}
