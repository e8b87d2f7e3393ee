/*
 * Holds the editor's shared constants and run-time settings. Nested enums number the screen items,
 * set input limits, give message IDs for label and error text, and name recorder models, binary
 * file versions and several small modes; string fields give display and file names. No member here
 * runs logic: other code reads these values and casts an enum to int wherever it needs a raw
 * number. The process-wide state is the camera counts, the enhanced-security flag and the public
 * static strings, all of which any caller can reassign. Several enums must stay equal by value
 * rather than by name, for example the two model enums at 20001 and 20002.
 */
using System;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// The constructor is private and every member is static or a nested type, so code refers to
    /// Define.X and never creates an instance. RecCamNum and RecFaceNum start at 0 and
    /// IsEnhancedSecurity starts at false. They are plain public static fields, not readonly and
    /// not properties, so any code can overwrite them at any time. A reader sees whatever value was
    /// assigned last, and nothing here signals that a value has changed.
    /// </summary>
    public class Define
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private Define()
        {

        }

        #region 汎用
        /// <summary>
        /// レコーダカメラ接続台数
        /// </summary>
        public static int RecCamNum = 0;
        /// <summary>
        /// Face接続カメラ台数
        /// </summary>
        public static int RecFaceNum = 0;
        /// <summary>
        /// EnhancedSecurityフラグ
        /// </summary>
        public static bool IsEnhancedSecurity = false;
        /// <summary>
        /// レコーダ種別
        /// </summary>
        public enum RecModelID
        {
            /// <summary>
            /// Model IDs are explicit so they can be compared with raw numbers. NV300 is 20001 and
            /// NV250 is 20002, the same values NvRecType uses, so (NvRecType)(int)RecModelID.NV250
            /// lands on NvRecType.NV250. A number outside these two, such as 20003, still casts
            /// without error but matches no named member, and Enum.IsDefined returns false for it.
            /// </summary>
            NV300 = 20001,
            NV250 = 20002,
        }

        /// <summary>
        /// 項目ID
        /// </summary>
        public enum ITEM_ID
        {
            /// <summary>
            /// Dummy fixes the first value at 0, which is also default(ITEM_ID), so an item field
            /// that was never set reads as Dummy. Each later member has no initializer and takes
            /// the previous value plus one: DisplayFormat is 1, Date 2 and Time 3, and counting on,
            /// UserEntryDelete is 272, UserAdminTitle 273 and SysMngCamTimeAutoSet 288. Inserting,
            /// removing or reordering a member renumbers everything after it, so any stored numeric
            /// item ID would then name a different item. Appending at the end keeps existing
            /// values.
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// These values are small sequential indexes with no numeric link to WordIds. A cast
            /// does not turn an item into its label ID: (WordIds)ITEM_ID.Date is 2, not
            /// WordIds.Date, which is 4000852. Any pairing of an item with its text has to be made
            /// by name or by an explicit mapping.
            /// </summary>
            DisplayFormat,                      //表示フォーマット
            Date,                               //日付
            Time,                               //時刻
            TimeZone,                           //SubLCD_TABLE_TIME_ZONE
            SetTimeZone,							//タイムゾーンの設定
            AutoTimeAdjustment,                 //TABLE_製品_時刻表示形式
            SumTimeDispFormat,                  //!タイムサマー時間の表示形式
            SumTimeChange,                      //!タイムサマータイム
            SumTimeSummerTime,                  //サマータイム
            SumTimeMonth,                       //月
            SumTimeDay,                         //日
            SumTimeYear,                        //年
            SumTimeHour,                        //時
            SumTimeMinute,                      //分
            SumTimeDayOfWeek,                   //!クリック時の反応曜日
            SumTimeInTitle,                     //!○開始：(一括設定の起動入力)
            SumTimeOutTitle,                    //!○終了：(一括設定の起動入力)
            SumTimeInMonth,                     //!月入依存
            SumTimeOutMonth,                    //!月出依存
            SumTimeInDay,                       //!日入依存
            SumTimeOutDay,                      //!日出依存
            SumTimeInYear,                      //!年入依存
            SumTimeOutYear,                     //!年出依存
            SumTimeInHour,                      //!時入依存
            SumTimeOutHour,                     //!時出依存
            SumTimeInMinute,                    //!分入依存
            SumTimeOutMinute,                   //!分出依存
            /// <summary>
            /// The Bulk members are separate entries with their own values, even where the trailing
            /// comment says they are the same as a non-bulk member. The sameness is in meaning
            /// only: SumTimeBulkInMonth is 28 and SumTimeInMonth is 18, so the two compare unequal
            /// and a check against one does not match the other.
            /// </summary>
            SumTimeBulkInMonth,                 //!月入依存<SumTimeInMonthと同じ>
            SumTimeBulkOutMonth,                //!月出依存<SumTimeOutMonthと同じ>
            SumTimeBulkInWeek,                  //!週入依存
            SumTimeBulkOutWeek,                 //!週出依存
            SumTimeBulkInDayOfWeek,             //!曜日入依存
            SumTimeBulkOutDayOfWeek,            //!曜日出依存
            SumTimeBulkInHour,                  //!時入依存<SumTimeInHourと同じ>
            SumTimeBulkOutHour,                 //!時出依存<SumTimeOutHourと同じ>
            SumTimeBulkInMinute,                //!分入依存<SumTimeInMinuteと同じ>
            SumTimeBulkOutMinute,               //!分出依存<SumTimeOutMinuteと同じ>
            SumTimeBulkDescription,             //!サマータイムの一括設定の日付に関する補足
            SumTimeBulkUpdate,                  //![更新]
            Language,                           //表示言語
            /// <summary>
            /// The camera-registration items have no namesakes in WordIds. There the list title is
            /// called CamRegistListTitle, and column captions such as camera, model and address
            /// exist only as Common_ entries. A lookup by identical member name from this enum into
            /// WordIds therefore finds nothing for CamRegTitle, CamRegCamera and the rest of this
            /// group.
            /// </summary>
            CamRegTitle,                        //カメラ登録一覧
            CamRegCamera,                       //カメラ
            CamRegModel,                        //機種
            CamRegModelFaceAlm,                 //機種（Face確認アラーム）
            CamRegModelDetectOnly,              //機種（顔検知専用）
            CamRegAddress,                      //アドレス
            CamRegCompression,                  //圧縮方式
            CamRegUserName,                     //ユーザー名
            CamRegPassword,                     //パスワード
            CamRegPortNo,                       //ポートNo.
            CamRegModeAll,                      //【機種】一括設定
            CamRegCompressionAll,               //【圧縮】一括設定
            CamRegEdit,                         //登録/編集
            CamRegSave,                         //保存
            CamRegCancel,                       //キャンセル
            /// <summary>
            /// The four schedule entries take values 56 to 59. The weekday keys ScheMon through
            /// ScheSun follow at 62 to 68, in Monday-first order, so an offset from ScheMon picks
            /// the matching day only while these seven stay contiguous and in this order.
            /// </summary>
            ScheSchedule1,                      //スケジュール1
            ScheSchedule2,                      //スケジュール2
            ScheSchedule3,                      //スケジュール3
            ScheSchedule4,                      //スケジュール4
            ScheRecDayTitle,                    //録画日
            ScheDayOfWeek,                      //曜日
            ScheMon,                            //月
            ScheTue,                            //火
            ScheWed,                            //水
            ScheThu,                            //木
            ScheFri,                            //金
            ScheSat,                            //土
            ScheSun,                            //日
            ScheTimeTable1,                     //ボタン：絵記号タイムテーブル1
            ScheTimeTable2,                     //ボタン：絵記号タイムテーブル2
            ScheOff,                            //ボタン：消去
            ScheEventRec,                       //イベント（アラーム入力、動体検知）録画
            ScheEventRecTime,                   //イベント記録時間
            SchePreRecTIme,                     //プリ録画時間
            ScheScheduleRec,                    //スケジュール録画
            ScheMail,                           //メール
            ScheAlarm,                          //アラーム
            ScheTimeFormat,                     //24時間時刻表示設定
            /// <summary>
            /// The list-view items RecSettingListTitle through RecSettingListEdit take 79 to 88.
            /// The per-camera edit items RecSettingModel through RecSettingSchedule further down
            /// are different entries even where the caption matches, so a list column and its edit
            /// field never share a value.
            /// </summary>
            RecSettingListTitle,                //録画画質設定_一覧
            RecSettingListCamera,               //録画画質設定_一覧_カメラ
            RecSettingListModel,                //録画画質設定_一覧_機種
            RecSettingListCompression,          //録画画質設定_一覧_圧縮方式
            RecSettingListResolution,           //録画画質設定_一覧_画像サイズ
            RecSettingListRate,                 //録画画質設定_一覧_フレームレート
            RecSettingListQuality,              //録画画質設定_一覧_画質
            RecSettingListAudio,                //録画画質設定_一覧_音声
            RecSettingListSchedule,             //録画画質設定_一覧_スケジュール
            RecSettingListEdit,                 //録画画質設定_一覧_編集
            RecSettingTitle,                    //録画画質設定
            RecSettingCameraTitle,              //カメラ名表示
            RecSettingModelTitle,               //仕様機種
            RecSettingCompressionTitle,         //録画圧縮
            RecSettingBaseSetupTitle,           //基本録画設定
            RecSettingResolutionTitle,          //画像サイズ
            RecSettingRateTitle,                //フレームレート
            RecSettingQualityTitle,             //画質
            RecSettingAudioTitle,               //音声
            RecSettingScheduleSetupTitle,       //スケジュール録画の実行
            RecSettingScheduleTitle,            //スケジュール
            RecSettingResolutionAll,            //画像サイズ一括設定
            RecSettingRateAll,                  //フレームレート一括設定
            RecSettingQualityAll,               //画質一括設定
            RecSettingAudioAll,                 //音声一括設定
            RecSettingScheduleAll,              //スケジュール一括設定
            RecSettingSave,                     //保存
            RecSettingCancel,                   //キャンセル
            RecSettingMicroFlg,                 //マイク入力が指すカメラ
            RecSettingFaceAlmFlg,               //Face確認警告録画/Face Alert Recording
            RecSettingModel,                    //機種
            RecSettingCompression,              //圧縮フォーマット
            RecSettingResolution,               //画像サイズ
            RecSettingRate,                     //フレームレート
            RecSettingQuality,                  //画質
            RecSettingAudio,                    //音声
            RecSettingSchedule,                 //スケジュール
            AlarmNeedMONISpotSpotEvent,         //SPOTモニタ時、割込みを組む為、メインモニタでPリクエストチェック
            AlarmActionTitle,                   //アラーム機能の共通設定
            AlarmOutputDuration,                //アラーム出力時間
            AlarmBuzzerDuration,                //アラーム警報音継続時間
            AlarmAutoResetTime,                 //アラーム自動解除時間
            AlarmMsgDisplay,                    //メッセージ表示
            AlarmMainMonitorAction,             //メインモニタの動作
            /// <summary>
            /// The four event-kind entries name the alarm kinds in the same order as the per-kind
            /// sections that follow: term, site, command, then face.
            /// </summary>
            AlarmEventKind,                     //アラーム機能の設定_イベントの種別
            AlarmEventTermAlarm,                //アラーム機能の設定_アラーム機能の設定_タームアラーム
            AlarmEventSiteAlarm,                //アラーム機能の設定_アラーム機能の設定_サイトアラーム
            AlarmEventCmdAlarm,                 //アラーム機能の設定_固定カメラへ接続して表示するアラーム機能の設定_コマンドアラーム
            AlarmEventFaceAlarm,                //アラーム機能の設定_アラーム機能の設定_顔検知アラーム
            AlarmEventDisp,                     //イベントの種別
            /// <summary>
            /// Each alarm section starts with title, mode, log, camera title, camera number and
            /// recording camera, but the sections are not identical past that point. The term
            /// section adds AlarmTermAlarmInt, the face section has no preset and adds
            /// AlarmFaceUseForm, and AlarmIs2Ch sits between the command and face sections. Offsets
            /// measured from a section title are therefore not the same in every section.
            /// </summary>
            AlarmTermTitle,                     //タームアラーム
            AlarmTermAlarmMode,                 //アラームモード設定
            AlarmTermAlarmLog,                  //アラームログ発生
            AlarmTermTermTitle,                 //ターム割当
            AlarmTermTermNoTitle,               //ターム番号
            AlarmTermCamRec,                    //アラーム録画カメラ設定
            AlarmTermPreset,                    //プリセット
            AlarmTermAlarmOut,                  //アラーム出力割当
            AlarmTermAlarmInt,                  //カメラ同期録画中のアラーム動作
            AlarmCamSiteTitle,                  //カメラ割当設定タイトル
            AlarmCamSiteAlarmMode,              //アラームモード
            AlarmCamSiteAlarmLog,               //アラームログ発生
            AlarmCamSiteCamTitle,               //サイト割当
            AlarmCamSiteCamNoTitle,             //カメラ番号
            AlarmCamSiteCamRec,                 //アラームレコーディングカメラ
            AlarmCamSitePreset,                 //プリセット
            AlarmCamSiteAlarmOut,               //アラーム出力割当
            AlarmCmdTitle,                      //コマンドアラーム
            AlarmCmdAlarmMode,                  //アラームモード
            AlarmCmdAlarmLog,                   //アラームログ発生
            AlarmCmdCamTitle,                   //コマンドカメラ
            AlarmCmdCamNoTitle,                 //カメラ番号
            AlarmCmdCamRec,                     //アラームレコーディングカメラ
            AlarmCmdPreset,                     //プリセット
            AlarmCmdAlarmOut,                   //アラーム出力割当
            AlarmIs2Ch,
            AlarmFaceTitle,                     //アラーム機能の設定_アラーム機能の設定_顔検知アラーム
            AlarmFaceAlarmMode,                 //アラームモード
            AlarmFaceAlarmLog,                  //アラームログ発生
            AlarmFaceCamTitle,                  //顔検知レコーディングカメラ
            AlarmFaceCamNoTitle,                //カメラ番号
            AlarmFaceCamRec,                    //アラームレコーディングカメラ
            AlarmFaceAlarmOut,                  //アラーム出力割当
            AlarmFaceUseForm,                   //顔画像テーブル使用
            AlarmAdvCommRecMode,                //COMM録画
            AlarmAdvCommReMark,                 //※スケジュール設定と連動
            AlarmAdvCommAlmHold,                //警報続行
            AlarmAdvCommSiteAlarm,              //サイトアラーム時にも保持
            NwBaseNetworkTitle,                 //基本設定（ネットワーク）
            NwBaseCamPcPort,                    //カメラVMSポート
            NwBasePcPort,                       //VMSポート
            NwBaseIpAddress,                    //IPアドレス
            NwBaseSubnetMask,                   //サブネットマスク
            NwBaseIpAddressPC,                  //IPアドレス(メディアアクセスソフト)
            NwBaseSubnetMaskPC,                 //サブネットマスク（メディアアクセスソフト）
            NwBaseGatway,                       //ゲートウェイ
            NwBaseSpeed,                        //ネットワーク速度
            NwBaseDNSTitle,                     //ＤＮＳ
            NwBaseDNS,                          //ＤＮＳ
            NwBaseDNSPrimary,                   //プライマリ
            NwBaseDNSSecondary,                 //セカンダリ
            NwBaseDNSDomain,                    //ドメイン
            NwBaseOtherTitle,                   //その他（ネットワーク）
            NwBaseHttpPort,                     //HTTPポート
            NwBaseFtpPort,                      //FTPポート
            NwBaseFtpAlter,                     //FTP代替ポート
            NwBaseInternetMode,                 //インターネットモード
            NwBaseDdnsTitle,                    //DDNS設定
            NwBaseDdns,                         //DDNSの使用
            NwBaseDdnsViewnetURL,               //URL文字列
            NwBaseDdnsViewnetLink,              //登録リンク
            NwBaseDdnsViewnetInterval,          //更新間隔
            NwBaseDdnsDynDNSHostName,           //ホスト
            NwBaseDdnsDynDNSInterval,           //更新間隔
            NwMailTitle,                        //メール設定
            NwMailSMTPSrvAddress,               //SMTPサーバのアドレス
            NwMailSMTPSrvPort,                  //SMTPサーバのポート
            NwMailPOPSrvAddress,                //POPサーバのアドレス
            NwMailAuthMode,                     //SMTP認証モード
            NwMailAuthUserName,                 //ユーザ名
            NwMailAuthPassword,                 //パスワード
            NwMailFromMailAddr,                 //差出人のメールアドレス
            NwMailSSL,                          //暗号を使用する
            NwMailToMailAddrTitle,              //送信宛先メールアドレス
            /// <summary>
            /// Each of the four mail recipients takes three consecutive items: address, then system
            /// error, then alarm. NwMailToMailAddr1 is 203 and NwMailToMailAddr4 is 212, so
            /// recipient n's address equals NwMailToMailAddr1 plus 3 × (n − 1). That arithmetic
            /// holds only while the triples stay contiguous and in this order.
            /// </summary>
            NwMailToMailAddr1,                  //送信先メールアドレス1
            NwMailToMailError1,                 //システムエラー
            NwMailToMailAlarm1,                 //アラーム検知
            NwMailToMailAddr2,                  //送信先メールアドレス2
            NwMailToMailError2,                 //システムエラー
            NwMailToMailAlarm2,                 //アラーム検知
            NwMailToMailAddr3,                  //送信先メールアドレス3
            NwMailToMailError3,                 //システムエラー
            NwMailToMailAlarm3,                 //アラーム検知
            NwMailToMailAddr4,                  //送信先メールアドレス4
            NwMailToMailError4,                 //システムエラー
            NwMailToMailAlarm4,                 //アラーム検知
            NwPanaAlmTitle,                     //Panaアラーム設定
            NwPanaAlmPort,                      //Panaアラーム送信ポート
            NwPanaAlmRetry,                     //Panaアラーム再送回数
            NwPanaAlmToAddrTitle,               //送信先アドレス
            /// <summary>
            /// The eight destination addresses run consecutively, from NwPanaAlmToAddr1 at 219
            /// through NwPanaAlmToAddr8 at 226, so the k-th address is NwPanaAlmToAddr1 + (k − 1).
            /// </summary>
            NwPanaAlmToAddr1,                   //送信先アドレス1-8
            NwPanaAlmToAddr2,                   //送信先アドレス1-8
            NwPanaAlmToAddr3,                   //送信先アドレス1-8
            NwPanaAlmToAddr4,                   //送信先アドレス1-8
            NwPanaAlmToAddr5,                   //送信先アドレス1-8
            NwPanaAlmToAddr6,                   //送信先アドレス1-8
            NwPanaAlmToAddr7,                   //送信先アドレス1-8
            NwPanaAlmToAddr8,                   //送信先アドレス1-8
            NwNtpSnmpNTPTitle,                  //時刻設定
            NwNtpSnmpNTPAuto,                   //時刻を自動で同期する
            NwNtpSnmpNTPAddrPrimary,            //サーバアドレス（プライマリ）
            NwNtpSnmpNTPAddrSecondary,          //サーバアドレス（セカンダリ）
            NwNtpSnmpSNMPTitle,                 //SNMP設定
            NwNtpSnmpSNMPCommunity,             //通知先コミュニティ
            NwNtpSnmpSNMPName,                  //システム管理者名
            NwNtpSnmpSNMPLocate,                //設置場所
            NwNtpSnmpSNMPContact,               //連絡先名
            UserBaseAutoLoginList,              //ドロップダウンリスト
            UserBaseTitle,                      //ユーザ設定（ログイン）
            UserBaseAutoLogin,                  //自動ログイン
            UserBaseAutoLoginUser,              //ログインユーザ
            UserBaseEasyLogin,                  //イージーログイン
            UserBaseAutoLogout,                 //自動ログアウト
            UserBaseNwTitle,                    //ネットワークユーザー認証
            UserBaseNwUserAuth,                 //ネットワークユーザー認証を使う
            UserBaseLevelTitle,                 //ユーザーレベルの操作内容設定
            UserBaseOpeContentTitle,            //操作内容
            UserBaseAdminTitle,                 //●Ａｄｍｉｎｉｓｔｒａｔｏｒ
            UserBaseOperatorTitle,              //●Ｏｐｅｒａｔｏｒ
            /// <summary>
            /// The four level headings (administrator, operator, viewer, not logged in) match in
            /// count the four user levels given by MaxValues.Level.
            /// </summary>
            UserBaseViewerTitle,                //●Ｖｉｅｗｅｒ
            UserBaseLogoutTitle,                //●未ログイン
            UserBaseLiveCtrl,                   //ライブ機能/遠隔操作を行えるビュー
            UserBaseCamCtrl,                    //カメラ制御
            UserBasePlaySrch,                   //再生・サーチ
            UserBaseCopy,                       //コピー
            UserBaseAlarmReset,                 //すべてのアラームをリセットできる
            UserBaseErrorReset,                 //システムエラーをリセットできる
            UserBaseSetup,                      //確認／設定
            UserBaseCamView,                    //カメラ視野角
            UserBaseCamNo,                      //カメラ番号
            UserEntryEditReg,                   //新規登録/編集
            UserEntryTitle,                     //新規登録
            UserEntryUserName,                  //ユーザー名
            UserEntryPassword,                  //パスワード
            UserEntryUserLevel,                 //ユーザーレベル
            UserEntryStartMonitor,              //起動画面
            UserEntryEditTitle,                 //編集
            UserEntryEditUserName,              //ユーザー名
            UserEntryEditPassword,              //パスワード
            UserEntryEditUserLevel,             //ユーザーレベル
            UserEntryEditStartMonitor,          //起動画面
            UserEntryEntry,                     //登録
            UserEntryEdit,                      //編集
            UserEntryDelete,                    //削除

            UserAdminTitle,                     //ユーザー登録
            UserAdminUserName,                  //ユーザー名
            UserAdminPassword,                  //パスワード
            UserAdminPassword2,                 //パスワード（確認用）
            UserAdminLevelTitle,                //ユーザーレベル
            UserAdminLevel,                     //レベル
            UserAdminStartMonitor,              //起動画面
            UserAdminUserList,                  //登録ユーザーリスト
            UserAdminEntry,                     //登録
            /// <summary>
            /// The system-management group, 282 through 288, is the last block of the enum.
            /// </summary>
            SysMngTitle,
            SysMngErrorOut,                     //本体エラー出力
            SysMngErrorBuzzer,                  //本体エラー警報
            SysMngLinkError,                    //リンクニューラル断線
            SysMngHDDHourMeter,                 //ハードディスク稼働時間
            SysMngAutoDelete,                   //HDDの上書き削除
            /// <summary>
            /// This is the last member, at 288. Its trailing comma lets a new member be appended
            /// without editing this line, and the new member would take 289.
            /// </summary>
            SysMngCamTimeAutoSet,				//カメラ時刻自動補正

        }

        #endregion
        #region "定数定義"

        /// <summary>
        /// 文字入力関係
        /// </summary>
        public enum MaxValues
        {
            /// <summary>
            /// The limits are enum members, so callers cast them, for example (int)MaxValues.Users
            /// gives 16. Each value is set explicitly and independently, so reordering members is
            /// harmless, but changing a number changes every check that reads it. The
            /// model-specific caps come in pairs: 32 cameras and 2 face alarms for NV300 against 24
            /// and 1 for NV250. Which member of a pair applies depends on the recorder model, and
            /// nothing in this enum chooses it.
            /// </summary>
            Dummy = 0,
            RegCameraNv300 = 32,                    // 最大カメラ登録台数(NV300シリーズ)
            RegCameraNv250 = 24,                    // 最大カメラ登録台数(NV250シリーズ)
            CmdAlarm = 128,							// コマンドアラーム最大数
            TermAlarm = 9,							// タームアラーム最大数
            FaceAlarmNv300 = 2,						// 顔検知アラーム最大数(NV300シリーズ)
            FaceAlarmNv250 = 1,						// 顔検知アラーム最大数(NV250シリーズ)
            Level = 4,                              // ユーザーレベル
            Users = 16,                             // 最大登録ユーザー数
            /// <summary>
            /// MinValues.UserName is 5, so the two members give user names a lower limit of 5 and
            /// an upper limit of 14 characters. Password pairs 5 with 8 in the same way.
            /// </summary>
            UserName = 14,                          // ユーザー名：最大値
            Password = 8,                           // パスワード：最大値
            SummerTime = 10,                        // サマータイム：最大値
            /// <summary>
            /// MinValues.AlarmPreset is 1, so presets count from 1 up to 256, not from 0.
            /// </summary>
            AlarmPreset = 256,                      // カメラ割り当て設定:最大値
        }
        /// <summary>
        /// These are lower limits for three of the MaxValues names. There is no zero member, so
        /// default(MinValues) is 0 and has no name. (int)MinValues.UserName gives 5.
        /// </summary>
        public enum MinValues
        {
            UserName = 5,                           // ユーザー名：最小値
            Password = 5,                           // パスワード：最小値
            AlarmPreset = 1,                        // カメラ割り当て設定:最小値
        }

        #region DBアクセス用メッセージID

        /// <summary>
        /// メッセージID
        /// </summary>
        public enum WordIds
        {
            /// <summary>
            /// These are message IDs used as keys for display text. Every value is explicit, so
            /// member order does not matter, but each number must match the key that is stored for
            /// its text. Several members share a value; for example, all four alarm-mode captions
            /// are 4000204. C# allows this, and sharing members compare equal. ToString on a shared
            /// value may return any of the sharing names, and a switch cannot list two of them as
            /// separate case labels because they are the same constant.
            /// </summary>
            Dummy = 0,
            FontName = 110000000,
            FontSize = 110000001,

            ToolTitle = 110000052,                              // "PROP_EDITOR_TOOL_TITLE"
            NV300 = 3100010,                                    // メッセージ： NV300
            NV250 = 3100011,                                    // メッセージ： NV250

            /// <summary>
            /// The Common_ entries are labels that several screens use. Changing one of these
            /// numbers changes the text on every screen that reads that member.
            /// </summary>
            Common_Entry = 4000799,                             // 登録
            Common_Edit = 4000800,                              // 編集
            Common_Edit2 = 4000806,                             // 編集(2)
            Common_Delete = 3000006,                            // 削除
            Common_Camera = 111310004,                          // カメラ
            Common_Model = 4000777,                             // 機種
            Common_Address = 2251005,                           // アドレス
            Common_Compression = 2221006,                       // 圧縮方式
            Common_UserName = 2251009,                          // ユーザー名
            Common_Password = 2251010,                          // パスワード
            Common_PortNo = 2251006,                            // ポートNo.
            Common_Schedule = 111840013,                        // スケジュール
            Common_Save = 4000823,                              // 保存
            Common_Cancel = 4000796,                            // キャンセル
                                                                // 一般表示
            DisplayFormat = 4000016,                            // 表示フォーマット
            Date = 4000852,                                     // 日付
            Time = 4000853,                                     // 時刻
            TimeZone = 4000021,                                 // タイムゾーン
            SetTimeZone = 4000022,                              // タイムゾーンの設定
            AutoTimeAdjustment = 4000027,                       // 時刻表示形式
            SumTimeChange = 4000026,                            // サマータイム切り替え
            SumTimeSummerTime = 4000023,                        // サマータイム
            SumTimeMonth = 4000033,                             // 月
            SumTimeDay = 4000034,                               // 日
            SumTimeYear = 4000032,                              // 年
            SumTimeHour = 4000035,                              // 時
            SumTimeMinute = 4000036  ,                          // 分
            SumTimeDayOfWeek = 4110009,                         // 曜日
            SumTimeInTitle = 2212008,                           // 入力：
            SumTimeOutTitle = 2212009,                          // 出力：
            SumTimeBulkDescription = 4110008,                   // 表示日と動作日の関係により、場合によって実際のサマータイム図と異なるのでご注意ください。
            SumTimeBulkUpdate = 4000271,                        // 更新
            Language = 4000031,                                 // 表示言語
                                                                // カメラ登録一覧
            CamRegistListTitle = 2251001,                       // 登録一覧
                                                                //スケジュール1～8
            ScheSchedule1 = 4200056,                             // スケジュール1
            ScheSchedule2 = 4200057,                             // スケジュール2
            ScheSchedule3 = 880100007,                          // スケジュール3
            ScheSchedule4 = 880100008,                          // スケジュール4
            ScheRecDayTitle = 4000139,                          // 録画日-タイトル
            ScheDayOfWeek = 4000140,                            // 曜日
            ScheMon = 2100051,                                  // 月
            ScheTue = 2100052,                                  // 火
            ScheWed = 2100053,                                  // 水
            ScheThu = 2100054,                                  // 木
            ScheFri = 2100055,                                  // 金
            ScheSat = 2100056,                                  // 土
            ScheSun = 2100057,                                  // 日
            ScheTimeTable1 = 4000141,
            ScheTimeTable2 = 4000142,
            ScheOff = 4000143,
            ScheEventRec = 4000149,
            ScheEventRecTime = 4000160,
            SchePreRecTIme = 4000161,
            ScheScheduleRec = 4000148,
            ScheMail = 4000359,
            ScheAlarm = 4000360,
                                                                // 録画画質設定
            RecSettingRecSetup = 4000170,						// 録画設定
            RecSettingBaseSetup = 4000174,						// 基本録画設定
            RecSettingScheduleTitle = 4000138,					// スケジュール
            RecSettingResolution = 4000175,						// 画像サイズ
            RecSettingRate = 4000176,							// フレームレート
            RecSettingQuality = 4000177,						// 画質
            RecSettingAudio = 4000178,							// 音声
                                                                // アラーム
            AlarmActionTitle = 4000188,                         // 4000188：アラーム機能の共通設定
            AlarmOutputDuration = 4000189,                      // 4000189：アラーム出力時間
            AlarmBuzzerDuration = 4000190,                      // 4000190：アラーム警報音継続時間
            AlarmAutoResetTime = 4000191,                       // 4000191：アラーム自動解除時間
            AlarmMsgDisplay = 4000192,                          // 4000192：メッセージ表示
            AlarmMainMonitorAction = 4000193,                   // 4000193：メインモニタの動作
            AlarmEventKind = 4200085,                           // 4200085：イベントの種別
            AlarmEventTermAlarm = 4000195,                      // 4000195：タームアラーム
            AlarmEventSiteAlarm = 4000196,                      // 4000196：サイドアラーム
            AlarmEventCmdAlarm = 4000197,                       // 4000197：コマンドアラーム
            AlarmEventFaceAlarm = 4000198,                      // 4000198：顔検知アラーム
            AlarmEventDisp = 4200086,                           // 4200086:イベントの種別
            AlarmTermTitle = 4000199,                           // 4000199："タームアラーム"
            AlarmTermAlarmMode = 4000204,                       // 4000204："アラームモード設定"
            AlarmTermAlarmLog = 4200071,                        // 4200071："アラームログ発生"
            AlarmTermTermTitle = 4000209,                       // 4000209："ターム割当"
            AlarmTermTermNoTitle = 4000211,                     // 4000211："ターム番号"
            AlarmTermCamRec = 2231004,                          // 2231004："アラーム録画カメラ設定"
            AlarmTermPreset = 4000213,                          // 4000213："プリセット"
            AlarmTermAlarmOut = 4000214,                        // 4000214："アラーム出力割当"
            AlarmTermAlarmInt = 4000215,                        // 4000215："カメラ同期録画中のアラーム動作"
            AlarmCamSiteTitle = 4000200,                        // 4000200："カメラ割当設定"タイトル
            /// <summary>
            /// The site section reuses the term section's mode and log IDs, 4000204 and 4200071,
            /// and so do the command and face sections below. All four sections therefore show one
            /// and the same mode caption and one log caption. Giving one section its own text means
            /// changing that member's number alone.
            /// </summary>
            AlarmCamSiteAlarmMode = 4000204,                    // 4000204："アラームモード"
            AlarmCamSiteAlarmLog = 4200071,                     // 4200071："アラームログ発生"
            AlarmCamSiteCamTitle = 4000210,                     // 4000210："サイト割当"
            AlarmCamSiteCamNoTitle = 2232005,                   // 2232005："カメラ番号"
            AlarmCamSiteCamRec = 2232002,                       // 2232002："アラームレコーディングカメラ"
            AlarmCamSitePreset = 4000213,                       // 4000213："プリセット"
            AlarmCamSiteAlarmOut = 4000214,                     // 4000214："アラーム出力"
            AlarmCmdTitle = 4000201,                            // 4000201："コマンドアラーム"
            AlarmCmdAlarmMode = 4000204,                        // 4000204："アラームモード"
            AlarmCmdAlarmLog = 4200071,                         // 4200071："アラームログ発生"
            AlarmCmdCamTitle = 880100002,                       // 880100002："コマンドカメラ"
            AlarmCmdCamNoTitle = 4200074,                       // 4200074："カメラ番号"
            AlarmCmdCamRec = 2232002,                           // 2232002："アラームレコーディングカメラ"
            AlarmCmdPreset = 4000213,                           // 4000213："プリセット"
            AlarmCmdAlarmOut = 4000214,                         // 4000214："アラーム出力割当"
            AlarmFaceTitle = 4000202,                           // 4000202："顔検知アラーム"
            AlarmFaceAlarmMode = 4000204,                       // 4000204："アラームモード"
            AlarmFaceAlarmLog = 4200071,                        // 4200071："アラームログ発生"
            /// <summary>
            /// This shares 4000210 with AlarmCamSiteCamTitle, so both members resolve to one and
            /// the same message.
            /// </summary>
            AlarmFaceCamTitle = 4000210,                        // 4000210："顔検知カメラ"
            AlarmFaceCamNoTitle = 2232005,                      // 2232005："カメラ番号"
            AlarmFaceCamRec = 6040105,                          // 6040105："アラームレコーディングカメラ"
            AlarmFaceAlarmOut = 4000216,                        // 4000216："アラーム出力割当"
            AlarmFaceUseForm = 4000238,                         // 4000238："顔画像テーブル使用"

            AlarmAdvCommRecMode = 4000233,                      // 4000233："COMM録画"
            AlarmAdvCommReMark = 4000236,                       // 4000236："※スケジュール設定と連動"
            AlarmAdvCommAlmHold = 4000234,                      // 4000234："警報続行"
            AlarmAdvCommSiteAlarm = 4000235,                    // 4000235："サイトアラーム時にも保持"
                                                                // ネットワーク
            NwBaseNetworkTitle = 4000368,                       // 4000368："基本設定（ネットワーク）"
            NwBaseCamPcPort = 4200054,                          // 4200054:"カメラサーバポート番号"
            NwBasePcPort = 4200055,                             // 4200055:"サーバポート番号"
            NwBaseIpAddress = 4000370,                          // 4000370："IPアドレス"
            NwBaseSubnetMask = 4000371,                         // 4000371："サブネットマスク"
            NwBaseGatway = 4000372,                             // 4000372："ゲートウェイ"
            NwBaseSpeed = 4000373,                              // 4000373："ネットワーク速度"
            NwBaseDNSTitle = 4000374,                           // 4000374："ＤＮＳ"
            NwBaseDNS = 4000375,                                // 4000375："ＤＮＳ"
            NwBaseDNSPrimary = 4000376,                         // 4000376："プライマリ"
            NwBaseDNSSecondary = 4000377,                       // 4000377："セカンダリ"
            NwBaseDNSDomain = 4000378,                          // 4000378："ドメイン"
            NwBaseOtherTitle = 4000348,                         // 4000348："その他（ネットワーク）"
            NwBaseHttpPort = 4000383,                           // 4000383："HTTPポート"
            NwBaseFtpPort = 4000384,                            // 4000384："FTPポート"
            NwBaseFtpAlter = 4000435,                           // 4000435："FTP代替ポート"
            NwBaseInternetMode = 4000441,                       // 4000441："インターネットモード"
            /// <summary>
            /// This is a second ID for the internet-mode caption, separate from NwBaseInternetMode
            /// at 4000441. Which of the two is read is decided outside this enum.
            /// </summary>
            NwBaseInternetModeNv2 = 4200187,                    // 4200187："インターネットモード"
            NwBaseDdnsTitle = 2272011,                          // 2272011："DDNS設定"
            NwBaseDdns = 2272001,                               // 2272001："DDNSの使用"
            NwBaseDdnsViewnetURL = 2272016,                     // 2272016："URL文字列"
            NwBaseDdnsViewnetLink = 2272017,                    // 2272017："登録リンク"
            NwBaseDdnsViewnetInterval = 2272005,                // 2272005："更新間隔"
            NwBaseDdnsDynDNSHostName = 2272002,                 // 2272002："ホスト"
            /// <summary>
            /// The interval caption for each DDNS service uses the same ID, 2272005, so both
            /// services show identical interval text.
            /// </summary>
            NwBaseDdnsDynDNSInterval = 2272005,                 // 2272005："更新間隔"
            NwMailTitle = 4000385,                              // 4000385："メール設定"
            NwMailSMTPSrvAddress = 4000386,                     // 4000386："SMTPサーバのアドレス"
            NwMailSMTPSrvPort = 4000387,                        // 4000387："SMTPサーバのポート"
            NwMailPOPSrvAddress = 4000388,                      // 4000388："POPサーバのアドレス"
            NwMailAuthMode = 4000389,                           // 4000389："SMTP認証モード"
            NwMailAuthUserName = 4000052,                       // 4000052："ユーザ名"
            NwMailAuthPassword = 4000053,                       // 4000053："パスワード"
            NwMailFromMailAddr = 4000393,                       // 4000393："差出人のメールアドレス"
            NwMailSSL = 4200041,                                // 4200041："暗号を使用する"
            NwMailToMailAddrTitle = 4000394,                    // 4000394："送信宛先メールアドレス"
            NwMailToMailAddr1 = 4000395,                        // 4000395："送信先メールアドレス1"
            NwMailToMailError1 = 4000396,                       // 4000396："システムエラー"
            NwMailToMailAlarm1 = 4000397,                       // 4000397："アラーム検知"
            /// <summary>
            /// The four recipient groups all reuse 4000395, 4000396 and 4000397. The IDs alone
            /// cannot tell recipient 2 from recipient 1; only the member names carry the number.
            /// </summary>
            NwMailToMailAddr2 = 4000395,                        // 4000395："送信先メールアドレス2"
            NwMailToMailError2 = 4000396,                       // 4000396："システムエラー"
            NwMailToMailAlarm2 = 4000397,                       // 4000397："アラーム検知"
            NwMailToMailAddr3 = 4000395,                        // 4000395："送信先メールアドレス3"
            NwMailToMailError3 = 4000396,                       // 4000396："システムエラー"
            NwMailToMailAlarm3 = 4000397,                       // 4000397："アラーム検知"
            NwMailToMailAddr4 = 4000395,                        // 4000395："送信先メールアドレス4"
            NwMailToMailError4 = 4000396,                       // 4000396："システムエラー"
            NwMailToMailAlarm4 = 4000397,                       // 4000397："アラーム検知"
            NwPanaAlmTitle = 4000398,                           // 4000398："Panaアラーム設定"
            NwPanaAlmPort = 4000399,                            // 4000399："Panaアラーム送信ポート"
            NwPanaAlmRetry = 4000400,                           // 4000400："Panaアラーム再送回数"
            NwPanaAlmToAddrTitle = 4000401,                     // 4000401："送信先アドレス"
            /// <summary>
            /// All eight destination addresses reuse 4000395, the same ID as the mail recipient
            /// address. Here too the slot number exists only in the member name.
            /// </summary>
            NwPanaAlmToAddr1 = 4000395,                         // 4000395："送信先アドレス1-8"
            NwPanaAlmToAddr2 = 4000395,                         // 4000395："送信先アドレス1-8"
            NwPanaAlmToAddr3 = 4000395,                         // 4000395："送信先アドレス1-8"
            NwPanaAlmToAddr4 = 4000395,                         // 4000395："送信先アドレス1-8"
            NwPanaAlmToAddr5 = 4000395,                         // 4000395："送信先アドレス1-8"
            NwPanaAlmToAddr6 = 4000395,                         // 4000395："送信先アドレス1-8"
            NwPanaAlmToAddr7 = 4000395,                         // 4000395："送信先アドレス1-8"
            NwPanaAlmToAddr8 = 4000395,                         // 4000395："送信先アドレス1-8"
            NwNtpSnmpNTPTitle = 4000402,                        // 4000402："時刻設定"
            NwNtpSnmpNTPAuto = 4000403,                         // 4000403："時刻を自動で同期する"
            /// <summary>
            /// The NTP server entries reuse the DNS primary and secondary IDs, 4000376 and 4000377.
            /// </summary>
            NwNtpSnmpNTPAddrPrimary = 4000376,                  // 4000376："プライマリ"
            NwNtpSnmpNTPAddrSecondary = 4000377,                // 4000377："セカンダリ"
            NwNtpSnmpSNMPTitle = 4000405,                       // 4000405："SNMP設定"
            NwNtpSnmpSNMPCommunity = 4000406,                   // 4000406："通知先コミュニティ"
            NwNtpSnmpSNMPName = 4000407,                        // 4000407："システム管理者名"
            NwNtpSnmpSNMPLocate = 4000408,                      // 4000408："設置場所"
            NwNtpSnmpSNMPContact = 4000409,                     // 4000409："連絡先名"
                                                                // ユーザ
            UserBaseTitle = 4000452,                            // 4000452：ユーザー設定（ログイン）
            UserBaseAutoLogin = 4000453,                        // 4000453：自動ログイン
            UserBaseAutoLoginUser = 4000454,                    // 4000454：ログインユーザー
            UserBaseEasyLogin = 4000455,                        // 4000455：イージーログイン
            UserBaseAutoLogout = 4000456,                       // 4000456：自動ログアウト
            UserBaseNwTitle = 4000457,                          // 4000457：“ネットワークユーザー認証”
            UserBaseNwUserAuth = 4000458,                       // 4000458：“ネットワークユーザー認証を使う”
            UserBaseLevelTitle = 4000459,                       // 4000459：“ユーザーレベルの操作内容設定”
            UserBaseOpeContentTitle = 4000460,                  // 4000460：“操作内容”
            UserBaseAdminTitle = 4000461,                       // 4000461：“●Ａｄｍｉｎｉｓｔｒａｔｏｒ”
            UserBaseOperatorTitle = 4000462,                    // 4000462：“●Ｏｐｅｒａｔｏｒ”
            UserBaseViewerTitle = 4000463,                      // 4000463：“●Ｖｉｅｗｅｒ”
            UserBaseLogoutTitle = 4000464,                      // 4000464：“●未ログイン”
            UserBaseLiveCtrl = 4000465,                         // 4000465：“ライブ機能／遠隔操作を行えるビュー”
            UserBaseCamCtrl = 4000466,                          // 4000466：“カメラ制御”
            UserBasePlaySrch = 4000467,                         // 4000467：“再生／サーチ／”
            UserBaseCopy = 4000468,                             // 4000468：“コピー”
            UserBaseAlarmReset = 4000469,                       // 4000469：“すべてのアラームをリセットできる”
            UserBaseErrorReset = 4000470,                       // 4000470：“システムエラーをリセットできる”
            UserBaseSetup = 4000471,                            // 4000471：“設定／確認”
            UserBaseCamView = 4000472,                          // 4000472：“カメラ視野角”
            UserBaseCamNo = 4000474,                            // 4000474：“カメラ番号”
            UserEntryTitle = 4000475,                           // 4000475：“新規登録”
            UserEntryUserName = 4000856,                        // 4000856：“ユーザー名”
            UserEntryPassword = 4000857,                        // 4000857：“パスワード”
            UserEntryUserLevel = 4000476,                       // 4000476：“ユーザーレベル”
            UserEntryStartMonitor = 4000477,                    // 4000477：“起動画面”
            UserEntryEditTitle = 4000483,                       // 4000483：“編集”
            /// <summary>
            /// The edit-form members reuse the new-entry IDs 4000856, 4000857, 4000476 and 4000477.
            /// UserAdminPassword also uses 4000857, so these captions always match.
            /// </summary>
            UserEntryEditUserName = 4000856,                    // 4000856：“ユーザー名”
            UserEntryEditPassword = 4000857,                    // 4000857：“パスワード”
            UserEntryEditUserLevel = 4000476,                   // 4000476：“ユーザーレベル”
            UserEntryEditStartMonitor = 4000477,                // 4000477：“起動画面”
            UserAdminTitle = 4000484,                           // 4000484：“ユーザー登録”
            UserAdminUserName = 4000485,                        // 4000485：“ユーザー名”
            UserAdminPassword = 4000857,                        // 4000857：“パスワード”
            UserAdminPassword2 = 4000858,                       // 4000858：“パスワード（確認用）”
            UserAdminLevelTitle = 4000476,                      // 4000476：“ユーザーレベル”
            UserAdminLevel = 4000487,                           // 4000487：“レベル”
            UserAdminStartMonitor = 4000477,                    // 4000477：“起動画面”
            /// <summary>
            /// Member order here does not follow numeric order: SysMngErrorOut is 4000519 but is
            /// listed before SysMngErrorBuzzer at 4000518. Only the explicit numbers matter.
            /// </summary>
            SysMngTitle = 4000517,                              // 4000517：システムメンテナンス
            SysMngErrorOut = 4000519,                           // 4000519：本体エラー出力
            SysMngErrorBuzzer = 4000518,                        // 4000518：本体エラー警報
            SysMngLinkError = 4000520,                          // 4000520：リンクニューラル断線
            SysMngHDDHourMeter = 4000521,                       // 4000521：ハードディスク稼働時間
            SysMngAutoDelete = 4000522,                         // 4000522：HDD の自動削除期間
            SysMngCamTimeAutoSet = 4200075,						// 4200075：カメラ時刻自動補正
            /// <summary>
            /// Per their comments, MesTitle_ entries are dialog titles, and ErrMes_ and Message_
            /// entries are message bodies. All of them share one ID space, so the name prefix is
            /// the only sign of which role a member plays.
            /// </summary>
            MesTitle_Save = 130000110,                          // タイトル：保存失敗
            MesTitle_Error = 110212002,                         // エラーメッセージタイトル
            MesTitle_InputErr = 140000002,                      // 入力エラー
            ErrMes_InputErrText = 140000003,                    // メッセージ：入力エラー時
            Message_IsSave = 140000016,                         // メッセージ：登録変更
            ErrMes_SetupFileDamage = 110212003,                 // 設定ファイルエラーメッセージ
            ErrMes_SaveErr = 140000007,
            ErrMes_FaceModeErr = 4200186,						// 顔モードによるエラーメッセージ

            /// <summary>
            /// These messages belong to the user-registration checks. ErrMes_UserLength concerns
            /// name length, for which MinValues.UserName and MaxValues.UserName give 5 and 14.
            /// ErrMes_UserOver concerns the number of registered users, which MaxValues.Users caps
            /// at 16.
            /// </summary>
            ErrMes_UserLength = 6100352,												// ユーザー名入力チェック(ユーザー名文字数)
            ErrMes_UserDuplicate = 6100346,             // ユーザー名入力チェック(ユーザー名の重複)
            ErrMes_UserPassDiff = 3011017,              // ユーザー名入力チェック(確認用パスワードの不一致)
            ErrMes_UserOver = 6100348,                  // ユーザー名入力チェック(ユーザーの登録台数オーバー)
            ErrMes_Passcombi = 6100285,                 // ユーザー名入力チェック(パスワードの組合せ)
            ErrMes_UserNgWord = 6100312,                // ユーザー名入力チェック(パスワードの禁止ワード)
            /// <summary>
            /// This last member has no trailing comma, so adding a member after it means adding a
            /// comma here first.
            /// </summary>
            ErrMes_UserAdminNotRegist = 4200171         // ユーザー名入力チェック(管理者ユーザー未登録)

        }

        #endregion

        /// <summary>
        /// PW入力の入力可能文字
        /// </summary>
        public enum ePasswordType
        {
            /// <summary>
            /// Dummy is 0 and Max is 3, one past AlphaNumericSign2. The real kinds are the values
            /// strictly between them, 1 and 2. A new kind must go before Max to stay inside that
            /// range, and Max then moves up by one.
            /// </summary>
            Dummy,
            AlphaNumeric,						// 半角英数のみ
            AlphaNumericSign2,					// 半角英数と2種類の記号
            Max
        }

        #endregion

        #region アクションモード
        /// <summary>
        /// アクションモード
        /// </summary>
        public enum ActionMode
        {
            /// <summary>
            /// The values are implicit: 0, 1 and 2 in declaration order. With no zero placeholder,
            /// default(ActionMode) is PSSCT, so a field of this type that was never set reads as
            /// the first mode.
            /// </summary>
            PSSCT,				// スケジュールテーブルのカレンダー設定
            PSICT,				// 日付指定テーブルの画像サイズ設定
            ASM,				// アラームサイトモード
        }
        #endregion

        #region Sub123TypeCOM_DATA
        /// <summary>
        /// 圧縮モード
        /// </summary>
        public enum CompressMode
        {
            /// <summary>
            /// None is 0 and is the default value; MJPEG is 1 and H264 is 2. The display strings
            /// below cover only the two real modes, so None has no matching text.
            /// </summary>
            None = 0,
            MJPEG,
            H264
        }
        /// <summary>
        /// 圧縮方式の文字列
        /// </summary>
        public static String CompressString_MJPEG = "M-JPEG";
        /// <summary>
        /// This is the H.264 display text, kept beside the M-JPEG one. Both are assignable static
        /// fields, not const, so the text can be replaced at run time, and every reader then sees
        /// the new text.
        /// </summary>
        public static String CompressString_H264 = "H.264";

        #endregion

        #region Subp3typeCOM_DATA
        /// <summary>
        /// 顔検知アラームカメラモード
        /// </summary>
        public enum FaceAlmCamFlg
        {
            /// <summary>
            /// There are two states: 0 for an ordinary camera and 1 for a face-alarm camera. A 0 or
            /// 1 flag converts to this enum with a plain cast. Any other number also casts without
            /// error but matches neither name.
            /// </summary>
            NormalCam = 0,
            FaceAlmCam,
        }

        /// <summary>
        /// 顔照合アラームのアラームモード（コンボの値。0：アラームなし、4：アラーム手動解除）
        /// </summary>
        public enum GuiAlmFaceMode
        {
            /// <summary>
            /// Only the combo values 0 and 4 are named. Values 1 to 3 lie between them, so casting
            /// such a value gives an unnamed member, and Enum.IsDefined reports false for it.
            /// </summary>
            NoAlm = 0,
            ManualRelease = 4,
        }
        #endregion

        #region プロパティ種別
        /// <summary>
        /// エディタが直接読み書きするプロパティ種別（接続カメラ台数、顔画像カメラ台数）
        /// </summary>
        public enum RecProp
        {
            /// <summary>
            /// Both values are copied from PropRecKind members through an int cast. As enum
            /// constants they are fixed when this assembly is compiled, and casting OnCamNum back
            /// to PropRecKind gives exactly NVCam_NumberNv3.
            /// </summary>
            OnCamNum = (int)AcDocument.RecProperties.PropRecKind.NVCam_NumberNv3,
            OnFaceNum = (int)AcDocument.RecProperties.PropRecKind.NVCam_FaceChNv3,
        }
        #endregion

        #region 環境設定
        /// <summary>
        /// デフォルトフォルダ名
        /// </summary>
        public static String ModelKeyNV300 = "Nv3";
        /// <summary>
        /// These are folder keys per model: "Nv3" for NV300 and "Nv2" for NV250. They are the same
        /// short forms that prefix the NvRecVersion member names.
        /// </summary>
        public static String ModelKeyNV250 = "Nv2";
        public static String VersionKeyLatest = "Latest";
        /// <summary>
        /// These are composite format strings with one {0} slot. For example,
        /// string.Format(LatestBinNV300, VersionKeyLatest) gives "NV300_Latest.dat". A literal
        /// brace added to a pattern would have to be doubled as {{ or }}, or string.Format throws a
        /// FormatException.
        /// </summary>
        public static String LatestBinNV300 = "NV300_{0}.dat";
        public static String LatestBinNV250 = "NV250_{0}.dat";
        /// <summary>
        /// These are two SQL script file names, one ending in Create and one in Insert. Neither
        /// includes a folder part.
        /// </summary>
        public static String DBCreate = "PropEditorNV_Create.sql";
        public static String DBInsert = "PropEditorNV_Insert.sql";
        #endregion
        #region バージョン
        /// <summary>
        /// レコーダの機器種別
        /// </summary>
        public enum NvRecType
        {
            /// <summary>
            /// These are the same numbers as RecModelID, 20001 and 20002. The two enums are
            /// separate types, so moving a value between them needs an int cast, and the numbers
            /// have to be kept equal by hand.
            /// </summary>
            NV300 = 20001,
            NV250 = 20002,
        }

        /// <summary>
        /// NV300/NV250用バイナリのバージョン
        /// </summary>
        public enum NvRecVersion
        {
            /// <summary>
            /// NV300 versions count up from 1 in release order: Nv3V102 is 1, Nv3V110 is 3 and
            /// Nv3V120 is 4, up to Nv3V170 at 10, so within this family a greater value means a
            /// newer version. Nv3V113 is an alias for 4, so a test such as version &gt;= Nv3V113
            /// selects 1.2.0 and later, and ToString on 4 may return either name. A member added
            /// directly after the Nv3V113 line without an initializer would take 5 and collide with
            /// Nv3V121.
            /// </summary>
            Nv3V102 = 1,
            Nv3V103,
            Nv3V110,
            Nv3V120,
            Nv3V121,
            Nv3V130,
            Nv3V140,
            Nv3V150,
            Nv3V160,
            Nv3V170,
            /// <summary>
            /// 1.1.3：ファイルの版ではなく境目（1.1.3 未満 = 1.1.0 以前）。1.1.3 以上で最初の版 1.2.0 と同じ値
            /// </summary>
            Nv3V113 = Nv3V120,
            /// <summary>
            /// Latest is 10001, far above the numbered versions, so it compares as newer than every
            /// NV300 release. The NV250 counterpart is 10002, so the two Latest values stay
            /// distinct even though the other members overlap.
            /// </summary>
            Nv3VLatest = 10001,
            /// <summary>
            /// NV250 restarts at 1 with an explicit initializer, so its values overlap the NV300
            /// values: Nv2V100 and Nv3V102 are both 1, and Nv2V170 and Nv3V170 are both 10. A bare
            /// number does not say which family it belongs to, and ToString on 1 may return either
            /// name. Comparing an Nv2 value with an Nv3 member says nothing about release order.
            /// </summary>
            Nv2V100 = 1,
            Nv2V110,
            Nv2V111,
            Nv2V120,
            Nv2V131,
            Nv2V140,
            Nv2V150,
            Nv2V160,
            Nv2V161,
            Nv2V170,
            /// <summary>
            /// Like Nv3VLatest, this sits far above its family's numbered versions (Nv2V170 is 10).
            /// Because its value is explicit, an implicitly numbered member appended after it would
            /// take 10003.
            /// </summary>
            Nv2VLatest = 10002,
        }
        #endregion

    }
}
