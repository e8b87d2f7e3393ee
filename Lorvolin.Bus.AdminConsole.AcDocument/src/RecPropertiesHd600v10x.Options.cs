/*
 * Supplies the HD600 Vr1.0x choice lists and input-value checks for the property pages. Each
 * GetOpt method fills its ref argument and returns RecPropResult.OK. The values come from the
 * shared fields m_optOnOff and m_optCamChannel, from TableValues over an enum type, from Range, or
 * from a literal array. Many getters forward to another virtual getter, so overriding one in a
 * subclass also changes every getter that forwards to it. Each ChkVal method passes its property
 * tag to CheckOption, ChkStrings or ChkPreset and returns that helper's code; only the two camera
 * title checks remap success.
 */
using System;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// HD600 Vr1.0x の選択肢取得と入力値チェック
    /// </summary>
    public partial class RecPropertiesHd600v10x
    {
        /// <summary>
        /// VMD エリアの無効時の矩形
        /// </summary>
        protected virtual int GetOptEveVmdAreaRectangle(ref Rectangle propOptions)
        {
            // Rectangle.Empty has X, Y, Width and Height all 0, and this method never reports a
            // failure.
            propOptions = Rectangle.Empty;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 特別日（condition は月、その月の日数まで）
        /// </summary>
        protected virtual int GetOptSchSpecialDay(int condition, ref int[] propOptions)
        {
            // DateTime.DaysInMonth throws ArgumentOutOfRangeException for a month outside 1 to 12,
            // so such a condition falls back to the overload that takes no condition.
            if ((condition < 1) || (condition > 12))
            {
                // The fallback is a virtual call, so a subclass that overrides the overload
                // without a condition also controls this case.
                return GetOptSchSpecialDay(ref propOptions);
            }
            // Year 2000 is a leap year, so each bound is the most days that month can have:
            // condition 2 gives Range(1, 29), 4 gives Range(1, 30) and 12 gives Range(1, 31).
            propOptions = Range(1, DateTime.DaysInMonth(2000, condition));
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 緊急録画 カメラ画質
        /// </summary>
        protected virtual int GetOptEmeCamRecQuality(ref int[] propOptions)
        {
            // Emergency recording reuses the live-video quality list, so the two lists stay equal
            // unless a subclass overrides this method.
            return GetOptNetTrnsLiveVideoQualityRecResolution(ref propOptions);
        }

        /// <summary>
        /// アラーム表示リセット (RecEveAlarmAutoReset: table 63)
        /// </summary>
        protected override int GetOptEveAlarmAutoReset(ref int[] propOptions)
        {
            // The list is produced by TableValues from the RecEveAlarmAutoReset type; nothing here
            // filters or reorders it.
            propOptions = TableValues(typeof(RecEveAlarmAutoReset));
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// アラームマスク期間 (RecEveAlarmDisarmTime 2-10 s: table 64; 0 is the enum's dummy)
        /// </summary>
        protected override int GetOptEveAlarmDisarmTime(ref int[] propOptions)
        {
            // The lower bound is Setup2s, not the first member of the enum, so the dummy 0 is kept
            // out of the choices; both bounds are enum values cast to int, so renumbering the enum
            // moves the range.
            propOptions = Range((int)RecEveAlarmDisarmTime.Setup2s, (int)RecEveAlarmDisarmTime.Setup10s);
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 端子アラーム 録画カメラ番号（0:なし, table 65）
        /// </summary>
        protected override int GetOptEveTermTrmCh(ref int[] propOptions)
        {
            // The field itself is handed out, not a copy, so a caller that writes into the array
            // changes the list for every getter that returns m_optCamChannel, including the site,
            // video loss and VMD channel getters.
            propOptions = m_optCamChannel;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 端子アラーム 出力端子 (RecEveAlarmTerminalOutput: table 69)
        /// </summary>
        protected override int GetOptEveTermTrmOutput(ref int[] propOptions)
        {
            // GetOptEveSiteCamOutput forwards here, so site alarms offer the same output list.
            propOptions = TableValues(typeof(RecEveAlarmTerminalOutput));
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 端子アラーム 動作モード (RecEveAlarmOperationMode: table 71)
        /// </summary>
        protected override int GetOptEveTermTrmOperationMode(ref int[] propOptions)
        {
            // GetOptEveSiteOperationMode forwards here, so site and terminal alarms share one
            // operation-mode list.
            propOptions = TableValues(typeof(RecEveAlarmOperationMode));
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 端子アラーム 端子設定 (RecEveAlarmTerminalSetup NO/NC: table 72)
        /// </summary>
        protected override int GetOptEveTermTrmTerminalSetup(ref int[] propOptions)
        {
            // TableValues runs again on every call, so each caller receives the list built from
            // RecEveAlarmTerminalSetup at that moment.
            propOptions = TableValues(typeof(RecEveAlarmTerminalSetup));
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サイトアラーム 録画カメラ番号（0:なし, table 76）
        /// </summary>
        protected override int GetOptEveSiteCamCh(ref int[] propOptions)
        {
            // Because this forwards through the virtual terminal getter, a subclass that overrides
            // GetOptEveTermTrmCh also changes the site alarm channel list, unless it overrides
            // this method too.
            return GetOptEveTermTrmCh(ref propOptions);
        }

        /// <summary>
        /// サイトアラーム 出力端子 (table 80)
        /// </summary>
        protected override int GetOptEveSiteCamOutput(ref int[] propOptions)
        {
            // Same forwarding pattern as the site channel getter: an override of
            // GetOptEveTermTrmOutput reaches site alarms as well.
            return GetOptEveTermTrmOutput(ref propOptions);
        }

        /// <summary>
        /// サイトアラーム 動作モード (table 82)
        /// </summary>
        protected override int GetOptEveSiteOperationMode(ref int[] propOptions)
        {
            // Same forwarding pattern: an override of GetOptEveTermTrmOperationMode reaches site
            // alarms as well.
            return GetOptEveTermTrmOperationMode(ref propOptions);
        }

        /// <summary>
        /// スケジュール タイムテーブル イベント (OFF/ON: table 117)
        /// </summary>
        protected override int GetOptSchTimeEvent(ref int[] propOptions)
        {
            // m_optOnOff is one shared array instance, returned as is by this and by the many
            // monitor, recording-camera and display getters below, so writing into the result
            // would change all of their lists.
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 端子アラーム モニター動作
        /// </summary>
        protected virtual int GetOptEveTermTrmMonitorAction(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 端子アラーム 録画カメラ（カメラごとの OFF/ON, table 66）
        /// </summary>
        protected virtual int GetOptEveTermTrmRecCam(ref int[] propOptions)
        {
            // The getter returns one OFF/ON list with no camera argument, so every camera's
            // recording flag is checked against the same two values.
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サイトアラーム モニター動作
        /// </summary>
        protected virtual int GetOptEveSiteMonitorAction(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サイトアラーム 録画カメラ（カメラごとの OFF/ON, table 77）
        /// </summary>
        protected virtual int GetOptEveSiteRecCam(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ビデオロス 録画カメラ番号（0:なし, table 84）
        /// </summary>
        protected virtual int GetOptEveVideoCamCh(ref int[] propOptions)
        {
            // This returns m_optCamChannel directly rather than by forwarding to
            // GetOptEveTermTrmCh, so overriding the terminal getter does not change the video loss
            // list.
            propOptions = m_optCamChannel;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ビデオロス 動作モード
        /// </summary>
        protected virtual int GetOptEveVideoOperationMode(ref int[] propOptions)
        {
            // Video loss operation mode is an OFF/ON choice, not the RecEveAlarmOperationMode list
            // used by terminal and site alarms.
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ビデオロス モニター動作
        /// </summary>
        protected virtual int GetOptEveVideoMonitorAction(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ビデオロス 録画カメラ（カメラごとの OFF/ON, table 85）
        /// </summary>
        protected virtual int GetOptEveVideoRecCam(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// VMD 録画カメラ番号（0:なし, table 91）
        /// </summary>
        protected virtual int GetOptEveVmdCamCh(ref int[] propOptions)
        {
            // Like video loss, VMD reads the shared channel field directly, so it is unaffected by
            // overrides of the terminal or site channel getters.
            propOptions = m_optCamChannel;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// VMD 出力
        /// </summary>
        protected virtual int GetOptEveVmdCamOutput(ref int[] propOptions)
        {
            // VMD output is OFF/ON, not the RecEveAlarmTerminalOutput list used by terminal and
            // site alarms.
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// VMD 動作モード
        /// </summary>
        protected virtual int GetOptEveVmdOperationMode(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// VMD モニター動作
        /// </summary>
        protected virtual int GetOptEveVmdMonitorAction(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// VMD 録画カメラ（カメラごとの OFF/ON, table 92）
        /// </summary>
        protected virtual int GetOptEveVmdRecCam(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// VMD 検知
        /// </summary>
        protected virtual int GetOptEveVmdCamDetect(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// VMD 全エリア
        /// </summary>
        protected virtual int GetOptEveVmdAreaAll(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// VMD 感度
        /// </summary>
        protected virtual int GetOptEveVmdAreaSensitivity(ref int[] propOptions)
        {
            // A new five-element array is built on every call, so, unlike with the shared OFF/ON
            // field, a caller may modify the result without affecting other callers.
            propOptions = new int[] { 1, 2, 3, 4, 5 };
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// スケジュール カメラ解像度 (RecResolution 0, 1, 2: the schedule forms' sizes, 2 the one with the full rate)
        /// </summary>
        protected virtual int GetOptSchCamResolution(ref int[] propOptions)
        {
            // The resolution choices are taken whole from RecResolution through TableValues.
            propOptions = TableValues(typeof(RecResolution));
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// スケジュール 手動録画画質
        /// </summary>
        protected virtual int GetOptSchCamManualQuality(ref int[] propOptions)
        {
            // The scheduled, pre-event and post-event quality getters all forward here, and this
            // forwards to the live-video quality list, so overriding either this method or
            // GetOptNetTrnsLiveVideoQualityRecResolution changes all four lists.
            return GetOptNetTrnsLiveVideoQualityRecResolution(ref propOptions);
        }

        /// <summary>
        /// スケジュール 予約録画画質
        /// </summary>
        protected virtual int GetOptSchCamScheduleQuality(ref int[] propOptions)
        {
            // This goes through GetOptSchCamManualQuality instead of going straight to the
            // live-video list, so an override of the manual quality list is followed here.
            return GetOptSchCamManualQuality(ref propOptions);
        }

        /// <summary>
        /// スケジュール イベント前録画画質
        /// </summary>
        protected virtual int GetOptSchCamEvtPreQuality(ref int[] propOptions)
        {
            return GetOptSchCamManualQuality(ref propOptions);
        }

        /// <summary>
        /// スケジュール イベント後録画画質
        /// </summary>
        protected virtual int GetOptSchCamEvtPostQuality(ref int[] propOptions)
        {
            return GetOptSchCamManualQuality(ref propOptions);
        }

        /// <summary>
        /// カメラ時刻表示位置
        /// </summary>
        protected virtual int GetOptDispCamTimePosition(ref int[] propOptions)
        {
            // The order LUPPER, LLOWER, RUPPER, RLOWER is the order in which the choices are
            // offered, and a new array is built on each call.
            propOptions = new int[] { (int)RecCamTimePosiNv2.SETUP_DISP_LUPPER, (int)RecCamTimePosiNv2.SETUP_DISP_LLOWER, (int)RecCamTimePosiNv2.SETUP_DISP_RUPPER, (int)RecCamTimePosiNv2.SETUP_DISP_RLOWER };
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラタイトル表示位置
        /// </summary>
        protected virtual int GetOptDispCamTitlePosition(ref int[] propOptions)
        {
            // The same four positions are taken from MoniCamTitlePosiNv3, which is a different
            // enum from the one used for the time position, so the numbers in the two lists need
            // not match.
            propOptions = new int[] { (int)MoniCamTitlePosiNv3.SETUP_DISP_LUPPER, (int)MoniCamTitlePosiNv3.SETUP_DISP_LLOWER, (int)MoniCamTitlePosiNv3.SETUP_DISP_RUPPER, (int)MoniCamTitlePosiNv3.SETUP_DISP_RLOWER };
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 境界線表示
        /// </summary>
        protected virtual int GetOptDispBoarderMode(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 画面分割 有効
        /// </summary>
        protected virtual int GetOptDispSetScreenEnable(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 画面分割 カメラ（0:なし）
        /// </summary>
        protected virtual int GetOptDispSetScreenCamDisp(ref int[] propOptions)
        {
            // Range receives 0 and N_CAM_COUNT_HD600, so the list follows the camera-count
            // constant; with its value of 16 this is Range(0, 16).
            propOptions = Range(0, N_CAM_COUNT_HD600);
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// モニター1 時刻表示
        /// </summary>
        protected virtual int GetOptDispMon1TimeDateDisplay(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// モニター1 カメラタイトル表示
        /// </summary>
        protected virtual int GetOptDispMon1CameraTitleDisplay(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// モニター1 アラーム表示
        /// </summary>
        protected virtual int GetOptDispMon1AlarmDisplay(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// モニター1 ログイン時画面
        /// </summary>
        protected virtual int GetOptDispMon1LoginScreen(ref int[] propOptions)
        {
            // The login screen choices are whatever GetOptDispMon1LiveSeqScreen returns, including
            // any subclass override of it.
            return GetOptDispMon1LiveSeqScreen(ref propOptions);
        }

        /// <summary>
        /// モニター1 シークレット表示
        /// </summary>
        protected virtual int GetOptDispMon1SecretView(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValDispNetLiveSeq1Screen(int value)
        {
            // The tag tells CheckOption which property's choice list to test the value against,
            // and its return code is passed back unchanged.
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ1_SCREEN, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValDispNetLiveSeq1Preset(int condition, int value)
        {
            // The condition is passed along with the tag and value untouched, and this method does
            // no range check on it.
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ1_PRESET, condition, value);
        }

        /// <summary>
        /// 入力値チェック（プリセット、空は設定なし）
        /// </summary>
        protected virtual int ChkValDispNetLiveSeq1PresetDisp(int condition, string value)
        {
            // Preset text goes to ChkPreset rather than ChkStrings, and the code it returns is
            // passed back as is.
            return ChkPreset((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ1_PRESETDISP, condition, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValDispNetLiveSeq1DwellTime(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ1_DWELLTIME, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValDispNetLiveSeq4Screen(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ4_SCREEN, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValDispNetLiveSeq4DwellTime(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_DISP_NET_LIVESEQ4_DWELLTIME, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValDispCascade(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_DISP_CASCADE, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValDispCascadeSequence(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_DISP_CASCADE_SEQUENCE, value);
        }

        /// <summary>
        /// 入力値チェック（文字列の入力制限）
        /// </summary>
        protected virtual int ChkValDispCamtitleDisplay(string value)
        {
            int ret = ChkStrings((int)EN_PROP_TAG.PROP_TAG_DISP_CAMTITLE_DISPLAY, value);
            // RC_ERR_OK from ChkStrings is remapped to RC_ERR_NONE; any other code, including a
            // failure, is returned unchanged.
            return ((int)ErrAcCommon.RC_ERR_OK == ret) ? (int)ErrAcCommon.RC_ERR_NONE : ret;
        }

        /// <summary>
        /// 入力値チェック（文字列の入力制限）
        /// </summary>
        protected virtual int ChkValDispCamtitleEmbeddedRec(string value)
        {
            int ret = ChkStrings((int)EN_PROP_TAG.PROP_TAG_DISP_CAMTITLE_EMBEDDED_REC, value);
            // Same remap as the display title check, so both camera title checks report success as
            // RC_ERR_NONE.
            return ((int)ErrAcCommon.RC_ERR_OK == ret) ? (int)ErrAcCommon.RC_ERR_NONE : ret;
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetCamCtrlComp(int condition, int value)
        {
            // Company and control type both take a condition, which is passed through to
            // CheckOption together with the value.
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_CAMCTRL_COMPANY_TYPE, condition, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetCamCtrlType(int condition, int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_CAMCTRL_CONTROL_TYPE, condition, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetPSDataUnitAddressSystem(int value)
        {
            // Each PSData serial setting is checked against the list for its own tag through the
            // overload of CheckOption that takes a single value.
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_UNIT_ADD_SYSTEM, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetPSDataUnitAddressController(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_UNIT_ADD_CONTROLLER, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetPSDataBaudRate(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_BAUD, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetPSDataDataBit(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_DATA, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetPSDataParity(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_PARITY, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetPSDataStopBit(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_STOP, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetPSDataRetryTiming(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_RETRY_TIMING, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetPSDataAlarmData(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_ALARM_DATA, value);
        }

        /// <summary>
        /// 入力値チェック（テキストの入力制限: 1-999）
        /// </summary>
        protected virtual int ChkValNetPSDataCameraNumberSetup(int value)
        {
            // The number is turned into text with int.ToString and checked by the string rule for
            // this tag, so 999 is checked as "999"; unlike the camera title checks, the ChkStrings
            // code is returned without remapping.
            return ChkStrings((int)EN_PROP_TAG.PROP_TAG_NET_PSDATA_CAMERA_NUMBER_SETUP, value.ToString());
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetRS485Protocol(int value)
        {
            // The RS485 settings follow the same pattern, each with its own tag, so two properties
            // that share a range still keep separate choice lists.
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_RS485_PROTOCOL, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetRS485BaudRate(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_RS485_BAUD_RATE, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetRS485DataBit(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_RS485_DATA_BIT, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetRS485Parity(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_RS485_PARITY, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetRS485StopBit(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_RS485_STOP_BIT, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValNetRS485ControlCameraCh(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_NET_RS485_CONTROL_CAMERA_CH, value);
        }

        /// <summary>
        /// 入力値チェック（文字列の入力制限）
        /// </summary>
        protected virtual int ChkValUsrBaseFrontPanelAutoLoginUser(string value)
        {
            // ChkStrings' code is returned as is, without the RC_ERR_OK to RC_ERR_NONE remap used
            // by the camera title checks.
            return ChkStrings((int)EN_PROP_TAG.PROP_TAG_USR_BAS_FRONTPANEL_AUTOLOGINUSER, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValUsrBaseFrontPanelAutoLogin(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_USR_BAS_FRONTPANEL_AUTOLOGIN, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValUsrBaseFrontPanelAutoLogout(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_USR_BAS_FRONTPANEL_AUTOLOGOUT, value);
        }

        /// <summary>
        /// 入力値チェック（選択肢にあること）
        /// </summary>
        protected virtual int ChkValUsrBaseFrontPanelQuickLogin(int value)
        {
            return CheckOption((int)EN_PROP_TAG.PROP_TAG_USR_BAS_FRONTPANEL_QUICKLOGIN, value);
        }

        /// <summary>
        /// 入力値チェック（文字列の入力制限）
        /// </summary>
        protected virtual int ChkValUsrBasePSDataPSDuser(string value)
        {
            // Like the auto-login user check, this returns ChkStrings' code unchanged.
            return ChkStrings((int)EN_PROP_TAG.PROP_TAG_USR_BAS_PSDATA_PSDUSER, value);
        }

        /// <summary>
        /// 特別日の曜日（99:設定なし、表 152 の 1～9）
        /// </summary>
        protected override int GetOptSchSpecialDate(ref int[] propOptions)
        {
            // SpecialCircumstances comes first, ahead of 1 to 9, so it is the first choice
            // offered; the array is built fresh on each call, so callers may modify it.
            propOptions = new int[] { (int)CommUtility.CalenderCfg.SpecialCircumstances, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            return (int)RecPropResult.OK;
        }
    }
}
