/*
 * Starts and stops Windows services by name, and moves settings between the registry and this
 * class's fields. Each Start method calls StartWindowsService up to three times: it waits 3000 ms
 * after a first non-zero result and 5000 ms after a second one, then returns the last result. Each
 * Stop method makes one StopWindowsService call. StopCheckTimeLineServerService only reads a
 * service's status, through a ServiceController field that stays alive between calls. On the
 * registry side, GetRegValue reads one of two value sets into the same fields through the shared
 * _key field, and SetSettingRegValue writes _sqlMaintenance's values back to the user-setting key.
 */
using System;
using System.Threading;
using System.Data.SQLite;
using System.Windows.Forms;
using System.ServiceProcess;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public partial class DatabaseMaintenance : IDisposable
    {
        #region  伝達処理
        /// <summary>
        /// Stops nothing; it only reads the current status. It returns true only when the refreshed
        /// status is exactly Stopped. StopPending, Running, any other status, or an exception all
        /// give false, so callers polling for a stop can simply loop until true.
        /// </summary>
        public bool StopCheckTimeLineServerService()
        {
            // Starts false so that an exception, which skips the assignment below, is reported as
            // "not stopped".
            bool retFlag = false;
            // The service queried is the one resolved from ASMNotificationReceiverService.
            // StartLorvolinAlarmReceiverService below starts this same name.
            String serviceName = ASMServiceType.ASMNotificationReceiverService.ServiceName();

            try
            {
                // _serviceController outlives the call so later polls reuse the same handle. It is
                // only rebuilt when it is bound to a different service name.
                if (_serviceController != null)
                {
                    // The name differs: the old controller is disposed before it is replaced, so
                    // at most one controller handle is held. For example, a field left bound to
                    // another service is disposed and a new controller is made for serviceName.
                    if (_serviceController.ServiceName != serviceName)
                    {
                        _serviceController.Dispose();
                        _serviceController = new ServiceController(serviceName);
                    }
                }
                else
                {
                    // First call, or the field was never set: the controller is created lazily
                    // here.
                    _serviceController = new ServiceController(serviceName);
                }
            
                // ServiceController caches Status after it is first read. Without Refresh, a
                // second poll on the reused controller could keep returning the state seen on an
                // earlier call and never observe the stop.
                _serviceController.Refresh();
                if (_serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    retFlag = true;
                }
            }
            catch (Exception excep)
            {
                // Failures such as a service name that is not installed (Status then throws
                // InvalidOperationException) are logged with the full exception text and
                // swallowed. The method still returns false.
                APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.ERROR, excep.ToString());
            }
            return retFlag;
        }
        #endregion


        #region サービス:自動削除サービス
        /// <summary>
        /// サービス停止
        /// </summary>
        /// <returns>(0:成功, 9999:サービス通知失敗時)</returns>
        public int StopAutoDeleterServerService()
        {
            // Makes a single attempt with no retry, unlike the Start method. Whatever
            // StopWindowsService returns is passed straight back.
            return StopWindowsService(ASMServiceType.AutoDeleterService.ServiceName());
        }

        /// <summary>
        /// サービス起動
        /// </summary>
        /// <returns>(0:成功, 9999:サービス通知失敗時)</returns>
        public int StartAutoDeleterService()
        {
            // This value is never returned as it stands, because the first StartWindowsService
            // call always overwrites it.
            int result = -9999;

            // 自動削除サービス起動
            result = StartWindowsService(ASMServiceType.AutoDeleterService.ServiceName());
            // Retry schedule: attempt 1; if it is non-zero, sleep 3000 ms and try attempt 2; if
            // that is still non-zero, sleep 5000 ms and try attempt 3. The caller gets the third
            // result even if it failed. In the worst case the calling thread is blocked for at
            // least 8 seconds of sleeping plus three start calls.
            if (result != 0)
            {
                // Thread.Sleep blocks the calling thread for the whole wait, so nothing else runs
                // on that thread until the retry.
                Thread.Sleep(3000);
                result = StartWindowsService(ASMServiceType.AutoDeleterService.ServiceName());
                if (result != 0)
                {
                    // The second wait is longer than the first (5000 ms against 3000 ms) before
                    // the last attempt. No further retry follows.
                    Thread.Sleep(5000);
                    result = StartWindowsService(ASMServiceType.AutoDeleterService.ServiceName());
                }
            }

            return result;
        }
        #endregion

        #region サービス:通知受信サービス
        /// <summary>
        /// サービス停止
        /// </summary>
        /// <returns>(0:成功, 9999:サービス通知失敗時)</returns>
        public int StopLorvolinAlarmReceiverService()
        {
            // Single stop attempt, for the name resolved from LorvolinAlarmReceiverService.
            return StopWindowsService(ASMServiceType.LorvolinAlarmReceiverService.ServiceName());
        }

        /// <summary>
        /// サービス起動
        /// </summary>
        /// <returns>(0:成功, 9999:サービス通知失敗時)</returns>
        public int StartLorvolinAlarmReceiverService()
        {
            // Always overwritten by the first start call below.
            int result = -9999;

            // 通知受信サービス起動
            result = StartWindowsService(ASMServiceType.ASMNotificationReceiverService.ServiceName());
            // Same three-attempt schedule as the other Start methods. The service started is the
            // one named by ASMNotificationReceiverService, not the LorvolinAlarmReceiverService
            // name that the matching Stop method uses.
            if (result != 0)
            {
                Thread.Sleep(3000);
                result = StartWindowsService(ASMServiceType.ASMNotificationReceiverService.ServiceName());
                if (result != 0)
                {
                    Thread.Sleep(5000);
                    // The third result is returned as is, whether it succeeded or not.
                    result = StartWindowsService(ASMServiceType.ASMNotificationReceiverService.ServiceName());
                }
            }

            return result;
        }
        #endregion

        #region サービス:ASM通信サービス
        /// <summary>
        /// サービス停止
        /// </summary>
        /// <returns>(0:成功, 9999:サービス通知失敗時)</returns>
        public int StopASDBRemoteService()
        {
            // Single stop attempt; the result is passed straight back.
            return StopWindowsService(ASMServiceType.ASDBRemoteService.ServiceName());
        }

        /// <summary>
        /// サービス起動
        /// </summary>
        /// <returns>(0:成功, 9999:サービス通知失敗時)</returns>
        public int StartASDBRemoteService()
        {
            int result = -9999;

            // ASM通信サービス起動
            result = StartWindowsService(ASMServiceType.ASDBRemoteService.ServiceName());
            // Same 3000 ms then 5000 ms retry pattern. Only a result of 0 stops further attempts.
            if (result != 0)
            {
                Thread.Sleep(3000);
                result = StartWindowsService(ASMServiceType.ASDBRemoteService.ServiceName());
                if (result != 0)
                {
                    Thread.Sleep(5000);
                    result = StartWindowsService(ASMServiceType.ASDBRemoteService.ServiceName());
                }
            }

            return result;
        }
        #endregion

        #region サービス:ASM監視サービス
        /// <summary>
        /// サービス停止
        /// </summary>
        /// <returns>(0:成功, 9999:サービス通知失敗時)</returns>
        public int StopASMServiceManagerService()
        {
            // Single stop attempt for the ASMServiceManager name; no retry on failure.
            return StopWindowsService(ASMServiceType.ASMServiceManager.ServiceName());
        }

        /// <summary>
        /// サービス起動
        /// </summary>
        /// <returns>(0:成功, 9999:サービス通知失敗時)</returns>
        public int StartASMServiceManagerService()
        {
            int result = -9999;

            // ASM監視サービス起動
            result = StartWindowsService(ASMServiceType.ASMServiceManager.ServiceName());
            // Same three-attempt schedule. A zero on the first or second try returns at once, with
            // no sleep.
            if (result != 0)
            {
                Thread.Sleep(3000);
                result = StartWindowsService(ASMServiceType.ASMServiceManager.ServiceName());
                if (result != 0)
                {
                    Thread.Sleep(5000);
                    result = StartWindowsService(ASMServiceType.ASMServiceManager.ServiceName());
                }
            }

            return result;
        }
        #endregion

        #region レジストリ操作
        /// <summary>
        /// レジストリReload
        /// </summary>
        private void ReloadRegValue()
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.INFO, "DataBaseMaintenance.ReloadRegValue()");
            // GetRegValue and GetDataFilePath read their keys from this same
            // RegistryFolder.Instance. For reloaded registry contents to reach the fields, this
            // must run before those readers.
            RegistryFolder.Instance.Reload();
        }

        /// <summary>
        /// システムの基本情報(自由設定値)をレジストリから取得し、プロパティに保持
        /// </summary>
        private void GetSettingRegValue()
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.INFO, "DataBaseMaintenance.GetSettingRegValue()");
            // Loads the user-setting value names into the shared fields. GetConstantRegValue fills
            // the same fields from the base-setting names, so whichever of the two runs last
            // decides the values the fields hold.
            GetRegValue(XML_SYSTEM_KEY_NAME);
        }

        /// <summary>
        /// システムの基本情報(システム基本設定)をレジストリから取得し、プロパティに保持
        /// </summary>
        private void GetConstantRegValue()
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.INFO, "DataBaseMaintenance.GetConstantRegValue()");
            // Overwrites every field that GetSettingRegValue fills, using the base-setting value
            // names of the same key layout.
            GetRegValue(XML_SYSTEM_CONST_KEY_NAME);
        }

        /// <summary>
        /// システムの基本情報をレジストリから取得する
        /// </summary>
        /// <param name="xmlKeyName">レジストリのロケーションキー名称</param>
        private void GetRegValue(string xmlKeyName)
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.INFO, "DataBaseMaintenance.GetSettingRegValue()");
            // _key is a field and is replaced on every call. After this line it refers to
            // xmlKeyName's key until the next GetRegValue or GetDataFilePath call.
            _key = RegistryFolder.Instance.GetKey(xmlKeyName);

            // A key name that matches neither constant runs no case. The fields then keep their
            // earlier values, even though _key has already been replaced above.
            switch (xmlKeyName)
            {
                // User-setting branch. Language is read as a string; every other setting here is
                // read as an int through GetIntValue.
                case XML_SYSTEM_KEY_NAME:
                    //ユーザ設定
                    _languageValue = _key.GetStringValue(LANGUAGE_KEY_NAME);
                    _datetimeFormatValue = _key.GetIntValue(DATETIME_FORMAT_KEY_NAME);
                    _hourFormatValue = _key.GetIntValue(HOUR_FORMAT_KEY_NAME);
                    _colorType = _key.GetIntValue(COLOR_TYPE_KEY_NAME);
                    _audioLivePlay = _key.GetIntValue(AUDIO_LIVE_PLAY_KEY_NAME);
                    _HD300RefreshRate = _key.GetIntValue(HD300_REFRESH_RATE_KEY_NAME);
                    _opeStartMonitor = _key.GetIntValue(OPE_START_MONITOR_KEY_NAME);
                    _imageDisplayMethod = _key.GetIntValue(IMAGE_DISPLAY_METHOD_KEY_NAME);
                    _outerInterface = _key.GetIntValue(OUTER_INTERFACE_KEY_NAME);
                    _outerInterfacePort = _key.GetIntValue(OUTER_INTERFACE_PORT_KEY_NAME);
                    _smoothFastPlay = _key.GetIntValue(SMOOTH_FAST_PLAY_KEY_NAME);
                    _smoothFastPlaySkip = _key.GetIntValue(SMOOTH_FAST_PLAY_SKIP_KEY_NAME);
                    _fishEyeDecodeMode = _key.GetIntValue(FISHEYE_DECODE_MODE_KEY_NAME);
                    _fishEyeDecodeEnabled = _key.GetIntValue(FISHEYE_DECODE_MODE_ENABLED_KEY_NAME);
                    _faceSearchMonitorStarter = _key.GetIntValue(FACE_SEARCH_MONITOR_STARTER_KEY_NAME);
                    _smoothView = _key.GetIntValue(SMOOTH_VIEW_MODE_KEY_NAME);
                    _logo = _key.GetIntValue(LOGO_MODE_KEY_NAME);
                    _halftone = _key.GetIntValue(HALFTONE_MODE_KEY_NAME);
                    _fullrange = _key.GetIntValue(FULLRANGE_MODE_KEY_NAME);
                    _drawmode = _key.GetIntValue(DRAW_MODE_KEY_NAME);
                    _micVolume = _key.GetIntValue(MICVOLUME_MODE_KEY_NAME);
                    _useDisplaySize = _key.GetIntValue(USE_DISPLAY_SIZE_KEY_NAME);
                    _panelBar = _key.GetIntValue(PANEL_BAR_KEY_NAME);
                    _hierarchyMode = _key.GetIntValue(HIERARCHY_MODE_KEY_NAME);
                    _playContinue = _key.GetIntValue(PLAY_CONTINUE_KEY_NAME);
                    _autoLogout = _key.GetIntValue(AUTO_LOGOUT_KEY_NAME);
                    _cameraSelectDisplay = _key.GetIntValue(CAMERA_SELECT_DISPLAY_KEY_NAME);
                    _imageSave = _key.GetIntValue(IMAGE_SAVE_KEY_NAME);
                    _playStream = _key.GetIntValue(PLAY_STREAM_KEY_NAME);
                    _toolTipDisplay = _key.GetIntValue(TOOLTIP_MODE_KEY_NAME);
                    _imageInfoDisplay = _key.GetIntValue(IMAGE_INFO_DISPLAY_KEY_NAME);
                    _imageInfoDisplayColor = _key.GetIntValue(IMAGE_INFO_DISPLAY_COLOR_KEY_NAME);
                    _alarmLog = _key.GetIntValue(ALARM_LOG_KEY_NAME);
                    _equipmentErrorLog = _key.GetIntValue(EQUIPMENT_ERROR_LOG_KEY_NAME);
                    _networkErrorLog = _key.GetIntValue(NETWORK_ERROR_LOG_KEY_NAME);
                    
                    // The blank lines only separate groups of settings. Every field set in this
                    // branch is also set in the branch below, so both branches leave the same
                    // fields filled.
                    _cameraNameDisplay = _key.GetIntValue(CAMERA_NAME_DISPLAY_KEY_NAME);
                    _mapPreview = _key.GetIntValue(MAP_PREVIEW_KEY_NAME);
                    _cameraBorder = _key.GetIntValue(CAMERA_BORDER_KEY_NAME);
                    _tabFixedSetting = _key.GetIntValue(TAB_FIXED_SETTING_KEY_NAME);
                    _mapNameDisplay = _key.GetIntValue(MAP_NAME_DISPLAY_KEY_NAME);

                    _fishEyeDisplayMethod = _key.GetIntValue(FISHEYE_DISPLAY_METHOD_KEY_NAME);

                    _zoomVideoDisplay = _key.GetIntValue(ZOOM_VIDEO_DISPLAY_KEY_NAME);
                    _centralBeyondLimit = _key.GetIntValue(CENTRAL_BEYOND_LIMIT_KEY_NAME);
                    _joystickMovingSpeed = _key.GetIntValue(JOYSTICK_MOVING_SPEED_KEY_NAME);
                    _thinningDuringHighLoad = _key.GetIntValue(THINNING_DURING_HIGH_LOAD_KEY_NAME);
                    _aiPrivacyGuardOffDisplay = _key.GetIntValue(AI_PRIVACY_GUARD_OFF_DISPLAY_KEY_NAME);
                    _fishEye1PtzDecodeEnabled = _key.GetIntValue(FISHEYE_1PTZ_DECODE_MODE_ENABLED_KEY_NAME);
                    _webBrowser = _key.GetIntValue(WEB_BROWSER_KEY_NAME);
                    _performanceCheck = _key.GetIntValue(PERFORMANCE_CHECK_KEY_NAME);
                    _performanceMessageAutoClose = _key.GetIntValue(PERFORMANCE_MSG_AUTO_CLOSE_KEY_NAME);
                    _performanceInterval = _key.GetIntValue(PERFORMANCE_INTERVAL_KEY_NAME);
                    _performanceErrorCountLimit = _key.GetIntValue(PERFORMANCE_ERR_CNT_LIMIT_KEY_NAME);
                    _performanceCpuThreshold = _key.GetIntValue(PERFORMANCE_CPU_THRESHOLD_KEY_NAME);
                    _performanceMemoryThreshold = _key.GetIntValue(PERFORMANCE_MEMORY_THRESHOLD_KEY_NAME);
                    _performanceLimitMessage = _key.GetIntValue(PERFORMANCE_LIMIT_MSG_KEY_NAME);
                    _performanceLimitMessageAutoClose = _key.GetIntValue(PERFORMANCE_LIMIT_MSG_AUTO_CLOSE_KEY_NAME);
                    break;

                // Base-setting branch. It fills exactly the same fields as the user branch, but
                // from value names built on the CONST constants.
                case XML_SYSTEM_CONST_KEY_NAME:
                    //システム基本設定
                    _languageValue = _key.GetStringValue(LANGUAGE_CONST_KEY_NAME);
                    _datetimeFormatValue = _key.GetIntValue(DATETIME_FORMAT_CONST_KEY_NAME);
                    _hourFormatValue = _key.GetIntValue(HOUR_FORMAT_CONST_KEY_NAME);
                    _colorType = _key.GetIntValue(COLOR_TYPE_CONST_KEY_NAME);
                    _audioLivePlay = _key.GetIntValue(AUDIO_LIVE_PLAY_CONST_KEY_NAME);
                    _HD300RefreshRate = _key.GetIntValue(HD300_REFRESH_RATE_CONST_KEY_NAME);
                    _opeStartMonitor = _key.GetIntValue(OPE_START_MONITOR_CONST_KEY_NAME);
                    _imageDisplayMethod = _key.GetIntValue(IMAGE_DISPLAY_METHOD_CONST_KEY_NAME);
                    _outerInterface = _key.GetIntValue(OUTER_INTERFACE_CONST_KEY_NAME);
                    _outerInterfacePort = _key.GetIntValue(OUTER_INTERFACE_PORT_CONST_KEY_NAME);
                    _smoothFastPlay = _key.GetIntValue(SMOOTH_FAST_PLAY_CONST_KEY_NAME);
                    _smoothFastPlaySkip = _key.GetIntValue(SMOOTH_FAST_PLAY_SKIP_CONST_KEY_NAME);
                    _fishEyeDecodeMode = _key.GetIntValue(FISHEYE_DECODE_MODE_CONST_KEY_NAME);
                    _fishEyeDecodeEnabled = _key.GetIntValue(FISHEYE_DECODE_MODE_ENABLED_CONST_KEY_NAME);
                    _faceSearchMonitorStarter = _key.GetIntValue(FACE_SEARCH_MONITOR_STARTER_CONST_KEY_NAME);
                    _smoothView = _key.GetIntValue(SMOOTH_VIEW_MODE_CONST_KEY_NAME);
                    _logo = _key.GetIntValue(LOGO_MODE_CONST_KEY_NAME);
                    _halftone = _key.GetIntValue(HALFTONE_MODE_CONST_KEY_NAME);
                    _fullrange = _key.GetIntValue(FULLRANGE_MODE_CONST_KEY_NAME);
                    _drawmode = _key.GetIntValue(DRAW_MODE_CONST_KEY_NAME);
                    _micVolume = _key.GetIntValue(MICVOLUME_MODE_CONST_KEY_NAME);
                    _useDisplaySize = _key.GetIntValue(USE_DISPLAY_SIZE_CONST_KEY_NAME);
                    _panelBar = _key.GetIntValue(PANEL_BAR_CONST_KEY_NAME);
                    _hierarchyMode = _key.GetIntValue(HIERARCHY_MODE_CONST_KEY_NAME);
                    _playContinue = _key.GetIntValue(PLAY_CONTINUE_CONST_KEY_NAME);
                    _autoLogout = _key.GetIntValue(AUTO_LOGOUT_CONST_KEY_NAME);
                    _cameraSelectDisplay = _key.GetIntValue(CAMERA_SELECT_DISPLAY_CONST_KEY_NAME);
                    _imageSave = _key.GetIntValue(IMAGE_SAVE_CONST_KEY_NAME);
                    _playStream = _key.GetIntValue(PLAY_STREAM_CONST_KEY_NAME);
                    _toolTipDisplay = _key.GetIntValue(TOOLTIP_MODE_CONST_KEY_NAME);
                    _imageInfoDisplay = _key.GetIntValue(IMAGE_INFO_DISPLAY_CONST_KEY_NAME);
                    _imageInfoDisplayColor = _key.GetIntValue(IMAGE_INFO_DISPLAY_COLOR_CONST_KEY_NAME);
                    _alarmLog = _key.GetIntValue(ALARM_LOG_CONST_KEY_NAME);
                    _equipmentErrorLog = _key.GetIntValue(EQUIPMENT_ERROR_LOG_CONST_KEY_NAME);
                    _networkErrorLog = _key.GetIntValue(NETWORK_ERROR_LOG_CONST_KEY_NAME);
                    _cameraNameDisplay = _key.GetIntValue(CAMERA_NAME_DISPLAY_CONST_KEY_NAME);
                    _mapPreview = _key.GetIntValue(MAP_PREVIEW_CONST_KEY_NAME);
                    _cameraBorder = _key.GetIntValue(CAMERA_BORDER_CONST_KEY_NAME);
                    _tabFixedSetting = _key.GetIntValue(TAB_FIXED_SETTING_CONST_KEY_NAME);
                    _mapNameDisplay = _key.GetIntValue(MAP_NAME_DISPLAY_CONST_KEY_NAME);
                    _fishEyeDisplayMethod = _key.GetIntValue(FISHEYE_DISPLAY_METHOD_CONST_KEY_NAME);

                    // Some constants in this group use a KEY_CONST_NAME suffix rather than
                    // CONST_KEY_NAME. They have to be referenced by their exact identifiers.
                    _zoomVideoDisplay = _key.GetIntValue(ZOOM_VIDEO_DISPLAY_KEY_CONST_NAME);
                    _centralBeyondLimit = _key.GetIntValue(CENTRAL_BEYOND_LIMIT_KEY_CONST_NAME);
                    _joystickMovingSpeed = _key.GetIntValue(JOYSTICK_MOVING_SPEED_KEY_CONST_NAME);
                    _thinningDuringHighLoad = _key.GetIntValue(THINNING_DURING_HIGH_LOAD_KEY_CONST_NAME);
                    _aiPrivacyGuardOffDisplay = _key.GetIntValue(AI_PRIVACY_GUARD_OFF_DISPLAY_KEY_CONST_NAME);
                    _fishEye1PtzDecodeEnabled = _key.GetIntValue(FISHEYE_1PTZ_DECODE_MODE_ENABLED_CONST_KEY_NAME);
                    _webBrowser = _key.GetIntValue(WEB_BROWSER_CONST_KEY_NAME);
                    // Reads a literal value name rather than a constant.
                    _performanceCheck = _key.GetIntValue("PerformanceCheckDefault");
                    _performanceMessageAutoClose = _key.GetIntValue(PERFORMANCE_MSG_AUTO_CLOSE_CONST_KEY_NAME);
                    _performanceInterval = _key.GetIntValue(PERFORMANCE_INTERVAL_CONST_KEY_NAME);
                    _performanceErrorCountLimit = _key.GetIntValue(PERFORMANCE_ERR_CNT_LIMIT_CONST_KEY_NAME);
                    _performanceCpuThreshold = _key.GetIntValue(PERFORMANCE_CPU_THRESHOLD_CONST_KEY_NAME);
                    _performanceMemoryThreshold = _key.GetIntValue(PERFORMANCE_MEMORY_THRESHOLD_CONST_KEY_NAME);
                    // Uses the same literal as _performanceCheck above, so in this branch both
                    // fields receive the same stored value.
                    _performanceLimitMessage = _key.GetIntValue("PerformanceCheckDefault");
                    _performanceLimitMessageAutoClose = _key.GetIntValue(PERFORMANCE_LIMIT_MSG_AUTO_CLOSE_CONST_KEY_NAME);
                    break;
            }
        }

        /// <summary>
        /// データファイルフォルダパス取得
        /// </summary>
        private string GetDataFilePath()
        {
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.INFO, "DataBaseMaintenance.GetDataFilePath()");
            // Replaces the shared _key with the data key. After this call, the key that
            // GetRegValue loaded is no longer held in the field.
            _key = RegistryFolder.Instance.GetKey(XML_DATA_KEY_NAME);

            // Returns the stored string as is. Nothing here checks that the folder exists or that
            // the value is non-empty.
            return _key.GetStringValue(DATA_FILE_KEY_NAME);
        }

        /// <summary>
        /// レジストリに設定値を保存する
        /// </summary>
        /// <returns>処理結果(OK=0/NG=5)</returns>
        private int SetSettingRegValue()
        {
            // Returns 0 when SetRegValue completes and 5 when it throws, as its summary states.
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.INFO, "DataBaseMaintenance.SetSettingRegValue()");
            try
            {
                // Every value comes from _sqlMaintenance and is written under the user-setting key
                // only, never the base-setting key. The arguments are positional, so they must
                // stay in the same order as SetRegValue's parameters; swapping two int-valued ones
                // would still compile and store each setting under the other's name.
                SetRegValue(XML_SYSTEM_KEY_NAME,
                            _sqlMaintenance.LanguageValue
                            , _sqlMaintenance.DateFormatValue
                            , _sqlMaintenance.HourFormatValue
                            , _sqlMaintenance.ColorType
                            , _sqlMaintenance.AudioLivePlay
                            , _sqlMaintenance.HD300RefreshRate
                            , _sqlMaintenance.OpeStartMonitor
                            , _sqlMaintenance.ImageDisplayMethod
                            , _sqlMaintenance.OuterInterface
                            , _sqlMaintenance.OuterInterfacePort
                            , _sqlMaintenance.SmoothFastPlay
                            , _sqlMaintenance.SmoothFastPlaySkip
                            , _sqlMaintenance.FishEyeDecodeMode
                            , _sqlMaintenance.FishEyeDecodeEnabled
                            , _sqlMaintenance.FaceSearchMonitorStarter
                            , _sqlMaintenance.SmoothView
                            , _sqlMaintenance.Logo
                            , _sqlMaintenance.Halftone
                            , _sqlMaintenance.Fullrange
                            , _sqlMaintenance.Drawmode
                            , _sqlMaintenance.MicVolume
                            , _sqlMaintenance.UseDisplaySize
                            , _sqlMaintenance.PanelBar
                            , _sqlMaintenance.HierarchyMode
                            , _sqlMaintenance.PlayContinue
                            , _sqlMaintenance.AutoLogout
                            , _sqlMaintenance.CameraSelectDisplay
                            , _sqlMaintenance.ImageSave
                            , _sqlMaintenance.PlayStream
                            , _sqlMaintenance.ToolTipDisplay
                            , _sqlMaintenance.ImageInfoDisplay
                            , _sqlMaintenance.ImageInfoDisplayColor
                            , _sqlMaintenance.AlarmLog
                            , _sqlMaintenance.EquipmentErrorLog
                            , _sqlMaintenance.NetworkErrorLog
                            , _sqlMaintenance.CameraNameDisplay
                            , _sqlMaintenance.MapPreview
                            , _sqlMaintenance.CameraBorder
                            , _sqlMaintenance.TabFixedSetting
                            , _sqlMaintenance.MapNameDisplay
                            , _sqlMaintenance.FishEyeDisplayMethod
                            , _sqlMaintenance.ZoomVideoDisplay
                            , _sqlMaintenance.CentralBeyondLimit
                            , _sqlMaintenance.JoystickMovingSpeed
                            , _sqlMaintenance.ThinningDuringHighLoad
                            , _sqlMaintenance.AiPrivacyGuardOffDisplay
                            , _sqlMaintenance.FishEye1PtzDecodeEnabled
                            , _sqlMaintenance.WebBrowser
                            , _sqlMaintenance.PerformanceCheck
                            , _sqlMaintenance.PerformanceMessageAutoClose
                            , _sqlMaintenance.PerformanceInterval
                            , _sqlMaintenance.PerformanceErrorCountLimit
                            , _sqlMaintenance.PerformanceCpuThreshold
                            , _sqlMaintenance.PerformanceMemoryThreshold
                            , _sqlMaintenance.PerformanceLimitMessage
                            , _sqlMaintenance.PerformanceLimitMessageAutoClose
                          );
            }catch(Exception ex){
                // Any exception from SetRegValue, or from reading _sqlMaintenance's properties, is
                // logged with full text and turned into return code 5 instead of propagating.
                APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.ERROR, ex.ToString());
                return 5;
            }

            // Reached only when the whole SetRegValue call finished without an exception.
            return 0;
        }
        #endregion
    }
}
