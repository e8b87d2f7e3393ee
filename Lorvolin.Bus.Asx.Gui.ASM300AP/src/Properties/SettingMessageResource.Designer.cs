namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Properties {
    using System;

    /// <summary>Strings read by the console (SettingMessageResource.resx), looked up for the current UI culture.</summary>
    public class SettingMessageResource {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SettingMessageResource() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.SettingMessageResource", typeof(SettingMessageResource).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0004 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0004", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0005 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0005", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0006 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0006", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0004 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0004", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0005 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0005", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0006 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0006", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0007 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0007", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0008 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0008", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0009 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0009", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0010 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0010", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0011 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0011", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0012 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0012", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0013 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0013", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0014 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0014", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0015 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0015", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_INSTALLATION_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_INSTALLATION_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_INSTALLATION_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_INSTALLATION_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_INSTALLATION_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_INSTALLATION_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_LAMP_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_LAMP_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_LAMP_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_LAMP_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_LAMP_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_LAMP_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_LIGHT_QUANTITY_CONTROL_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_LIGHT_QUANTITY_CONTROL_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_LIGHT_QUANTITY_CONTROL_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_LIGHT_QUANTITY_CONTROL_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_LIGHT_QUANTITY_CONTROL_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_LIGHT_QUANTITY_CONTROL_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_MODE_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_MODE_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_MODE_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_MODE_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_MODE_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_MODE_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_MODE_0004 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_MODE_0004", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_MODE_0005 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_MODE_0005", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_SUPER_DYNAMIC_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_SUPER_DYNAMIC_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_SUPER_DYNAMIC_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_SUPER_DYNAMIC_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_CAMERA_DETAIL_SUPER_DYNAMIC_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_CAMERA_DETAIL_SUPER_DYNAMIC_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0004 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0004", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0019 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0019", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0020 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0020", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0021 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0021", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0022 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0022", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0023 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0023", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0024 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0024", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0025 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0025", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0026 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0026", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0027 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0027", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0029 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0029", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0030 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0030", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0031 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0031", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0032 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0032", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0033 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0033", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0034 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0034", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0035 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0035", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0036 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0036", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0037 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0037", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_ADD_DEVICE_0038 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_ADD_DEVICE_0038", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_CAMERA_REGISTER_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_CAMERA_REGISTER_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_CAMERA_REGISTER_0010 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_CAMERA_REGISTER_0010", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_CAMERA_REGISTER_0011 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_CAMERA_REGISTER_0011", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_CAMERA_REGISTER_0012 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_CAMERA_REGISTER_0012", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_CAMERA_REGISTER_0013 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_CAMERA_REGISTER_0013", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_CAMERA_REGISTER_0014 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_CAMERA_REGISTER_0014", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0001 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0001", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0004 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0004", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0005 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0005", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0006 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0006", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0007 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0007", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0008 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0008", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0009 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0009", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0010 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0010", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0011 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0011", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_0SEC {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_0SEC", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_10MIN {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_10MIN", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_10SEC {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_10SEC", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_15MIN {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_15MIN", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_15SEC {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_15SEC", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_1MIN {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_1MIN", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_20SEC {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_20SEC", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_2MIN {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_2MIN", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_2SEC {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_2SEC", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_30SEC {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_30SEC", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_3MIN {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_3MIN", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_5MIN {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_5MIN", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_5SEC {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_5SEC", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_EXT {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_EXT", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_REC_TIME_MANUAL {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_REC_TIME_MANUAL", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_SEND_CONFIG_0002 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_SEND_CONFIG_0002", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_SEND_CONFIG_0003 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_SEND_CONFIG_0003", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_SEND_CONFIG_0004 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_SEND_CONFIG_0004", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_SEND_CONFIG_0005 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_SEND_CONFIG_0005", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_SEND_CONFIG_0006 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_SEND_CONFIG_0006", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_SEND_CONFIG_0007 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_SEND_CONFIG_0007", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_SETUP_RECORDING_0045 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_SETUP_RECORDING_0045", resourceCulture); }
        }

        public static string ADVANCED_SETTING_INNER_SETUP_RECORDING_0046 {
            get { return ResourceManager.GetString("ADVANCED_SETTING_INNER_SETUP_RECORDING_0046", resourceCulture); }
        }

        public static string BASIC_SETTING_USER_CLASSIFICATION {
            get { return ResourceManager.GetString("BASIC_SETTING_USER_CLASSIFICATION", resourceCulture); }
        }

        public static string CAMERA_ADVANCED_SETTING_WINDOW_CHANGE_FOURSTREAMMODE {
            get { return ResourceManager.GetString("CAMERA_ADVANCED_SETTING_WINDOW_CHANGE_FOURSTREAMMODE", resourceCulture); }
        }

        public static string COM_CTL_GETTING_DATA {
            get { return ResourceManager.GetString("COM_CTL_GETTING_DATA", resourceCulture); }
        }

        public static string COM_CTL_PROGRESS_GETTING_DATA {
            get { return ResourceManager.GetString("COM_CTL_PROGRESS_GETTING_DATA", resourceCulture); }
        }

        public static string COM_CTL_PROGRESS_SAVING_DATA {
            get { return ResourceManager.GetString("COM_CTL_PROGRESS_SAVING_DATA", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_CONFIRM {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_CONFIRM", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_DUPLICATION {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_DUPLICATION", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_GETTING_COMPLETE {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_COMPLETE", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_GETTING_DELETE {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_DELETE", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_GETTING_ERROR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_GETTING_IMAGE_ERROR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_IMAGE_ERROR", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_GETTING_STOP {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_GETTING_STOP", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_INPUTERR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_INPUTERR", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_LOAD_FILE_ERR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_LOAD_FILE_ERR", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_MUSIC_ERROR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_MUSIC_ERROR", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_REGISTKEY_DELETE_CONFIRMATION {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_DELETE_CONFIRMATION", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_REGISTKEY_ENTRY {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_ENTRY", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_REGISTKEY_ENTRY_CONFIRMATION1 {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_ENTRY_CONFIRMATION1", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_REGIST_OVER {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_REGIST_OVER", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_SAVE {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_SAVE", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_SAVE_CANCELED {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_SAVE_CANCELED", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_SAVE_ERROR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_SAVE_FILE_ERR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_SERVICE_ERR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_SET {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_SET", resourceCulture); }
        }

        public static string COM_MSG_CAPTION_SETTING_ERROR {
            get { return ResourceManager.GetString("COM_MSG_CAPTION_SETTING_ERROR", resourceCulture); }
        }

        public static string COM_MSG_GROUP_LINKAGE_REG_DATA_ERR {
            get { return ResourceManager.GetString("COM_MSG_GROUP_LINKAGE_REG_DATA_ERR", resourceCulture); }
        }

        public static string COM_MSG_GROUP_LINKAGE_UPD_DIALOG {
            get { return ResourceManager.GetString("COM_MSG_GROUP_LINKAGE_UPD_DIALOG", resourceCulture); }
        }

        public static string COM_MSG_PCMOR_SETTING_CLOSE {
            get { return ResourceManager.GetString("COM_MSG_PCMOR_SETTING_CLOSE", resourceCulture); }
        }

        public static string COM_MSG_PCMOR_SETTING_FIGURE_DELETE {
            get { return ResourceManager.GetString("COM_MSG_PCMOR_SETTING_FIGURE_DELETE", resourceCulture); }
        }

        public static string COM_MSG_TEXT_BEGINE_GETTING_INFO {
            get { return ResourceManager.GetString("COM_MSG_TEXT_BEGINE_GETTING_INFO", resourceCulture); }
        }

        public static string COM_MSG_TEXT_CHANGED_AUDIO {
            get { return ResourceManager.GetString("COM_MSG_TEXT_CHANGED_AUDIO", resourceCulture); }
        }

        public static string COM_MSG_TEXT_CHANGED_CATALOG {
            get { return ResourceManager.GetString("COM_MSG_TEXT_CHANGED_CATALOG", resourceCulture); }
        }

        public static string COM_MSG_TEXT_DELETE {
            get { return ResourceManager.GetString("COM_MSG_TEXT_DELETE", resourceCulture); }
        }

        public static string COM_MSG_TEXT_DUPLICATION {
            get { return ResourceManager.GetString("COM_MSG_TEXT_DUPLICATION", resourceCulture); }
        }

        public static string COM_MSG_TEXT_FILE_NOT_FOUND {
            get { return ResourceManager.GetString("COM_MSG_TEXT_FILE_NOT_FOUND", resourceCulture); }
        }

        public static string COM_MSG_TEXT_FILE_PASS_ERROR {
            get { return ResourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_CANCELLED {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_CANCELLED", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_COMPLETE {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_COMPLETE", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_FAILED {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_DECODER {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_DECODER", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_FMSERVER {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_FMSERVER", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_FAILED_FOR_AUTHENTICATION {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_AUTHENTICATION", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO1 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO1", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO2 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO2", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_DECODER {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_DECODER", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_FMSERVER {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_FOR_VERSION_OF_FMSERVER", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_FAILED_SERVERSETTING {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_FAILED_SERVERSETTING", resourceCulture); }
        }

        public static string COM_MSG_TEXT_GETTING_IMAGE_ERROR {
            get { return ResourceManager.GetString("COM_MSG_TEXT_GETTING_IMAGE_ERROR", resourceCulture); }
        }

        public static string COM_MSG_TEXT_INFLUENCE {
            get { return ResourceManager.GetString("COM_MSG_TEXT_INFLUENCE", resourceCulture); }
        }

        public static string COM_MSG_TEXT_INITIALIZE {
            get { return ResourceManager.GetString("COM_MSG_TEXT_INITIALIZE", resourceCulture); }
        }

        public static string COM_MSG_TEXT_INIT_APLOG {
            get { return ResourceManager.GetString("COM_MSG_TEXT_INIT_APLOG", resourceCulture); }
        }

        public static string COM_MSG_TEXT_INIT_TIMELINE_INFO {
            get { return ResourceManager.GetString("COM_MSG_TEXT_INIT_TIMELINE_INFO", resourceCulture); }
        }

        public static string COM_MSG_TEXT_INVALID_FORMAT {
            get { return ResourceManager.GetString("COM_MSG_TEXT_INVALID_FORMAT", resourceCulture); }
        }

        public static string COM_MSG_TEXT_LOAD {
            get { return ResourceManager.GetString("COM_MSG_TEXT_LOAD", resourceCulture); }
        }

        public static string COM_MSG_TEXT_NOT_READ {
            get { return ResourceManager.GetString("COM_MSG_TEXT_NOT_READ", resourceCulture); }
        }

        public static string COM_MSG_TEXT_NOT_SET {
            get { return ResourceManager.GetString("COM_MSG_TEXT_NOT_SET", resourceCulture); }
        }

        public static string COM_MSG_TEXT_NO_ORDER {
            get { return ResourceManager.GetString("COM_MSG_TEXT_NO_ORDER", resourceCulture); }
        }

        public static string COM_MSG_TEXT_OUTOFUSE {
            get { return ResourceManager.GetString("COM_MSG_TEXT_OUTOFUSE", resourceCulture); }
        }

        public static string COM_MSG_TEXT_OVER_WRITE {
            get { return ResourceManager.GetString("COM_MSG_TEXT_OVER_WRITE", resourceCulture); }
        }

        public static string COM_MSG_TEXT_OVER_WRITE_SEPARATE {
            get { return ResourceManager.GetString("COM_MSG_TEXT_OVER_WRITE_SEPARATE", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_DELETE_CONFIRMATION {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DELETE_CONFIRMATION", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG1 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG1", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG2 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG2", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_DEST_CHINA {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_CHINA", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_DEST_ERR1 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_ERR1", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_DEST_ERR2 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_ERR2", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_DEST_EU {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_EU", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_DEST_JAPAN {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_JAPAN", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_DEST_USA {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEST_USA", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_ENTRY1 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY1", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_ENTRY2 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY2", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION1 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION1", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION2 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION2", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION3 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION3", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION4 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION4", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_INPUT_ADDERROR {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ADDERROR", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_INPUT_ERROR1 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ERROR1", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_INPUT_ERROR2 {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ERROR2", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_NOT_ASR500_EQUIPMENT {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_NOT_ASR500_EQUIPMENT", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_ONLY_FOR_ASR500_ERR {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ONLY_FOR_ASR500_ERR", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGISTKEY_PRODUCT_VERSION_ERR {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGISTKEY_PRODUCT_VERSION_ERR", resourceCulture); }
        }

        public static string COM_MSG_TEXT_REGIST_OVER {
            get { return ResourceManager.GetString("COM_MSG_TEXT_REGIST_OVER", resourceCulture); }
        }

        public static string COM_MSG_TEXT_SAVE_CANCELED {
            get { return ResourceManager.GetString("COM_MSG_TEXT_SAVE_CANCELED", resourceCulture); }
        }

        public static string COM_MSG_TEXT_SAVE_FAILED {
            get { return ResourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED", resourceCulture); }
        }

        public static string COM_MSG_TEXT_SERVICE_ERR {
            get { return ResourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR", resourceCulture); }
        }

        public static string COM_MSG_TEXT_SERVICE_START {
            get { return ResourceManager.GetString("COM_MSG_TEXT_SERVICE_START", resourceCulture); }
        }

        public static string COM_MSG_WARNING_PCMOR_FUNCTION {
            get { return ResourceManager.GetString("COM_MSG_WARNING_PCMOR_FUNCTION", resourceCulture); }
        }

        public static string COM_MSG_WARNING_TITLE {
            get { return ResourceManager.GetString("COM_MSG_WARNING_TITLE", resourceCulture); }
        }

        public static string CON_CAMERA_PROGRESS_SAVING_DATA {
            get { return ResourceManager.GetString("CON_CAMERA_PROGRESS_SAVING_DATA", resourceCulture); }
        }

        public static string CON_CAM_MSG_GIVING {
            get { return ResourceManager.GetString("CON_CAM_MSG_GIVING", resourceCulture); }
        }

        public static string CON_CAM_MSG_GIVING_TITLE {
            get { return ResourceManager.GetString("CON_CAM_MSG_GIVING_TITLE", resourceCulture); }
        }

        public static string CON_CAM_MSG_NUMBER_ERROR {
            get { return ResourceManager.GetString("CON_CAM_MSG_NUMBER_ERROR", resourceCulture); }
        }

        public static string CON_GROUP_PROGRESS_SAVING_DATA {
            get { return ResourceManager.GetString("CON_GROUP_PROGRESS_SAVING_DATA", resourceCulture); }
        }

        public static string CON_GRO_MSG_GIVING {
            get { return ResourceManager.GetString("CON_GRO_MSG_GIVING", resourceCulture); }
        }

        public static string CON_GRO_MSG_GIVING_TITLE {
            get { return ResourceManager.GetString("CON_GRO_MSG_GIVING_TITLE", resourceCulture); }
        }

        public static string CON_GRO_MSG_NUMBER_ERROR {
            get { return ResourceManager.GetString("CON_GRO_MSG_NUMBER_ERROR", resourceCulture); }
        }

        public static string CON_SEQUENCE_PROGRESS_SAVING_DATA {
            get { return ResourceManager.GetString("CON_SEQUENCE_PROGRESS_SAVING_DATA", resourceCulture); }
        }

        public static string CON_SEQ_MSG_GIVING {
            get { return ResourceManager.GetString("CON_SEQ_MSG_GIVING", resourceCulture); }
        }

        public static string CON_SEQ_MSG_GIVING_TITLE {
            get { return ResourceManager.GetString("CON_SEQ_MSG_GIVING_TITLE", resourceCulture); }
        }

        public static string CON_SEQ_MSG_NUMBER_ERROR {
            get { return ResourceManager.GetString("CON_SEQ_MSG_NUMBER_ERROR", resourceCulture); }
        }

        public static string DEVICE_EDIT_WINDOW_0001 {
            get { return ResourceManager.GetString("DEVICE_EDIT_WINDOW_0001", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0002 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0002", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0003 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0003", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0004 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0004", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0005 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0005", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0006 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0006", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0007 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0007", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0008 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0008", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0009 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0009", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0010 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0010", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0011 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0011", resourceCulture); }
        }

        public static string DEVICE_MNG_EASY_SETTING_0012 {
            get { return ResourceManager.GetString("DEVICE_MNG_EASY_SETTING_0012", resourceCulture); }
        }

        public static string EASY_SETTING_DEVICE_0018 {
            get { return ResourceManager.GetString("EASY_SETTING_DEVICE_0018", resourceCulture); }
        }

        public static string EASY_SETTING_INNER_DEVICE_DETECTION_0001 {
            get { return ResourceManager.GetString("EASY_SETTING_INNER_DEVICE_DETECTION_0001", resourceCulture); }
        }

        public static string EASY_SETTING_INNER_DEVICE_DETECTION_0002 {
            get { return ResourceManager.GetString("EASY_SETTING_INNER_DEVICE_DETECTION_0002", resourceCulture); }
        }

        public static string EASY_SETTING_INNER_DEVICE_DETECTION_0003 {
            get { return ResourceManager.GetString("EASY_SETTING_INNER_DEVICE_DETECTION_0003", resourceCulture); }
        }

        public static string EASY_SETTING_INNER_DEVICE_DETECTION_0004 {
            get { return ResourceManager.GetString("EASY_SETTING_INNER_DEVICE_DETECTION_0004", resourceCulture); }
        }

        public static string EQP_CTL_GETTARGET_1 {
            get { return ResourceManager.GetString("EQP_CTL_GETTARGET_1", resourceCulture); }
        }

        public static string EQP_CTL_GETTARGET_20 {
            get { return ResourceManager.GetString("EQP_CTL_GETTARGET_20", resourceCulture); }
        }

        public static string EQP_CTL_MAIN_NO_CATALOG_NAME {
            get { return ResourceManager.GetString("EQP_CTL_MAIN_NO_CATALOG_NAME", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_0 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_0", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_1 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_1", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_10 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_10", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_11 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_11", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_12 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_12", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_16 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_16", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_17 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_17", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_19 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_19", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_199 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_199", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_200 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_200", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_23 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_23", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_24 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_24", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_25 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_25", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_3 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_3", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_4 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_4", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_5 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_5", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_7 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_7", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_8 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_8", resourceCulture); }
        }

        public static string EQP_CTL_PANTILTTYPE_9 {
            get { return ResourceManager.GetString("EQP_CTL_PANTILTTYPE_9", resourceCulture); }
        }

        public static string EQP_CTL_PC_MOR_LERAN_UNIT_TITLE {
            get { return ResourceManager.GetString("EQP_CTL_PC_MOR_LERAN_UNIT_TITLE", resourceCulture); }
        }

        public static string EQP_CTL_STREAM_MODE_0 {
            get { return ResourceManager.GetString("EQP_CTL_STREAM_MODE_0", resourceCulture); }
        }

        public static string EQP_CTL_STREAM_MODE_1 {
            get { return ResourceManager.GetString("EQP_CTL_STREAM_MODE_1", resourceCulture); }
        }

        public static string EQP_CTL_STREAM_MODE_2 {
            get { return ResourceManager.GetString("EQP_CTL_STREAM_MODE_2", resourceCulture); }
        }

        public static string EQP_CTL_STREAM_MODE_3 {
            get { return ResourceManager.GetString("EQP_CTL_STREAM_MODE_3", resourceCulture); }
        }

        public static string EQP_CTL_STREAM_MODE_4 {
            get { return ResourceManager.GetString("EQP_CTL_STREAM_MODE_4", resourceCulture); }
        }

        public static string EQP_CTL_STREAM_MODE_5 {
            get { return ResourceManager.GetString("EQP_CTL_STREAM_MODE_5", resourceCulture); }
        }

        public static string EQP_CTL_UNKNOWN {
            get { return ResourceManager.GetString("EQP_CTL_UNKNOWN", resourceCulture); }
        }

        public static string EQUIPMENT_DIV_CAMERA {
            get { return ResourceManager.GetString("EQUIPMENT_DIV_CAMERA", resourceCulture); }
        }

        public static string EQUIPMENT_DIV_DECODER {
            get { return ResourceManager.GetString("EQUIPMENT_DIV_DECODER", resourceCulture); }
        }

        public static string EQUIPMENT_DIV_ENCODER {
            get { return ResourceManager.GetString("EQUIPMENT_DIV_ENCODER", resourceCulture); }
        }

        public static string EQUIPMENT_DIV_MIC {
            get { return ResourceManager.GetString("EQUIPMENT_DIV_MIC", resourceCulture); }
        }

        public static string EQUIPMENT_DIV_RECORDER {
            get { return ResourceManager.GetString("EQUIPMENT_DIV_RECORDER", resourceCulture); }
        }

        public static string EQUIPMENT_PROGRESS_VIEW_0002 {
            get { return ResourceManager.GetString("EQUIPMENT_PROGRESS_VIEW_0002", resourceCulture); }
        }

        public static string ERR_MSG_REINSTALL {
            get { return ResourceManager.GetString("ERR_MSG_REINSTALL", resourceCulture); }
        }

        public static string EVT_CTL_AUDIO_TYPE_0 {
            get { return ResourceManager.GetString("EVT_CTL_AUDIO_TYPE_0", resourceCulture); }
        }

        public static string EVT_CTL_AUDIO_TYPE_1 {
            get { return ResourceManager.GetString("EVT_CTL_AUDIO_TYPE_1", resourceCulture); }
        }

        public static string EVT_CTL_AUDIO_TYPE_2 {
            get { return ResourceManager.GetString("EVT_CTL_AUDIO_TYPE_2", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_1 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_1", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_10 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_10", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_13 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_13", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_16 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_16", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_25 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_25", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_2A {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_2A", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_2B {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_2B", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_36 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_36", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_3A {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_3A", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_3B {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_3B", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_3C {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_3C", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_4 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_4", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_49 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_49", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_4E {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_4E", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_5 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_5", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_6 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_6", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_64 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_64", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_6A {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_6A", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_7 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_7", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_7A {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_7A", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_LIVE_SCREEN_COUNT_9 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_LIVE_SCREEN_COUNT_9", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_RETURN_TIME_0 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_0", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_RETURN_TIME_10000 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_10000", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_RETURN_TIME_20000 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_20000", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_RETURN_TIME_30000 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_30000", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_RETURN_TIME_300000 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_300000", resourceCulture); }
        }

        public static string EVT_CTL_AUTO_RETURN_TIME_60000 {
            get { return ResourceManager.GetString("EVT_CTL_AUTO_RETURN_TIME_60000", resourceCulture); }
        }

        public static string GROUP_SETTING_0001 {
            get { return ResourceManager.GetString("GROUP_SETTING_0001", resourceCulture); }
        }

        public static string GROUP_SETTING_PART_0010 {
            get { return ResourceManager.GetString("GROUP_SETTING_PART_0010", resourceCulture); }
        }

        public static string GROUP_SETTING_PART_0019 {
            get { return ResourceManager.GetString("GROUP_SETTING_PART_0019", resourceCulture); }
        }

        public static string ICON_BUTTON_0001 {
            get { return ResourceManager.GetString("ICON_BUTTON_0001", resourceCulture); }
        }

        public static string ICON_BUTTON_0002 {
            get { return ResourceManager.GetString("ICON_BUTTON_0002", resourceCulture); }
        }

        public static string IP_EASY_SETTING_DIALOG_0001 {
            get { return ResourceManager.GetString("IP_EASY_SETTING_DIALOG_0001", resourceCulture); }
        }

        public static string LOGIN_LIMIT {
            get { return ResourceManager.GetString("LOGIN_LIMIT", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_1 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_1", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_10 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_10", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_2 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_2", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_3 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_3", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_4 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_4", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_5 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_5", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_6 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_6", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_7 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_7", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_8 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_8", resourceCulture); }
        }

        public static string LOGIN_LIMIT_COUNT_9 {
            get { return ResourceManager.GetString("LOGIN_LIMIT_COUNT_9", resourceCulture); }
        }

        public static string MANUAL_ADD_DEVICE_WINDOW_0001 {
            get { return ResourceManager.GetString("MANUAL_ADD_DEVICE_WINDOW_0001", resourceCulture); }
        }

        public static string MAP_SETTING_0001 {
            get { return ResourceManager.GetString("MAP_SETTING_0001", resourceCulture); }
        }

        public static string MAP_SETTING_0002 {
            get { return ResourceManager.GetString("MAP_SETTING_0002", resourceCulture); }
        }

        public static string MAP_SETTING_0003 {
            get { return ResourceManager.GetString("MAP_SETTING_0003", resourceCulture); }
        }

        public static string MAP_SETTING_PART_0018 {
            get { return ResourceManager.GetString("MAP_SETTING_PART_0018", resourceCulture); }
        }

        public static string MNT_CTL_ACCESS_LOG {
            get { return ResourceManager.GetString("MNT_CTL_ACCESS_LOG", resourceCulture); }
        }

        public static string MNT_CTL_ALARM_LOG {
            get { return ResourceManager.GetString("MNT_CTL_ALARM_LOG", resourceCulture); }
        }

        public static string MNT_CTL_COLUMN_CAMERA {
            get { return ResourceManager.GetString("MNT_CTL_COLUMN_CAMERA", resourceCulture); }
        }

        public static string MNT_CTL_COLUMN_CONTENTS {
            get { return ResourceManager.GetString("MNT_CTL_COLUMN_CONTENTS", resourceCulture); }
        }

        public static string MNT_CTL_COLUMN_DATETIME {
            get { return ResourceManager.GetString("MNT_CTL_COLUMN_DATETIME", resourceCulture); }
        }

        public static string MNT_CTL_COLUMN_RECORDER_ENCODER {
            get { return ResourceManager.GetString("MNT_CTL_COLUMN_RECORDER_ENCODER", resourceCulture); }
        }

        public static string MNT_CTL_COLUMN_SCREEN_NAME {
            get { return ResourceManager.GetString("MNT_CTL_COLUMN_SCREEN_NAME", resourceCulture); }
        }

        public static string MNT_CTL_COLUMN_USER {
            get { return ResourceManager.GetString("MNT_CTL_COLUMN_USER", resourceCulture); }
        }

        public static string MNT_CTL_DELETE_LIST_CHG_LOGINID {
            get { return ResourceManager.GetString("MNT_CTL_DELETE_LIST_CHG_LOGINID", resourceCulture); }
        }

        public static string MNT_CTL_DELETE_LIST_CHG_TARGET {
            get { return ResourceManager.GetString("MNT_CTL_DELETE_LIST_CHG_TARGET", resourceCulture); }
        }

        public static string MNT_CTL_DELETE_LIST_DEL_CAMERA {
            get { return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_CAMERA", resourceCulture); }
        }

        public static string MNT_CTL_DELETE_LIST_DEL_GROUP {
            get { return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_GROUP", resourceCulture); }
        }

        public static string MNT_CTL_DELETE_LIST_DEL_GROUP_REC {
            get { return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_GROUP_REC", resourceCulture); }
        }

        public static string MNT_CTL_DELETE_LIST_DEL_MAP {
            get { return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_MAP", resourceCulture); }
        }

        public static string MNT_CTL_DELETE_LIST_DEL_MAP_REC {
            get { return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_MAP_REC", resourceCulture); }
        }

        public static string MNT_CTL_DELETE_LIST_DEL_RECORDER {
            get { return ResourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_RECORDER", resourceCulture); }
        }

        public static string MNT_CTL_ERROR_LOG {
            get { return ResourceManager.GetString("MNT_CTL_ERROR_LOG", resourceCulture); }
        }

        public static string MNT_CTL_EVENT_LOG {
            get { return ResourceManager.GetString("MNT_CTL_EVENT_LOG", resourceCulture); }
        }

        public static string MNT_CTL_HARDWARE_ERROR_LOG {
            get { return ResourceManager.GetString("MNT_CTL_HARDWARE_ERROR_LOG", resourceCulture); }
        }

        public static string MNT_CTL_LOG_SAVE_DAYS_184 {
            get { return ResourceManager.GetString("MNT_CTL_LOG_SAVE_DAYS_184", resourceCulture); }
        }

        public static string MNT_CTL_LOG_SAVE_DAYS_31 {
            get { return ResourceManager.GetString("MNT_CTL_LOG_SAVE_DAYS_31", resourceCulture); }
        }

        public static string MNT_CTL_LOG_SAVE_DAYS_366 {
            get { return ResourceManager.GetString("MNT_CTL_LOG_SAVE_DAYS_366", resourceCulture); }
        }

        public static string MNT_CTL_LOG_SAVE_DAYS_92 {
            get { return ResourceManager.GetString("MNT_CTL_LOG_SAVE_DAYS_92", resourceCulture); }
        }

        public static string MNT_CTL_MNG_PROG_INITIALIZE {
            get { return ResourceManager.GetString("MNT_CTL_MNG_PROG_INITIALIZE", resourceCulture); }
        }

        public static string MNT_CTL_MNG_PROG_LOAD {
            get { return ResourceManager.GetString("MNT_CTL_MNG_PROG_LOAD", resourceCulture); }
        }

        public static string MNT_CTL_MNG_PROG_SAVE {
            get { return ResourceManager.GetString("MNT_CTL_MNG_PROG_SAVE", resourceCulture); }
        }

        public static string MNT_CTL_MNG_PROG_TL_LOAD {
            get { return ResourceManager.GetString("MNT_CTL_MNG_PROG_TL_LOAD", resourceCulture); }
        }

        public static string MNT_CTL_MNG_PROG_TL_SAVE {
            get { return ResourceManager.GetString("MNT_CTL_MNG_PROG_TL_SAVE", resourceCulture); }
        }

        public static string MNT_CTL_MNG_SETTING_SAVE {
            get { return ResourceManager.GetString("MNT_CTL_MNG_SETTING_SAVE", resourceCulture); }
        }

        public static string MNT_CTL_MNG_SETTING_SAVE_TITLE {
            get { return ResourceManager.GetString("MNT_CTL_MNG_SETTING_SAVE_TITLE", resourceCulture); }
        }

        public static string MNT_CTL_NETWORK_ERROR_LOG {
            get { return ResourceManager.GetString("MNT_CTL_NETWORK_ERROR_LOG", resourceCulture); }
        }

        public static string MNT_CTL_NETWORK_LOG {
            get { return ResourceManager.GetString("MNT_CTL_NETWORK_LOG", resourceCulture); }
        }

        public static string MNT_CTL_OPERATION_LOG {
            get { return ResourceManager.GetString("MNT_CTL_OPERATION_LOG", resourceCulture); }
        }

        public static string MNT_CTL_RESULT_DEVICE_NUMBER_NG {
            get { return ResourceManager.GetString("MNT_CTL_RESULT_DEVICE_NUMBER_NG", resourceCulture); }
        }

        public static string MNT_CTL_RESULT_LINEUP_NG {
            get { return ResourceManager.GetString("MNT_CTL_RESULT_LINEUP_NG", resourceCulture); }
        }

        public static string MNT_CTL_RESULT_LOG_IMPORT_NG {
            get { return ResourceManager.GetString("MNT_CTL_RESULT_LOG_IMPORT_NG", resourceCulture); }
        }

        public static string MNT_CTL_RESULT_REGISTRY_NG {
            get { return ResourceManager.GetString("MNT_CTL_RESULT_REGISTRY_NG", resourceCulture); }
        }

        public static string MNT_CTL_RESULT_SERVICE_START_NG {
            get { return ResourceManager.GetString("MNT_CTL_RESULT_SERVICE_START_NG", resourceCulture); }
        }

        public static string MNT_CTL_RESULT_SERVICE_STOP_NG {
            get { return ResourceManager.GetString("MNT_CTL_RESULT_SERVICE_STOP_NG", resourceCulture); }
        }

        public static string MNT_CTL_RESULT_SQLSERVER_VERSION_NG {
            get { return ResourceManager.GetString("MNT_CTL_RESULT_SQLSERVER_VERSION_NG", resourceCulture); }
        }

        public static string MNT_CTL_RESULT_VERSION_NG {
            get { return ResourceManager.GetString("MNT_CTL_RESULT_VERSION_NG", resourceCulture); }
        }

        public static string MNT_CTL_SYSTEM_ERROR_LOG {
            get { return ResourceManager.GetString("MNT_CTL_SYSTEM_ERROR_LOG", resourceCulture); }
        }

        public static string MNT_CTL_VERSION_V {
            get { return ResourceManager.GetString("MNT_CTL_VERSION_V", resourceCulture); }
        }

        public static string MNT_MSG_CAPTION_RESULT_NG {
            get { return ResourceManager.GetString("MNT_MSG_CAPTION_RESULT_NG", resourceCulture); }
        }

        public static string MNT_MSG_CAPTION_RESULT_OK {
            get { return ResourceManager.GetString("MNT_MSG_CAPTION_RESULT_OK", resourceCulture); }
        }

        public static string MNT_MSG_CAPTION_SETTING_DATA {
            get { return ResourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA", resourceCulture); }
        }

        public static string MNT_MSG_TEXT_RESULT_NG {
            get { return ResourceManager.GetString("MNT_MSG_TEXT_RESULT_NG", resourceCulture); }
        }

        public static string MNT_MSG_TEXT_RESULT_OK {
            get { return ResourceManager.GetString("MNT_MSG_TEXT_RESULT_OK", resourceCulture); }
        }

        public static string MONITOR_AGE_GENDER {
            get { return ResourceManager.GetString("MONITOR_AGE_GENDER", resourceCulture); }
        }

        public static string MONITOR_ALARM_SEARCH {
            get { return ResourceManager.GetString("MONITOR_ALARM_SEARCH", resourceCulture); }
        }

        public static string MONITOR_ALARM_VIEW {
            get { return ResourceManager.GetString("MONITOR_ALARM_VIEW", resourceCulture); }
        }

        public static string MONITOR_FACE_SEARCH {
            get { return ResourceManager.GetString("MONITOR_FACE_SEARCH", resourceCulture); }
        }

        public static string MONITOR_PARTICULAR_PERSON_SEARCH {
            get { return ResourceManager.GetString("MONITOR_PARTICULAR_PERSON_SEARCH", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_10000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_10000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_15000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_15000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_20000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_20000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_25000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_25000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_3000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_3000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_30000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_30000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_35000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_35000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_40000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_40000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_45000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_45000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_5000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_5000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_50000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_50000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_55000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_55000", resourceCulture); }
        }

        public static string MON_CTL_SEQUENCE_INTERVAL_60000 {
            get { return ResourceManager.GetString("MON_CTL_SEQUENCE_INTERVAL_60000", resourceCulture); }
        }

        public static string OPERATION_CONTENT_BUZZER {
            get { return ResourceManager.GetString("OPERATION_CONTENT_BUZZER", resourceCulture); }
        }

        public static string ORIGINAL_SETTING_AUTO_LOGIN {
            get { return ResourceManager.GetString("ORIGINAL_SETTING_AUTO_LOGIN", resourceCulture); }
        }

        public static string POS_CAMERA_SETTING_WINDOW_0001 {
            get { return ResourceManager.GetString("POS_CAMERA_SETTING_WINDOW_0001", resourceCulture); }
        }

        public static string REG_KEY_CATEGORY_DEMO {
            get { return ResourceManager.GetString("REG_KEY_CATEGORY_DEMO", resourceCulture); }
        }

        public static string REG_KEY_CATEGORY_RETAIL {
            get { return ResourceManager.GetString("REG_KEY_CATEGORY_RETAIL", resourceCulture); }
        }

        public static string REG_KEY_PRODUCTNO_ASM201 {
            get { return ResourceManager.GetString("REG_KEY_PRODUCTNO_ASM201", resourceCulture); }
        }

        public static string REG_KEY_PRODUCTNO_HEATMAP {
            get { return ResourceManager.GetString("REG_KEY_PRODUCTNO_HEATMAP", resourceCulture); }
        }

        public static string REG_KEY_STATE_DAYS {
            get { return ResourceManager.GetString("REG_KEY_STATE_DAYS", resourceCulture); }
        }

        public static string REG_KEY_STATE_EXPIRATION {
            get { return ResourceManager.GetString("REG_KEY_STATE_EXPIRATION", resourceCulture); }
        }

        public static string REG_KEY_STATE_REGISTERED {
            get { return ResourceManager.GetString("REG_KEY_STATE_REGISTERED", resourceCulture); }
        }

        public static string SEQUENCE_SETTING_0001 {
            get { return ResourceManager.GetString("SEQUENCE_SETTING_0001", resourceCulture); }
        }

        public static string SEQUENCE_SETTING_PART_0020 {
            get { return ResourceManager.GetString("SEQUENCE_SETTING_PART_0020", resourceCulture); }
        }

        public static string SEQUENCE_SETTING_PART_0021 {
            get { return ResourceManager.GetString("SEQUENCE_SETTING_PART_0021", resourceCulture); }
        }

        public static string SETTING_COMMON_0001 {
            get { return ResourceManager.GetString("SETTING_COMMON_0001", resourceCulture); }
        }

        public static string SETTING_CONTENT_0001 {
            get { return ResourceManager.GetString("SETTING_CONTENT_0001", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0001 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0001", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0002 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0002", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0004 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0004", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0005 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0005", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0006 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0006", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0007 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0007", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0008 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0008", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0009 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0009", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0010 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0010", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0011 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0011", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0012 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0012", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0013 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0013", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0014 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0014", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0015 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0015", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0016 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0016", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0017 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0017", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0018 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0018", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0019 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0019", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0020 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0020", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0021 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0021", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0022 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0022", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0023 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0023", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0024 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0024", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0025 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0025", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0026 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0026", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0027 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0027", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0028 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0028", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0029 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0029", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0030 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0030", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0031 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0031", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0032 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0032", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0033 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0033", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0001_0034 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0001_0034", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0001 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0001", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0002 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0002", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0003 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0003", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0004 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0004", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0005 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0005", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0006 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0006", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0007 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0007", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0008 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0008", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0009 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0009", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0010 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0010", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0011 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0011", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0002_0012 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0002_0012", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0006_0001 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0006_0001", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0006_0002 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0006_0002", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0008_0001 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0008_0001", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0008_0002 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0008_0002", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0008_0003 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0008_0003", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0008_0004 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0008_0004", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0008_0005 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0008_0005", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0008_0006 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0008_0006", resourceCulture); }
        }

        public static string SYSTEM_SETTING_0008_0007 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_0008_0007", resourceCulture); }
        }

        public static string SYSTEM_SETTING_MICSENS_0000 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_MICSENS_0000", resourceCulture); }
        }

        public static string SYSTEM_SETTING_MICSENS_0001 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_MICSENS_0001", resourceCulture); }
        }

        public static string SYSTEM_SETTING_MICSENS_0002 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_MICSENS_0002", resourceCulture); }
        }

        public static string SYSTEM_SETTING_MICSENS_0003 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_MICSENS_0003", resourceCulture); }
        }

        public static string SYSTEM_SETTING_MICSENS_0004 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_MICSENS_0004", resourceCulture); }
        }

        public static string SYSTEM_SETTING_MICSENS_0005 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_MICSENS_0005", resourceCulture); }
        }

        public static string SYSTEM_SETTING_REFINTR_0000 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_REFINTR_0000", resourceCulture); }
        }

        public static string SYSTEM_SETTING_REFINTR_0001 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_REFINTR_0001", resourceCulture); }
        }

        public static string SYSTEM_SETTING_REFINTR_0002 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_REFINTR_0002", resourceCulture); }
        }

        public static string SYSTEM_SETTING_REFINTR_0003 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_REFINTR_0003", resourceCulture); }
        }

        public static string SYSTEM_SETTING_REFINTR_0004 {
            get { return ResourceManager.GetString("SYSTEM_SETTING_REFINTR_0004", resourceCulture); }
        }

        public static string SYS_CTL_BASIC_TEXT_SET_POSITION_0 {
            get { return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_0", resourceCulture); }
        }

        public static string SYS_CTL_BASIC_TEXT_SET_POSITION_2 {
            get { return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_2", resourceCulture); }
        }

        public static string SYS_CTL_BASIC_TEXT_SET_POSITION_3 {
            get { return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_3", resourceCulture); }
        }

        public static string SYS_CTL_BASIC_TEXT_SET_POSITION_5 {
            get { return ResourceManager.GetString("SYS_CTL_BASIC_TEXT_SET_POSITION_5", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_ALARM_TYPE_BUZZER {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_ALARM_TYPE_BUZZER", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_ALARM_TYPE_EX_DEVICE {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_ALARM_TYPE_EX_DEVICE", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_ALARM_TYPE_GROUP {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_ALARM_TYPE_GROUP", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_ALARM_TYPE_MAIL {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_ALARM_TYPE_MAIL", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_ALARM_TYPE_PTZ_PRESET {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_ALARM_TYPE_PTZ_PRESET", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_BUZZER_01 {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_01", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_BUZZER_02 {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_02", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_BUZZER_03 {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_03", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_BUZZER_04 {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_04", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_BUZZER_OFF {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_BUZZER_OFF", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_B_TIME_01MIN {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_01MIN", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_B_TIME_05MIN {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_05MIN", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_B_TIME_05SEC {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_05SEC", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_B_TIME_10SEC {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_10SEC", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_B_TIME_30SEC {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_30SEC", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_B_TIME_ALWAYS {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_B_TIME_ALWAYS", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_LIGHT_ALL {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_ALL", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_LIGHT_BLUE {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_BLUE", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_LIGHT_GREEN {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_GREEN", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_LIGHT_OFF {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_OFF", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_LIGHT_RED {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_RED", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_LIGHT_WHITE {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_WHITE", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_LIGHT_YELLOW {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_LIGHT_YELLOW", resourceCulture); }
        }

        public static string UI_EX_DEVICE_LINKAGE_THRESHOLD_MODE {
            get { return ResourceManager.GetString("UI_EX_DEVICE_LINKAGE_THRESHOLD_MODE", resourceCulture); }
        }

        public static string USER_AUTH_OFF_CONFIRM {
            get { return ResourceManager.GetString("USER_AUTH_OFF_CONFIRM", resourceCulture); }
        }

        public static string USER_AUTH_OFF_CONFIRM_LOGIN {
            get { return ResourceManager.GetString("USER_AUTH_OFF_CONFIRM_LOGIN", resourceCulture); }
        }

        public static string USER_CLASSIFICATION_OFF {
            get { return ResourceManager.GetString("USER_CLASSIFICATION_OFF", resourceCulture); }
        }

        public static string USER_CLASSIFICATION_ON {
            get { return ResourceManager.GetString("USER_CLASSIFICATION_ON", resourceCulture); }
        }

        public static string USER_CLASSIFICATION_SINGLE_SIGN_ON {
            get { return ResourceManager.GetString("USER_CLASSIFICATION_SINGLE_SIGN_ON", resourceCulture); }
        }

        public static string USR_CTL_CHK_LIMITDAY_AFTER {
            get { return ResourceManager.GetString("USR_CTL_CHK_LIMITDAY_AFTER", resourceCulture); }
        }

        public static string USR_CTL_CHK_LIMITDAY_BEFORE {
            get { return ResourceManager.GetString("USR_CTL_CHK_LIMITDAY_BEFORE", resourceCulture); }
        }

        public static string USR_CTL_LIMITDAYS {
            get { return ResourceManager.GetString("USR_CTL_LIMITDAYS", resourceCulture); }
        }

        public static string USR_CTL_NO {
            get { return ResourceManager.GetString("USR_CTL_NO", resourceCulture); }
        }
    }
}
