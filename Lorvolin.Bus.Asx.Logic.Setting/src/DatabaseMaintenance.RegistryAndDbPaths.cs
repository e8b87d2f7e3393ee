/*
 * Writes the system display and operation settings into a registry key, copies default database
 * files from the backup folder into place, and builds the backup and temporary paths used for
 * database files. It also runs version agreement checks and removes permission categories whose
 * prerequisite category is missing from a level. InitializeRegistryValue calls GetConstantRegValue
 * and then passes the instance fields to SetRegValue, which keeps the looked-up key in the shared
 * _key field. The database checks start a transaction through SQLiteDBConnection.ExecTransCommand
 * with a _sqlMaintenance callback and then read _sqlMaintenance.Result, so that Result field
 * carries each outcome back. Every temporary path getter uses the same folder rule: TEMP if it
 * names an existing directory, otherwise the backup folder.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.DBConnectionLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.RegistryLib;
    using Lorvolin.Bus.Asx.FW.Common;

    using System;
    using System.Collections.Generic;
    using System.IO;
    
    public partial class DatabaseMaintenance : IDisposable
    {
        #region メソッド
        /// <summary>  
        /// RegistryにXMLより取得したKey値を書き込みます
        /// </summary>
        /// <param name="xmlKeyName">XMLのKey名</param>
        private void SetRegValue(
            string xmlKeyName,
            string languageValue
            , int datetimeValue
            , int hourValue
            , int colorType
            , int audioLivePlay
            , int HD300RefreshRate
            , int opeStartMonitor
            , int imageDisplayMethod
            , int outerInterface
            , int outerInterfacePort
            , int smoothFastPlay
            , int smoothFastPlaySkip
            , int fishEyeDecodeMode
            , int fishEyeDecodeEnabled
            , int faceSearchMonitorStarter
            , int smoothView
            , int logo
            , int halftone
            , int fullrange
            , int drawmode
            , int micVolume
            , int useDisplaySize
            , int panelBar
            , int hierarchyMode
            , int playContinue
            , int autoLogout
            , int cameraSelectDisplay
            , int imageSave
            , int playStream
            , int toolTip
            , int imageInfoDisplay
            , int imageInfoDisplayColor
            , int alarmLog
            , int equipmentErrorLog
            , int networkErrorLog
            , int cameraNameDisplay
            , int mapPreview
            , int cameraBorder
            , int tabFixedSetting
            , int mapNameDisplay
            , int fishEyeDisplayMethod
            , int zoomVideoDisplay
            , int centralBeyondLimit
            , int joystickMovingSpeed
            , int thinningDuringHighLoad
            , int aiPrivacyGuardOffDisplay
            , int fishEye1PtzDecodeEnabled
            , int webBrowser
            , int performanceCheck
            , int performanceMessageAutoClose
            , int performanceInterval
            , int performanceErrorCountLimit
            , int performanceCpuThreshold
            , int performanceMemoryThreshold
            , int performanceLimitMessage
            , int performanceLimitMessageAutoClose
            )
        {
            // Looks up the registry key for the given tag name and stores it in _key. It then
            // writes every passed value under either the plain or the CONST value names, depending
            // on the tag, and saves the key. After the language string all arguments are
            // positional ints, so swapping two of them still compiles but writes each value under
            // the other's name. Every caller must follow the parameter order exactly.
            APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.SetRegValue()");

            // _key is a field, not a local, so after this call it still refers to the key looked
            // up here. Any other method that uses _key sees this key until the next lookup
            // replaces it.
            _key = RegistryFolder.Instance.GetKey(xmlKeyName);

            // Only the two system tag names select a branch. Any other name matches no case, so
            // nothing is written, but the Save call after the switch still runs on the key that
            // was looked up.
            switch (xmlKeyName)
            {
                //Systemタグ
                case XML_SYSTEM_KEY_NAME:
                    //言語
                    _key.SetStringValue(LANGUAGE_KEY_NAME, languageValue);
                    //日時表示形式
                    _key.SetIntValue(DATETIME_FORMAT_KEY_NAME, datetimeValue);
                    //時刻表示形式
                    _key.SetIntValue(HOUR_FORMAT_KEY_NAME, hourValue);
                    //色表現数
                    _key.SetIntValue(COLOR_TYPE_KEY_NAME, colorType);
                    //ﾗｲﾌﾞ再生
                    _key.SetIntValue(AUDIO_LIVE_PLAY_KEY_NAME, audioLivePlay);
                    // HD300系列再生フレームレート
                    _key.SetIntValue(HD300_REFRESH_RATE_KEY_NAME, HD300RefreshRate);
                    //起動時の初期モニター
                    _key.SetIntValue(OPE_START_MONITOR_KEY_NAME, opeStartMonitor);
                    //映像配置方法
                    _key.SetIntValue(IMAGE_DISPLAY_METHOD_KEY_NAME, imageDisplayMethod);
                    //外部I/F
                    _key.SetIntValue(OUTER_INTERFACE_KEY_NAME, outerInterface);
                    //外部I/F用ポート
                    _key.SetIntValue(OUTER_INTERFACE_PORT_KEY_NAME, outerInterfacePort);
                    // スムーズ・高速再生
                    _key.SetIntValue(SMOOTH_FAST_PLAY_KEY_NAME, smoothFastPlay);
                    // スキップ間隔
                    _key.SetIntValue(SMOOTH_FAST_PLAY_SKIP_KEY_NAME, smoothFastPlaySkip);
                    // 魚眼補正(47 sdwatソフトタイプ)
                    _key.SetIntValue(FISHEYE_DECODE_MODE_KEY_NAME, fishEyeDecodeMode);
                    // 魚眼補正機能(70 8170間引き処理モード維持タイプ)
                    _key.SetIntValue(FISHEYE_DECODE_MODE_ENABLED_KEY_NAME, fishEyeDecodeEnabled);
                    // 顔単体表示の初期モード
                    _key.SetIntValue(FACE_SEARCH_MONITOR_STARTER_KEY_NAME, faceSearchMonitorStarter);
                    // スムーズ表示(1762-uhd, 1763-uhd-low)
                    _key.SetIntValue(SMOOTH_VIEW_MODE_KEY_NAME, smoothView);
                    // ロゴ表示(1762-uhd, 1763-uhd-low)
                    _key.SetIntValue(LOGO_MODE_KEY_NAME, logo);
                    //ハーフトーン表示(1762-uhd, 1763-uhd-low)
                    _key.SetIntValue(HALFTONE_MODE_KEY_NAME, halftone);
                    //フルレンジ表示(1762-uhd)
                    _key.SetIntValue(FULLRANGE_MODE_KEY_NAME, fullrange);
                    //描画モード(1763-uhd)
                    _key.SetIntValue(DRAW_MODE_KEY_NAME, drawmode);
                    // マイク音量(1762-uhd)
                    _key.SetIntValue(MICVOLUME_MODE_KEY_NAME, micVolume);
                    // 画面サイズ維持スイッチ(1762-uhd)
                    _key.SetIntValue(USE_DISPLAY_SIZE_KEY_NAME, useDisplaySize);
                    // 4:3表示パネルバー表示設定(1762-uhd/1763-uhd-low)
                    _key.SetIntValue(PANEL_BAR_KEY_NAME, panelBar);
                    // 階層図表示モード(1762-uhd)
                    _key.SetIntValue(HIERARCHY_MODE_KEY_NAME, hierarchyMode);
                    // 再生継続
                    _key.SetIntValue(PLAY_CONTINUE_KEY_NAME, playContinue);
                    // 自動ログアウト
                    _key.SetIntValue(AUTO_LOGOUT_KEY_NAME, autoLogout);
                    // ｶﾒﾗｾﾚｸﾄ表示
                    _key.SetIntValue(CAMERA_SELECT_DISPLAY_KEY_NAME, cameraSelectDisplay);
                    // 画像保存
                    _key.SetIntValue(IMAGE_SAVE_KEY_NAME, imageSave);
                    // 配信ﾋﾞｯﾄﾚｰﾄ
                    _key.SetIntValue(PLAY_STREAM_KEY_NAME, playStream);
                    // ﾂｰﾙﾁｯﾌﾟ表示
                    _key.SetIntValue(TOOLTIP_MODE_KEY_NAME, toolTip);
                    // 画像情報表示
                    _key.SetIntValue(IMAGE_INFO_DISPLAY_KEY_NAME, imageInfoDisplay);
                    // 画像情報表示書式
                    _key.SetIntValue(IMAGE_INFO_DISPLAY_COLOR_KEY_NAME, imageInfoDisplayColor);

                    // アラームログのスクロール表示(3568-se,3567-se)
                    _key.SetIntValue(ALARM_LOG_KEY_NAME, alarmLog);
                    // 機器エラーログのスクロール表示(3568-se,3567-se)
                    _key.SetIntValue(EQUIPMENT_ERROR_LOG_KEY_NAME, equipmentErrorLog);
                    // ネットワークエラーログのスクロール表示(3568-se,3567-se)
                    _key.SetIntValue(NETWORK_ERROR_LOG_KEY_NAME, networkErrorLog);
                    // カメラ名表示(3568-se,3567-se)
                    _key.SetIntValue(CAMERA_NAME_DISPLAY_KEY_NAME, cameraNameDisplay);
                    // 地図プレビュー(3568-se,3567-se)
                    _key.SetIntValue(MAP_PREVIEW_KEY_NAME, mapPreview);
                    // カメラ外枠(3568-se,3567-se)
                    _key.SetIntValue(CAMERA_BORDER_KEY_NAME, cameraBorder);

                    // タブ表示固定機能(3568-se,3567-se)
                    _key.SetIntValue(TAB_FIXED_SETTING_KEY_NAME, tabFixedSetting);
                    // 地図名称表示(3568-se,3567-se)
                    _key.SetIntValue(MAP_NAME_DISPLAY_KEY_NAME, mapNameDisplay);
                    // 魚眼補正方式(3568-se,3569-se)
                    _key.SetIntValue(FISHEYE_DISPLAY_METHOD_KEY_NAME, fishEyeDisplayMethod);
                    // デジタルズーム(3568-se,3569-se)
                    _key.SetIntValue(ZOOM_VIDEO_DISPLAY_KEY_NAME, zoomVideoDisplay);
                    // 中央部分無限大表示(3568-se,3569-se)
                    _key.SetIntValue(CENTRAL_BEYOND_LIMIT_KEY_NAME, centralBeyondLimit);
                    // ジョイスティック移動の速さ(3568-se,3569-se)
                    _key.SetIntValue(JOYSTICK_MOVING_SPEED_KEY_NAME, joystickMovingSpeed);
                    // 時系列オーバーレイ高負荷時の間引き(3568-se,3569-se)
                    _key.SetIntValue(THINNING_DURING_HIGH_LOAD_KEY_NAME, thinningDuringHighLoad);
                    // 見守りサービス プライバシーガード状態表示(3569-se)
                    _key.SetIntValue(AI_PRIVACY_GUARD_OFF_DISPLAY_KEY_NAME, aiPrivacyGuardOffDisplay);
                    // 魚眼補正機能(56 1PTZタイプ)
                    _key.SetIntValue(FISHEYE_1PTZ_DECODE_MODE_ENABLED_KEY_NAME, fishEye1PtzDecodeEnabled);
                    //WEBブラウザ起動時表示
                    _key.SetIntValue(WEB_BROWSER_KEY_NAME, webBrowser);

                    // PC負荷チェック機能ソフト全般
                    _key.SetIntValue(PERFORMANCE_CHECK_KEY_NAME, performanceCheck);
                    // PC負荷チェック：監視中メッセージ自動で閉じる
                    _key.SetIntValue(PERFORMANCE_MSG_AUTO_CLOSE_KEY_NAME, performanceMessageAutoClose);
                    // PC負荷監視間隔
                    _key.SetIntValue(PERFORMANCE_INTERVAL_KEY_NAME, performanceInterval);
                    // PC負荷異常継続エラー件数
                    _key.SetIntValue(PERFORMANCE_ERR_CNT_LIMIT_KEY_NAME, performanceErrorCountLimit);
                    // CPU統計値取得閾値
                    _key.SetIntValue(PERFORMANCE_CPU_THRESHOLD_KEY_NAME, performanceCpuThreshold);
                    // メモリ使用量閾値
                    _key.SetIntValue(PERFORMANCE_MEMORY_THRESHOLD_KEY_NAME, performanceMemoryThreshold);
                    // PC負荷限界判定機能ソフト全般
                    _key.SetIntValue(PERFORMANCE_LIMIT_MSG_KEY_NAME, performanceLimitMessage);
                    // PC負荷限界判定機能ソフト全般：メッセージ表示で自動で閉じる
                    _key.SetIntValue(PERFORMANCE_LIMIT_MSG_AUTO_CLOSE_KEY_NAME, performanceLimitMessageAutoClose);
                    // Ends the plain-name branch. The CONST branch that follows writes the same
                    // arguments in the same order, only under the CONST value names. A new setting
                    // therefore has to be added to the parameter list, to both branches and to the
                    // call in InitializeRegistryValue to stay in step.
                    break;
                //Systemタグ(QCP/QTI)
                case XML_SYSTEM_CONST_KEY_NAME:
                    //言語
                    _key.SetStringValue(LANGUAGE_CONST_KEY_NAME, languageValue);
                    //日時表示形式
                    _key.SetIntValue(DATETIME_FORMAT_CONST_KEY_NAME, datetimeValue);
                    //時刻表示形式
                    _key.SetIntValue(HOUR_FORMAT_CONST_KEY_NAME, hourValue);
                    //色表現数
                    _key.SetIntValue(COLOR_TYPE_CONST_KEY_NAME, colorType);
                    //ﾗｲﾌﾞ再生
                    _key.SetIntValue(AUDIO_LIVE_PLAY_CONST_KEY_NAME, audioLivePlay);
                    // HD300系列再生フレームレート
                    _key.SetIntValue(HD300_REFRESH_RATE_CONST_KEY_NAME, HD300RefreshRate);
                    //起動時の初期モニター
                    _key.SetIntValue(OPE_START_MONITOR_CONST_KEY_NAME, opeStartMonitor);
                    //映像配置方法
                    _key.SetIntValue(IMAGE_DISPLAY_METHOD_CONST_KEY_NAME, imageDisplayMethod);
                    //外部I/F
                    _key.SetIntValue(OUTER_INTERFACE_CONST_KEY_NAME, outerInterface);
                    //外部I/F用ポート
                    _key.SetIntValue(OUTER_INTERFACE_PORT_CONST_KEY_NAME, outerInterfacePort);
                    // スムーズ・高速再生
                    _key.SetIntValue(SMOOTH_FAST_PLAY_CONST_KEY_NAME, smoothFastPlay);
                    // スキップ間隔
                    _key.SetIntValue(SMOOTH_FAST_PLAY_SKIP_CONST_KEY_NAME, smoothFastPlaySkip);
                    // 魚眼補正(47 sdwatソフトタイプ)
                    _key.SetIntValue(FISHEYE_DECODE_MODE_CONST_KEY_NAME, fishEyeDecodeMode);
                    // 魚眼補正機能(70 8170間引き処理モード維持タイプ)
                    _key.SetIntValue(FISHEYE_DECODE_MODE_ENABLED_CONST_KEY_NAME, fishEyeDecodeEnabled);
                    // 顔単体表示の初期モード
                    _key.SetIntValue(FACE_SEARCH_MONITOR_STARTER_CONST_KEY_NAME, faceSearchMonitorStarter);
                    // スムーズ表示(1762-uhd, 1763-uhd-low)
                    _key.SetIntValue(SMOOTH_VIEW_MODE_CONST_KEY_NAME, smoothView);
                    // ロゴ表示(1762-uhd, 1763-uhd-low)
                    _key.SetIntValue(LOGO_MODE_CONST_KEY_NAME, logo);
                    //ハーフトーン表示(1762-uhd, 1763-uhd-low)
                    _key.SetIntValue(HALFTONE_MODE_CONST_KEY_NAME, halftone);
                    //フルレンジ表示(1762-uhd)
                    _key.SetIntValue(FULLRANGE_MODE_CONST_KEY_NAME, fullrange);
                    //描画モード(1763-uhd)
                    _key.SetIntValue(DRAW_MODE_CONST_KEY_NAME, drawmode);
                    // マイク音量(1762-uhd)
                    _key.SetIntValue(MICVOLUME_MODE_CONST_KEY_NAME, micVolume);
                    // 画面サイズ維持スイッチ(1762-uhd)
                    _key.SetIntValue(USE_DISPLAY_SIZE_CONST_KEY_NAME, useDisplaySize);
                    // 4:3表示パネルバー表示設定(1762-uhd/1763-uhd-low)
                    _key.SetIntValue(PANEL_BAR_CONST_KEY_NAME, panelBar);
                    // 階層図表示モード(1762-uhd)
                    _key.SetIntValue(HIERARCHY_MODE_CONST_KEY_NAME, hierarchyMode);
                    // 再生継続
                    _key.SetIntValue(PLAY_CONTINUE_CONST_KEY_NAME, playContinue);
                    // 自動ログアウト
                    _key.SetIntValue(AUTO_LOGOUT_CONST_KEY_NAME, autoLogout);
                    // ｶﾒﾗｾﾚｸﾄ表示
                    _key.SetIntValue(CAMERA_SELECT_DISPLAY_CONST_KEY_NAME, cameraSelectDisplay);
                    // 画像保存
                    _key.SetIntValue(IMAGE_SAVE_CONST_KEY_NAME, imageSave);
                    // 配信ﾋﾞｯﾄﾚｰﾄ
                    _key.SetIntValue(PLAY_STREAM_CONST_KEY_NAME, playStream);
                    // ﾂｰﾙﾁｯﾌﾟ表示
                    _key.SetIntValue(TOOLTIP_MODE_CONST_KEY_NAME, toolTip);
                    // 画像情報表示
                    _key.SetIntValue(IMAGE_INFO_DISPLAY_CONST_KEY_NAME, imageInfoDisplay);
                    // 画像情報表示書式
                    _key.SetIntValue(IMAGE_INFO_DISPLAY_COLOR_CONST_KEY_NAME, imageInfoDisplayColor);

                    // アラームログのスクロール表示(3568-se,3567-se)
                    _key.SetIntValue(ALARM_LOG_CONST_KEY_NAME, alarmLog);
                    // 機器エラーログのスクロール表示(3568-se,3567-se)
                    _key.SetIntValue(EQUIPMENT_ERROR_LOG_CONST_KEY_NAME, equipmentErrorLog);
                    // ネットワークエラーログのスクロール表示(3568-se,3567-se)
                    _key.SetIntValue(NETWORK_ERROR_LOG_CONST_KEY_NAME, networkErrorLog);
                    // カメラ名表示(3568-se,3567-se)
                    _key.SetIntValue(CAMERA_NAME_DISPLAY_CONST_KEY_NAME, cameraNameDisplay);
                    // 地図プレビュー(3568-se,3567-se)
                    _key.SetIntValue(MAP_PREVIEW_CONST_KEY_NAME, mapPreview);
                    // カメラ外枠(3568-se,3567-se)
                    _key.SetIntValue(CAMERA_BORDER_CONST_KEY_NAME, cameraBorder);

                    // タブ表示固定機能(3568-se,3567-se)
                    _key.SetIntValue(TAB_FIXED_SETTING_CONST_KEY_NAME, tabFixedSetting);
                    // 地図名称表示(3568-se,3567-se)
                    _key.SetIntValue(MAP_NAME_DISPLAY_CONST_KEY_NAME, mapNameDisplay);
                    // 魚眼補正方式(3568-se,3569-se)
                    _key.SetIntValue(FISHEYE_DISPLAY_METHOD_CONST_KEY_NAME, fishEyeDisplayMethod);
                    // デジタルズーム(3568-se,3569-se)
                    _key.SetIntValue(ZOOM_VIDEO_DISPLAY_KEY_CONST_NAME, zoomVideoDisplay);
                    // 中央部分無限大表示(3568-se,3569-se)
                    _key.SetIntValue(CENTRAL_BEYOND_LIMIT_KEY_CONST_NAME, centralBeyondLimit);
                    // ジョイスティック移動の速さ(3568-se,3569-se)
                    _key.SetIntValue(JOYSTICK_MOVING_SPEED_KEY_CONST_NAME, joystickMovingSpeed);
                    // 時系列オーバーレイ高負荷時の間引き(3568-se,3569-se)
                    _key.SetIntValue(THINNING_DURING_HIGH_LOAD_KEY_CONST_NAME, thinningDuringHighLoad);
                    // 見守りサービス プライバシーガード状態表示(3569-se)
                    _key.SetIntValue(AI_PRIVACY_GUARD_OFF_DISPLAY_KEY_CONST_NAME, aiPrivacyGuardOffDisplay);
                    // 魚眼補正機能(56 1PTZタイプ)
                    _key.SetIntValue(FISHEYE_1PTZ_DECODE_MODE_ENABLED_CONST_KEY_NAME, fishEye1PtzDecodeEnabled);
                    //WEBブラウザ起動時表示
                    _key.SetIntValue(WEB_BROWSER_CONST_KEY_NAME, webBrowser);
 
                    // PC負荷チェック機能ソフト全般
                    _key.SetIntValue(PERFORMANCE_CHECK_CONST_KEY_NAME, performanceCheck);
                    // PC負荷チェック：監視中メッセージ自動で閉じる
                    _key.SetIntValue(PERFORMANCE_MSG_AUTO_CLOSE_CONST_KEY_NAME, performanceMessageAutoClose);
                    // PC負荷監視間隔
                    _key.SetIntValue(PERFORMANCE_INTERVAL_CONST_KEY_NAME, performanceInterval);
                    // PC負荷異常継続エラー件数
                    _key.SetIntValue(PERFORMANCE_ERR_CNT_LIMIT_CONST_KEY_NAME, performanceErrorCountLimit);
                    // CPU統計値取得閾値
                    _key.SetIntValue(PERFORMANCE_CPU_THRESHOLD_CONST_KEY_NAME, performanceCpuThreshold);
                    // メモリ使用量閾値
                    _key.SetIntValue(PERFORMANCE_MEMORY_THRESHOLD_CONST_KEY_NAME, performanceMemoryThreshold);
                    // PC負荷限界判定機能ソフト全般
                    _key.SetIntValue(PERFORMANCE_LIMIT_MSG_CONST_KEY_NAME, performanceLimitMessage);
                    // PC負荷限界判定機能ソフト全般：メッセージ表示で自動で閉じる
                    _key.SetIntValue(PERFORMANCE_LIMIT_MSG_AUTO_CLOSE_CONST_KEY_NAME, performanceLimitMessageAutoClose);
                    // Ends the CONST branch. Its value names differ from the plain branch's, so
                    // the two tags keep separate copies of the same settings under one set of
                    // argument values.
                    break;
            }

            // Save runs once after all the writes instead of after each one. If any write before
            // it throws, Save is never reached. When InitializeRegistryValue is the caller, that
            // exception becomes the result code 5.
            _key.Save();

        }
        /// <summary>  
        /// Registryを初期化します
        /// </summary>
        private int InitializeRegistryValue()
        {
            // Returns 0 when every step finishes and 5 when any step throws, whether in
            // GetConstantRegValue, the key lookup, a value write or the save. Only the plain
            // system tag is written here, so the CONST branch of SetRegValue is never reached from
            // this method.
            APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.IntializeRegistryValue()");
            try
            {
                // Runs before SetRegValue, which reads the instance fields as they stand at the
                // moment of the call. Anything those fields must hold has to be in place by then.
                GetConstantRegValue();
         
                //--------------------------------------------
                //Registryを初期化する
                //--------------------------------------------
                //Systemタグ
                SetRegValue(XML_SYSTEM_KEY_NAME, _languageValue, _datetimeFormatValue, _hourFormatValue
                                               , _colorType, _audioLivePlay, _HD300RefreshRate, _opeStartMonitor, _imageDisplayMethod
                                               , _outerInterface, _outerInterfacePort, _smoothFastPlay, _smoothFastPlaySkip
                                               , _fishEyeDecodeMode, _fishEyeDecodeEnabled, _faceSearchMonitorStarter
                                               , _smoothView, _logo, _halftone, _fullrange, _drawmode, _micVolume
                                               , _useDisplaySize, _panelBar, _hierarchyMode, _playContinue, _autoLogout
                                               , _cameraSelectDisplay, _imageSave, _playStream, _toolTipDisplay
                                               , _imageInfoDisplay, _imageInfoDisplayColor
                                               , _alarmLog, _equipmentErrorLog, _networkErrorLog
                                               , _cameraNameDisplay, _mapPreview, _cameraBorder
                                               , _tabFixedSetting, _mapNameDisplay, _fishEyeDisplayMethod
                                               , _zoomVideoDisplay, _centralBeyondLimit, _joystickMovingSpeed, _thinningDuringHighLoad, _aiPrivacyGuardOffDisplay
                                               , _fishEye1PtzDecodeEnabled, _webBrowser
                                               , _performanceCheck, _performanceMessageAutoClose, _performanceInterval, _performanceErrorCountLimit
                                               , _performanceCpuThreshold, _performanceMemoryThreshold, _performanceLimitMessage, _performanceLimitMessageAutoClose
                                               );
            }
            catch (Exception e)
            {
                // The full exception text goes to the trace log at system-fail level. The caller
                // only gets the numeric code, so the log is the only place that shows which step
                // failed.
                APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_SYSTEMFAIL, e.ToString());
                return 5;
            }

            // Reached only when the constant read and the whole registry write finished without
            // throwing.
            return 0;
        }
        /// <summary>  
        /// Registryに書き込まれた値を取得して、グローバル変数に書き込みます
        /// </summary>
        private int GetRegistryData()
        {
            // Reads the registry settings as a transaction through SQLiteDBConnection with the
            // _sqlMaintenance callback. The outcome is taken from _sqlMaintenance.Result, not from
            // a return value of the call.
            APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.GetRegistryData()");

            try
            {
                SQLiteDBConnection.ExecTransCommand(_sqlMaintenance.GetRegistrySettingExecTrans, SQLiteDBConnection.ExecTransCommandCancelEvent.None, 1000, false);
            }
            catch
            {
                // The exception is swallowed without a log entry. The method returns whatever
                // Result holds at that moment, which is either the value the failed callback set
                // or one left from an earlier transaction.
                return _sqlMaintenance.Result;
            }

            return _sqlMaintenance.Result;

        }
        /// <summary>  
        /// Systemテーブルを削除します
        /// </summary>
        private int DropRegistryData()
        {
            // Unlike GetRegistryData there is no try block here. An exception from the drop
            // transaction reaches the caller instead of becoming a result code.
            APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.DropRegistryData()");

            SQLiteDBConnection.ExecTransCommand(_sqlMaintenance.DropRegistryTableExecTrans, SQLiteDBConnection.ExecTransCommandCancelEvent.None, 1000, false);
            // The code comes from the Result field of _sqlMaintenance, which the drop callback
            // shares with every other transaction started in this class.
            return _sqlMaintenance.Result;
        }
        /// <summary>  
        /// astldb(.db)をbackupからドラブへコピーする
        /// </summary>
        private void InitTLData()
        {
            // The live path joins CommonApplicationData, ASDBPATH and DB_FILE_ASM300TL by plain
            // string concatenation, so those constants must carry their own separators. The source
            // is the astldb.db file in the folder that ConstantManager.GetBackupPath returns.
            string tlPath       = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + ASDBPATH + DB_FILE_ASM300TL;
            string tlBackupPath = ConstantManager.GetBackupPath() + "\\astldb.db";

            try
            {
                // Overwrite is true, so an existing live file is replaced. If the backup file is
                // missing or the target cannot be written, Copy throws and the catch below records
                // the failure.
                System.IO.File.Copy(tlBackupPath, tlPath, true);
                // The outcome goes into the instance Result field, not a return value, so callers
                // must read Result after this method returns: 0 for a finished copy and 1 for any
                // failure.
                Result = 0;
            }
            catch (Exception ex)
            {
                // Any exception type is caught, and its full text is written to the log before the
                // failure code is stored.
                APLog.Print("STRACE", APLog.LogLevel.L_SYSTEMFAIL, "SqlMaintenance.ImportDbDataExecTrans():" + ex.ToString());
                Result = 1;
            }
        }

        /// <summary>  
        /// HDD情報DBをbackupからドラブへコピーする
        /// </summary>
        public int InitHDDInfoData()
        {
            // Does the same backup-to-live copy as InitTLData, but for the HDD information
            // database. It returns 0 or 1 directly and leaves the Result field untouched, and it
            // is public, so it can be called from outside this class.
            int result = 0;

            // The live path is built by plain concatenation, as in InitTLData, so ASDBPATH and
            // DB_FILE_ASM300HDD_INFO decide where the separators go. The source is ashddInfo.db in
            // the backup folder.
            string hddInfoPath         = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + ASDBPATH + DB_FILE_ASM300HDD_INFO;
            string hddInfoBackupPath   = ConstantManager.GetBackupPath() + "\\ashddInfo.db";

            try
            {
                // An existing file at the live path is overwritten. A missing backup or a locked
                // target makes Copy throw, and the result becomes 1.
                System.IO.File.Copy(hddInfoBackupPath, hddInfoPath, true);
                result = 0;
            }
            catch (Exception ex)
            {
                APLog.Print("STRACE", APLog.LogLevel.L_SYSTEMFAIL, "SqlMaintenance.InitHDDInfoData():" + ex.ToString());
                result = 1;
            }

            return result;
        }

        /// <summary>  
        /// 初期データ(.db)のパスを取得
        /// </summary>
        private string GetInitializeDbPath()
        {
            // These four getters only build a backup-folder path by adding a backslash and a fixed
            // file name. None of them checks that the file exists, so a missing file shows up only
            // where the path is later opened or copied.
            return ConstantManager.GetBackupPath() + "\\asdb.db";
        }

        /// <summary>  
        /// 初期データ(.db)のパスを取得
        /// </summary>
        private string GetInitializeDb2Path()
        {
            return ConstantManager.GetBackupPath() + "\\asuserdb.db";
        }

        /// <summary>  
        /// 初期データ(.db)のパスを取得
        /// </summary>
        private string GetInitializeDb3Path()
        {
            return ConstantManager.GetBackupPath() + "\\asloginfo.db";
        }

        /// <summary>  
        /// 初期データ(.db)のパスを取得
        /// </summary>
        private string GetInitializeDb4Path()
        {
            return ConstantManager.GetBackupPath() + "\\asalarmlog.db";
        }

        /// <summary>  
        /// テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTempDbPath()
        {
            // Uses the TEMP environment variable when it names an existing directory. If TEMP is
            // unset, empty or points to a folder that no longer exists, the backup folder is used
            // instead. The file name is fixed, so every call in the same environment returns the
            // same path.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            // Directory.Exists returns false for an empty string, so an empty TEMP value also
            // takes the fallback path.
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            // All the temporary names built in this file differ from each other (temp, temp2 to
            // temp4, tempmaster to tempmaster4, temp.db, tlTemp.tba and hddInfoTemp.hba), so files
            // that share one folder never share a name.
            return tempPath + "\\temp.bak";
        }

        /// <summary>  
        /// テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTemp2DbPath()
        {
            // Same folder choice as GetTempDbPath; only the file name temp2.bak differs.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\temp2.bak";
        }

        /// <summary>  
        /// テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTemp3DbPath()
        {
            // Same folder rule, with the file name temp3.bak.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\temp3.bak";
        }

        /// <summary>  
        /// テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTemp4DbPath()
        {
            // Same folder rule, with the file name temp4.bak.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\temp4.bak";
        }

        /// <summary>  
        /// マスタデータ保存用テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTempMasterDbPath()
        {
            // The master-data temporaries use tempmaster names, so they stay apart from the plain
            // temp files in the same folder.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\tempmaster.bak";
        }

        /// <summary>  
        /// マスタデータ保存用テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTemp2MasterDbPath()
        {
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\tempmaster2.bak";
        }

        /// <summary>  
        /// マスタデータ保存用テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTemp3MasterDbPath()
        {
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\tempmaster3.bak";
        }

        /// <summary>  
        /// マスタデータ保存用テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTemp4MasterDbPath()
        {
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\tempmaster4.bak";
        }

        /// <summary>  
        /// asdb(.db)テンポラリファイルのパスを取得する
        /// </summary>
        private static string GetTempASDbPath()
        {
            // This getter is static, unlike most of the temporary getters, so it can be used
            // without an instance. It returns the temp.db name rather than a .bak name.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\temp.db";
        }

        /// <summary>  
        /// astldb(.db)テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTempTlDbPath()
        {
            // The time-line temporary uses the tlTemp.tba name under the same TEMP-or-backup
            // folder rule.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\tlTemp.tba";
        }
        /// <summary>  
        /// ashddinfodb(.db)テンポラリファイルのパスを取得する
        /// </summary>
        private string GetTempHDDInfoDbPath()
        {
            // The HDD information temporary uses the hddInfoTemp.hba name under the same folder
            // rule.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath + "\\hddInfoTemp.hba";
        }
        /// <summary>  
        /// DBファイル保存先のパスを取得する
        /// </summary>
        private static string GetDatabaseFilePath()
        {
            // Returns only the folder chosen by the TEMP rule, with no trailing separator. Callers
            // must add a backslash before a file name, as the other getters do.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");
            if ((tempPath == null) || !Directory.Exists(tempPath))
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath;
        }

        /// <summary>  
        /// システムバージョンとDBバージョン整合性チェック
        /// </summary>
        private int CheckVersionAgreement()
        {
            // Only starts the version-check transaction and returns the Result that the callback
            // leaves on _sqlMaintenance. There is no try block, so exceptions from the transaction
            // reach the caller.
            APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.CheckVersionAgreement()");
            SQLiteDBConnection.ExecTransCommand(_sqlMaintenance.CheckVersionAgreementExecTrans,
                                                SQLiteDBConnection.ExecTransCommandCancelEvent.None, 1000, false);
            return _sqlMaintenance.Result;
        }

        /// <summary>  
        /// システムバージョンとTL-DBバージョン整合性チェック
        /// </summary>
        private int CheckTLVersionAgreement()
        {
            // Same pattern as CheckVersionAgreement, but it runs the TL version callback and
            // returns the Result that callback leaves.
            APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.CheckVersionAgreement()");
            SQLiteDBConnection.ExecTransCommand(_sqlMaintenance.CheckTLVersionAgreementExecTrans,
                                                SQLiteDBConnection.ExecTransCommandCancelEvent.None, 1000, false);
            return _sqlMaintenance.Result;
        }

        /// <summary>  
        /// Exeの識別子取得とDBバージョンチェック
        /// </summary>
        private void GetExeVersionInfo()
        {
            try
            {
                // Convert.ToInt32 on the enum value gives its underlying number. A lineup member
                // whose value is 3, for example, is stored as the string "3" in ExeDistinction.
                ConstantManager.LineupValue value = ConstantManager.Lineup;
                _sqlMaintenance.ExeDistinction = Convert.ToInt32(value).ToString();
                // DBVersion is set from the DB_VERSION constant on every call, right after
                // ExeDistinction.
                _sqlMaintenance.DBVersion = DB_VERSION;
            }
            catch
            {
                // Any failure in the block, including reading Lineup, is replaced by an
                // ArgumentException with a fixed message. The original exception is not attached,
                // so its details do not reach the caller.
                throw new ArgumentException("exeのバージョンが取得できません");
            }
        }

        /// <summary>  
        /// Exeの識別子を手動でセットする(バックアップ専用)
        /// </summary>
        public void SetExeDistinction(string ExeDistinction)
        {
            // Stores the identifier exactly as given, with no check of its form. A later
            // GetExeVersionInfo call replaces it with the value derived from
            // ConstantManager.Lineup, so this call must come after that one for its value to stay.
            _sqlMaintenance.ExeDistinction = ExeDistinction;
        }

        /// <summary>  
        /// SqlServerVersionのチェックを行う
        /// </summary>
        private int CheckSqlServerVersionAgreement()
        {
            // Returns 0 or 11. When either version array from CapabilityInfoManager is null,
            // nothing is compared and 0 is returned with no log entry.
            APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.CheckSqlServerVersionAgreement()");

            string[] sqlServerVersion = CapabilityInfoManager.SQLServerVersion;		// 現在のSQLServerVersion
            string[] sqlServerVersionBackup = CapabilityInfoManager.SQLServerVersionBackup;	// バックアップファイルのSQLServerVersion

            // These strings are only used by the log lines below. They start as null, which string
            // concatenation treats as empty.
            string systemBuild = null;	// 現在のSQLServerVersion
            string backupBuild = null;	// バックアップファイルのSQLServerVersion
            int retVal = 0;
            // Stays 0 when every compared part is equal or when no part is compared at all.
            int compareResult = 0;
            if (sqlServerVersion != null && sqlServerVersionBackup != null)
            {
                // メジャーバージョンとマイナーバージョンで比較する
                for (int i = 0; i < 2; i++)
                {
                    // 現在のSQLServerVersionとバックアップファイルのSQLServerVersionに
                    // 配列の要素数の違いがある場合は比較対象としない。
                    if (i < sqlServerVersion.Length && i < sqlServerVersionBackup.Length)
                    {
                        // 文字列にする
                        systemBuild += sqlServerVersion[i];
                        // A part is added only when both arrays have it, so both strings always
                        // hold the same number of parts. If either array is empty, no part is
                        // compared, so the result is 0.
                        backupBuild += sqlServerVersionBackup[i];
                        // Once a part differs, later parts are no longer compared, so the major
                        // part decides and the minor part counts only when the majors are equal.
                        // For current {"12","5"} against backup {"13","0"}, the first part already
                        // gives -1.
                        if (compareResult == 0)
                        {
                            compareResult = CompareVersionPart(sqlServerVersion[i], sqlServerVersionBackup[i]);
                        }
                    }
                }
                // The check compares the first two version parts in order, as numbers when both
                // parse. For current {"13","0"} and backup {"12","0"} it returns 0. Only a
                // current version older than the backup version gives 11. Equal or later
                // versions give 0.
                if (compareResult < 0)
                {
                    // The three lines log the failure and both joined version strings. Parts are
                    // joined with no separator, so current {"12","5"} and backup {"13","0"} are
                    // printed as "125" and "130".
                    APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.CheckSqlServerVersionAgreement() SQLServerバージョンエラー");
                    APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.CheckSqlServerVersionAgreement() SQLServerバージョン=" + systemBuild);
                    APLog.Print(APLog.LogFilter.TRACE, APLog.LogLevel.L_TRACE, "DataBaseMaintenance.CheckSqlServerVersionAgreement() SQLServerバージョン(バックアップファイル)=" + backupBuild);
                    retVal = 11;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Compares one version part as integers when both strings parse. For "9" against "10" that
        /// gives -1, whereas a string comparison would place "9" after "10". If either part fails
        /// to parse, String.Compare compares them as culture-sensitive strings, and a null part
        /// sorts before any string. The caller uses only the sign of the result.
        /// </summary>
        private static int CompareVersionPart(string systemPart, string backupPart)
        {
            int systemNumber;
            int backupNumber;
            if (int.TryParse(systemPart, out systemNumber) && int.TryParse(backupPart, out backupNumber))
            {
                return systemNumber.CompareTo(backupNumber);
            }
            return String.Compare(systemPart, backupPart);
        }

        /// <summary>
        /// Goes through every level and removes permission categories whose prerequisite category
        /// is missing, editing each level's CategoryCollection in place. Returns true when nothing
        /// was removed and false when at least one category was dropped from any level. An empty
        /// dictionary returns true. No rule removes a category that another rule tests as a
        /// prerequisite, so the rules give the same result in any order.
        /// </summary>
        private bool CheckLevelCombination(ref Dictionary<int, LevelSettingModel> dicLevel)
        {
            // Starts true and is only ever set to false, so a single removal at any level decides
            // the result.
            bool LevelEditFlg = true;

            // Only the collections inside the values are changed, never the dictionary itself, so
            // editing them inside this foreach does not disturb the enumeration.
            foreach (KeyValuePair<int, LevelSettingModel> levelPairs in dicLevel)
            {
                // ダウンロード 不許可＆ファイル変換 許可
                if (!levelPairs.Value.CategoryCollection.Contains("download") && levelPairs.Value.CategoryCollection.Contains("fileconversion"))
                {
                    // A level with {"fileconversion","play"}, for example, loses "fileconversion"
                    // here because "download" is absent.
                    levelPairs.Value.CategoryCollection.Remove("fileconversion");
                    LevelEditFlg = false;
                }

                // 再生 不許可＆手動録画 許可
                if (!levelPairs.Value.CategoryCollection.Contains("play") && levelPairs.Value.CategoryCollection.Contains("manualRecording"))
                {
                    // "manualRecording" is kept only alongside "play". A level holding it without
                    // "play" loses it.
                    levelPairs.Value.CategoryCollection.Remove("manualRecording");
                    LevelEditFlg = false;
                }

                // PTZ 不許可＆プリセット・SDメモリカード 許可
                if (!levelPairs.Value.CategoryCollection.Contains("control"))
                {
                    // Without "control", "preset" and "sdMemoryCardOperation" are checked
                    // separately, so either one or both can be removed in the same pass.
                    if (levelPairs.Value.CategoryCollection.Contains("preset"))
                    {
                        levelPairs.Value.CategoryCollection.Remove("preset");
                        LevelEditFlg = false;
                    }
                    if (levelPairs.Value.CategoryCollection.Contains("sdMemoryCardOperation"))
                    {
                        levelPairs.Value.CategoryCollection.Remove("sdMemoryCardOperation");
                        LevelEditFlg = false;
                    }
                }

                // PTZ,再生 不許可＆音声抽出 許可
                if (!levelPairs.Value.CategoryCollection.Contains("control") && !levelPairs.Value.CategoryCollection.Contains("play")
                    && levelPairs.Value.CategoryCollection.Contains("extractionAudio"))
                {
                    // "extractionAudio" is kept when either "control" or "play" is present and
                    // removed only when both are absent. {"extractionAudio","play"}, for example,
                    // keeps it.
                    levelPairs.Value.CategoryCollection.Remove("extractionAudio");
                    LevelEditFlg = false;
                }

                // アラームログ 不許可＆ﾛｸﾞ削除 許可
                if (!levelPairs.Value.CategoryCollection.Contains("alarmLog") && levelPairs.Value.CategoryCollection.Contains("alarmLogDelete"))
                {
                    // "alarmLogDelete" survives only where "alarmLog" is also present.
                    levelPairs.Value.CategoryCollection.Remove("alarmLogDelete");
                    LevelEditFlg = false;
                }

                //  実行ｸﾞﾙｰﾌﾟ設定 不許可＆顔登録 許可, 特定人物検索 許可, 特定人物検索結果ﾌｧｲﾙ出力 許可, 顔付差分画像ﾌｧｲﾙ出力 許可
                if (!levelPairs.Value.CategoryCollection.Contains("faceOperation"))
                {
                    // Without "faceOperation", each of the four face-related categories is checked
                    // and removed independently of the others.
                    if (levelPairs.Value.CategoryCollection.Contains("faceRegistration"))
                    {
                        levelPairs.Value.CategoryCollection.Remove("faceRegistration");
                        LevelEditFlg = false;
                    }
                    if (levelPairs.Value.CategoryCollection.Contains("faceAlarmFileOutput"))
                    {
                        levelPairs.Value.CategoryCollection.Remove("faceAlarmFileOutput");
                        LevelEditFlg = false;
                    }
                    if (levelPairs.Value.CategoryCollection.Contains("particularPersonSearch"))
                    {
                        levelPairs.Value.CategoryCollection.Remove("particularPersonSearch");
                        LevelEditFlg = false;
                    }
                    if (levelPairs.Value.CategoryCollection.Contains("particularPersonOutputHTML"))
                    {
                        levelPairs.Value.CategoryCollection.Remove("particularPersonOutputHTML");
                        LevelEditFlg = false;
                    }
                }

                // POS検索 不許可 ＆ プリントorﾀﾞｳﾝﾛｰﾄﾞorﾌﾟﾚﾋﾞｭｰ再生 許可
                if (!levelPairs.Value.CategoryCollection.Contains("print") || !levelPairs.Value.CategoryCollection.Contains("download") || !levelPairs.Value.CategoryCollection.Contains("play"))
                {
                    // The outer condition is false only when "print", "download" and "play" are
                    // all present. If any one is missing, "posSearch" is removed, so
                    // {"print","download","posSearch"} loses it because "play" is absent.
                    if (levelPairs.Value.CategoryCollection.Contains("posSearch"))
                    {
                        levelPairs.Value.CategoryCollection.Remove("posSearch");
                        LevelEditFlg = false;
                    }
                }
            }

            // dicLevel is passed by ref but never reassigned here. The caller learns whether
            // anything changed only through this flag.
            return LevelEditFlg;
        }

        #endregion
    }
}
