/*
 * Builds, for this recorder model, three lookup tables keyed by property id: option getters in
 * m_fGetOption, value checkers in m_fChkValue and text getters in m_fGetTxtProp, beside the shared
 * checkers and the field setters. Each Create*Table method calls its base version first and then
 * adds its own entries, so the base keys already exist when these are added. Two option keys are
 * set by indexer assignment, so they replace whatever the base put under those keys; the rest use
 * Add. Many checker entries name the same ChkValCommons, and the delegate type (int, bool or
 * string) picks which overload is bound. Every setter narrows its input into a byte, UInt16,
 * string or array field and returns DOC_NO_ERR.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// レコーダプロパティ管理クラスのNV3共通Vr1.0x対応クラス
    /// </summary>
    public partial class RecPropertiesNv3V10x : RecPropertiesNv2V21x
    {
        #region protectedメソッド

        /// <summary>
        /// オプション設定値読み取りメソッドをリストに登録する
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // Vr2.01以下のオプション取得メソッドをリストに登録する
            base.CreateGetOptionTable();

            // 日時設定 NDRタイムゾーン 
            m_fGetOption.Add(CommDef.VAL_ID_SYS_DATE_TZ, new RecProperties.GetOptNone(GetOptSysDateTimeZoneNv3));

            // 日時設定 時刻自動調整モード 
            m_fGetOption.Add(CommDef.VAL_ID_SYS_DATE_AUTO_ADJUST, new RecProperties.GetOptNone(GetOptSysDateTimeAdjModeNv3));

            // 画面表示情報表示切換 基本言語
            m_fGetOption.Add(CommDef.VAL_ID_SYS_BAS_LANG, new RecProperties.GetOptNone(GetOptSysBasLanguageNv3));

            // 時刻表示(日付フォーマット)_西暦
            m_fGetOption[CommDef.VAL_ID_SYS_DATE_YEAR_FM_IN] = new RecProperties.GetOptNone(GetOptSysDateInYearNv3);

            // 付帯情報表示(日付フォーマット)_西暦
            m_fGetOption[CommDef.VAL_ID_SYS_DATE_YEAR_FM_OUT] = new RecProperties.GetOptNone(GetOptSysDateOutYearNv3);

            // 通信速度
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_BASE_BAUDRATE, new RecProperties.GetOptNone(GetOptNWNwBaseLineSpeedNv3));

            // DNSモード
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_DNS_MODE, new RecProperties.GetOptNone(GetOptNWNwDNSModeNv3));

            // DDNSモード
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_DDNS_MODE, new RecProperties.GetOptNone(GetOptNWNwDdnsModeNv3));

            // DDNS TR069接続 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_DDNS_TR069_EN, new RecProperties.GetOptNone(GetOptNWNwDdnsTr069EnableNv3));

            // DDNS ViewNet接続 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_DDNS_VIEWNET_EN, new RecProperties.GetOptNone(GetOptNWNwDdnsViewNetEnableNv3));

            // DDNS 外部アドレス取得 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_DDNS_GETHOST_EN, new RecProperties.GetOptNone(GetOptNWNwDdnsUpdateEnableNv3));

            // DDNS 外部アドレス取得間隔
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_DDNS_TR069_INTERVAL, new RecProperties.GetOptNone(GetOptNWNwDdnsTr069AccessIntervalNv3));

            // DDNS ViewNet接続間隔 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_DDNS_VIEWNET_INTERVAL, new RecProperties.GetOptNone(GetOptNWNwDdnsViewNetAccessIntervalNv3));

            // DDNS 外部接続接続間隔 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_DDNS_GETHOST_INTERVAL, new RecProperties.GetOptNone(GetOptNWNwDdnsUpdateAccessIntervalNv3));

            // FTP鍵変更
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_FTP_KEY_CHG, new RecProperties.GetOptNone(GetOptNWNwBaseFTPAlterNv3));

            // 認証確認
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_MAIL_AUTH_CHECK, new RecProperties.GetOptNone(GetOptNWNwMailAuthCheckNv3));

            // SSL
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_MAIL_SSL, new RecProperties.GetOptNone(GetOptNWNwMailSslNv3));

            // メール送信先アドレス（WEB）
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_MAIL_SEND_WEB_ACTION, new RecProperties.GetOptNone(GetOptNWNwMailToMailAdrErrorNv3));

            // メール送信先アドレス（CAM)
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_MAIL_SEND_CAM_ACTION, new RecProperties.GetOptNone(GetOptNWNwMailToMailAdrAlarmNv3));

            // 遠隔PC接続パスワードリトライ設定
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_REMOTE_PANP_RETRY, new RecProperties.GetOptNone(GetOptNWNwPanpRetryCountNv3));

            // 外部サーバー接続
            m_fGetOption.Add(RecConstNv3V10x.CSEL_NW_TIME_NTP_MODE, new RecProperties.GetOptNone(GetOptNWNwNtpModeNv3));

            // 自動ログイン/ログアウト 自動ログイン
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_BAS_AUTO_LOGIN, new RecProperties.GetOptNone(GetOptUSRUsrBaseAutoLoginNv3));

            // イージーユーザ
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_BAS_EASY_USR_ENA, new RecProperties.GetOptNone(GetOptUSRUsrBaseEasyLoginNv3));

            // 自動ログアウト
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_BAS_AUTO_LOGOUT, new RecProperties.GetOptNone(GetOptUSRUsrBaseAutoLogoutNv3));

            // 遠隔ユーザ
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_BAS_NET_USR, new RecProperties.GetOptNone(GetOptUSRUsrBaseNWUserNv3));

            // 個別機能操作権利設定 ライブ画面表示
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_LEVEL_LIVE_REC, new RecProperties.GetOptNone(GetOptUSRLevelLiveCtrlNv3));

            // カメラ操作
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_LEVEL_CAM_OPE, new RecProperties.GetOptNone(GetOptUSRLevelCamCtrlNv3));

            // 再生/履歴検索
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_LEVEL_PB_HIS, new RecProperties.GetOptNone(GetOptUSRLevelPlaySrchNv3));

            // コピー操作
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_LEVEL_CP_CTRL, new RecProperties.GetOptNone(GetOptUSRLevelCopyNv3));

            // アラーム解除操作
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_LEVEL_ALM_RESET, new RecProperties.GetOptNone(GetOptUSRLevelAlarmResetNv3));

            // エラー解除操作
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_LEVEL_ERR_RESET, new RecProperties.GetOptNone(GetOptUSRLevelErrorResetNv3));

            // 本体設定
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_LEVEL_SETUPRW, new RecProperties.GetOptNone(GetOptUSRLevelSetupRWNv3));

            // カメラ映像・情報
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_CAM_PAR_DSP, new RecProperties.GetOptNone(GetOptUSRCamPratitionCamDispNv3));

            // 拡張権限
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_ADMIN_LEVEL, new RecProperties.GetOptNone(GetOptUSRAddAdminLevelNv3));

            // 拡張権限（ユーザ）
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_USER_LEVEL, new RecProperties.GetOptNone(GetOptUSRAddUserLevelNv3));

            // 表示再開設定
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_ADMIN_MONI_ST, new RecProperties.GetOptNone(GetOptUSRAddAdminStartMoniNv3));

            // 表示再開設定（ユーザ）
            m_fGetOption.Add(RecConstNv3V10x.CSEL_USR_USER_MONI_ST, new RecProperties.GetOptNone(GetOptUSRAddUserStartMoniNv3));

            // 外部信号の出力設定
            m_fGetOption.Add(RecConstNv3V10x.CSEL_MAI_ERR_OUT, new RecProperties.GetOptNone(GetOptMAINTErrorOutNv3));

            // 内蔵ブザー
            m_fGetOption.Add(RecConstNv3V10x.CSEL_MAI_ERR_BUZZER, new RecProperties.GetOptNone(GetOptMAINTErrorBuzzerNv3));

            // 接続警報
            m_fGetOption.Add(RecConstNv3V10x.CSEL_MAI_NW_ALARM, new RecProperties.GetOptNone(GetOptMAINTNwLinkCheckNv3));

            // 動作時間警報
            m_fGetOption.Add(RecConstNv3V10x.CSEL_MAI_HOUR_ALARM, new RecProperties.GetOptNone(GetOptMAINTHourMeterWarnNv3));

            // ハードディスク残量お知らせ
            m_fGetOption.Add(RecConstNv3V10x.CSEL_MAI_HDD_ALARM, new RecProperties.GetOptNone(GetOptMAINTHDDAutoDelNv3));

            // 遠隔PCで自動時刻合せ
            m_fGetOption.Add(RecConstNv3V10x.CSEL_MAI_AUTO_SET_TIME, new RecProperties.GetOptNone(GetOptMAINTAutoSetTimeNv3));

            // その他項目 追加録画 イベント後 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_RES_A_POST_TIME, new RecProperties.GetOptNone(GetOptRESAPosttimeNv3));

            // その他項目 追加録画 イベント前
            m_fGetOption.Add(RecConstNv3V10x.CSEL_RES_A_PRE_TIME, new RecProperties.GetOptNone(GetOptRESAPreTimetNv3));

            // 通常時史設定 手動録画 アドバンスト録画
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_EVSCH_ADVANCED_MAN_REC_CAM_SCHEDULE, new RecProperties.GetOptNone(GetOptRECEvtSchAdvRecCamScheduleNv3));

            // 通常時史設定 モニタ画面設定 スポット出力時間 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_EVSCH_TIMETABLE_MON_CAM_SCHEDULE, new RecProperties.GetOptNone(GetOptRESATimeEvtTblAlmMailSendNv3));

            // 通常時設定 スケジュールタイムテーブル ディスク保存 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_EVSCH_TIMETABLE_DISK_SCHEDULE, new RecProperties.GetOptNone(GetOptRESATimeEvtTblPANPSendNv3));

            // 通常時史設定 手動録画 アドバンスト録画
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_EVSCH_ADVANCED_REC_CAM_AUDIO, new RecProperties.GetOptNone(GetOptRECEvtSchAdvRecCamAudioNv3));

            // ライブ表示設定 ライブモニタモード 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_DIS_LIVE_MON_MODE, new RecProperties.GetOptNone(GetOptDISPLiveMoniModeNv3));

            // ライブ表示設定 ライブモニタモード（CM-NS300/CM-NS400)
            m_fGetOption.Add(RecConstNv3V10x.CSEL_DIS_LIVE_MON_MODE_25, new RecProperties.GetOptNone(GetOptDISPLiveMoniModeNv25));

            // ライブ表示設定 ライブモニタ時間 
            m_fGetOption.Add(RecConstNv3V10x.CSEL_DIS_LIVE_MON_TIME, new RecProperties.GetOptNone(GetOptDISPLiveMoniDurationNv3));

            // ライブ表示設定 ライブモニタ機密モード
            m_fGetOption.Add(RecConstNv3V10x.CSEL_DIS_LIVE_MON_SECRET, new RecProperties.GetOptNone(GetOptDISPLiveMoniSecretViewNv3));

            // 主モニタ表示設定（イベント時モニタ表示）
            m_fGetOption.Add(RecConstNv3V10x.CSEL_DIS_MAIN_MON_TIME_DSP, new RecProperties.GetOptNone(GetOptDISPMainMoniCamTimePosiNv3));

            // 主モニタ表示設定（メニュー表示）項目6 項目7 カメラ番号タイトル表示位置
            m_fGetOption.Add(RecConstNv3V10x.CSEL_DIS_MAIN_MON_MENU_DSP, new RecProperties.GetOptNone(GetOptDISPMainMoniCamTitlePosiNv3));

            // 共通表示設定 マイク装着機器
            m_fGetOption.Add(RecConstNv3V10x.CSEL_DIS_COMMON_MK_HOLD, new RecProperties.GetOptNone(GetOptDISPCommonAudioHoldNv3));

            //イベント設定共通　アラーム出力時間　
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_COMMON_ALARM_DURATION, new RecProperties.GetOptNone(GetOptRECEvtEvntAlmOutTimeNv3));

            //イベント設定共通　アラーム102　ブザー
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_COMMON_ALARM_BUZZER, new RecProperties.GetOptNone(GetOptRECEvtEvntAlmBuzzNv3));

            //イベント設定共通　アラーム102　オートリセット
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_COMMON_ALARM_RESET, new RecProperties.GetOptNone(GetOptRECEvtEvntAlmAutoResetNv3));

            //イベント設定共通　アラーム102　メール送信
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_COMMON_ALARM_MAIL, new RecProperties.GetOptNone(GetOptRECEvtEvntAlmMessageNv3));

            //イベント設定共通　メイン監視出力　出力場所
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_COMMON_MON_AUT_OUT_MODE, new RecProperties.GetOptNone(GetOptRECEvtEvntMainMoniSpotNv3));

            //遠隔接続 アラーム動作モード
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_MODE, new RecProperties.GetOptNone(GetOptRECEvtTrmAlmAlmModeNv3));

            //遠隔接続　ログの保存
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_LOG_REC, new RecProperties.GetOptNone(GetOptRECEvtTrmAlmLogWriteNv3));

            //遠隔接続　アラーム102　アラーム出力
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_OUT, new RecProperties.GetOptNone(GetOptRECEvtTrmAlmAlmNoAlmOutNv3));

            //遠隔接続　アラーム102　アラーム入力
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_IN, new RecProperties.GetOptNone(GetOptRECEvtTrmAlmAlmNoAlmInNv3));

            //遠隔接続　アラーム102　カメラ映像記録
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_CAMERA, new RecProperties.GetOptNone(GetOptRECEvtTrmAlmAlmNoCamRecNv3));

            //外部機器接続 アラーム動作モード
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_SITE_ALARM_MODE, new RecProperties.GetOptNone(GetOptRECEvtSiteAlmAlmModeNv3));

            //外部機器接続　ログの保存
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_SITE_ALARM_LOG_REC, new RecProperties.GetOptNone(GetOptRECEvtSiteAlmLogWriteNv3));

            //外部機器接続　アラーム102　アラーム出力
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_SITE_ALARM_OUT, new RecProperties.GetOptNone(GetOptRECEvtSiteAlmAlmNoAlmOutNv3));

            //外部機器接続　アラーム102　カメラ映像記録
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_SITE_ALARM_CAMERA, new RecProperties.GetOptNone(GetOptRECEvtSiteAlmAlmNoCamRecNv3));

            //イベント受信　アラーム動作モード
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_CMD_ALARM_MODE, new RecProperties.GetOptNone(GetOptRECEvtCmdAlmAlmModeNv3));

            //イベント受信　ログの保存
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_CMD_ALARM_LOG_REC, new RecProperties.GetOptNone(GetOptRECEvtCmdAlmLogWriteNv3));

            //イベント受信　アラーム102　アラーム出力
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_CMD_ALARM_OUT, new RecProperties.GetOptNone(GetOptRECEvtCmdAlmAlmNoAlmOutNv3));

            //イベント受信　アラーム102　カメラ映像記録
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_CMD_ALARM_CAMERA, new RecProperties.GetOptNone(GetOptRECEvtCmdAlmAlmNoCamRecNv3));

            //イベント設定共通　通信時の動作　録画時反応
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_COMMON_COM_REC, new RecProperties.GetOptNone(GetOptRECEvtEvntCommRecModeNv3));

            //イベント設定共通　通信時の動作　アラーム維持時間
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_COMMON_COM_ALARM, new RecProperties.GetOptNone(GetOptRECEvtEvntCommAlmHoldNv3));

            //顔認証イベント　アラーム動作モーど
            m_fGetOption.Add(RecConstNv3V10x.CSEL_REC_FA_ALARM_MODE, new RecProperties.GetOptNone(GetOptRECEvtFaceAlmAlmModeNv3));

            //差し替え顔認証イベント　アラーム動作モーど
            m_fGetOption.Add(556, new RecProperties.GetOptNone(GetOptRECEvtFaceAlmAlmModeNv3));

            //差し替え顔認証イベント　ログの保存
            m_fGetOption.Add(558, new RecProperties.GetOptNone(GetOptRECEvtFaceAlmLogWriteNv3));

            //差し替え顔認証　アラーム出力
            m_fGetOption.Add(559, new RecProperties.GetOptNone(GetOptRECEvtFaceAlmAlmNoAlmOutNv3));
        }

        /// <summary>
        /// オプション設定値のチェック関数をリストに登録する
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            // Vr2.01以下のオプションチェック関数をリストに登録する
            base.CreateCheckValueTable();
            // イベント設定 外部機器接続1、2 ポート名称
            m_fChkValue.Add(RecConstNv3V10x.CEDT_REC_COMMON_ALARM_SITE_PORT, new RecProperties.ChkValString(ChkValRECEvtEvntCommSiteAlmPortNv3));

            // 通信速度
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_BASE_BAUDRATE, new RecProperties.ChkValIntEx(ChkValCommons));

            // DNSモード
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_DNS_MODE, new RecProperties.ChkValIntEx(ChkValCommons));

            // DDNSモード
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_DDNS_MODE, new RecProperties.ChkValIntEx(ChkValCommons));

            // DDNS TR069接続 
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_DDNS_TR069_EN, new RecProperties.ChkValBoolEx(ChkValCommons));

            // DDNS ViewNet接続 
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_DDNS_VIEWNET_EN, new RecProperties.ChkValBoolEx(ChkValCommons));

            // DDNS 外部アドレス取得 
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_DDNS_GETHOST_EN, new RecProperties.ChkValBoolEx(ChkValCommons));

            // DDNS 外部アドレス取得間隔
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_DDNS_TR069_INTERVAL, new RecProperties.ChkValIntEx(ChkValCommons));

            // DDNS ViewNet接続間隔 
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_DDNS_VIEWNET_INTERVAL, new RecProperties.ChkValIntEx(ChkValCommons));

            // DDNS 外部接続接続間隔 
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_DDNS_GETHOST_INTERVAL, new RecProperties.ChkValIntEx(ChkValCommons));

            // FTP鍵変更
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_FTP_KEY_CHG, new RecProperties.ChkValBoolEx(ChkValCommons));

            // 認証確認
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_MAIL_AUTH_CHECK, new RecProperties.ChkValIntEx(ChkValCommons));

            // SSL
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_MAIL_SSL, new RecProperties.ChkValIntEx(ChkValCommons));

            // メール送信先アドレス（WEB）
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_MAIL_SEND_WEB_ACTION, new RecProperties.ChkValIntEx(ChkValCommons));

            // メール送信先アドレス（CAM)
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_MAIL_SEND_CAM_ACTION, new RecProperties.ChkValIntEx(ChkValCommons));

            // 遠隔PC接続パスワードリトライ設定
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_REMOTE_PANP_RETRY, new RecProperties.ChkValIntEx(ChkValCommons));

            // 外部サーバー接続
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_TIME_NTP_MODE, new RecProperties.ChkValBoolEx(ChkValCommons));

            // 自動ログイン/ログアウト 自動ログイン
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_BAS_AUTO_LOGIN, new RecProperties.ChkValBoolEx(ChkValCommons));

            // イージーユーザ
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_BAS_EASY_USR_ENA, new RecProperties.ChkValBoolEx(ChkValCommons));

            // 自動ログアウト
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_BAS_AUTO_LOGOUT, new RecProperties.ChkValIntEx(ChkValCommons));

            // 遠隔ユーザ
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_BAS_NET_USR, new RecProperties.ChkValBoolEx(ChkValCommons));

            // 個別機能操作権利設定 ライブ画面表示
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_LEVEL_LIVE_REC, new RecProperties.ChkValBoolEx(ChkValCommons));

            // カメラ操作
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_LEVEL_CAM_OPE, new RecProperties.ChkValBoolEx(ChkValCommons));

            // 再生/履歴検索
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_LEVEL_PB_HIS, new RecProperties.ChkValBoolEx(ChkValCommons));

            // コピー操作
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_LEVEL_CP_CTRL, new RecProperties.ChkValBoolEx(ChkValCommons));

            // アラーム解除操作
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_LEVEL_ALM_RESET, new RecProperties.ChkValBoolEx(ChkValCommons));

            // エラー解除操作
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_LEVEL_ERR_RESET, new RecProperties.ChkValBoolEx(ChkValCommons));

            // 本体設定
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_LEVEL_SETUPRW, new RecProperties.ChkValBoolEx(ChkValCommons));

            // カメラ映像・情報
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_CAM_PAR_DSP, new RecProperties.ChkValBoolEx(ChkValCommons));

            // 拡張権限
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_ADMIN_LEVEL, new RecProperties.ChkValIntEx(ChkValCommons));

            // 拡張権限（ユーザ）
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_USER_LEVEL, new RecProperties.ChkValIntEx(ChkValCommons));

            // 表示再開設定
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_ADMIN_MONI_ST, new RecProperties.ChkValIntEx(ChkValCommons));

            // 表示再開設定（ユーザ）
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_USER_MONI_ST, new RecProperties.ChkValIntEx(ChkValCommons));

            // 外部信号の出力設定
            m_fChkValue.Add(RecConstNv3V10x.CSEL_MAI_ERR_OUT, new RecProperties.ChkValIntEx(ChkValCommons));

            // 内蔵ブザー
            m_fChkValue.Add(RecConstNv3V10x.CSEL_MAI_ERR_BUZZER, new RecProperties.ChkValIntEx(ChkValCommons));

            // 接続警報
            m_fChkValue.Add(RecConstNv3V10x.CSEL_MAI_NW_ALARM, new RecProperties.ChkValIntEx(ChkValCommons));

            // 動作時間警報
            m_fChkValue.Add(RecConstNv3V10x.CSEL_MAI_HOUR_ALARM, new RecProperties.ChkValIntEx(ChkValCommons));

            // ハードディスク残量お知らせ
            m_fChkValue.Add(RecConstNv3V10x.CSEL_MAI_HDD_ALARM, new RecProperties.ChkValIntEx(ChkValCommons));

            // 遠隔PCで自動時刻合せ
            m_fChkValue.Add(RecConstNv3V10x.CSEL_MAI_AUTO_SET_TIME, new RecProperties.ChkValBoolEx(ChkValCommons));

            // カメラ情報設定 カメラアドレス
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NWCAM_ADR, new RecProperties.ChkValString(ChkValNWCamSetCamAdrNv3));

            // カメラ情報設定 ポート番号
            m_fChkValue.Add(RecConstNv3V10x.CSEL_HTTP_PORT_NUM, new RecProperties.ChkValString(ChkValNWCamSetCamPortNumNv3));

            // カメラ情報設定 ユーザ名
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USER_NAME, new RecProperties.ChkValString(ChkValNWCamSetUserNameNv3));

            // カメラ情報設定 パスワード
            m_fChkValue.Add(RecConstNv3V10x.CSEL_PASSWORD, new RecProperties.ChkValString(ChkValNWCamSetPasswordNv3));

            // 遠隔PC接続　EP-netアドレス
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_REMOTE_EP_NET_ADDRESS, new RecProperties.ChkValString(ChkValNWNwPanpToPanpAdrPanpAdrNv3));

            // DDNS 外部アドレス
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_DDNS_UPDATE_HOST_URL, new RecProperties.ChkValString(ChkValNWNwDdnsUpdateHostNameNv3));

            // メールSMTPサーバアドレス
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_SERVER_SMTP, new RecProperties.ChkValString(ChkValNWNwMailSmtpSvrAdrNv3));

            // メールPOPサーバアドレス
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_SERVER_POP, new RecProperties.ChkValString(ChkValNWNwMailPopSvrAdrNv3));

            // SMTPユーザ名
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_MAIL_SMTP_ACCOUNT, new RecProperties.ChkValStringEx(ChkValCommons));

            // POPユーザ名
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_MAIL_POP_ACCOUNT, new RecProperties.ChkValStringEx(ChkValCommons));

            // メール送信元アドレス
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_MAIL_FROM, new RecProperties.ChkValString(ChkValNWNwMailFromMailAdrNv3));

            // メール送信先アドレス
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_MAIL_SEND_NODE, new RecProperties.ChkValString(ChkValNWNwMailToMailAdrMailAdrNv3));

            // NTPサーバアドレス1
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_NTP_SERVER_ADDRESS, new RecProperties.ChkValString(ChkValNWNwNtpSvrAdrNv3));

            // NTPサーバアドレス2
            m_fChkValue.Add(RecConstNv3V10x.CSEL_NW_NTP_SERVER_ADDRESS2, new RecProperties.ChkValString(ChkValNWNwNtpSvrAdr2Nv3));

            // SNMPコミュニティ名
            m_fChkValue.Add(RecConstNv3V10x.CSEL_FUN_SNMP_COMMUNITY, new RecProperties.ChkValStringEx(ChkValCommons));

            // SNMP担当者名
            m_fChkValue.Add(RecConstNv3V10x.CSEL_FUN_SNMP_SYSCONTACT, new RecProperties.ChkValStringEx(ChkValCommons));

            // SNMPシステム名
            m_fChkValue.Add(RecConstNv3V10x.CSEL_FUN_SNMP_SYSNAME, new RecProperties.ChkValStringEx(ChkValCommons));

            // SNMP設置場所
            m_fChkValue.Add(RecConstNv3V10x.CSEL_FUN_SNMP_SYSLOCATION, new RecProperties.ChkValStringEx(ChkValCommons));

            // ユーザID
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_ADMIN_USERNAME, new RecProperties.ChkValStringEx(ChkValCommons));

            // パスワード
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_ADMIN_PASSWORD, new RecProperties.ChkValStringEx(ChkValCommons));

            // ユーザID（ユーザ）
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_USER_USERNAME, new RecProperties.ChkValStringEx(ChkValCommons));

            // パスワード（ユーザ）
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_USER_PASSWORD, new RecProperties.ChkValStringEx(ChkValCommons));

            // IPアドレス
            m_fChkValue.Add(RecConstNv3V10x.CSEL_USR_USER_CLIENT_ADDRESS, new RecProperties.ChkValString(ChkValUsrHostIpAdr));

            // イベント設定 アラーム出力時間
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_COMMON_ALARM_DURATION, new RecProperties.ChkValIntEx(ChkValCommons));

            // イベント設定 アラーム102 ブザー
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_COMMON_ALARM_BUZZER, new RecProperties.ChkValIntEx(ChkValCommons));

            //イベント設定 アラーム102 オートリセット
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_COMMON_ALARM_RESET, new RecProperties.ChkValIntEx(ChkValCommons));

            //イベント設定 アラーム102 メール送信
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_COMMON_ALARM_MAIL, new RecProperties.ChkValIntEx(ChkValCommons));

            // イベント設定 メイン監視出力 出力場所
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_COMMON_MON_AUT_OUT_MODE, new RecProperties.ChkValIntEx(ChkValCommons));

            // 遠隔接続 アラーム動作モード
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_MODE, new RecProperties.ChkValIntEx(ChkValCommons));

            // 遠隔接続 ログの保存
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_LOG_REC, new RecProperties.ChkValIntEx(ChkValCommons));

            // 遠隔接続 アラーム102 アラーム出力
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_OUT, new RecProperties.ChkValIntEx(ChkValCommons));

            // 遠隔接続 アラーム102 アラーム入力
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_IN, new RecProperties.ChkValIntEx(ChkValCommons));

            // 遠隔接続 アラーム102 カメラ映像記録
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_TRM_ALARM_CAMERA, new RecProperties.ChkValIntEx(ChkValCommons));

            // 外部機器接続 アラーム動作モード
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_SITE_ALARM_MODE, new RecProperties.ChkValIntEx(ChkValCommons));

            // 外部機器接続 ログの保存
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_SITE_ALARM_LOG_REC, new RecProperties.ChkValIntEx(ChkValCommons));

            // 外部機器接続　アラーム102　アラーム出力
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_SITE_ALARM_OUT, new RecProperties.ChkValIntEx(ChkValCommons));

            // 外部機器接続　アラーム102　カメラ映像記録
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_SITE_ALARM_CAMERA, new RecProperties.ChkValIntEx(ChkValCommons));

            // イベント受信 アラーム動作モード
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_CMD_ALARM_MODE, new RecProperties.ChkValIntEx(ChkValCommons));

            // イベント受信 ログの保存
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_CMD_ALARM_LOG_REC, new RecProperties.ChkValIntEx(ChkValCommons));

            // イベント受信 アラーム102 アラーム出力
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_CMD_ALARM_OUT, new RecProperties.ChkValIntEx(ChkValCommons));

            // イベント受信 アラーム102 カメラ映像記録
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_CMD_ALARM_CAMERA, new RecProperties.ChkValIntEx(ChkValCommons));

            // イベント設定 通信時の動作 録画時反応
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_COMMON_COM_REC, new RecProperties.ChkValIntEx(ChkValCommons));

            // イベント設定共通　通信時の動作　アラーム維持時間
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_COMMON_COM_ALARM, new RecProperties.ChkValIntEx(ChkValCommons));

            // 顔認証 アラーム動作モード
            m_fChkValue.Add(RecConstNv3V10x.CSEL_REC_FA_ALARM_MODE, new RecProperties.ChkValIntEx(ChkValCommons));

            // 差し替え顔認証 アラーム動作モード
            m_fChkValue.Add(556, new RecProperties.ChkValIntEx(ChkValCommons));
        }

        /// <summary>
        /// テキスト値読み取りメソッドをリストに登録する
        /// </summary>
        protected override void CreateGetTextPropTable()
        {
            // Vr2.01以下のテキスト取得メソッドをリストに登録する
            base.CreateGetTextPropTable();

            // カメラ情報設定 カメラアドレス
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NWCAM_ADR, new RecProperties.GetTextProp(GetTxtPropCamNetAddressNv3));

            // カメラ情報設定 ポート番号
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_HTTP_PORT_NUM, new RecProperties.GetTextProp(GetTxtPropCamNetPortNv3));

            // カメラ情報設定 ユーザ名
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_USER_NAME, new RecProperties.GetTextProp(GetTxtPropCamNetUserNv3));

            // カメラ情報設定 パスワード
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_PASSWORD, new RecProperties.GetTextProp(GetTxtPropCamNetPasswordNv3));

            // ライブ表示設定　カメラチャンネルタイトル表示 
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_DIS_LIVE_SCR_CH_TITLE, new RecProperties.GetTextProp(GetTxtPropDISPMainMoniCamTitleCamDispTitleNv3));

            // 遠隔PC接続　EP-netアドレス
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_REMOTE_EP_NET_ADDRESS, new RecProperties.GetTextProp(GetTxtPropNWNwPanpToPanpAdrPanpAdrNv3));

            // 遠隔PC接続　EP-NETプロトコル
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_REMOTE_EP_NET_PROTOCOL, new RecProperties.GetTextProp(GetTxtPropNWNwPanpPanpProtNv3));

            // DDNS 外部アドレス
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_DDNS_UPDATE_HOST_URL, new RecProperties.GetTextProp(GetTxtPropNWNwDdnsUpdateHostNameNv3));

            // メールSMTPサーバポート番号
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_SERVER_SMTP_PORT, new RecProperties.GetTextProp(GetTxtPropNWNwMailSmtpPortNv3));

            // メールSMTPサーバアドレス
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_SERVER_SMTP, new RecProperties.GetTextProp(GetTxtPropNWNwMailSmtpSvrAdrNv3));

            // メールPOPサーバアドレス
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_SERVER_POP, new RecProperties.GetTextProp(GetTxtPropNWNwMailPopSvrAdrNv3));

            // SMTPユーザ名
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_MAIL_SMTP_ACCOUNT, new RecProperties.GetTextProp(GetTxtPropNWNwMailUserNameNv3));

            // POPユーザ名
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_MAIL_POP_ACCOUNT, new RecProperties.GetTextProp(GetTxtPropNWNwMailPasswordNv3));

            // メール送信元アドレス
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_MAIL_FROM, new RecProperties.GetTextProp(GetTxtPropNWNwMailFromMailAdrNv3));

            // メール送信先アドレス
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_MAIL_SEND_NODE, new RecProperties.GetTextProp(GetTxtPropNWNwMailToMailAdrMailAdrNv3));

            // NTPサーバアドレス1
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_NTP_SERVER_ADDRESS, new RecProperties.GetTextProp(GetTxtPropNWNwNtpSvrAdrNv3));

            // NTPサーバアドレス2
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_NW_NTP_SERVER_ADDRESS2, new RecProperties.GetTextProp(GetTxtPropNWNwNtpSvrAdr2Nv3));

            // SNMPコミュニティ名
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_FUN_SNMP_COMMUNITY, new RecProperties.GetTextProp(GetTxtPropNWNwSnmpCommunityNv3));

            // SNMP担当者名
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_FUN_SNMP_SYSCONTACT, new RecProperties.GetTextProp(GetTxtPropNWNwSnmpContactNv3));

            // SNMPシステム名
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_FUN_SNMP_SYSNAME, new RecProperties.GetTextProp(GetTxtPropNWNwSnmpSystemNameNv3));

            // SNMP設置場所
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_FUN_SNMP_SYSLOCATION, new RecProperties.GetTextProp(GetTxtPropNWNwSnmpLocationNv3));

            // ユーザID
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_USR_ADMIN_USERNAME, new RecProperties.GetTextProp(GetTxtPropUSRAddAdminUserNameNv3));

            // パスワード
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_USR_ADMIN_PASSWORD, new RecProperties.GetTextProp(GetTxtPropUSRAddAdminPasswordNv3));

            // ユーザID（ユーザ）
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_USR_USER_USERNAME, new RecProperties.GetTextProp(GetTxtPropUSRAddUserUserNameNv3));

            // パスワード（ユーザ）
            m_fGetTxtProp.Add(RecConstNv3V10x.CSEL_USR_USER_PASSWORD, new RecProperties.GetTextProp(GetTxtPropUSRAddUserPasswordNv3));

            // イベント設定 ポート名称
            m_fGetTxtProp.Add(RecConstNv3V10x.CEDT_REC_COMMON_ALARM_SITE_PORT, new RecProperties.GetTextProp(GetTxtPropRECEvtEvntCommSiteAlmPortNv3));

            // イベント設定 アラーム102 
            m_fGetTxtProp.Add(RecConstNv3V10x.EEDT_REC_TRM_ALARM_ALARM_CAM, new RecProperties.GetTextProp(GetTxtPropRECEvtTrmAlmAlmNoCamPresetDispNv3));

            // 外部機器接続 
            m_fGetTxtProp.Add(RecConstNv3V10x.EEDT_REC_SITE_ALARM_ALARM_CAM, new RecProperties.GetTextProp(GetTxtPropRECEvtSiteAlmAlmNoCamPresetDispNv3));

            // イベント受信 
            m_fGetTxtProp.Add(RecConstNv3V10x.EEDT_REC_CMD_ALARM_ALARM_CAM, new RecProperties.GetTextProp(GetTxtPropRECEvtCmdAlmAlmNoCamPresetNv3Disp));
        }

        /// <summary>
        /// オプション設定値チェック関数<br/>
        /// NV3共通
        /// </summary>
        /// <param name="propertyKind">プロパティ種別/param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int ChkValCommons(int propertyKind, string value)
        {
            // ChkStrings does the real string check for this property kind and returns an
            // AppErrDef code as an int. Every entry registered through
            // ChkValStringEx(ChkValCommons) lands in this overload: the SMTP and POP accounts, the
            // four SNMP strings, and the admin and user IDs and passwords. A change here changes
            // validation for all of those keys at once.
            int result = ChkStrings(propertyKind, value);
            // Only DOC_ERR_INVALID_NOT_NULL_STR_OPTION is rewritten to DOC_NO_ERR. Every other
            // code, DOC_NO_ERR included, is passed back exactly as ChkStrings gave it. For
            // example, if ChkStrings returns that one code for a value, the caller sees DOC_NO_ERR
            // and accepts the value; if it returns any other error, the caller sees that error.
            // Without the ternary, these string keys would fail whenever ChkStrings raised that
            // code.
            return result
                !=
                (int)RecProperties.AppErrDef.DOC_ERR_INVALID_NOT_NULL_STR_OPTION
                ?
                result : (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// オプション設定値チェック関数<br/>
        /// NV3共通
        /// </summary>
        /// <param name="propertyKind">プロパティ種別/param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int ChkValCommons(int propertyKind, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // This overload is bound by every ChkValBoolEx entry in CreateCheckValueTable. That
            // covers the DDNS enable flags, the FTP key change, the NTP mode, auto login, easy
            // user, network user, the per-function permission flags, camera display and auto set
            // time. ChkBools' result is returned unchanged, with no code remapped as in the string
            // overload. The MarshalAs(U1) attribute only affects interop marshaling; it has no
            // effect on managed calls through the delegate.
            return ChkBools(propertyKind, value);
        }

        /// <summary>
        /// オプション設定値チェック関数<br/>
        /// NV3共通
        /// </summary>
        /// <param name="propertyKind">プロパティ種別/param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int ChkValCommons(int propertyKind, int value)
        {
            // This overload is bound by every ChkValIntEx entry and forwards straight to the
            // inherited CheckOption. The allowed values for each int key therefore come from
            // CheckOption and the property kind, not from this class. The three ChkValCommons
            // overloads are virtual, so a derived class can override them and change the check for
            // every key that names them without editing the tables.
            return CheckOption(propertyKind, value);
        }

        /// <summary>
        /// Setup Version Information 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValSetupVerModelNv3(int value)
        {
            // Casting to byte keeps only the low 8 bits when unchecked: 5 stays 5, 260 becomes 4,
            // and -1 becomes 255. There is no range check and no error path, so any validation of
            // the model value has to happen before this call.
            m_bNv3Model = (byte)value;
            // The return value is fixed. Every setter in this file reports DOC_NO_ERR, so a caller
            // that tests the code never sees a failure from these methods. The only way one of
            // them can fail is by throwing.
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// Setup Version Information 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValSetupVerInfoNv3(int value)
        {
            // The same unchecked byte narrowing applies here: 300 is stored as 44 (300 - 256),
            // with no error reported. The field is written directly, so the value seen by later
            // reads is the truncated one, not the int that was passed in.
            m_bNv3Info = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// Setup Version Information 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValSetupVerMaxChNv3(int value)
        {
            // The channel maximum is kept as a byte. A value of 16 is stored as 16, but 256 wraps
            // to 0. Nothing here compares it against the sizes of m_camCameras or the schedule
            // arrays indexed elsewhere in this class.
            m_bNv3MaxCh = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// Setup Version Information 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValSetupVerRegionNv3(int value)
        {
            // Stored with the same byte narrowing: 511 becomes 255 and -2 becomes 254. The setter
            // neither reads nor changes any other field, so the order of the Setup Version setters
            // relative to each other makes no difference to the stored result.
            m_bNv3Region = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// Setup Version Information 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValSetupVerCheckSumNv3(int value)
        {
            // UInt16 holds 0 to 65535, and an unchecked cast wraps anything else modulo 65536:
            // 70000 becomes 4464 and -1 becomes 65535. The sum is stored exactly as supplied. This
            // setter does not compute it from the other Setup Version fields or compare against
            // them.
            m_wNv3SetUpVerSum = (UInt16)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 表示情報切換 基本言語 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValSysBasLangageNv3(int value)
        {
            // The language value is narrowed to a byte like the others. 3 stays 3 and 259 also
            // becomes 3, so two different inputs can store the same language byte without any
            // error being reported.
            m_bNv3SysBasLangage = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 時刻設定 タイムゾーン 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValSysDateTimeZoneNv3(int value)
        {
            // The time zone value is stored as a byte. Negative inputs wrap rather than fail, for
            // example -9 becomes 247. Any encoding the caller needs must already be applied to the
            // int before this call, because nothing here converts or checks it.
            m_bNv3NDRTimeZone = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 時刻設定 時刻自動調整モード 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValSysDateTimeAdjModeNv3([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Unlike the neighbouring setters, this one takes a bool and maps true to 1 and false
            // to 0. Right after the call, m_bNv3AutoTimeAdj is therefore either 0 or 1, never
            // another byte value. The MarshalAs(U1) attribute affects only interop marshaling.
            m_bNv3AutoTimeAdj = (byte)(value ? 1 : 0);
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 ポート番号 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNwCamPortNv3(int value)
        {
            // The value is narrowed to a byte, so only 0 to 255 survive unchanged; for example,
            // 260 is stored as 4. This field is separate from each camera's HttpPort, which
            // SetValNWCamSetCamPortNumNv3 writes as a UInt16.
            m_bNv3NwCamPort = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 開始アドレス 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNwCamStartAdrNv3(int value)
        {
            // The start address is stored as a single byte with the usual unchecked wrap: 257
            // becomes 1. No check against the camera count or m_bNv3NwAllot is made here, so
            // consistency between these fields is up to the caller.
            m_bNv3NwStartAdr = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 カメラ割り付け 書き込みメソッド
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNwCamAllotNv3(int value)
        {
            // The allotment value is narrowed to a byte with no validation, and DOC_NO_ERR is
            // returned whatever it was. It is written independently of m_bNv3NwCamPort and
            // m_bNv3NwStartAdr, so setting one does not update the others.
            m_bNv3NwAllot = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 割り付けカメラ情報 検索結果 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetFindResultNv3(int index, int value)
        {
            // index picks one entry of m_camCameras and is not range-checked here, so the caller
            // must keep it within the collection. An invalid index fails in the element access and
            // does not turn into an error code. The value is narrowed to a byte, so 256 becomes 0.
            m_camCameras[index].FindResult = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 割り付けカメラ情報 ステータス 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetStatusNv3(int index, int value)
        {
            // The same index precondition as the other camera setters applies. The status byte is
            // written only for the camera at index; the other entries and FindResult are left
            // untouched. Out-of-range ints wrap, for example 513 becomes 1.
            m_camCameras[index].Status = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 割り付けカメラ情報 選択チェックボックス 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetChkBoxNv3(int index, int value)
        {
            // The checkbox state is stored as a byte, so any int is accepted. 1 stays 1, while 257
            // also becomes 1 after narrowing. Nothing here limits the value to two states.
            m_camCameras[index].ChkBox = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 割り付けカメラ情報 モデル名 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetModelNameNv3(int index, string value)
        {
            // The string is assigned as given, with no null, length or character check and no link
            // to any registered checker. Only ModelName of the element at index changes; index
            // must be valid for m_camCameras.
            m_camCameras[index].ModelName = value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 割り付けカメラ情報 登録状態 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetRegAdmStsNv3(int index, int value)
        {
            // The registration state for the camera at index is narrowed to a byte. Both index and
            // value go unvalidated, and DOC_NO_ERR is returned either way, so callers cannot
            // detect a bad value from the return code.
            m_camCameras[index].RegAdmSts = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 割り付けカメラ情報 カメラｍ型式 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetCamModelNv3(int index, int value)
        {
            // CamModel is a UInt16, so values up to 65535 fit exactly. Larger or negative ints
            // wrap modulo 65536 when unchecked; for example, 65537 becomes 1. Only the element at
            // index is changed.
            m_camCameras[index].CamModel = (UInt16)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 カメラ情報 カメラアドレス 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetCamAdrNv3(int index, string value)
        {
            // The address string is stored as is. The address checker ChkValNWCamSetCamAdrNv3 is
            // registered separately under CSEL_NWCAM_ADR in CreateCheckValueTable, and this setter
            // does not call it. If the value must be checked, the caller runs that check first and
            // calls this method only after it passes.
            m_camCameras[index].Address = value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 割り付けカメラ情報 カメラMACアドレス 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetCamMACAdrNv3(int index, byte[] value)
        {
            // The array passed in is assigned to CamMACAdr of the element at index. Its length and
            // null-ness are not checked here, so an array of any size is accepted and DOC_NO_ERR
            // is returned.
            m_camCameras[index].CamMACAdr = value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 カメラ情報 ポート番号 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetCamPortNumNv3(int index, int value)
        {
            // HttpPort is a UInt16, so values from 0 to 65535 are kept exactly; 65536 wraps to 0
            // when unchecked. The port checker ChkValNWCamSetCamPortNumNv3 is registered under
            // CSEL_HTTP_PORT_NUM, takes a string and is not called here. The caller must validate
            // and convert before passing the int.
            m_camCameras[index].HttpPort = (UInt16)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 カメラ情報 ユーザ名 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetUserNameNv3(int index, string value)
        {
            // The user name string is stored unchanged, whether empty, null or long. The matching
            // check, ChkValNWCamSetUserNameNv3, is registered under CSEL_USER_NAME and runs only
            // when a caller uses the check table. It is not invoked on this write path.
            m_camCameras[index].UserName = value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// NW設定 カメラ部 カメラ情報 パスワード 書き込みメソッド
        /// </summary>
        /// <param name="index">カメラインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValNWCamSetPasswordNv3(int index, string value)
        {
            // The password is stored as given in the camera element at index. Its registered
            // checker, ChkValNWCamSetPasswordNv3 under CSEL_PASSWORD, is not called here, and no
            // length limit or allowed-character rule is applied.
            m_camCameras[index].Password = value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// その他設定 日付レイアウト フォーマット 書き込みメソッド
        /// </summary>
        /// <param name="index">日付レイアウトインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESQDateLayoutNv3(int index, int value)
        {
            // m_bNv3RESQDateLayout is indexed with a single subscript; index is not range-checked,
            // and the value is narrowed to a byte. For example, index 1 and value 258 store 2 in
            // slot 1.
            m_bNv3RESQDateLayout[index] = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル ディスク保存 書き込みメソッド
        /// </summary>
        /// <param name="index">スケジュールテーブルインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESQDiskSaveNv3(int index, int value)
        {
            // index selects one row of the m_sNv3RESQSchTbl schedule table, and only its DiskSave
            // byte changes. The row's other fields (AlmMail, PANPSend and the start and stop
            // times) keep their previous values. An index outside the table fails in the element
            // access.
            m_sNv3RESQSchTbl[index].DiskSave = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル アラームメール送信 書き込みメソッド
        /// </summary>
        /// <param name="index">スケジュールテーブルインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESQAlmMailSendNv3(int index, int value)
        {
            // Only AlmMail of row index is written, narrowed to a byte. Since each field has its
            // own setter, building a full row takes one call per field, in any order, because none
            // of them reads the others.
            m_sNv3RESQSchTbl[index].AlmMail = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル PANP送信 書き込みメソッド
        /// </summary>
        /// <param name="index">スケジュールテーブルインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESQPANPSendNv3(int index, int value)
        {
            // PANPSend of the selected row is set to the low 8 bits of value. Together with
            // DiskSave and AlmMail, it is one of three per-row bytes that these setters write
            // independently.
            m_sNv3RESQSchTbl[index].PANPSend = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル 開始時刻 時 書き込みメソッド
        /// </summary>
        /// <param name="index">スケジュールテーブルインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESQStHourNv3(int index, int value)
        {
            // The start hour is stored as a byte with no check on an hour range, so 25 is kept as
            // 25 and 280 becomes 24. Whether StartHour precedes StopHour is also not checked here.
            m_sNv3RESQSchTbl[index].StartHour = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル 開始時刻 分 書き込みメソッド
        /// </summary>
        /// <param name="index">スケジュールテーブルインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESQStMinNv3(int index, int value)
        {
            // The start minute goes into StartMin of row index without range checking; 75 is
            // stored as 75. The start and stop times are written by four separate setters, so a
            // row can briefly hold a mix of old and new times between calls.
            m_sNv3RESQSchTbl[index].StartMin = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル 終了時刻 時 書き込みメソッド
        /// </summary>
        /// <param name="index">スケジュールテーブルインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESQEnHourNv3(int index, int value)
        {
            // StopHour is written alone; the start time of the row is not read. A call with index
            // 0 and value 18, after StartHour 20 has been set, leaves row 0 with a stop hour
            // earlier than its start, and DOC_NO_ERR is still returned.
            m_sNv3RESQSchTbl[index].StopHour = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル 終了時刻 分 書き込みメソッド
        /// </summary>
        /// <param name="index">スケジュールテーブルインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESQEnMinNv3(int index, int value)
        {
            // StopMin finishes the four time fields of a schedule row. Like the others, it narrows
            // value to a byte with no range or ordering check and touches only row index.
            m_sNv3RESQSchTbl[index].StopMin = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 日付レイアウト フォーマット　書き込みメソッド
        /// </summary>
        /// <param name="index">日付レイアウトインデックス</param>
        /// <param name="index2">日付フォーマットインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESADateLayoutNv3(int index, int index2, int value)
        {
            // m_bNv3REASDateLayout is a two-subscript table: index picks the layout and index2
            // picks the format slot within it. Neither subscript is checked here. For example, (1,
            // 2, 3) writes byte 3 at [1, 2], and any other cell is left as it was.
            m_bNv3REASDateLayout[index, index2] = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 追加録画 イベント後 書き込みメソッド
        /// </summary>
        /// <param name="index">日付レイアウトインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESAPosttimeNv3(int index, int value)
        {
            // One byte per index in m_bNv3REASPostTime; the value is narrowed, so 300 becomes 44.
            // Post and pre times are kept in separate arrays, so setting one never changes the
            // other at the same index.
            m_bNv3REASPostTime[index] = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 追加録画 イベント前 書き込みメソッド
        /// </summary>
        /// <param name="index">日付レイアウトインデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESAPreTimetNv3(int index, int value)
        {
            // The pre-event time for slot index is stored as a byte in m_bNv3REASPreTime. It is
            // independent of m_bNv3REASPostTime, so each needs its own call, and neither is
            // limited against the other.
            m_bNv3REASPreTime[index] = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル ディスク保存 書き込みメソッド
        /// </summary>
        /// <param name="index">ディスク保存のスケジュール設定スケジュールテーブルインデックス</param>
        /// <param name="index2">スケジュールテーブルインデックス</param>
        /// <param name="index3">ディスク保存のスケジュール設定加算インデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESATimeSchTblDiskSaveNv3(int index, int index2, int index3, int value)
        {
            // m_sNv3REASSchTimeTbl takes three subscripts, and all three must be within their own
            // dimensions; none is checked here. Only DiskSave of the selected element changes. For
            // example, (1, 2, 3, 1) sets DiskSave to 1 at [1, 2, 3].
            m_sNv3REASSchTimeTbl[index, index2, index3].DiskSave = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル アラームメール送信 書き込みメソッド
        /// </summary>
        /// <param name="index">ディスク保存のスケジュール設定スケジュールテーブルインデックス</param>
        /// <param name="index2">スケジュールテーブルインデックス</param>
        /// <param name="index3">ディスク保存のスケジュール設定加算インデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESATimeSchTblAlmMailSendNv3(int index, int index2, int index3, int value)
        {
            // Writes AlmMail of element [index, index2, index3], narrowed to a byte. This mirrors
            // SetValRESQAlmMailSendNv3, but addresses the three-subscript table instead of the
            // single-row m_sNv3RESQSchTbl.
            m_sNv3REASSchTimeTbl[index, index2, index3].AlmMail = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル PANP送信 書き込みメソッド
        /// </summary>
        /// <param name="index">ディスク保存のスケジュール設定スケジュールテーブルインデックス</param>
        /// <param name="index2">スケジュールテーブルインデックス</param>
        /// <param name="index3">ディスク保存のスケジュール設定加算インデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESATimeSchTblPANPSendNv3(int index, int index2, int index3, int value)
        {
            // PANPSend of one element of the three-subscript table is set to the low 8 bits of
            // value, for example 257 becomes 1. The element's other fields stay as they were.
            m_sNv3REASSchTimeTbl[index, index2, index3].PANPSend = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル 開始時刻 時 書き込みメソッド
        /// </summary>
        /// <param name="index">ディスク保存のスケジュール設定スケジュールテーブルインデックス</param>
        /// <param name="index2">スケジュールテーブルインデックス</param>
        /// <param name="index3">ディスク保存のスケジュール設定加算インデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESATimeSchTblStHourNv3(int index, int index2, int index3, int value)
        {
            // StartHour of element [index, index2, index3] is stored as a byte with no hour range
            // check. For example, (0, 0, 5, 8) sets StartHour to 8 in that cell only.
            m_sNv3REASSchTimeTbl[index, index2, index3].StartHour = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル 開始時刻 分 書き込みメソッド
        /// </summary>
        /// <param name="index">ディスク保存のスケジュール設定スケジュールテーブルインデックス</param>
        /// <param name="index2">スケジュールテーブルインデックス</param>
        /// <param name="index3">ディスク保存のスケジュール設定加算インデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESATimeSchTblStMinNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REASSchTimeTbl[index, index2, index3].StartMin = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }

        /// <summary>
        /// 通常時設定 ディスク保存のスケジュール設定スケジュールテーブル 終了時刻 時 書き込みメソッド
        /// </summary>
        /// <param name="index">ディスク保存のスケジュール設定スケジュールテーブルインデックス</param>
        /// <param name="index2">スケジュールテーブルインデックス</param>
        /// <param name="index3">ディスク保存のスケジュール設定加算インデックス</param>
        /// <param name="value">設定値</param>
        /// <returns>int：アプリケーションのエラー状態</returns>
        protected virtual int SetValRESATimeSchTblEnHourNv3(int index, int index2, int index3, int value)
        {
            // StopHour of the selected element is written without reading StartHour, so
            // start-before-stop ordering is not enforced. Like every setter here, it always
            // returns DOC_NO_ERR, and an out-of-range subscript fails in the array access instead.
            m_sNv3REASSchTimeTbl[index, index2, index3].StopHour = (byte)value;
            return (int)RecProperties.AppErrDef.DOC_NO_ERR;
        }
        #endregion
    }
}
