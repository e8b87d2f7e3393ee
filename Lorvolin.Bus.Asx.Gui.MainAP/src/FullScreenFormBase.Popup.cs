/*
 * Turns an alarm message ID into the localized text a full-screen pop-up shows, using one resource
 * manager shared by both derived views. The lookup is a plain string switch: each known ID picks
 * one resource key and reads it for the current UI culture, and any other ID falls through to the
 * default. The method is static and protected, so derived forms call it without an instance. The
 * result depends only on the ID and the UI culture.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The popup text both full-screen views show for a message ID (moved here from
    /// FullScreenForm.AlarmPopups.cs, one copy for both views).
    /// </summary>
    public abstract partial class FullScreenFormBase
    {
        /// <summary>ポップアップメッセージの文言</summary>
        private static readonly ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(FullScreenFormBase).Assembly);

        /// <summary>
        /// Maps an alarm message ID to its localized pop-up text. Most IDs map to a key with
        /// "POPUP" added, but some do not follow that pattern, so each case must be kept as
        /// written. An unknown ID is shown as the ID itself.
        /// </summary>
        protected static string SetPopupDisplayAlarmMessage(string alarmMessageId)
        {
            // Every call is logged at Debug level, whatever the ID.
            APLog.Print("FullScreenForm", APLog.LogLevel.Debug, "SetPopupDisplayAlarmMessage()");
            string popupDisplayAlarmMessage;

            // Matching is exact and case-sensitive, so nw_log_health_ok matches no case and goes
            // to the default; a null ID also matches no case, so the method returns null.
            switch (alarmMessageId)
            {
                // Regular pattern: POPUP goes straight after the NW_LOG_ prefix, so
                // NW_LOG_HEALTH_OK reads NW_LOG_POPUP_HEALTH_OK. GetString returns null when the
                // key is absent from the resources, so a case whose key is missing returns null
                // rather than the ID.
                case "NW_LOG_HEALTH_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_HEALTH_OK");
                    break;

                case "NW_LOG_HEALTH_ENCODER_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_OK");
                    break;

                case "NW_LOG_HEALTH_CAMERA_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_OK");
                    break;

                case "NW_LOG_HEALTH_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_HEALTH_NG");
                    break;

                case "NW_LOG_HEALTH_ENCODER_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_NG");
                    break;

                case "NW_LOG_HEALTH_CAMERA_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_NG");
                    break;

                // The UID pair follows the regular pattern; NW_LOG_POPUP_UID_NG is also read by
                // LOGIN_ERROR further down, so changing that text changes both pop-ups.
                case "NW_LOG_UID_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_UID_OK");
                    break;

                case "NW_LOG_UID_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_UID_NG");
                    break;

                // Error IDs keep their _ERR suffix in the key, so NW_LOG_EXCESS_ERR reads
                // NW_LOG_POPUP_EXCESS_ERR.
                case "NW_LOG_EXCESS_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_EXCESS_ERR");
                    break;

                // NW_LOG_USER_ERR and NW_LOG_COMMON_USER_ERR below read different keys, so their
                // texts can differ.
                case "NW_LOG_USER_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_USER_ERR");
                    break;

                case "NW_LOG_NWIMPOSSIBLE_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_NWIMPOSSIBLE_ERR");
                    break;

                case "NW_LOG_HOST_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_HOST_ERR");
                    break;

                case "NW_LOG_CONFIG_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CONFIG_ERR");
                    break;

                case "NW_LOG_MEASUREMENT_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_MEASUREMENT_ERR");
                    break;

                case "NW_LOG_CONFIGUSER_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CONFIGUSER_ERR");
                    break;

                case "NW_LOG_REBOOTING_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_REBOOTING_ERR");
                    break;

                case "NW_LOG_SLEEP_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_SLEEP_ERR");
                    break;

                case "NW_LOG_PLAYONLY_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_PLAYONLY_ERR");
                    break;

                case "NW_LOG_NODISK_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_NODISK_ERR");
                    break;

                case "NW_LOG_IPEASYSETTING_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_IPEASYSETTING_ERR");
                    break;

                case "NW_LOG_CHANGESETTING_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CHANGESETTING_ERR");
                    break;

                case "NW_LOG_BLACKOUT_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_BLACKOUT_ERR");
                    break;

                // This ID has no _ERR or _OK suffix, and its key keeps that form:
                // NW_LOG_POPUP_NORESPONSE.
                case "NW_LOG_NORESPONSE":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_NORESPONSE");
                    break;

                case "NW_LOG_CAMERAUID_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CAMERAUID_OK");
                    break;

                case "NW_LOG_CAMERAUSER_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CAMERAUSER_ERR");
                    break;

                case "NW_LOG_CAMERA_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CAMERA_NG");
                    break;

                case "NW_LOG_PORT_COMPOSITE":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_PORT_COMPOSITE");
                    break;

                case "NW_LOG_CAMERA_TIMEOUT_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CAMERA_TIMEOUT_ERR");
                    break;

                case "NW_LOG_CU_CONNECTION_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CU_CONNECTION_ERR");
                    break;

                case "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_OFF_ERR");
                    break;

                case "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_MISMATCH_ERR");
                    break;

                case "NW_LOG_CAMERA_RESOLUTION_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CAMERA_RESOLUTION_ERR");
                    break;

                case "NW_LOG_CH_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CH_ERR");
                    break;

                case "NW_LOG_JPEG_D1_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_JPEG_D1_ERR");
                    break;

                case "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_ACTIVEX_VIDEO_LOSS_ERR");
                    break;

                case "NW_LOG_G711_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_G711_ERR");
                    break;

                // Long IDs follow the same rule: the key is the ID with POPUP inserted, with
                // nothing shortened.
                case "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_MULTICAST_AUTO_START_AUTHENTICATION_ERR");
                    break;

                case "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_INTERNET_MODE_SET_AUTHENTICATION_ERR");
                    break;

                case "NW_LOG_FOUR_STREAM_MODE_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_FOUR_STREAM_MODE_ERR");
                    break;
                
                // A login error uses the same text as a failed user ID.
                case "LOGIN_ERROR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_UID_NG");
                    break;
                // The ASR500 pair differs from the pattern in three ways: the ID has no NW_LOG_
                // prefix, the key gains one, and the key has no POPUP; ASR500_ARCHIVE_COM_ERROR
                // reads NW_LOG_ASR500_ARCHIVE_COM_ERR, with ERROR shortened to ERR.
                case "ASR500_ARCHIVE_COM_ERROR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_ASR500_ARCHIVE_COM_ERR");
                    break;
                // Here the suffix is kept whole: ASR500_ARCHIVE_COM_RECOVER reads
                // NW_LOG_ASR500_ARCHIVE_COM_RECOVER, still without POPUP.
                case "ASR500_ARCHIVE_COM_RECOVER":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_ASR500_ARCHIVE_COM_RECOVER");
                    break;

                // The FMSERVER pair goes back to the regular pattern.
                case "NW_LOG_HEALTH_FMSERVER_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_HEALTH_FMSERVER_OK");
                    break;
                
                case "NW_LOG_HEALTH_FMSERVER_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_HEALTH_FMSERVER_NG");
                    break;

                case "NW_LOG_CAMERA_RESOLUTION_OVER":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_CAMERA_RESOLUTION_OVER");
                    break;

                // The EX_DEVICE trio (ERROR, RECOVER, NAK) also keeps the regular pattern, with
                // the suffix unchanged.
                case "NW_LOG_EX_DEVICE_COM_ERROR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_EX_DEVICE_COM_ERROR");
                    break;

                case "NW_LOG_EX_DEVICE_COM_RECOVER":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_EX_DEVICE_COM_RECOVER");
                    break;

                case "NW_LOG_EX_DEVICE_COM_NAK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_EX_DEVICE_COM_NAK");
                    break;

                // Irregular: HEALTH_ is dropped and NG becomes COM_ERROR, so
                // NW_LOG_HEALTH_NETWORK_MIC_NG reads NW_LOG_POPUP_NETWORK_MIC_COM_ERROR.
                case "NW_LOG_HEALTH_NETWORK_MIC_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_COM_ERROR");
                    break;

                // In the same way, OK becomes COM_RECOVER: NW_LOG_HEALTH_NETWORK_MIC_OK reads
                // NW_LOG_POPUP_NETWORK_MIC_COM_RECOVER.
                case "NW_LOG_HEALTH_NETWORK_MIC_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_COM_RECOVER");
                    break;
                
                case "NW_LOG_COMMON_COMMUNICATION_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_COMMON_COMMUNICATION_NG");
                    break;
                // Irregular: the trailing _NG is dropped, so NW_LOG_COMMON_TIMEOUT_NG reads
                // NW_LOG_POPUP_COMMON_TIMEOUT.
                case "NW_LOG_COMMON_TIMEOUT_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_COMMON_TIMEOUT");
                    break;
                case "NW_LOG_COMMON_USER_ERR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_COMMON_USER_ERR");
                    break;
                // The TIMELINE communication pair keeps the regular pattern, unlike the health
                // pair after it.
                case "NW_LOG_TIMELINE_COM_ERROR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_TIMELINE_COM_ERROR");
                    break;
                case "NW_LOG_TIMELINE_COM_RECOVER":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_TIMELINE_COM_RECOVER");
                    break;
                // Irregular: HEALTH and TIMELINE swap places, so NW_LOG_HEALTH_TIMELINE_OK reads
                // NW_LOG_POPUP_TIMELINE_HEALTH_OK, and the NG case that follows swaps the same
                // way.
                case "NW_LOG_HEALTH_TIMELINE_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_TIMELINE_HEALTH_OK");
                    break;
                case "NW_LOG_HEALTH_TIMELINE_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_TIMELINE_HEALTH_NG");
                    break;
                // The service database pair keeps the regular pattern.
                case "NW_LOG_SERVICE_DB_CONNECT_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_SERVICE_DB_CONNECT_OK");
                    break;
                case "NW_LOG_SERVICE_DB_CONNECT_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_SERVICE_DB_CONNECT_NG");
                    break;
                // Irregular, like the network microphone pair: HEALTH_ is dropped and OK becomes
                // COM_RECOVER, giving NW_LOG_POPUP_POS_COM_RECOVER.
                case "NW_LOG_HEALTH_POS_OK":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_POS_COM_RECOVER");
                    break;
                // NG becomes COM_ERROR in the same way: NW_LOG_HEALTH_POS_NG reads
                // NW_LOG_POPUP_POS_COM_ERROR.
                case "NW_LOG_HEALTH_POS_NG":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_POS_COM_ERROR");
                    break;
                // POS_UPDATE_ERROR keeps the regular pattern, with ERROR not shortened.
                case "NW_LOG_POS_UPDATE_ERROR":
                    popupDisplayAlarmMessage = _mainRM.GetString("NW_LOG_POPUP_POS_UPDATE_ERROR");
                    break;

                // Example: an ID such as NW_LOG_NEW_ALARM that has no case returns
                // NW_LOG_NEW_ALARM unchanged and untranslated, so a new alarm ID needs its own
                // case here to get resource text.
                default:
                    popupDisplayAlarmMessage = alarmMessageId;
                    break;
            }

            // C# requires the variable to be assigned on every path before this return; the
            // default branch supplies that for unmatched IDs, so removing it would not compile.
            return popupDisplayAlarmMessage;
        }
    }
}
