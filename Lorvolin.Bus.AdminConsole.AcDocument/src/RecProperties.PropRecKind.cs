namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    //-------------------------------------------
    /// <summary>
    /// この管理に登録されたプロパティの名前をEnum値で扱えるようにする便利クラス
    /// </summary>
    public partial class RecProperties
    {
        //-----------------
        /// <summary>
        /// RecWriterプロパティ記録形式を識別するための定義値
        /// </summary>
        public enum PropRecKind
        {
            #region RecWriterプロパティ記録形式 可変長記録
            //!! この列挙子の値は .intファイルやプロパティヘッダテーブル
            //!! サブ設定値文字列テーブルの並びに合わせること。
            #region Dummy
            Dummy,                                  //!! Dummy (index:0)
            #endregion

            #region 映像方式確認

            /// <summary>
            /// The first real kind takes value 1 because Dummy holds index 0, so every value lookup
            /// must skip the zero slot.
            /// </summary>
            CmnTelevisionEncodingType,              //!! [共通] 映像方式

            #endregion

            #region 画質モード
            /// <summary>
            /// Values follow from position alone and no member sets one explicitly.
            /// SimpleChangeFlag is 2 and SimpleResolution is 3, counting Dummy 0 and
            /// CmnTelevisionEncodingType 1.
            /// </summary>
            SimpleChangeFlag,                       //!!  [簡易] 設定変更有無フラグ
            SimpleResolution,                       //!!  [簡易] 解像度
            #endregion

            #region TimeArea
            /// <summary>
            /// The five time-table kinds take the values 4 to 8. Inserting anything above this
            /// point moves all of them, and every kind below them, by the same amount.
            /// </summary>
            SimpleTimeTableDateStart,               //!! [簡易] [予約表] 開始日
            SimpleTimeTableDateEnd,                 //!! [簡易] [予約表] 終了日
            SimpleTimeTableWeek,                    //!! [簡易] [予約表] 設定曜日
            SimpleTimeTableRecRate,                 //!! [簡易] [予約表] 記録速度
            SimpleTimeTableRecQuality,              //!! [簡易] [予約表] 画質
            #endregion

            #region System/Basic
            /// <summary>
            /// SysBasRecording follows SimpleTimeTableRecQuality (8), so it is 9. The System/Basic
            /// block therefore runs from 9 to 18.
            /// </summary>
            SysBasRecording,                        //!! [システム共通] 記録デバイス
            SysBasAutoLock,                         //!! [システム共通] オートロック番号
            SysBasLockPass,                         //!! [システム共通] ロックパスワード
            SysBasLanguage,                         //!! [システム共通] 言語選択
            SysBasGoToLastMode,                     //!! [システム共通] 記録開始時の画面表示
            SysBasErrorBuzzer,                      //!! [システム共通] エラーブザー有効
            SysBasErrorTime,                        //!! [システム共通] エラーリトライ時間
            SysBasBlackOut,                         //!! [システム共通] 瞬停監視
            SysBasAutoCopy,                         //!! [システム共通] 自動コピー
            SysBasPowerCtrl,                        //!! [システム共通] 電源制御モード
            #endregion
            #region System/Date
            /// <summary>
            /// The date-and-time group continues the count straight after SysBasPowerCtrl. Region
            /// names carry no value and add no gap between groups.
            /// </summary>
            SysDateDateTime,                        //!! [システム共通] [日付時刻] 現在時刻
            SysDateDateFormat,                      //!! [システム共通] [日付時刻] 日付表示形式
            SysDateDateFormatNv3,                   //!! [システム共通] [日付時刻] 日付表示形式(Nv3上書日付用)
            SysDateTimeFormat,                      //!! [システム共通] [日付時刻] 時刻表示形式
            SysDateTimeZone,                        //!! [システム共通] [日付時刻] タイムゾーン
            SysDateTimeAdjMode,                     //!! [システム共通] [日付時刻] 時刻調整方式

            /// <summary>
            /// These two summer-time switches sit before the retired block below. Their values
            /// depend on nothing after them.
            /// </summary>
            SysDateMasterHour,                      //!!  [システム共通] [日付時刻] サマータイム切換えエリア
            SysDateSummerTimeSw,                    //!!  [システム共通] [日付時刻] サマータイム切換え

            //!!---以下、サマータイムその他を改修する際に不要項目となる列挙子部分(2010.07.15)--
            SysDateInYear,                          //!!  [システム共通] [日付時刻] サマータイム開始年
            /// <summary>
            /// The retired summer-time block stays in place on purpose. Deleting any of these
            /// members would shift the value of every later kind, and those kinds would then point
            /// at the wrong rows of the settings files and tables.
            /// </summary>
            SysDateInMonth,                         //!!  [システム共通] [日付時刻] サマータイム開始月
            SysDateInDay,                           //!!  [システム共通] [日付時刻] サマータイム開始曜日
            SysDateInHour,                          //!!  [システム共通] [日付時刻] サマータイム開始時
            SysDateInMinute,                        //!!  [システム共通] [日付時刻] サマータイム開始分
            SysDateOutYear,                         //!!  [システム共通] [日付時刻] サマータイム終了年
            SysDateOutMonth,                        //!!  [システム共通] [日付時刻] サマータイム終了月
            SysDateOutDay,                          //!!  [システム共通] [日付時刻] サマータイム終了曜日
            SysDateOutHour,                         //!!  [システム共通] [日付時刻] サマータイム終了時
            SysDateOutMinute,                       //!!  [システム共通] [日付時刻] サマータイム終了分
            SysDateInDate,                          //!!  [システム共通] [日付時刻] Start Date
            SysDateOutDate,                         //!!  [システム共通] [日付時刻] End Date
            SysDateInOutDate,                       //!!  [システム共通] [日付時刻] Start/End Date
            //!!---------------------------------------------------------------------------------------
            SysDateSummerTimeTbl,                   //!!  [システム共通] [日付時刻] サマータイム切換え
            SysDateSummerTimeTblDisp,               //!!  [システム共通] [日付時刻] サマータイム切換えダイアログ

            /// <summary>
            /// The NV3 month, week and day-of-week entries belong to the Nv3 date format. They stay
            /// in this group to keep its slots, even though most other Nv3 kinds sit further down.
            /// </summary>
            SysDateMonthNV3,                        //!!  [システム共通] [日付時刻] サマータイム開始・終了月(NV3用)
            SysDateWeekNV3,                         //!!  [システム共通] [日付時刻] サマータイム開始・終了週(NV3用)
            SysDateDayOfWeekNV3,                    //!!  [システム共通] [日付時刻] サマータイム開始・終了曜日(NV3用)
            #endregion

            #region RecBasic
            /// <summary>
            /// The recording-common group begins here. Its position fixes which header and value
            /// rows it reads.
            /// </summary>
            RecBasRecType,                          //!! [記録共通] 記録種別選択
            RecBasPowerManRec,                      //!! [記録共通] 停電時記録
            RecBasEmbeddedTitle,                    //!! [記録共通] エンベデッドタイトル
            RecBasEmbeddedTimeDate,                 //!! [記録共通] エンベデッドタイトル(時刻日付)
            #endregion

            #region Audio
            /// <summary>
            /// The four audio inputs take consecutive values. Code that computes a channel's kind
            /// as AudioAudio1 plus an offset needs them to stay adjacent and in order 1 to 4.
            /// </summary>
            AudioAudio1,                            //!! [記録共通] 音声_1
            AudioAudio2,                            //!! [記録共通] 音声_2
            AudioAudio3,                            //!! [記録共通] 音声_3
            AudioAudio4,                            //!! [記録共通] 音声_4
            AudioRcvIntForPC,                       //!! [記録共通] 音声受信割込設定（パソコン）
            #endregion

            #region Emergency
            /// <summary>
            /// Emergency-camera settings. EmeCamRecSdH264 is appended much further down rather than
            /// added here, which keeps the values of these members unchanged.
            /// </summary>
            EmeRecTime,                             //!! [記録共通] [非常カメラ] 記録時間の設定
            EmeRecResolution,                       //!! [記録共通] [非常カメラ] 解像度
            EmeCamRecRate,                          //!! [記録共通] [非常カメラ] 記録速度
            EmeCamRecAudio,                         //!! [記録共通] [非常カメラ] 音声
            EmeCamRecSd,                            //!! [記録共通] [非常カメラ] SDメモリカード記録
            EmeCamRecTbl,                           //!! [記録共通] [非常カメラ] カメラチェックボックス
            EmeCamRecQuality,                       //!! [記録共通] [非常カメラ] 画質
            #endregion

            #region EventArea
            /// <summary>
            /// Event-common group. The alarm output, buzzer, auto-reset and disarm entries come
            /// before the per-source subgroups.
            /// </summary>
            EveAlmOutTime,                          //!! [イベント共通] 警報出力時間
            EveAlmBuzzer,                           //!! [イベント共通] 警報ブザー
            EveAlarmAutoReset,                      //!! [イベント共通] 警報自動リセット
            EveAlarmDisarmTime,                     //!! [イベント共通] アラーム解除時間

            /// <summary>
            /// The signal-output, external-contact, abnormal-video, motion-detection and
            /// screen-masking subgroups each repeat a similar set of members. Their internal order
            /// differs from subgroup to subgroup, so an offset taken in one subgroup cannot be
            /// reused in another.
            /// </summary>
            EveTermTrmCh,                           //!! [イベント共通] [信号出力] 信号出力ch
            EveTermTrmRecCam,                       //!! [イベント共通] [信号出力] 連動記録カメラ
            EveTermTrmPreset,                       //!! [イベント共通] [信号出力] プリセット
            EveTermTrmPresetDisp,                   //!! [イベント共通] [信号出力] プリセット
            EveTermTrmOutput,                       //!! [イベント共通] [信号出力] 出力
            EveTermTrmTbl,                          //!! [イベント共通] [信号出力] カメラチェックボックス
            EveTermTrmOperationMode,                //!! [イベント共通] [信号出力] 運用モード 
            EveTermTrmTerminalSetup,                //!! [イベント共通] [信号出力] 非常ボタンコネクタ設定 
            EveTermTrmMonitorAction,                //!! [イベント共通] [信号出力] モニタ動作 

            /// <summary>
            /// In the external-contact subgroup, CamTbl comes after Output. In the abnormal-video
            /// subgroup, CamTbl comes before the preset entries.
            /// </summary>
            EveSiteAlmMode,                         //!! [イベント共通] [外部接点] グループ番号
            EveSiteAlmPort,                         //!! [イベント共通] [外部接点] 接点観測
            EveSiteCamCh,                           //!! [イベント共通] [外部接点] 出力ch
            EveSiteRecCam,                          //!! [イベント共通] [外部接点] 連動記録カメラ
            EveSiteCamPreset,                       //!! [イベント共通] [外部接点] 対象プリセット
            EveSiteCamPresetDisp,                   //!! [イベント共通] [外部接点] プリセット
            EveSiteCamOutput,                       //!! [イベント共通] [外部接点] 出力
            EveSiteCamTbl,                          //!! [イベント共通] [外部接点] カメラチェックボックス
            EveSiteOperationMode,                   //!! [イベント共通] [外部接点] 運用モード 
            EveSiteMonitorAction,                   //!! [イベント共通] [外部接点] モニタ動作 

            /// <summary>
            /// Abnormal-video subgroup. It has no Output member, unlike its neighbours.
            /// </summary>
            EveVideoCamCh,                          //!! [イベント共通] [異常映像]  出力ch
            EveVideoRecCam,                         //!! [イベント共通] [異常映像]  連動記録カメラ
            EveVideoCamTbl,                         //!! [イベント共通] [異常映像]  カメラチェックボックス
            EveVideoCamPreset,                      //!! [イベント共通] [異常映像]  対象プリセット
            EveVideoCamPresetDisp,                  //!! [イベント共通] [異常映像]  プリセット
            EveVideoOperationMode,                  //!! [イベント共通] [異常映像]  運用モード
            EveVideoMonitorAction,                  //!! [イベント共通] [異常映像]  モニタ動作

            /// <summary>
            /// Motion-detection subgroup. It adds detect-mode, area and sensitivity entries after
            /// Output.
            /// </summary>
            EveVmdCamCh,                            //!! [イベント共通] [動き検知]  出力ch
            EveVmdRecCam,                           //!! [イベント共通] [動き検知]  連動記録カメラ
            EveVmdCamTbl,                           //!! [イベント共通] [動き検知]  カメラチェックボックス
            EveVmdCamPreset,                        //!! [イベント共通] [動き検知]  対象プリセット
            EveVmdCamPresetDisp,                    //!! [イベント共通] [動き検知]  プリセット
            EveVmdOperationMode,                    //!! [イベント共通] [動き検知]  運用モード
            EveVmdMonitorAction,                    //!! [イベント共通] [動き検知]  モニタ動作
            EveVmdCamOutput,                        //!! [イベント共通] [動き検知]  出力
            EveVmdCamDetect,                        //!! [イベント共通] [動き検知]  検知モード
            EveVmdAreaRectangle,                    //!! [イベント共通] [動き検知]  検知エリア（矩形設定）
            EveVmdAreaAll,                          //!! [イベント共通] [動き検知]  検知エリア（一括設定）
            EveVmdAreaSensitivity,                  //!! [イベント共通] [動き検知]  感度

            /// <summary>
            /// Each EveCmd member serves both the screen-masking and the camera-tamper screens.
            /// There is one value per pair, not one per screen.
            /// </summary>
            EveCmdCamCh,                            //!! [イベント共通] [画面遮蔽]  出力ch
                                                    //!! [イベント共通] [カメラ妨害] 出力ch
            EveCmdCamPreset,                        //!! [イベント共通] [画面遮蔽]  対象プリセット
                                                    //!! [イベント共通] [カメラ妨害] 対象プリセット

            EveCmdCamPresetDisp,                    //!! [イベント共通] [画面遮蔽]  プリセット
                                                    //!! [イベント共通] [カメラ妨害] プリセット

            EveCmdCamOutput,                        //!! [イベント共通] [画面遮蔽]  出力
                                                    //!! [イベント共通] [カメラ妨害] 出力
            EveCmdCamTbl,                           //!! [イベント共通] [画面遮蔽]  カメラチェックボックス
                                                    //!! [イベント共通] [カメラ妨害] カメラチェックボックス
            #endregion

            #region ScheduleTimeArea
            SchTimeCopyDate,                        //!! [記録予約共通][予約表 / 時間単位] コピー対象日付
            /// <summary>
            /// The start and end times are stored both as separate hour and minute kinds and as
            /// combined kinds (SchTimeStart, SchTimeEnd, SchTimeStartEnd). All of them keep their
            /// own slots.
            /// </summary>
            SchTimeStartHour,                       //!! [記録予約共通][予約表 / 時間単位] 予約開始時間
            SchTimeStartMin,                        //!! [記録予約共通][予約表 / 時間単位] 予約開始時間
            SchTimeEndHour,                         //!! [記録予約共通][予約表 / 時間単位] 予約終了時間
            SchTimeEndMin,                          //!! [記録予約共通][予約表 / 時間単位] 予約終了時間
            SchTimeStart,                           //!! [記録予約共通][予約表 / 時間単位] 開始時間
            SchTimeEnd,                             //!! [記録予約共通][予約表 / 時間単位] 終了時間
            SchTimeStartEnd,                        //!! [記録予約共通][予約表 / 時間単位] 開始～終了

            /// <summary>
            /// The schedule-content and notification flags follow the time fields. The *Tbl and
            /// *TblDisp pairs each keep two separate slots, one for the check table and one for its
            /// dialog.
            /// </summary>
            SchTimeProgram,                         //!! [記録予約共通][予約表 / 時間単位] 予約内容
            SchTimeEvent,                           //!! [記録予約共通][予約表 / 時間単位] イベント内容
            SchTimeAlarmMode,                       //!! [記録予約共通][予約表 / 時間単位] アラーム時設定
            SchTimeFtpIntSend,                      //!! [記録予約共通][予約表 / 時間単位] FTPｻｰﾊﾞ送信（通常）
            SchTimeFtpAlmSend,                      //!! [記録予約共通][予約表 / 時間単位] FTPｻｰﾊﾞ送信（アラーム）
            SchTimeAlmPopup,                        //!! [記録予約共通][予約表 / 時間単位] アラーム時ポップアップ
            SchTimePanpSend,                        //!! [記録予約共通][予約表 / 時間単位] PANP通知送信
            SchTimeAlmMailSend,                     //!! [記録予約共通][予約表 / 時間単位] メール送信(アラーム)
            SchTimeErrMailSend,                     //!! [記録予約共通][予約表 / 時間単位] メール送信(異常)
            SchTimeDateTbl,                         //!! [記録予約共通][予約表 / 時間単位] 日付選択
            SchTimeDateTblDisp,                     //!! [記録予約共通][予約表 / 時間単位] 日付選択ダイアログ
            SchTimePeriodTbl,                       //!! [記録予約共通][予約表 / 時間単位] 期間選択
            SchTimePeriodTblDisp,                   //!! [記録予約共通][予約表 / 時間単位] 期間選択ダイアログ
            #endregion

            #region ScheduleCameraArea
            /// <summary>
            /// The per-camera schedule entries run from SchCamCopyPg to SchCamSd. SchCamSdH264 is
            /// appended after the Nv2 group instead of here.
            /// </summary>
            SchCamCopyPg,                           //!! [記録予約共通][予約表 / カメラ単位]  コピー対象
            SchCamResolution,                       //!! [記録予約共通][予約表 / カメラ単位]  解像度
            SchCamMaxRecRate,                       //!! [記録予約共通][予約表 / カメラ単位]  記録速度設定モード
            SchCamLiveRate,                         //!! [記録予約共通][予約表 / カメラ単位]  ライブ記録速度
            SchCamLiveAudio,                        //!! [記録予約共通][予約表 / カメラ単位]  音声
            SchCamManualQuality,                    //!! [記録予約共通][予約表 / カメラ単位]  手動記録画質
            SchCamManualRate,                       //!! [記録予約共通][予約表 / カメラ単位]  手動記録速度
            SchCamScheduleQuality,                  //!! [記録予約共通][予約表 / カメラ単位]  スケジュール記録画質
            SchCamScheduleRate,                     //!! [記録予約共通][予約表 / カメラ単位]  スケジュール記録速度
            SchCamEvtPreRate,                       //!! [記録予約共通][予約表 / カメラ単位]  プリ記録速度
            SchCamEvtPreTime,                       //!! [記録予約共通][予約表 / カメラ単位]  プリ記録時間
            SchCamEvtPreQuality,                    //!! [記録予約共通][予約表 / カメラ単位]  プリ記録画質
            SchCamEvtPostRate,                      //!! [記録予約共通][予約表 / カメラ単位]  ポスト記録速度
            SchCamEvtPostTime,                      //!! [記録予約共通][予約表 / カメラ単位]  ポスト記録時間
            SchCamEvtPostQuality,                   //!! [記録予約共通][予約表 / カメラ単位]  ポスト記録画質
            SchCamAudio,                            //!! [記録予約共通][予約表 / カメラ単位]  音声
            SchCamSd,                               //!! [記録予約共通][予約表 / カメラ単位]  SDメモリカード記録
            #endregion

            #region ProgramArea
            /// <summary>
            /// Program check table and its dialog kind, shared by all schedule content.
            /// </summary>
            SchProgramTbl,                          //!! [記録予約共通][予約内容共通] プログラムチェック
            SchProgramTblDisp,                      //!! [記録予約共通][予約内容共通] プログラムダイアログ
            #endregion

            #region CameraArea
            /// <summary>
            /// CamTbl sits alone in its region. Region boundaries add no numeric gap.
            /// </summary>
            SchCamTbl,                              //!! [記録予約共通][予約内容共通] カメラチェック
            #endregion

            #region SpecialDayArea
            /// <summary>
            /// The special-day entries can address the same day by month, by weekday, by month-day
            /// or by full date. Each form has its own kind.
            /// </summary>
            SchSpecialMonth,                        //!! [記録予約共通][特別日設定] 月
            SchSpecialDay,                          //!! [記録予約共通][特別日設定] 曜日
            SchSpecialMonthDay,                     //!! [記録予約共通][特別日設定] 月日
            SchSpecialDate,                         //!! [記録予約共通][特別日設定] 年月日
            SchSpecialTbl,                          //!! [記録予約共通][特別日設定] チェックボックス
            #endregion

            #region Monitor/Main
            /// <summary>
            /// The Monitor/Main region starts with display-position, border, black-band and
            /// SET-highlight entries that are common to the monitor group. The Mon1 entries follow
            /// them.
            /// </summary>
            DispCamTimePosition,                    //!! [モニタ共通] [メイン] 時間表示位置
            DispCamTitlePosition,                   //!! [モニタ共通] [メイン] タイトル表示位置
            DispBoarderMode,                        //!! [モニタ共通] ボーダー形状
            DispBlackBelt,                          //!! [モニタ共通] ブラックバンド
            DispSetScreenEnable,                    //!! [モニタ共通] SET強調表示有効
            DispSetScreenCamDisp,                   //!! [モニタ共通] SET強調表示対象

            /// <summary>
            /// Mon1 entries cover the main monitor. The matching Mon2 entries below are fewer and
            /// not in the same order, so no fixed offset links Mon1 to Mon2.
            /// </summary>
            DispMon1TimeDateDisplay,                //!! [モニタ共通] [メイン] 時刻日付表示
            DispMon1CameraTitleDisplay,             //!! [モニタ共通] [メイン] カメラタイトル表示
            DispMon1AlarmDisplay,                   //!! [モニタ共通] [メイン] アラーム表示
            DispMon1LoginScreen,                    //!! [モニタ共通] [メイン] ログイン画面
            DispMon1SecretView,                     //!! [モニタ共通] [メイン] 秘匿表示の許可

            DispMon1LiveSeqScreen,                  //!! [モニタ共通] [メイン] ライブシーケンス(画面)
            DispMon1LiveSeqPreset,                  //!! [モニタ共通] [メイン] ライブシーケンス(プリセット)
            DispMon1LiveSeqPresetDisp,              //!! [モニタ共通] [メイン] ライブシーケンス(プリセットDisp)
            DispMon1LiveSeqDwellTime,               //!! [モニタ共通] [メイン] ライブシーケンス(ドウェルタイム)
            DispMon1SequenceTiming,                 //!! [モニタ共通] [メイン] シーケンス時間

            #endregion

            #region Monitor/Second
            /// <summary>
            /// Sub-monitor entries. There are no time-date or alarm display kinds here.
            /// </summary>
            DispMon2StatusDisplay,                  //!! [モニタ共通] [サブ] ステータス表示
            DispMon2CameraTitleDisplay,             //!! [モニタ共通] [サブ] カメラタイトル表示
            DispMon2LoginScreen,                    //!! [モニタ共通] [サブ] ログイン画面

            DispMon2LiveSeqScreen,                  //!! [モニタ共通] [サブ] ライブシーケンス(画面)
            DispMon2LiveSeqPreset,                  //!! [モニタ共通] [サブ] ライブシーケンス(プリセット)
            DispMon2LiveSeqPresetDisp,              //!! [モニタ共通] [サブ] ライブシーケンス(プリセットDisp)
            DispMon2LiveSeqDwellTime,               //!! [モニタ共通] [サブ] ライブシーケンス(ドウェルタイム)
            DispMon2SequenceTiming,                 //!! [モニタ共通] [サブ] シーケンス時間
            #endregion

            #region Monitor/Advanced
            /// <summary>
            /// Advanced monitor group. Kind names differ in case from CamTitle elsewhere, and
            /// lookups by name must use them exactly as written.
            /// </summary>
            DispCamtitleDisplay,                    //!! [モニタ共通] [拡張] タイトル表示
            DispCamtitleEmbeddedRec,                //!! [モニタ共通] [拡張] タイトル表示時記録

            /// <summary>
            /// The member comments name the counterpart fields in the settings data, FcSeqScreen
            /// and FcSeqTime.
            /// </summary>
            DispCascade,                            //!! [モニタ共通] [拡張] カスケード画面数=FcSeqScreen
            DispCascadeSequence,                    //!! [モニタ共通] [拡張] カスケードシーケンス時間=FcSeqTime

            DispNetMethodSequence,                  //!! [モニタ共通] [拡張] ネット ホストシーケンス時間
            #endregion

            #region Monitor/Browser
            /// <summary>
            /// Browser live sequence. The one-screen form has preset kinds. The four-screen form
            /// has only screen and dwell time.
            /// </summary>
            DispNetLiveSeq1Screen,                  //!! [モニタ共通] [ビュアー] ライブシーケンス1画面(画面)
            DispNetLiveSeq1Preset,                  //!! [モニタ共通] [ビュアー] ライブシーケンス1画面(プリセット)
            DispNetLiveSeq1PresetDisp,              //!! [モニタ共通] [ビュアー] ライブシーケンス1画面(プリセットDisp)
            DispNetLiveSeq1DwellTime,               //!! [モニタ共通] [ビュアー] ライブシーケンス1画面(ドウェルタイム)

            DispNetLiveSeq4Screen,                  //!! [モニタ共通] [ビュアー] ライブシーケンス4画面(画面)
            DispNetLiveSeq4DwellTime,               //!! [モニタ共通] [ビュアー] ライブシーケンス4画面(ドウェルタイム)
            #endregion

            #region Camera/Interface
            /// <summary>
            /// CamIfNo is the only camera interface kind.
            /// </summary>
            CamIfNo,                                //!! [カメラ] 入出力設定
            #endregion

            #region Camera/Lorvolin
            /// <summary>
            /// Camera network kinds. Newer model/compress and resolve kinds for other formats are
            /// appended later (Nv2, Nv3, Nd4, Nx4, V52) rather than inserted here, so these values
            /// stay fixed.
            /// </summary>
            CamNetMaker,                            //!! [カメラ] 種別
            CamNetModelCompress,                    //!! [カメラ] 機種名/圧縮方式
            CamNetModel,                            //!! [カメラ] 機種名
            CamNetCompress,                         //!! [カメラ] 圧縮方式
            CamNetAddress,                          //!! [カメラ] カメラアドレス
            CamNetPort,                             //!! [カメラ] ポート
            CamNetGroup,                            //!! [カメラ] グループ
            CamNetTitle,                            //!! [カメラ] タイトル
            CamNetUser,                             //!! [カメラ] ユーザ名
            CamNetPassword,                         //!! [カメラ] パスワード
            CamNetTimeZome,                         //!! [カメラ] カメラタイムゾーン
            CamNetworkTbl,                          //!! [カメラ] ネットワークチェック
            #endregion

            #region Camera/Group
            /// <summary>
            /// Group title, group check table and its dialog.
            /// </summary>
            CamGroupTitle,                          //!! [カメラ] グループタイトル
            CamGroupTbl,                            //!! [カメラ] グループチェック
            CamGroupTblDisp,                        //!! [カメラ] グループダイアログ
            #endregion

            #region Camera/Sequence
            /// <summary>
            /// The sequence step kinds come in sets for one screen and four screens. The
            /// four-screen set has no preset entries.
            /// </summary>
            CamSequenceMode,                        //!! [カメラ]  [シーケンス設定画面] シーケンスモード
            CamStepScreen1seq,                      //!! [カメラ]  (1画面)ステップ / 画面
            CamStepPreset1seq,                      //!! [カメラ]  (1画面)ステップ / プリセット
            CamStepPresetDis1seq,                   //!! [カメラ]  (1画面)ステップ / プリセットNV3拡張
            CamStepInterval1seq,                    //!! [カメラ]  (1画面)ステップ / インターバル
            CamStep1seqTbl,                         //!! [カメラ]  (1画面)ステップ / ステップON/OFF

            CamStepScreen4seq,                      //!! [カメラ]  (4画面)ステップ / 画面
            CamStepInterval4seq,                    //!! [カメラ]  (4画面)ステップ / インターバル
            CamStep4seqTbl,                         //!! [カメラ]  (4画面)ステップ / ステップON/OFF
            #endregion

            #region Server/NTP
            /// <summary>
            /// SrvNtp identifies the tab itself, and the entries after it are its fields. The
            /// secondary server address is appended later as SrvNtpServerAddressSecondary.
            /// </summary>
            SrvNtp,                                 //!! [サーバ] ネットワークタイムサーバ タブ
            SrvNtpServerAddress,                    //!! [サーバ] ネットワークタイムサーバ アドレス
            SrvNtpMethod,                           //!! [サーバ] ネットワークタイムサーバ 送信方式
            SrvNtpReqInterval,                      //!! [サーバ] ネットワークタイムサーバ 要求間隔
            SrvNtpReqHour,                          //!! [サーバ] ネットワークタイムサーバ　要求時間
            /// <summary>
            /// SrvNtpReqMinute has no comment of its own and pairs with SrvNtpReqHour above it. It
            /// still takes one slot in the sequence.
            /// </summary>
            SrvNtpReqMinute,
            #endregion

            #region Server/FTP
            /// <summary>
            /// FTP server kinds. The interval-send fields (Int*) and the alarm-send fields (Alm*)
            /// each follow the common server and login entries.
            /// </summary>
            SrvFtpServerAddress,                    //!! [サーバ] FTPサーバ アドレス
            SrvFtpUserName,                         //!! [サーバ] FTPサーバ ユーザ名
            SrvFtpPassword,                         //!! [サーバ] FTPパスワード
            SrvFtpCtrlMode,                         //!! [サーバ] FTP画像送信制御モード

            SrvFtpIntSrvDir,                        //!! [サーバ チェックサーバ] FTP送信用表示 サーバ名
            SrvFtpIntSendFile,                      //!! [サーバ チェックサーバ] FTP送信用表示 送信ファイル作成
            SrvFtpIntervalNum,                      //!! [サーバ チェックサーバ] FTP送信用表示 送信間隔 数値
            SrvFtpIntervalUnit,                     //!! [サーバ チェックサーバ] FTP送信用表示 送信間隔 単位
            SrvFtpIntCamCh,                         //!! [サーバ チェックサーバ] FTP送信用表示 カメラ番号
            SrvFtpIntCamTbl,                        //!! [サーバ チェックサーバ] FTP送信用表示 送信カメラ

            SrvFtpAlmSrvDir,                        //!! [サーバ 自動転送] FTP送信用アラーム サーバ名
            SrvFtpAlmPreTime,                       //!! [サーバ 自動転送] FTP送信用アラーム 送信時間
            SrvFtpAlmPostTime,                      //!! [サーバ 自動転送] FTP送信用アラーム 送信時間
            SrvFtpAlter,                            //!! [サーバ 自動転送] FTP送信用アラーム 代替送信制御
            #endregion

            #region Server/Mail
            /// <summary>
            /// Mail kinds begin in the Server/Mail region. SrvMailFromAddress and SrvMailPopBefSmtp
            /// continue under the next region label, and SrvMailSsl is appended in the Nv3 group.
            /// </summary>
            SrvMailAttachedPic,                     //!! [サーバ] メール送信 画像同時送信
            SrvMailSmtpPortNum,                     //!! [サーバ] メール送信 SMTPポート番号
            SrvMailSmtpSrvAdr,                      //!! [サーバ] メール送信 SMTPｻｰﾊﾞｱﾄﾞﾚｽ
            SrvMailPopSrvAdr,                       //!! [サーバ] メール送信 POPｻｰﾊﾞ名
            SrvMailAuthMethod,                      //!! [サーバ] メール送信 認証方式
            SrvMailAuthUserName,                    //!! [サーバ] メール送信 認証ID
            SrvMailAuthPassword,                    //!! [サーバ] メール送信 認証パスワード
            SrvMailToAddress,                       //!! [サーバ] メール送信 送信先アドレス
            SrvMailErrMail,                         //!! [サーバ] メール送信 異常メール
            SrvMailAlmMail,                         //!! [サーバ] メール送信 アラームメール

            SrvMailToAdrTbl,                        //!! [サーバ] メール送信 送信先アドレス
            #endregion

            #region Server/Proxy
            /// <summary>
            /// These two mail entries fall under the Proxy region label. Only their position
            /// matters for their values, not the label.
            /// </summary>
            SrvMailFromAddress,                     //!! [サーバ] メール送信 送信元アドレス
            SrvMailPopBefSmtp,                      //!! [サーバ] メール送信 SMTPｻｰﾊﾞｱﾄﾞﾚｽ

            /// <summary>
            /// SrvProxy is the on/off entry, and address, port and exception list follow it.
            /// </summary>
            SrvProxy,                               //!! [サーバ] プロキシ
            SrvProxySrvAddress,                     //!! [サーバ] プロキシ サーバアドレス
            SrvProxyPort,   //!! [サーバ] プロキシ ポート番号
            SrvProxyExceptAdr,  //!! [サーバ] プロキシ 例外指定
            #endregion

            #region Network/Base
            /// <summary>
            /// Base network group. Link check and net control come first, followed by the port mode
            /// and the HTTP and FTP port numbers.
            /// </summary>
            NetNwLinkCheck,                         //!! [ネットワーク] リンク機能 リンク確認
            NetNetCtrl,                             //!! [ネットワーク] リンク機能 ネット通信制御

            NetPortMode,                            //!! [ネットワーク] IPアドレス設定 ポートモード
            NetHttpProt,                            //!! [ネットワーク] IPアドレス設定 HTTPポート番号
            NetFtpProt,                             //!! [ネットワーク] IPアドレス設定 FTPポート番号

            NetIpv4CamDhcp,                         //!! [ネットワーク] IPアドレス設定 IPv4 レコーダ DHCP
            NetIpv4CamIpAdr,                        //!! [ネットワーク] IPアドレス設定 IPv4 レコーダ IPアドレス
            NetIpv4CamMask,                         //!! [ネットワーク] IPアドレス設定 IPv4 レコーダ サブネットマスク
            NetIpv4CamGateway,                      //!! [ネットワーク] IPアドレス設定 IPv4 レコーダ デフォルトゲートウェイ

            NetIpv4PcDhcp,                          //!! [ネットワーク] IPアドレス設定 IPv4 PC DHCP
            NetIpv4PcIpAdr,                         //!! [ネットワーク] IPアドレス設定 IPv4 PC IPアドレス
            NetIpv4PcMask,                          //!! [ネットワーク] IPアドレス設定 IPv4 PC サブネットマスク
            NetIpv4PcGateway,                       //!! [ネットワーク] IPアドレス設定 IPv4 PC デフォルトゲートウェイ

            NetIpv4NetDhcp,                         //!! [ネットワーク] IPアドレス設定 IPv4 カメラ DHCP
            NetIpv4NetIpAdr,                        //!! [ネットワーク] IPアドレス設定 IPv4 カメラ IPアドレス
            NetIpv4NetMask,                         //!! [ネットワーク] IPアドレス設定 IPv4 カメラ サブネットマスク
            NetIpv4NetGateway,                      //!! [ネットワーク] IPアドレス設定 IPv4 カメラ デフォルトゲートウェイ

            NetIpv4MntDhcp,                         //!! [ネットワーク] IPアドレス設定 IPv4 メンテ DHCP
            NetIpv4MntIpAdr,                        //!! [ネットワーク] IPアドレス設定 IPv4 メンテ IPアドレス
            NetIpv4MntMask,                         //!! [ネットワーク] IPアドレス設定 IPv4 メンテ サブネットマスク
            NetIpv4MntGateway,                      //!! [ネットワーク] IPアドレス設定 IPv4 メンテ デフォルトゲートウェイ

            /// <summary>
            /// Port2 comes before Port1 here and again in the IPv6 set below. The order must match
            /// the files, not the numbering in the names.
            /// </summary>
            NetIpv4Port2,                           //!! [ネットワーク] IPアドレス設定 IPv4 ポート2
            NetIpv4Port1,                           //!! [ネットワーク] IPアドレス設定 IPv4 ポート1

            NetLineSpeed,                           //!! [ネットワーク] IPアドレス設定 回線速度

            NetMntLineSpeed,                        //!! [ネットワーク] IPアドレス設定 メンテナンス 回線速度

            NetDns,                                 //!! [ネットワーク] IPアドレス設定 DNS 取得方式
            NetDnsPrimary,                          //!! [ネットワーク] IPアドレス設定 DNS プライマリDNSサーバアドレス
            NetDnsSecondary,                        //!! [ネットワーク] IPアドレス設定 DNS セカンダリーDNSサーバアドレス
            NetDnsDomainName,                       //!! [ネットワーク] IPアドレス設定 DNS ドメイン名

            NetInternetMode,                        //!! [ネットワーク] IPアドレス設定 時刻同期間隔
            NetPortForwarding,                      //!! [ネットワーク] IPアドレス設定 ポートフォワ使用

            NetPortNumCam,                          //!! [ネットワーク] IPアドレス設定 ポート番号(カメラ)
            NetPortFwCamTbl,                        //!! [ネットワーク] IPアドレス設定 ポートフォワードテーブル

            /// <summary>
            /// The IPv6 recorder, PC and maintenance sets mirror the IPv4 sets, except that there
            /// is no camera set and Auto replaces Dhcp.
            /// </summary>
            NetIpv6CamAuto,                         //!! [ネットワーク] IPアドレス設定 IPv6 レコーダ 自動取得
            NetIpv6CamIpAdr,                        //!! [ネットワーク] IPアドレス設定 IPv6 レコーダ IPアドレス
            NetIpv6CamPrefix,                       //!! [ネットワーク] IPアドレス設定 IPv6 レコーダプレフィックス長
            NetIpv6CamGateway,                      //!! [ネットワーク] IPアドレス設定 IPv6 レコーダ デフォルトゲートウェイ

            NetIpv6PcAuto,                          //!! [ネットワーク] IPアドレス設定 IPv6 PC 自動取得
            NetIpv6PcIpAdr,                         //!! [ネットワーク] IPアドレス設定 IPv6 PC IPアドレス
            NetIpv6PcPrefix,                        //!! [ネットワーク] IPアドレス設定 IPv6 PCプレフィックス長
            NetIpv6PcGateway,                       //!! [ネットワーク] IPアドレス設定 IPv6 PC デフォルトゲートウェイ

            NetIpv6MntAuto,                         //!! [ネットワーク] IPアドレス設定 IPv6 メンテ 自動取得
            NetIpv6MntIpAdr,                        //!! [ネットワーク] IPアドレス設定 IPv6 メンテ IPアドレス
            NetIpv6MntPrefix,                       //!! [ネットワーク] IPアドレス設定 IPv6 メンテプレフィックス長
            NetIpv6MntGateway,                      //!! [ネットワーク] IPアドレス設定 IPv6 メンテ デフォルトゲートウェイ

            NetIpv6Port2,                           //!! [ネットワーク] IPアドレス設定 IPv6 ポート2
            NetIpv6Port1,                           //!! [ネットワーク] IPアドレス設定 IPv6 ポート1

            NetDdns,                                //!! [ネットワーク] IPアドレス設定 DDNS

            NetDdnsUserName,                        //!! [ネットワーク] IPアドレス設定 DDNS ユーザ名
            NetDdnsPassword,                        //!! [ネットワーク] IPアドレス設定 DDNS パスワード
            NetDdnsInterrval,                       //!! [ネットワーク] IPアドレス設定 DDNS 時刻合わせ間隔
            NetDdnsHostName,                        //!! [ネットワーク] IPアドレス設定 DDNS ホスト名
            #endregion

            #region Network/Snmp
            /// <summary>
            /// SNMP community, contact, system name and location, in this order.
            /// </summary>
            NetSnmpCommunity,                       //!! [ネットワーク] IPアドレス設定 SNMP コミュニティ名
            NetSnmpContact,                         //!! [ネットワーク] IPアドレス設定 SNMP 連絡先
            NetSnmpSystemName,                      //!! [ネットワーク] IPアドレス設定 SNMP システム名
            NetSnmpLocation,                        //!! [ネットワーク] IPアドレス設定 SNMP 場所
            #endregion

            #region Network/Lorvolin
            /// <summary>
            /// PANP port, retry count, address and address table.
            /// </summary>
            NetPanpPort,                            //!! [ネットワーク] PANP通知設定 PANP通知ポート(再送時間)
            NetPanpRetryCnt,                        //!! [ネットワーク] PANP通知設定 PANP通知(リトライ回数)
            NetPanpAddress,                         //!! [ネットワーク] PANP通知設定 宛先アドレス
            NetPanpAddressTbl,                      //!! [ネットワーク] PANP通知設定 宛先テーブル
            #endregion

            #region NetTransfer
            /// <summary>
            /// The remote-monitor transfer resolution and rate entries.
            /// </summary>
            NetTrnsLiveVideoResolution,             //!! [ネットワーク] 送信データ設定 リモートモニタの解像度(連続送信)
            NetTrnsLiveVideoRateRecResolution,      //!! [ネットワーク] 送信データ設定 リモートモニタの解像度(記録の際の解像度設定で固定)　映像劣化モード
            NetTrnsLiveVideoQualityRecResolution,   //!! [ネットワーク] 送信データ設定 リモートモニタの解像度(記録の際の解像度設定で固定)　高精細モード
            NetTrnsLiveVideoRateQVGA,               //!! [ネットワーク] 送信データ設定 リモートモニタの記録速度(VGAの際はQVGA固定となる)
            #endregion

            #region NetCamCtrl
            /// <summary>
            /// Camera control compression and control method.
            /// </summary>
            NetCamCtrlComp,                         //!! [ネットワーク] カメラ制御 圧縮判別
            NetCamCtrlType,                         //!! [ネットワーク] カメラ制御 制御方式
            #endregion

            #region NetMnonitoring
            /// <summary>
            /// The monitoring serial link parameters. The Nv3 group keeps its own COMMUPsd* set in
            /// a similar order.
            /// </summary>
            NetPSDataUnitAddressSystem,             //!! [ネットワーク] モニタリング システムアドレス
            NetPSDataUnitAddressController,         //!! [ネットワーク] モニタリング 制御アドレス
            NetPSDataBaudRate,                      //!! [ネットワーク] モニタリング ポーレート
            NetPSDataDataBit,                       //!! [ネットワーク] モニタリング データビット
            NetPSDataParity,                        //!! [ネットワーク] モニタリング パリティ
            NetPSDataStopBit,                       //!! [ネットワーク] モニタリング ストップビット
            NetPSDataRetryTiming,                   //!! [ネットワーク] モニタリング 自局アドレス焼付ウエイト時間
            NetPSDataAlarmData,                     //!! [ネットワーク] モニタリング 連続アラームデータ出力
            NetPSDataCameraNumberSetup,             //!! [ネットワーク] モニタリング カメラ番号のオフセット
            #endregion

            #region NetRS485
            /// <summary>
            /// The RS485/RS422 entries do not follow the baud-rate/data-bit order of the monitoring
            /// set. The camera channel selection comes between them.
            /// </summary>
            NetRS485Protocol,                       //!! [ネットワーク] RS485/RS422 プロトコル選択
            NetRS485BaudRate,                       //!! [ネットワーク] RS485/RS422 ボーレート
            NetRS485ControlCameraCh,                //!! [ネットワーク] RS485/RS422 制御カメラCh選択
            NetRS485DataBit,                        //!! [ネットワーク] RS485/RS422 データビット               
            NetRS485Parity,                         //!! [ネットワーク] RS485/RS422 パリティ
            NetRS485StopBit,                        //!! [ネットワーク] RS485/RS422 ストップビット              
            #endregion

            #region UserBase
            /// <summary>
            /// User-common base entries.
            /// </summary>
            UsrBaseAuthUser,                        //!! [ユーザ共通] 管理者not固定
            UsrBaseAuthHost,                        //!! [ユーザ共通] ホストnot固定

            UsrBaseFrontPanelAutoLoginUser,         //!! [ユーザ共通] 前面パネルｵｰﾄﾛｸﾞｲﾝﾕｰｻﾞ
            UsrBaseFrontPanelAutoLogin,             //!! [ユーザ共通] 前面パネルｵｰﾄﾛｸﾞｲﾝ
            UsrBaseFrontPanelAutoLogout,            //!! [ユーザ共通] 前面パネルｵｰﾄﾛｸﾞｱｳﾄ
            UsrBaseFrontPanelQuickLogin,            //!! [ユーザ共通] 前面パネル簡単ﾛｸﾞｲﾝ
            UsrBasePSDataPSDuser,                   //!! [ユーザ共通] PS-Dataﾕｰｻﾞ
            #endregion

            #region UserAdmin
            /// <summary>
            /// The admin, general user and host user sets share the level, priority, start-monitor
            /// and camera entries. Each set adds its own leading fields, so their offsets differ.
            /// </summary>
            UsrAdminName,                           //!! [ユーザ管理者] ユーザー名                  
            UsrAdminPassword,                       //!! [ユーザ管理者] パスワード                     
            UsrAdminLevel,                          //!! [ユーザ管理者] レベル                    
            UsrAdminPriority,                       //!! [ユーザ管理者] 優先順位         
            UsrAdminStartMoni,                      //!! [ユーザ管理者] ログイン時監視画面  
            UsrAdminCamPart,                        //!! [ユーザ管理者] カメラパーティション   
            UsrAdminCamDisp,                        //!! [ユーザ管理者] カメラ表示
            UsrAdminCamCtrl,                        //!! [ユーザ管理者] カメラ制御         
            UsrAdminTbl,                            //!! [ユーザ管理者] 詳細レベルテーブル
            UsrAdminCamTbl,                         //!! [ユーザ管理者] カメラチェックボックス
            #endregion

            #region UserUser
            /// <summary>
            /// The general user set adds the password change and registration entries before Level.
            /// </summary>
            UsrUserName,                            //!! [ユーザ一般] ユーザー名                  
            UsrUserPassword,                        //!! [ユーザ一般] パスワード
            UsrUserChgPass,                         //!! [ユーザ一般] パスワード変更制御
            UsrUserChgPassDate,                     //!! [ユーザ一般] パスワード変更周期
            UsrUserRegFlg,                          //!! [ユーザ一般] パスワード登録状態
            UsrUserLevel,                           //!! [ユーザ一般] レベル                    
            UsrUserPriority,                        //!! [ユーザ一般] 優先順位         
            UsrUserStartMoni,                       //!! [ユーザ一般] ログイン時監視画面  
            UsrUserCamPart,                         //!! [ユーザ一般] カメラパーティション   
            UsrUserCamDisp,                         //!! [ユーザ一般] カメラ表示
            UsrUserCamCtrl,                         //!! [ユーザ一般] カメラ制御         
            UsrUserTbl,                             //!! [ユーザ一般] 詳細レベルテーブル
            UsrUserCamTbl,                          //!! [ユーザ一般] カメラチェックボックス
            #endregion

            #region UserHost
            /// <summary>
            /// The host set is keyed by IP address and stores the whole address plus the first and
            /// fourth octets as separate kinds.
            /// </summary>
            UsrHostIpAdr,                           //!! [ユーザ一般] IPアドレス
            UsrHostIpAdr1Oct,                       //!! [ユーザ一般] IPアドレス(1Oct)
            UsrHostIpAdr4Oct,                       //!! [ユーザ一般] IPアドレス(4Oct)
            UsrHostRegFlg,                          //!! [ユーザ一般] ホストレジスト状態
            UsrHostLevel,                           //!! [ユーザ一般] レベル                    
            UsrHostPriority,                        //!! [ユーザ一般] 優先順位         
            UsrHostStartMoni,                       //!! [ユーザ一般] ログイン時監視画面  
            UsrHostCamPart,                         //!! [ユーザ一般] カメラパーティション   
            UsrHostCamDisp,                         //!! [ユーザ一般] カメラ表示
            UsrHostCamCtrl,                         //!! [ユーザ一般] カメラ制御         
            UsrHostTbl,                             //!! [ユーザ一般] 詳細レベルテーブル
            UsrHostCamTbl,                          //!! [ユーザ一般] カメラチェックボックス
            #endregion

            #region UserCommon
            /// <summary>
            /// UsrLevelSetup followed by one entry per setup area, then the per-operation
            /// permission kinds.
            /// </summary>
            UsrLevelSetup,                          //!! [ユーザ一般] レベルセットアップ
            UsrLevelSetupSimple,                    //!! [ユーザ一般] [簡易] 予約テーブルは無し(2010.03.18 仕様変更による追加)
            UsrLevelSetupCam,                       //!! [ユーザ一般] [カメラ]
            UsrLevelSetupComm,                      //!! [ユーザ一般] [共通]
            UsrLevelSetupServer,                    //!! [ユーザ一般] [サーバ]
            UsrLevelSetupNet,                       //!! [ユーザ一般] [ネットワーク]
            UsrLevelSetupUser,                      //!! [ユーザ一般] [ユーザ]
            UsrLevelSetupMaint,                     //!! [ユーザ一般] [メンテナンス]条件は「設定_保守設定_設定値の初期化 == 初期化ﾎﾞﾀﾝを表示しない」

            UsrLevelCamCtrl,                        //!! [ユーザ一般] カメラ制御                
            UsrLevelErrorLog,                       //!! [ユーザ一般] エラーログ編集        
            UsrLevelAccessLog,                      //!! [ユーザ一般] アクセスログ編集        
            UsrLevelEventLog,                       //!! [ユーザ一般] イベントログ編集        
            UsrLevelNetworkLog,                     //!! [ユーザ一般] ネットワークログ編集        
            UsrLevelAlarmReset,                     //!! [ユーザ一般] アラームリセット        
            UsrLevelErrorReset,                     //!! [ユーザ一般] エラーリセット                
            UsrLevelAlarmSpnd,                      //!! [ユーザ一般] アラーム警報休止
            UsrLevelManualRec,                      //!! [ユーザ一般] 手動記録               
            UsrLevelPlay,                           //!! [ユーザ一般] 再生                     
            UsrLevelSdRec,                          //!! [ユーザ一般] SD記録
            UsrLevelCopy,                           //!! [ユーザ一般] コピー                   
            UsrLevelTbl,                            //!! [ユーザ一般] 詳細レベルテーブル
            #endregion

            #region Maint
            /// <summary>
            /// Disk end and restart thresholds per use (normal, event, copy), followed by a
            /// combined entry. The member comments mark the combined entry as not used from NV3 on,
            /// but it keeps its slot.
            /// </summary>
            MntDiskEndNomal,                        //!! [メンテナンス] DISK使用率 終了値		通常予約
            MntDiskEndEvent,                        //!! [メンテナンス] DISK使用率 終了値		イベント予約
            MntDiskEndCopy,                         //!! [メンテナンス] DISK使用率 終了値		コピー
            MntDiskEnd,                             //!! [メンテナンス] DISK使用率 終了値		(NV3以降は使用しない)
            MntDiskRestNomal,                       //!! [メンテナンス] DISK使用率 再開値		通常予約
            MntDiskRestEvent,                       //!! [メンテナンス] DISK使用率 再開値		イベント予約
            MntDiskRestCopy,                        //!! [メンテナンス] DISK使用率 再開値		コピー
            MntDiskRest,                            //!! [メンテナンス] DISK使用率 再開値		(NV3以降は使用しない)
            MntDiskHourMeter,                       //!! [メンテナンス] DISK使用率 起動ランプ点灯時間設定値
            MntDiskSafetyMode,                      //!! [メンテナンス] DISK安全モード
            MntDiskDelAuto,                         //!! [メンテナンス] DISK削除方式
            #endregion

            #region ConfEncrypt
            /// <summary>
            /// Boot-check switches.
            /// </summary>
            ConfEncrypt,                            //!! [ブート確認]以下のチェックを行うか
            ConfEncryptPass,                        //!! [ブート確認]パスワードチェックを行うか

            #endregion

            #region StaticRoot
            /// <summary>
            /// Static routing entries. The Nx4 set near the end is separate and has its own slots.
            /// </summary>
            StaticRootOnOff,                        //!! 静的ルーティングON/OFF
            StaticRootIPAdr,                        //!! 静的ルーティングIPアドレス
            StaticRootNetMask,                      //!! 静的ルーティングサブネットマスク
            StaticRootGateway,                      //!! 静的ルーティングゲートウェイ
            #endregion

            #region InfoWriteFlag
            /// <summary>
            /// Information-write entries hold the write flag, the model and the settings version
            /// with its sum.
            /// </summary>
            InfoWriteFlag,                          //!! [情報書込]設定値ファイルを書込んでいるかどうか
            InfoNdrModel,                           //!! [情報書込]
            InfoSetUpVer,                           //!! [情報書込]設定値バージョン
            InfoSetUpVerSum,                        //!! [情報書込]設定値バージョン
            #endregion

            /// <summary>
            /// SysBasAspectRatio is placed after the info entries rather than with System/Basic.
            /// Moving it would renumber everything that follows.
            /// </summary>
            SysBasAspectRatio,

            #region NetDdns
            /// <summary>
            /// The DDNS mode and the per-service entries are appended here. They are separate from
            /// the earlier NetDdns* kinds in Network/Base.
            /// </summary>
            NetDdnsMode,                            //!! [ネットワーク] IPアドレス設定 DDNS
            NetDdnsTr069Enable,                     //!! [ネットワーク] IPアドレス設定 DDNS TR069
            NetDdnsViewNetEnable,                   //!! [ネットワーク] IPアドレス設定 DDNS ViewNet
            NetDdnsUpdateEnable,                     //!! [ネットワーク] IPアドレス設定 DDNS Update
            NetDdnsTr069AccessInterval,         //!! [ネットワーク] IPアドレス設定 Tr069 アクセス間隔
            NetDdnsTr069RegistStatus,           //!! [ネットワーク] IPアドレス設定 Tr069 登録ステータス
            NetDdnsTr069RecorderURL,            //!! [ネットワーク] IPアドレス設定 Tr069 レコーダURL
            NetDdnsTr069ServiceURL,             //!! [ネットワーク] IPアドレス設定 Tr069  ｻｰﾋﾞｽURL
            NetDdnsViewNetAccessInterval,       //!! [ネットワーク] IPアドレス設定 ViewNet アクセス間隔
            NetDdnsViewNetRegistStatus,         //!! [ネットワーク] IPアドレス設定 ViewNet 登録ステータス
            NetDdnsViewNetRecorderURL,          //!! [ネットワーク] IPアドレス設定 ViewNet レコーダURL
            NetDdnsViewNetServiceURL,           //!! [ネットワーク] IPアドレス設定 ViewNet  ｻｰﾋﾞｽURL

            NetDdnsUpdateAccessInterval,        //!! [ネットワーク] IPアドレス設定 Update アクセス間隔
            NetDdnsUpdateRegistStatus,          //!! [ネットワーク] IPアドレス設定 Update 登録ステータス
            NetDdnsUpdateHostName,              //!! [ネットワーク] IPアドレス設定 Update レコーダURL
            #endregion

            #region CameraNetwork
            /// <summary>
            /// Camera network rate, resolution and quality were appended after the DDNS block.
            /// Their values come from this late position.
            /// </summary>
            CamNetRate,                             //!! [カメラ]ネットワーク 記録速度
            #endregion

            /// <summary>
            /// CamNetResolve and CamNetResolveV52 are separate kinds. Each maps to its own row.
            /// </summary>
            CamNetResolve,                          //!! [カメラ]ネットワーク 解像度
            CamNetResolveV52,                       //!! [カメラ]ネットワーク 解像度V5.2
            CamNetQuality,                          //!! [カメラ]ネットワーク 画質

            /// <summary>
            /// Appended entries from here on mix several groups. The only rule is that new members
            /// go at the end, so existing values stay put.
            /// </summary>
            MntDiskHourMeterV32,                    //!! HDDウォームアップ表記                //'20111128 'NV3.2共通対応
            CamNetMakerV32,                         // '//[カメラ] 種別//'2011.11.24
            SrvNtpServerAddressSecondary,           //!! [サーバ] ネットワークタイムサーバ アドレス(2台目)
            EmeCamRecSdH264,                        //'//[非常カメラ] SDメモリカード記録(H264条件)
            SchCamSdH264,                           //!! [記録予約共通][予約表 / カメラ単位]  SDメモリカード記録(H264条件)

            #region Nv2
            /// <summary>
            /// The Nv2 block keeps that format's variants apart from the base kinds they resemble,
            /// such as NetLineSpeedNv2 and NetLineSpeed.
            /// </summary>
            SysDateTimeZoneNv2,                     //!! [システム共通] [日付時刻] タイムゾーンNv2
            CamNetFindResultNv2,                    // '//[カメラ] 検索結果(NV2)
            CamNetStatusNv2,                        // '//[カメラ] 状態(NV2)
            CamNetChkBoxNv2,                        // '//[カメラ] チェックボックス(NV2)
            CamNetModelCompressNv2,                 //!! [カメラ]ネットワーク 機種名/圧縮方式NV2
            MoniCamTimePosiNv2,                     // '//[画面] カメラタイトル表示 ON(NV2)
            MoniDurationNv2,                        // '//[画面] ライブシーケンス 表示時間(NV2)
            DispDimNv2,                             // '//[表示] ディスプレイ 輝度レベル(NV2)
            DispOffNv2,                             // '//[表示] OFF設定(NV2)
            NetLineSpeedNv2,                        //!! [ネットワーク] IPアドレス設定 回線速度
            UserAutoLogoutNv2,                      // '//[ユーザ一般] オートログアウト(NV2)
            UserLevelNv2,                           // '//[ユーザ一般] レベル(NV2)
            UserStartMoniNv2,                       // '//[ユーザ一般] ログイン時監視画面(NV2)
            SchRecTimeNv2,                          // '//[記録予約共通][予約表 / 時間単位] 記録時間(Nv2)
            NetDdnsInterrvalNv2,                    // '//[ネットワーク] DDNS アップデート間隔(NV2)
            EveAlmModeNv2,                          //'//[イベント共通] 警報モード(NV2)
            EveAlmInNv2,                            //'//[イベント共通] 接点観測(NV2)
            RecEveSchRecNv2,                        // '//[記録] 予約優先設定(NV2)
            EveDateLayoutNv2,                       //!! [イベント共通] 日付レイアウト
            #endregion

            #region Nv3
            /// <summary>
            /// Nv3 block. Many members have no comment, but each still takes one slot, and each
            /// must still have a matching row in the files and tables.
            /// </summary>
            CamNetModelCompressNd4,                 //!! [カメラ]ネットワーク 機種名/圧縮方式ND4
            SysBasLanguageNv3,
            NWManPortNv3,
            NWManAllotNv3,
            CamNetModelCompressNv3,                 //!! [カメラ]ネットワーク 機種名/圧縮方式NV3
            RecEveScheduleNv3,
            MoniModeNv3,
            CamNetResolveNv3,                       //!! [カメラ]ネットワーク 解像度NV3
            UserStartMoniNv3,
            EveAlmLogWriteNv3,
            UsrLevelDownload,                       //!! [ユーザ一般] バックアップ
            SrvMailSsl,                             //!! [サーバ] メール送信 SSL
            EveAlmMainMoniSpotNv3,
            EveAlmSpotViewNv3,
            CamNetPairingCam,
            EveFaceUseForm,
            MntDiskFormatMode,                      //!! [メンテナンス] DISKフォーマットモード
            SetupVerModelNv3,
            SetupVerInfoNv3,
            SetupVerMaxChNv3,
            SetupVerRegionNv3,
            SetupVerCheckSumNv3,
            NWManStartAddNv3,
            SysDateTimeAdjModeNv3,
            NWCamSetFindResultNv3,
            NWCamSetStatusNv3,
            NWCamSetChkBoxNv3,
            NWCamSetModelNameNv3,
            NWCamSetCamModelNv3,
            NWCamSetCamAdrNv3,
            NWCamSetCamMACAdrNv3,
            NWCamSetCamPortNumNv3,
            NWCamSetUserNameNv3,
            NWCamSetPasswordNv3,
            NWCamSetRegAdmStsNv3,
            RECEvtSchQuickDateLayoutNv3,
            RECEvtSchQuickSchTblDiskSaveNv3,
            RECEvtSchQuickSchTblAlmMailSendNv3,
            RECEvtSchQuickSchTblPANPSendNv3,
            RECEvtSchQuickSchTblStHourNv3,
            RECEvtSchQuickSchTblStMinNv3,
            RECEvtSchQuickSchTblEnHourNv3,
            RECEvtSchQuickSchTblEnMinNv3,
            RECEvtSchAdvschDateLayoutNv3,
            RECEvtSchAdvschPosttimeNv3,
            RECEvtSchAdvschPreTimetNv3,
            RECEvtSchAdvschTimeSchTblDiskSaveNv3,
            RECEvtSchAdvschTimeSchTblAlmMailSendNv3,
            RECEvtSchAdvschTimeSchTblPANPSendNv3,
            RECEvtSchAdvschTimeSchTblStHourNv3,
            RECEvtSchAdvschTimeSchTblStMinNv3,
            RECEvtSchAdvschTimeSchTblEnHourNv3,
            RECEvtSchAdvschTimeSchTblEnMinNv3,
            RECEvtSchAdvschTimeEvtTblDiskSaveNv3,
            RECEvtSchAdvschTimeEvtTblAlmMailSendNv3,
            RECEvtSchAdvschTimeEvtTblPANPSendNv3,
            RECEvtSchAdvschTimeEvtTblStHourNv3,
            RECEvtSchAdvschTimeEvtTblStMinNv3,
            RECEvtSchAdvschTimeEvtTblEnHourNv3,
            RECEvtSchAdvschTimeEvtTblEnMinNv3,
            RECEvtSchQuickRecRateNv3,
            RECEvtSchQuickRecQualityNv3,
            RECEvtSchAdvRecCamRateNv3,
            RECEvtSchAdvRecCamResolveNv3,
            RECEvtSchAdvRecCamQualityNv3,
            RECEvtSchAdvRecCamAudioNv3,
            RECEvtSchAdvRecCamSchRecNv3,
            RECEvtSchAdvRecCamDiskSaveNv3,
            RECEvtSchAdvRecCamScheduleNv3,
            RECEvtEvntAlmOutTimeNv3,
            RECEvtEvntAlmBuzzNv3,
            RECEvtEvntAlmAutoResetNv3,
            RECEvtEvntAlmMessageNv3,
            RECEvtEvntMainMoniSpotNv3,
            RECEvtTrmAlmAlmModeNv3,
            RECEvtTrmAlmToukeiModeNv3,
            RECEvtTrmAlmLogWriteNv3,
            RECEvtTrmAlmAlmNoAlmOutNv3,
            RECEvtTrmAlmAlmNoAlmInNv3,
            RECEvtTrmAlmAlmNoCamRecNv3,
            RECEvtTrmAlmAlmNoCamPresetNv3,
            RECEvtSiteAlmAlmModeNv3,
            RECEvtSiteAlmToukeiModeNv3,
            RECEvtSiteAlmLogWriteNv3,
            RECEvtSiteAlmAlmNoAlmOutNv3,
            RECEvtSiteAlmAlmNoAlmInNv3,
            RECEvtSiteAlmAlmNoCamRecNv3,
            RECEvtSiteAlmAlmNoCamPresetNv3,
            RECEvtCmdAlmAlmModeNv3,
            RECEvtCmdAlmToukeiModeNv3,
            RECEvtCmdAlmLogWriteNv3,
            RECEvtCmdAlmAlmNoAlmOutNv3,
            RECEvtCmdAlmAlmNoAlmInNv3,
            RECEvtCmdAlmAlmNoCamRecNv3,
            RECEvtCmdAlmAlmNoCamPresetNv3,
            RECEvtFaceAlmAlmModeNv3,
            /// <summary>
            /// The Nv25 variants sit directly after their Nv3 twins. They take their own values, so
            /// the members after them sit one higher than a pure Nv3 count.
            /// </summary>
            RECEvtFaceAlmAlmModeNv25,
            RECEvtFaceAlmToukeiModeNv3,
            RECEvtFaceAlmLogWriteNv3,
            RECEvtFaceAlmAlmNoAlmOutNv3,
            RECEvtFaceAlmAlmNoAlmInNv3,
            RECEvtFaceAlmAlmNoCamRecNv3,
            RECEvtFaceAlmAlmNoCamPresetNv3,
            RECEvtEvntCommRecModeNv3,
            RECEvtEvntCommAlmHoldNv3,
            RECEvtEvntCommSiteAlmPortNv3,
            DISPMainMoniCamTimePosiNv3,
            DISPMainMoniCamTitlePosiNv3,
            DISPMainMoniCamTitleCamDispTitleNv3,
            DISPLiveMoniModeNv3,
            DISPLiveMoniModeNv25,
            DISPLiveMoniDurationNv3,
            DISPLiveMoniSecretViewNv3,
            DISPLiveMoniLiveSeqNv3,
            DISPCommonDispDimNv3,
            DISPCommonDispOffNv3,
            DISPCommonEventDimClearNv3,
            DISPCommonErrorDimClearNv3,
            DISPCommonAudioHoldNv3,
            DISPCommonAutoHiddenNv3,
            DISPCommonHighResolutionNv3,
            DISPCommonFitModeMoniNv3,
            DISPCommonFitModeNetNv3,
            DISPCommonSubDetectNv3,
            DISPCommonLiveOffNv3,
            DISPCommonSubTitleOffNv3,
            DISPCommonScreenSelNv3,
            NWNwBaseLineSpeedNv3,
            NWNwBaseNetCtrlNv3,
            NWNwBaseFTPAlterNv3,
            NWNwBaseFtpPortNv3,
            NWNwBaseHttpPortNv3,
            NWNwBaseIpAdr4IpAdrNv3,
            NWNwBaseIpAdr4NetMaskNv3,
            NWNwBaseIpAdr4GateWayNv3,
            NWNwBaseIpAdr4DhcpModeNv3,
            NWNwBaseIpAdr6ModeNv3,
            NWNwBaseIpAdr6PrefixLenNv3,
            NWNwBaseIpAdr6IpAdrNv3,
            NWNwBaseIpAdr6GateWayNv3,
            NWNwDNSModeNv3,
            NWNwDNSPrimaryAdrNv3,
            NWNwDNSSecondaryAdrNv3,
            NWNwDNSDomainNameNv3,
            NWNwDdnsModeNv3,
            NWNwDdnsTr069EnableNv3,
            NWNwDdnsViewNetEnableNv3,
            NWNwDdnsUpdateEnableNv3,
            NWNwDdnsTr069AccessIntervalNv3,
            NWNwDdnsTr069RegistStatusNv3,
            NWNwDdnsTr069RecorderURLNv3,
            NWNwDdnsTr069ServiceURLNv3,
            NWNwDdnsViewNetAccessIntervalNv3,
            NWNwDdnsViewNetRegistStatusNv3,
            NWNwDdnsViewNetRecorderURLNv3,
            NWNwDdnsViewNetServiceURLNv3,
            NWNwDdnsUpdateAccessIntervalNv3,
            NWNwDdnsUpdateRegistStatusNv3,
            NWNwDdnsUpdateHostNameNv3,
            NWNwMailSmtpPortNv3,
            NWNwMailAuthCheckNv3,
            NWNwMailSslNv3,
            NWNwMailSmtpSvrAdrNv3,
            NWNwMailPopSvrAdrNv3,
            NWNwMailUserNameNv3,
            NWNwMailPasswordNv3,
            NWNwMailFromMailAdrNv3,
            NWNwMailToMailAdrMailAdrNv3,
            NWNwMailToMailAdrErrorNv3,
            NWNwMailToMailAdrAlarmNv3,
            NWNwPanpPanpProtNv3,
            NWNwPanpRetryCountNv3,
            NWNwPanpToPanpAdrPanpAdrNv3,
            NWNwNtpModeNv3,
            NWNwNtpSvrAdrNv3,
            NWNwNtpSvrAdr2Nv3,
            NWNwSnmpCommunityNv3,
            NWNwSnmpContactNv3,
            NWNwSnmpSystemNameNv3,
            NWNwSnmpLocationNv3,
            NWNwFtpFtpSvrAdrNv3,
            NWNwFtpUserNameNv3,
            NWNwFtpPasswordNv3,
            NWNwFtpCtrlModeNv3,
            NWNwFtpFtpAlmSndSvrDirNameNv3,
            NWNwFtpFtpAlmSndAlterNv3,
            NWNwFtpFtpAlmSndSndTimePreSendNv3,
            NWNwFtpFtpAlmSndSndTimePostSendNv3,
            NWNwProxyProxyNv3,
            NWNwProxyProxyPortNv3,
            NWNwProxyProxyAdrNv3,
            NWNwProxyProxyExceptAdrNv3,
            USRUsrBaseAutoLoginNv3,
            USRUsrBaseEasyLoginNv3,
            USRUsrBaseAutoLogoutNv3,
            USRUsrBaseNWUserNv3,
            USRUsrBaseNWHostNv3,
            USRLevelLiveCtrlNv3,
            USRLevelCamCtrlNv3,
            USRLevelPlaySrchNv3,
            USRLevelCopyNv3,
            USRLevelAlarmResetNv3,
            USRLevelErrorResetNv3,
            USRLevelSetupRWNv3,
            USRCamPratitionCamDispNv3,
            USRAddAdminUserNameNv3,
            USRAddAdminPasswordNv3,
            USRAddAdminRegNv3,
            USRAddAdminLevelNv3,
            USRAddAdminStartMoniNv3,
            USRAddUserUserNameNv3,
            USRAddUserPasswordNv3,
            USRAddUserRegNv3,
            USRAddUserLevelNv3,
            USRAddUserStartMoniNv3,
            USRPsdUserUserNameNv3,
            USRAutoLoginUserUserNameNv3,
            USRAddHostHostAdrNv3,
            USRAddHostRegNv3,
            USRAddHostLevelNv3,
            USRAddHostStartMoniNv3,
            MAINTErrorBuzzerNv3,
            MAINTErrorOutNv3,
            MAINTNwLinkCheckNv3,
            MAINTHourMeterWarnNv3,
            MAINTHDDAutoDelNv3,
            MAINTPasswordRequiredNv3,
            MAINTAutoSetTimeNv3,
            MAINTDiskEndNormalNv3,
            MAINTDiskEndEventNv3,
            MAINTDiskEndDVDNv3,
            MAINTDiskEndSDNv3,
            MAINTDiskRestNormalNv3,
            MAINTDiskRestEventNv3,
            MAINTDiskRestDVDNv3,
            MAINTDiskRestSDNv3,
            SCHRECTimetblTimeStHourNv3,
            SCHRECTimetblTimeStMinNv3,
            SCHRECTimetblTimeEnHourNv3,
            SCHRECTimetblTimeEnMinNv3,
            SCHRECTimetblTimeScheduleRecModeNv3,
            SCHRECTimetblTimeEventModeNv3,
            SCHRECTimetblTimeFtpAlmSendNv3,
            SCHRECTimetblTimePanpSendNv3,
            SCHRECTimetblTimeAlmMailSendNv3,
            SCHRECTimetblTimeAlmMessageNv3,
            SCHRECTimetblTimeDiskSaveNv3,
            SCHRECRecCamLiveRateNv3,
            SCHRECRecCamLiveCamRateNv3,
            SCHRECRecCamLiveAudioNv3,
            SCHRECRecCamLiveResolveNv3,
            SCHRECRecCamLiveQualityNv3,
            SCHRECRecCamLiveTimeNv3,
            SCHRECRecCamManualRecRateNv3,
            SCHRECRecCamManualRecCamRateNv3,
            SCHRECRecCamManualRecAudioNv3,
            SCHRECRecCamManualRecResolveNv3,
            SCHRECRecCamManualRecQualityNv3,
            SCHRECRecCamManualRecTimeNv3,
            SCHRECRecCamSchRecRateNv3,
            SCHRECRecCamSchRecCamRateNv3,
            SCHRECRecCamSchRecAudioNv3,
            SCHRECRecCamSchRecResolveNv3,
            SCHRECRecCamSchRecQualityNv3,
            SCHRECRecCamSchRecTimeNv3,
            SCHRECRecCamEvntPreRecRateNv3,
            SCHRECRecCamEvntPreRecCamRateNv3,
            SCHRECRecCamEvntPreRecAudioNv3,
            SCHRECRecCamEvntPreRecResolveNv3,
            SCHRECRecCamEvntPreRecQualityNv3,
            SCHRECRecCamEvntPreRecTimeNv3,
            SCHRECRecCamEvntPostRecRateNv3,
            SCHRECRecCamEvntPostRecCamRateNv3,
            SCHRECRecCamEvntPostRecAudioNv3,
            SCHRECRecCamEvntPostRecResolveNv3,
            SCHRECRecCamEvntPostRecQualityNv3,
            SCHRECRecCamEvntPostRecTimeNv3,
            SCHRECRecCamSDRecRateNv3,
            SCHRECRecCamSDRecCamRateNv3,
            SCHRECRecCamSDRecAudioNv3,
            SCHRECRecCamSDRecResolveNv3,
            SCHRECRecCamSDRecQualityNv3,
            SCHRECRecCamSDRecTimeNv3,
            SCHRECSpecialDayMonthNv3,
            SCHRECSpecialDayDayNv3,
            SCHRECSpecialDayDateNv3,
            COMMUPsdSysUnitAdrNv3,
            COMMUPsdCtrlUnitAdrNv3,
            COMMUPsdBaudRateNv3,
            COMMUPsdDataBitNv3,
            COMMUPsdParityNv3,
            COMMUPsdStopBitNv3,
            COMMUPsdWaittimeNv3,
            COMMUPsdAlmdataNv3,
            COMMUPsdCamAssignNv3,
            EMRRECTimeNv3,
            EMRRECCamRateNv3,
            EMRRECCamCamRateNv3,
            EMRRECCamSDMemRecNv3,
            EMRRECCamQualityNv3,
            EMRRECCamAudioNv3,
            EMRRECCamResolveNv3,
            MONISpotMainMoniSpotNv3,
            MONISpotSpotViewNv3,
            MONISpotSpotEventNv3,
            NWMicPairingCamNv3,
            RECEvtx4SchQuickDateLayoutNv3,
            RECEvtx4SchQuickSchTblDiskSaveNv3,
            RECEvtx4SchQuickSchTblAlmMailSendNv3,
            RECEvtx4SchQuickSchTblPANPSendNv3,
            RECEvtx4SchQuickSchTblStHourNv3,
            RECEvtx4SchQuickSchTblStMinNv3,
            RECEvtx4SchQuickSchTblEnHourNv3,
            RECEvtx4SchQuickSchTblEnMinNv3,
            RECEvtx4SchAdvschDateLayoutNv3,
            RECEvtx4SchAdvschPosttimeNv3,
            RECEvtx4SchAdvschPreTimetNv3,
            RECEvtx4SchAdvschTimeSchTblDiskSaveNv3,
            RECEvtx4SchAdvschTimeSchTblAlmMailSendNv3,
            RECEvtx4SchAdvschTimeSchTblPANPSendNv3,
            RECEvtx4SchAdvschTimeSchTblStHourNv3,
            RECEvtx4SchAdvschTimeSchTblStMinNv3,
            RECEvtx4SchAdvschTimeSchTblEnHourNv3,
            RECEvtx4SchAdvschTimeSchTblEnMinNv3,
            RECEvtx4SchAdvschTimeEvtTblDiskSaveNv3,
            RECEvtx4SchAdvschTimeEvtTblAlmMailSendNv3,
            RECEvtx4SchAdvschTimeEvtTblPANPSendNv3,
            RECEvtx4SchAdvschTimeEvtTblStHourNv3,
            RECEvtx4SchAdvschTimeEvtTblStMinNv3,
            RECEvtx4SchAdvschTimeEvtTblEnHourNv3,
            RECEvtx4SchAdvschTimeEvtTblEnMinNv3,
            RECEvtx4SchQuickRecRateNv3,
            RECEvtx4SchQuickRecQualityNv3,
            RECEvtx4SchAdvRecCamRateNv3,
            RECEvtx4SchAdvRecCamResolveNv3,
            RECEvtx4SchAdvRecCamQualityNv3,
            RECEvtx4SchAdvRecCamAudioNv3,
            RECEvtx4SchAdvRecCamSchRecNv3,
            RECEvtx4SchAdvRecCamDiskSaveNv3,
            RECEvtx4SchAdvRecCamScheduleNv3,
            RECEvtx4EvntAlmOutTimeNv3,
            RECEvtx4EvntAlmBuzzNv3,
            RECEvtx4EvntAlmAutoResetNv3,
            RECEvtx4EvntAlmMessageNv3,
            RECEvtx4EvntMainMoniSpotNv3,
            RECEvtx4TrmAlmAlmModeNv3,
            RECEvtx4TrmAlmToukeiModeNv3,
            RECEvtx4TrmAlmLogWriteNv3,
            RECEvtx4TrmAlmAlmNoAlmOutNv3,
            RECEvtx4TrmAlmAlmNoAlmInNv3,
            RECEvtx4TrmAlmAlmNoCamRecNv3,
            RECEvtx4TrmAlmAlmNoCamPresetNv3,
            RECEvtx4SiteAlmAlmModeNv3,
            RECEvtx4SiteAlmToukeiModeNv3,
            RECEvtx4SiteAlmLogWriteNv3,
            RECEvtx4SiteAlmAlmNoAlmOutNv3,
            RECEvtx4SiteAlmAlmNoAlmInNv3,
            RECEvtx4SiteAlmAlmNoCamRecNv3,
            RECEvtx4SiteAlmAlmNoCamPresetNv3,
            RECEvtx4CmdAlmAlmModeNv3,
            RECEvtx4CmdAlmToukeiModeNv3,
            RECEvtx4CmdAlmLogWriteNv3,
            RECEvtx4CmdAlmAlmNoAlmOutNv3,
            RECEvtx4CmdAlmAlmNoAlmInNv3,
            RECEvtx4CmdAlmAlmNoCamRecNv3,
            RECEvtx4CmdAlmAlmNoCamPresetNv3,
            RECEvtx4FaceAlmAlmModeNv3,
            RECEvtx4FaceAlmAlmModeNv25,
            RECEvtx4FaceAlmToukeiModeNv3,
            RECEvtx4FaceAlmLogWriteNv3,
            RECEvtx4FaceAlmAlmNoAlmOutNv3,
            RECEvtx4FaceAlmAlmNoAlmInNv3,
            RECEvtx4FaceAlmAlmNoCamRecNv3,
            RECEvtx4FaceAlmAlmNoCamPresetNv3,
            RECEvtx4EvntCommRecModeNv3,
            RECEvtx4EvntCommAlmHoldNv3,
            RECEvtx4EvntCommSiteAlmPortNv3,
            /// <summary>
            /// The RECEvtx4 set repeats the RECEvt set member for member. Adding to one set does
            /// not update the other.
            /// </summary>
            DSP4K4kHdmiNv3,
            DSP4KHiTransNv3,
            FACEAlmAlmModeNv3,
            FACEAlmAlmModeNv25,
            FACEAlmToukeiModeNv3,
            FACEAlmLogWriteNv3,
            FACEAlmAlmNoAlmOutNv3,
            FACEAlmAlmNoAlmInNv3,
            FACEAlmAlmNoUseFormNv3,
            FACEAlmTokNoAlmOutNv3,
            FACEAlmTokNoAlmInNv3,
            MAINMoniSeqModeNv3,
            MAINMoniSeqDurationNv3,
            MAINMoniSeqLiveSeqNv3,
            DISPAspectNoFitModeMSeqNv3,
            DISPAspectNoFitModeSubNv3,
            NVCam_NumberNv3,
            NVCam_FaceChNv3,
            /// <summary>
            /// The PresetDisp members for the Nv3 sets are appended here, after the x4 copies, not
            /// next to their preset kinds. Two of them put Disp after Nv3 in the name.
            /// </summary>
            RECEvtTrmAlmAlmNoCamPresetDispNv3,
            RECEvtSiteAlmAlmNoCamPresetDispNv3,
            RECEvtCmdAlmAlmNoCamPresetNv3Disp,
            RECEvtx4TrmAlmAlmNoCamPresetDispNv3,
            RECEvtx4SiteAlmAlmNoCamPresetDispNv3,
            RECEvtx4CmdAlmAlmNoCamPresetNv3Disp,
            #endregion

            #region Nx4
            /// <summary>
            /// The NX4 summer-time entries come in a weekday form and a date form, each with start
            /// and end fields.
            /// </summary>
            SysDateSummerTimeMethodNx4,             //!!  [システム共通] [日付時刻] サマータイム方式NX4
            SysDateSummerTimeWdayInMonthNx4,        //!!  [システム共通] [日付時刻] 曜日選択時開始月(NX4用)
            SysDateSummerTimeWdayInWeekNx4,         //!!  [システム共通] [日付時刻] 曜日選択時開始週(NX4用)
            SysDateSummerTimeWdayInWdayNx4,         //!!  [システム共通] [日付時刻] 曜日選択時開始曜日(NX4用)
            SysDateSummerTimeWdayInHourNx4,         //!!  [システム共通] [日付時刻] 曜日選択時開始時(NX4用)
            SysDateSummerTimeWdayInMinuteNx4,       //!!  [システム共通] [日付時刻] 曜日選択時開始分(NX4用)
            SysDateSummerTimeWdayInDateNx4,         //!!  [システム共通] [日付時刻] 曜日選択時開始日付(NX4用)
            SysDateSummerTimeWdayOutMonthNx4,       //!!  [システム共通] [日付時刻] 曜日選択時終了月(NX4用)
            SysDateSummerTimeWdayOutWeekNx4,        //!!  [システム共通] [日付時刻] 曜日選択時終了週(NX4用)
            SysDateSummerTimeWdayOutWdayNx4,        //!!  [システム共通] [日付時刻] 曜日選択時終了曜日(NX4用)
            SysDateSummerTimeWdayOutHourNx4,        //!!  [システム共通] [日付時刻] 曜日選択時終了時(NX4用)
            SysDateSummerTimeWdayOutMinuteNx4,      //!!  [システム共通] [日付時刻] 曜日選択時終了分(NX4用)
            SysDateSummerTimeWdayOutDateNx4,        //!!  [システム共通] [日付時刻] 曜日選択時終了日付(NX4用)
            SysDateSummerTimeDateInMonthNx4,        //!!  [システム共通] [日付時刻] 日付指定時開始月(NX4用)
            SysDateSummerTimeDateInDateNx4,         //!!  [システム共通] [日付時刻] 日付指定時開始日(NX4用)
            SysDateSummerTimeDateInHourNx4,         //!!  [システム共通] [日付時刻] 日付指定時開始時(NX4用)
            SysDateSummerTimeDateInMinuteNx4,       //!!  [システム共通] [日付時刻] 日付指定時開始分(NX4用)
            SysDateSummerTimeDateInWeekNx4,         //!!  [システム共通] [日付時刻] 日付指定時開始週(NX4用)
            SysDateSummerTimeDateInWdayNx4,         //!!  [システム共通] [日付時刻] 日付指定時開始曜日(NX4用)
            SysDateSummerTimeDateOutMonthNx4,       //!!  [システム共通] [日付時刻] 日付指定時終了月(NX4用)
            SysDateSummerTimeDateOutDateNx4,        //!!  [システム共通] [日付時刻] 日付指定時終了日(NX4用)
            SysDateSummerTimeDateOutHourNx4,        //!!  [システム共通] [日付時刻] 日付指定時終了時(NX4用)
            SysDateSummerTimeDateOutMinuteNx4,      //!!  [システム共通] [日付時刻] 日付指定時終了分(NX4用)
            SysDateSummerTimeDateOutWeekNx4,        //!!  [システム共通] [日付時刻] 日付指定時終了週(NX4用)
            SysDateSummerTimeDateOutWdayNx4,        //!!  [システム共通] [日付時刻] 日付指定時終了曜日(NX4用)
            /// <summary>
            /// The NWCamSet Nx4 entries repeat the recorder summer-time structure for each camera.
            /// NWCamSetRegAdmStsNx4 is distinct from NWCamSetRegAdmStsNv3.
            /// </summary>
            NWCamSetRegAdmStsNx4,
            NWCamSetProtocolNx4,
            NWCamSetCamTimeZoneNx4,
            NWCamSetCamSummerTimeNx4,
            NWCamSetSummerTimeMethodNx4,
            NWCamSetSummerTimeWdayInMonthNx4,
            NWCamSetSummerTimeWdayInWeekNx4,
            NWCamSetSummerTimeWdayInWdayNx4,
            NWCamSetSummerTimeWdayInHourNx4,
            NWCamSetSummerTimeWdayInMinuteNx4,
            NWCamSetSummerTimeWdayInDateNx4,
            NWCamSetSummerTimeWdayOutMonthNx4,
            NWCamSetSummerTimeWdayOutWeekNx4,
            NWCamSetSummerTimeWdayOutWdayNx4,
            NWCamSetSummerTimeWdayOutHourNx4,
            NWCamSetSummerTimeWdayOutMinuteNx4,
            NWCamSetSummerTimeWdayOutDateNx4,
            NWCamSetSummerTimeDateInMonthNx4,
            NWCamSetSummerTimeDateInDateNx4,
            NWCamSetSummerTimeDateInHourNx4,
            NWCamSetSummerTimeDateInMinuteNx4,
            NWCamSetSummerTimeDateInWeekNx4,
            NWCamSetSummerTimeDateInWdayNx4,
            NWCamSetSummerTimeDateOutMonthNx4,
            NWCamSetSummerTimeDateOutDateNx4,
            NWCamSetSummerTimeDateOutHourNx4,
            NWCamSetSummerTimeDateOutMinuteNx4,
            NWCamSetSummerTimeDateOutWeekNx4,
            NWCamSetSummerTimeDateOutWdayNx4,
            /// <summary>
            /// The network camera security entries use radio buttons, an SSL port, status texts and
            /// a common password kind, as the member comments state.
            /// </summary>
            NWCamSetSecuritySslNx4,                 //!<ラジオボタン
            NWCamSetSecurityEncryptNx4,             //!<ラジオボタン
            NWCamSetSecuritySslPortNx4,             //!<SSLポート设定テキストボックス
            NWCamSetSecuritySslStatusNx4,           //!<ステーターステキスト
            NWCamSetSecurityEncStatusNx4,           //!<录画ステータステキスト
            NWCamSetSecurityCommonPasswordNx4,      //!<暗号キー区分
            /// <summary>
            /// The NX4 additions to recording, display, network, user, maintenance and camera
            /// follow. Their values are set by position after the NX4 camera security entries.
            /// </summary>
            RECEvtSchQuickSchTblSchEnableNx4,
            RECEvtSchQuickSchTblEventEnableNx4,
            RECEvtSchAdvschTimeSchTblSchEnableNx4,
            RECEvtSchAdvschTimeSchTblEventEnableNx4,
            RECEvtSchQuickRecAudioNx4,
            RECEvtSchAdvRecCamEveRateNx4,
            RECEvtSchAdvRecCamEmgRateNx4,
            RECEvtSchAdvRecCamNwMicParingCamNx4,
            RECEvtEvntSpotViewNx4,
            RECEvtEvntSpotEventNx4,
            RECEvtFaceAlmAlmNoUseFormNx4,
            RECEvtFaceAlmTokNoAlmOutNx4,
            RECEvtFaceAlmTokNoAlmInNx4,
            RECEvtEvntCommExtRecNx4,
            RECEvtEvntCommSdMemoryNx4,
            RECEvtEvntCommEmgTimeNx4,
            RECEvtEvntCommSubStreamRecNx4,
            RECEvtEvntCommFixPreRateNx4,
            RECEvtEvntCommFixBitRateNx4,
            RECEvtEvntCommSpecialDayMonthNx4,
            RECEvtEvntCommSpecialDayDayNx4,
            RECEvtEvntCommSpecialDayDateNx4,
            DISPMainMoniCamTitleDispNx4,
            DISPMainMoniSeqModeNx4,
            DISPMainMoniDurationNx4,
            DISPMainMoniNoFitModeNx4,
            DISPMainMoniLiveSeqNx4,
            DISPMainMoniAutoHiddenNx4,
            DISPMainMoniFitModeMoniNx4,
            DISPMainMoniHdmiFixedNx4,
            DISPMainMoniHdmiResolNx4,
            DISPMainMoniScreenSelNx4,
            DIPSLiveMoniCamTitleDispNx4,
            DISPLiveMoniNoFitModeNx4,
            DISPBrowserGroupDispNx4,
            DISPBrowserFitModeNetNx4,
            DISPBrowserGroupNoNx4,
            DISPBrowserGroupDispTitleNx4,
            DISPCommonAudioHoldNx4,
            DISPCommonNtscPalNx4,
            DISPCommonSubDetectNx4,
            NWNwBaseInterNetModeNx4,
            NWNwBaseIpSetAccTimeNx4,
            NWNwBaseIpAdrLineSpeedNx4,
            NWNwBaseIpAdr6UseNx4,
            NWNwDNSv6ModeNx4,
            NWNwDNSv6PrimaryAdrNx4,
            NWNwDNSv6SecondaryAdrNx4,
            NWNwDNSv6DomainNameNx4,
            NWNwPortForwardingModeNx4,
            NWNwPortForwardingPortNx4,
            NWNwSecurityPcSslNx4,
            NWNwSecurityPcSslPortNx4,
            USRAddHostStartMoniEditNx4,             //!! [ユーザ一般] ログイン時監視画面 編集可表示  
            MAINTSafeTermTimeNx4,                   //!! [メンテナンス] DISK安全モード動作時間             //'200131129 NX4対応
            MAINTHddPowerSaveNx4,                   //!! [メンテナンス] HDD節電                           //'200131129 NX4対応
            CamNetResolveNx4,                       //!! [カメラ]ネットワーク 解像度NX4
            CamNetModelCompressNx4,                 //!! [カメラ]ネットワーク 機種名/圧縮方式NX4
            #endregion

            #region RECORD
            /// <summary>
            /// From here on, each region labelled RECORD holds a single appended kind. Its value is
            /// the next free index.
            /// </summary>
            RECEvtSmartCodeGopNx4,
            #endregion

            #region RECORD2
            SubStreamFreamRateH264Nx4,
            #endregion

            #region RECORD3
            SubStreamFreamRateH265Nx4,
            #endregion

            #region RECORD4
            SubStreamBitRateH264Nx4,
            #endregion

            #region RECORD5
            SubStreamBitRateH265Nx4,
            #endregion

            #region RECORD6
            DISPMainMoniTimeSavePlayNx4,
            #endregion

            #region RECORD7
            DISPCommonSpot2ndNx4,               //!<スポット２次（選択）
            #endregion

            #region NASBackup
            /// <summary>
            /// The NAS backup kinds come in mode, format, day and camera, then destination, then
            /// schedule start and end times.
            /// </summary>
            NASBackupModeNx4,
            NASBackupFileFormatNx4,
            NASBackupDayNx4,
            NASBackupSelectCamNx4,
            NASBackupDstUseNx4,
            NASBackupDstIpAdrNx4,
            NASBackupDstDirectoryNx4,
            NASBackupSchStartHourNx4,
            NASBackupSchStartMinutesNx4,
            NASBackupSchEndHourNx4,
            NASBackupSchEndMinutesNx4,
            #endregion

            #region FailOver
            /// <summary>
            /// Fail-over mode, followed by the destination address and login.
            /// </summary>
            FailOverModeNx4,
            FailOverDstIpAdrNx4,
            FailOverDstUserNameNx4,
            FailOverDstPasswordNx4,
            #endregion

            #region RECORD8
            /// <summary>
            /// HDD viewer mode and password.
            /// </summary>
            HddViewerModeNx4,               //!<Hddビューワモード
            HddViewerPasswordNx4,           //!<Hddビューワパスワード
            #endregion

            #region NetSecu
            /// <summary>
            /// NWCamSetSecurityAuthModeNx4 is appended after the HDD viewer entries, away from the
            /// other camera security kinds.
            /// </summary>
            NWCamSetSecurityAuthModeNx4,           //!<認証キー区分
            #endregion

            #region NetStaticRouteSetting
            /// <summary>
            /// The Nx4 static route entries are the last kinds. New kinds go after this one, with
            /// rows added at the matching position in the files and tables.
            /// </summary>
            NWNwBaseStaticRouteNx4,
            NWNwBaseStaticRouteIpAdrNx4,
            NWNwBaseStaticRouteSubnetNx4,
            NWNwBaseStaticRouteGatewayNx4,
            #endregion
            #endregion
        };
    }
}
