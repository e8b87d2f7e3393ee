namespace Lorvolin.Bus.Asx.Gui.SetupAp.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてのリソース参照に対してオーバーライドします。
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
        
        internal static string alarmLog {
            get {
                return ResourceManager.GetString("alarmLog", resourceCulture);
            }
        }
        
        internal static string alarmLogDelete {
            get {
                return ResourceManager.GetString("alarmLogDelete", resourceCulture);
            }
        }
        
        internal static string alarmReset {
            get {
                return ResourceManager.GetString("alarmReset", resourceCulture);
            }
        }
        
        internal static string audio {
            get {
                return ResourceManager.GetString("audio", resourceCulture);
            }
        }
        
        internal static string CAM_CTL_ALARM_LINKAGE_SCREEN_OVER {
            get {
                return ResourceManager.GetString("CAM_CTL_ALARM_LINKAGE_SCREEN_OVER", resourceCulture);
            }
        }
        
        internal static string CAM_CTL_MIDDLE_TITLE_CAMERA {
            get {
                return ResourceManager.GetString("CAM_CTL_MIDDLE_TITLE_CAMERA", resourceCulture);
            }
        }
        
        internal static string CAM_CTL_MIDDLE_TITLE_LINKAGE {
            get {
                return ResourceManager.GetString("CAM_CTL_MIDDLE_TITLE_LINKAGE", resourceCulture);
            }
        }
        
        internal static string CAM_CTL_MIDDLE_TITLE_SEQUENCE {
            get {
                return ResourceManager.GetString("CAM_CTL_MIDDLE_TITLE_SEQUENCE", resourceCulture);
            }
        }
        
        internal static string CMM_CTL_MIDDLE_TITLE_BASIC {
            get {
                return ResourceManager.GetString("CMM_CTL_MIDDLE_TITLE_BASIC", resourceCulture);
            }
        }
        
        internal static string CMM_CTL_MIDDLE_TITLE_CONTROL {
            get {
                return ResourceManager.GetString("CMM_CTL_MIDDLE_TITLE_CONTROL", resourceCulture);
            }
        }
        
        internal static string CMM_CTL_MIDDLE_TITLE_FACEMATCHING {
            get {
                return ResourceManager.GetString("CMM_CTL_MIDDLE_TITLE_FACEMATCHING", resourceCulture);
            }
        }
        
        internal static string CMM_CTL_MIDDLE_TITLE_FACEMATCHING_CATEGORY {
            get {
                return ResourceManager.GetString("CMM_CTL_MIDDLE_TITLE_FACEMATCHING_CATEGORY", resourceCulture);
            }
        }
        
        internal static string CMM_CTL_MIDDLE_TITLE_FACEMATCHING_SETTING {
            get {
                return ResourceManager.GetString("CMM_CTL_MIDDLE_TITLE_FACEMATCHING_SETTING", resourceCulture);
            }
        }
        
        internal static string CMM_CTL_MIDDLE_TITLE_OTHERSYSTEM {
            get {
                return ResourceManager.GetString("CMM_CTL_MIDDLE_TITLE_OTHERSYSTEM", resourceCulture);
            }
        }
        
        internal static string CMM_CTL_MIDDLE_TITLE_LORVOLIN_ALARM {
            get {
                return ResourceManager.GetString("CMM_CTL_MIDDLE_TITLE_LORVOLIN_ALARM", resourceCulture);
            }
        }
        
        internal static string COM_CTL_COLON {
            get {
                return ResourceManager.GetString("COM_CTL_COLON", resourceCulture);
            }
        }
        
        internal static string COM_CTL_GETTING_DATA {
            get {
                return ResourceManager.GetString("COM_CTL_GETTING_DATA", resourceCulture);
            }
        }
        
        internal static string COM_CTL_LV {
            get {
                return ResourceManager.GetString("COM_CTL_LV", resourceCulture);
            }
        }
        
        internal static string COM_CTL_PROGRESS_GETTING_DATA {
            get {
                return ResourceManager.GetString("COM_CTL_PROGRESS_GETTING_DATA", resourceCulture);
            }
        }
        
        internal static string COM_CTL_PROGRESS_SAVING_DATA {
            get {
                return ResourceManager.GetString("COM_CTL_PROGRESS_SAVING_DATA", resourceCulture);
            }
        }
        
        internal static string COM_CTL_SAVING_DATA {
            get {
                return ResourceManager.GetString("COM_CTL_SAVING_DATA", resourceCulture);
            }
        }
        
        internal static string COM_CTL_SLASH {
            get {
                return ResourceManager.GetString("COM_CTL_SLASH", resourceCulture);
            }
        }
        
        internal static string COM_MSG_ADACCESS_MISTAKE {
            get {
                return ResourceManager.GetString("COM_MSG_ADACCESS_MISTAKE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_BOOT {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_BOOT", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_CONFIRM {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_CONFIRM", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_CONNECT_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_CONNECT_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_DEMO {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_DEMO", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_DEMO_EXPIRED {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_DEMO_EXPIRED", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_DUPLICATION {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_DUPLICATION", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_GETTING_COMPLETE {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_COMPLETE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_GETTING_DELETE {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_DELETE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_GETTING_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_GETTING_IMAGE_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_IMAGE_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_GETTING_STOP {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_STOP", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_HASP_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_HASP_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_INPUTERR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_INPUTERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_LOAD_FILE_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_LOAD_FILE_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_MPRID_GENERATE {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_MPRID_GENERATE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_MUSIC_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_MUSIC_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_NO_AUTHENTICATION {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_NO_AUTHENTICATION", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_REGIST_OVER {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_REGIST_OVER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_REGISTKEY_DELETE_CONFIRMATION {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_DELETE_CONFIRMATION", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_REGISTKEY_ENTRY {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_ENTRY", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_REGISTKEY_ENTRY_CONFIRMATION1 {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_ENTRY_CONFIRMATION1", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_SAVE {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_SAVE", resourceCulture);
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
        
        internal static string COM_MSG_CAPTION_SAVE_FILE_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_SEARCH_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_SEARCH_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_SELECT_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_SELECT_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_SERVICE_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_SET {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_SET", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_SETTING_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_SETTING_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_CAPTION_USER_AUTHENTICATION {
            get {
                return ResourceManager.GetString("COM_MSG_CAPTION_USER_AUTHENTICATION", resourceCulture);
            }
        }
        
        internal static string COM_MSG_GROUP_LINKAGE_REG_DATA_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_GROUP_LINKAGE_REG_DATA_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_GROUP_LINKAGE_UPD_DIALOG {
            get {
                return ResourceManager.GetString("COM_MSG_GROUP_LINKAGE_UPD_DIALOG", resourceCulture);
            }
        }
        
        internal static string COM_MSG_PCMOR_SETTING_CLOSE {
            get {
                return ResourceManager.GetString("COM_MSG_PCMOR_SETTING_CLOSE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_PCMOR_SETTING_FIGURE_DELETE {
            get {
                return ResourceManager.GetString("COM_MSG_PCMOR_SETTING_FIGURE_DELETE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_4K_AVAILABLE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_4K_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_4K_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_4K_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_BEGINE_GETTING_INFO {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_BEGINE_GETTING_INFO", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_CAUTION_MAX_SCREEN {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_CAUTION_MAX_SCREEN", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_CHANGED_AUDIO {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_CHANGED_AUDIO", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_CHANGED_CATALOG {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_CHANGED_CATALOG", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_CHANGED_REC_INTERNETMODE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_CHANGED_REC_INTERNETMODE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_D2D {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_D2D", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_DELETE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_DELETE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_DEMO {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_DEMO", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_DEMO_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_DEMO_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_DEMO_EXPIRED_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_DEMO_EXPIRED_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_DUPLICATION {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_DUPLICATION", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_DUPLICATION_ADMIN_BOOT {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_DUPLICATION_ADMIN_BOOT", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_DUPLICATION_MAIN_BOOT {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_DUPLICATION_MAIN_BOOT", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_DUPLICATION_OTHER_BOOT {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_DUPLICATION_OTHER_BOOT", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_DUPLICATION_SETUP_BOOT {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_DUPLICATION_SETUP_BOOT", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_FILE_PASS_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_CANCELLED {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_CANCELLED", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_COMPLETE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_COMPLETE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_APPARATUS {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_APPARATUS", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_CAMERA {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_CAMERA", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_DECODER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_DECODER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_ENCODER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_ENCODER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_FMSERVER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_FMSERVER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_RECORDER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_RECORDER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_AUTHENTICATION {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_AUTHENTICATION", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_POS_TERMINAL_INVALID {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_POS_TERMINAL_INVALID", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_POS_TERMINAL_MATCH {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_POS_TERMINAL_MATCH", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_POS_TERMINAL_UNREGISTERED {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_POS_TERMINAL_UNREGISTERED", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO1 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO1", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO2 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO2", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_APPARATUS {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_APPARATUS", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_CAMERA {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_CAMERA", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_DECODER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_DECODER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_ENCODER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_ENCODER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_FMSERVER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_FMSERVER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_RECORDER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_RECORDER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_FAILED_SERVERSETTING {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_SERVERSETTING", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_IMAGE_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_IMAGE_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_NOT_MATCH_LINKED_CAMERA {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_NOT_MATCH_LINKED_CAMERA", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_GETTING_UNREGISTERED_LINKED_CAMERA {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_GETTING_UNREGISTERED_LINKED_CAMERA", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_HASP_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_HASP_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_INFLUENCE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_INFLUENCE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_INIT_APLOG {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_INIT_APLOG", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_INIT_TIMELINE_INFO {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_INIT_TIMELINE_INFO", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_INITIALIZE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_INITIALIZE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_INVALID_FORMAT {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_INVALID_FORMAT", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_LINKED_CAMERA_UNREGISTERED {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_LINKED_CAMERA_UNREGISTERED", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_LOAD {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_LOAD", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_MAX_SCREEN {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_MAX_SCREEN_MINI {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN_MINI", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_MAX_SCREEN_TITLE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN_TITLE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_MPRID_GENERATE_ERROR1 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_MPRID_GENERATE_ERROR1", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_MPRID_GENERATE_ERROR2 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_MPRID_GENERATE_ERROR2", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_MULTI_SCREEN {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_MULTI_SCREEN", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_NO_AUTHENTICATION {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_NO_AUTHENTICATION", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_NO_ORDER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_NO_ORDER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_NOT_READ {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_NOT_READ", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_NOT_SELECT {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_NOT_SELECT", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_NOT_SET {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_NOT_SET", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_NOT_SET_GETTARGET {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_NOT_SET_GETTARGET", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_NOT_USER_SEARCH {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_NOT_USER_SEARCH", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_OSTYPE_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_OSTYPE_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_OSVERSION_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_OSVERSION_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_OUTOFUSE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_OUTOFUSE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_OVER_WRITE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_OVER_WRITE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_OVER_WRITE_SEPARATE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_OVER_WRITE_SEPARATE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_PHYSICAL_MEMORY_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_PHYSICAL_MEMORY_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_PHYSICAL_QSV_AVAILABLE_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_PHYSICAL_QSV_AVAILABLE_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGIST_OVER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGIST_OVER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG1 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG1", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG2 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG2", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG3 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG3", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_TITLE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_TITLE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DELETE_CONFIRMATION {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DELETE_CONFIRMATION", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEST_CHINA {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_CHINA", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEST_ERR1 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_ERR1", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEST_ERR2 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_ERR2", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEST_EU {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_EU", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEST_JAPAN {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_JAPAN", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_DEST_USA {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_USA", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION1 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION1", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION2 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION2", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION3 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION3", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION4 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION4", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_ENTRY1 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY1", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_ENTRY2 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY2", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_ETC_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ETC_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_INPUT_ADDERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ADDERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_INPUT_ERROR1 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ERROR1", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_INPUT_ERROR2 {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ERROR2", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_NOT_ASR500_EQUIPMENT {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_NOT_ASR500_EQUIPMENT", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_ONLY_FOR_ASR500_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ONLY_FOR_ASR500_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_REGISTKEY_PRODUCT_VERSION_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_PRODUCT_VERSION_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_RELEASE_MIC_LINKAGE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_RELEASE_MIC_LINKAGE", resourceCulture);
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
        
        internal static string COM_MSG_TEXT_SEARCH_RESULT_OVER {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_SEARCH_RESULT_OVER", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_SERVICE_ERR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_SERVICE_START {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_SERVICE_START", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_SERVICE_STOP {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_SERVICE_STOP", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_SET_INTERNETMODE {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_SET_INTERNETMODE", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_SETTING_FAILED_ADSETTING {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_SETTING_FAILED_ADSETTING", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_SYSTEM_MAX_SCREEN {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_SYSTEM_MAX_SCREEN", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_UNESTABLISHED {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_UNESTABLISHED", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_USER_AUTHENTICATION_ERROR {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_USER_AUTHENTICATION_ERROR", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TEXT_USER_MAX_SCREEN {
            get {
                return ResourceManager.GetString("COM_MSG_TEXT_USER_MAX_SCREEN", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TITLE_DIAGNOSIS_RESULT {
            get {
                return ResourceManager.GetString("COM_MSG_TITLE_DIAGNOSIS_RESULT", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TITLE_SERVICE_START {
            get {
                return ResourceManager.GetString("COM_MSG_TITLE_SERVICE_START", resourceCulture);
            }
        }
        
        internal static string COM_MSG_TITLE_SERVICE_STOP {
            get {
                return ResourceManager.GetString("COM_MSG_TITLE_SERVICE_STOP", resourceCulture);
            }
        }
        
        internal static string COM_MSG_WARNING_PCMOR_FUNCTION {
            get {
                return ResourceManager.GetString("COM_MSG_WARNING_PCMOR_FUNCTION", resourceCulture);
            }
        }
        
        internal static string COM_MSG_WARNING_TITLE {
            get {
                return ResourceManager.GetString("COM_MSG_WARNING_TITLE", resourceCulture);
            }
        }
        
        internal static string CON_CAM_MSG_GIVING {
            get {
                return ResourceManager.GetString("CON_CAM_MSG_GIVING", resourceCulture);
            }
        }
        
        internal static string CON_CAM_MSG_GIVING_TITLE {
            get {
                return ResourceManager.GetString("CON_CAM_MSG_GIVING_TITLE", resourceCulture);
            }
        }
        
        internal static string CON_CAM_MSG_NUMBER_ERROR {
            get {
                return ResourceManager.GetString("CON_CAM_MSG_NUMBER_ERROR", resourceCulture);
            }
        }
        
        internal static string CON_CAMERA_PROGRESS_SAVING_DATA {
            get {
                return ResourceManager.GetString("CON_CAMERA_PROGRESS_SAVING_DATA", resourceCulture);
            }
        }
        
        internal static string CON_CTL_MIDDLE_TITLE_CAMERA_NUM {
            get {
                return ResourceManager.GetString("CON_CTL_MIDDLE_TITLE_CAMERA_NUM", resourceCulture);
            }
        }
        
        internal static string CON_CTL_MIDDLE_TITLE_GROUP_NUM {
            get {
                return ResourceManager.GetString("CON_CTL_MIDDLE_TITLE_GROUP_NUM", resourceCulture);
            }
        }
        
        internal static string CON_CTL_MIDDLE_TITLE_SEQUENCE_NUM {
            get {
                return ResourceManager.GetString("CON_CTL_MIDDLE_TITLE_SEQUENCE_NUM", resourceCulture);
            }
        }
        
        internal static string CON_CTL_TITLE {
            get {
                return ResourceManager.GetString("CON_CTL_TITLE", resourceCulture);
            }
        }
        
        internal static string CON_GRO_MSG_GIVING {
            get {
                return ResourceManager.GetString("CON_GRO_MSG_GIVING", resourceCulture);
            }
        }
        
        internal static string CON_GRO_MSG_GIVING_TITLE {
            get {
                return ResourceManager.GetString("CON_GRO_MSG_GIVING_TITLE", resourceCulture);
            }
        }
        
        internal static string CON_GRO_MSG_NUMBER_ERROR {
            get {
                return ResourceManager.GetString("CON_GRO_MSG_NUMBER_ERROR", resourceCulture);
            }
        }
        
        internal static string CON_GROUP_PROGRESS_SAVING_DATA {
            get {
                return ResourceManager.GetString("CON_GROUP_PROGRESS_SAVING_DATA", resourceCulture);
            }
        }
        
        internal static string CON_INPUT_MSG_NUMBER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE", resourceCulture);
            }
        }
        
        internal static string CON_SEQ_MSG_GIVING {
            get {
                return ResourceManager.GetString("CON_SEQ_MSG_GIVING", resourceCulture);
            }
        }
        
        internal static string CON_SEQ_MSG_GIVING_TITLE {
            get {
                return ResourceManager.GetString("CON_SEQ_MSG_GIVING_TITLE", resourceCulture);
            }
        }
        
        internal static string CON_SEQ_MSG_NUMBER_ERROR {
            get {
                return ResourceManager.GetString("CON_SEQ_MSG_NUMBER_ERROR", resourceCulture);
            }
        }
        
        internal static string CON_SEQUENCE_PROGRESS_SAVING_DATA {
            get {
                return ResourceManager.GetString("CON_SEQUENCE_PROGRESS_SAVING_DATA", resourceCulture);
            }
        }
        
        internal static string control {
            get {
                return ResourceManager.GetString("control", resourceCulture);
            }
        }
        
        internal static string download {
            get {
                return ResourceManager.GetString("download", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_AUTO_TRACKING_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_AUTO_TRACKING_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_AUTO_TRACKING_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_AUTO_TRACKING_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_AUTO_TRACKING_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_AUTO_TRACKING_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_AV_TIMING {
            get {
                return ResourceManager.GetString("EQP_CTL_AV_TIMING", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_AV_TIMING_REVISION_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_AV_TIMING_REVISION_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_AV_TIMING_REVISION_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_AV_TIMING_REVISION_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_AV_TIMING_REVISION_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_AV_TIMING_REVISION_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_COMPRESSTYPE_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_COMPRESSTYPE_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_COMPRESSTYPE_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_COMPRESSTYPE_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_COMPRESSTYPE_3 {
            get {
                return ResourceManager.GetString("EQP_CTL_COMPRESSTYPE_3", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_COMPRESSTYPE_4 {
            get {
                return ResourceManager.GetString("EQP_CTL_COMPRESSTYPE_4", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_10 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_10", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_100 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_100", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_150 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_150", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_20 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_20", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_3 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_3", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_30 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_30", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_300 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_300", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_5 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_5", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_FRAMERATE_50 {
            get {
                return ResourceManager.GetString("EQP_CTL_FRAMERATE_50", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_GETTARGET_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_GETTARGET_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_GETTARGET_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_GETTARGET_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_GETTARGET_20 {
            get {
                return ResourceManager.GetString("EQP_CTL_GETTARGET_20", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_GETTARGET_21 {
            get {
                return ResourceManager.GetString("EQP_CTL_GETTARGET_21", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_INTERNET_MODE_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_INTERNET_MODE_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_INTERNET_MODE_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_INTERNET_MODE_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_INTERNET_MODE_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_INTERNET_MODE_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_LINK_CAMERA {
            get {
                return ResourceManager.GetString("EQP_CTL_LINK_CAMERA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_LIVE_RESOLUTION_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_LIVE_RESOLUTION_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_LIVE_RESOLUTION_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_LIVE_RESOLUTION_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_MAIN_CAMERA_NON_CATALOG_NAME {
            get {
                return ResourceManager.GetString("EQP_CTL_MAIN_CAMERA_NON_CATALOG_NAME", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_MAIN_NO_CATALOG_NAME {
            get {
                return ResourceManager.GetString("EQP_CTL_MAIN_NO_CATALOG_NAME", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_MIDDLE_TITLE_MAIN {
            get {
                return ResourceManager.GetString("EQP_CTL_MIDDLE_TITLE_MAIN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_MIKAMI {
            get {
                return ResourceManager.GetString("EQP_CTL_MIKAMI", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_MIKAMI_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_MIKAMI_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_MIKAMI_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_MIKAMI_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_MIKAMI_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_MIKAMI_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_NETWORKMICTYPE_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_NETWORKMICTYPE_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_NETWORKMICTYPE_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_NETWORKMICTYPE_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_NETWORKMICTYPE_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_NETWORKMICTYPE_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_10 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_10", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_11 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_11", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_12 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_12", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_16 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_16", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_17 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_17", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_18 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_18", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_19 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_19", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_199 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_199", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_200 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_200", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_22 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_22", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_23 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_23", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_24 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_24", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_3 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_3", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_4 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_4", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_5 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_5", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_7 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_7", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_8 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_8", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PANTILTTYPE_9 {
            get {
                return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_9", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PC_MOR_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_PC_MOR_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PC_MOR_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_PC_MOR_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PC_MOR_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_PC_MOR_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PC_MOR_INITIAL_LERAN_TITLE {
            get {
                return ResourceManager.GetString("EQP_CTL_PC_MOR_INITIAL_LERAN_TITLE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PC_MOR_LERAN_UNIT_TITLE {
            get {
                return ResourceManager.GetString("EQP_CTL_PC_MOR_LERAN_UNIT_TITLE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PC_MOR_NORMAL_LERAN_TITLE {
            get {
                return ResourceManager.GetString("EQP_CTL_PC_MOR_NORMAL_LERAN_TITLE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PC_MOR_SETTING_TITLE {
            get {
                return ResourceManager.GetString("EQP_CTL_PC_MOR_SETTING_TITLE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_PC_MOR_TITLE {
            get {
                return ResourceManager.GetString("EQP_CTL_PC_MOR_TITLE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_10 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_10", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_11 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_11", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_12 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_12", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_13 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_13", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_14 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_14", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_15 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_15", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_16 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_16", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_17 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_17", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_18 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_18", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_19 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_19", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_20 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_20", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_21 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_21", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_22 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_22", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_23 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_23", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_24 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_24", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_25 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_25", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_26 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_26", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_27 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_27", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_28 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_28", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_29 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_29", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_3 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_3", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_30 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_30", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_31 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_31", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_32 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_32", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_33 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_33", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_34 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_34", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_35 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_35", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_36 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_36", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_37 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_37", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_38 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_38", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_39 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_39", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_4 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_4", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_40 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_40", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_41 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_41", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_42 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_42", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_43 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_43", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_44 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_44", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_45 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_45", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_46 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_46", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_5 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_5", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_6 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_6", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_7 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_7", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_8 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_8", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_RESOLUTIONTYPE_9 {
            get {
                return ResourceManager.GetString("EQP_CTL_RESOLUTIONTYPE_9", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_STREAM_MODE_0 {
            get {
                return ResourceManager.GetString("EQP_CTL_STREAM_MODE_0", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_STREAM_MODE_1 {
            get {
                return ResourceManager.GetString("EQP_CTL_STREAM_MODE_1", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_STREAM_MODE_2 {
            get {
                return ResourceManager.GetString("EQP_CTL_STREAM_MODE_2", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_STREAM_MODE_3 {
            get {
                return ResourceManager.GetString("EQP_CTL_STREAM_MODE_3", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_STREAM_MODE_4 {
            get {
                return ResourceManager.GetString("EQP_CTL_STREAM_MODE_4", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_STREAM_MODE_5 {
            get {
                return ResourceManager.GetString("EQP_CTL_STREAM_MODE_5", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_AFGHANISTAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_AFGHANISTAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_ALASKAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_ALASKAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_ARAB {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_ARAB", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_ARABIAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_ARABIAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_ARABIC {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_ARABIC", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_ARGENTINA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_ARGENTINA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_ATLANTIC {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_ATLANTIC", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_AUS_CENTRAL {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_AUS_CENTRAL", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_AUS_EASTERN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_AUS_EASTERN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_AZERBAIJAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_AZERBAIJAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_AZORES {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_AZORES", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_BAHIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_BAHIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_BANGLADESH {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_BANGLADESH", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CANADA_CENTRAL {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CANADA_CENTRAL", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CAPE_VERDE {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CAPE_VERDE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CAUCASUS {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CAUCASUS", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CEN_AUSTRALIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CEN_AUSTRALIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CENTRAL {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CENTRAL", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CENTRAL_AMERICA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CENTRAL_AMERICA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CENTRAL_ASIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CENTRAL_ASIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CENTRAL_BRAZILIAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CENTRAL_BRAZILIAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CENTRAL_EUROPE {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CENTRAL_EUROPE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CENTRAL_EUROPEAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CENTRAL_EUROPEAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CENTRAL_MEXICO {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CENTRAL_MEXICO", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CENTRAL_PACIFIC {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CENTRAL_PACIFIC", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_CHINA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_CHINA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_DATELINE {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_DATELINE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_E_AFRICA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_E_AFRICA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_E_AUSTRALIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_E_AUSTRALIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_E_EUROPE {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_E_EUROPE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_E_SOUTH_AMERICA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_E_SOUTH_AMERICA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_EASTERN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_EASTERN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_EGYPT {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_EGYPT", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_EKATERINBURG {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_EKATERINBURG", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_FIJI {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_FIJI", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_FLE {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_FLE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_GEORGIAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_GEORGIAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_GMT {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_GMT", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_GREENLAND {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_GREENLAND", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_GREENWICH {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_GREENWICH", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_GTB {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_GTB", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_HAWAIIAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_HAWAIIAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_INDIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_INDIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_IRAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_IRAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_ISRAEL {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_ISRAEL", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_JORDAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_JORDAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_KALININGRAD {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_KALININGRAD", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_KAMCHATKA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_KAMCHATKA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_KOREA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_KOREA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_MAGADAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_MAGADAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_MAURITIUS {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_MAURITIUS", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_MID_ATRANTIC {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_MID_ATRANTIC", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_MIDDLE_EAST {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_MIDDLE_EAST", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_MONTEVIDEO {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_MONTEVIDEO", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_MOROCCO {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_MOROCCO", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_MOUNTAIN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_MOUNTAIN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_MOUNTAIN_MEXICO {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_MOUNTAIN_MEXICO", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_MYANMAR {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_MYANMAR", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_N_CENTRAL_ASIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_N_CENTRAL_ASIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_NAMIBIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_NAMIBIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_NEPAL {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_NEPAL", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_NEW_ZEALAND {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_NEW_ZEALAND", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_NEWFOUNDLAND {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_NEWFOUNDLAND", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_NORTH_ASIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_NORTH_ASIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_NORTH_ASIA_EAST {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_NORTH_ASIA_EAST", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_PACIFIC {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_PACIFIC", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_PACIFIC_MEXICO {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_PACIFIC_MEXICO", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_PACIFIC_SA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_PACIFIC_SA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_PAKISTAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_PAKISTAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_PARAGUAY {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_PARAGUAY", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_ROMANCE {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_ROMANCE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_RUSSIAN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_RUSSIAN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_SA_EASTERN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_SA_EASTERN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_SA_PACIFIC {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_SA_PACIFIC", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_SA_WESTERN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_SA_WESTERN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_SAMOA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_SAMOA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_SE_ASIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_SE_ASIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_SINGAPORE {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_SINGAPORE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_SOUTH_AFRICA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_SOUTH_AFRICA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_SRILANKA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_SRILANKA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_SYRIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_SYRIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_TAIPEI {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_TAIPEI", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_TASMANIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_TASMANIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_TOKYO {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_TOKYO", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_TONGA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_TONGA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_TURKEY {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_TURKEY", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_ULAANBAATAR {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_ULAANBAATAR", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_US_EASTERN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_US_EASTERN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_US_MOUNTAIN {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_US_MOUNTAIN", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_UTC {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_UTC", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_UTC_02 {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_UTC_02", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_UTC_11 {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_UTC_11", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_UTC_12 {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_UTC_12", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_VENEZUELA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_VENEZUELA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_VLADIVOSTOK {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_VLADIVOSTOK", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_W_AUSTRALIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_W_AUSTRALIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_W_CENTRAL_AFRICA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_W_CENTRAL_AFRICA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_W_EUROPE {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_W_EUROPE", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_WEST_ASIA {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_WEST_ASIA", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_WEST_PACIFIC {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_WEST_PACIFIC", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_TZ_YAKUTSK {
            get {
                return ResourceManager.GetString("EQP_CTL_TZ_YAKUTSK", resourceCulture);
            }
        }
        
        internal static string EQP_CTL_UNKNOWN {
            get {
                return ResourceManager.GetString("EQP_CTL_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string ERR_MSG_DBMALFUNCTION {
            get {
                return ResourceManager.GetString("ERR_MSG_DBMALFUNCTION", resourceCulture);
            }
        }
        
        internal static string ERR_MSG_REINSTALL {
            get {
                return ResourceManager.GetString("ERR_MSG_REINSTALL", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUDIO_TYPE_0 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUDIO_TYPE_0", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUDIO_TYPE_1 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUDIO_TYPE_1", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUDIO_TYPE_2 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUDIO_TYPE_2", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_CHANGE_0 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_CHANGE_0", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_CHANGE_1 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_CHANGE_1", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_CHANGE_11 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_CHANGE_11", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_CHANGE_12 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_CHANGE_12", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_CHANGE_13 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_CHANGE_13", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_CHANGE_14 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_CHANGE_14", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_1 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_1", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_10 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_10", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_103 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_103", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_13 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_13", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_16 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_16", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_203 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_203", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_25 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_25", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_36 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_36", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_4 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_4", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_49 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_49", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_6 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_6", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_64 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_64", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_7 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_7", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_9 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_9", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_RETURN_TIME_0 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_0", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_RETURN_TIME_10000 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_10000", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_RETURN_TIME_20000 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_20000", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_RETURN_TIME_30000 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_30000", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_RETURN_TIME_300000 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_300000", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_AUTO_RETURN_TIME_60000 {
            get {
                return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_60000", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_MIDDLE_TITLE_ALARM {
            get {
                return ResourceManager.GetString("EVT_CTL_MIDDLE_TITLE_ALARM", resourceCulture);
            }
        }
        
        internal static string EVT_CTL_MIDDLE_TITLE_ERROR {
            get {
                return ResourceManager.GetString("EVT_CTL_MIDDLE_TITLE_ERROR", resourceCulture);
            }
        }
        
        internal static string extractionAudio {
            get {
                return ResourceManager.GetString("extractionAudio", resourceCulture);
            }
        }
        
        internal static string faceAlarmDelete {
            get {
                return ResourceManager.GetString("faceAlarmDelete", resourceCulture);
            }
        }
        
        internal static string faceAlarmFileOutput {
            get {
                return ResourceManager.GetString("faceAlarmFileOutput", resourceCulture);
            }
        }
        
        internal static string faceAlarmSendMail {
            get {
                return ResourceManager.GetString("faceAlarmSendMail", resourceCulture);
            }
        }
        
        internal static string faceOperation {
            get {
                return ResourceManager.GetString("faceOperation", resourceCulture);
            }
        }
        
        internal static string faceRegistration {
            get {
                return ResourceManager.GetString("faceRegistration", resourceCulture);
            }
        }
        
        internal static string fileconversion {
            get {
                return ResourceManager.GetString("fileconversion", resourceCulture);
            }
        }
        
        internal static string hardwareErrorLog {
            get {
                return ResourceManager.GetString("hardwareErrorLog", resourceCulture);
            }
        }
        
        internal static string HIERARCHY_DEFAULT_FOLDER_NAME {
            get {
                return ResourceManager.GetString("HIERARCHY_DEFAULT_FOLDER_NAME", resourceCulture);
            }
        }
        
        internal static string HIERARCHY_DELETE {
            get {
                return ResourceManager.GetString("HIERARCHY_DELETE", resourceCulture);
            }
        }
        
        internal static string HIERARCHY_DROP_EXEMPT {
            get {
                return ResourceManager.GetString("HIERARCHY_DROP_EXEMPT", resourceCulture);
            }
        }
        
        internal static string HIERARCHY_DUPLICATION_FOLDER_NAME {
            get {
                return ResourceManager.GetString("HIERARCHY_DUPLICATION_FOLDER_NAME", resourceCulture);
            }
        }
        
        internal static string LOF_MSG_ADMINPASSWORD {
            get {
                return ResourceManager.GetString("LOF_MSG_ADMINPASSWORD", resourceCulture);
            }
        }
        
        internal static string LOF_MSG_PASSWORDCHANGE {
            get {
                return ResourceManager.GetString("LOF_MSG_PASSWORDCHANGE", resourceCulture);
            }
        }
        
        internal static string LOF_MSG_PASSWORDCHANGE_TITLE {
            get {
                return ResourceManager.GetString("LOF_MSG_PASSWORDCHANGE_TITLE", resourceCulture);
            }
        }
        
        internal static string LOGIN_LIMIT_COUNT_1 {
            get {
                return ResourceManager.GetString("LOGIN_LIMIT_COUNT_1", resourceCulture);
            }
        }
        
        internal static string LOGIN_LIMIT_COUNT_2 {
            get {
                return ResourceManager.GetString("LOGIN_LIMIT_COUNT_2", resourceCulture);
            }
        }
        
        internal static string LOGIN_LIMIT_COUNT_ELSE {
            get {
                return ResourceManager.GetString("LOGIN_LIMIT_COUNT_ELSE", resourceCulture);
            }
        }
        
        internal static string manualRecording {
            get {
                return ResourceManager.GetString("manualRecording", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_ACCESS_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_ACCESS_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_ALARM_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_ALARM_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_COLUMN_CAMERA {
            get {
                return ResourceManager.GetString("MNT_CTL_COLUMN_CAMERA", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_COLUMN_CONTENTS {
            get {
                return ResourceManager.GetString("MNT_CTL_COLUMN_CONTENTS", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_COLUMN_DATETIME {
            get {
                return ResourceManager.GetString("MNT_CTL_COLUMN_DATETIME", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_COLUMN_RECORDER {
            get {
                return ResourceManager.GetString("MNT_CTL_COLUMN_RECORDER", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_COLUMN_RECORDER_ENCODER {
            get {
                return ResourceManager.GetString("MNT_CTL_COLUMN_RECORDER_ENCODER", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_COLUMN_SCREEN_NAME {
            get {
                return ResourceManager.GetString("MNT_CTL_COLUMN_SCREEN_NAME", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_COLUMN_USER {
            get {
                return ResourceManager.GetString("MNT_CTL_COLUMN_USER", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_DELETE_LIST_CHG_LOGINID {
            get {
                return ResourceManager.GetString("MNT_CTL_DELETE_LIST_CHG_LOGINID", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_DELETE_LIST_CHG_TARGET {
            get {
                return ResourceManager.GetString("MNT_CTL_DELETE_LIST_CHG_TARGET", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_DELETE_LIST_DEL_CAMERA {
            get {
                return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_CAMERA", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_DELETE_LIST_DEL_GROUP {
            get {
                return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_GROUP", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_DELETE_LIST_DEL_GROUP_REC {
            get {
                return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_GROUP_REC", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_DELETE_LIST_DEL_MAP {
            get {
                return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_MAP", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_DELETE_LIST_DEL_MAP_REC {
            get {
                return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_MAP_REC", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_DELETE_LIST_DEL_RECORDER {
            get {
                return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_RECORDER", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_ERROR_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_ERROR_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_EVENT_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_EVENT_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_HARDWARE_ERROR_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_HARDWARE_ERROR_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_LOG_SAVE_DAYS_184 {
            get {
                return ResourceManager.GetString("MNT_CTL_LOG_SAVE_DAYS_184", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_LOG_SAVE_DAYS_31 {
            get {
                return ResourceManager.GetString("MNT_CTL_LOG_SAVE_DAYS_31", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_LOG_SAVE_DAYS_366 {
            get {
                return ResourceManager.GetString("MNT_CTL_LOG_SAVE_DAYS_366", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_LOG_SAVE_DAYS_92 {
            get {
                return ResourceManager.GetString("MNT_CTL_LOG_SAVE_DAYS_92", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MIDDLE_TITLE_AUTO_DELETE {
            get {
                return ResourceManager.GetString("MNT_CTL_MIDDLE_TITLE_AUTO_DELETE", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MIDDLE_TITLE_LICENCE {
            get {
                return ResourceManager.GetString("MNT_CTL_MIDDLE_TITLE_LICENCE", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MIDDLE_TITLE_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_MIDDLE_TITLE_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MIDDLE_TITLE_MANAGEMENT {
            get {
                return ResourceManager.GetString("MNT_CTL_MIDDLE_TITLE_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MIDDLE_TITLE_RECORDER_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_MIDDLE_TITLE_RECORDER_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MIDDLE_TITLE_VERSION {
            get {
                return ResourceManager.GetString("MNT_CTL_MIDDLE_TITLE_VERSION", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MNG_PROG_INIT_TITLE {
            get {
                return ResourceManager.GetString("MNT_CTL_MNG_PROG_INIT_TITLE", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MNG_PROG_INITIALIZE {
            get {
                return ResourceManager.GetString("MNT_CTL_MNG_PROG_INITIALIZE", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MNG_PROG_LOAD {
            get {
                return ResourceManager.GetString("MNT_CTL_MNG_PROG_LOAD", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MNG_PROG_LOAD_TITLE {
            get {
                return ResourceManager.GetString("MNT_CTL_MNG_PROG_LOAD_TITLE", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MNG_PROG_SAVE {
            get {
                return ResourceManager.GetString("MNT_CTL_MNG_PROG_SAVE", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MNG_PROG_SAVE_TITLE {
            get {
                return ResourceManager.GetString("MNT_CTL_MNG_PROG_SAVE_TITLE", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MNG_PROG_TL_LOAD {
            get {
                return ResourceManager.GetString("MNT_CTL_MNG_PROG_TL_LOAD", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_MNG_PROG_TL_SAVE {
            get {
                return ResourceManager.GetString("MNT_CTL_MNG_PROG_TL_SAVE", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_NETWORK_ERROR_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_NETWORK_ERROR_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_NETWORK_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_NETWORK_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_OPERATION_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_OPERATION_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_RESULT_DEVICE_NUMBER_NG {
            get {
                return ResourceManager.GetString("MNT_CTL_RESULT_DEVICE_NUMBER_NG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_RESULT_LINEUP_ASM20_NG {
            get {
                return ResourceManager.GetString("MNT_CTL_RESULT_LINEUP_ASM20_NG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_RESULT_LINEUP_ASM200_NG {
            get {
                return ResourceManager.GetString("MNT_CTL_RESULT_LINEUP_ASM200_NG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_RESULT_LOG_IMPORT_NG {
            get {
                return ResourceManager.GetString("MNT_CTL_RESULT_LOG_IMPORT_NG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_RESULT_REGISTRY_NG {
            get {
                return ResourceManager.GetString("MNT_CTL_RESULT_REGISTRY_NG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_RESULT_SERVICE_START_NG {
            get {
                return ResourceManager.GetString("MNT_CTL_RESULT_SERVICE_START_NG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_RESULT_SERVICE_STOP_NG {
            get {
                return ResourceManager.GetString("MNT_CTL_RESULT_SERVICE_STOP_NG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_RESULT_SQLSERVER_VERSION_NG {
            get {
                return ResourceManager.GetString("MNT_CTL_RESULT_SQLSERVER_VERSION_NG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_RESULT_VERSION_NG {
            get {
                return ResourceManager.GetString("MNT_CTL_RESULT_VERSION_NG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_SYSTEM_ERROR_LOG {
            get {
                return ResourceManager.GetString("MNT_CTL_SYSTEM_ERROR_LOG", resourceCulture);
            }
        }
        
        internal static string MNT_CTL_VERSION_V {
            get {
                return ResourceManager.GetString("MNT_CTL_VERSION_V", resourceCulture);
            }
        }
        
        internal static string MNT_MSG_CAPTION_RESULT_NG {
            get {
                return ResourceManager.GetString("MNT_MSG_CAPTION_RESULT_NG", resourceCulture);
            }
        }
        
        internal static string MNT_MSG_CAPTION_RESULT_OK {
            get {
                return ResourceManager.GetString("MNT_MSG_CAPTION_RESULT_OK", resourceCulture);
            }
        }
        
        internal static string MNT_MSG_CAPTION_SETTING_DATA {
            get {
                return ResourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA", resourceCulture);
            }
        }
        
        internal static string MNT_MSG_TEXT_RESULT_NG {
            get {
                return ResourceManager.GetString("MNT_MSG_TEXT_RESULT_NG", resourceCulture);
            }
        }
        
        internal static string MNT_MSG_TEXT_RESULT_OK {
            get {
                return ResourceManager.GetString("MNT_MSG_TEXT_RESULT_OK", resourceCulture);
            }
        }
        
        internal static string MNT_MSG_TEXT_RESULT_OK_DEL_EXCEPT_ASR500 {
            get {
                return ResourceManager.GetString("MNT_MSG_TEXT_RESULT_OK_DEL_EXCEPT_ASR500", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_DIALOG_TITLE", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_CAMERA_DELETE {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_CAMERA_DELETE", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_CAMERA_DIRECTION {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_CAMERA_DIRECTION", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_DOWN {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_DOWN", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_FILE_EXT {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_FILE_EXT", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_IMAGE_SELECT {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_IMAGE_SELECT", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_LEFT {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_LEFT", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_LEFT_DOWN {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_LEFT_DOWN", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_LEFT_UP {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_LEFT_UP", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_MAP_DELETE {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_MAP_DELETE", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_RIGHT {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_RIGHT", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_RIGHT_DOWN {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_RIGHT_DOWN", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_RIGHT_UP {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_RIGHT_UP", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MAP_ICON_UP {
            get {
                return ResourceManager.GetString("MON_CTL_MAP_ICON_UP", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MIDDLE_TITLE_LIVE {
            get {
                return ResourceManager.GetString("MON_CTL_MIDDLE_TITLE_LIVE", resourceCulture);
            }
        }
        
        internal static string MON_CTL_MIDDLE_TITLE_MAP {
            get {
                return ResourceManager.GetString("MON_CTL_MIDDLE_TITLE_MAP", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_10000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_10000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_15000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_15000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_20000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_20000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_25000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_25000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_3000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_3000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_30000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_30000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_35000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_35000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_40000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_40000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_45000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_45000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_5000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_5000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_50000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_50000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_55000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_55000", resourceCulture);
            }
        }
        
        internal static string MON_CTL_SEQUENCE_INTERVAL_60000 {
            get {
                return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_60000", resourceCulture);
            }
        }
        
        internal static string MONITOR_AGE_GENDER {
            get {
                return ResourceManager.GetString("MONITOR_AGE_GENDER", resourceCulture);
            }
        }
        
        internal static string MONITOR_ALARM_SEARCH {
            get {
                return ResourceManager.GetString("MONITOR_ALARM_SEARCH", resourceCulture);
            }
        }
        
        internal static string MONITOR_ALARM_VIEW {
            get {
                return ResourceManager.GetString("MONITOR_ALARM_VIEW", resourceCulture);
            }
        }
        
        internal static string MONITOR_FACE_SEARCH {
            get {
                return ResourceManager.GetString("MONITOR_FACE_SEARCH", resourceCulture);
            }
        }
        
        internal static string MONITOR_PARTICULAR_PERSON_SEARCH {
            get {
                return ResourceManager.GetString("MONITOR_PARTICULAR_PERSON_SEARCH", resourceCulture);
            }
        }
        
        internal static string networkErrorLog {
            get {
                return ResourceManager.GetString("networkErrorLog", resourceCulture);
            }
        }
        
        internal static string OUT_CTL_MIDDLE_TITLE_OUTER {
            get {
                return ResourceManager.GetString("OUT_CTL_MIDDLE_TITLE_OUTER", resourceCulture);
            }
        }
        
        internal static string particularPersonOutputHTML {
            get {
                return ResourceManager.GetString("particularPersonOutputHTML", resourceCulture);
            }
        }
        
        internal static string particularPersonSearch {
            get {
                return ResourceManager.GetString("particularPersonSearch", resourceCulture);
            }
        }
        
        internal static string pcMor {
            get {
                return ResourceManager.GetString("pcMor", resourceCulture);
            }
        }
        
        internal static string play {
            get {
                return ResourceManager.GetString("play", resourceCulture);
            }
        }
        
        internal static string posSearch {
            get {
                return ResourceManager.GetString("posSearch", resourceCulture);
            }
        }
        
        internal static string preset {
            get {
                return ResourceManager.GetString("preset", resourceCulture);
            }
        }
        
        internal static string print {
            get {
                return ResourceManager.GetString("print", resourceCulture);
            }
        }
        
        internal static string referSetting {
            get {
                return ResourceManager.GetString("referSetting", resourceCulture);
            }
        }
        
        internal static string REG_KEY_CATEGORY_DEMO {
            get {
                return ResourceManager.GetString("REG_KEY_CATEGORY_DEMO", resourceCulture);
            }
        }
        
        internal static string REG_KEY_CATEGORY_ONLY_FOR_ASR500 {
            get {
                return ResourceManager.GetString("REG_KEY_CATEGORY_ONLY_FOR_ASR500", resourceCulture);
            }
        }
        
        internal static string REG_KEY_CATEGORY_RETAIL {
            get {
                return ResourceManager.GetString("REG_KEY_CATEGORY_RETAIL", resourceCulture);
            }
        }
        
        internal static string REG_KEY_PRODUCTNO_ASM201 {
            get {
                return ResourceManager.GetString("REG_KEY_PRODUCTNO_ASM201", resourceCulture);
            }
        }
        
        internal static string REG_KEY_PRODUCTNO_FISHEYE {
            get {
                return ResourceManager.GetString("REG_KEY_PRODUCTNO_FISHEYE", resourceCulture);
            }
        }
        
        internal static string REG_KEY_PRODUCTNO_HEATMAP {
            get {
                return ResourceManager.GetString("REG_KEY_PRODUCTNO_HEATMAP", resourceCulture);
            }
        }
        
        internal static string REG_KEY_PRODUCTNO_VISERVER {
            get {
                return ResourceManager.GetString("REG_KEY_PRODUCTNO_VISERVER", resourceCulture);
            }
        }
        
        internal static string REG_KEY_STATE_DAYS {
            get {
                return ResourceManager.GetString("REG_KEY_STATE_DAYS", resourceCulture);
            }
        }
        
        internal static string REG_KEY_STATE_EXPIRATION {
            get {
                return ResourceManager.GetString("REG_KEY_STATE_EXPIRATION", resourceCulture);
            }
        }
        
        internal static string REG_KEY_STATE_REGISTERED {
            get {
                return ResourceManager.GetString("REG_KEY_STATE_REGISTERED", resourceCulture);
            }
        }
        
        internal static string sdMemoryCardOperation {
            get {
                return ResourceManager.GetString("sdMemoryCardOperation", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_COLOR_FORMAT_0 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_COLOR_FORMAT_0", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_COLOR_FORMAT_1 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_COLOR_FORMAT_1", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_COLOR_FORMAT_2 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_COLOR_FORMAT_2", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_DATE_FORMAT_0 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_0", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_DATE_FORMAT_1 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_1", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_DATE_FORMAT_2 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_2", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_DATE_FORMAT_3 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_3", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_DATE_FORMAT_4 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_4", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_FISH_EYE_0 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_FISH_EYE_0", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_FISH_EYE_1 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_FISH_EYE_1", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_FISH_EYE_2 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_FISH_EYE_2", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_IMAGEDISPLAY_0 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_IMAGEDISPLAY_0", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_IMAGEDISPLAY_1 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_IMAGEDISPLAY_1", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_IMAGEDISPLAY_2 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_IMAGEDISPLAY_2", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_IMAGEDISPLAY_3 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_IMAGEDISPLAY_3", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_LANGUAGE_0 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_0", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_LANGUAGE_1 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_1", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_LANGUAGE_2 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_2", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_LANGUAGE_3 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_3", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_LANGUAGE_4 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_4", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_LANGUAGE_5 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_5", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_LANGUAGE_6 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_6", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_LANGUAGE_7 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_7", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_LANGUAGE_8 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_8", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_TEXT_SET_POSITION_0 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_0", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_TEXT_SET_POSITION_1 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_1", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_TEXT_SET_POSITION_2 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_2", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_TEXT_SET_POSITION_3 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_3", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_TEXT_SET_POSITION_4 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_4", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_TEXT_SET_POSITION_5 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_5", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_TIME_FORMAT_0 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_TIME_FORMAT_0", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC_TIME_FORMAT_1 {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC_TIME_FORMAT_1", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC2_MIC_VOLUME_SETTING_OFF {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC2_MIC_VOLUME_SETTING_OFF", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC2_MIC_VOLUME_SETTING_STRENGTH {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC2_MIC_VOLUME_SETTING_STRENGTH", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_BASIC2_MIC_VOLUME_SETTING_WEAKNESS {
            get {
                return ResourceManager.GetString("SYS_CTL_BASIC2_MIC_VOLUME_SETTING_WEAKNESS", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_MIDDLE_LIVE_MONITOR {
            get {
                return ResourceManager.GetString("SYS_CTL_MIDDLE_LIVE_MONITOR", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_MIDDLE_TITLE_ADSETTING {
            get {
                return ResourceManager.GetString("SYS_CTL_MIDDLE_TITLE_ADSETTING", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_MIDDLE_TITLE_DISPTEXT {
            get {
                return ResourceManager.GetString("SYS_CTL_MIDDLE_TITLE_DISPTEXT", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_MIDDLE_TITLE_PCMOR_DISPTEXT {
            get {
                return ResourceManager.GetString("SYS_CTL_MIDDLE_TITLE_PCMOR_DISPTEXT", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_MIDDLE_TITLE_PERFORMANCE {
            get {
                return ResourceManager.GetString("SYS_CTL_MIDDLE_TITLE_PERFORMANCE", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_MIDDLE_TITLE_SYSTEMMAIN {
            get {
                return ResourceManager.GetString("SYS_CTL_MIDDLE_TITLE_SYSTEMMAIN", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_MIDDLE_TITLE_SYSTEMMAIN2 {
            get {
                return ResourceManager.GetString("SYS_CTL_MIDDLE_TITLE_SYSTEMMAIN2", resourceCulture);
            }
        }
        
        internal static string SYS_CTL_MIDDLE_TITLE_SYSTEMTIMELINE {
            get {
                return ResourceManager.GetString("SYS_CTL_MIDDLE_TITLE_SYSTEMTIMELINE", resourceCulture);
            }
        }
        
        internal static string TOOL_TIP_PCMOR_MASK_SELECT {
            get {
                return ResourceManager.GetString("TOOL_TIP_PCMOR_MASK_SELECT", resourceCulture);
            }
        }
        
        internal static string TOOL_TIP_PCMOR_POLYGON_MASK {
            get {
                return ResourceManager.GetString("TOOL_TIP_PCMOR_POLYGON_MASK", resourceCulture);
            }
        }
        
        internal static string TOOL_TIP_PCMOR_POLYGON_UNMASK {
            get {
                return ResourceManager.GetString("TOOL_TIP_PCMOR_POLYGON_UNMASK", resourceCulture);
            }
        }
        
        internal static string TOOL_TIP_PCMOR_SQUARE_MASK {
            get {
                return ResourceManager.GetString("TOOL_TIP_PCMOR_SQUARE_MASK", resourceCulture);
            }
        }
        
        internal static string TOOL_TIP_PCMOR_SQUARE_UNMASK {
            get {
                return ResourceManager.GetString("TOOL_TIP_PCMOR_SQUARE_UNMASK", resourceCulture);
            }
        }
        
        internal static string TOOL_TIP_PCMOR_UNMASK_SELECT {
            get {
                return ResourceManager.GetString("TOOL_TIP_PCMOR_UNMASK_SELECT", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_ALARM_TYPE_BUZZER {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_ALARM_TYPE_BUZZER", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_ALARM_TYPE_EX_DEVICE {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_ALARM_TYPE_EX_DEVICE", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_ALARM_TYPE_MAIL {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_ALARM_TYPE_MAIL", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_ALARM_TYPE_PTZ_PRESET {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_ALARM_TYPE_PTZ_PRESET", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_B_TIME_01MIN {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_01MIN", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_B_TIME_05MIN {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_05MIN", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_B_TIME_05SEC {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_05SEC", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_B_TIME_10SEC {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_10SEC", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_B_TIME_30SEC {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_30SEC", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_B_TIME_ALWAYS {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_ALWAYS", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_BUZZER_01 {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_01", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_BUZZER_02 {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_02", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_BUZZER_03 {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_03", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_BUZZER_04 {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_04", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_BUZZER_OFF {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_OFF", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_LIGHT_ALL {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_ALL", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_LIGHT_BLUE {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_BLUE", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_LIGHT_GREEN {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_GREEN", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_LIGHT_OFF {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_OFF", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_LIGHT_RED {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_RED", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_LIGHT_WHITE {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_WHITE", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_LIGHT_YELLOW {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_YELLOW", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_THRESHOLD_MODE {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_THRESHOLD_MODE", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_LINKAGE_TITLE {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_TITLE", resourceCulture);
            }
        }
        
        internal static string UI_EX_DEVICE_MAILSERVER_TITLE {
            get {
                return ResourceManager.GetString("UI_EX_DEVICE_MAILSERVER_TITLE", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_00 {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_00", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_01 {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_01", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_10 {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_10", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_OFF {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_OFF", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_ON {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_ON", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_TC {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_TC", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_TITLE {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_TITLE", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_TL {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_TL", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_TR {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_TR", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_UC {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_UC", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_UL {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_UL", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_DISP_TEXT_UR {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_UR", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_PCMOR_DISP_TEXT_TITLE {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_PCMOR_DISP_TEXT_TITLE", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_PCMOR_VISIBILITY_ENHANCEMENT_TITLE {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_PCMOR_VISIBILITY_ENHANCEMENT_TITLE", resourceCulture);
            }
        }
        
        internal static string UI_TEXT_SYSTEM_VISIBILITY_ENHANCEMENT_TITLE {
            get {
                return ResourceManager.GetString("UI_TEXT_SYSTEM_VISIBILITY_ENHANCEMENT_TITLE", resourceCulture);
            }
        }
        
        internal static string USER_CLASSIFICATION_OFF {
            get {
                return ResourceManager.GetString("USER_CLASSIFICATION_OFF", resourceCulture);
            }
        }
        
        internal static string USER_CLASSIFICATION_ON {
            get {
                return ResourceManager.GetString("USER_CLASSIFICATION_ON", resourceCulture);
            }
        }
        
        internal static string USER_CLASSIFICATION_SINGLE_SIGN_ON {
            get {
                return ResourceManager.GetString("USER_CLASSIFICATION_SINGLE_SIGN_ON", resourceCulture);
            }
        }
        
        internal static string USR_CTL_ADMIN_DEFAULT_CAMERA {
            get {
                return ResourceManager.GetString("USR_CTL_ADMIN_DEFAULT_CAMERA", resourceCulture);
            }
        }
        
        internal static string USR_CTL_LIMITDAYS {
            get {
                return ResourceManager.GetString("USR_CTL_LIMITDAYS", resourceCulture);
            }
        }
        
        internal static string USR_CTL_LIMITDAYS_0 {
            get {
                return ResourceManager.GetString("USR_CTL_LIMITDAYS_0", resourceCulture);
            }
        }
        
        internal static string USR_CTL_LIMITDAYS_1 {
            get {
                return ResourceManager.GetString("USR_CTL_LIMITDAYS_1", resourceCulture);
            }
        }
        
        internal static string USR_CTL_LIMITDAYS_2 {
            get {
                return ResourceManager.GetString("USR_CTL_LIMITDAYS_2", resourceCulture);
            }
        }
        
        internal static string USR_CTL_MIDDLE_TITLE_ADMIN {
            get {
                return ResourceManager.GetString("USR_CTL_MIDDLE_TITLE_ADMIN", resourceCulture);
            }
        }
        
        internal static string USR_CTL_MIDDLE_TITLE_BASIC {
            get {
                return ResourceManager.GetString("USR_CTL_MIDDLE_TITLE_BASIC", resourceCulture);
            }
        }
        
        internal static string USR_CTL_MIDDLE_TITLE_LEVEL {
            get {
                return ResourceManager.GetString("USR_CTL_MIDDLE_TITLE_LEVEL", resourceCulture);
            }
        }
        
        internal static string USR_CTL_MIDDLE_TITLE_USER {
            get {
                return ResourceManager.GetString("USR_CTL_MIDDLE_TITLE_USER", resourceCulture);
            }
        }
        
        internal static string USR_TYPE_LDAP_GROUP {
            get {
                return ResourceManager.GetString("USR_TYPE_LDAP_GROUP", resourceCulture);
            }
        }
        
        internal static string USR_TYPE_LDAP_USER {
            get {
                return ResourceManager.GetString("USR_TYPE_LDAP_USER", resourceCulture);
            }
        }
        
        internal static string USR_TYPE_LOCAL_USER {
            get {
                return ResourceManager.GetString("USR_TYPE_LOCAL_USER", resourceCulture);
            }
        }
        
        internal static string visibilityEnhancement {
            get {
                return ResourceManager.GetString("visibilityEnhancement", resourceCulture);
            }
        }
    }
}
