/*
 * Extends the table of property setters inherited from RecordingPropertiesNv3 with the entries
 * this class adds. CreateSetValueTable lets the base class fill m_fSetValue first. It then
 * replaces one existing entry through the indexer and adds every other entry with Add. Each entry
 * is keyed by an EnumData member cast to int and holds a handler method of this class, wrapped in
 * one of five delegate types: SetValInt, SetValInt_Idx, SetValInt_tIdx, SetValString or
 * SetValString_Idx. Building the table stores no property value; a handler runs only when its
 * entry is later looked up and invoked.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NV-X4 Ver1.00 以降のプロパティ
    /// </summary>
    public partial class RecordingPropertiesNx4 : RecordingPropertiesNv3
    {
        /// <summary>
        /// プロパティ名、値セットメソッド テーブル作成
        /// </summary>
        protected override void CreateSetValueTable()
        {
            // The base call has to come first. It fills m_fSetValue with the inherited entries,
            // and the statements below either replace one of those or add keys on top of them.
            // Moving it after the additions would change which handler ends up under
            // SYS_DATE_TIME_FORMAT. It could also make the base class's own registrations meet
            // keys that are already taken.
            base.CreateSetValueTable();
            #region NV-X4　追加 Ver1.00 2012/11/20
            #region Int値
            #region 日時設定
                // This is the only entry written through the indexer instead of Add. Assignment
                // stores SetValSysDateTimeFormatNx4 under the key whether or not the base table
                // already holds one, so an inherited handler is replaced rather than joined by a
                // second. Switching this line to Add would, on a standard dictionary, throw if the
                // base had already registered the key.
                m_fSetValue[(int)EnumData.SYS_DATE_TIME_FORMAT] = new SetValInt(SetValSysDateTimeFormatNx4);
                // The summer-time keys from here on come in four groups of six: WDAY_IN, WDAY_OUT,
                // DATE_IN and DATE_OUT. Each group names month, week, weekday, hour, minute and
                // date fields. With this METHOD key that makes 25 system-date entries, all wrapped
                // as SetValInt, so each of their handlers must match the SetValInt parameter list.
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_METHOD, new SetValInt(SetValSysDateSummerTimeMethodNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_IN_MONTH, new SetValInt(SetValSysDateSummerTimeWdayInMonthNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_IN_WEEK, new SetValInt(SetValSysDateSummerTimeWdayInWeekNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_IN_WDAY, new SetValInt(SetValSysDateSummerTimeWdayInWdayNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_IN_HOUR, new SetValInt(SetValSysDateSummerTimeWdayInHourNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_IN_MINUTE, new SetValInt(SetValSysDateSummerTimeWdayInMinuteNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_IN_DATE, new SetValInt(SetValSysDateSummerTimeWdayInDateNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_OUT_MONTH, new SetValInt(SetValSysDateSummerTimeWdayOutMonthNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_OUT_WEEK, new SetValInt(SetValSysDateSummerTimeWdayOutWeekNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_OUT_WDAY, new SetValInt(SetValSysDateSummerTimeWdayOutWdayNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_OUT_HOUR, new SetValInt(SetValSysDateSummerTimeWdayOutHourNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_OUT_MINUTE, new SetValInt(SetValSysDateSummerTimeWdayOutMinuteNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_WDAY_OUT_DATE, new SetValInt(SetValSysDateSummerTimeWdayOutDateNx4));
                // The DATE groups list the same six fields in a different order from the WDAY
                // groups (month, date, hour, minute, week, weekday). Keyed lookup does not depend
                // on insertion order, so only the key-to-handler pairing on each line matters.
                // Reordering lines is harmless, but pairing a key with the wrong handler is not.
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_IN_MONTH, new SetValInt(SetValSysDateSummerTimeDateInMonthNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_IN_DATE, new SetValInt(SetValSysDateSummerTimeDateInDateNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_IN_HOUR, new SetValInt(SetValSysDateSummerTimeDateInHourNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_IN_MINUTE, new SetValInt(SetValSysDateSummerTimeDateInMinuteNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_IN_WEEK, new SetValInt(SetValSysDateSummerTimeDateInWeekNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_IN_WDAY, new SetValInt(SetValSysDateSummerTimeDateInWdayNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_OUT_MONTH, new SetValInt(SetValSysDateSummerTimeDateOutMonthNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_OUT_DATE, new SetValInt(SetValSysDateSummerTimeDateOutDateNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_OUT_HOUR, new SetValInt(SetValSysDateSummerTimeDateOutHourNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_OUT_MINUTE, new SetValInt(SetValSysDateSummerTimeDateOutMinuteNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_OUT_WEEK, new SetValInt(SetValSysDateSummerTimeDateOutWeekNx4));
                m_fSetValue.Add((int)EnumData.SYS_DATE_SUMMER_TIME_DATE_OUT_WDAY, new SetValInt(SetValSysDateSummerTimeDateOutWdayNx4));
            #endregion
                // The camera entries begin here and use SetValInt_Idx instead of SetValInt, so
                // every handler in this block must have the parameter list that SetValInt_Idx
                // declares. The camera summer-time keys that follow mirror the system-date group
                // above, again 25 entries with METHOD. Passing one of these handlers to SetValInt
                // instead would not compile unless its parameters changed too.
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_REG_ADM_STS, new SetValInt_Idx(SetValNWCamSetRegAdmStsNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_PROTOCOL, new SetValInt_Idx(SetValNWCamSetProtocolNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_CAM_TIME_ZONE, new SetValInt_Idx(SetValNWCamSetCamTimeZoneNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_CAM_SUMMER_TIME, new SetValInt_Idx(SetValNWCamSetCamSummerTimeNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_METHOD, new SetValInt_Idx(SetValNWCamSetSummerTimeMethodNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_IN_MONTH, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayInMonthNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_IN_WEEK, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayInWeekNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_IN_WDAY, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayInWdayNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_IN_HOUR, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayInHourNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_IN_MINUTE, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayInMinuteNx4));
                // In the camera summer-time groups the last field's key ends in DAY, while its
                // handler name ends in Date. Here, for example, NW_CAM_SET_SUMMER_TIME_WDAY_IN_DAY
                // maps to SetValNWCamSetSummerTimeWdayInDateNx4. A search for a handler by its
                // key's wording will miss it; only this line ties the two together, and the same
                // holds for the other three DAY keys.
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_IN_DAY, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayInDateNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_OUT_MONTH, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayOutMonthNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_OUT_WEEK, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayOutWeekNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_OUT_WDAY, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayOutWdayNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_OUT_HOUR, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayOutHourNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_OUT_MINUTE, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayOutMinuteNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_WDAY_OUT_DAY, new SetValInt_Idx(SetValNWCamSetSummerTimeWdayOutDateNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_IN_MONTH, new SetValInt_Idx(SetValNWCamSetSummerTimeDateInMonthNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_IN_DAY, new SetValInt_Idx(SetValNWCamSetSummerTimeDateInDateNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_IN_HOUR, new SetValInt_Idx(SetValNWCamSetSummerTimeDateInHourNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_IN_MINUTE, new SetValInt_Idx(SetValNWCamSetSummerTimeDateInMinuteNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_IN_WEEK, new SetValInt_Idx(SetValNWCamSetSummerTimeDateInWeekNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_IN_WDAY, new SetValInt_Idx(SetValNWCamSetSummerTimeDateInWdayNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_OUT_MONTH, new SetValInt_Idx(SetValNWCamSetSummerTimeDateOutMonthNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_OUT_DAY, new SetValInt_Idx(SetValNWCamSetSummerTimeDateOutDateNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_OUT_HOUR, new SetValInt_Idx(SetValNWCamSetSummerTimeDateOutHourNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_OUT_MINUTE, new SetValInt_Idx(SetValNWCamSetSummerTimeDateOutMinuteNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_OUT_WEEK, new SetValInt_Idx(SetValNWCamSetSummerTimeDateOutWeekNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SUMMER_TIME_DATE_OUT_WDAY, new SetValInt_Idx(SetValNWCamSetSummerTimeDateOutWdayNx4));
                // Five security entries, running from SSL to ENC_STATUS, keep the SetValInt_Idx
                // form of the camera block.
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SECURITY_SSL, new SetValInt_Idx(SetValNWCamSetSecuritySslNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SECURITY_ENCRYPT, new SetValInt_Idx(SetValNWCamSetSecurityEncryptNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SECURITY_SSL_PORT, new SetValInt_Idx(SetValNWCamSetSecuritySslPortNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SECURITY_SSL_STATUS, new SetValInt_Idx(SetValNWCamSetSecuritySslStatusNx4));
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SECURITY_ENC_STATUS, new SetValInt_Idx(SetValNWCamSetSecurityEncStatusNx4));
                // Unlike its indexed neighbours, the common-password key is registered with
                // SetValString. Its handler must therefore match the string-valued, non-indexed
                // signature, and replacing this with SetValString_Idx would fail to compile
                // without a matching change to the handler's parameters.
                m_fSetValue.Add((int)EnumData.NW_CAM_SET_SECURITY_COMMON_PASSWORD, new SetValString(SetValNWCamSetSecurityCommonPasswordNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_SCH_QUICK_SCHTBL_SCH_ENABLE, new SetValInt_Idx(SetValRECEvtSchQuickSchTblSchEnableNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_SCH_QUICK_SCHTBL_EVENT_ENABLE, new SetValInt_Idx(SetValRECEvtSchQuickSchTblEventEnableNx4));
                // These two are the only entries wrapped in SetValInt_tIdx, and their key names
                // carry the lowercase t. Like every other delegate choice in this table, the
                // wrapper is fixed by the handler's parameter list.
                m_fSetValue.Add((int)EnumData.REC_EVT_SCH_ADVSCH_t_TIMESCHTBL_SCH_ENABLE, new SetValInt_tIdx(SetValRECEvtSchAdvschTimeSchTblSchEnableNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_SCH_ADVSCH_t_TIMESCHTBL_EVENT_ENABLE, new SetValInt_tIdx(SetValRECEvtSchAdvschTimeSchTblEventEnableNx4));
                // REC_EVT_SCH_QUICK_REC_AUDIO sits among indexed recording keys but uses
                // SetValInt, so its handler has the SetValInt parameter list rather than the
                // SetValInt_Idx one.
                m_fSetValue.Add((int)EnumData.REC_EVT_SCH_QUICK_REC_AUDIO, new SetValInt(SetValRECEvtSchQuickRecAudioNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_SCH_ADV_REC_CAM_EVE_RATE, new SetValInt_Idx(SetValRECEvtSchAdvRecCamEveRateNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_SCH_ADV_REC_CAM_EMG_RATE, new SetValInt_Idx(SetValRECEvtSchAdvRecCamEmgRateNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_SCH_ADV_REC_CAM_NW_MIC_PARING_CAM, new SetValInt_Idx(SetValRECEvtSchAdvRecCamNwMicParingCamNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_SPOT_VIEW, new SetValInt(SetValRECEvtEvntSpotViewNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_SPOT_EVENT, new SetValInt_Idx(SetValRECEvtEvntSpotEventNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_FACE_ALM_ALM_NO_USE_FORM, new SetValInt_Idx(SetValRECEvtFaceAlmAlmNoUseFormNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_FACE_ALM_TOK_NO_ALM_OUT, new SetValInt_Idx(SetValRECEvtFaceAlmTokNoAlmOutNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_FACE_ALM_TOK_NO_ALM_IN, new SetValInt_Idx(SetValRECEvtFaceAlmTokNoAlmInNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_COMM_EXT_REC, new SetValInt_Idx(SetValRECEvtEvntCommExtRecNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_COMM_SD_MEMORY, new SetValInt_Idx(SetValRECEvtEvntCommSdMemoryNx4));
                // From here to the special-day keys, the common event entries switch between
                // SetValInt and SetValInt_Idx key by key. The delegate named on each line, not the
                // key's prefix, decides which handler signature applies.
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_COMM_EMG_TIME, new SetValInt(SetValRECEvtEvntCommEmgTimeNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_COMM_SUBSTREAM_REC, new SetValInt(SetValRECEvtEvntCommSubStreamRecNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_COMM_FIX_PRERATE, new SetValInt(SetValRECEvtEvntCommFixPreRateNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_COMM_FIX_BITRATE, new SetValInt(SetValRRECEvtEvntCommFixBitRateNx4));
                // The three special-day keys (MONTH, DAY, DATE) all use SetValInt_Idx, and each
                // maps to its own handler.
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_COMM_SPECIAL_DAY_MONTH, new SetValInt_Idx(SetValRECEvtEvntCommSpecialDayMonthNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_COMM_SPECIAL_DAY_DAY, new SetValInt_Idx(SetValRECEvtEvntCommSpecialDayDayNx4));
                m_fSetValue.Add((int)EnumData.REC_EVT_EVNT_COMM_SPECIAL_DAY_DATE, new SetValInt_Idx(SetValRECEvtEvntCommSpecialDayDateNx4));
                // In the main-monitor display entries, most keys use SetValInt; LIVE_SEQ and
                // SCREEN_SEL are the two that use SetValInt_Idx.
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_CAM_TITLE_DISP, new SetValInt(SetValDISPMainMoniCamTitleDispNx4));
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_SEQ_MODE, new SetValInt(SetValDISPMainMoniSeqModeNx4));
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_DURATION, new SetValInt(SetValDISPMainMoniDurationNx4));
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_NO_FIT_MODE, new SetValInt(SetValDISPMainMoniNoFitModeNx4));
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_LIVE_SEQ, new SetValInt_Idx(SetValDISPMainMoniLiveSeqNx4));
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_AUTO_HIDDEN, new SetValInt(SetValDISPMainMoniAutoHiddenNx4));
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_FIT_MODE_MONI, new SetValInt(SetValDISPMainMoniFitModeMoniNx4));
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_HDMI_FIXED, new SetValInt(SetValDISPMainMoniHdmiFixedNx4));
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_HDMI_RESOL, new SetValInt(SetValDISPMainMoniHdmiResolNx4));
                m_fSetValue.Add((int)EnumData.DISP_MAIN_MONI_SCREEN_SEL, new SetValInt_Idx(SetValDISPMainMoniScreenSelNx4));
                // The handler name here is spelled SetValDIPSLiveMoniCamTitleDispNx4, which does
                // not match the DISP wording of its key. As with the DAY and Date pairs above,
                // this line alone binds them.
                m_fSetValue.Add((int)EnumData.DISP_LIVE_MONI_CAM_TITLE_DISP, new SetValInt(SetValDIPSLiveMoniCamTitleDispNx4));
                m_fSetValue.Add((int)EnumData.DISP_LIVE_MONI_NO_FIT_MODE, new SetValInt(SetValDISPLiveMoniNoFitModeNx4));
                m_fSetValue.Add((int)EnumData.DISP_BROWSER_GROUP_DISP, new SetValInt(SetValDISPBrowserGroupDispNx4));
                m_fSetValue.Add((int)EnumData.DISP_BROWSER_FIT_MODE_NET, new SetValInt(SetValDISPBrowserFitModeNetNx4));
                m_fSetValue.Add((int)EnumData.DISP_BROWSER_GROUP_NO, new SetValInt_Idx(SetValDISPBrowserGroupNoNx4));
                // DISP_BROWSER_GROUP_DISP_TITLE is the only entry using SetValString_Idx. It pairs
                // a string value with the indexed form, while the group-number key just above uses
                // SetValInt_Idx.
                m_fSetValue.Add((int)EnumData.DISP_BROWSER_GROUP_DISP_TITLE, new SetValString_Idx(SetValDISPBrowserGroupDispTitleNx4));
                m_fSetValue.Add((int)EnumData.DISP_COMMON_AUDIO_HOLD, new SetValInt(SetValDISPCommonAudioHoldNx4));
                m_fSetValue.Add((int)EnumData.DISP_COMMON_NTSC_PAL, new SetValInt(SetValDISPCommonNtscPalNx4));
                // The network entries after this one each carry their own comment. Among them, the
                // three DNSv6 address and domain keys use SetValString, and the line-speed,
                // forwarding-port and client-tab keys use SetValInt_Idx. So the region labelled
                // for Int values also holds string-typed entries.
                m_fSetValue.Add((int)EnumData.DISP_COMMON_SUB_DETECT, new SetValInt(SetValDISPCommonSubDetectNx4));
                //InterNet接続設定\インターネット接続モード設定
                m_fSetValue.Add((int)EnumData.NW_NW_BASE_INTER_NET_MODE, new SetValInt(SetValNWNwBaseInterNetModeNx4));
                //InterNet接続設定\IP接続保持時間設定
                m_fSetValue.Add((int)EnumData.NW_NW_BASE_IP_SET_ACC_TIME, new SetValInt(SetValNWNwBaseIpSetAccTimeNx4));
                //InterNet接続設定\回線品質
                m_fSetValue.Add((int)EnumData.NW_NW_BASE_IP_ADR_LINE_SPEED, new SetValInt_Idx(SetValNWNwBaseIpAdrLineSpeedNx4));
                //InterNet接続設定\IPv6アドレス設定利用
                m_fSetValue.Add((int)EnumData.NW_NW_BASE_IP_ADR6_USE, new SetValInt(SetValNWNwBaseIpAdr6UseNx4));
                //DNSサーバ設定\DNSv6動作モード
                m_fSetValue.Add((int)EnumData.NW_NW_DNSV6_MODE, new SetValInt(SetValNWNwDNSv6ModeNx4));
                //DNSサーバ設定\DNSサーバアドレス(プライマリ)
                m_fSetValue.Add((int)EnumData.NW_NW_DNSV6_PRIMARY_ADR, new SetValString(SetValNWNwDNSv6PrimaryAdrNx4));
                //DNSサーバ設定\DNSサーバアドレス(セカンダリ)
                m_fSetValue.Add((int)EnumData.NW_NW_DNSV6_SECONDARY_ADR, new SetValString(SetValNWNwDNSv6SecondaryAdrNx4));
                //DNSサーバ設定\ドメイン名
                m_fSetValue.Add((int)EnumData.NW_NW_DNSV6_DOMAIN_NAME, new SetValString(SetValNWNwDNSv6DomainNameNx4));
                //追加ポート設定\ポートフォワーディング設定
                m_fSetValue.Add((int)EnumData.NW_NW_PORT_FORWARDING_MODE, new SetValInt(SetValNWNwPortForwardingModeNx4));
                //追加ポート設定\番号
                m_fSetValue.Add((int)EnumData.NW_NW_PORT_FORWARDING_PORT, new SetValInt_Idx(SetValNWNwPortForwardingPortNx4));
                //セキュリティ設定\パソコン通信SSLの設定
                m_fSetValue.Add((int)EnumData.NW_NW_SECURITY_PCSSL, new SetValInt(SetValNWNwSecurityPcSslNx4));
                //セキュリティ設定\パソコン通信SSLのポート番号
                m_fSetValue.Add((int)EnumData.NW_NW_SECURITY_PCSSL_PORT, new SetValInt(SetValNWNwSecurityPcSslPortNx4));
                //クライアントタブの編集
                m_fSetValue.Add((int)EnumData.USR_ADD_HOST_START_MONI_EDIT, new SetValInt_Idx(SetValUSRAddHostStartMoniEditNx4));
                // The two MAINT keys close the table. A new key belongs before the closing
                // #endregion lines, registered with Add when the base table does not hold it. It
                // should go through the indexer, as SYS_DATE_TIME_FORMAT does, when it has to
                // replace an inherited handler.
                m_fSetValue.Add((int)EnumData.MAINT_SAFE_TERM_TIME, new SetValInt(SetValMAINTSafeTermTimeNx4));
                m_fSetValue.Add((int)EnumData.MAINT_HDD_POWER_SAVE, new SetValInt(SetValMAINTHddPowerSaveNx4));
            #endregion //Int値
            #endregion //NV-X4　追加 Ver1.00 2012/11/20
        }
    }
}
