namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LogResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LogResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.LogResource", typeof(LogResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string COM_MSG_CAPTION_SAVE_CANCELED {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_SAVE_CANCELED", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_SAVE_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_FILE_PASS_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_OVER_WRITE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_OVER_WRITE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_SAVE_CANCELED {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_SAVE_CANCELED", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_SAVE_FAILED {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED", resourceCulture);
            }
        }
        
        internal static string NW_LOG_ACTIVEX_VIDEO_LOSS_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_ACTIVEX_VIDEO_LOSS_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_BLACKOUT_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_BLACKOUT_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CAMERA_NG {
            get {
                return ResourceManager.GetString("NW_LOG_CAMERA_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CAMERA_RESOLUTION_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CAMERA_RESOLUTION_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265 {
            get {
                return ResourceManager.GetString("NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CAMERA_RESOLUTION_OVER {
            get {
                return ResourceManager.GetString("NW_LOG_CAMERA_RESOLUTION_OVER", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CAMERA_STREAMTYPE_OFF_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CAMERA_STREAMTYPE_OFF_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CAMERA_TIMEOUT_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CAMERA_TIMEOUT_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CAMERAUID_OK {
            get {
                return ResourceManager.GetString("NW_LOG_CAMERAUID_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CAMERAUSER_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CAMERAUSER_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CH_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CH_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CHANGESETTING_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CHANGESETTING_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_COMMON_COMMUNICATION_NG {
            get {
                return ResourceManager.GetString("NW_LOG_COMMON_COMMUNICATION_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_COMMON_TIMEOUT_NG {
            get {
                return ResourceManager.GetString("NW_LOG_COMMON_TIMEOUT_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_COMMON_USER_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_COMMON_USER_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CONFIG_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CONFIG_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CONFIGUSER_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CONFIGUSER_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CU_CONNECTION_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CU_CONNECTION_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_CU_REPEAT_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_CU_REPEAT_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_DECODER_CONTROL_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_DECODER_CONTROL_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_EX_DEVICE_COM_ERROR {
            get {
                return ResourceManager.GetString("NW_LOG_EX_DEVICE_COM_ERROR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_EX_DEVICE_COM_NAK {
            get {
                return ResourceManager.GetString("NW_LOG_EX_DEVICE_COM_NAK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_EX_DEVICE_COM_RECOVER {
            get {
                return ResourceManager.GetString("NW_LOG_EX_DEVICE_COM_RECOVER", resourceCulture);
            }
        }
        
        internal static string NW_LOG_EXCESS_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_EXCESS_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_FOUR_STREAM_MODE_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_FOUR_STREAM_MODE_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_G711_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_G711_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_CAMERA_NG {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_CAMERA_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_CAMERA_OK {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_CAMERA_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_ENCODER_NG {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_ENCODER_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_ENCODER_OK {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_ENCODER_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_FMSERVER_NG {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_FMSERVER_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_FMSERVER_OK {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_FMSERVER_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_NETWORK_MIC_NG {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_NETWORK_MIC_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_NETWORK_MIC_OK {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_NETWORK_MIC_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_NG {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_OK {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_POS_NG {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_POS_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_POS_OK {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_POS_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_TIMELINE_NG {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_TIMELINE_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HEALTH_TIMELINE_OK {
            get {
                return ResourceManager.GetString("NW_LOG_HEALTH_TIMELINE_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_HOST_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_HOST_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_IPEASYSETTING_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_IPEASYSETTING_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_JPEG_D1_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_JPEG_D1_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_MEASUREMENT_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_MEASUREMENT_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_NETWORK_MIC_INVALID_SOUND {
            get {
                return ResourceManager.GetString("NW_LOG_NETWORK_MIC_INVALID_SOUND", resourceCulture);
            }
        }
        
        internal static string NW_LOG_NODISK_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_NODISK_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_NORESPONSE {
            get {
                return ResourceManager.GetString("NW_LOG_NORESPONSE", resourceCulture);
            }
        }
        
        internal static string NW_LOG_NWIMPOSSIBLE_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_NWIMPOSSIBLE_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_PLAYONLY_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_PLAYONLY_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_PORT_COMPOSITE {
            get {
                return ResourceManager.GetString("NW_LOG_PORT_COMPOSITE", resourceCulture);
            }
        }
        
        internal static string NW_LOG_POS_UPDATE_ERROR {
            get {
                return ResourceManager.GetString("NW_LOG_POS_UPDATE_ERROR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_REBOOTING_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_REBOOTING_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_SERVICE_DB_CONNECT_NG {
            get {
                return ResourceManager.GetString("NW_LOG_SERVICE_DB_CONNECT_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_SERVICE_DB_CONNECT_OK {
            get {
                return ResourceManager.GetString("NW_LOG_SERVICE_DB_CONNECT_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_SLEEP_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_SLEEP_ERR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_TIMELINE_COM_ERROR {
            get {
                return ResourceManager.GetString("NW_LOG_TIMELINE_COM_ERROR", resourceCulture);
            }
        }
        
        internal static string NW_LOG_TIMELINE_COM_RECOVER {
            get {
                return ResourceManager.GetString("NW_LOG_TIMELINE_COM_RECOVER", resourceCulture);
            }
        }
        
        internal static string NW_LOG_UID_NG {
            get {
                return ResourceManager.GetString("NW_LOG_UID_NG", resourceCulture);
            }
        }
        
        internal static string NW_LOG_UID_OK {
            get {
                return ResourceManager.GetString("NW_LOG_UID_OK", resourceCulture);
            }
        }
        
        internal static string NW_LOG_USER_ERR {
            get {
                return ResourceManager.GetString("NW_LOG_USER_ERR", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_ALARM_CLICK_LIVE_START {
            get {
                return ResourceManager.GetString("OPE_LOG_ALARM_CLICK_LIVE_START", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_ALARM_CLICK_PLAY_START {
            get {
                return ResourceManager.GetString("OPE_LOG_ALARM_CLICK_PLAY_START", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_ALARM_DELETE {
            get {
                return ResourceManager.GetString("OPE_LOG_ALARM_DELETE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_ALLCLEAR {
            get {
                return ResourceManager.GetString("OPE_LOG_ALLCLEAR", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_AVMD_FRAME {
            get {
                return ResourceManager.GetString("OPE_LOG_AVMD_FRAME", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_AVMD_FRAME2 {
            get {
                return ResourceManager.GetString("OPE_LOG_AVMD_FRAME2", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_AVMD_NOT_FRAME {
            get {
                return ResourceManager.GetString("OPE_LOG_AVMD_NOT_FRAME", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_AVMD_NOT_TRACE {
            get {
                return ResourceManager.GetString("OPE_LOG_AVMD_NOT_TRACE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_AVMD_TRACE {
            get {
                return ResourceManager.GetString("OPE_LOG_AVMD_TRACE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_BACK_FULLSCREEN {
            get {
                return ResourceManager.GetString("OPE_LOG_BACK_FULLSCREEN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_BUZZER_STOP_CLICK {
            get {
                return ResourceManager.GetString("OPE_LOG_BUZZER_STOP_CLICK", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUTO_BACK_FORCUS {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUTO_BACK_FORCUS", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUTO_CHASE {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUTO_CHASE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUTO_PAN {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUTO_PAN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUTO_PATROL1 {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUTO_PATROL1", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUTO_PATROL2 {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUTO_PATROL2", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUTO_PATROL3 {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUTO_PATROL3", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUTO_PATROL4 {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUTO_PATROL4", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUTO_SORT {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUTO_SORT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUX1_CLOSE {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUX1_CLOSE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUX1_OPEN {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUX1_OPEN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUX2_CLOSE {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUX2_CLOSE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUX2_OPEN {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUX2_OPEN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUX3_CLOSE {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUX3_CLOSE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_AUX3_OPEN {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_AUX3_OPEN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_BRIGHT_DARK {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_BRIGHT_DARK", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_BRIGHT_LIGHT {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_BRIGHT_LIGHT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_BRIGHT_STANDARD {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_BRIGHT_STANDARD", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_COMPENSATION_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_COMPENSATION_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_COMPENSATION_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_COMPENSATION_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_END_AUTO {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_END_AUTO", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_FOCUS_AUTO {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_FOCUS_AUTO", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_FOCUS_LONG {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_FOCUS_LONG", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_FOCUS_NEAR {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_FOCUS_NEAR", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_PAN_TILT {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_PAN-TILT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_PRESET {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_PRESET", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_PRESET_RESIST {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_PRESET_RESIST", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_PRESET_SEQUENCE {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_PRESET_SEQUENCE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_PRIVACY_MODE_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_PRIVACY_MODE_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_PRIVACY_MODE_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_PRIVACY_MODE_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_SUPERDYNAMIC_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_SUPERDYNAMIC_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_SUPERDYNAMIC_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_SUPERDYNAMIC_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_ZOOM_MINUS {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_ZOOM_MINUS", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_ZOOM_PLUS {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_ZOOM_PLUS", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_CLICK_ZOOM_RESET {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_CLICK_ZOOM_RESET", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CAM_DRAG_ZOOM {
            get {
                return ResourceManager.GetString("OPE_LOG_CAM_DRAG_ZOOM", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CLEAR {
            get {
                return ResourceManager.GetString("OPE_LOG_CLEAR", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_CU_CAM_STICK_PAN_TILT {
            get {
                return ResourceManager.GetString("OPE_LOG_CU_CAM_STICK_PAN-TILT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_FULL_SCREEN {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_FULL_SCREEN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_HELP_VERSION {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_HELP_VERSION", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_INFORMATION_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_INFORMATION_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_INFORMATION_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_INFORMATION_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_LIVE_MONITOR {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_LIVE_MONITOR", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_MAP_MONITOR {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_MAP_MONITOR", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_ONE_MODE {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_ONE_MODE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_OPERATIONPANEL_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_OPERATIONPANEL_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_OPERATIONPANEL_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_OPERATIONPANEL_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_REPORTING {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_REPORTING", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_1 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_1", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_10 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_10", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_13 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_13", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_16 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_16", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_25 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_25", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_2A {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_2A", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_2B {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_2B", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_36 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_36", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_3A {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_3A", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_3B {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_3B", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_3C {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_3C", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_4 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_4", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_49 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_49", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_4A {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_4A", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_4B {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_4B", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_4C {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_4C", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_4D {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_4D", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_4E {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_4E", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_5 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_5", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_6 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_6", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_64 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_64", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_6A {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_6A", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_6C {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_6C", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_7 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_7", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_7A {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_7A", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SCREEN_9 {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SCREEN_9", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SEARCH {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SEARCH", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DISP_SELECT_FRAME {
            get {
                return ResourceManager.GetString("OPE_LOG_DISP_SELECT_FRAME", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DOWN_CLICK_START {
            get {
                return ResourceManager.GetString("OPE_LOG_DOWN_CLICK_START", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_DOWNLOAD {
            get {
                return ResourceManager.GetString("OPE_LOG_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_EQUIP_CLICK_CAMERA_ICON {
            get {
                return ResourceManager.GetString("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_EQUIP_CLICK_RESET_ICON {
            get {
                return ResourceManager.GetString("OPE_LOG_EQUIP_CLICK_RESET_ICON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_EQUIP_CLICK_START_BROWSER {
            get {
                return ResourceManager.GetString("OPE_LOG_EQUIP_CLICK_START_BROWSER", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_EVENT_SEARCH_START {
            get {
                return ResourceManager.GetString("OPE_LOG_EVENT_SEARCH_START", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_EVENT_SERCH_PLAY {
            get {
                return ResourceManager.GetString("OPE_LOG_EVENT_SERCH_PLAY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACE_FRAME {
            get {
                return ResourceManager.GetString("OPE_LOG_FACE_FRAME", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACE_IMAGE_SELECT {
            get {
                return ResourceManager.GetString("OPE_LOG_FACE_IMAGE_SELECT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACE_NOT_FRAME {
            get {
                return ResourceManager.GetString("OPE_LOG_FACE_NOT_FRAME", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACEMATCHING_ALARM_REPORT {
            get {
                return ResourceManager.GetString("OPE_LOG_FACEMATCHING_ALARM_REPORT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACEMATCHING_CLICK_PLAY {
            get {
                return ResourceManager.GetString("OPE_LOG_FACEMATCHING_CLICK_PLAY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACEMATCHING_CLICK_REGIST {
            get {
                return ResourceManager.GetString("OPE_LOG_FACEMATCHING_CLICK_REGIST", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACEMATCHING_DELALARM {
            get {
                return ResourceManager.GetString("OPE_LOG_FACEMATCHING_DELALARM", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACEMATCHING_DETECT_CLICK_SEARCH {
            get {
                return ResourceManager.GetString("OPE_LOG_FACEMATCHING_DETECT_CLICK_SEARCH", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACEMATCHING_EVENT_CLICK_SEARCH {
            get {
                return ResourceManager.GetString("OPE_LOG_FACEMATCHING_EVENT_CLICK_SEARCH", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACEMATCHING_REPO_CLICK_SEARCH {
            get {
                return ResourceManager.GetString("OPE_LOG_FACEMATCHING_REPO_CLICK_SEARCH", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FACEMATCHING_SAVE_IMAGE {
            get {
                return ResourceManager.GetString("OPE_LOG_FACEMATCHING_SAVE_IMAGE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FILE_CONVERSION {
            get {
                return ResourceManager.GetString("OPE_LOG_FILE_CONVERSION", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FILE_END {
            get {
                return ResourceManager.GetString("OPE_LOG_FILE_END", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FISHEYE_CONTROL {
            get {
                return ResourceManager.GetString("OPE_LOG_FISHEYE_CONTROL", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FISHEYE_CROPPOS {
            get {
                return ResourceManager.GetString("OPE_LOG_FISHEYE_CROPPOS", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FISHEYE_DEC_1PTZ {
            get {
                return ResourceManager.GetString("OPE_LOG_FISHEYE_DEC_1PTZ", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FISHEYE_DEC_4PTZ {
            get {
                return ResourceManager.GetString("OPE_LOG_FISHEYE_DEC_4PTZ", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FISHEYE_DEC_FISHEYE {
            get {
                return ResourceManager.GetString("OPE_LOG_FISHEYE_DEC_FISHEYE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FIVE_CROPPING {
            get {
                return ResourceManager.GetString("OPE_LOG_FIVE_CROPPING", resourceCulture);
            }
        }

        internal static string OPE_LOG_FORMNAME_ALARM {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_ALARM", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_FACEMATCHING {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_FACEMATCHING", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_FACEWINDOW {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_FACEWINDOW", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_FULLSCREEN {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_FULLSCREEN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_INPUTDIALOG {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_INPUTDIALOG", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_LIVEMAIN {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_LIVEMAIN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_MAIN {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_MAIN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_MAP {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_MAP", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_PASWWAD {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_PASWWAD", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_POS_CAMERA_PANEL {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_POS_CAMERA_PANEL", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_POS_EXPORT_FORM {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_POS_EXPORT_FORM", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_POS_PRINT_FORM {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_POS_PRINT_FORM", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_POS_SEARCH {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_POS_SEARCH", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_REPORTING {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_REPORTING", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_SEARCH {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_SEARCH", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_FORMNAME_SEARCHRESULT {
            get {
                return ResourceManager.GetString("OPE_LOG_FORMNAME_SEARCHRESULT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_GRAPH_SAVE {
            get {
                return ResourceManager.GetString("OPE_LOG_GRAPH_SAVE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_GRP_CLICK_ICON {
            get {
                return ResourceManager.GetString("OPE_LOG_GRP_CLICK_ICON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_IMG_PRINT {
            get {
                return ResourceManager.GetString("OPE_LOG_IMG_PRINT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_IMG_SAVE {
            get {
                return ResourceManager.GetString("OPE_LOG_IMG_SAVE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_KNOWWHO_DETAIL {
            get {
                return ResourceManager.GetString("OPE_LOG_KNOWWHO_DETAIL", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_KNOWWHO_DETAIL_OUTPUT {
            get {
                return ResourceManager.GetString("OPE_LOG_KNOWWHO_DETAIL_OUTPUT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_KNOWWHO_LIST_OUTPUT {
            get {
                return ResourceManager.GetString("OPE_LOG_KNOWWHO_LIST_OUTPUT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_KNOWWHO_START {
            get {
                return ResourceManager.GetString("OPE_LOG_KNOWWHO_START", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_CANCEL_ALARM {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_CANCEL_ALARM", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_CHANGE_GROUP {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_CHANGE_GROUP", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_CHANGE_SEQUENCE {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_CHANGE_SEQUENCE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_FULL_SCREEN {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_FULL_SCREEN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_FULL_SCREEN_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_FULL_SCREEN_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_INFORMATION_CAMERA_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_INFORMATION_CAMERA_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_INFORMATION_CAMERA_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_INFORMATION_CAMERA_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_INFORMATION_GROUP_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_INFORMATION_GROUP_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_INFORMATION_GROUP_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_INFORMATION_GROUP_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_START_SEQUENCE {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_START_SEQUENCE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_STOP_SEQUENCE {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_STOP_SEQUENCE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LIVE_WINDOW_CLAUSE {
            get {
                return ResourceManager.GetString("OPE_LOG_LIVE_WINDOW_CLAUSE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LOG_IN {
            get {
                return ResourceManager.GetString("OPE_LOG_LOG_IN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_LOG_OUT {
            get {
                return ResourceManager.GetString("OPE_LOG_LOG_OUT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_MAP_CLICK_CAM_ICON {
            get {
                return ResourceManager.GetString("OPE_LOG_MAP_CLICK_CAM_ICON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_MAP_CLICK_MAP_ICON {
            get {
                return ResourceManager.GetString("OPE_LOG_MAP_CLICK_MAP_ICON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_MENU_CONTROLPANEL_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_MENU_CONTROLPANEL_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_MENU_CONTROLPANEL_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_MENU_CONTROLPANEL_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_MIC_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_MIC_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_MIC_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_MIC_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_NOTICE_PLAY_ALARM_LOG {
            get {
                return ResourceManager.GetString("OPE_LOG_NOTICE_PLAY_ALARM_LOG", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_ONE_CROPPING {
            get {
                return ResourceManager.GetString("OPE_LOG_ONE_CROPPING", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_PASS_CLICK_OK {
            get {
                return ResourceManager.GetString("OPE_LOG_PASS_CLICK_OK", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_PC_MOR_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_PC_MOR_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_PC_MOR_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_PC_MOR_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_PLUGIN {
            get {
                return ResourceManager.GetString("OPE_LOG_PLUGIN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_ADD_SEARCH_CONDITION {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_ADD_SEARCH_CONDITION", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_CAMERA_PANEL_DISP {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_CAMERA_PANEL_DISP", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_CAMERA_SELECT_PLAY {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_CAMERA_SELECT_PLAY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_CONTROL_PANEL_MAXIMIZE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_CONTROL_PANEL_MAXIMIZE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_CONTROL_PANEL_MINIMIZE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_CONTROL_PANEL_MINIMIZE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_EXPORT_CANCEL {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_EXPORT_CANCEL", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_MAIN_MONITOR_MOVE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_MAIN_MONITOR_MOVE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_MEMO_UPDATE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_MEMO_UPDATE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_MENU_PANEL_MAXIMIZE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_MENU_PANEL_MAXIMIZE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_MENU_PANEL_MINIMIZE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_MENU_PANEL_MINIMIZE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_MONITOR_MOVE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_MONITOR_MOVE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_NOTES_SIZE_CHANGE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_NOTES_SIZE_CHANGE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_OUTPUT_FILE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_OUTPUT_FILE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_PLAY_CONTROL_PAUSE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_PLAY_CONTROL_PAUSE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_PRINT_CANCEL {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_PRINT_CANCEL", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_RESULT_CAMERA_PLAY {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_RESULT_CAMERA_PLAY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_RESULT_COLUMN_HIDE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_RESULT_COLUMN_HIDE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_RESULT_COLUMN_MOVE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_RESULT_COLUMN_MOVE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_RESULT_COLUMN_VISIBLE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_RESULT_COLUMN_VISIBLE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_RESULT_FILTER {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_RESULT_FILTER", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_RESULT_FILTER_CLEAR {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_RESULT_FILTER_CLEAR", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_RESULT_SIZE_CHANGE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_RESULT_SIZE_CHANGE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH_CONDITION_DELETE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH_CONDITION_DELETE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_ID {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_ID", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_NAME {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_NAME", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH_CONDITION_MOVE {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH_CONDITION_MOVE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH_CONDITION_SELECTED {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH_CONDITION_SELECTED", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH_CONDITION_TENDER {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH_CONDITION_TENDER", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH_CONDITION_TRANSACTION {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH_CONDITION_TRANSACTION", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH_PANEL_DISP {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH_PANEL_DISP", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SEARCH_RESULT_PLAY {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SEARCH_RESULT_PLAY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SORT {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SORT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SORT_ASCEND {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SORT_ASCEND", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_SORT_DESCEND {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_SORT_DESCEND", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_POS_UPDATE_SEARCH_CONDITION {
            get {
                return ResourceManager.GetString("OPE_LOG_POS_UPDATE_SEARCH_CONDITION", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_REP_CLICK_CONTROL {
            get {
                return ResourceManager.GetString("OPE_LOG_REP_CLICK_CONTROL", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_REP_CLICK_END {
            get {
                return ResourceManager.GetString("OPE_LOG_REP_CLICK_END", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_REP_CLICK_MANUAL_ALARM {
            get {
                return ResourceManager.GetString("OPE_LOG_REP_CLICK_MANUAL_ALARM", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_REP_CLICK_PLAY {
            get {
                return ResourceManager.GetString("OPE_LOG_REP_CLICK_PLAY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_REP_CLICK_PLAY_STOP {
            get {
                return ResourceManager.GetString("OPE_LOG_REP_CLICK_PLAY_STOP", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_REP_CLICK_REC_START {
            get {
                return ResourceManager.GetString("OPE_LOG_REP_CLICK_REC_START", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_REP_CLICK_REC_STOP {
            get {
                return ResourceManager.GetString("OPE_LOG_REP_CLICK_REC_STOP", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_REP_CLICK_TEXT {
            get {
                return ResourceManager.GetString("OPE_LOG_REP_CLICK_TEXT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SD_DOWNLOAD_ALARM_CHECK {
            get {
                return ResourceManager.GetString("OPE_LOG_SD_DOWNLOAD_ALARM_CHECK", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SD_DOWNLOAD_LIST_CLICK {
            get {
                return ResourceManager.GetString("OPE_LOG_SD_DOWNLOAD_LIST_CLICK", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SD_DOWNLOAD_MANUAL_CHECK {
            get {
                return ResourceManager.GetString("OPE_LOG_SD_DOWNLOAD_MANUAL_CHECK", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SD_DOWNLOAD_SAVE_LOG {
            get {
                return ResourceManager.GetString("OPE_LOG_SD_DOWNLOAD_SAVE_LOG", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SD_DOWNLOAD_START {
            get {
                return ResourceManager.GetString("OPE_LOG_SD_DOWNLOAD_START", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SEARCH_ALARMLOG {
            get {
                return ResourceManager.GetString("OPE_LOG_SEARCH_ALARMLOG", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SEARCH_ALL_ALARMLOG {
            get {
                return ResourceManager.GetString("OPE_LOG_SEARCH_ALL_ALARMLOG", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SEARCH_CANCEL {
            get {
                return ResourceManager.GetString("OPE_LOG_SEARCH_CANCEL", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SEARCH_RET_CLICK_GROUP_PLAY {
            get {
                return ResourceManager.GetString("OPE_LOG_SEARCH_RET_CLICK_GROUP_PLAY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SEARCH_RET_CLICK_PLAY {
            get {
                return ResourceManager.GetString("OPE_LOG_SEARCH_RET_CLICK_PLAY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SEARCH_RET_CLICK_RE_SEARCH {
            get {
                return ResourceManager.GetString("OPE_LOG_SEARCH_RET_CLICK_RE-SEARCH", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SEQ_CLICK_SEQ_STOP {
            get {
                return ResourceManager.GetString("OPE_LOG_SEQ_CLICK_SEQ_STOP", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SEQ_CLICK_START {
            get {
                return ResourceManager.GetString("OPE_LOG_SEQ_CLICK_START", resourceCulture);
            }
        }

        internal static string OPE_LOG_SIMPLE_PLAY_CLICK_LATEST_IMAGE {
            get {
                return ResourceManager.GetString("OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SIMPLE_PLAY_CLICK_SEARCH_TIME {
            get {
                return ResourceManager.GetString("OPE_LOG_SIMPLE-PLAY_CLICK_SEARCH_TIME", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SINGLESCREEN_DOUBLE_CLICK {
            get {
                return ResourceManager.GetString("OPE_LOG_SINGLESCREEN_DOUBLE_CLICK", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SOUND_OFF {
            get {
                return ResourceManager.GetString("OPE_LOG_SOUND_OFF", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_SOUND_ON {
            get {
                return ResourceManager.GetString("OPE_LOG_SOUND_ON", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_START_HEATMAP {
            get {
                return ResourceManager.GetString("OPE_LOG_START_HEATMAP", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_STATUS_CLICK_ALARM {
            get {
                return ResourceManager.GetString("OPE_LOG_STATUS_CLICK_ALARM", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_STATUS_CLICK_ERROR {
            get {
                return ResourceManager.GetString("OPE_LOG_STATUS_CLICK_ERROR", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_STATUS_CLICK_SD_MEMORY {
            get {
                return ResourceManager.GetString("OPE_LOG_STATUS_CLICK_SD-MEMORY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_TEXT_CLICK_OK {
            get {
                return ResourceManager.GetString("OPE_LOG_TEXT_CLICK_OK", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_THUMBNAIL_SEARCH_PLAY {
            get {
                return ResourceManager.GetString("OPE_LOG_THUMBNAIL_SEARCH_PLAY", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_THUMBNAIL_SEARCH_START {
            get {
                return ResourceManager.GetString("OPE_LOG_THUMBNAIL_SEARCH_START", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_TIME_LINE_GO_TO_DATE {
            get {
                return ResourceManager.GetString("OPE_LOG_TIME_LINE_GO_TO_DATE", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_UPDATE_ALARMLOG {
            get {
                return ResourceManager.GetString("OPE_LOG_UPDATE_ALARMLOG", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VISIBILITY_ENHANCEMENT_BACKLIGHT {
            get {
                return ResourceManager.GetString("OPE_LOG_VISIBILITY_ENHANCEMENT_BACKLIGHT", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VISIBILITY_ENHANCEMENT_DARKNESS {
            get {
                return ResourceManager.GetString("OPE_LOG_VISIBILITY_ENHANCEMENT_DARKNESS", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VISIBILITY_ENHANCEMENT_MIST {
            get {
                return ResourceManager.GetString("OPE_LOG_VISIBILITY_ENHANCEMENT_MIST", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VISIBILITY_ENHANCEMENT_NO_PROCESS {
            get {
                return ResourceManager.GetString("OPE_LOG_VISIBILITY_ENHANCEMENT_NO_PROCESS", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VISIBILITY_ENHANCEMENT_SNOW_AND_RAIN {
            get {
                return ResourceManager.GetString("OPE_LOG_VISIBILITY_ENHANCEMENT_SNOW_AND_RAIN", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VISIBILITY_ENHANCEMENT_USER1 {
            get {
                return ResourceManager.GetString("OPE_LOG_VISIBILITY_ENHANCEMENT_USER1", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VISIBILITY_ENHANCEMENT_USER2 {
            get {
                return ResourceManager.GetString("OPE_LOG_VISIBILITY_ENHANCEMENT_USER2", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VISIBILITY_ENHANCEMENT_USER3 {
            get {
                return ResourceManager.GetString("OPE_LOG_VISIBILITY_ENHANCEMENT_USER3", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VISIBILITY_ENHANCEMENT_USER4 {
            get {
                return ResourceManager.GetString("OPE_LOG_VISIBILITY_ENHANCEMENT_USER4", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_VMD_SEARCH_START {
            get {
                return ResourceManager.GetString("OPE_LOG_VMD_SEARCH_START", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_ZOOM_1 {
            get {
                return ResourceManager.GetString("OPE_LOG_ZOOM_1", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_ZOOM_2 {
            get {
                return ResourceManager.GetString("OPE_LOG_ZOOM_2", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_ZOOM_4 {
            get {
                return ResourceManager.GetString("OPE_LOG_ZOOM_4", resourceCulture);
            }
        }
        
        internal static string OPE_LOG_ZOOM_8 {
            get {
                return ResourceManager.GetString("OPE_LOG_ZOOM_8", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_ALARMBADCATEGORY {
            get {
                return ResourceManager.GetString("SYS_LOG_ALARMBADCATEGORY", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_ALARMBADFORMAT {
            get {
                return ResourceManager.GetString("SYS_LOG_ALARMBADFORMAT", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_ALARMBADMESSAGEID {
            get {
                return ResourceManager.GetString("SYS_LOG_ALARMBADMESSAGEID", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_ALARMERROROCCURRED {
            get {
                return ResourceManager.GetString("SYS_LOG_ALARMERROROCCURRED", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_ALARMNOMATCHEQUIPMENT {
            get {
                return ResourceManager.GetString("SYS_LOG_ALARMNOMATCHEQUIPMENT", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_ALARMRECEIVEERROROCCURRED {
            get {
                return ResourceManager.GetString("SYS_LOG_ALARMRECEIVEERROROCCURRED", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_ALARMSTARTFAILED {
            get {
                return ResourceManager.GetString("SYS_LOG_ALARMSTARTFAILED", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_DOWNLOAD_CONNECT_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_DOWNLOAD_CONNECT_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_DOWNLOAD_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_DOWNLOAD_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_DOWNLOAD_LOGIN_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_DOWNLOAD_LOGIN_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_DOWNLOAD_OTHERS_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_DOWNLOAD_OTHERS_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_DOWNLOAD_OVERLOGINS_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_DOWNLOAD_OVERLOGINS_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_GET_STRING_ERROR {
            get {
                return ResourceManager.GetString("SYS_LOG_GET_STRING_ERROR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_LIVEDISPLAY_END {
            get {
                return ResourceManager.GetString("SYS_LOG_LIVEDISPLAY_END", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_LIVEDISPLAY_REBOOT {
            get {
                return ResourceManager.GetString("SYS_LOG_LIVEDISPLAY_REBOOT", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_LIVEDISPLAY_START {
            get {
                return ResourceManager.GetString("SYS_LOG_LIVEDISPLAY_START", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_LIVEIPDISPLAY_END {
            get {
                return ResourceManager.GetString("SYS_LOG_LIVEIPDISPLAY_END", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_LIVEIPDISPLAY_START {
            get {
                return ResourceManager.GetString("SYS_LOG_LIVEIPDISPLAY_START", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_OPE_LOG_AUTO_DEL_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_OPE_LOG_AUTO_DEL_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_OPERATIVESOFT_END {
            get {
                return ResourceManager.GetString("SYS_LOG_OPERATIVESOFT_END", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_OPERATIVESOFT_LOGIN {
            get {
                return ResourceManager.GetString("SYS_LOG_OPERATIVESOFT_LOGIN", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_OPERATIVESOFT_LOGIN_ERRER {
            get {
                return ResourceManager.GetString("SYS_LOG_OPERATIVESOFT_LOGIN_ERRER", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_OPERATIVESOFT_LOGIN_LIMIT_ERRER {
            get {
                return ResourceManager.GetString("SYS_LOG_OPERATIVESOFT_LOGIN_LIMIT_ERRER", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_OPERATIVESOFT_LOGOUT {
            get {
                return ResourceManager.GetString("SYS_LOG_OPERATIVESOFT_LOGOUT", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_OPERATIVESOFT_REBOOT {
            get {
                return ResourceManager.GetString("SYS_LOG_OPERATIVESOFT_REBOOT", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_OPERATIVESOFT_START {
            get {
                return ResourceManager.GetString("SYS_LOG_OPERATIVESOFT_START", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_REPORTCSV_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_REPORTCSV_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_REPORTCSV_ID_AGE_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_REPORTCSV_ID_AGE_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_REPORTCSV_ID_ALARMCONTENT_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_REPORTCSV_ID_ALARMCONTENT_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_REPORTCSV_ID_ALARMTYPE_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_REPORTCSV_ID_ALARMTYPE_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_REPORTCSV_ID_COUNTRY_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_REPORTCSV_ID_COUNTRY_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_REPORTCSV_ID_GROUP_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_REPORTCSV_ID_GROUP_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_REPORTCSV_ID_RESULT_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_REPORTCSV_ID_RESULT_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_REPORTCSV_ID_SEX_ERR {
            get {
                return ResourceManager.GetString("SYS_LOG_REPORTCSV_ID_SEX_ERR", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_SETUPSOFT_END {
            get {
                return ResourceManager.GetString("SYS_LOG_SETUPSOFT_END", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_SETUPSOFT_LOGIN {
            get {
                return ResourceManager.GetString("SYS_LOG_SETUPSOFT_LOGIN", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_SETUPSOFT_LOGIN_ERRER {
            get {
                return ResourceManager.GetString("SYS_LOG_SETUPSOFT_LOGIN_ERRER", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_SETUPSOFT_REBOOT {
            get {
                return ResourceManager.GetString("SYS_LOG_SETUPSOFT_REBOOT", resourceCulture);
            }
        }
        
        internal static string SYS_LOG_SETUPSOFT_START {
            get {
                return ResourceManager.GetString("SYS_LOG_SETUPSOFT_START", resourceCulture);
            }
        }
    }
}
