/*
 * Builds the NV3.10.x set-value table by extending the table inherited from RecPropertiesNv2V21x.
 * CreateSetValueTable first lets the base class register its entries. It then adds one entry to
 * m_fSetValue per EDataIndex member, keyed by that member cast to int. Each entry wraps a setter
 * method in a type that matches the setter's value kind (int, bool, string or byte array) and,
 * through the _Idx, _dIdx or _tIdx suffix, its wider signature. No setter is called here; they are
 * only registered, so any code that reads these indices from m_fSetValue has to run after this
 * method.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    //=====================================================================
    // クラス  レコーダーのプロパティ管理クラス for NV3.10.x
    //=====================================================================
    public partial class RecPropertiesNv3V10x : RecPropertiesNv2V21x
    {
        //-------------------------------------------------------------------------------------
        // セットValueテーブル
        //-------------------------------------------------------------------------------------
        protected override void CreateSetValueTable()
        {
            // The base table is built before any NV3 entry is added, so the inherited entries are
            // already in m_fSetValue when the entries below join them. Without this call, only the
            // indices registered in this override would be in the table for this class.
            base.CreateSetValueTable(); // 前バージョンSettingを呼ぶ

            // SETUPバージョン情報
            m_fSetValue.Add((int)EDataIndex.index_nSETUP_VER_MODEL, new SetValInt(SetValSetupVerModelNv3));     // 機種区分
            // The setup-version entries use the plain SetValInt wrapper. Their setters therefore
            // have the signature SetValInt accepts, not the wider ones of the _Idx, _dIdx and
            // _tIdx wrappers used further down. The key is the enum member cast to int, so any
            // lookup has to produce its key with the same cast.
            m_fSetValue.Add((int)EDataIndex.index_nSETUP_VER_INFO, new SetValInt(SetValSetupVerInfoNv3));       // 仕様情報
            m_fSetValue.Add((int)EDataIndex.index_nSETUP_VER_MAX_CH, new SetValInt(SetValSetupVerMaxChNv3));    // 最大カメラ数
            m_fSetValue.Add((int)EDataIndex.index_nSETUP_VER_REGION, new SetValInt(SetValSetupVerRegionNv3));   // リージョンコード
            // The checksum entry only registers its setter, like the four entries above it.
            // Nothing here computes or checks a checksum; that work happens inside
            // SetValSetupVerCheckSumNv3 when the table entry is used.
            m_fSetValue.Add((int)EDataIndex.index_nSETUP_VER_CHECKSUM, new SetValInt(SetValSetupVerCheckSumNv3)); // チェックサム

            // 基本設定
            m_fSetValue.Add((int)EDataIndex.index_nSYS_BAS_LANGUAGE, new SetValInt(SetValSysBasLangageNv3));                // 表示言語        
            // The language and time-zone setters are wrapped in SetValInt, while the adjust-mode
            // flag on the next line is wrapped in SetValBool. Each wrapper has to accept its
            // setter's parameter list, or the constructor call will not compile. That makes the
            // choice of wrapper part of each setter's contract.
            m_fSetValue.Add((int)EDataIndex.index_nSYS_DATETIME_TIMEZONE, new SetValInt(SetValSysDateTimeZoneNv3));         // タイムゾーン
            m_fSetValue.Add((int)EDataIndex.index_bSYS_DATETIME_ADJMODE, new SetValBool(SetValSysDateTimeAdjModeNv3));     // 日時自動調整モード 有無
 
            // カメラ設定
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_PORT, new SetValInt(SetValNwCamPortNv3));				                // ポート番号
            // The first three camera entries (port, start address, allot mode) are plain
            // SetValInt. From the find-result entry onward, the camera group switches to the _Idx
            // wrappers, so those setters use the _Idx signatures and not the plain ones.
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_START_ADR, new SetValInt(SetValNwCamStartAdrNv3));                        // 開始IPアドレス
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_ALLOT, new SetValInt(SetValNwCamAllotNv3));                              // IP自動登録方式
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_FIND_RESULT, new SetValInt_Idx(SetValNWCamSetFindResultNv3));       // 機器の認識状態
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_STATUS, new SetValInt_Idx(SetValNWCamSetStatusNv3));                 // 接続状態
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_CHK_BOX, new SetValInt_Idx(SetValNWCamSetChkBoxNv3));                // 機器の接続有無
            // The model name, IP address, user name and password in this group go through
            // SetValString_Idx. Their setters take string values through the same _Idx form as the
            // int entries around them.
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_MODEL_NAME, new SetValString_Idx(SetValNWCamSetModelNameNv3));       // 機種名
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_REG_ADM_STS, new SetValInt_Idx(SetValNWCamSetRegAdmStsNv3));         // 登録と管理の状態
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_CAM_MODEL, new SetValInt_Idx(SetValNWCamSetCamModelNv3));           // カメラ機種
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_CAM_ADR, new SetValString_Idx(SetValNWCamSetCamAdrNv3));             // IPアドレス
            // The MAC address is registered with SetValArrayByte_Idx, so its setter receives a
            // byte array. The camera IP address a few entries above is a string. Code supplying
            // values for these two indices has to respect that difference.
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_CAM_MAC_ADR, new SetValArrayByte_Idx(SetValNWCamSetCamMACAdrNv3));   // Mac アドレス
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_CAM_PORT_NUM, new SetValInt_Idx(SetValNWCamSetCamPortNumNv3));       // ポート番号
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_USER_NAME, new SetValString_Idx(SetValNWCamSetUserNameNv3));         // ユーザ名
            m_fSetValue.Add((int)EDataIndex.index_nNW_CAM_SET_PASSWORD, new SetValString_Idx(SetValNWCamSetPasswordNv3));           // パスワード

            // アラーム レスポンス設定
            m_fSetValue.Add((int)EDataIndex.index_nRES_Q_DATE_LAYOUT, new SetValInt_Idx(SetValRESQDateLayoutNv3));                     // 日付レイアウト
            m_fSetValue.Add((int)EDataIndex.index_nRES_Q_DISK_SAVE, new SetValInt_Idx(SetValRESQDiskSaveNv3));	                     // ディスク記録 2.10.x以前より拡張
            m_fSetValue.Add((int)EDataIndex.index_nRES_Q_ALM_MAIL_SEND, new SetValInt_Idx(SetValRESQAlmMailSendNv3));	             // アラームメール送信 2.10.x以前より拡張
            m_fSetValue.Add((int)EDataIndex.index_nRES_Q_PANP_SEND, new SetValInt_Idx(SetValRESQPANPSendNv3));                     // PANP送信
            m_fSetValue.Add((int)EDataIndex.index_nRES_Q_ST_HOUR, new SetValInt_Idx(SetValRESQStHourNv3));                         // 開始時刻(時)
            m_fSetValue.Add((int)EDataIndex.index_nRES_Q_ST_MIN, new SetValInt_Idx(SetValRESQStMinNv3));                           // 開始時刻(分)
            m_fSetValue.Add((int)EDataIndex.index_nRES_Q_EN_HOUR, new SetValInt_Idx(SetValRESQEnHourNv3));                         // 終了時刻(時)
            m_fSetValue.Add((int)EDataIndex.index_nRES_Q_EN_MIN, new SetValInt_Idx(SetValRESQEnMinNv3));                           // 終了時刻(分)

            // The A response date layout uses SetValInt_dIdx, whereas the Q date layout at the top
            // of the response group uses SetValInt_Idx. The two layouts are separate indices with
            // separate setters and different wrapper signatures.
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_DATE_LAYOUT, new SetValInt_dIdx(SetValRESADateLayoutNv3));                // 日付レイアウト
            // Post time and pre time return to SetValInt_Idx. This sits between the _dIdx date
            // layout and the _tIdx tables that follow, so the A group mixes three wrapper
            // signatures.
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_POSTTIME, new SetValInt_Idx(SetValRESAPosttimeNv3));                      // アラーム継続時間
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_PRE_TIME, new SetValInt_Idx(SetValRESAPreTimetNv3));                      // 記録継続時間
            // The schedule-table and event-table entries all use SetValInt_tIdx, which appears
            // nowhere else in this method. There are seven schedule entries and seven event
            // entries. Both follow the same order: disk save, mail send, PANP send, start hour,
            // start minute, end hour, end minute.
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_SCH_TBL_DISK_SAVE, new SetValInt_tIdx(SetValRESATimeSchTblDiskSaveNv3));       // スケジュール時 ディスク記録
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_SCH_TBL_ALM_MAIL_SEND, new SetValInt_tIdx(SetValRESATimeSchTblAlmMailSendNv3));	// スケジュール時 アラームメール送信
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_SCH_TBL_PANP_SEND, new SetValInt_tIdx(SetValRESATimeSchTblPANPSendNv3));            // スケジュール時 PANP送信
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_SCH_TBL_ST_HOUR, new SetValInt_tIdx(SetValRESATimeSchTblStHourNv3));               // スケジュール時 開始時刻(時)
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_SCH_TBL_ST_MIN, new SetValInt_tIdx(SetValRESATimeSchTblStMinNv3));                 // スケジュール時 開始時刻(分)
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_SCH_TBL_EN_HOUR, new SetValInt_tIdx(SetValRESATimeSchTblEnHourNv3));               // スケジュール時 終了時刻(時)
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_SCH_TBL_EN_MIN, new SetValInt_tIdx(SetValRESATimeSchTblEnMinNv3));                 // スケジュール時 終了時刻(分)
            // The event-table block mirrors the schedule-table block above field for field, each
            // with its own setter. Keeping the two blocks in the same order makes each schedule
            // entry line up with its event counterpart.
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_EVT_TBL_DISK_SAVE, new SetValInt_tIdx(SetValRESATimeEvtTblDiskSaveNv3));            // 占有イベント時 ディスク記録
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_EVT_TBL_ALM_MAIL_SEND, new SetValInt_tIdx(SetValRESATimeEvtTblAlmMailSendNv3));	// 占有イベント時 アラームメール送信
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_EVT_TBL_PANP_SEND, new SetValInt_tIdx(SetValRESATimeEvtTblPANPSendNv3));             // 占有イベント時 PANP送信
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_EVT_TBL_ST_HOUR, new SetValInt_tIdx(SetValRESATimeEvtTblStHourNv3));                // 占有イベント時 開始時刻(時)
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_EVT_TBL_ST_MIN, new SetValInt_tIdx(SetValRESATimeEvtTblStMinNv3));                  // 占有イベント時 開始時刻(分)
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_EVT_TBL_EN_HOUR, new SetValInt_tIdx(SetValRESATimeEvtTblEnHourNv3));                // 占有イベント時 終了時刻(時)
            m_fSetValue.Add((int)EDataIndex.index_nRES_A_TIME_EVT_TBL_EN_MIN, new SetValInt_tIdx(SetValRESATimeEvtTblEnMinNv3));                  // 占有イベント時 終了時刻(分)

            // The rate total and the quality state are registered as single SetValInt entries
            // between two _Idx groups. Their setters use the plain signature, unlike the response
            // and camera-record entries on either side.
            m_fSetValue.Add((int)EDataIndex.index_nRES_RECORD_R_RATE, new SetValInt(SetValRESQRRateNv3));                            // (登録と管理機器のみ)レート合計 2.30.x以降から拡張
            m_fSetValue.Add((int)EDataIndex.index_nRES_RECORD_R_RATE_QUALITY, new SetValInt(SetValRESQRRateQualityNv3));           // (登録と管理機器のみ)画質状態

            // The camera-record group has seven SetValInt_Idx entries: rate, resolution, quality,
            // audio, schedule recording, disk save and schedule. Each setter takes its value
            // through the _Idx form.
            m_fSetValue.Add((int)EDataIndex.index_nRES_RECORD_CAM_RATE, new SetValInt_Idx(SetValRESARCamRateNv3));                  // レート
            m_fSetValue.Add((int)EDataIndex.index_nRES_RECORD_CAM_RESOLVE, new SetValInt_Idx(SetValRESARCamResolveNv3));            // 解像度
            m_fSetValue.Add((int)EDataIndex.index_nRES_RECORD_CAM_QUALITY, new SetValInt_Idx(SetValRESARCamQualityNv3));            // 画質
            m_fSetValue.Add((int)EDataIndex.index_nRES_RECORD_CAM_AUDIO, new SetValInt_Idx(SetValRESARCamAudioNv3));                // 音声記録
            m_fSetValue.Add((int)EDataIndex.index_nRES_RECORD_CAM_SCH_REC, new SetValInt_Idx(SetValRESARCamSchRecNv3));             // スケジュール記録
            m_fSetValue.Add((int)EDataIndex.index_nRES_RECORD_CAM_DISK_SAVE, new SetValInt_Idx(SetValRESARCamDiskSaveNv3));         // ディスク記録 2.10.x以前より拡張
            m_fSetValue.Add((int)EDataIndex.index_nRES_RECORD_CAM_SCHEDULE, new SetValInt_Idx(SetValRESARCamScheduleNv3));          // スケジュール

            // イベント記録設定
            m_fSetValue.Add((int)EDataIndex.index_nRE_ALM_OUT_TIME, new SetValInt(SetValREEAlmOutTimeNv3));     // アラーム継続時間
            m_fSetValue.Add((int)EDataIndex.index_nRE_ALM_BUZZ, new SetValInt(SetValREEAlmBuzzNv3));            // アラーム時内蔵ブザー
            m_fSetValue.Add((int)EDataIndex.index_nRE_ALM_AUT_RESET, new SetValInt(SetValREEAlmAutoResetNv3));  // アラーム時 自動リセット
            m_fSetValue.Add((int)EDataIndex.index_nRE_ALM_MESSAGE, new SetValInt(SetValREEAlmMessageNv3));      // アラーム時 メッセージ表示

            // メインモニタ表示設定
            m_fSetValue.Add((int)EDataIndex.index_nRE_MAIN_MONI_SPOT, new SetValInt(SetValREEMainMoniSpotNv3));      // スポット表示 出力端子
            // The four alarm-input sources (terminal, site, command, face) repeat one pattern.
            // Mode, statistics mode and log write are SetValInt. The alarm-output and alarm-input
            // assignments are SetValInt_Idx. The camera-record and camera-preset assignments are
            // SetValInt_dIdx. Each source keeps this order, so the four blocks can be read side by
            // side.
            m_fSetValue.Add((int)EDataIndex.index_nRE_TRM_ALM_ALM_MODE, new SetValInt(SetValRETrmAlmAlmModeNv3));    // 外部アラーム入力 記録モード
            m_fSetValue.Add((int)EDataIndex.index_nRE_TRM_ALM_TOUKEI_MODE, new SetValInt(SetValRETrmAlmToukeiModeNv3));      // 外部アラーム入力 統計モード
            m_fSetValue.Add((int)EDataIndex.index_nRE_TRM_ALM_LOG_WRITE, new SetValInt(SetValRETrmAlmLogWriteNv3));         // 外部アラーム入力 ログ記録
            m_fSetValue.Add((int)EDataIndex.index_nRE_TRM_ALM_ALM_NO_ALM_OUT, new SetValInt_Idx(SetValRETrmAlmAlmNoAlmOutNv3));// 外部アラーム入力 割り当て アラーム出力
            m_fSetValue.Add((int)EDataIndex.index_nRE_TRM_ALM_ALM_NO_ALM_IN, new SetValInt_Idx(SetValRETrmAlmAlmNoAlmInNv3));    // 外部アラーム入力 割り当て アラーム入力
            m_fSetValue.Add((int)EDataIndex.index_nRE_TRM_ALM_ALM_NO_CAM_REC, new SetValInt_dIdx(SetValRETrmAlmAlmNoCamRecNv3));       // 外部アラーム入力 割り当て カメラ記録
            m_fSetValue.Add((int)EDataIndex.index_nRE_TRM_ALM_ALM_NO_CAM_PRESET, new SetValInt_dIdx(SetValRETrmAlmAlmNoCamPresetNv3));   // 外部アラーム入力 割り当て カメラプリセット
            // The site alarm block has the same seven entries and wrappers as the terminal block
            // above, with its own setters.
            m_fSetValue.Add((int)EDataIndex.index_nRE_SITE_ALM_ALM_MODE, new SetValInt(SetValRESiteAlmAlmModeNv3));      // 拠点間アラーム入力 記録モード
            m_fSetValue.Add((int)EDataIndex.index_nRE_SITE_ALM_TOUKEI_MODE, new SetValInt(SetValRESiteAlmToukeiModeNv3));// 拠点間アラーム入力 統計モード
            m_fSetValue.Add((int)EDataIndex.index_nRE_SITE_ALM_LOG_WRITE, new SetValInt(SetValRESiteAlmLogWriteNv3));      // 拠点間アラーム入力 ログ記録
            m_fSetValue.Add((int)EDataIndex.index_nRE_SITE_ALM_ALM_NO_ALM_OUT, new SetValInt_Idx(SetValRESiteAlmAlmNoAlmOutNv3));    // 拠点間アラーム入力 割り当て アラーム出力
            m_fSetValue.Add((int)EDataIndex.index_nRE_SITE_ALM_ALM_NO_ALM_IN, new SetValInt_Idx(SetValRESiteAlmAlmNoAlmInNv3));      // 拠点間アラーム入力 割り当て アラーム入力
            m_fSetValue.Add((int)EDataIndex.index_nRE_SITE_ALM_ALM_NO_CAM_REC, new SetValInt_dIdx(SetValRESiteAlmAlmNoCamRecNv3));         // 拠点間アラーム入力 割り当て カメラ記録
            m_fSetValue.Add((int)EDataIndex.index_nRE_SITE_ALM_ALM_NO_CAM_PRESET, new SetValInt_dIdx(SetValRESiteAlmAlmNoCamPresetNv3));   // 拠点間アラーム入力 割り当て カメラプリセット
            // The command alarm block repeats the same seven-entry shape, with its own setters.
            m_fSetValue.Add((int)EDataIndex.index_nRE_CMD_ALM_ALM_MODE, new SetValInt(SetValRECmdAlmAlmModeNv3));      // コマンドアラーム入力 記録モード
            m_fSetValue.Add((int)EDataIndex.index_nRE_CMD_ALM_TOUKEI_MODE, new SetValInt(SetValRECmdAlmToukeiModeNv3));// コマンドアラーム入力 統計モード
            m_fSetValue.Add((int)EDataIndex.index_nRE_CMD_ALM_LOG_WRITE, new SetValInt(SetValRECmdAlmLogWriteNv3));         // コマンドアラーム入力 ログ記録
            m_fSetValue.Add((int)EDataIndex.index_nRE_CMD_ALM_ALM_NO_ALM_OUT, new SetValInt_Idx(SetValRECmdAlmAlmNoAlmOutNv3));// コマンドアラーム入力 割り当て アラーム出力
            m_fSetValue.Add((int)EDataIndex.index_nRE_CMD_ALM_ALM_NO_ALM_IN, new SetValInt_Idx(SetValRECmdAlmAlmNoAlmInNv3));    // コマンドアラーム入力 割り当て アラーム入力
            m_fSetValue.Add((int)EDataIndex.index_nRE_CMD_ALM_ALM_NO_CAM_REC, new SetValInt_dIdx(SetValRECmdAlmAlmNoCamRecNv3));       // コマンドアラーム入力 割り当て カメラ記録
            m_fSetValue.Add((int)EDataIndex.index_nRE_CMD_ALM_ALM_NO_CAM_PRESET, new SetValInt_dIdx(SetValRECmdAlmAlmNoCamPresetNv3));   // コマンドアラーム入力 割り当て カメラプリセット
            // The face alarm block follows the same pattern, but it is the only source with a
            // second mode index. It therefore has eight entries instead of seven.
            m_fSetValue.Add((int)EDataIndex.index_nRE_FACE_ALM_ALM_MODE, new SetValInt(SetValREFaceAlmAlmModeNv3));      // 顔認識アラーム入力 記録モード
            // index_nRE_FACE_ALM_ALM_MODE_2 is bound to the same SetValREFaceAlmAlmModeNv3 setter
            // as the entry above. Both indices route into one method, so any change to that setter
            // affects both keys.
            m_fSetValue.Add((int)EDataIndex.index_nRE_FACE_ALM_ALM_MODE_2, new SetValInt(SetValREFaceAlmAlmModeNv3));    // 顔認識アラーム入力 記録モード
            m_fSetValue.Add((int)EDataIndex.index_nRE_FACE_ALM_TOUKEI_MODE, new SetValInt(SetValREFaceAlmToukeiModeNv3));// 顔認識アラーム入力 統計モード
            m_fSetValue.Add((int)EDataIndex.index_nRE_FACE_ALM_LOG_WRITE, new SetValInt(SetValREFaceAlmLogWriteNv3));      // 顔認識アラーム入力 ログ記録
            m_fSetValue.Add((int)EDataIndex.index_nRE_FACE_ALM_ALM_NO_ALM_OUT, new SetValInt_Idx(SetValREFaceAlmAlmNoAlmOutNv3));    // 顔認識アラーム入力 割り当て アラーム出力
            m_fSetValue.Add((int)EDataIndex.index_nRE_FACE_ALM_ALM_NO_ALM_IN, new SetValInt_Idx(SetValREFaceAlmAlmNoAlmInNv3));      // 顔認識アラーム入力 割り当て アラーム入力
            m_fSetValue.Add((int)EDataIndex.index_nRE_FACE_ALM_ALM_NO_CAM_REC, new SetValInt_dIdx(SetValREFaceAlmAlmNoCamRecNv3));         // 顔認識アラーム入力 割り当て カメラ記録
            m_fSetValue.Add((int)EDataIndex.index_nRE_FACE_ALM_ALM_NO_CAM_PRESET, new SetValInt_dIdx(SetValREFaceAlmAlmNoCamPresetNv3));   // 顔認識アラーム入力 割り当て カメラプリセット

            // The three common event settings (record mode, alarm hold, site alarm port) are plain
            // SetValInt entries, registered after all four alarm-input blocks.
            m_fSetValue.Add((int)EDataIndex.index_nRE_EVNT_COMM_REC_MODE, new SetValInt(SetValREEvntCommRecModeNv3));                    // 共通設定 記録モード
            m_fSetValue.Add((int)EDataIndex.index_nRE_EVNT_COMM_ALM_HOLD, new SetValInt(SetValREEvntCommAlmHoldNv3));                    // 共通設定 アラーム保持
            m_fSetValue.Add((int)EDataIndex.index_nRE_EVNT_COMM_SITE_ALMPORT, new SetValInt(SetValREEvntCommSiteAlmPortNv3));            // 拠点間アラーム入力端子

            // 画面表示設定
            m_fSetValue.Add((int)EDataIndex.index_nDISP_MAIN_MONI_CAM_TIME_POSI, new SetValInt(SetValDISPMainMoniCamTimePosiNv3));      // メインモニタ表示 時刻表示の出力端子
            m_fSetValue.Add((int)EDataIndex.index_nDISP_MAIN_MONI_CAM_TITLE_POSI, new SetValInt(SetValDISPMainMoniCamTitlePosiNv3));    // メインモニタ表示 カメラタイトル表示の出力端子
            m_fSetValue.Add((int)EDataIndex.index_nDISP_MAIN_MONI_CAM_TITLE_CAM_DISP_TITLE, new SetValString_Idx(SetValDISPMainMoniCamTitleCamDispTitleNv3)); // 表示カメラ マルチ カメラタイトル

            //ライブモニタ
            m_fSetValue.Add((int)EDataIndex.index_nDISP_LIVE_MONI_MODE, new SetValInt(SetValDISPLiveMoniModeNv3));                   // 順次変更モード 有無
            m_fSetValue.Add((int)EDataIndex.index_nDISP_LIVE_MONI_MODE_2, new SetValInt(SetValDISPLiveMoniModeNv3));                 // 順次変更モード 有無
            // The duration is a plain int setter. The secret-view flag after it is a plain
            // SetValBool.
            m_fSetValue.Add((int)EDataIndex.index_nDISP_LIVE_MONI_DURATION, new SetValInt(SetValDISPLiveMoniDurationNv3));           // 順次変更モード 表示時間
            m_fSetValue.Add((int)EDataIndex.index_bDISP_LIVE_MONI_SECRET_VIEW, new SetValBool(SetValDISPLiveMoniSecretViewNv3));     // プライバシー保護カメラ再生の許可 有無
            // The live sequence index carries the b letter but is registered with SetValInt_Idx.
            // The wrapper, not the letter after index_, decides which value type the setter takes.
            // The same holds for several network and user entries further down.
            m_fSetValue.Add((int)EDataIndex.index_bDISP_LIVE_MONI_LIVE_SEQ, new SetValInt_Idx(SetValDISPLiveMoniLiveSeqNv3));        // ライブシーケンス

            // 共通
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_DISP_DIM, new SetValBool(SetValDISPCommonDispDimNv3));                               // 表示抑止機能 メインモニタ
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_DISP_OFF, new SetValBool(SetValDISPCommonDispOffNv3));                               // 表示抑止機能 時刻・カメラ番号色
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_EVENT_DIM_CLEAR, new SetValBool(SetValDISPCommonEventDimClearNv3));                   // 表示抑止解除の設定 アラーム発生時解除
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_ERROR_DIM_CLEAR, new SetValBool(SetValDISPCommonErrorDimClearNv3));                   // 表示抑止解除の設定 エラー発生時解除
            m_fSetValue.Add((int)EDataIndex.index_nDISP_COMMON_AUDIO_HOLD, new SetValInt(SetValDISPCommonAudioHoldNv3));                             // 音声出力の設定 保持設定
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_AUTO_HIDDEN, new SetValBool(SetValDISPCommonAutoHiddenNv3));                           // メニューの自動消去 有無
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_HIGH_RESOLUTION, new SetValBool(SetValDISPCommonHighResolutionNv3));                   // 表示画質 カメラ取り込み画像をカメラ解像度で表示 
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_FIT_MODE_MONI, new SetValBool(SetValDISPCommonFitModeMoniNv3));                       // ライブ/アラーム表示のアスペクト比 変更を抑止する

            // ネットワークビューア表示接続設定
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_FIT_MODE_NET, new SetValBool(SetValDISPCommonFitModeNetNv3));                               // ネットワークビューア接続時表示 変更を抑止する
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_SUB_DETECT, new SetValBool(SetValDISPCommonSubDetectNv3));                                  // 外部モニタを検知する
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_LIVE_OFF, new SetValBool(SetValDISPCommonLiveOffNv3));                                      // 出力映像を制限する設定 ライブ出力
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_SUB_TITLE_OFF, new SetValBool(SetValDISPCommonSubTitleOffNv3));                             // 出力映像を制限する設定 カメラ番号・タイトル・時刻出力
            m_fSetValue.Add((int)EDataIndex.index_bDISP_COMMON_SCREEN_SEL, new SetValBool_Idx(SetValDISPCommonScreenSelNv3));                             // 出力画面選択

            // ネットワーク
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_LINE_SPEED, new SetValInt(SetValNWNwBaseLineSpeedNv3));                       // ネットワーク回線速度
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_NET_CTRL, new SetValInt(SetValNWNwBaseNetCtrlNv3));                           // ネットワーク帯域制御
            m_fSetValue.Add((int)EDataIndex.index_bNW_NW_BASE_FTP_ALTER, new SetValBool(SetValNWNwBaseFTPAlterNv3));                        // FTP送信時サーバ応答遅延回避機能
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_FTP_PORT, new SetValInt(SetValNWNwBaseFtpPortNv3));                           // ポート番号(FTP)
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_HTTP_PORT, new SetValInt(SetValNWNwBaseHttpPortNv3));                         // ポート番号(HTTP)
            // The three IPv4 entries (address, subnet mask, gateway) use SetValArrayByte_Idx, and
            // the DHCP flag uses SetValBool_Idx. The IPv4 values are byte arrays supplied through
            // the _Idx form. Their index names carry the n letter while the wrappers are
            // byte-array and bool ones.
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_IP_ADR4_IP_ADR, new SetValArrayByte_Idx(SetValNWNwBaseIpAdr4IpAdrNv3));      // IPアドレス
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_IP_ADR4_NET_MASK, new SetValArrayByte_Idx(SetValNWNwBaseIpAdr4NetMaskNv3));   // サブネットマスク
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_IP_ADR4_GATE_WAY, new SetValArrayByte_Idx(SetValNWNwBaseIpAdr4GateWayNv3));   // ゲードウェイ
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_IP_ADR4_DHCP_MODE, new SetValBool_Idx(SetValNWNwBaseIpAdr4DhcpModeNv3));      // IPアドレス 動的に取得する
            // The IPv6 mode is registered as SetValBool although its index name carries the n
            // letter. The prefix length is plain SetValInt.
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_IP_ADR6_MODE, new SetValBool(SetValNWNwBaseIpAdr6ModeNv3));                    // IPアドレスの設定
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_IP_ADR6_PREFIX_LEN, new SetValInt(SetValNWNwBaseIpAdr6PrefixLenNv3));         // プレフィックス長
            // The IPv6 address and gateway use plain SetValArrayByte with no _Idx form, unlike
            // their IPv4 counterparts. Code that fills both address families cannot share one
            // setter shape.
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_IP_ADR6_IP_ADR, new SetValArrayByte(SetValNWNwBaseIpAdr6IpAdrNv3));           // アドレス
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_BASE_IP_ADR6_GATE_WAY, new SetValArrayByte(SetValNWNwBaseIpAdr6GateWayNv3));       // ゲードウェイ

            // ネットワーク DNS
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DNS_MODE, new SetValInt(SetValNWNwDNSModeNv3));                            // DHCPからDNSサーバを受け取る
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DNS_PRIMARY_ADR, new SetValString(SetValNWNwDNSPrimaryAdrNv3));            // プライマリ
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DNS_SECONDARY_ADR, new SetValString(SetValNWNwDNSSecondaryAdrNv3));        // セカンダリ
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DNS_DOMAIN_NAME, new SetValString(SetValNWNwDNSDomainNameNv3));            // ドメイン名

            // ネットワーク DDNS
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_MODE, new SetValInt(SetValNWNwDdnsModeNv3));                                          // 設定変更
            m_fSetValue.Add((int)EDataIndex.index_bNW_NW_DDNS_TR069_ENABLE, new SetValBool(SetValNWNwDdnsTr069EnableNv3));                              // TR069の有効/無効
            m_fSetValue.Add((int)EDataIndex.index_bNW_NW_DDNS_VIEW_NET_ENABLE, new SetValBool(SetValNWNwDdnsViewNetEnableNv3));                        // ビューワーの有効/無効
            m_fSetValue.Add((int)EDataIndex.index_bNW_NW_DDNS_UPDATE_ENABLE, new SetValBool(SetValNWNwDdnsUpdateEnableNv3));                           // DDNSの有効/無効
            // The TR069 entries come first among the per-service groups. The viewer entries follow
            // with the same four fields, and the update service ends with a host name instead of
            // the two URLs.
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_TR069_ACCESS_INTERVAL, new SetValInt(SetValNWNwDdnsTr069AccessIntervalNv3));             // アクセス間隔
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_TR069_REGIST_STATUS, new SetValInt(SetValNWNwDdnsTr069RegistStatusNv3));                 // 登録状態
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_TR069_RECORDER_UR_L, new SetValString(SetValNWNwDdnsTr069RecorderURLNv3));               // レコーダーのURL
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_TR069_SERVICE_UR_L, new SetValString(SetValNWNwDdnsTr069ServiceURLNv3));                 // REMOTE SERVICEのURL
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_VIEW_NET_ACCESS_INTERVAL, new SetValInt(SetValNWNwDdnsViewNetAccessIntervalNv3));        // アクセス間隔
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_VIEW_NET_REGIST_STATUS, new SetValInt(SetValNWNwDdnsViewNetRegistStatusNv3));            // 登録状態
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_VIEW_NET_RECORDER_UR_L, new SetValString(SetValNWNwDdnsViewNetRecorderURLNv3));          // レコーダーのURL
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_VIEW_NET_SERVICE_UR_L, new SetValString(SetValNWNwDdnsViewNetServiceURLNv3));            // REMOTE SERVICEのURL
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_UPDATE_ACCESS_INTERVAL, new SetValInt(SetValNWNwDdnsUpdateAccessIntervalNv3));          // アクセス間隔
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_UPDATE_REGIST_STATUS, new SetValInt(SetValNWNwDdnsUpdateRegistStatusNv3));              // 登録状態
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_DDNS_UPDATE_HOST_NAME, new SetValString(SetValNWNwDdnsUpdateHostNameNv3));                  // 登録ホスト

            // ネットワーク Mail
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_SMTP_PORT, new SetValInt(SetValNWNwMailSmtpPortNv3));                          // ポート番号(SMTP)
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_AUTH_CHECK, new SetValInt(SetValNWNwMailAuthCheckNv3));                        // ブルートフォース攻撃対策
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_SSL, new SetValInt(SetValNWNwMailSslNv3));                                     // 暗号化通信(SSL)
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_SMTP_SVR_ADR, new SetValString(SetValNWNwMailSmtpSvrAdrNv3));                  // SMTPサーバー名
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_POP_SVR_ADR, new SetValString(SetValNWNwMailPopSvrAdrNv3));                    // POPサーバー名
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_USER_NAME, new SetValString(SetValNWNwMailUserNameNv3));                      // ユーザー名
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_PASSWORD, new SetValString(SetValNWNwMailPasswordNv3));                        // パスワード
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_FROM_MAIL_ADR, new SetValString(SetValNWNwMailFromMailAdrNv3));               // アドレス
            // The three destination entries use the _Idx form: the address as SetValString_Idx,
            // and the error and alarm notification switches as SetValInt_Idx.
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_TO_MAIL_ADR_MAIL_ADR, new SetValString_Idx(SetValNWNwMailToMailAdrMailAdrNv3));// 宛先アドレス
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_TO_MAIL_ADR_ERROR, new SetValInt_Idx(SetValNWNwMailToMailAdrErrorNv3));        // エラー通知
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_MAIL_TO_MAIL_ADR_ALARM, new SetValInt_Idx(SetValNWNwMailToMailAdrAlarmNv3));        // アラーム通知

            // ネットワーク PANP
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_PANP_PANP_PROT, new SetValInt(SetValNWNwPanpPanpProtNv3));                                                            // プロトコル種別
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_PANP_RETRY_COUNT, new SetValInt(SetValNWNwPanpRetryCountNv3));                                                        // リトライ回数
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_PANP_TO_PANP_ADR_PANP_ADR, new SetValString_Idx(SetValNWNwPanpToPanpAdrPanpAdrNv3));                                   // 送信先アドレス

            // ネットワーク 時刻
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_NTP_MODE, new SetValBool(SetValNWNwNtpModeNv3));                                               // 表示時刻調整
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_NTP_SVR_ADR, new SetValString(SetValNWNwNtpSvrAdrNv3));                                        // ネットワーク調整
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_NTP_SVR_ADR2, new SetValString(SetValNWNwNtpSvrAdr2Nv3));                                       // ネットワーク調整

            // ネットワーク SNMP
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_SNMP_COMMUNITY, new SetValString(SetValNWNwSnmpCommunityNv3));                     // 読み取り/書き込みコミュニティ
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_SNMP_CONTACT, new SetValString(SetValNWNwSnmpContactNv3));                         // 連絡先
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_SNMP_SYSTEM_NAME, new SetValString(SetValNWNwSnmpSystemNameNv3));                  // システム名
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_SNMP_LOCATION, new SetValString(SetValNWNwSnmpLocationNv3));                       // 設置場所

            // ネットワーク FTP
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_FTP_FTP_SVR_ADR, new SetValString(SetValNWNwFtpFtpSvrAdrNv3));                     // FTPサーバーのアドレス
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_FTP_USER_NAME, new SetValString(SetValNWNwFtpUserNameNv3));                        // ユーザー名
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_FTP_PASSWORD, new SetValString(SetValNWNwFtpPasswordNv3));                         // パスワード
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_FTP_CTRL_MODE, new SetValInt(SetValNWNwFtpCtrlModeNv3));                           // アップロード制御
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_FTP_FTP_ALM_SND_SVR_DIR_NAME, new SetValString(SetValNWNwFtpFtpAlmSndSvrDirNameNv3)); // アップロード先ディレクトリ
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_FTP_FTP_ALM_SND_ALTER, new SetValInt(SetValNWNwFtpFtpAlmSndAlterNv3));                     // FTPサーバの応答が停止時の対応
            // The pre-send and post-send times are separate plain SetValInt entries with their own
            // setters, registered at the end of the FTP group.
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_FTP_FTP_ALM_SND_SND_TIME_PRE_SEND, new SetValInt(SetValNWNwFtpFtpAlmSndSndTimePreSendNv3));             // FTP送信時刻 録画記録 27.0.0追加
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_FTP_FTP_ALM_SND_SND_TIME_POST_SEND, new SetValInt(SetValNWNwFtpFtpAlmSndSndTimePostSendNv3));           // FTP送信時刻 26.0.0追加

            // プロキシサーバー
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_PROXY_PROXY, new SetValInt(SetValNWNwProxyProxyNv3));                                      // プロキシ サーバ設定
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_PROXY_PROXY_PORT, new SetValInt(SetValNWNwProxyProxyPortNv3));                             // ポート
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_PROXY_PROXY_ADR, new SetValString(SetValNWNwProxyProxyAdrNv3));                            // アドレス
            m_fSetValue.Add((int)EDataIndex.index_nNW_NW_PROXY_PROXY_EXCEPT_ADR, new SetValString(SetValNWNwProxyProxyExceptAdrNv3));               // プロキシサーバーを使用しないアドレス 26.0.0追加

            // ユーザ
            m_fSetValue.Add((int)EDataIndex.index_bUSR_USR_BASE_AUTO_LOGIN, new SetValBool(SetValUSRUsrBaseAutoLoginNv3));                      // 自動ログイン機能
            m_fSetValue.Add((int)EDataIndex.index_bUSR_USR_BASE_EASY_LOGIN, new SetValBool(SetValUSRUsrBaseEasyLoginNv3));                      // 簡易ログイン機能 ユーザ
            m_fSetValue.Add((int)EDataIndex.index_nUSR_USR_BASE_AUTO_LOGOUT, new SetValInt(SetValUSRUsrBaseAutoLogoutNv3));                    // 操作をしないとき ユーザ
            m_fSetValue.Add((int)EDataIndex.index_bUSR_USR_BASE_NW_USER, new SetValBool(SetValUSRUsrBaseNWUserNv3));                            // ユーザ名チェック機能 ユーザ
            m_fSetValue.Add((int)EDataIndex.index_bUSR_USR_BASE_NW_HOST, new SetValBool(SetValUSRUsrBaseNWHostNv3));                            // ホスト名チェック機能 ユーザ
            // The permission flags from live control through setup read/write use SetValBool_Idx.
            // The camera-display restriction that follows uses SetValBool_dIdx, the only bool
            // entry in this method with the _dIdx form.
            m_fSetValue.Add((int)EDataIndex.index_bUSR_LEVEL_LIVE_CTRL, new SetValBool_Idx(SetValUSRLevelLiveCtrlNv3));                         // ライブカメラ制御 権限
            m_fSetValue.Add((int)EDataIndex.index_bUSR_LEVEL_CAM_CTRL, new SetValBool_Idx(SetValUSRLevelCamCtrlNv3));                           // ネットワークカメラ制御 権限
            m_fSetValue.Add((int)EDataIndex.index_bUSR_LEVEL_PLAY_SRCH, new SetValBool_Idx(SetValUSRLevelPlaySrchNv3));                         // 再生/検索処理 権限
            m_fSetValue.Add((int)EDataIndex.index_bUSR_LEVEL_COPY, new SetValBool_Idx(SetValUSRLevelCopyNv3));                                  // DVDへ書き出し処理 権限
            m_fSetValue.Add((int)EDataIndex.index_bUSR_LEVEL_ALARM_RESET, new SetValBool_Idx(SetValUSRLevelAlarmResetNv3));                      // アラーム表示解除処理 権限
            m_fSetValue.Add((int)EDataIndex.index_bUSR_LEVEL_ERROR_RESET, new SetValBool_Idx(SetValUSRLevelErrorResetNv3));                      // エラー表示解除処理 権限
            m_fSetValue.Add((int)EDataIndex.index_bUSR_LEVEL_SETUP_RW, new SetValBool_Idx(SetValUSRLevelSetupRWNv3));                            // 設定ファイル 書き出し/読み込み 権限
            m_fSetValue.Add((int)EDataIndex.index_bUSR_CAM_PRATITION_CAM_DISP, new SetValBool_dIdx(SetValUSRCamPratitionCamDispNv3));            // マルチ表示カメラ 制限内容 権限
            // The admin and user registration groups mirror each other with five entries each. The
            // user name and password are SetValString_Idx, the registration flag is
            // SetValBool_Idx, and the level and start monitor are SetValInt_Idx. All of these
            // index names carry the b letter regardless of wrapper.
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_ADMIN_USER_NAME, new SetValString_Idx(SetValUSRAddAdminUserNameNv3));                 // ユーザ名 ユーザ登録
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_ADMIN_PASSWORD, new SetValString_Idx(SetValUSRAddAdminPasswordNv3));                  // パスワード ユーザ登録
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_ADMIN_REG, new SetValBool_Idx(SetValUSRAddAdminRegNv3));                              // ユーザ登録 ユーザ登録
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_ADMIN_LEVEL, new SetValInt_Idx(SetValUSRAddAdminLevelNv3));                          // ユーザレベル ユーザ登録
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_ADMIN_START_MONI, new SetValInt_Idx(SetValUSRAddAdminStartMoniNv3));                 // 起動時の画面 ユーザ登録
            // The user registration block repeats the admin block's five wrappers in the same
            // order, with its own setters.
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_USER_USER_NAME, new SetValString_Idx(SetValUSRAddUserUserNameNv3));                  // ユーザ名 ユーザ登録
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_USER_PASSWORD, new SetValString_Idx(SetValUSRAddUserPasswordNv3));                   // パスワード ユーザ登録
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_USER_REG, new SetValBool_Idx(SetValUSRAddUserRegNv3));                               // ユーザ登録 ユーザ登録
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_USER_LEVEL, new SetValInt_Idx(SetValUSRAddUserLevelNv3));                           // ユーザレベル ユーザ登録
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_USER_START_MONI, new SetValInt_Idx(SetValUSRAddUserStartMoniNv3));                  // 起動時の画面 ユーザ登録
            // The password-change user name and the auto-login user name are plain SetValString,
            // unlike the registration user names above, which use the _Idx form.
            m_fSetValue.Add((int)EDataIndex.index_bUSR_PSD_USER_USER_NAME, new SetValString(SetValUSRPsdUserUserNameNv3));                      // ユーザ名 パスワードの変更
            m_fSetValue.Add((int)EDataIndex.index_bUSR_AUTO_LOGIN_USER_USER_NAME, new SetValString(SetValUSRAutoLoginUserUserNameNv3));        // ユーザ名 自動でログイン
            // The host settings use the same shape as user registration without a password: a host
            // address as SetValString_Idx, then registration, level and start monitor in the _Idx
            // forms.
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_HOST_HOST_ADR, new SetValString_Idx(SetValUSRAddHostHostAdrNv3));                    // ホストアドレス ホストの設定
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_HOST_REG, new SetValBool_Idx(SetValUSRAddHostRegNv3));                               // ユーザ登録 ホストの設定
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_HOST_LEVEL, new SetValInt_Idx(SetValUSRAddHostLevelNv3));                            // ユーザレベル ホストの設定
            m_fSetValue.Add((int)EDataIndex.index_bUSR_ADD_HOST_START_MONI, new SetValInt_Idx(SetValUSRAddHostStartMoniNv3));                   // 起動時の画面 ホストの設定

            // 保守
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_ERROR_BUZZER, new SetValInt(SetValMAINTErrorBuzzerNv3));      // エラー発生時の処理 内蔵ブザー
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_ERROR_OUT, new SetValInt(SetValMAINTErrorOutNv3));            // エラー発生時の処理 外部出力端子
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_NW_LINK_CHECK, new SetValInt(SetValMAINTNwLinkCheckNv3));    // ネットワークケーブルの接続確認 NW切断時，内蔵ブザー
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_HOUR_METER_WARN, new SetValInt(SetValMAINTHourMeterWarnNv3));// 時間計設置の際のアラーム設定 内蔵ブザー
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_HDD_AUTO_DEL, new SetValInt(SetValMAINTHDDAutoDelNv3));          // HDDが一杯になったとき
            m_fSetValue.Add((int)EDataIndex.index_bMAINT_PASSWORD_REQUIRED, new SetValBool(SetValMAINTPasswordRequiredNv3));    // パスワード必要の入力機能
            m_fSetValue.Add((int)EDataIndex.index_bMAINT_AUTO_SET_TIME, new SetValBool(SetValMAINTAutoSetTimeNv3));                // 時刻設定を自動でゼロ時に合わせる

            // The end thresholds here and the rest thresholds below form two parallel sets of four
            // SetValInt entries, in the order normal, event, DVD, SD. Each threshold has its own
            // setter, so nothing in this table ties an end value to its rest value.
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_DISK_END_NORMAL, new SetValInt(SetValMAINTDiskEndNormalNv3));      // DISK残量警告閾値 Normal
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_DISK_END_EVENT, new SetValInt(SetValMAINTDiskEndEventNv3));        // DISK残量警告閾値 Event
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_DISK_END_DVD, new SetValInt(SetValMAINTDiskEndDVDNv3));            // DISK残量警告閾値 DVD
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_DISK_END_SD, new SetValInt(SetValMAINTDiskEndSDNv3));              // DISK残量警告閾値 SD

            // The rest thresholds follow the same normal, event, DVD, SD order as the end
            // thresholds above.
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_DISK_REST_NORMAL, new SetValInt(SetValMAINTDiskRestNormalNv3));    // DISK残量復帰閾値 Normal
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_DISK_REST_EVENT, new SetValInt(SetValMAINTDiskRestEventNv3));      // DISK残量復帰閾値 Event
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_DISK_REST_DVD, new SetValInt(SetValMAINTDiskRestDVDNv3));          // DISK残量復帰閾値 DVD
            m_fSetValue.Add((int)EDataIndex.index_nMAINT_DISK_REST_SD, new SetValInt(SetValMAINTDiskRestSDNv3));            // DISK残量復帰閾値 SD

            // スケジュール設定
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_TIME_ST_HOUR, new SetValInt_dIdx(SetValSCRCTtblTimeStHourNv3));      // 開始時刻(時)
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_TIME_ST_MIN, new SetValInt_dIdx(SetValSCRCTtblTimeStMinNv3));        // 開始時刻(分)
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_TIME_EN_HOUR, new SetValInt_dIdx(SetValSCRCTtblTimeEnHourNv3));      // 終了時刻(時)
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_TIME_EN_MIN, new SetValInt_dIdx(SetValSCRCTtblTimeEnMinNv3));        // 終了時刻(分)

            // The seven item switches (schedule record mode, event mode, FTP, PANP, mail, message,
            // disk save) follow the four time bounds, all with the _dIdx form.
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_ITEM_SCH_REC_MODE, new SetValInt_dIdx(SetValSCRCTtblTimeScheduleRecModeNv3));  // ***ネットワーク再生データの記録時*** スケジュール記録モード
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_ITEM_EVT_MODE, new SetValInt_dIdx(SetValSCRCTtblTimeEventModeNv3));             // ***ネットワーク再生データの記録時*** 占有イベントモード
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_ITEM_FTP_ALM_SEND, new SetValInt_dIdx(SetValSCRCTtblTimeFtpAlmSendNv3));       // ***ネットワーク再生データの記録時*** アラームFTP送信
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_ITEM_PANP_SEND, new SetValInt_dIdx(SetValSCRCTtblTimePanpSendNv3));             // ***ネットワーク再生データの記録時*** アラームPANP送信
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_ITEM_ALM_MAIL_SEND, new SetValInt_dIdx(SetValSCRCTtblTimeAlmMailSendNv3));     // ***ネットワーク再生データの記録時*** アラームメール送信
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_ITEM_ALM_MESSAGE, new SetValInt_dIdx(SetValSCRCTtblTimeAlmMessageNv3));         // ***ネットワーク再生データの記録時*** アラーム時メッセージ表示
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_T_TBL_ITEM_DISK_SAVE, new SetValInt_dIdx(SetValSCRCTtblTimeDiskSaveNv3));             // ***ネットワーク再生データの記録時*** ディスク記録

            // The record profiles come in six blocks of six: live, manual, schedule, event pre,
            // event post, SD. Each block lists rate, camera rate, audio, resolution, quality and
            // time overlay in the same order, which keeps the blocks aligned.
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_LIVE_RATE, new SetValInt_dIdx(SetValSCRCRCamLiveRateNv3));                           // ***ネットワーク再生データの記録時*** ライブレート
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_LIVE_CAM_RATE, new SetValInt_dIdx(SetValSCRCRCamLiveCamRateNv3));                    // ***ネットワーク再生データの記録時*** ライブレート
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_LIVE_AUDIO, new SetValInt_dIdx(SetValSCRCRCamLiveAudioNv3));                          // ***ネットワーク再生データの記録時*** ライブ音声記録（RFレート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_LIVE_RESOLVE, new SetValInt_dIdx(SetValSCRCRCamLiveResolveNv3));                     // ***ネットワーク再生データの記録時*** ライブ解像度
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_LIVE_QUALITY, new SetValInt_dIdx(SetValSCRCRCamLiveQualityNv3));                     // ***ネットワーク再生データの記録時*** ライブ画質
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_LIVE_TIME, new SetValInt_dIdx(SetValSCRCRCamLiveTimeNv3));                           // ***ネットワーク再生データの記録時*** ライブ記録時刻重畳
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_MANUAL_REC_RATE, new SetValInt_dIdx(SetValSCRCRCamManualRecRateNv3));                // ***ネットワーク再生データの記録時*** ライブアクティビィティ記録（記録レート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_MANUAL_REC_CAM_RATE, new SetValInt_dIdx(SetValSCRCRCamManualRecCamRateNv3));         // ***ネットワーク再生データの記録時*** ライブアクティビィティ記録（カメラレート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_MANUAL_REC_AUDIO, new SetValInt_dIdx(SetValSCRCRCamManualRecAudioNv3));              // ***ネットワーク再生データの記録時*** ライブアクティビィティ記録音声記録
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_MANUAL_REC_RESOLVE, new SetValInt_dIdx(SetValSCRCRCamManualRecResolveNv3));         // ***ネットワーク再生データの記録時*** ライブアクティビィティ記録解像度
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_MANUAL_REC_QUALITY, new SetValInt_dIdx(SetValSCRCRCamManualRecQualityNv3));         // ***ネットワーク再生データの記録時*** ライブアクティビィティ記録画質
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_MANUAL_REC_TIME, new SetValInt_dIdx(SetValSCRCRCamManualRecTimeNv3));               // ***ネットワーク再生データの記録時*** ライブアクティビィティ記録記録時刻重畳
            // The schedule-record block repeats the six-field order of the live and manual blocks
            // above.
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SCH_REC_RATE, new SetValInt_dIdx(SetValSCRCRCamSchRecRateNv3));                      // ***ネットワーク再生データの記録時*** スケジュール記録（記録レート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SCH_REC_CAM_RATE, new SetValInt_dIdx(SetValSCRCRCamSchRecCamRateNv3));               // ***ネットワーク再生データの記録時*** スケジュール記録（カメラレート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SCH_REC_AUDIO, new SetValInt_dIdx(SetValSCRCRCamSchRecAudioNv3));                    // ***ネットワーク再生データの記録時*** スケジュール記録音声記録
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SCH_REC_RESOLVE, new SetValInt_dIdx(SetValSCRCRCamSchRecResolveNv3));               // ***ネットワーク再生データの記録時*** スケジュール記録解像度
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SCH_REC_QUALITY, new SetValInt_dIdx(SetValSCRCRCamSchRecQualityNv3));               // ***ネットワーク再生データの記録時*** スケジュール記録画質
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SCH_REC_TIME, new SetValInt_dIdx(SetValSCRCRCamSchRecTimeNv3));                     // ***ネットワーク再生データの記録時*** スケジュール記録記録時刻重畳
            // The event record settings are split into a pre block and a post block. Each holds
            // the same six fields with separate setters.
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_PRE_REC_RATE, new SetValInt_dIdx(SetValSCRCRCamEvntPreRecRateNv3));             // ***ネットワーク再生データの記録時*** 占有イベント記録 事前（記録レート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_PRE_REC_CAM_RATE, new SetValInt_dIdx(SetValSCRCRCamEvntPreRecCamRateNv3));      // ***ネットワーク再生データの記録時*** 占有イベント記録 事前（カメラレート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_PRE_REC_AUDIO, new SetValInt_dIdx(SetValSCRCRCamEvntPreRecAudioNv3));           // ***ネットワーク再生データの記録時*** 占有イベント記録 事前音声記録
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_PRE_REC_RESOLVE, new SetValInt_dIdx(SetValSCRCRCamEvntPreRecResolveNv3));      // ***ネットワーク再生データの記録時*** 占有イベント記録 事前解像度
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_PRE_REC_QUALITY, new SetValInt_dIdx(SetValSCRCRCamEvntPreRecQualityNv3));      // ***ネットワーク再生データの記録時*** 占有イベント記録 事前画質
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_PRE_REC_TIME, new SetValInt_dIdx(SetValSCRCRCamEvntPreRecTimeNv3));            // ***ネットワーク再生データの記録時*** 占有イベント記録 事前記録時刻重畳
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_POST_REC_RATE, new SetValInt_dIdx(SetValSCRCRCamEvntPostRecRateNv3));          // ***ネットワーク再生データの記録時*** 占有イベント記録 事後（記録レート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_POST_REC_CAM_RATE, new SetValInt_dIdx(SetValSCRCRCamEvntPostRecCamRateNv3));   // ***ネットワーク再生データの記録時*** 占有イベント記録 事後（カメラレート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_POST_REC_AUDIO, new SetValInt_dIdx(SetValSCRCRCamEvntPostRecAudioNv3));        // ***ネットワーク再生データの記録時*** 占有イベント記録 事後音声記録
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_POST_REC_RESOLVE, new SetValInt_dIdx(SetValSCRCRCamEvntPostRecResolveNv3));   // ***ネットワーク再生データの記録時*** 占有イベント記録 事後解像度
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_POST_REC_QUALITY, new SetValInt_dIdx(SetValSCRCRCamEvntPostRecQualityNv3));   // ***ネットワーク再生データの記録時*** 占有イベント記録 事後画質
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_EVNT_POST_REC_TIME, new SetValInt_dIdx(SetValSCRCRCamEvntPostRecTimeNv3));         // ***ネットワーク再生データの記録時*** 占有イベント記録 事後記録時刻重畳
            // The SD record block closes the schedule group with the same six fields.
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SD_REC_RATE, new SetValInt_dIdx(SetValSCRCRCamSDRecRateNv3));                        // ***ネットワーク再生データの記録時*** SD記録（記録レート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SD_REC_CAM_RATE, new SetValInt_dIdx(SetValSCRCRCamSDRecCamRateNv3));                 // ***ネットワーク再生データの記録時*** SD記録（カメラレート）
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SD_REC_AUDIO, new SetValInt_dIdx(SetValSCRCRCamSDRecAudioNv3));                      // ***ネットワーク再生データの記録時*** SD記録音声記録
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SD_REC_RESOLVE, new SetValInt_dIdx(SetValSCRCRCamSDRecResolveNv3));                 // ***ネットワーク再生データの記録時*** SD記録解像度
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SD_REC_QUALITY, new SetValInt_dIdx(SetValSCRCRCamSDRecQualityNv3));                 // ***ネットワーク再生データの記録時*** SD記録画質
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_R_CAM_SD_REC_TIME, new SetValInt_dIdx(SetValSCRCRCamSDRecTimeNv3));                       // ***ネットワーク再生データの記録時*** SD記録記録時刻重畳

            // 特別な日
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_SPECIAL_DAY_MONTH, new SetValInt_Idx(SetValSCRCSpecialDayMonthNv3));          // 月 特別な日
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_SPECIAL_DAY_DAY, new SetValInt_Idx(SetValSCRCSpecialDayDayNv3));              // 日 特別な日
            m_fSetValue.Add((int)EDataIndex.index_nSCR_C_SPECIAL_DAY_DATE, new SetValInt_Idx(SetValSCRCSSpecialDayDateNv3));           // 特定日付 特別な日

            // COMMU
            m_fSetValue.Add((int)EDataIndex.index_nCOMMU_PSD_SYS_UNIT_ADR, new SetValInt(SetValCOMMUPsdSysUnitAdrNv3));           // 機器アドレス 外部制御端子
            m_fSetValue.Add((int)EDataIndex.index_nCOMMU_PSD_CTRL_UNIT_ADR, new SetValInt(SetValCOMMUPsdCtrlUnitAdrNv3));         // 制御信号送信アドレス 外部制御端子
            m_fSetValue.Add((int)EDataIndex.index_nCOMMU_PSD_BAUD_RATE, new SetValInt(SetValCOMMUPsdBaudRateNv3));                // ボーレート 外部制御端子
            m_fSetValue.Add((int)EDataIndex.index_nCOMMU_PSD_DATA_BIT, new SetValInt(SetValCOMMUPsdDataBitNv3));                  // データビット 外部制御端子
            m_fSetValue.Add((int)EDataIndex.index_nCOMMU_PSD_PARITY, new SetValInt(SetValCOMMUPsdParityNv3));                     // パリティ 外部制御端子
            m_fSetValue.Add((int)EDataIndex.index_nCOMMU_PSD_STOP_BIT, new SetValInt(SetValCOMMUPsdStopBitNv3));                  // ストップビット 外部制御端子
            m_fSetValue.Add((int)EDataIndex.index_nCOMMU_PSD_WAIT_TIME, new SetValInt(SetValCOMMUPsdWaittimeNv3));                // 応答待機時間 外部制御端子
            m_fSetValue.Add((int)EDataIndex.index_nCOMMU_PSD_ALM_DATA, new SetValInt(SetValCOMMUPsdAlmdataNv3));                  // アラーム通知時のプロトコル 外部制御端子
            // The camera-number assignment is the only _Idx entry in this group. Its setter takes
            // the _Idx form.
            m_fSetValue.Add((int)EDataIndex.index_nCOMMU_PSD_CAM_ASSIGN, new SetValInt_Idx(SetValCOMMUPsdCamAssignNv3));                  // カメラ番号割り当て

            // 緊急記録モード設定
            m_fSetValue.Add((int)EDataIndex.index_nEMR_REC_TIME, new SetValInt(SetValEMRRECTimeNv3));                // 緊急記録時間 緊急記録モード 共通
            m_fSetValue.Add((int)EDataIndex.index_nEMR_REC_CAM_RATE, new SetValInt_Idx(SetValEMRRECCamRateNv3));                // レート
            m_fSetValue.Add((int)EDataIndex.index_nEMR_REC_CAM_CAM_RATE, new SetValInt_Idx(SetValEMRRECCamCamRateNv3));                // カメラレート
            m_fSetValue.Add((int)EDataIndex.index_nEMR_REC_CAM_SD_MEM_REC, new SetValInt_Idx(SetValEMRRECCamSDMemRecNv3));                // SD記録
            m_fSetValue.Add((int)EDataIndex.index_nEMR_REC_CAM_QUALITY, new SetValInt_Idx(SetValEMRRECCamQualityNv3));                // 画質
            m_fSetValue.Add((int)EDataIndex.index_nEMR_REC_CAM_AUDIO, new SetValInt_Idx(SetValEMRRECCamAudioNv3));                // 音声記録 緊急記録モード カメラ
            m_fSetValue.Add((int)EDataIndex.index_nEMR_REC_CAM_RESOLVE, new SetValInt_Idx(SetValEMRRECCamResolveNv3));                // 解像度 緊急記録モード カメラ


            // INIファイルの内容を追加	カメラ台数と重なるデータ
            m_fSetValue.Add((int)EDataIndex.index_nNV_CAM_NUMBER, new SetValInt(SetValNVCam_Number));                              // カメラ台数

            // フェイスマーク通信先ch
            m_fSetValue.Add((int)EDataIndex.index_nNV_FACE_CH, new SetValInt(SetValNVCam_FaceChNv3));                              // フェイスマーク通信先ch

        }
    }
}
