/*
 * Fills a table that maps each message key to a two-string list, and keeps the operation content
 * it is given. Every list has a first and a second entry. For most NW_LOG keys, the first entry
 * comes from MainAPResource and the second from LogResource. For the remaining keys, both entries
 * are the same LogResource string. NW_LOG_DECODER_CONTROL_ERR is one of these. Most keys are the
 * resource property name written as a string literal. Keys such as "OPE_LOG_CAM_CLICK_PAN-TILT",
 * "OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE" and "OPE_LOG_STATUS_CLICK_SD-MEMORY" use a hyphen where
 * the property name uses an underscore, so a lookup must use the hyphenated spelling.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Collections.Generic;
//----- ADD 2016/03/30 UI改善 START -----
//----- ADD 2016/03/30 UI改善 END -----

using MahApps.Metro.Controls.Dialogs;
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    public partial class LogCommonControl
    {
        /// <summary>
        /// Builds the controller around the given operation content and makes sure the shared key
        /// table is filled. The table is filled only by the first instance that finds it empty.
        /// Every later instance reuses those entries and does not add to them.
        /// </summary>
        public LogCommonControl(OperationContent operationContent)
        {
            // The reference is stored as given, with no null check here. A null argument only
            // fails later, when a member uses _operationContent.
            _operationContent = operationContent;

            // The fill runs only while the table holds no entries. A second controller therefore
            // skips the whole block once the first has added anything, so the entries are not
            // rebuilt each time. If an Add stopped the fill partway, the count would already be
            // above zero. No later instance would then retry, and the table would keep only the
            // keys added before that point.
            if (_resources.Count == 0)
            {
                //COM_MSG_CAPTION_SAVE_CANCELED
                _resources.Add("COM_MSG_CAPTION_SAVE_CANCELED",
                         new List<string>() {  LogResource.COM_MSG_CAPTION_SAVE_CANCELED,
                                               LogResource.COM_MSG_CAPTION_SAVE_CANCELED });
                //COM_MSG_CAPTION_SAVE_ERROR
                _resources.Add("COM_MSG_CAPTION_SAVE_ERROR",
                         new List<string>() { LogResource.COM_MSG_CAPTION_SAVE_ERROR,
                                              LogResource.COM_MSG_CAPTION_SAVE_ERROR });

                //COM_MSG_TEXT_FILE_PASS_ERROR
                _resources.Add("COM_MSG_TEXT_FILE_PASS_ERROR",
                         new List<string>() { LogResource.COM_MSG_TEXT_FILE_PASS_ERROR,
                                              LogResource.COM_MSG_TEXT_FILE_PASS_ERROR });

                //COM_MSG_TEXT_OVER_WRITE
                _resources.Add("COM_MSG_TEXT_OVER_WRITE",
                         new List<string>() { LogResource.COM_MSG_TEXT_OVER_WRITE,
                                              LogResource.COM_MSG_TEXT_OVER_WRITE });

                //COM_MSG_TEXT_SAVE_CANCELED
                _resources.Add("COM_MSG_TEXT_SAVE_CANCELED",
                         new List<string>() { LogResource.COM_MSG_TEXT_SAVE_CANCELED,
                                              LogResource.COM_MSG_TEXT_SAVE_CANCELED });

                //COM_MSG_TEXT_SAVE_FAILED
                _resources.Add("COM_MSG_TEXT_SAVE_FAILED",
                         new List<string>() { LogResource.COM_MSG_TEXT_SAVE_FAILED,
                                              LogResource.COM_MSG_TEXT_SAVE_FAILED });



                //NW_LOG_ACTIVEX_VIDEO_LOSS_ERR
                _resources.Add("NW_LOG_ACTIVEX_VIDEO_LOSS_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_ACTIVEX_VIDEO_LOSS_ERR,
                                              LogResource.NW_LOG_ACTIVEX_VIDEO_LOSS_ERR });

                //NW_LOG_BLACKOUT_ERR
                _resources.Add("NW_LOG_BLACKOUT_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_BLACKOUT_ERR,
                                              LogResource.NW_LOG_BLACKOUT_ERR });

                //NW_LOG_CAMERA_NG
                _resources.Add("NW_LOG_CAMERA_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CAMERA_NG,
                                              LogResource.NW_LOG_CAMERA_NG });

                //NW_LOG_CAMERA_RESOLUTION_ERR
                _resources.Add("NW_LOG_CAMERA_RESOLUTION_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CAMERA_RESOLUTION_ERR,
                                              LogResource.NW_LOG_CAMERA_RESOLUTION_ERR });
                //NW_LOG_CAMERA_RESOLUTION_OVER
                _resources.Add("NW_LOG_CAMERA_RESOLUTION_OVER",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CAMERA_RESOLUTION_OVER,
                                              LogResource.NW_LOG_CAMERA_RESOLUTION_OVER });

                //----- ADD 2014/05/19 START -----
                //NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265
                _resources.Add("NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CAMERA_RESOLUTION_OVER,
                                              LogResource.NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265 });

                //NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR
                _resources.Add("NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CAMERA_STREAMTYPE_MISMATCH_ERR,
                                              LogResource.NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR });

                //NW_LOG_CAMERA_STREAMTYPE_OFF_ERR
                _resources.Add("NW_LOG_CAMERA_STREAMTYPE_OFF_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CAMERA_STREAMTYPE_OFF_ERR,
                                              LogResource.NW_LOG_CAMERA_STREAMTYPE_OFF_ERR });
                //----- ADD 2014/05/19 END -----


                //ADD START 2014/03/26 カメラソフトエラー監視 
                //NW_LOG_CAMERA_TIMEOUT_ERR
                _resources.Add("NW_LOG_CAMERA_TIMEOUT_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CAMERA_TIMEOUT_ERR,
                                              LogResource.NW_LOG_CAMERA_TIMEOUT_ERR });
                //ADD END 2014/03/26 カメラソフトエラー監視

                //NW_LOG_CAMERAUID_OK
                _resources.Add("NW_LOG_CAMERAUID_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CAMERAUID_OK,
                                              LogResource.NW_LOG_CAMERAUID_OK });

                //NW_LOG_CAMERAUSER_ERR
                _resources.Add("NW_LOG_CAMERAUSER_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CAMERAUSER_ERR,
                                              LogResource.NW_LOG_CAMERAUSER_ERR });

                //NW_LOG_CH_ERR
                _resources.Add("NW_LOG_CH_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CH_ERR,
                                              LogResource.NW_LOG_CH_ERR });

                //NW_LOG_CHANGESETTING_ERR
                _resources.Add("NW_LOG_CHANGESETTING_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CHANGESETTING_ERR,
                                              LogResource.NW_LOG_CHANGESETTING_ERR });

                //NW_LOG_COMMON_COMMUNICATION_NG
                _resources.Add("NW_LOG_COMMON_COMMUNICATION_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_COMMON_COMMUNICATION_NG,
                                              LogResource.NW_LOG_COMMON_COMMUNICATION_NG });

                //NW_LOG_COMMON_TIMEOUT_NG
                _resources.Add("NW_LOG_COMMON_TIMEOUT_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_COMMON_TIMEOUT,
                                              LogResource.NW_LOG_COMMON_TIMEOUT_NG });

                //NW_LOG_COMMON_USER_ERR
                _resources.Add("NW_LOG_COMMON_USER_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_COMMON_USER_ERR,
                                              LogResource.NW_LOG_COMMON_USER_ERR });

                //NW_LOG_CONFIG_ERR
                _resources.Add("NW_LOG_CONFIG_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CONFIG_ERR,
                                              LogResource.NW_LOG_CONFIG_ERR });

                //NW_LOG_CONFIGUSER_ERR
                _resources.Add("NW_LOG_CONFIGUSER_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CONFIGUSER_ERR,
                                              LogResource.NW_LOG_CONFIGUSER_ERR });

                //NW_LOG_CU_CONNECTION_ERR
                _resources.Add("NW_LOG_CU_CONNECTION_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CU_CONNECTION_ERR,
                                              LogResource.NW_LOG_CU_CONNECTION_ERR });

                //NW_LOG_CU_REPEAT_ERR
                _resources.Add("NW_LOG_CU_REPEAT_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_CU_REPEAT_ERR,
                                              LogResource.NW_LOG_CU_REPEAT_ERR });

                //ADD  2014/03/19
                //NW_LOG_DECODER_CONTROL_ERR
                _resources.Add("NW_LOG_DECODER_CONTROL_ERR",
                         new List<string>() { LogResource.NW_LOG_DECODER_CONTROL_ERR,
                                              LogResource.NW_LOG_DECODER_CONTROL_ERR });

                //NW_LOG_EX_DEVICE_COM_ERROR
                _resources.Add("NW_LOG_EX_DEVICE_COM_ERROR",
                        new List<string>() { MainAPResource.NW_LOG_POPUP_EX_DEVICE_COM_ERROR,
                                             LogResource.NW_LOG_EX_DEVICE_COM_ERROR });

                //NW_LOG_EX_DEVICE_COM_NAK
                _resources.Add("NW_LOG_EX_DEVICE_COM_NAK",
                        new List<string>() { MainAPResource.NW_LOG_POPUP_EX_DEVICE_COM_NAK,
                                             LogResource.NW_LOG_EX_DEVICE_COM_NAK });

                //NW_LOG_EX_DEVICE_COM_RECOVER
                _resources.Add("NW_LOG_EX_DEVICE_COM_RECOVER",
                        new List<string>() { MainAPResource.NW_LOG_POPUP_EX_DEVICE_COM_RECOVER,
                                             LogResource.NW_LOG_EX_DEVICE_COM_RECOVER });


                //NW_LOG_EXCESS_ERR
                _resources.Add("NW_LOG_EXCESS_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_EXCESS_ERR,
                                              LogResource.NW_LOG_EXCESS_ERR });

                //NW_LOG_FOUR_STREAM_MODE_ERR
                _resources.Add("NW_LOG_FOUR_STREAM_MODE_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_FOUR_STREAM_MODE_ERR,
                                              LogResource.NW_LOG_FOUR_STREAM_MODE_ERR });

                //NW_LOG_G711_ERR
                _resources.Add("NW_LOG_G711_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_G711_ERR,
                                              LogResource.NW_LOG_G711_ERR });

                //NW_LOG_HEALTH_CAMERA_NG
                _resources.Add("NW_LOG_HEALTH_CAMERA_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_HEALTH_CAMERA_NG,
                                              LogResource.NW_LOG_HEALTH_CAMERA_NG });

                //NW_LOG_HEALTH_CAMERA_OK
                _resources.Add("NW_LOG_HEALTH_CAMERA_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_HEALTH_CAMERA_OK,
                                              LogResource.NW_LOG_HEALTH_CAMERA_OK });

                //NW_LOG_HEALTH_ENCODER_NG
                _resources.Add("NW_LOG_HEALTH_ENCODER_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_HEALTH_ENCODER_NG,
                                              LogResource.NW_LOG_HEALTH_ENCODER_NG });

                //NW_LOG_HEALTH_ENCODER_OK
                _resources.Add("NW_LOG_HEALTH_ENCODER_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_HEALTH_ENCODER_OK,
                                              LogResource.NW_LOG_HEALTH_ENCODER_OK });

                //NW_LOG_HEALTH_FMSERVER_NG
                _resources.Add("NW_LOG_HEALTH_FMSERVER_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_HEALTH_FMSERVER_NG,
                                              LogResource.NW_LOG_HEALTH_FMSERVER_NG });

                //NW_LOG_HEALTH_FMSERVER_OK
                _resources.Add("NW_LOG_HEALTH_FMSERVER_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_HEALTH_FMSERVER_OK,
                                              LogResource.NW_LOG_HEALTH_FMSERVER_OK });

                //NW_LOG_HEALTH_NETWORK_MIC_NG
                _resources.Add("NW_LOG_HEALTH_NETWORK_MIC_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_NETWORK_MIC_COM_ERROR,
                                              LogResource.NW_LOG_HEALTH_NETWORK_MIC_NG });

                //NW_LOG_HEALTH_NETWORK_MIC_OK
                _resources.Add("NW_LOG_HEALTH_NETWORK_MIC_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_NETWORK_MIC_COM_RECOVER,
                                              LogResource.NW_LOG_HEALTH_NETWORK_MIC_OK });

                //NW_LOG_HEALTH_NG
                _resources.Add("NW_LOG_HEALTH_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_HEALTH_NG,
                                              LogResource.NW_LOG_HEALTH_NG });

                //NW_LOG_HEALTH_OK
                _resources.Add("NW_LOG_HEALTH_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_HEALTH_OK,
                                              LogResource.NW_LOG_HEALTH_OK });

                //NW_LOG_HEALTH_POS_NG
                _resources.Add("NW_LOG_HEALTH_POS_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_POS_COM_ERROR,
                                              LogResource.NW_LOG_HEALTH_POS_NG });

                //NW_LOG_HEALTH_POS_OK
                _resources.Add("NW_LOG_HEALTH_POS_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_POS_COM_RECOVER,
                                              LogResource.NW_LOG_HEALTH_POS_OK });

                //NW_LOG_HEALTH_TIMELINE_NG
                _resources.Add("NW_LOG_HEALTH_TIMELINE_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_TIMELINE_HEALTH_NG,
                                              LogResource.NW_LOG_HEALTH_TIMELINE_NG });

                //NW_LOG_HEALTH_TIMELINE_OK
                _resources.Add("NW_LOG_HEALTH_TIMELINE_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_TIMELINE_HEALTH_OK,
                                              LogResource.NW_LOG_HEALTH_TIMELINE_OK });

                //NW_LOG_HOST_ERR
                _resources.Add("NW_LOG_HOST_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_HOST_ERR,
                                              LogResource.NW_LOG_HOST_ERR });
              //Add 2014/03/18 スレーブ追加対応
                //NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR
                _resources.Add("NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_INTERNET_MODE_SET_AUTHENTICATION_ERR,
                                              LogResource.NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR });
              //Add forエラーログ_START
                //NW_LOG_IPEASYSETTING_ERR
                _resources.Add("NW_LOG_IPEASYSETTING_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_IPEASYSETTING_ERR,
                                              LogResource.NW_LOG_IPEASYSETTING_ERR });
               //Add forエラーログ_END
                //NW_LOG_JPEG_D1_ERR
                _resources.Add("NW_LOG_JPEG_D1_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_JPEG_D1_ERR,
                                              LogResource.NW_LOG_JPEG_D1_ERR });

                //NW_LOG_MEASUREMENT_ERR
                _resources.Add("NW_LOG_MEASUREMENT_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_MEASUREMENT_ERR,
                                              LogResource.NW_LOG_MEASUREMENT_ERR });

                //NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR
                _resources.Add("NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_MULTICAST_AUTO_START_AUTHENTICATION_ERR,
                                              LogResource.NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR });

                //NW_LOG_NETWORK_MIC_INVALID_SOUND
                _resources.Add("NW_LOG_NETWORK_MIC_INVALID_SOUND",
                        new List<string>() { MainAPResource.NW_LOG_POPUP_NETWORK_MIC_INVALID_SOUND,
                                             LogResource.NW_LOG_NETWORK_MIC_INVALID_SOUND });

                //ADD  2014/04/02 システム情報のアラーム情報遅延対策 START
                //NW_LOG_NODISK_ERR
                _resources.Add("NW_LOG_NODISK_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_NODISK_ERR,
                                              LogResource.NW_LOG_NODISK_ERR });
                //ADD 2014/04/02 END

                //NW_LOG_NORESPONSE
                _resources.Add("NW_LOG_NORESPONSE",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_NORESPONSE,
                                              LogResource.NW_LOG_NORESPONSE });

                //NW_LOG_NWIMPOSSIBLE_ERR
                _resources.Add("NW_LOG_NWIMPOSSIBLE_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_NWIMPOSSIBLE_ERR,
                                              LogResource.NW_LOG_NWIMPOSSIBLE_ERR });

                //NW_LOG_PLAYONLY_ERR
                _resources.Add("NW_LOG_PLAYONLY_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_PLAYONLY_ERR,
                                              LogResource.NW_LOG_PLAYONLY_ERR });

                //NW_LOG_PORT_COMPOSITE
                _resources.Add("NW_LOG_PORT_COMPOSITE",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_PORT_COMPOSITE,
                                              LogResource.NW_LOG_PORT_COMPOSITE });

                //NW_LOG_POS_UPDATE_ERROR
                _resources.Add("NW_LOG_POS_UPDATE_ERROR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_POS_UPDATE_ERROR,
                                              LogResource.NW_LOG_POS_UPDATE_ERROR });

                //NW_LOG_REBOOTING_ERR
                _resources.Add("NW_LOG_REBOOTING_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_REBOOTING_ERR,
                                              LogResource.NW_LOG_REBOOTING_ERR });

                //ADD 2014/1/23 Service監視実装START
                //NW_LOG_SERVICE_DB_CONNECT_NG
                _resources.Add("NW_LOG_SERVICE_DB_CONNECT_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_SERVICE_DB_CONNECT_NG,
                                              LogResource.NW_LOG_SERVICE_DB_CONNECT_NG });

                //NW_LOG_SERVICE_DB_CONNECT_OK
                _resources.Add("NW_LOG_SERVICE_DB_CONNECT_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_SERVICE_DB_CONNECT_OK,
                                              LogResource.NW_LOG_SERVICE_DB_CONNECT_OK });
                //ADD 2014/1/23 Service監視実装END

                //NW_LOG_SLEEP_ERR
                _resources.Add("NW_LOG_SLEEP_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_SLEEP_ERR,
                                              LogResource.NW_LOG_SLEEP_ERR });

                //NW_LOG_TIMELINE_COM_ERROR
                _resources.Add("NW_LOG_TIMELINE_COM_ERROR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_TIMELINE_COM_ERROR,
                                              LogResource.NW_LOG_TIMELINE_COM_ERROR });

                //NW_LOG_TIMELINE_COM_RECOVER
                _resources.Add("NW_LOG_TIMELINE_COM_RECOVER",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_TIMELINE_COM_RECOVER,
                                              LogResource.NW_LOG_TIMELINE_COM_RECOVER });

                //NW_LOG_UID_NG
                _resources.Add("NW_LOG_UID_NG",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_UID_NG,
                                              LogResource.NW_LOG_UID_NG });

                //NW_LOG_UID_OK
                _resources.Add("NW_LOG_UID_OK",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_UID_OK,
                                              LogResource.NW_LOG_UID_OK });

                //NW_LOG_USER_ERR
                _resources.Add("NW_LOG_USER_ERR",
                         new List<string>() { MainAPResource.NW_LOG_POPUP_USER_ERR,
                                              LogResource.NW_LOG_USER_ERR });

                //OPE_LOG_ALARM_CLICK_LIVE_START
                _resources.Add("OPE_LOG_ALARM_CLICK_LIVE_START",
                         new List<string>() { LogResource.OPE_LOG_ALARM_CLICK_LIVE_START,
                                              LogResource.OPE_LOG_ALARM_CLICK_LIVE_START });

                //OPE_LOG_ALARM_CLICK_PLAY_START
                _resources.Add("OPE_LOG_ALARM_CLICK_PLAY_START",
                         new List<string>() { LogResource.OPE_LOG_ALARM_CLICK_PLAY_START,
                                              LogResource.OPE_LOG_ALARM_CLICK_PLAY_START });

                //OPE_LOG_ALARM_DELETE
                _resources.Add("OPE_LOG_ALARM_DELETE",
                         new List<string>() { LogResource.OPE_LOG_ALARM_DELETE,
                                              LogResource.OPE_LOG_ALARM_DELETE });

                //OPE_LOG_ALLCLEAR
                _resources.Add("OPE_LOG_ALLCLEAR",
                         new List<string>() { LogResource.OPE_LOG_ALLCLEAR,
                                              LogResource.OPE_LOG_ALLCLEAR });

                //OPE_LOG_AVMD_FRAME
                _resources.Add("OPE_LOG_AVMD_FRAME",
                         new List<string>() { LogResource.OPE_LOG_AVMD_FRAME,
                                              LogResource.OPE_LOG_AVMD_FRAME });

                //OPE_LOG_AVMD_FRAME2
                _resources.Add("OPE_LOG_AVMD_FRAME2",
                         new List<string>() { LogResource.OPE_LOG_AVMD_FRAME2,
                                              LogResource.OPE_LOG_AVMD_FRAME2 });

                //OPE_LOG_AVMD_NOT_FRAME
                _resources.Add("OPE_LOG_AVMD_NOT_FRAME",
                         new List<string>() { LogResource.OPE_LOG_AVMD_NOT_FRAME,
                                              LogResource.OPE_LOG_AVMD_NOT_FRAME });

                //OPE_LOG_AVMD_NOT_TRACE
                _resources.Add("OPE_LOG_AVMD_NOT_TRACE",
                         new List<string>() { LogResource.OPE_LOG_AVMD_NOT_TRACE,
                                              LogResource.OPE_LOG_AVMD_NOT_TRACE });

                //OPE_LOG_AVMD_TRACE
                _resources.Add("OPE_LOG_AVMD_TRACE",
                         new List<string>() { LogResource.OPE_LOG_AVMD_TRACE,
                                              LogResource.OPE_LOG_AVMD_TRACE });

                //OPE_LOG_BACK_FULLSCREEN
                _resources.Add("OPE_LOG_BACK_FULLSCREEN",
                         new List<string>() { LogResource.OPE_LOG_BACK_FULLSCREEN,
                                              LogResource.OPE_LOG_BACK_FULLSCREEN });

                //OPE_LOG_BUZZER_STOP_CLICK
                _resources.Add("OPE_LOG_BUZZER_STOP_CLICK",
                         new List<string>() { LogResource.OPE_LOG_BUZZER_STOP_CLICK,
                                              LogResource.OPE_LOG_BUZZER_STOP_CLICK });

                //OPE_LOG_CAM_CLICK_AUTO_BACK_FORCUS
                _resources.Add("OPE_LOG_CAM_CLICK_AUTO_BACK_FORCUS",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUTO_BACK_FORCUS,
                                              LogResource.OPE_LOG_CAM_CLICK_AUTO_BACK_FORCUS });

                //OPE_LOG_CAM_CLICK_AUTO_CHASE
                _resources.Add("OPE_LOG_CAM_CLICK_AUTO_CHASE",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUTO_CHASE,
                                              LogResource.OPE_LOG_CAM_CLICK_AUTO_CHASE });

                //OPE_LOG_CAM_CLICK_AUTO_PAN
                _resources.Add("OPE_LOG_CAM_CLICK_AUTO_PAN",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUTO_PAN,
                                              LogResource.OPE_LOG_CAM_CLICK_AUTO_PAN });

                //OPE_LOG_CAM_CLICK_AUTO_PATROL1
                _resources.Add("OPE_LOG_CAM_CLICK_AUTO_PATROL1",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUTO_PATROL1,
                                              LogResource.OPE_LOG_CAM_CLICK_AUTO_PATROL1 });

                //OPE_LOG_CAM_CLICK_AUTO_PATROL2
                _resources.Add("OPE_LOG_CAM_CLICK_AUTO_PATROL2",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUTO_PATROL2,
                                              LogResource.OPE_LOG_CAM_CLICK_AUTO_PATROL2 });

                //OPE_LOG_CAM_CLICK_AUTO_PATROL3
                _resources.Add("OPE_LOG_CAM_CLICK_AUTO_PATROL3",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUTO_PATROL3,
                                              LogResource.OPE_LOG_CAM_CLICK_AUTO_PATROL3 });

                //OPE_LOG_CAM_CLICK_AUTO_PATROL4
                _resources.Add("OPE_LOG_CAM_CLICK_AUTO_PATROL4",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUTO_PATROL4,
                                              LogResource.OPE_LOG_CAM_CLICK_AUTO_PATROL4 });

                //OPE_LOG_CAM_CLICK_AUTO_SORT
                _resources.Add("OPE_LOG_CAM_CLICK_AUTO_SORT",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUTO_SORT,
                                              LogResource.OPE_LOG_CAM_CLICK_AUTO_SORT });

                //OPE_LOG_CAM_CLICK_AUX1_CLOSE
                _resources.Add("OPE_LOG_CAM_CLICK_AUX1_CLOSE",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUX1_CLOSE,
                                              LogResource.OPE_LOG_CAM_CLICK_AUX1_CLOSE });

                //OPE_LOG_CAM_CLICK_AUX1_OPEN
                _resources.Add("OPE_LOG_CAM_CLICK_AUX1_OPEN",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUX1_OPEN,
                                              LogResource.OPE_LOG_CAM_CLICK_AUX1_OPEN });

                //OPE_LOG_CAM_CLICK_AUX2_CLOSE
                _resources.Add("OPE_LOG_CAM_CLICK_AUX2_CLOSE",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUX2_CLOSE,
                                              LogResource.OPE_LOG_CAM_CLICK_AUX2_CLOSE });

                //OPE_LOG_CAM_CLICK_AUX2_OPEN
                _resources.Add("OPE_LOG_CAM_CLICK_AUX2_OPEN",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUX2_OPEN,
                                              LogResource.OPE_LOG_CAM_CLICK_AUX2_OPEN });

                //OPE_LOG_CAM_CLICK_AUX3_CLOSE
                _resources.Add("OPE_LOG_CAM_CLICK_AUX3_CLOSE",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUX3_CLOSE,
                                              LogResource.OPE_LOG_CAM_CLICK_AUX3_CLOSE });

                //OPE_LOG_CAM_CLICK_AUX3_OPEN
                _resources.Add("OPE_LOG_CAM_CLICK_AUX3_OPEN",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_AUX3_OPEN,
                                              LogResource.OPE_LOG_CAM_CLICK_AUX3_OPEN });

                //OPE_LOG_CAM_CLICK_BRIGHT_DARK
                _resources.Add("OPE_LOG_CAM_CLICK_BRIGHT_DARK",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_BRIGHT_DARK,
                                              LogResource.OPE_LOG_CAM_CLICK_BRIGHT_DARK });

                //OPE_LOG_CAM_CLICK_BRIGHT_LIGHT
                _resources.Add("OPE_LOG_CAM_CLICK_BRIGHT_LIGHT",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_BRIGHT_LIGHT,
                                              LogResource.OPE_LOG_CAM_CLICK_BRIGHT_LIGHT });

                //OPE_LOG_CAM_CLICK_BRIGHT_STANDARD
                _resources.Add("OPE_LOG_CAM_CLICK_BRIGHT_STANDARD",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_BRIGHT_STANDARD,
                                              LogResource.OPE_LOG_CAM_CLICK_BRIGHT_STANDARD });

                //OPE_LOG_CAM_CLICK_COMPENSATION_OFF
                _resources.Add("OPE_LOG_CAM_CLICK_COMPENSATION_OFF",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_COMPENSATION_OFF,
                                              LogResource.OPE_LOG_CAM_CLICK_COMPENSATION_OFF });

                //OPE_LOG_CAM_CLICK_COMPENSATION_ON
                _resources.Add("OPE_LOG_CAM_CLICK_COMPENSATION_ON",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_COMPENSATION_ON,
                                              LogResource.OPE_LOG_CAM_CLICK_COMPENSATION_ON });

                //OPE_LOG_CAM_CLICK_END_AUTO
                _resources.Add("OPE_LOG_CAM_CLICK_END_AUTO",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_END_AUTO,
                                              LogResource.OPE_LOG_CAM_CLICK_END_AUTO });

                //OPE_LOG_CAM_CLICK_FOCUS_AUTO
                _resources.Add("OPE_LOG_CAM_CLICK_FOCUS_AUTO",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_FOCUS_AUTO,
                                              LogResource.OPE_LOG_CAM_CLICK_FOCUS_AUTO });

                //OPE_LOG_CAM_CLICK_FOCUS_LONG
                _resources.Add("OPE_LOG_CAM_CLICK_FOCUS_LONG",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_FOCUS_LONG,
                                              LogResource.OPE_LOG_CAM_CLICK_FOCUS_LONG });

                //OPE_LOG_CAM_CLICK_FOCUS_NEAR
                _resources.Add("OPE_LOG_CAM_CLICK_FOCUS_NEAR",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_FOCUS_NEAR,
                                              LogResource.OPE_LOG_CAM_CLICK_FOCUS_NEAR });

                //OPE_LOG_CAM_CLICK_PAN-TILT
                _resources.Add("OPE_LOG_CAM_CLICK_PAN-TILT",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_PAN_TILT,
                                              LogResource.OPE_LOG_CAM_CLICK_PAN_TILT });

                //OPE_LOG_CAM_CLICK_PRESET
                _resources.Add("OPE_LOG_CAM_CLICK_PRESET",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_PRESET,
                                              LogResource.OPE_LOG_CAM_CLICK_PRESET });

                //OPE_LOG_CAM_CLICK_PRESET_RESIST
                _resources.Add("OPE_LOG_CAM_CLICK_PRESET_RESIST",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_PRESET_RESIST,
                                              LogResource.OPE_LOG_CAM_CLICK_PRESET_RESIST });

                //OPE_LOG_CAM_CLICK_PRESET_SEQUENCE
                _resources.Add("OPE_LOG_CAM_CLICK_PRESET_SEQUENCE",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_PRESET_SEQUENCE,
                                              LogResource.OPE_LOG_CAM_CLICK_PRESET_SEQUENCE });

                //OPE_LOG_CAM_CLICK_PRIVACY_MODE_OFF
                _resources.Add("OPE_LOG_CAM_CLICK_PRIVACY_MODE_OFF",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_PRIVACY_MODE_OFF,
                                              LogResource.OPE_LOG_CAM_CLICK_PRIVACY_MODE_OFF });

                //OPE_LOG_CAM_CLICK_PRIVACY_MODE_ON
                _resources.Add("OPE_LOG_CAM_CLICK_PRIVACY_MODE_ON",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_PRIVACY_MODE_ON,
                                              LogResource.OPE_LOG_CAM_CLICK_PRIVACY_MODE_ON });


                //OPE_LOG_CAM_CLICK_SUPERDYNAMIC_OFF
                _resources.Add("OPE_LOG_CAM_CLICK_SUPERDYNAMIC_OFF",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_SUPERDYNAMIC_OFF,
                                              LogResource.OPE_LOG_CAM_CLICK_SUPERDYNAMIC_OFF });

                //OPE_LOG_CAM_CLICK_SUPERDYNAMIC_ON
                _resources.Add("OPE_LOG_CAM_CLICK_SUPERDYNAMIC_ON",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_SUPERDYNAMIC_ON,
                                              LogResource.OPE_LOG_CAM_CLICK_SUPERDYNAMIC_ON });

                //OPE_LOG_CAM_CLICK_ZOOM_MINUS
                _resources.Add("OPE_LOG_CAM_CLICK_ZOOM_MINUS",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_ZOOM_MINUS,
                                              LogResource.OPE_LOG_CAM_CLICK_ZOOM_MINUS });

                //OPE_LOG_CAM_CLICK_ZOOM_PLUS
                _resources.Add("OPE_LOG_CAM_CLICK_ZOOM_PLUS",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_ZOOM_PLUS,
                                              LogResource.OPE_LOG_CAM_CLICK_ZOOM_PLUS });

                //OPE_LOG_CAM_CLICK_ZOOM_RESET
                _resources.Add("OPE_LOG_CAM_CLICK_ZOOM_RESET",
                         new List<string>() { LogResource.OPE_LOG_CAM_CLICK_ZOOM_RESET,
                                              LogResource.OPE_LOG_CAM_CLICK_ZOOM_RESET });

                //OPE_LOG_CAM_DRAG_ZOOM
                _resources.Add("OPE_LOG_CAM_DRAG_ZOOM",
                         new List<string>() { LogResource.OPE_LOG_CAM_DRAG_ZOOM,
                                              LogResource.OPE_LOG_CAM_DRAG_ZOOM });

                //OPE_LOG_CLEAR
                _resources.Add("OPE_LOG_CLEAR",
                         new List<string>() { LogResource.OPE_LOG_CLEAR,
                                              LogResource.OPE_LOG_CLEAR });

                //OPE_LOG_CU_CAM_STICK_PAN-TILT
                _resources.Add("OPE_LOG_CU_CAM_STICK_PAN-TILT",
                         new List<string>() { LogResource.OPE_LOG_CU_CAM_STICK_PAN_TILT,
                                              LogResource.OPE_LOG_CU_CAM_STICK_PAN_TILT });

                //OPE_LOG_DISP_FULL_SCREEN
                _resources.Add("OPE_LOG_DISP_FULL_SCREEN",
                         new List<string>() { LogResource.OPE_LOG_DISP_FULL_SCREEN,
                                              LogResource.OPE_LOG_DISP_FULL_SCREEN });

                //OPE_LOG_DISP_HELP_VERSION
                _resources.Add("OPE_LOG_DISP_HELP_VERSION",
                         new List<string>() { LogResource.OPE_LOG_DISP_HELP_VERSION,
                                              LogResource.OPE_LOG_DISP_HELP_VERSION });

                //OPE_LOG_DISP_INFORMATION_OFF
                _resources.Add("OPE_LOG_DISP_INFORMATION_OFF",
                         new List<string>() { LogResource.OPE_LOG_DISP_INFORMATION_OFF,
                                              LogResource.OPE_LOG_DISP_INFORMATION_OFF });

                //OPE_LOG_DISP_INFORMATION_ON
                _resources.Add("OPE_LOG_DISP_INFORMATION_ON",
                         new List<string>() { LogResource.OPE_LOG_DISP_INFORMATION_ON,
                                              LogResource.OPE_LOG_DISP_INFORMATION_ON });

                //OPE_LOG_DISP_LIVE_MONITOR
                _resources.Add("OPE_LOG_DISP_LIVE_MONITOR",
                         new List<string>() { LogResource.OPE_LOG_DISP_LIVE_MONITOR,
                                              LogResource.OPE_LOG_DISP_LIVE_MONITOR });

                //OPE_LOG_DISP_MAP_MONITOR
                _resources.Add("OPE_LOG_DISP_MAP_MONITOR",
                         new List<string>() { LogResource.OPE_LOG_DISP_MAP_MONITOR,
                                              LogResource.OPE_LOG_DISP_MAP_MONITOR });

                //OPE_LOG_DISP_ONE_MODE
                _resources.Add("OPE_LOG_DISP_ONE_MODE",
                         new List<string>() { LogResource.OPE_LOG_DISP_ONE_MODE,
                                              LogResource.OPE_LOG_DISP_ONE_MODE });

                //OPE_LOG_DISP_OPERATIONPANEL_OFF
                _resources.Add("OPE_LOG_DISP_OPERATIONPANEL_OFF",
                         new List<string>() { LogResource.OPE_LOG_DISP_OPERATIONPANEL_OFF,
                                              LogResource.OPE_LOG_DISP_OPERATIONPANEL_OFF });

                //OPE_LOG_DISP_OPERATIONPANEL_ON
                _resources.Add("OPE_LOG_DISP_OPERATIONPANEL_ON",
                         new List<string>() { LogResource.OPE_LOG_DISP_OPERATIONPANEL_ON,
                                              LogResource.OPE_LOG_DISP_OPERATIONPANEL_ON });

                //OPE_LOG_DISP_REPORTING
                _resources.Add("OPE_LOG_DISP_REPORTING",
                         new List<string>() { LogResource.OPE_LOG_DISP_REPORTING,
                                              LogResource.OPE_LOG_DISP_REPORTING });

                //OPE_LOG_DISP_SCREEN_1
                _resources.Add("OPE_LOG_DISP_SCREEN_1",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_1,
                                              LogResource.OPE_LOG_DISP_SCREEN_1 });

                //OPE_LOG_DISP_SCREEN_10
                _resources.Add("OPE_LOG_DISP_SCREEN_10",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_10,
                                              LogResource.OPE_LOG_DISP_SCREEN_10 });

                //OPE_LOG_DISP_SCREEN_13
                _resources.Add("OPE_LOG_DISP_SCREEN_13",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_13,
                                              LogResource.OPE_LOG_DISP_SCREEN_13 });

                //OPE_LOG_DISP_SCREEN_16
                _resources.Add("OPE_LOG_DISP_SCREEN_16",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_16,
                                              LogResource.OPE_LOG_DISP_SCREEN_16 });

                //OPE_LOG_DISP_SCREEN_25
                _resources.Add("OPE_LOG_DISP_SCREEN_25",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_25,
                                              LogResource.OPE_LOG_DISP_SCREEN_25 });

                //OPE_LOG_DISP_SCREEN_36
                _resources.Add("OPE_LOG_DISP_SCREEN_36",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_36,
                                              LogResource.OPE_LOG_DISP_SCREEN_36 });

                //OPE_LOG_DISP_SCREEN_3A
                _resources.Add("OPE_LOG_DISP_SCREEN_3A",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_3A,
                                              LogResource.OPE_LOG_DISP_SCREEN_3A });

                //OPE_LOG_DISP_SCREEN_3B
                _resources.Add("OPE_LOG_DISP_SCREEN_3B",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_3B,
                                              LogResource.OPE_LOG_DISP_SCREEN_3B });

                //OPE_LOG_DISP_SCREEN_4
                _resources.Add("OPE_LOG_DISP_SCREEN_4",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_4,
                                              LogResource.OPE_LOG_DISP_SCREEN_4 });

                //OPE_LOG_DISP_SCREEN_49
                _resources.Add("OPE_LOG_DISP_SCREEN_49",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_49,
                                              LogResource.OPE_LOG_DISP_SCREEN_49 });

                //OPE_LOG_DISP_SCREEN_4A
                _resources.Add("OPE_LOG_DISP_SCREEN_4A",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_4A,
                                              LogResource.OPE_LOG_DISP_SCREEN_4A });

                //OPE_LOG_DISP_SCREEN_4B
                _resources.Add("OPE_LOG_DISP_SCREEN_4B",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_4B,
                                              LogResource.OPE_LOG_DISP_SCREEN_4B });

                //OPE_LOG_DISP_SCREEN_4C
                _resources.Add("OPE_LOG_DISP_SCREEN_4C",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_4C,
                                              LogResource.OPE_LOG_DISP_SCREEN_4C });

                //OPE_LOG_DISP_SCREEN_4D
                _resources.Add("OPE_LOG_DISP_SCREEN_4D",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_4D,
                                              LogResource.OPE_LOG_DISP_SCREEN_4D });

                //OPE_LOG_DISP_SCREEN_6
                _resources.Add("OPE_LOG_DISP_SCREEN_6",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_6,
                                              LogResource.OPE_LOG_DISP_SCREEN_6 });

                //OPE_LOG_DISP_SCREEN_64
                _resources.Add("OPE_LOG_DISP_SCREEN_64",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_64,
                                              LogResource.OPE_LOG_DISP_SCREEN_64 });

                //OPE_LOG_DISP_SCREEN_7
                _resources.Add("OPE_LOG_DISP_SCREEN_7",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_7,
                                              LogResource.OPE_LOG_DISP_SCREEN_7 });

                //OPE_LOG_DISP_SCREEN_9
                _resources.Add("OPE_LOG_DISP_SCREEN_9",
                         new List<string>() { LogResource.OPE_LOG_DISP_SCREEN_9,
                                              LogResource.OPE_LOG_DISP_SCREEN_9 });

                //OPE_LOG_DISP_SEARCH
                _resources.Add("OPE_LOG_DISP_SEARCH",
                         new List<string>() { LogResource.OPE_LOG_DISP_SEARCH,
                                              LogResource.OPE_LOG_DISP_SEARCH });

                //OPE_LOG_DISP_SELECT_FRAME
                _resources.Add("OPE_LOG_DISP_SELECT_FRAME",
                         new List<string>() { LogResource.OPE_LOG_DISP_SELECT_FRAME,
                                              LogResource.OPE_LOG_DISP_SELECT_FRAME });

                //OPE_LOG_DOWN_CLICK_START
                _resources.Add("OPE_LOG_DOWN_CLICK_START",
                         new List<string>() { LogResource.OPE_LOG_DOWN_CLICK_START,
                                              LogResource.OPE_LOG_DOWN_CLICK_START });

                //OPE_LOG_DOWNLOAD
                _resources.Add("OPE_LOG_DOWNLOAD",
                         new List<string>() { LogResource.OPE_LOG_DOWNLOAD,
                                              LogResource.OPE_LOG_DOWNLOAD });

                //OPE_LOG_EQUIP_CLICK_CAMERA_ICON
                _resources.Add("OPE_LOG_EQUIP_CLICK_CAMERA_ICON",
                         new List<string>() { LogResource.OPE_LOG_EQUIP_CLICK_CAMERA_ICON,
                                              LogResource.OPE_LOG_EQUIP_CLICK_CAMERA_ICON });

                //OPE_LOG_EQUIP_CLICK_RESET_ICON
                _resources.Add("OPE_LOG_EQUIP_CLICK_RESET_ICON",
                         new List<string>() { LogResource.OPE_LOG_EQUIP_CLICK_RESET_ICON,
                                              LogResource.OPE_LOG_EQUIP_CLICK_RESET_ICON });

                //OPE_LOG_EQUIP_CLICK_START_BROWSER
                _resources.Add("OPE_LOG_EQUIP_CLICK_START_BROWSER",
                         new List<string>() { LogResource.OPE_LOG_EQUIP_CLICK_START_BROWSER,
                                              LogResource.OPE_LOG_EQUIP_CLICK_START_BROWSER });

                //OPE_LOG_EVENT_SEARCH_START
                _resources.Add("OPE_LOG_EVENT_SEARCH_START",
                         new List<string>() { LogResource.OPE_LOG_EVENT_SEARCH_START,
                                              LogResource.OPE_LOG_EVENT_SEARCH_START });

                //OPE_LOG_EVENT_SERCH_PLAY
                _resources.Add("OPE_LOG_EVENT_SERCH_PLAY",
                         new List<string>() { LogResource.OPE_LOG_EVENT_SERCH_PLAY,
                                              LogResource.OPE_LOG_EVENT_SERCH_PLAY });

                //OPE_LOG_FACE_FRAME
                _resources.Add("OPE_LOG_FACE_FRAME",
                         new List<string>() { LogResource.OPE_LOG_FACE_FRAME,
                                              LogResource.OPE_LOG_FACE_FRAME });

                //OPE_LOG_FACE_NOT_FRAME
                _resources.Add("OPE_LOG_FACE_NOT_FRAME",
                         new List<string>() { LogResource.OPE_LOG_FACE_NOT_FRAME,
                                              LogResource.OPE_LOG_FACE_NOT_FRAME });

                //OPE_LOG_FACEMATCHING_ALARM_REPORT
                _resources.Add("OPE_LOG_FACEMATCHING_ALARM_REPORT",
                         new List<string>() { LogResource.OPE_LOG_FACEMATCHING_ALARM_REPORT,
                                              LogResource.OPE_LOG_FACEMATCHING_ALARM_REPORT });

                //OPE_LOG_FACEMATCHING_CLICK_PLAY
                _resources.Add("OPE_LOG_FACEMATCHING_CLICK_PLAY",
                         new List<string>() { LogResource.OPE_LOG_FACEMATCHING_CLICK_PLAY,
                                              LogResource.OPE_LOG_FACEMATCHING_CLICK_PLAY });

                //OPE_LOG_FACEMATCHING_CLICK_REGIST
                _resources.Add("OPE_LOG_FACEMATCHING_CLICK_REGIST",
                         new List<string>() { LogResource.OPE_LOG_FACEMATCHING_CLICK_REGIST,
                                              LogResource.OPE_LOG_FACEMATCHING_CLICK_REGIST });

                //OPE_LOG_FACEMATCHING_DELALARM
                _resources.Add("OPE_LOG_FACEMATCHING_DELALARM",
                         new List<string>() { LogResource.OPE_LOG_FACEMATCHING_DELALARM,
                                              LogResource.OPE_LOG_FACEMATCHING_DELALARM });

                //OPE_LOG_FACEMATCHING_DETECT_CLICK_SEARCH
                _resources.Add("OPE_LOG_FACEMATCHING_DETECT_CLICK_SEARCH",
                         new List<string>() { LogResource.OPE_LOG_FACEMATCHING_DETECT_CLICK_SEARCH,
                                              LogResource.OPE_LOG_FACEMATCHING_DETECT_CLICK_SEARCH });

                //OPE_LOG_FACEMATCHING_EVENT_CLICK_SEARCH
                _resources.Add("OPE_LOG_FACEMATCHING_EVENT_CLICK_SEARCH",
                         new List<string>() { LogResource.OPE_LOG_FACEMATCHING_EVENT_CLICK_SEARCH,
                                              LogResource.OPE_LOG_FACEMATCHING_EVENT_CLICK_SEARCH });

                //OPE_LOG_FACEMATCHING_REPO_CLICK_SEARCH
                _resources.Add("OPE_LOG_FACEMATCHING_REPO_CLICK_SEARCH",
                         new List<string>() { LogResource.OPE_LOG_FACEMATCHING_REPO_CLICK_SEARCH,
                                              LogResource.OPE_LOG_FACEMATCHING_REPO_CLICK_SEARCH });

                //OPE_LOG_FACEMATCHING_SAVE_IMAGE
                _resources.Add("OPE_LOG_FACEMATCHING_SAVE_IMAGE",
                         new List<string>() { LogResource.OPE_LOG_FACEMATCHING_SAVE_IMAGE,
                                              LogResource.OPE_LOG_FACEMATCHING_SAVE_IMAGE });

                //OPE_LOG_FILE_CONVERSION
                _resources.Add("OPE_LOG_FILE_CONVERSION",
                         new List<string>() { LogResource.OPE_LOG_FILE_CONVERSION,
                                              LogResource.OPE_LOG_FILE_CONVERSION });

                //OPE_LOG_FILE_END
                _resources.Add("OPE_LOG_FILE_END",
                         new List<string>() { LogResource.OPE_LOG_FILE_END,
                                              LogResource.OPE_LOG_FILE_END });

                //OPE_LOG_FISHEYE_CONTROL
                _resources.Add("OPE_LOG_FISHEYE_CONTROL",
                         new List<string>() { LogResource.OPE_LOG_FISHEYE_CONTROL,
                                              LogResource.OPE_LOG_FISHEYE_CONTROL });

                //OPE_LOG_FISHEYE_CROPPOS
                _resources.Add("OPE_LOG_FISHEYE_CROPPOS",
                         new List<string>() { LogResource.OPE_LOG_FISHEYE_CROPPOS,
                                              LogResource.OPE_LOG_FISHEYE_CROPPOS });

                //OPE_LOG_FISHEYE_DEC_1PTZ
                _resources.Add("OPE_LOG_FISHEYE_DEC_1PTZ",
                         new List<string>() { LogResource.OPE_LOG_FISHEYE_DEC_1PTZ,
                                              LogResource.OPE_LOG_FISHEYE_DEC_1PTZ });

                //OPE_LOG_FISHEYE_DEC_4PTZ
                _resources.Add("OPE_LOG_FISHEYE_DEC_4PTZ",
                         new List<string>() { LogResource.OPE_LOG_FISHEYE_DEC_4PTZ,
                                              LogResource.OPE_LOG_FISHEYE_DEC_4PTZ });

                //OPE_LOG_FISHEYE_DEC_FISHEYE
                _resources.Add("OPE_LOG_FISHEYE_DEC_FISHEYE",
                         new List<string>() { LogResource.OPE_LOG_FISHEYE_DEC_FISHEYE,
                                              LogResource.OPE_LOG_FISHEYE_DEC_FISHEYE });

                //OPE_LOG_FIVE_CROPPING
                _resources.Add("OPE_LOG_FIVE_CROPPING",
                         new List<string>() { LogResource.OPE_LOG_FIVE_CROPPING,
                                              LogResource.OPE_LOG_FIVE_CROPPING });

                //OPE_LOG_FORMNAME_ALARM
                _resources.Add("OPE_LOG_FORMNAME_ALARM",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_ALARM,
                                              LogResource.OPE_LOG_FORMNAME_ALARM });

                //OPE_LOG_FORMNAME_FACEMATCHING
                _resources.Add("OPE_LOG_FORMNAME_FACEMATCHING",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_FACEMATCHING,
                                              LogResource.OPE_LOG_FORMNAME_FACEMATCHING });

                //OPE_LOG_FORMNAME_FACEWINDOW
                _resources.Add("OPE_LOG_FORMNAME_FACEWINDOW",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_FACEWINDOW,
                                              LogResource.OPE_LOG_FORMNAME_FACEWINDOW });

                //OPE_LOG_FORMNAME_FULLSCREEN
                _resources.Add("OPE_LOG_FORMNAME_FULLSCREEN",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_FULLSCREEN,
                                              LogResource.OPE_LOG_FORMNAME_FULLSCREEN });

                //OPE_LOG_FORMNAME_INPUTDIALOG
                _resources.Add("OPE_LOG_FORMNAME_INPUTDIALOG",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_INPUTDIALOG,
                                              LogResource.OPE_LOG_FORMNAME_INPUTDIALOG });

                //OPE_LOG_FORMNAME_LIVEMAIN
                _resources.Add("OPE_LOG_FORMNAME_LIVEMAIN",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_LIVEMAIN,
                                              LogResource.OPE_LOG_FORMNAME_LIVEMAIN });

                //OPE_LOG_FORMNAME_MAIN
                _resources.Add("OPE_LOG_FORMNAME_MAIN",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_MAIN,
                                              LogResource.OPE_LOG_FORMNAME_MAIN });

                //OPE_LOG_FORMNAME_MAP
                _resources.Add("OPE_LOG_FORMNAME_MAP",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_MAP,
                                              LogResource.OPE_LOG_FORMNAME_MAP });

                //OPE_LOG_FORMNAME_PASWWAD
                _resources.Add("OPE_LOG_FORMNAME_PASWWAD",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_PASWWAD,
                                              LogResource.OPE_LOG_FORMNAME_PASWWAD });

                //OPE_LOG_FORMNAME_POS_CAMERA_PANEL
                _resources.Add("OPE_LOG_FORMNAME_POS_CAMERA_PANEL",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_POS_CAMERA_PANEL,
                                              LogResource.OPE_LOG_FORMNAME_POS_CAMERA_PANEL });

                //OPE_LOG_FORMNAME_POS_EXPORT_FORM
                _resources.Add("OPE_LOG_FORMNAME_POS_EXPORT_FORM",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_POS_EXPORT_FORM,
                                              LogResource.OPE_LOG_FORMNAME_POS_EXPORT_FORM });

                //OPE_LOG_FORMNAME_POS_PRINT_FORM
                _resources.Add("OPE_LOG_FORMNAME_POS_PRINT_FORM",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_POS_PRINT_FORM,
                                              LogResource.OPE_LOG_FORMNAME_POS_PRINT_FORM });

                //OPE_LOG_FORMNAME_POS_SEARCH
                _resources.Add("OPE_LOG_FORMNAME_POS_SEARCH",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_POS_SEARCH,
                                              LogResource.OPE_LOG_FORMNAME_POS_SEARCH });

                //OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL
                _resources.Add("OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL,
                                              LogResource.OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL });

                //OPE_LOG_FORMNAME_REPORTING
                _resources.Add("OPE_LOG_FORMNAME_REPORTING",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_REPORTING,
                                              LogResource.OPE_LOG_FORMNAME_REPORTING });

                //OPE_LOG_FORMNAME_SEARCH
                _resources.Add("OPE_LOG_FORMNAME_SEARCH",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_SEARCH,
                                              LogResource.OPE_LOG_FORMNAME_SEARCH });

                //OPE_LOG_FORMNAME_SEARCHRESULT
                _resources.Add("OPE_LOG_FORMNAME_SEARCHRESULT",
                         new List<string>() { LogResource.OPE_LOG_FORMNAME_SEARCHRESULT,
                                              LogResource.OPE_LOG_FORMNAME_SEARCHRESULT });

                //OPE_LOG_GRAPH_SAVE
                _resources.Add("OPE_LOG_GRAPH_SAVE",
                         new List<string>() { LogResource.OPE_LOG_GRAPH_SAVE,
                                              LogResource.OPE_LOG_GRAPH_SAVE });

                //OPE_LOG_GRP_CLICK_ICON
                _resources.Add("OPE_LOG_GRP_CLICK_ICON",
                         new List<string>() { LogResource.OPE_LOG_GRP_CLICK_ICON,
                                              LogResource.OPE_LOG_GRP_CLICK_ICON });

                //OPE_LOG_IMG_PRINT
                _resources.Add("OPE_LOG_IMG_PRINT",
                         new List<string>() { LogResource.OPE_LOG_IMG_PRINT,
                                              LogResource.OPE_LOG_IMG_PRINT });

                //OPE_LOG_IMG_SAVE
                _resources.Add("OPE_LOG_IMG_SAVE",
                         new List<string>() { LogResource.OPE_LOG_IMG_SAVE,
                                              LogResource.OPE_LOG_IMG_SAVE });

                //OPE_LOG_KNOWWHO_DETAIL
                _resources.Add("OPE_LOG_KNOWWHO_DETAIL",
                         new List<string>() { LogResource.OPE_LOG_KNOWWHO_DETAIL,
                                              LogResource.OPE_LOG_KNOWWHO_DETAIL });

                //OPE_LOG_KNOWWHO_DETAIL_OUTPUT
                _resources.Add("OPE_LOG_KNOWWHO_DETAIL_OUTPUT",
                         new List<string>() { LogResource.OPE_LOG_KNOWWHO_DETAIL_OUTPUT,
                                              LogResource.OPE_LOG_KNOWWHO_DETAIL_OUTPUT });

                //OPE_LOG_KNOWWHO_LIST_OUTPUT
                _resources.Add("OPE_LOG_KNOWWHO_LIST_OUTPUT",
                         new List<string>() { LogResource.OPE_LOG_KNOWWHO_LIST_OUTPUT,
                                              LogResource.OPE_LOG_KNOWWHO_LIST_OUTPUT });

                //OPE_LOG_KNOWWHO_START
                _resources.Add("OPE_LOG_KNOWWHO_START",
                         new List<string>() { LogResource.OPE_LOG_KNOWWHO_START,
                                              LogResource.OPE_LOG_KNOWWHO_START });

                //OPE_LOG_LIVE_CANCEL_ALARM
                _resources.Add("OPE_LOG_LIVE_CANCEL_ALARM",
                         new List<string>() { LogResource.OPE_LOG_LIVE_CANCEL_ALARM,
                                              LogResource.OPE_LOG_LIVE_CANCEL_ALARM });

                //OPE_LOG_LIVE_CHANGE_GROUP
                _resources.Add("OPE_LOG_LIVE_CHANGE_GROUP",
                         new List<string>() { LogResource.OPE_LOG_LIVE_CHANGE_GROUP,
                                              LogResource.OPE_LOG_LIVE_CHANGE_GROUP });

                //OPE_LOG_LIVE_CHANGE_SEQUENCE
                _resources.Add("OPE_LOG_LIVE_CHANGE_SEQUENCE",
                         new List<string>() { LogResource.OPE_LOG_LIVE_CHANGE_SEQUENCE,
                                              LogResource.OPE_LOG_LIVE_CHANGE_SEQUENCE });

                //OPE_LOG_LIVE_FULL_SCREEN
                _resources.Add("OPE_LOG_LIVE_FULL_SCREEN",
                         new List<string>() { LogResource.OPE_LOG_LIVE_FULL_SCREEN,
                                              LogResource.OPE_LOG_LIVE_FULL_SCREEN });

                //OPE_LOG_LIVE_FULL_SCREEN_OFF
                _resources.Add("OPE_LOG_LIVE_FULL_SCREEN_OFF",
                         new List<string>() { LogResource.OPE_LOG_LIVE_FULL_SCREEN_OFF,
                                              LogResource.OPE_LOG_LIVE_FULL_SCREEN_OFF });

                //OPE_LOG_LIVE_INFORMATION_CAMERA_OFF
                _resources.Add("OPE_LOG_LIVE_INFORMATION_CAMERA_OFF",
                         new List<string>() { LogResource.OPE_LOG_LIVE_INFORMATION_CAMERA_OFF,
                                              LogResource.OPE_LOG_LIVE_INFORMATION_CAMERA_OFF });

                //OPE_LOG_LIVE_INFORMATION_CAMERA_ON
                _resources.Add("OPE_LOG_LIVE_INFORMATION_CAMERA_ON",
                         new List<string>() { LogResource.OPE_LOG_LIVE_INFORMATION_CAMERA_ON,
                                              LogResource.OPE_LOG_LIVE_INFORMATION_CAMERA_ON });

                //OPE_LOG_LIVE_INFORMATION_GROUP_OFF
                _resources.Add("OPE_LOG_LIVE_INFORMATION_GROUP_OFF",
                         new List<string>() { LogResource.OPE_LOG_LIVE_INFORMATION_GROUP_OFF,
                                              LogResource.OPE_LOG_LIVE_INFORMATION_GROUP_OFF });

                //OPE_LOG_LIVE_INFORMATION_GROUP_ON
                _resources.Add("OPE_LOG_LIVE_INFORMATION_GROUP_ON",
                         new List<string>() { LogResource.OPE_LOG_LIVE_INFORMATION_GROUP_ON,
                                              LogResource.OPE_LOG_LIVE_INFORMATION_GROUP_ON });

                //OPE_LOG_LIVE_START_SEQUENCE
                _resources.Add("OPE_LOG_LIVE_START_SEQUENCE",
                         new List<string>() { LogResource.OPE_LOG_LIVE_START_SEQUENCE,
                                              LogResource.OPE_LOG_LIVE_START_SEQUENCE });

                //OPE_LOG_LIVE_STOP_SEQUENCE
                _resources.Add("OPE_LOG_LIVE_STOP_SEQUENCE",
                         new List<string>() { LogResource.OPE_LOG_LIVE_STOP_SEQUENCE,
                                              LogResource.OPE_LOG_LIVE_STOP_SEQUENCE });

                //OPE_LOG_LIVE_WINDOW_CLAUSE
                _resources.Add("OPE_LOG_LIVE_WINDOW_CLAUSE",
                         new List<string>() { LogResource.OPE_LOG_LIVE_WINDOW_CLAUSE,
                                              LogResource.OPE_LOG_LIVE_WINDOW_CLAUSE });

                //OPE_LOG_LOG_IN
                _resources.Add("OPE_LOG_LOG_IN",
                         new List<string>() { LogResource.OPE_LOG_LOG_IN,
                                              LogResource.OPE_LOG_LOG_IN });

                //OPE_LOG_LOG_OUT
                _resources.Add("OPE_LOG_LOG_OUT",
                         new List<string>() { LogResource.OPE_LOG_LOG_OUT,
                                              LogResource.OPE_LOG_LOG_OUT });

                //OPE_LOG_MAP_CLICK_CAM_ICON
                _resources.Add("OPE_LOG_MAP_CLICK_CAM_ICON",
                         new List<string>() { LogResource.OPE_LOG_MAP_CLICK_CAM_ICON,
                                              LogResource.OPE_LOG_MAP_CLICK_CAM_ICON });

                //OPE_LOG_MAP_CLICK_MAP_ICON
                _resources.Add("OPE_LOG_MAP_CLICK_MAP_ICON",
                         new List<string>() { LogResource.OPE_LOG_MAP_CLICK_MAP_ICON,
                                              LogResource.OPE_LOG_MAP_CLICK_MAP_ICON });

                //OPE_LOG_MENU_CONTROLPANEL_OFF
                _resources.Add("OPE_LOG_MENU_CONTROLPANEL_OFF",
                         new List<string>() { LogResource.OPE_LOG_MENU_CONTROLPANEL_OFF,
                                              LogResource.OPE_LOG_MENU_CONTROLPANEL_OFF });

                //OPE_LOG_MENU_CONTROLPANEL_ON
                _resources.Add("OPE_LOG_MENU_CONTROLPANEL_ON",
                         new List<string>() { LogResource.OPE_LOG_MENU_CONTROLPANEL_ON,
                                              LogResource.OPE_LOG_MENU_CONTROLPANEL_ON });

                //OPE_LOG_MIC_OFF
                _resources.Add("OPE_LOG_MIC_OFF",
                         new List<string>() { LogResource.OPE_LOG_MIC_OFF,
                                              LogResource.OPE_LOG_MIC_OFF });

                //OPE_LOG_MIC_ON
                _resources.Add("OPE_LOG_MIC_ON",
                         new List<string>() { LogResource.OPE_LOG_MIC_ON,
                                              LogResource.OPE_LOG_MIC_ON });

                //OPE_LOG_NOTICE_PLAY_ALARM_LOG
                _resources.Add("OPE_LOG_NOTICE_PLAY_ALARM_LOG",
                         new List<string>() { LogResource.OPE_LOG_NOTICE_PLAY_ALARM_LOG,
                                              LogResource.OPE_LOG_NOTICE_PLAY_ALARM_LOG });

                //OPE_LOG_ONE_CROPPING
                _resources.Add("OPE_LOG_ONE_CROPPING",
                         new List<string>() { LogResource.OPE_LOG_ONE_CROPPING,
                                              LogResource.OPE_LOG_ONE_CROPPING });

                //OPE_LOG_PASS_CLICK_OK
                _resources.Add("OPE_LOG_PASS_CLICK_OK",
                         new List<string>() { LogResource.OPE_LOG_PASS_CLICK_OK,
                                              LogResource.OPE_LOG_PASS_CLICK_OK });

                //OPE_LOG_PC_MOR_OFF
                _resources.Add("OPE_LOG_PC_MOR_OFF",
                         new List<string>() { LogResource.OPE_LOG_PC_MOR_OFF,
                                              LogResource.OPE_LOG_PC_MOR_OFF });

                //OPE_LOG_PC_MOR_ON
                _resources.Add("OPE_LOG_PC_MOR_ON",
                         new List<string>() { LogResource.OPE_LOG_PC_MOR_ON,
                                              LogResource.OPE_LOG_PC_MOR_ON });

                //OPE_LOG_PLUGIN
                _resources.Add("OPE_LOG_PLUGIN",
                         new List<string>() { LogResource.OPE_LOG_PLUGIN,
                                              LogResource.OPE_LOG_PLUGIN });

                //OPE_LOG_POS_ADD_SEARCH_CONDITION
                _resources.Add("OPE_LOG_POS_ADD_SEARCH_CONDITION",
                         new List<string>() { LogResource.OPE_LOG_POS_ADD_SEARCH_CONDITION,
                                              LogResource.OPE_LOG_POS_ADD_SEARCH_CONDITION });

                //OPE_LOG_POS_CAMERA_PANEL_DISP
                _resources.Add("OPE_LOG_POS_CAMERA_PANEL_DISP",
                         new List<string>() { LogResource.OPE_LOG_POS_CAMERA_PANEL_DISP,
                                              LogResource.OPE_LOG_POS_CAMERA_PANEL_DISP });

                //OPE_LOG_POS_CAMERA_SELECT_PLAY
                _resources.Add("OPE_LOG_POS_CAMERA_SELECT_PLAY",
                         new List<string>() { LogResource.OPE_LOG_POS_CAMERA_SELECT_PLAY,
                                              LogResource.OPE_LOG_POS_CAMERA_SELECT_PLAY });

                //OPE_LOG_POS_CONTROL_PANEL_MAXIMIZE
                _resources.Add("OPE_LOG_POS_CONTROL_PANEL_MAXIMIZE",
                         new List<string>() { LogResource.OPE_LOG_POS_CONTROL_PANEL_MAXIMIZE,
                                              LogResource.OPE_LOG_POS_CONTROL_PANEL_MAXIMIZE });

                //OPE_LOG_POS_CONTROL_PANEL_MINIMIZE
                _resources.Add("OPE_LOG_POS_CONTROL_PANEL_MINIMIZE",
                         new List<string>() { LogResource.OPE_LOG_POS_CONTROL_PANEL_MINIMIZE,
                                              LogResource.OPE_LOG_POS_CONTROL_PANEL_MINIMIZE });

                //OPE_LOG_POS_EXPORT_CANCEL
                _resources.Add("OPE_LOG_POS_EXPORT_CANCEL",
                         new List<string>() { LogResource.OPE_LOG_POS_EXPORT_CANCEL,
                                              LogResource.OPE_LOG_POS_EXPORT_CANCEL });

                //OPE_LOG_POS_MAIN_MONITOR_MOVE
                _resources.Add("OPE_LOG_POS_MAIN_MONITOR_MOVE",
                         new List<string>() { LogResource.OPE_LOG_POS_MAIN_MONITOR_MOVE,
                                              LogResource.OPE_LOG_POS_MAIN_MONITOR_MOVE });

                //OPE_LOG_POS_MEMO_UPDATE
                _resources.Add("OPE_LOG_POS_MEMO_UPDATE",
                         new List<string>() { LogResource.OPE_LOG_POS_MEMO_UPDATE,
                                              LogResource.OPE_LOG_POS_MEMO_UPDATE });

                //OPE_LOG_POS_MENU_PANEL_MAXIMIZE
                _resources.Add("OPE_LOG_POS_MENU_PANEL_MAXIMIZE",
                         new List<string>() { LogResource.OPE_LOG_POS_MENU_PANEL_MAXIMIZE,
                                              LogResource.OPE_LOG_POS_MENU_PANEL_MAXIMIZE });

                //OPE_LOG_POS_MENU_PANEL_MINIMIZE
                _resources.Add("OPE_LOG_POS_MENU_PANEL_MINIMIZE",
                         new List<string>() { LogResource.OPE_LOG_POS_MENU_PANEL_MINIMIZE,
                                              LogResource.OPE_LOG_POS_MENU_PANEL_MINIMIZE });

                //OPE_LOG_POS_MONITOR_MOVE
                _resources.Add("OPE_LOG_POS_MONITOR_MOVE",
                         new List<string>() { LogResource.OPE_LOG_POS_MONITOR_MOVE,
                                              LogResource.OPE_LOG_POS_MONITOR_MOVE });

                //OPE_LOG_POS_NOTES_SIZE_CHANGE
                _resources.Add("OPE_LOG_POS_NOTES_SIZE_CHANGE",
                         new List<string>() { LogResource.OPE_LOG_POS_NOTES_SIZE_CHANGE,
                                              LogResource.OPE_LOG_POS_NOTES_SIZE_CHANGE });

                //OPE_LOG_POS_OUTPUT_FILE
                _resources.Add("OPE_LOG_POS_OUTPUT_FILE",
                         new List<string>() { LogResource.OPE_LOG_POS_OUTPUT_FILE,
                                              LogResource.OPE_LOG_POS_OUTPUT_FILE });

                //OPE_LOG_POS_PLAY_CONTROL_PAUSE
                _resources.Add("OPE_LOG_POS_PLAY_CONTROL_PAUSE",
                         new List<string>() { LogResource.OPE_LOG_POS_PLAY_CONTROL_PAUSE,
                                              LogResource.OPE_LOG_POS_PLAY_CONTROL_PAUSE });

                //OPE_LOG_POS_PRINT_CANCEL
                _resources.Add("OPE_LOG_POS_PRINT_CANCEL",
                         new List<string>() { LogResource.OPE_LOG_POS_PRINT_CANCEL,
                                              LogResource.OPE_LOG_POS_PRINT_CANCEL });

                //OPE_LOG_POS_RESULT_CAMERA_PLAY
                _resources.Add("OPE_LOG_POS_RESULT_CAMERA_PLAY",
                         new List<string>() { LogResource.OPE_LOG_POS_RESULT_CAMERA_PLAY,
                                              LogResource.OPE_LOG_POS_RESULT_CAMERA_PLAY });

                //OPE_LOG_POS_RESULT_COLUMN_HIDE
                _resources.Add("OPE_LOG_POS_RESULT_COLUMN_HIDE",
                         new List<string>() { LogResource.OPE_LOG_POS_RESULT_COLUMN_HIDE,
                                              LogResource.OPE_LOG_POS_RESULT_COLUMN_HIDE });

                //OPE_LOG_POS_RESULT_COLUMN_MOVE
                _resources.Add("OPE_LOG_POS_RESULT_COLUMN_MOVE",
                         new List<string>() { LogResource.OPE_LOG_POS_RESULT_COLUMN_MOVE,
                                              LogResource.OPE_LOG_POS_RESULT_COLUMN_MOVE });

                //OPE_LOG_POS_RESULT_COLUMN_VISIBLE
                _resources.Add("OPE_LOG_POS_RESULT_COLUMN_VISIBLE",
                         new List<string>() { LogResource.OPE_LOG_POS_RESULT_COLUMN_VISIBLE,
                                              LogResource.OPE_LOG_POS_RESULT_COLUMN_VISIBLE });

                //OPE_LOG_POS_RESULT_FILTER
                _resources.Add("OPE_LOG_POS_RESULT_FILTER",
                         new List<string>() { LogResource.OPE_LOG_POS_RESULT_FILTER,
                                              LogResource.OPE_LOG_POS_RESULT_FILTER });

                //OPE_LOG_POS_RESULT_FILTER_CLEAR
                _resources.Add("OPE_LOG_POS_RESULT_FILTER_CLEAR",
                         new List<string>() { LogResource.OPE_LOG_POS_RESULT_FILTER_CLEAR,
                                              LogResource.OPE_LOG_POS_RESULT_FILTER_CLEAR });

                //OPE_LOG_POS_RESULT_SIZE_CHANGE
                _resources.Add("OPE_LOG_POS_RESULT_SIZE_CHANGE",
                         new List<string>() { LogResource.OPE_LOG_POS_RESULT_SIZE_CHANGE,
                                              LogResource.OPE_LOG_POS_RESULT_SIZE_CHANGE });

                //OPE_LOG_POS_SEARCH
                _resources.Add("OPE_LOG_POS_SEARCH",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH,
                                              LogResource.OPE_LOG_POS_SEARCH });

                //OPE_LOG_POS_SEARCH_CONDITION_DELETE
                _resources.Add("OPE_LOG_POS_SEARCH_CONDITION_DELETE",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH_CONDITION_DELETE,
                                              LogResource.OPE_LOG_POS_SEARCH_CONDITION_DELETE });

                //OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_ID
                _resources.Add("OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_ID",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_ID,
                                              LogResource.OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_ID });

                //OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_NAME
                _resources.Add("OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_NAME",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_NAME,
                                              LogResource.OPE_LOG_POS_SEARCH_CONDITION_DEPARTMENT_NAME });

                //OPE_LOG_POS_SEARCH_CONDITION_MOVE
                _resources.Add("OPE_LOG_POS_SEARCH_CONDITION_MOVE",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH_CONDITION_MOVE,
                                              LogResource.OPE_LOG_POS_SEARCH_CONDITION_MOVE });

                //OPE_LOG_POS_SEARCH_CONDITION_SELECTED
                _resources.Add("OPE_LOG_POS_SEARCH_CONDITION_SELECTED",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH_CONDITION_SELECTED,
                                              LogResource.OPE_LOG_POS_SEARCH_CONDITION_SELECTED });

                //OPE_LOG_POS_SEARCH_CONDITION_TENDER
                _resources.Add("OPE_LOG_POS_SEARCH_CONDITION_TENDER",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH_CONDITION_TENDER,
                                              LogResource.OPE_LOG_POS_SEARCH_CONDITION_TENDER });

                //OPE_LOG_POS_SEARCH_CONDITION_TRANSACTION
                _resources.Add("OPE_LOG_POS_SEARCH_CONDITION_TRANSACTION",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH_CONDITION_TRANSACTION,
                                              LogResource.OPE_LOG_POS_SEARCH_CONDITION_TRANSACTION });

                //OPE_LOG_POS_SEARCH_PANEL_DISP
                _resources.Add("OPE_LOG_POS_SEARCH_PANEL_DISP",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH_PANEL_DISP,
                                              LogResource.OPE_LOG_POS_SEARCH_PANEL_DISP });

                //OPE_LOG_POS_SEARCH_RESULT_PLAY
                _resources.Add("OPE_LOG_POS_SEARCH_RESULT_PLAY",
                         new List<string>() { LogResource.OPE_LOG_POS_SEARCH_RESULT_PLAY,
                                              LogResource.OPE_LOG_POS_SEARCH_RESULT_PLAY });

                //OPE_LOG_POS_SORT
                _resources.Add("OPE_LOG_POS_SORT",
                         new List<string>() { LogResource.OPE_LOG_POS_SORT,
                                              LogResource.OPE_LOG_POS_SORT });

                //OPE_LOG_POS_SORT_ASCEND
                _resources.Add("OPE_LOG_POS_SORT_ASCEND",
                         new List<string>() { LogResource.OPE_LOG_POS_SORT_ASCEND,
                                              LogResource.OPE_LOG_POS_SORT_ASCEND });

                //OPE_LOG_POS_SORT_DESCEND
                _resources.Add("OPE_LOG_POS_SORT_DESCEND",
                         new List<string>() { LogResource.OPE_LOG_POS_SORT_DESCEND,
                                              LogResource.OPE_LOG_POS_SORT_DESCEND });

                //OPE_LOG_POS_UPDATE_SEARCH_CONDITION
                _resources.Add("OPE_LOG_POS_UPDATE_SEARCH_CONDITION",
                         new List<string>() { LogResource.OPE_LOG_POS_UPDATE_SEARCH_CONDITION,
                                              LogResource.OPE_LOG_POS_UPDATE_SEARCH_CONDITION });

                //OPE_LOG_REP_CLICK_CONTROL
                _resources.Add("OPE_LOG_REP_CLICK_CONTROL",
                         new List<string>() { LogResource.OPE_LOG_REP_CLICK_CONTROL,
                                              LogResource.OPE_LOG_REP_CLICK_CONTROL });

                //OPE_LOG_REP_CLICK_END
                _resources.Add("OPE_LOG_REP_CLICK_END",
                         new List<string>() { LogResource.OPE_LOG_REP_CLICK_END,
                                              LogResource.OPE_LOG_REP_CLICK_END });

                //OPE_LOG_REP_CLICK_MANUAL_ALARM
                _resources.Add("OPE_LOG_REP_CLICK_MANUAL_ALARM",
                         new List<string>() { LogResource.OPE_LOG_REP_CLICK_MANUAL_ALARM,
                                              LogResource.OPE_LOG_REP_CLICK_MANUAL_ALARM });

                //OPE_LOG_REP_CLICK_PLAY
                _resources.Add("OPE_LOG_REP_CLICK_PLAY",
                         new List<string>() { LogResource.OPE_LOG_REP_CLICK_PLAY,
                                              LogResource.OPE_LOG_REP_CLICK_PLAY });

                //OPE_LOG_REP_CLICK_PLAY_STOP
                _resources.Add("OPE_LOG_REP_CLICK_PLAY_STOP",
                         new List<string>() { LogResource.OPE_LOG_REP_CLICK_PLAY_STOP,
                                              LogResource.OPE_LOG_REP_CLICK_PLAY_STOP });

                //OPE_LOG_REP_CLICK_REC_START
                _resources.Add("OPE_LOG_REP_CLICK_REC_START",
                         new List<string>() { LogResource.OPE_LOG_REP_CLICK_REC_START,
                                              LogResource.OPE_LOG_REP_CLICK_REC_START });

                //OPE_LOG_REP_CLICK_REC_STOP
                _resources.Add("OPE_LOG_REP_CLICK_REC_STOP",
                         new List<string>() { LogResource.OPE_LOG_REP_CLICK_REC_STOP,
                                              LogResource.OPE_LOG_REP_CLICK_REC_STOP });

                //OPE_LOG_REP_CLICK_TEXT
                _resources.Add("OPE_LOG_REP_CLICK_TEXT",
                         new List<string>() { LogResource.OPE_LOG_REP_CLICK_TEXT,
                                              LogResource.OPE_LOG_REP_CLICK_TEXT });

                //OPE_LOG_SD_DOWNLOAD_ALARM_CHECK
                _resources.Add("OPE_LOG_SD_DOWNLOAD_ALARM_CHECK",
                         new List<string>() { LogResource.OPE_LOG_SD_DOWNLOAD_ALARM_CHECK,
                                              LogResource.OPE_LOG_SD_DOWNLOAD_ALARM_CHECK });

                //OPE_LOG_SD_DOWNLOAD_LIST_CLICK
                _resources.Add("OPE_LOG_SD_DOWNLOAD_LIST_CLICK",
                         new List<string>() { LogResource.OPE_LOG_SD_DOWNLOAD_LIST_CLICK,
                                              LogResource.OPE_LOG_SD_DOWNLOAD_LIST_CLICK });

                //OPE_LOG_SD_DOWNLOAD_MANUAL_CHECK
                _resources.Add("OPE_LOG_SD_DOWNLOAD_MANUAL_CHECK",
                         new List<string>() { LogResource.OPE_LOG_SD_DOWNLOAD_MANUAL_CHECK,
                                              LogResource.OPE_LOG_SD_DOWNLOAD_MANUAL_CHECK });

                //OPE_LOG_SD_DOWNLOAD_SAVE_LOG
                _resources.Add("OPE_LOG_SD_DOWNLOAD_SAVE_LOG",
                         new List<string>() { LogResource.OPE_LOG_SD_DOWNLOAD_SAVE_LOG,
                                              LogResource.OPE_LOG_SD_DOWNLOAD_SAVE_LOG });

                //OPE_LOG_SD_DOWNLOAD_START
                _resources.Add("OPE_LOG_SD_DOWNLOAD_START",
                         new List<string>() { LogResource.OPE_LOG_SD_DOWNLOAD_START,
                                              LogResource.OPE_LOG_SD_DOWNLOAD_START });

                //OPE_LOG_SEARCH_ALARMLOG
                _resources.Add("OPE_LOG_SEARCH_ALARMLOG",
                         new List<string>() { LogResource.OPE_LOG_SEARCH_ALARMLOG,
                                              LogResource.OPE_LOG_SEARCH_ALARMLOG });

                //OPE_LOG_SEARCH_ALL_ALARMLOG
                _resources.Add("OPE_LOG_SEARCH_ALL_ALARMLOG",
                         new List<string>() { LogResource.OPE_LOG_SEARCH_ALL_ALARMLOG,
                                              LogResource.OPE_LOG_SEARCH_ALL_ALARMLOG });

                //OPE_LOG_SEARCH_CANCEL
                _resources.Add("OPE_LOG_SEARCH_CANCEL",
                         new List<string>() { LogResource.OPE_LOG_SEARCH_CANCEL,
                                              LogResource.OPE_LOG_SEARCH_CANCEL });

                //OPE_LOG_SEARCH_RET_CLICK_GROUP_PLAY
                _resources.Add("OPE_LOG_SEARCH_RET_CLICK_GROUP_PLAY",
                         new List<string>() { LogResource.OPE_LOG_SEARCH_RET_CLICK_GROUP_PLAY,
                                              LogResource.OPE_LOG_SEARCH_RET_CLICK_GROUP_PLAY });

                //OPE_LOG_SEARCH_RET_CLICK_PLAY
                _resources.Add("OPE_LOG_SEARCH_RET_CLICK_PLAY",
                         new List<string>() { LogResource.OPE_LOG_SEARCH_RET_CLICK_PLAY,
                                              LogResource.OPE_LOG_SEARCH_RET_CLICK_PLAY });

                //OPE_LOG_SEARCH_RET_CLICK_RE-SEARCH
                _resources.Add("OPE_LOG_SEARCH_RET_CLICK_RE-SEARCH",
                         new List<string>() { LogResource.OPE_LOG_SEARCH_RET_CLICK_RE_SEARCH,
                                              LogResource.OPE_LOG_SEARCH_RET_CLICK_RE_SEARCH });

                //OPE_LOG_SEQ_CLICK_SEQ_STOP
                _resources.Add("OPE_LOG_SEQ_CLICK_SEQ_STOP",
                         new List<string>() { LogResource.OPE_LOG_SEQ_CLICK_SEQ_STOP,
                                              LogResource.OPE_LOG_SEQ_CLICK_SEQ_STOP });

                //OPE_LOG_SEQ_CLICK_START
                _resources.Add("OPE_LOG_SEQ_CLICK_START",
                         new List<string>() { LogResource.OPE_LOG_SEQ_CLICK_START,
                                              LogResource.OPE_LOG_SEQ_CLICK_START });

                //OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE
                _resources.Add("OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE",
                         new List<string>() { LogResource.OPE_LOG_SIMPLE_PLAY_CLICK_LATEST_IMAGE,
                                              LogResource.OPE_LOG_SIMPLE_PLAY_CLICK_LATEST_IMAGE });

                //OPE_LOG_SIMPLE-PLAY_CLICK_SEARCH_TIME
                _resources.Add("OPE_LOG_SIMPLE-PLAY_CLICK_SEARCH_TIME",
                         new List<string>() { LogResource.OPE_LOG_SIMPLE_PLAY_CLICK_SEARCH_TIME,
                                              LogResource.OPE_LOG_SIMPLE_PLAY_CLICK_SEARCH_TIME });

                //OPE_LOG_SINGLESCREEN_DOUBLE_CLICK
                _resources.Add("OPE_LOG_SINGLESCREEN_DOUBLE_CLICK",
                         new List<string>() { LogResource.OPE_LOG_SINGLESCREEN_DOUBLE_CLICK,
                                              LogResource.OPE_LOG_SINGLESCREEN_DOUBLE_CLICK });

                //OPE_LOG_SOUND_OFF
                _resources.Add("OPE_LOG_SOUND_OFF",
                         new List<string>() { LogResource.OPE_LOG_SOUND_OFF,
                                              LogResource.OPE_LOG_SOUND_OFF });

                //OPE_LOG_SOUND_ON
                _resources.Add("OPE_LOG_SOUND_ON",
                         new List<string>() { LogResource.OPE_LOG_SOUND_ON,
                                              LogResource.OPE_LOG_SOUND_ON });

                //OPE_LOG_START_HEATMAP
                _resources.Add("OPE_LOG_START_HEATMAP",
                         new List<string>() { LogResource.OPE_LOG_START_HEATMAP,
                                              LogResource.OPE_LOG_START_HEATMAP });

                //OPE_LOG_STATUS_CLICK_ALARM
                _resources.Add("OPE_LOG_STATUS_CLICK_ALARM",
                         new List<string>() { LogResource.OPE_LOG_STATUS_CLICK_ALARM,
                                              LogResource.OPE_LOG_STATUS_CLICK_ALARM });

                //OPE_LOG_STATUS_CLICK_ERROR
                _resources.Add("OPE_LOG_STATUS_CLICK_ERROR",
                         new List<string>() { LogResource.OPE_LOG_STATUS_CLICK_ERROR,
                                              LogResource.OPE_LOG_STATUS_CLICK_ERROR });

                //OPE_LOG_STATUS_CLICK_SD-MEMORY
                _resources.Add("OPE_LOG_STATUS_CLICK_SD-MEMORY",
                         new List<string>() { LogResource.OPE_LOG_STATUS_CLICK_SD_MEMORY,
                                              LogResource.OPE_LOG_STATUS_CLICK_SD_MEMORY });

                //OPE_LOG_TEXT_CLICK_OK
                _resources.Add("OPE_LOG_TEXT_CLICK_OK",
                         new List<string>() { LogResource.OPE_LOG_TEXT_CLICK_OK,
                                              LogResource.OPE_LOG_TEXT_CLICK_OK });

                //OPE_LOG_TIME_LINE_GO_TO_DATE
                _resources.Add("OPE_LOG_TIME_LINE_GO_TO_DATE",
                         new List<string>() { LogResource.OPE_LOG_TIME_LINE_GO_TO_DATE,
                                              LogResource.OPE_LOG_TIME_LINE_GO_TO_DATE });

                //OPE_LOG_UPDATE_ALARMLOG
                _resources.Add("OPE_LOG_UPDATE_ALARMLOG",
                         new List<string>() { LogResource.OPE_LOG_UPDATE_ALARMLOG,
                                              LogResource.OPE_LOG_UPDATE_ALARMLOG });

                //OPE_LOG_VISIBILITY_ENHANCEMENT_BACKLIGHT
                _resources.Add("OPE_LOG_VISIBILITY_ENHANCEMENT_BACKLIGHT",
                         new List<string>() { LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_BACKLIGHT,
                                              LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_BACKLIGHT });

                //OPE_LOG_VISIBILITY_ENHANCEMENT_DARKNESS
                _resources.Add("OPE_LOG_VISIBILITY_ENHANCEMENT_DARKNESS",
                         new List<string>() { LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_DARKNESS,
                                              LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_DARKNESS });

                //OPE_LOG_VISIBILITY_ENHANCEMENT_MIST
                _resources.Add("OPE_LOG_VISIBILITY_ENHANCEMENT_MIST",
                         new List<string>() { LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_MIST,
                                              LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_MIST });

                //OPE_LOG_VISIBILITY_ENHANCEMENT_NO_PROCESS
                _resources.Add("OPE_LOG_VISIBILITY_ENHANCEMENT_NO_PROCESS",
                         new List<string>() { LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_NO_PROCESS,
                                              LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_NO_PROCESS });

                //OPE_LOG_VISIBILITY_ENHANCEMENT_SNOW_AND_RAIN
                _resources.Add("OPE_LOG_VISIBILITY_ENHANCEMENT_SNOW_AND_RAIN",
                         new List<string>() { LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_SNOW_AND_RAIN,
                                              LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_SNOW_AND_RAIN });

                //OPE_LOG_VISIBILITY_ENHANCEMENT_USER1
                _resources.Add("OPE_LOG_VISIBILITY_ENHANCEMENT_USER1",
                         new List<string>() { LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_USER1,
                                              LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_USER1 });

                //OPE_LOG_VISIBILITY_ENHANCEMENT_USER2
                _resources.Add("OPE_LOG_VISIBILITY_ENHANCEMENT_USER2",
                         new List<string>() { LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_USER2,
                                              LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_USER2 });

                //OPE_LOG_VISIBILITY_ENHANCEMENT_USER3
                _resources.Add("OPE_LOG_VISIBILITY_ENHANCEMENT_USER3",
                         new List<string>() { LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_USER3,
                                              LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_USER3 });

                //OPE_LOG_VISIBILITY_ENHANCEMENT_USER4
                _resources.Add("OPE_LOG_VISIBILITY_ENHANCEMENT_USER4",
                         new List<string>() { LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_USER4,
                                              LogResource.OPE_LOG_VISIBILITY_ENHANCEMENT_USER4 });

                //OPE_LOG_VMD_SEARCH_START
                _resources.Add("OPE_LOG_VMD_SEARCH_START",
                         new List<string>() { LogResource.OPE_LOG_VMD_SEARCH_START,
                                              LogResource.OPE_LOG_VMD_SEARCH_START });

                //OPE_LOG_ZOOM_1
                _resources.Add("OPE_LOG_ZOOM_1",
                         new List<string>() { LogResource.OPE_LOG_ZOOM_1,
                                              LogResource.OPE_LOG_ZOOM_1 });

                //OPE_LOG_ZOOM_2
                _resources.Add("OPE_LOG_ZOOM_2",
                         new List<string>() { LogResource.OPE_LOG_ZOOM_2,
                                              LogResource.OPE_LOG_ZOOM_2 });

                //OPE_LOG_ZOOM_4
                _resources.Add("OPE_LOG_ZOOM_4",
                         new List<string>() { LogResource.OPE_LOG_ZOOM_4,
                                              LogResource.OPE_LOG_ZOOM_4 });

                //OPE_LOG_ZOOM_8
                _resources.Add("OPE_LOG_ZOOM_8",
                         new List<string>() { LogResource.OPE_LOG_ZOOM_8,
                                              LogResource.OPE_LOG_ZOOM_8 });

                //SYS_LOG_ALARMBADCATEGORY
                _resources.Add("SYS_LOG_ALARMBADCATEGORY",
                         new List<string>() { LogResource.SYS_LOG_ALARMBADCATEGORY,
                                              LogResource.SYS_LOG_ALARMBADCATEGORY });

                //SYS_LOG_ALARMBADFORMAT
                _resources.Add("SYS_LOG_ALARMBADFORMAT",
                         new List<string>() { LogResource.SYS_LOG_ALARMBADFORMAT,
                                              LogResource.SYS_LOG_ALARMBADFORMAT });

                //SYS_LOG_ALARMBADMESSAGEID
                _resources.Add("SYS_LOG_ALARMBADMESSAGEID",
                         new List<string>() { LogResource.SYS_LOG_ALARMBADMESSAGEID,
                                              LogResource.SYS_LOG_ALARMBADMESSAGEID });

                //SYS_LOG_ALARMERROROCCURRED
                _resources.Add("SYS_LOG_ALARMERROROCCURRED",
                         new List<string>() { LogResource.SYS_LOG_ALARMERROROCCURRED,
                                              LogResource.SYS_LOG_ALARMERROROCCURRED });

                //SYS_LOG_ALARMNOMATCHEQUIPMENT
                _resources.Add("SYS_LOG_ALARMNOMATCHEQUIPMENT",
                         new List<string>() { LogResource.SYS_LOG_ALARMNOMATCHEQUIPMENT,
                                              LogResource.SYS_LOG_ALARMNOMATCHEQUIPMENT });

                //SYS_LOG_ALARMRECEIVEERROROCCURRED
                _resources.Add("SYS_LOG_ALARMRECEIVEERROROCCURRED",
                         new List<string>() { LogResource.SYS_LOG_ALARMRECEIVEERROROCCURRED,
                                              LogResource.SYS_LOG_ALARMRECEIVEERROROCCURRED });

                //SYS_LOG_ALARMSTARTFAILED
                _resources.Add("SYS_LOG_ALARMSTARTFAILED",
                         new List<string>() { LogResource.SYS_LOG_ALARMSTARTFAILED,
                                              LogResource.SYS_LOG_ALARMSTARTFAILED });

                //SYS_LOG_DOWNLOAD_CONNECT_ERR
                _resources.Add("SYS_LOG_DOWNLOAD_CONNECT_ERR",
                         new List<string>() { LogResource.SYS_LOG_DOWNLOAD_CONNECT_ERR,
                                              LogResource.SYS_LOG_DOWNLOAD_CONNECT_ERR });

                //SYS_LOG_DOWNLOAD_ERR
                _resources.Add("SYS_LOG_DOWNLOAD_ERR",
                         new List<string>() { LogResource.SYS_LOG_DOWNLOAD_ERR,
                                              LogResource.SYS_LOG_DOWNLOAD_ERR });

                //SYS_LOG_DOWNLOAD_LOGIN_ERR
                _resources.Add("SYS_LOG_DOWNLOAD_LOGIN_ERR",
                         new List<string>() { LogResource.SYS_LOG_DOWNLOAD_LOGIN_ERR,
                                              LogResource.SYS_LOG_DOWNLOAD_LOGIN_ERR });

                //SYS_LOG_DOWNLOAD_OTHERS_ERR
                _resources.Add("SYS_LOG_DOWNLOAD_OTHERS_ERR",
                         new List<string>() { LogResource.SYS_LOG_DOWNLOAD_OTHERS_ERR,
                                              LogResource.SYS_LOG_DOWNLOAD_OTHERS_ERR });

                //SYS_LOG_DOWNLOAD_OVERLOGINS_ERR
                _resources.Add("SYS_LOG_DOWNLOAD_OVERLOGINS_ERR",
                         new List<string>() { LogResource.SYS_LOG_DOWNLOAD_OVERLOGINS_ERR,
                                              LogResource.SYS_LOG_DOWNLOAD_OVERLOGINS_ERR });

                //SYS_LOG_LIVEDISPLAY_END
                _resources.Add("SYS_LOG_LIVEDISPLAY_END",
                         new List<string>() { LogResource.SYS_LOG_LIVEDISPLAY_END,
                                              LogResource.SYS_LOG_LIVEDISPLAY_END });

                //SYS_LOG_LIVEDISPLAY_REBOOT
                _resources.Add("SYS_LOG_LIVEDISPLAY_REBOOT",
                         new List<string>() { LogResource.SYS_LOG_LIVEDISPLAY_REBOOT,
                                              LogResource.SYS_LOG_LIVEDISPLAY_REBOOT });

                //SYS_LOG_LIVEDISPLAY_START
                _resources.Add("SYS_LOG_LIVEDISPLAY_START",
                         new List<string>() { LogResource.SYS_LOG_LIVEDISPLAY_START,
                                              LogResource.SYS_LOG_LIVEDISPLAY_START });

                //SYS_LOG_LIVEIPDISPLAY_END
                _resources.Add("SYS_LOG_LIVEIPDISPLAY_END",
                         new List<string>() { LogResource.SYS_LOG_LIVEIPDISPLAY_END,
                                              LogResource.SYS_LOG_LIVEIPDISPLAY_END });

                //SYS_LOG_LIVEIPDISPLAY_START
                _resources.Add("SYS_LOG_LIVEIPDISPLAY_START",
                         new List<string>() { LogResource.SYS_LOG_LIVEIPDISPLAY_START,
                                              LogResource.SYS_LOG_LIVEIPDISPLAY_START });

                //SYS_LOG_OPE_LOG_AUTO_DEL_ERR
                _resources.Add("SYS_LOG_OPE_LOG_AUTO_DEL_ERR",
                         new List<string>() { LogResource.SYS_LOG_OPE_LOG_AUTO_DEL_ERR,
                                              LogResource.SYS_LOG_OPE_LOG_AUTO_DEL_ERR });

                //SYS_LOG_OPERATIVESOFT_END
                _resources.Add("SYS_LOG_OPERATIVESOFT_END",
                         new List<string>() { LogResource.SYS_LOG_OPERATIVESOFT_END,
                                              LogResource.SYS_LOG_OPERATIVESOFT_END });

                //SYS_LOG_OPERATIVESOFT_LOGIN
                _resources.Add("SYS_LOG_OPERATIVESOFT_LOGIN",
                         new List<string>() { LogResource.SYS_LOG_OPERATIVESOFT_LOGIN,
                                              LogResource.SYS_LOG_OPERATIVESOFT_LOGIN });

                //SYS_LOG_OPERATIVESOFT_LOGIN_ERRER
                _resources.Add("SYS_LOG_OPERATIVESOFT_LOGIN_ERRER",
                         new List<string>() { LogResource.SYS_LOG_OPERATIVESOFT_LOGIN_ERRER,
                                              LogResource.SYS_LOG_OPERATIVESOFT_LOGIN_ERRER });

                //SYS_LOG_OPERATIVESOFT_LOGIN_LIMIT_ERRER
                _resources.Add("SYS_LOG_OPERATIVESOFT_LOGIN_LIMIT_ERRER",
                         new List<string>() { LogResource.SYS_LOG_OPERATIVESOFT_LOGIN_LIMIT_ERRER,
                                              LogResource.SYS_LOG_OPERATIVESOFT_LOGIN_LIMIT_ERRER });

                //SYS_LOG_OPERATIVESOFT_LOGOUT
                _resources.Add("SYS_LOG_OPERATIVESOFT_LOGOUT",
                         new List<string>() { LogResource.SYS_LOG_OPERATIVESOFT_LOGOUT,
                                              LogResource.SYS_LOG_OPERATIVESOFT_LOGOUT });

                //SYS_LOG_OPERATIVESOFT_REBOOT
                _resources.Add("SYS_LOG_OPERATIVESOFT_REBOOT",
                         new List<string>() { LogResource.SYS_LOG_OPERATIVESOFT_REBOOT,
                                              LogResource.SYS_LOG_OPERATIVESOFT_REBOOT });

                //SYS_LOG_OPERATIVESOFT_START
                _resources.Add("SYS_LOG_OPERATIVESOFT_START",
                         new List<string>() { LogResource.SYS_LOG_OPERATIVESOFT_START,
                                              LogResource.SYS_LOG_OPERATIVESOFT_START });

                //SYS_LOG_REPORTCSV_ERR
                _resources.Add("SYS_LOG_REPORTCSV_ERR",
                         new List<string>() { LogResource.SYS_LOG_REPORTCSV_ERR,
                                              LogResource.SYS_LOG_REPORTCSV_ERR });

                //SYS_LOG_REPORTCSV_ID_AGE_ERR
                _resources.Add("SYS_LOG_REPORTCSV_ID_AGE_ERR",
                         new List<string>() { LogResource.SYS_LOG_REPORTCSV_ID_AGE_ERR,
                                              LogResource.SYS_LOG_REPORTCSV_ID_AGE_ERR });

                //SYS_LOG_REPORTCSV_ID_ALARMCONTENT_ERR
                _resources.Add("SYS_LOG_REPORTCSV_ID_ALARMCONTENT_ERR",
                         new List<string>() { LogResource.SYS_LOG_REPORTCSV_ID_ALARMCONTENT_ERR,
                                              LogResource.SYS_LOG_REPORTCSV_ID_ALARMCONTENT_ERR });

                //SYS_LOG_REPORTCSV_ID_ALARMTYPE_ERR
                _resources.Add("SYS_LOG_REPORTCSV_ID_ALARMTYPE_ERR",
                         new List<string>() { LogResource.SYS_LOG_REPORTCSV_ID_ALARMTYPE_ERR,
                                              LogResource.SYS_LOG_REPORTCSV_ID_ALARMTYPE_ERR });

                //SYS_LOG_REPORTCSV_ID_COUNTRY_ERR
                _resources.Add("SYS_LOG_REPORTCSV_ID_COUNTRY_ERR",
                         new List<string>() { LogResource.SYS_LOG_REPORTCSV_ID_COUNTRY_ERR,
                                              LogResource.SYS_LOG_REPORTCSV_ID_COUNTRY_ERR });

                //SYS_LOG_REPORTCSV_ID_GROUP_ERR
                _resources.Add("SYS_LOG_REPORTCSV_ID_GROUP_ERR",
                         new List<string>() { LogResource.SYS_LOG_REPORTCSV_ID_GROUP_ERR,
                                              LogResource.SYS_LOG_REPORTCSV_ID_GROUP_ERR });

                //SYS_LOG_REPORTCSV_ID_RESULT_ERR
                _resources.Add("SYS_LOG_REPORTCSV_ID_RESULT_ERR",
                         new List<string>() { LogResource.SYS_LOG_REPORTCSV_ID_RESULT_ERR,
                                              LogResource.SYS_LOG_REPORTCSV_ID_RESULT_ERR });

                //SYS_LOG_REPORTCSV_ID_SEX_ERR
                _resources.Add("SYS_LOG_REPORTCSV_ID_SEX_ERR",
                         new List<string>() { LogResource.SYS_LOG_REPORTCSV_ID_SEX_ERR,
                                              LogResource.SYS_LOG_REPORTCSV_ID_SEX_ERR });

                //SYS_LOG_SETUPSOFT_END
                _resources.Add("SYS_LOG_SETUPSOFT_END",
                         new List<string>() { LogResource.SYS_LOG_SETUPSOFT_END,
                                              LogResource.SYS_LOG_SETUPSOFT_END });

                //SYS_LOG_SETUPSOFT_LOGIN
                _resources.Add("SYS_LOG_SETUPSOFT_LOGIN",
                         new List<string>() { LogResource.SYS_LOG_SETUPSOFT_LOGIN,
                                              LogResource.SYS_LOG_SETUPSOFT_LOGIN });

                //SYS_LOG_SETUPSOFT_LOGIN_ERRER
                _resources.Add("SYS_LOG_SETUPSOFT_LOGIN_ERRER",
                         new List<string>() { LogResource.SYS_LOG_SETUPSOFT_LOGIN_ERRER,
                                              LogResource.SYS_LOG_SETUPSOFT_LOGIN_ERRER });

                //SYS_LOG_SETUPSOFT_REBOOT
                _resources.Add("SYS_LOG_SETUPSOFT_REBOOT",
                         new List<string>() { LogResource.SYS_LOG_SETUPSOFT_REBOOT,
                                              LogResource.SYS_LOG_SETUPSOFT_REBOOT });

                //SYS_LOG_SETUPSOFT_START
                _resources.Add("SYS_LOG_SETUPSOFT_START",
                         new List<string>() { LogResource.SYS_LOG_SETUPSOFT_START,
                                              LogResource.SYS_LOG_SETUPSOFT_START });
            }
        }
    }
}
