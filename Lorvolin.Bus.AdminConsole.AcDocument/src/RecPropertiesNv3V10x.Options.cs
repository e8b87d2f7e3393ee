/*
 * Builds, for each NV3 property that offers a fixed set of choices, the array of allowed integer
 * values and hands it back through a ref int[] with status 0. Most lists are either literal
 * arrays, enum members cast to int, or the shared on/off array m_optOnOff. Lists tied to hardware
 * size are generated from m_bCamMaxNumber through Range, so that field must hold the right camera
 * count before any of them is asked for. Many properties share a list by delegating to another
 * method here; because every method is virtual, overriding one changes every property that
 * forwards to it.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NV3 Vr1.0x の選択肢取得メソッド
    /// </summary>
    public partial class RecPropertiesNv3V10x
    {
        /// <summary>
        /// 基本言語
        /// </summary>
        protected virtual int GetOptSysBasLanguageNv3(ref int[] propOptions)
        {
            // Only the Japanese and English setup values are offered, in that order; the array is
            // built fresh on each call, so callers may change it freely.
            propOptions = new int[] { (int)RecLanguageNv3.SetupJapan, (int)RecLanguageNv3.SetupEnglish };
            return 0;
        }

        /// <summary>
        /// 表示再開設定（管理者）：カメラ1～最大カメラ数
        /// </summary>
        protected virtual int GetOptUSRAddAdminStartMoniNv3(ref int[] propOptions)
        {
            // The list depends on m_bCamMaxNumber at call time, so a list fetched before the
            // camera count is set will not match the device.
            propOptions = Range(1, m_bCamMaxNumber);
            return 0;
        }

        /// <summary>
        /// 表示再開設定（ユーザ）：管理者と同じ選択肢
        /// </summary>
        protected virtual int GetOptUSRAddUserStartMoniNv3(ref int[] propOptions)
        {
            // Forwarding keeps the user list identical to the administrator list, including any
            // override of the administrator method in a derived class.
            return GetOptUSRAddAdminStartMoniNv3(ref propOptions);
        }

        /// <summary>
        /// カメラ単位の詳細設定（スケジュール）
        /// </summary>
        protected virtual int GetOptRECEvtSchAdvRecCamScheduleNv3(ref int[] propOptions)
        {
            // A new two-element literal is returned here rather than m_optOnOff, so this list is
            // not shared with the on/off properties.
            propOptions = new int[] { 0, 1 };
            return 0;
        }

        /// <summary>
        /// GetOptDISPCommonAudioHoldNx4 と同じ選択肢（0～カメラ数、最大 64）
        /// </summary>
        protected virtual int GetOptDISPCommonAudioHoldNv3(ref int[] propOptions)
        {
            // The cast makes Math.Min use its int overload; the upper bound is capped at 64, so
            // with 16 cameras Range receives 16 and with 80 cameras it receives 64.
            propOptions = Range(0, Math.Min((int)m_bCamMaxNumber, 64));
            return 0;
        }

        /// <summary>
        /// ライブモニター シーケンスの表示時間（秒）
        /// </summary>
        protected virtual int GetOptDISPLiveMoniDurationNv3(ref int[] propOptions)
        {
            // A fresh literal of display durations in seconds; no camera count or other state
            // affects it.
            propOptions = new int[] { 3, 5, 10 };
            return 0;
        }

        /// <summary>
        /// GetOptDISPLiveMoniModeNv3 と同じ選択肢
        /// </summary>
        protected virtual int GetOptDISPLiveMoniModeNv25(ref int[] propOptions)
        {
            // The NV2.5 property simply forwards to the NV3 builder, so both depend on
            // m_bCamMaxNumber in the same way.
            return GetOptDISPLiveMoniModeNv3(ref propOptions);
        }

        /// <summary>
        /// GetOptDISPLiveMoniModeNx4 と同じ選択肢
        /// </summary>
        protected virtual int GetOptDISPLiveMoniModeNv3(ref int[] propOptions)
        {
            // The set of layouts is chosen by camera count: below 24 the list is 0, 1, 5, 7, 2;
            // exactly 24 adds 9; 25 to 32 adds 9 and 8; above 32 adds 8 but drops 9. For example
            // 16 cameras gives five entries, 24 gives six, 32 gives seven and 40 gives six ending
            // in 8.
            propOptions = (m_bCamMaxNumber < 24) ? new int[] { 0, 1, 5, 7, 2 }
                : (m_bCamMaxNumber == 24) ? new int[] { 0, 1, 5, 7, 2, 9 }
                : (m_bCamMaxNumber <= 32) ? new int[] { 0, 1, 5, 7, 2, 9, 8 }
                : new int[] { 0, 1, 5, 7, 2, 8 };
            return 0;
        }

        /// <summary>
        /// ライブモニター シークレット表示
        /// </summary>
        protected virtual int GetOptDISPLiveMoniSecretViewNv3(ref int[] propOptions)
        {
            // m_optOnOff is handed out by reference, not copied, so every on/off property in this
            // file returns the same array; a caller that writes into it changes the choices seen
            // by all of them.
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// メインモニター 時刻表示位置
        /// </summary>
        protected virtual int GetOptDISPMainMoniCamTimePosiNv3(ref int[] propOptions)
        {
            // Time position offers five choices, the four corners plus the centre, all taken from
            // the NV2 enumeration.
            propOptions = new int[] { (int)RecCamTimePosiNv2.SETUP_DISP_LUPPER, (int)RecCamTimePosiNv2.SETUP_DISP_LLOWER, (int)RecCamTimePosiNv2.SETUP_DISP_RUPPER, (int)RecCamTimePosiNv2.SETUP_DISP_RLOWER, (int)RecCamTimePosiNv2.SETUP_DISP_CENTER };
            return 0;
        }

        /// <summary>
        /// メインモニター カメラタイトル表示位置
        /// </summary>
        protected virtual int GetOptDISPMainMoniCamTitlePosiNv3(ref int[] propOptions)
        {
            // Title position uses its own NV3 enumeration and offers the four corners only, with
            // no centre entry.
            propOptions = new int[] { (int)MoniCamTitlePosiNv3.SETUP_DISP_LUPPER, (int)MoniCamTitlePosiNv3.SETUP_DISP_LLOWER, (int)MoniCamTitlePosiNv3.SETUP_DISP_RUPPER, (int)MoniCamTitlePosiNv3.SETUP_DISP_RLOWER };
            return 0;
        }

        /// <summary>
        /// 遠隔PCで自動時刻合せ（bool の値：文字テーブル 687 のキー 0、1）
        /// </summary>
        protected virtual int GetOptMAINTAutoSetTimeNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// エラー発生時の内蔵ブザー
        /// </summary>
        protected virtual int GetOptMAINTErrorBuzzerNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// エラー発生時の外部出力端子
        /// </summary>
        protected virtual int GetOptMAINTErrorOutNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// GetOptMAINTHDDAutoDelNx4 と同じ選択肢
        /// </summary>
        protected virtual int GetOptMAINTHDDAutoDelNv3(ref int[] propOptions)
        {
            // A generated range with fixed bounds 0 and 19; it does not depend on the camera
            // count.
            propOptions = Range(0, 19);
            return 0;
        }

        /// <summary>
        /// 動作時間警報
        /// </summary>
        protected virtual int GetOptMAINTHourMeterWarnNv3(ref int[] propOptions)
        {
            // The hour-meter warning is either off or one of five thresholds from 10000 to 50000
            // hours, in ascending order.
            propOptions = new int[] { (int)RecHourMeterNv3.SetupOff, (int)RecHourMeterNv3.Setup10000h, (int)RecHourMeterNv3.Setup20000h, (int)RecHourMeterNv3.Setup30000h, (int)RecHourMeterNv3.Setup40000h, (int)RecHourMeterNv3.Setup50000h };
            return 0;
        }

        /// <summary>
        /// 接続警報
        /// </summary>
        protected virtual int GetOptMAINTNwLinkCheckNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// FTP 許可
        /// </summary>
        protected virtual int GetOptNWNwBaseFTPAlterNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 回線速度
        /// </summary>
        protected virtual int GetOptNWNwBaseLineSpeedNv3(ref int[] propOptions)
        {
            // Automatic negotiation comes first, then fixed speeds from fastest to slowest with
            // full duplex before half at each speed.
            propOptions = new int[] { (int)RecLineSpeedNv2.SetupAuto, (int)RecLineSpeedNv2.Setup1000Full, (int)RecLineSpeedNv2.Setup100Full, (int)RecLineSpeedNv2.Setup100Half, (int)RecLineSpeedNv2.Setup10Full, (int)RecLineSpeedNv2.Setup10Half };
            return 0;
        }

        /// <summary>
        /// DNS モード
        /// </summary>
        protected virtual int GetOptNWNwDNSModeNv3(ref int[] propOptions)
        {
            propOptions = new int[] { (int)RecDns.SetupOff, (int)RecDns.SetupOn, (int)RecDns.SetupAuto };
            return 0;
        }

        /// <summary>
        /// GetOptNWNwDdnsModeNx4 と同じ選択肢
        /// </summary>
        protected virtual int GetOptNWNwDdnsModeNv3(ref int[] propOptions)
        {
            // A literal list that leaves out the value 1, so only modes 0, 2 and 3 can be chosen.
            propOptions = new int[] { 0, 2, 3 };
            return 0;
        }

        /// <summary>
        /// DDNS アクセス間隔（分）
        /// </summary>
        protected virtual int GetOptNWNwDdnsTr069AccessIntervalNv3(ref int[] propOptions)
        {
            // Five access intervals from ten minutes to twenty-four hours; the Update and ViewNet
            // interval properties forward here, so all three services offer the same list.
            propOptions = new int[] { (int)RecDdnsAccessMin.Setup10min, (int)RecDdnsAccessMin.Setup30min, (int)RecDdnsAccessMin.Setup1h, (int)RecDdnsAccessMin.Setup6h, (int)RecDdnsAccessMin.Setup24h };
            return 0;
        }

        /// <summary>
        /// DDNS 有効/無効
        /// </summary>
        protected virtual int GetOptNWNwDdnsTr069EnableNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// DDNS アクセス間隔（分）
        /// </summary>
        protected virtual int GetOptNWNwDdnsUpdateAccessIntervalNv3(ref int[] propOptions)
        {
            // Forwarding means a change to the TR-069 interval list also applies to this property.
            return GetOptNWNwDdnsTr069AccessIntervalNv3(ref propOptions);
        }

        /// <summary>
        /// DDNS 有効/無効
        /// </summary>
        protected virtual int GetOptNWNwDdnsUpdateEnableNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// DDNS アクセス間隔（分）
        /// </summary>
        protected virtual int GetOptNWNwDdnsViewNetAccessIntervalNv3(ref int[] propOptions)
        {
            return GetOptNWNwDdnsTr069AccessIntervalNv3(ref propOptions);
        }

        /// <summary>
        /// DDNS 有効/無効
        /// </summary>
        protected virtual int GetOptNWNwDdnsViewNetEnableNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// メール認証
        /// </summary>
        protected virtual int GetOptNWNwMailAuthCheckNv3(ref int[] propOptions)
        {
            // Three authentication choices: none, the BeforeSmtp mode and the Smtp mode.
            propOptions = new int[] { (int)RecMailAuth.SetupNone, (int)RecMailAuth.SetupBeforeSmtp, (int)RecMailAuth.SetupSmtp };
            return 0;
        }

        /// <summary>
        /// メール SSL（文字テーブル 621 のキー 0、1）
        /// </summary>
        protected virtual int GetOptNWNwMailSslNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// メール送信先 アラーム通知
        /// </summary>
        protected virtual int GetOptNWNwMailToMailAdrAlarmNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// メール送信先 エラー通知
        /// </summary>
        protected virtual int GetOptNWNwMailToMailAdrErrorNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// NTP による時刻合せ
        /// </summary>
        protected virtual int GetOptNWNwNtpModeNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// PANP 再送回数
        /// </summary>
        protected virtual int GetOptNWNwPanpRetryCountNv3(ref int[] propOptions)
        {
            // Retry counts 0 to 5 written out literally; nothing here ties them to any other
            // setting.
            propOptions = new int[] { 0, 1, 2, 3, 4, 5 };
            return 0;
        }

        /// <summary>
        /// コマンドアラーム 動作モード
        /// </summary>
        protected virtual int GetOptRECEvtCmdAlmAlmModeNv3(ref int[] propOptions)
        {
            // Command alarms reuse the terminal alarm mode list, as site alarms do further down,
            // so all three alarm types offer the same five modes.
            return GetOptRECEvtTrmAlmAlmModeNv3(ref propOptions);
        }

        /// <summary>
        /// GetOptRECEvtTrmAlmAlmNoAlmOutNv3 と同じ選択肢
        /// </summary>
        protected virtual int GetOptRECEvtCmdAlmAlmNoAlmOutNv3(ref int[] propOptions)
        {
            return GetOptRECEvtTrmAlmAlmNoAlmOutNv3(ref propOptions);
        }

        /// <summary>
        /// GetOptRECEvtSiteAlmAlmNoCamRecNv3 と同じ選択肢
        /// </summary>
        protected virtual int GetOptRECEvtCmdAlmAlmNoCamRecNv3(ref int[] propOptions)
        {
            // Command alarms take the site list, which runs from 0 to the camera count with no
            // all-cameras entry, unlike the terminal alarm list.
            return GetOptRECEvtSiteAlmAlmNoCamRecNv3(ref propOptions);
        }

        /// <summary>
        /// GetOptRECEvtTrmAlmLogWriteNv3 と同じ選択肢
        /// </summary>
        protected virtual int GetOptRECEvtCmdAlmLogWriteNv3(ref int[] propOptions)
        {
            return GetOptRECEvtTrmAlmLogWriteNv3(ref propOptions);
        }

        /// <summary>
        /// アラーム自動解除
        /// </summary>
        protected virtual int GetOptRECEvtEvntAlmAutoResetNv3(ref int[] propOptions)
        {
            propOptions = new int[] { (int)RecEveAlarmAutoReset.SetupOff, (int)RecEveAlarmAutoReset.Setup2s, (int)RecEveAlarmAutoReset.Setup5s, (int)RecEveAlarmAutoReset.Setup10s, (int)RecEveAlarmAutoReset.Setup20s, (int)RecEveAlarmAutoReset.Setup30s, (int)RecEveAlarmAutoReset.Setup1min, (int)RecEveAlarmAutoReset.Setup3min, (int)RecEveAlarmAutoReset.Setup5min };
            return 0;
        }

        /// <summary>
        /// アラーム ブザー
        /// </summary>
        protected virtual int GetOptRECEvtEvntAlmBuzzNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// アラーム メッセージ表示
        /// </summary>
        protected virtual int GetOptRECEvtEvntAlmMessageNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// アラーム出力時間
        /// </summary>
        protected virtual int GetOptRECEvtEvntAlmOutTimeNv3(ref int[] propOptions)
        {
            // There is no NV3-specific list for output time; the choices are whatever
            // GetOptEveAlmOutTime returns.
            return GetOptEveAlmOutTime(ref propOptions);
        }

        /// <summary>
        /// アラームホールド（アラーム検知後の秒数：文字テーブル 564/835 のキー 2、3、5、10）
        /// </summary>
        protected virtual int GetOptRECEvtEvntCommAlmHoldNv3(ref int[] propOptions)
        {
            // Hold times are listed in seconds as a fresh literal array.
            propOptions = new int[] { 2, 3, 5, 10 };
            return 0;
        }

        /// <summary>
        /// イベント録画モード
        /// </summary>
        protected virtual int GetOptRECEvtEvntCommRecModeNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// アラーム時のメインモニタースポット
        /// </summary>
        protected virtual int GetOptRECEvtEvntMainMoniSpotNv3(ref int[] propOptions)
        {
            // Three spot modes are offered: off, on, and the ON_ACK mode, all from the NV3
            // enumeration.
            propOptions = new int[] { (int)RecMainMoniSpotNv3.SETUP_ALMSPOT_OFF, (int)RecMainMoniSpotNv3.SETUP_ALMSPOT_ON, (int)RecMainMoniSpotNv3.SETUP_ALMSPOT_ON_ACK };
            return 0;
        }

        /// <summary>
        /// 顔照合アラーム 動作モード（文字テーブル 555/556、826/827 のキー 0、3）
        /// </summary>
        protected virtual int GetOptRECEvtFaceAlmAlmModeNv3(ref int[] propOptions)
        {
            // Face alarms allow only the two mode values 0 and 3, as a literal rather than through
            // the terminal alarm list.
            propOptions = new int[] { 0, 3 };
            return 0;
        }

        /// <summary>
        /// 顔照合アラーム アラーム出力
        /// </summary>
        protected virtual int GetOptRECEvtFaceAlmAlmNoAlmOutNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// GetOptRECEvtTrmAlmLogWriteNv3 と同じ選択肢
        /// </summary>
        protected virtual int GetOptRECEvtFaceAlmLogWriteNv3(ref int[] propOptions)
        {
            return GetOptRECEvtTrmAlmLogWriteNv3(ref propOptions);
        }

        /// <summary>
        /// カメラ単位の音声録音（文字テーブル 525/796 のキー 0、1）
        /// </summary>
        protected virtual int GetOptRECEvtSchAdvRecCamAudioNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// サイトアラーム 動作モード
        /// </summary>
        protected virtual int GetOptRECEvtSiteAlmAlmModeNv3(ref int[] propOptions)
        {
            return GetOptRECEvtTrmAlmAlmModeNv3(ref propOptions);
        }

        /// <summary>
        /// GetOptRECEvtTrmAlmAlmNoAlmOutNv3 と同じ選択肢
        /// </summary>
        protected virtual int GetOptRECEvtSiteAlmAlmNoAlmOutNv3(ref int[] propOptions)
        {
            return GetOptRECEvtTrmAlmAlmNoAlmOutNv3(ref propOptions);
        }

        /// <summary>
        /// GetOptRECEvtSiteAlmAlmNoCamRecNx4 と同じ選択肢（0～カメラ数）
        /// </summary>
        protected virtual int GetOptRECEvtSiteAlmAlmNoCamRecNv3(ref int[] propOptions)
        {
            // The list depends on m_bCamMaxNumber at call time; unlike the terminal alarm list it
            // has no all-cameras entry appended.
            propOptions = Range(0, m_bCamMaxNumber);
            return 0;
        }

        /// <summary>
        /// GetOptRECEvtTrmAlmLogWriteNv3 と同じ選択肢
        /// </summary>
        protected virtual int GetOptRECEvtSiteAlmLogWriteNv3(ref int[] propOptions)
        {
            return GetOptRECEvtTrmAlmLogWriteNv3(ref propOptions);
        }

        /// <summary>
        /// 端子アラーム 動作モード
        /// </summary>
        protected virtual int GetOptRECEvtTrmAlmAlmModeNv3(ref int[] propOptions)
        {
            // Five modes from the NV2 enumeration; the command and site alarm mode properties
            // forward here, so changing this list changes all three.
            propOptions = new int[] { (int)RecAlmModeNv2.SETUP_ALARM_OFF, (int)RecAlmModeNv2.SETUP_REC_MODE, (int)RecAlmModeNv2.SETUP_ALARMREC_MODE, (int)RecAlmModeNv2.SETUP_ALARM_MODE, (int)RecAlmModeNv2.SETUP_ALARMBEST_MODE };
            return 0;
        }

        /// <summary>
        /// 端子アラーム アラーム入力端子
        /// </summary>
        protected virtual int GetOptRECEvtTrmAlmAlmNoAlmInNv3(ref int[] propOptions)
        {
            // Alarm input terminals use the same on/off list as the output terminals, and through
            // that the shared m_optOnOff array.
            return GetOptRECEvtTrmAlmAlmNoAlmOutNv3(ref propOptions);
        }

        /// <summary>
        /// アラーム出力（入力）端子（文字テーブル 808、809、815、822 のキー 0、1）
        /// </summary>
        protected virtual int GetOptRECEvtTrmAlmAlmNoAlmOutNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 録画カメラ（0～カメラ数、末尾に複数カメラの 99：文字テーブル 810 のキー）
        /// </summary>
        protected virtual int GetOptRECEvtTrmAlmAlmNoCamRecNv3(ref int[] propOptions)
        {
            // Range is asked for one value more than the camera count, and the next line
            // overwrites that final slot.
            propOptions = Range(0, m_bCamMaxNumber + 1);
            // The last slot becomes CamListALL, so the list ends with the all-cameras choice
            // instead of the extra camera number Range produced.
            propOptions[propOptions.Length - 1] = (int)RecEvntCamListNv3.CamListALL;
            return 0;
        }

        /// <summary>
        /// GetOptRECEvtTrmAlmLogWriteNx4 と同じ選択肢
        /// </summary>
        protected virtual int GetOptRECEvtTrmAlmLogWriteNv3(ref int[] propOptions)
        {
            // The order is 1 then 0, the reverse of ascending order; the command, face and site
            // log-write properties all forward here and get the same order.
            propOptions = new int[] { 1, 0 };
            return 0;
        }

        /// <summary>
        /// イベント後の追加録画時間（文字テーブル 504/775 のキー）
        /// </summary>
        protected virtual int GetOptRESAPosttimeNv3(ref int[] propOptions)
        {
            // Post-event times run from two seconds to fifteen minutes, then Manual and Continue;
            // there is no Off entry here, unlike the pre-event list.
            propOptions = new int[] { (int)RecRecTimeNv2.Setup2sec, (int)RecRecTimeNv2.Setup5sec, (int)RecRecTimeNv2.Setup10sec, (int)RecRecTimeNv2.Setup20sec, (int)RecRecTimeNv2.Setup30sec, (int)RecRecTimeNv2.Setup1min, (int)RecRecTimeNv2.Setup2min, (int)RecRecTimeNv2.Setup3min, (int)RecRecTimeNv2.Setup5min, (int)RecRecTimeNv2.Setup10min, (int)RecRecTimeNv2.Setup15min, (int)RecRecTimeNv2.SetupManual, (int)RecRecTimeNv2.SetupContinue };
            return 0;
        }

        /// <summary>
        /// イベント前の追加録画時間（文字テーブル 505/776 のキー）
        /// </summary>
        protected virtual int GetOptRESAPreTimetNv3(ref int[] propOptions)
        {
            // Pre-event time is either off or one of 5, 10 or 15 seconds.
            propOptions = new int[] { (int)RecRecTimeNv2.SetupOff, (int)RecRecTimeNv2.Setup5sec, (int)RecRecTimeNv2.Setup10sec, (int)RecRecTimeNv2.Setup15sec };
            return 0;
        }

        /// <summary>
        /// 時間帯イベント表 アラームメール送信
        /// </summary>
        protected virtual int GetOptRESATimeEvtTblAlmMailSendNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 時間帯イベント表 PANP 送信
        /// </summary>
        protected virtual int GetOptRESATimeEvtTblPANPSendNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 基本クラスと同じ選択肢
        /// </summary>
        protected virtual int GetOptSysDateInYearNv3(ref int[] propOptions)
        {
            // The NV3 year range is whatever GetOptSysDateInYear returns; the out-year and
            // time-zone properties below forward the same way.
            return GetOptSysDateInYear(ref propOptions);
        }

        /// <summary>
        /// 基本クラスと同じ選択肢
        /// </summary>
        protected virtual int GetOptSysDateOutYearNv3(ref int[] propOptions)
        {
            return GetOptSysDateOutYear(ref propOptions);
        }

        /// <summary>
        /// 時刻の自動調整（bool の値：文字テーブル 483 のキー 0、1）
        /// </summary>
        protected virtual int GetOptSysDateTimeAdjModeNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 基本クラスと同じ選択肢
        /// </summary>
        protected virtual int GetOptSysDateTimeZoneNv3(ref int[] propOptions)
        {
            return GetOptSysDateTimeZone(ref propOptions);
        }

        /// <summary>
        /// 管理者のユーザーレベル
        /// </summary>
        protected virtual int GetOptUSRAddAdminLevelNv3(ref int[] propOptions)
        {
            // The administrator entry offers a single value, so no other level can be selected for
            // it.
            propOptions = new int[] { (int)RecUserLevelNv3.SETUP_LEVEL_ADMIN };
            return 0;
        }

        /// <summary>
        /// ユーザーのユーザーレベル
        /// </summary>
        protected virtual int GetOptUSRAddUserLevelNv3(ref int[] propOptions)
        {
            // A user may be given the admin, operator or viewer level, listed in that order.
            propOptions = new int[] { (int)RecUserLevelNv3.SETUP_LEVEL_ADMIN, (int)RecUserLevelNv3.SETUP_LEVEL_OPERATOR, (int)RecUserLevelNv3.SETUP_LEVEL_VIEWER };
            return 0;
        }

        /// <summary>
        /// カメラ区分 表示
        /// </summary>
        protected virtual int GetOptUSRCamPratitionCamDispNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// ユーザーレベル アラーム解除
        /// </summary>
        protected virtual int GetOptUSRLevelAlarmResetNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// ユーザーレベル カメラ操作
        /// </summary>
        protected virtual int GetOptUSRLevelCamCtrlNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// ユーザーレベル コピー
        /// </summary>
        protected virtual int GetOptUSRLevelCopyNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// ユーザーレベル エラー解除
        /// </summary>
        protected virtual int GetOptUSRLevelErrorResetNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// ユーザーレベル ライブ操作
        /// </summary>
        protected virtual int GetOptUSRLevelLiveCtrlNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// ユーザーレベル 再生・検索
        /// </summary>
        protected virtual int GetOptUSRLevelPlaySrchNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// ユーザーレベル 設定
        /// </summary>
        protected virtual int GetOptUSRLevelSetupRWNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 自動ログイン
        /// </summary>
        protected virtual int GetOptUSRUsrBaseAutoLoginNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 自動ログアウト
        /// </summary>
        protected virtual int GetOptUSRUsrBaseAutoLogoutNv3(ref int[] propOptions)
        {
            // Automatic logout is either off, one to five minutes, or thirty minutes; there are no
            // choices between five and thirty.
            propOptions = new int[] { (int)RecAutoLogoutNv2.SETUP_AUTOLOGOUT_OFF, (int)RecAutoLogoutNv2.SETUP_AUTOLOGOUT_1M, (int)RecAutoLogoutNv2.SETUP_AUTOLOGOUT_2M, (int)RecAutoLogoutNv2.SETUP_AUTOLOGOUT_3M, (int)RecAutoLogoutNv2.SETUP_AUTOLOGOUT_4M, (int)RecAutoLogoutNv2.SETUP_AUTOLOGOUT_5M, (int)RecAutoLogoutNv2.SETUP_AUTOLOGOUT_30M };
            return 0;
        }

        /// <summary>
        /// 簡易ログイン
        /// </summary>
        protected virtual int GetOptUSRUsrBaseEasyLoginNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// ネットワークユーザー
        /// </summary>
        protected virtual int GetOptUSRUsrBaseNWUserNv3(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            // Like the other on/off properties, this returns the shared m_optOnOff array itself.
            return 0;
        }
    }
}
