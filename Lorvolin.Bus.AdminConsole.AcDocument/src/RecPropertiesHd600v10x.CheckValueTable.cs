/*
 * Extends the inherited check-value setup for this HD600 variant. It first lets the base class
 * build its table, then fills a port-number list once, then registers one validator delegate per
 * property tag in m_fChkValue, keyed by the tag's integer value. The delegate type chosen for each
 * tag (ChkValInt, ChkValString, ChkValInt_Cond, ChkValString_Cond, ChkValRectangle) fixes the
 * value kind and signature that tag's checker works with. Order matters: the base entries must
 * exist first so that the special-day entry can replace an inherited one, while every other tag
 * here is added as new.
 */
using System.Collections;
using System.Xml.Serialization;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// HD600用の設定ドキュメント
    /// </summary>
    public partial class RecPropertiesHd600v10x : RecPropertiesHd600
    {
        #region チェック関係
        /// <summary>
        /// チェック値取得用のデータテーブルを作成する
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            // The base call runs first so the inherited table and any inherited list are already
            // in place; everything below builds on top of them rather than starting fresh.
            base.CreateCheckValueTable();
            // The port list is built only when nothing has created it yet. If the base call or an
            // earlier run already set m_listPortNums, that list is kept unchanged and none of the
            // numbers below are appended, so the list never holds these entries twice.
            if (null == m_listPortNums)
            {
                // ArrayList stores each number as a boxed int. Any comparison against it with
                // Contains or Equals has to use an int: a boxed long 80 or the string "80" does
                // not equal a boxed int 80.
                m_listPortNums = new ArrayList();
                // The entries are well-known service ports, each labelled by its trailing comment.
                // They are kept in ascending order, 20 up to 995, before the device-specific
                // block.
                m_listPortNums.Add(20);        // FTPポート番号
                m_listPortNums.Add(21);        // FTPポート番号
                m_listPortNums.Add(23);        // Telnet通信用ポート番号
                m_listPortNums.Add(25);        // SMTPポート番号
                m_listPortNums.Add(42);        // WINSポート番号
                m_listPortNums.Add(53);        // DNSポート番号
                m_listPortNums.Add(67);        // DHCPサーバー側送信ポート番号
                m_listPortNums.Add(68);        // DHCPクライアント側受信ポート番号
                m_listPortNums.Add(69);        // TFTPサーバ通信用ポート番号
                m_listPortNums.Add(79);        // Finger通信用ポート番号
                m_listPortNums.Add(80);        // HTTP通信用ポート番号
                m_listPortNums.Add(105);       // スクランブル化されたTelnet通信用ポート番号
                m_listPortNums.Add(110);       // POP3ポート番号
                m_listPortNums.Add(123);       // Time同期用ポート番号
                m_listPortNums.Add(161);       // SNMPポート番号
                m_listPortNums.Add(162);       // SNMPポート番号
                m_listPortNums.Add(546);       // DHCPクライアント側受信ポート番号
                m_listPortNums.Add(547);       // DHCPサーバー側送信ポート番号
                m_listPortNums.Add(995);       // POP3s(POP3 over SSL/TLS)ポート番号
                // Ports 10001 to 10007 are the device's own communication channels as labelled.
                // The last three are marked RESERVE but are listed just like the in-use ones.
                m_listPortNums.Add(10001);     // GV-MS200通信用ポート番号
                m_listPortNums.Add(10002);     // 専用ソフト通信用ポート番号
                m_listPortNums.Add(10003);     // PC⇔本機シリアル通信用ポート番号
                m_listPortNums.Add(10004);     // 本機⇔カメラシリアル通信用ポート番号
                m_listPortNums.Add(10005);     // 本機⇔カメラシリアル通信用ポート番号RESERVE
                m_listPortNums.Add(10006);     // 本機⇔カメラシリアル通信用ポート番号RESERVE
                m_listPortNums.Add(10007);     // 本機⇔カメラシリアル通信用ポート番号RESERVE
            }

            // Each registration binds a method of this instance into a delegate and stores it
            // under (int)EN_PROP_TAG. A checker for a tag is therefore found by the tag's integer
            // value, and the bound methods can read this document's state.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_REC_EME_RESOLUTION, new ChkValInt(this.ChkValEmeRecResolution));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_REC_BAS_EMBEDDED_TITLE, new ChkValInt(this.ChkValRecBasEmbeddedTitle));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_REC_BAS_EMBEDDED_TIME_DATE, new ChkValInt(this.ChkValRecBasEmbeddedTimeDate));
            // The four audio channels get separate checkers, AUDIO1 to AUDIO4, rather than one
            // shared method. A rule change for one channel does not affect the others.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_AUDIO_AUDIO1, new ChkValInt(this.ChkValAudioAudio1));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_AUDIO_AUDIO2, new ChkValInt(this.ChkValAudioAudio2));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_AUDIO_AUDIO3, new ChkValInt(this.ChkValAudioAudio3));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_AUDIO_AUDIO4, new ChkValInt(this.ChkValAudioAudio4));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_AUDIO_RCVINT_FOR_PC, new ChkValInt(this.ChkValAudioRcvIntForPC));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EME_CAM_RECQUALITY, new ChkValInt(this.ChkValEmeCamRecQuality));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_ALARM_AUTO_RESET, new ChkValInt(this.ChkValEveAlarmAutoReset));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_ALARM_DISARMTIME, new ChkValInt(this.ChkValEveAlarmDisarmTime));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_TERM_TRM_OPEMODE, new ChkValInt(this.ChkValEveTermTrmOperationMode));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_TERM_TRM_TRMSETUP, new ChkValInt(this.ChkValEveTermTrmTerminalSetup));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_TERM_TRM_MONACT, new ChkValInt(this.ChkValEveTermTrmMonitorAction));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_TERM_TRM_RECCAM, new ChkValInt(this.ChkValEveTermTrmRecCam));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_SITE_OPEMODE, new ChkValInt(this.ChkValEveSiteOperationMode));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_SITE_MONACT, new ChkValInt(this.ChkValEveSiteMonitorAction));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_SITE_RECCAM, new ChkValInt(this.ChkValEveSiteRecCam));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VIDEO_CAMCH, new ChkValInt(this.ChkValEveVideoCamCh));
            // The video-event preset tag and its display tag use the conditional string delegate,
            // while the surrounding video-event tags use plain int checkers.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VIDEO_CAMPRESET, new ChkValString_Cond(this.ChkValEveVideoCamPreset));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VIDEO_CAMPRESETDISP, new ChkValString_Cond(this.ChkValEveVideoCamPresetDisp));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VIDEO_OPEMODE, new ChkValInt(this.ChkValEveVideoOperationMode));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VIDEO_MONACT, new ChkValInt(this.ChkValEveVideoMonitorAction));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VIDEO_RECCAM, new ChkValInt(this.ChkValEveVideoRecCam));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_CAMCH, new ChkValInt(this.ChkValEveVmdCamCh));
            // The VMD preset tags reuse the video-event preset checkers, ChkValEveVideoCamPreset
            // and ChkValEveVideoCamPresetDisp. Editing either method changes the checks for both
            // event kinds.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_CAMPRESET, new ChkValString_Cond(this.ChkValEveVideoCamPreset));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_CAMPRESETDISP, new ChkValString_Cond(this.ChkValEveVideoCamPresetDisp));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_CAMOUTPUT, new ChkValInt(this.ChkValEveVmdCamOutput));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_OPEMODE, new ChkValInt(this.ChkValEveVmdOperationMode));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_MONACT, new ChkValInt(this.ChkValEveVmdMonitorAction));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_RECCAM, new ChkValInt(this.ChkValEveVmdRecCam));
            // VMD camera detect, area-all and area sensitivity are int checks, while the area
            // rectangle just below has its own delegate kind.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_CAMDETECT, new ChkValInt(this.ChkValEveVmdCamDetect));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_AREA_ALL, new ChkValInt(this.ChkValEveVmdAreaAll));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_AREA_SENSITIVITY, new ChkValInt(this.ChkValEveVmdAreaSensitivity));
            // This is the only rectangle-typed checker registered here. The VMD detection area is
            // validated as a rectangle value, not as separate integers.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_EVE_VMD_AREA_RECTANGLE, new ChkValRectangle(this.ChkValEveVmdAreaRectangle));
            // The schedule camera tags split quality into manual, schedule, pre-event and
            // post-event entries. Each has its own int checker, plus a separate resolution
            // checker.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_SCH_CAM_RESOLUTION, new ChkValInt(this.ChkValSchCamResolution));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_SCH_CAM_MANUAL_QUALITY, new ChkValInt(this.ChkValSchCamManualQuality));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_SCH_CAM_SCH_QUALITY, new ChkValInt(this.ChkValSchCamScheduleQuality));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_SCH_CAM_PRE_QUALITY, new ChkValInt(this.ChkValSchCamEvtPreQuality));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_SCH_CAM_POST_QUALITY, new ChkValInt(this.ChkValSchCamEvtPostQuality));
            // Special-day is the one tag handled as replace-or-add. The base call may already have
            // registered it, so it is overwritten through the indexer when present and added only
            // when absent.
            if (m_fChkValue.ContainsKey((int)EN_PROP_TAG.PROP_TAG_SCH_SPECIAL_DAY))
            {
                // Overwriting the inherited entry makes ChkValSchSpecialDay, a conditional int
                // delegate, the checker for this variant in place of whatever the base class
                // stored under the same key.
                m_fChkValue[(int)EN_PROP_TAG.PROP_TAG_SCH_SPECIAL_DAY] = new ChkValInt_Cond(this.ChkValSchSpecialDay);
            }
            else
            {
                m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_SCH_SPECIAL_DAY, new ChkValInt_Cond(this.ChkValSchSpecialDay));
            }
            // The display tags from here on are all new keys added with Add. None of them may
            // already be present from the base call, because Add does not overwrite the way the
            // special-day branch does.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_CAM_TIME_POSITION, new ChkValInt(this.ChkValDispCamTimePosition));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_CAM_TITLE_POSITION, new ChkValInt(this.ChkValDispCamTitlePosition));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_BOARDERMODE, new ChkValInt(this.ChkValDispBoarderMode));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_BLACK_BELT, new ChkValInt(this.ChkValDispBlackBelt));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_SETSCREEN_ENABLE, new ChkValInt(this.ChkValDispSetScreenEnable));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_SETSCREEN_CAMDISP, new ChkValInt(this.ChkValDispSetScreenCamDisp));
            // Monitor 1 tags cover time/date, title and alarm display, the login screen, secret
            // view, and the live sequence group that follows.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_TIMEDATEDISPLAY, new ChkValInt(this.ChkValDispMon1TimeDateDisplay));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_CAMERATITLEDISPLAY, new ChkValInt(this.ChkValDispMon1CameraTitleDisplay));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_ALARMDISPLAY, new ChkValInt(this.ChkValDispMon1AlarmDisplay));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_LOGINSCREEN, new ChkValInt(this.ChkValDispMon1LoginScreen));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_SECRETVIEW, new ChkValInt(this.ChkValDispMon1SecretView));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_LIVESEQ_SCREEN, new ChkValInt(this.ChkValDispMon1LiveSeqScreen));
            // In each live-sequence group the preset value uses the conditional int delegate, its
            // display form uses the conditional string delegate, and screen and dwell time use
            // plain int checks. Monitor 2 and the network sequence 1 group below repeat the same
            // pattern.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_LIVESEQ_PRESET, new ChkValInt_Cond(this.ChkValDispMon1LiveSeqPreset));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_LIVESEQ_PRESETDISP, new ChkValString_Cond(this.ChkValDispMon1LiveSeqPresetDisp));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_LIVESEQ_DWELLTIME, new ChkValInt(this.ChkValDispMon1LiveSeqDwellTime));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON1_SQENCE_TIMING, new ChkValInt(this.ChkValDispMon1SequenceTiming));
            // Monitor 2 has a status display tag but no time/date, alarm or secret-view tags, so
            // its registrations are not a one-for-one copy of monitor 1.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON2_STATUSDISPLAY, new ChkValInt(this.ChkValDispMon2StatusDisplay));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON2_CAMERATITLEDISPLAY, new ChkValInt(this.ChkValDispMon2CameraTitleDisplay));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON2_LOGINSCREEN, new ChkValInt(this.ChkValDispMon2LoginScreen));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON2_LIVESEQ_SCREEN, new ChkValInt(this.ChkValDispMon2LiveSeqScreen));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON2_LIVESEQ_PRESET, new ChkValInt_Cond(this.ChkValDispMon2LiveSeqPreset));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON2_LIVESEQ_PRESETDISP, new ChkValString_Cond(this.ChkValDispMon2LiveSeqPresetDisp));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON2_LIVESEQ_DWELLTIME, new ChkValInt(this.ChkValDispMon2LiveSeqDwellTime));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_MON2_SQENCE_TIMING, new ChkValInt(this.ChkValDispMon2SequenceTiming));
            // The network live sequence has a method tag plus two groups. Group 1 has screen,
            // preset, preset display and dwell time; group 4 has only screen and dwell time, with
            // no preset entries.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_NET_METHOD_SEQUENCE, new ChkValInt(this.ChkValDispNetMethodSequence));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ1_SCREEN, new ChkValInt(this.ChkValDispNetLiveSeq1Screen));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ1_PRESET, new ChkValInt_Cond(this.ChkValDispNetLiveSeq1Preset));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ1_PRESETDISP, new ChkValString_Cond(this.ChkValDispNetLiveSeq1PresetDisp));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ1_DWELLTIME, new ChkValInt(this.ChkValDispNetLiveSeq1DwellTime));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ4_SCREEN, new ChkValInt(this.ChkValDispNetLiveSeq4Screen));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ4_DWELLTIME, new ChkValInt(this.ChkValDispNetLiveSeq4DwellTime));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_CASCADE, new ChkValInt(this.ChkValDispCascade));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_CASCADE_SEQUENCE, new ChkValInt(this.ChkValDispCascadeSequence));
            // Both camera title tags are validated as strings through the plain string delegate,
            // unlike the conditional string delegates used for preset displays.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_CAMTITLE_DISPLAY, new ChkValString(this.ChkValDispCamtitleDisplay));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_DISP_CAMTITLE_EMBEDDED_REC, new ChkValString(this.ChkValDispCamtitleEmbeddedRec));
            // Camera-control company type and control type use conditional int delegates, unlike
            // the neighbouring network tags, which use plain int checks.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_CAMCTRL_COMPANY_TYPE, new ChkValInt_Cond(this.ChkValNetCamCtrlComp));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_CAMCTRL_CONTROL_TYPE, new ChkValInt_Cond(this.ChkValNetCamCtrlType));
            // The PS-data tags cover unit addressing (system and controller), serial line settings
            // (baud rate, data bit, parity, stop bit), retry timing, alarm data and camera number
            // setup. Each has its own int checker.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_UNIT_ADD_SYSTEM, new ChkValInt(this.ChkValNetPSDataUnitAddressSystem));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_UNIT_ADD_CONTROLLER, new ChkValInt(this.ChkValNetPSDataUnitAddressController));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_BAUD, new ChkValInt(this.ChkValNetPSDataBaudRate));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_DATA, new ChkValInt(this.ChkValNetPSDataDataBit));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_PARITY, new ChkValInt(this.ChkValNetPSDataParity));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_STOP, new ChkValInt(this.ChkValNetPSDataStopBit));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_RETRY_TIMING, new ChkValInt(this.ChkValNetPSDataRetryTiming));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_ALARM_DATA, new ChkValInt(this.ChkValNetPSDataAlarmData));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_CAMERA_NUMBER_SETUP, new ChkValInt(this.ChkValNetPSDataCameraNumberSetup));
            // The RS-485 group mirrors the PS-data serial settings with its own protocol and
            // control-camera-channel checks. The PS-data and RS-485 checkers are separate methods,
            // so changing one does not affect the other.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_RS485_PROTOCOL, new ChkValInt(this.ChkValNetRS485Protocol));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_RS485_BAUD_RATE, new ChkValInt(this.ChkValNetRS485BaudRate));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_RS485_DATA_BIT, new ChkValInt(this.ChkValNetRS485DataBit));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_RS485_PARITY, new ChkValInt(this.ChkValNetRS485Parity));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_RS485_STOP_BIT, new ChkValInt(this.ChkValNetRS485StopBit));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_RS485_CONTROL_CAMERA_CH, new ChkValInt(this.ChkValNetRS485ControlCameraCh));
            // The live-video transfer tags pair rate and quality at recording resolution, plus a
            // rate at QVGA. All are int checks.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_TRNS_LIVE_VIDEO_RESOLUTION, new ChkValInt(this.ChkValNetTrnsLiveVideoResolution));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_TRNS_LIVE_VIDEO_RATE_REC_RESOLUTION, new ChkValInt(this.ChkValNetTrnsLiveVideoRateRecResolution));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_TRNS_LIVE_VIDEO_QUALITY_REC_RESOLUTION, new ChkValInt(this.ChkValNetTrnsLiveVideoQualityRecResolution));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_NET_TRNS_LIVE_VIDEO_RATE_QVGA, new ChkValInt(this.ChkValNetTrnsLiveVideoRateQVGA));
            // The front-panel auto-login user is checked as a string. The auto-login, auto-logout
            // and quick-login tags that follow are int checks.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_USR_BAS_FRONTPANEL_AUTOLOGINUSER, new ChkValString(this.ChkValUsrBaseFrontPanelAutoLoginUser));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_USR_BAS_FRONTPANEL_AUTOLOGIN, new ChkValInt(this.ChkValUsrBaseFrontPanelAutoLogin));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_USR_BAS_FRONTPANEL_AUTOLOGOUT, new ChkValInt(this.ChkValUsrBaseFrontPanelAutoLogout));
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_USR_BAS_FRONTPANEL_QUICKLOGIN, new ChkValInt(this.ChkValUsrBaseFrontPanelQuickLogin));
            // This is the last registration. A new tag for this variant goes here with its own
            // unique key, or through a replace-or-add branch like special-day if the base class
            // may already register it.
            m_fChkValue.Add((int)EN_PROP_TAG.PROP_TAG_USR_BAS_PSDATA_PSDUSER, new ChkValString(this.ChkValUsrBasePSDataPSDuser));
        }
        #endregion
    }
}
