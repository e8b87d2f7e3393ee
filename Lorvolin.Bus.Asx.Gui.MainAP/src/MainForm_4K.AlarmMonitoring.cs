/*
 * Turns network and equipment alarm keys into localized popup text, updates recorder and camera
 * icons in an event tree, reads popup count settings, and handles the closing of the alarm popup.
 * Health keys and camera connection states both lead to a walk over the top nodes returned by
 * tv.GetAllEventTreeNodes(). Equipment nodes are updated inline. Every other top node is cast to
 * HierarchyEventNode and handed to ChangeHierarchyNodeIcon, so the tree must hold only those two
 * kinds of top node. The popup text comes from the _mainRM resource lookup. The closing handler
 * reads and changes form state: _alarmPopupMessageForm, _isPOSSearchMonitorDisplay, tbrPosSearch,
 * pnlPcMorRectEdit and _pcMorRectEditControl.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The class for MainForm_4K
    /// </summary>
    public partial class MainForm_4K : Form
    {
        /// <summary>
        /// Returns the message text which correspond to alarmMessageId
        /// </summary>
        /// <param name="alarmMessageId">The alarm message identifier.</param>
        /// <returns>The message text</returns>
        private string SetPopupDisplayNwTroubleMessage(string alarmMessageId)
        {
            // The string switch is an exact, case-sensitive match. Most keys map to a resource
            // name made by inserting "POPUP_" after "NW_LOG_", but several cases below use other
            // resource names, so check each case before renaming a resource. A null id falls
            // through to default and comes back as null.
            switch (alarmMessageId)
            {
                case "NW_LOG_HEALTH_OK":
                    // 本体に接続
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_OK");

                case "NW_LOG_HEALTH_ENCODER_OK":
                    // ARB内蔵エンコーダに接続
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_OK");

                case "NW_LOG_HEALTH_CAMERA_OK":
                    // ARB内蔵カメラに接続
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_OK");

                case "NW_LOG_HEALTH_NG":
                    // 本体が接続中断
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_NG");

                case "NW_LOG_HEALTH_ENCODER_NG":
                    // ARB内蔵エンコーダが接続中断
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_NG");

                case "NW_LOG_HEALTH_CAMERA_NG":
                    // ARBカメラが接続中断
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_NG");

                case "NW_LOG_UID_OK":
                    // ユーザID・パスワード認証成功
                    return _mainRM.GetString("NW_LOG_POPUP_UID_OK");

                case "NW_LOG_UID_NG":
                    // IDまたはパスワード入力誤り
                    return _mainRM.GetString("NW_LOG_POPUP_UID_NG");

                case "NW_LOG_EXCESS_ERR":
                    // 接続しているクライアント端末が規定値を超える
                    return _mainRM.GetString("NW_LOG_POPUP_EXCESS_ERR");

                case "NW_LOG_USER_ERR":
                    // ユーザ登録数が規定値を超える
                    return _mainRM.GetString("NW_LOG_POPUP_USER_ERR");

                case "NW_LOG_NWIMPOSSIBLE_ERR":
                    // ネットワーク映像サービス実行不可能
                    return _mainRM.GetString("NW_LOG_POPUP_NWIMPOSSIBLE_ERR");

                case "NW_LOG_HOST_ERR":
                    // ドメイン名の名前解決できない
                    return _mainRM.GetString("NW_LOG_POPUP_HOST_ERR");

                case "NW_LOG_CONFIG_ERR":
                    // DATA_CONFIGファイル未完
                    return _mainRM.GetString("NW_LOG_POPUP_CONFIG_ERR");

                case "NW_LOG_MEASUREMENT_ERR":
                    // 計測前のパケット受信
                    return _mainRM.GetString("NW_LOG_POPUP_MEASUREMENT_ERR");

                case "NW_LOG_CONFIGUSER_ERR":
                    // 設定中に別端末から設定変更要求
                    return _mainRM.GetString("NW_LOG_POPUP_CONFIGUSER_ERR");

                case "NW_LOG_REBOOTING_ERR":
                    // 再起動中
                    return _mainRM.GetString("NW_LOG_POPUP_REBOOTING_ERR");

                case "NW_LOG_SLEEP_ERR":
                    // 別端末の設定変更に伴うスリープ
                    return _mainRM.GetString("NW_LOG_POPUP_SLEEP_ERR");

                case "NW_LOG_PLAYONLY_ERR":
                    // 内蔵HDDの初期化失敗により再生のみ
                    return _mainRM.GetString("NW_LOG_POPUP_PLAYONLY_ERR");

                case "NW_LOG_NODISK_ERR":
                    // 内蔵HDD非搭載
                    return _mainRM.GetString("NW_LOG_POPUP_NODISK_ERR");

                case "NW_LOG_IPEASYSETTING_ERR":
                    // IP簡単設定中に設定変更要求
                    return _mainRM.GetString("NW_LOG_POPUP_IPEASYSETTING_ERR");

                case "NW_LOG_CHANGESETTING_ERR":
                    // 設定不可のため設定変更要求
                    return _mainRM.GetString("NW_LOG_POPUP_CHANGESETTING_ERR");

                case "NW_LOG_BLACKOUT_ERR":
                    // SNMPトラップ受信による電源ブラックアウト情報の受信
                    return _mainRM.GetString("NW_LOG_POPUP_BLACKOUT_ERR");

                case "NW_LOG_NORESPONSE":
                    // キャンペーンソフト未起動
                    return _mainRM.GetString("NW_LOG_POPUP_NORESPONSE");

                case "NW_LOG_CAMERAUID_OK":
                    // カメラユーザ・パスワード認証成功
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERAUID_OK");

                case "NW_LOG_CAMERAUSER_ERR":
                    // カメラユーザ未登録
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERAUSER_ERR");

                case "NW_LOG_CAMERA_NG":
                    // カメラ通信エラー発生
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_NG");

                case "NW_LOG_PORT_COMPOSITE":
                    // 映像端子選択の設定変更により再起動中
                    return _mainRM.GetString("NW_LOG_POPUP_PORT_COMPOSITE");

                case "NW_LOG_CAMERA_TIMEOUT_ERR":
                    // カメラ応答待ちタイムアウト
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_TIMEOUT_ERR");

                case "NW_LOG_CU_CONNECTION_ERR":
                    // RC接続数オーバー
                    return _mainRM.GetString("NW_LOG_POPUP_CU_CONNECTION_ERR");

                case "NW_LOG_CU_REPEAT_ERR":
                    // RC同時接続オーバー
                    return _mainRM.GetString("NW_LOG_POPUP_CU_REPEAT_ERR");

                case "NW_LOG_CAMERA_RESOLUTION_ERR":
                    // カメラ設定解像度が実解像度以上
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_RESOLUTION_ERR");

                case "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR":
                    // カメラのストリームタイプ設定が本体と不一致
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_MISMATCH_ERR");

                case "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR":
                    // カメラのストリームタイプ設定がOFF
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_OFF_ERR");

                case "NW_LOG_CH_ERR":
                    // 未サポートのデバイスを接続
                    return _mainRM.GetString("NW_LOG_POPUP_CH_ERR");

                case "NW_LOG_JPEG_D1_ERR":
                    // 未サポートデバイスにJPEG-D1を設定
                    return _mainRM.GetString("NW_LOG_POPUP_JPEG_D1_ERR");

                case "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR":
                    // ActiveX Viewerの帯域不足により映像が途切れる（受信再開）
                    return _mainRM.GetString("NW_LOG_POPUP_ACTIVEX_VIDEO_LOSS_ERR");

                case "NW_LOG_G711_ERR":
                    // G.711(44kHz)再生中にG.711(22kHz)の映像が送信される（接続不可）
                    return _mainRM.GetString("NW_LOG_POPUP_G711_ERR");

                case "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR":
                    // マルチキャストストリーミングの自動開始が認証エラーにより失敗
                    return _mainRM.GetString("NW_LOG_POPUP_MULTICAST_AUTO_START_AUTHENTICATION_ERR");

                case "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR":
                    // カメラのインターネットモード設定が認証エラーにより失敗
                    return _mainRM.GetString("NW_LOG_POPUP_INTERNET_MODE_SET_AUTHENTICATION_ERR");
                // The preceding case has no blank line before this one, but it still ends in a
                // return, so there is no fall-through.
                case "NW_LOG_FOUR_STREAM_MODE_ERR":
                    // ４ストリーム固定モード動作中
                    return _mainRM.GetString("NW_LOG_POPUP_FOUR_STREAM_MODE_ERR");

                // Not an NW_LOG key, yet it reuses the same resource text as NW_LOG_UID_NG, so a
                // wrong login and a wrong ID or password show identical popup text.
                case "LOGIN_ERROR":
                    // ログインエラー
                    return _mainRM.GetString("NW_LOG_POPUP_UID_NG");
                // The resource name drops the POPUP_ segment and shortens ERROR to ERR; the
                // recover case below keeps RECOVER.
                case "ASR500_ARCHIVE_COM_ERROR":
                    // 録画再生系ログ用ポップアップ異常メッセージ
                    return _mainRM.GetString("NW_LOG_ASR500_ARCHIVE_COM_ERR");
                case "ASR500_ARCHIVE_COM_RECOVER":
                    // 録画再生系ログ用ポップアップ通常復帰メッセージ
                    return _mainRM.GetString("NW_LOG_ASR500_ARCHIVE_COM_RECOVER");

                case "NW_LOG_HEALTH_FMSERVER_OK":
                    // FMサーバーに接続
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_FMSERVER_OK");

                case "NW_LOG_HEALTH_FMSERVER_NG":
                    // FMサーバーが接続中断
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_FMSERVER_NG");

                // The key ends in RESOLUTION_OVER and maps to a resource with the same suffix,
                // separate from NW_LOG_CAMERA_RESOLUTION_ERR above.
                case "NW_LOG_CAMERA_RESOLUTION_OVER":
                    // カメラ機能のサポート外のカメラが接続中
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_RESOLUTION_OVER");

                case "NW_LOG_EX_DEVICE_COM_ERROR":
                    // カメラ機能のサポート外のカメラが接続中
                    return _mainRM.GetString("NW_LOG_POPUP_EX_DEVICE_COM_ERROR");

                case "NW_LOG_EX_DEVICE_COM_RECOVER":
                    // 接続中断だったカメラ機能のサポート外のカメラが接続
                    return _mainRM.GetString("NW_LOG_POPUP_EX_DEVICE_COM_RECOVER");

                case "NW_LOG_EX_DEVICE_COM_NAK":
                    // カメラ機能のサポート外のカメラ不対応操作要求
                    return _mainRM.GetString("NW_LOG_POPUP_EX_DEVICE_COM_NAK");

                // Health keys for the network microphone map to COM_ERROR and COM_RECOVER
                // resources rather than HEALTH_NG and HEALTH_OK, unlike the other health keys.
                case "NW_LOG_HEALTH_NETWORK_MIC_NG":
                    // マルチ音声トランスミッターが通信エラー
                    return _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_COM_ERROR");

                case "NW_LOG_HEALTH_NETWORK_MIC_OK":
                    // マルチ音声トランスミッター接続回復
                    return _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_COM_RECOVER");

                case "NW_LOG_COMMON_COMMUNICATION_NG":
                    // カメラ画像シーン配信サービスが通信エラー
                    return _mainRM.GetString("NW_LOG_POPUP_COMMON_COMMUNICATION_NG");

                // The trailing _NG is dropped from the resource name, so the resource key is
                // NW_LOG_POPUP_COMMON_TIMEOUT.
                case "NW_LOG_COMMON_TIMEOUT_NG":
                    // カメラ画像シーン配信サービスがタイムアウト発生
                    return _mainRM.GetString("NW_LOG_POPUP_COMMON_TIMEOUT");

                case "NW_LOG_COMMON_USER_ERR":
                    // カメラ画像シーン配信サービスが認証エラー
                    return _mainRM.GetString("NW_LOG_POPUP_COMMON_USER_ERR");

                case "NW_LOG_TIMELINE_COM_ERROR":
                    // TimeLine通信異常
                    return _mainRM.GetString("NW_LOG_POPUP_TIMELINE_COM_ERROR");

                case "NW_LOG_TIMELINE_COM_RECOVER":
                    // TimeLine通信回復
                    return _mainRM.GetString("NW_LOG_POPUP_TIMELINE_COM_RECOVER");

                // The word order changes here: HEALTH_TIMELINE in the key becomes TIMELINE_HEALTH
                // in the resource name, for both OK and NG.
                case "NW_LOG_HEALTH_TIMELINE_OK":
                    // TimeLine接続
                    return _mainRM.GetString("NW_LOG_POPUP_TIMELINE_HEALTH_OK");

                case "NW_LOG_HEALTH_TIMELINE_NG":
                    // TimeLineコネクションリセット
                    return _mainRM.GetString("NW_LOG_POPUP_TIMELINE_HEALTH_NG");

                case "NW_LOG_SERVICE_DB_CONNECT_OK":
                    // Service DB接続
                    return _mainRM.GetString("NW_LOG_POPUP_SERVICE_DB_CONNECT_OK");

                case "NW_LOG_SERVICE_DB_CONNECT_NG":
                    // DB接続エラー(Dump Dataファイル有)
                    return _mainRM.GetString("NW_LOG_POPUP_SERVICE_DB_CONNECT_NG");

                // The POS health keys map to COM_RECOVER and COM_ERROR resources, following the
                // same pattern as the network microphone keys.
                case "NW_LOG_HEALTH_POS_OK":
                    // POS装置通信回復
                    return _mainRM.GetString("NW_LOG_POPUP_POS_COM_RECOVER");

                case "NW_LOG_HEALTH_POS_NG":
                    // POS装置通信異常
                    return _mainRM.GetString("NW_LOG_POPUP_POS_COM_ERROR");

                case "NW_LOG_POS_UPDATE_ERROR":
                    // 次回更新日時の算出エラー
                    return _mainRM.GetString("NW_LOG_POPUP_POS_UPDATE_ERROR");

                // Any unknown key is returned unchanged, so the caller shows the raw id instead of
                // an empty text. For example, "NW_LOG_FOO" comes back as "NW_LOG_FOO".
                default:
                    return alarmMessageId;
            }
        }

        /// <summary>
        /// Camera icon change function
        /// </summary>
        /// <param name="errWord">message key</param>
        /// <param name="equipmentId">equipment id</param>
        /// <param name="cameraId">camera id</param>
        /// <param name="tv">EventTreeControl object</param>
        public void SetRecorderAndCameraIcon(string errWord, int equipmentId, int cameraId, EventTreeControl tv)
        {
            // Only the eight health keys below change icons. Every other message, including the
            // UID and error keys handled above, leaves the tree as it is.
            switch (errWord)
            {
                // These four OK keys share one branch, so an encoder, camera or microphone
                // recovery updates icons exactly like a main-unit recovery.
                case "NW_LOG_HEALTH_OK":
                case "NW_LOG_HEALTH_ENCODER_OK":
                case "NW_LOG_HEALTH_CAMERA_OK":
                case "NW_LOG_HEALTH_NETWORK_MIC_OK":
                    // A null tree means there is nothing to redraw, and the call does nothing.
                    if (tv != null)
                    {
                        // The loop does not stop at the first match, so every top node carrying
                        // this equipmentId is updated.
                        foreach (var topNode in tv.GetAllEventTreeNodes())
                        {
                            if (topNode is EquipmentEventTreeNode)
                            {
                                EquipmentEventTreeNode parentNode = (EquipmentEventTreeNode)topNode;
                                // Only the node for the reporting equipment and its children are
                                // changed. Other equipment keeps its current icon state.
                                if (parentNode.EquipmentId == equipmentId)
                                {
                                    // A cameraId of 0 works as a wildcard for the whole equipment.
                                    // With equipmentId 5 and cameraId 0, the parent and all
                                    // children of equipment 5 turn OK. With cameraId 3, only nodes
                                    // whose CameraId is 3 change.
                                    if (cameraId == 0 || cameraId == parentNode.CameraId)
                                    {
                                        // ChangeIconOK derives the OK image from the current
                                        // index. Writing it to both ImageIndex and
                                        // SelectedImageIndex keeps a selected node from showing
                                        // the old state. Icon is then rebuilt from the same index
                                        // through GetIcon.
                                        int imageIndex = IconManager.ChangeIconOK(parentNode.ImageIndex);
                                        parentNode.ImageIndex = imageIndex;
                                        parentNode.SelectedImageIndex = imageIndex;
                                        parentNode.Icon = GetIcon(imageIndex, false);
                                    }

                                    // Children are scanned even when the parent failed the camera
                                    // filter, so one camera can turn OK while the equipment node
                                    // keeps its own state.
                                    foreach (EventTreeControl.EventTreeNode childTreeNode in parentNode.ChildrenNodes)
                                    {
                                        // The cast assumes every child of an equipment node is
                                        // itself an EquipmentEventTreeNode.
                                        EquipmentEventTreeNode childNode = (EquipmentEventTreeNode)childTreeNode;
                                        if (cameraId == 0 || cameraId == childNode.CameraId)
                                        {
                                            int imageIndex = IconManager.ChangeIconOK(childTreeNode.ImageIndex);
                                            childTreeNode.ImageIndex = imageIndex;
                                            childTreeNode.SelectedImageIndex = imageIndex;
                                            childTreeNode.Icon = GetIcon(imageIndex, false);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Hierarchy top nodes are searched by ChangeHierarchyNodeIcon; the
                                // true flag requests the OK icon.
                                ChangeHierarchyNodeIcon((HierarchyEventNode)topNode, equipmentId, cameraId, true);
                            }
                        }
                    }
                    // Without this break the code would not compile, since C# forbids falling from
                    // one non-empty case into the NG case.
                    break;
                // Mirror of the OK branch, with the same matching rules and the 0 wildcard, but
                // the NG icon is derived instead.
                case "NW_LOG_HEALTH_NG":
                case "NW_LOG_HEALTH_ENCODER_NG":
                case "NW_LOG_HEALTH_CAMERA_NG":
                case "NW_LOG_HEALTH_NETWORK_MIC_NG":
                    if (tv != null)
                    {
                        foreach (var topNode in tv.GetAllEventTreeNodes())
                        {
                            if (topNode is EquipmentEventTreeNode)
                            {
                                EquipmentEventTreeNode parentNode = (EquipmentEventTreeNode)topNode;
                                if (parentNode.EquipmentId == equipmentId)
                                {
                                    if (cameraId == 0 || cameraId == parentNode.CameraId)
                                    {
                                        // ChangeIconNG takes the current index and gives its NG
                                        // variant, so repeated NG messages start from whatever
                                        // state the node already shows.
                                        int imageIndex = IconManager.ChangeIconNG(parentNode.ImageIndex);
                                        parentNode.ImageIndex = imageIndex;
                                        parentNode.SelectedImageIndex = imageIndex;
                                        parentNode.Icon = GetIcon(imageIndex, false);
                                    }

                                    foreach (EventTreeControl.EventTreeNode childTreeNode in parentNode.ChildrenNodes)
                                    {
                                        EquipmentEventTreeNode childNode = (EquipmentEventTreeNode)childTreeNode;
                                        if (cameraId == 0 || cameraId == childNode.CameraId)
                                        {
                                            int imageIndex = IconManager.ChangeIconNG(childTreeNode.ImageIndex);
                                            childTreeNode.ImageIndex = imageIndex;
                                            childTreeNode.SelectedImageIndex = imageIndex;
                                            childTreeNode.Icon = GetIcon(imageIndex, false);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The false flag asks ChangeHierarchyNodeIcon for the NG icon in
                                // hierarchy trees.
                                ChangeHierarchyNodeIcon((HierarchyEventNode)topNode, equipmentId, cameraId, false);
                            }
                        }
                    }
                    break;
                // Keys outside the health set are deliberately ignored here, even though they
                // still get popup text from SetPopupDisplayNwTroubleMessage.
                default:
                    // 何もしない
                    break;
            }
        }

        /// <summary>
        /// Camera icon change function
        /// </summary>
        /// <param name="cameraConnectionState">The camera connection state.</param>
        /// <param name="equipmentId">The equipment identifier.</param>
        /// <param name="cameraId">The camera identifier.</param>
        /// <param name="tv">EventTreeControl object</param>
        public static void SetCameraIcon(Lorvolin.Bus.Asx.Logic.Equipments.HardwareErrorEventArgs.CameraConnectionState cameraConnectionState
            , int equipmentId, int cameraId, EventTreeControl tv)
        {
            // Only DisConnected and Connected act. Any other CameraConnectionState value leaves
            // the tree unchanged. Being static, this method can only reach the static GetIcon and
            // ChangeHierarchyNodeIcon.
            if (cameraConnectionState == Lorvolin.Bus.Asx.Logic.Equipments.HardwareErrorEventArgs.CameraConnectionState.DisConnected)
            {
                if (tv != null)
                {
                    foreach (var topNode in tv.GetAllEventTreeNodes())
                    {
                        if (topNode is EquipmentEventTreeNode)
                        {
                            EquipmentEventTreeNode parentNode = (EquipmentEventTreeNode)topNode;
                            if (parentNode.EquipmentId == equipmentId)
                            {
                                // Unlike SetRecorderAndCameraIcon, the equipment node itself is
                                // never changed here, and cameraId 0 is not a wildcard. Only
                                // children whose CameraId equals cameraId are switched.
                                foreach (EventTreeControl.EventTreeNode childTreeNode in parentNode.ChildrenNodes)
                                {
                                    EquipmentEventTreeNode childNode = (EquipmentEventTreeNode)childTreeNode;
                                    if (childNode.CameraId == cameraId)
                                    {
                                        // The NG image is derived from the child's current index,
                                        // and Icon is refreshed so the drawn icon matches
                                        // ImageIndex.
                                        int imageIndex = IconManager.ChangeIconNG(childTreeNode.ImageIndex);
                                        childTreeNode.ImageIndex = imageIndex;
                                        childTreeNode.SelectedImageIndex = imageIndex;
                                        childTreeNode.Icon = GetIcon(imageIndex, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Hierarchy trees receive the exact cameraId with false, so the same
                            // camera is marked NG there as well.
                            ChangeHierarchyNodeIcon((HierarchyEventNode)topNode, equipmentId, cameraId, false);
                        }
                    }
                }
            }
            else if (cameraConnectionState == Lorvolin.Bus.Asx.Logic.Equipments.HardwareErrorEventArgs.CameraConnectionState.Connected)
            {
                if (tv != null)
                {
                    foreach (var topNode in tv.GetAllEventTreeNodes())
                    {
                        if (topNode is EquipmentEventTreeNode)
                        {
                            EquipmentEventTreeNode parentNode = (EquipmentEventTreeNode)topNode;
                            if (parentNode.EquipmentId == equipmentId)
                            {
                                // Same child-only match as the disconnect branch: with equipmentId
                                // 2 and cameraId 4, only child camera 4 under equipment 2 turns
                                // OK.
                                foreach (EventTreeControl.EventTreeNode childTreeNode in parentNode.ChildrenNodes)
                                {
                                    EquipmentEventTreeNode childNode = (EquipmentEventTreeNode)childTreeNode;
                                    if (childNode.CameraId == cameraId)
                                    {
                                        int imageIndex = IconManager.ChangeIconOK(childTreeNode.ImageIndex);
                                        childTreeNode.ImageIndex = imageIndex;
                                        childTreeNode.SelectedImageIndex = imageIndex;
                                        childTreeNode.Icon = GetIcon(imageIndex, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The true flag restores the OK icon for the matching camera inside
                            // hierarchy nodes.
                            ChangeHierarchyNodeIcon((HierarchyEventNode)topNode, equipmentId, cameraId, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the value of popup count
        /// </summary>
        /// <param name="popupCount">The popup count.</param>
        /// <returns></returns>
        private static int GetAlarmPopupCount(string popupCount)
        {
            // "1000<" is the setting's text for more than 1000. Mapping it to 1001 lets callers
            // test with a plain greater-than-1000 comparison.
            if (popupCount == "1000<")
            {
                return 1001;
            }
            else
            {
                // Convert.ToInt32 with a null provider parses with the current culture. A null
                // string gives 0, non-numeric text throws FormatException, and out-of-range text
                // throws OverflowException.
                return Convert.ToInt32(popupCount, null);
            }
        }

        /// <summary>
        /// Returns the value of popup count
        /// </summary>
        /// <param name="popupCount">The popup count.</param>
        /// <returns></returns>
        private static int GetTroublePopupCount(string popupCount)
        {
            // Same scheme as GetAlarmPopupCount, but the trouble popup uses a 2000 ceiling, so
            // "2000<" becomes 2001.
            if (popupCount == "2000<")
            {
                return 2001;
            }
            else
            {
                // Any other text, such as "500", is parsed as a number and gives 500. Parsing
                // failures propagate to the caller.
                return Convert.ToInt32(popupCount, null);
            }
        }

        /// <summary>
        /// Handles the Closing event of the alarm popup.
        /// </summary>
        /// <param name="sender">The object of sender.</param>
        /// <param name="e">The event arguments.</param>
        private void amf_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The handler runs before the popup closes, so setting e.Cancel keeps the popup open.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "amf_Closing()");
            //アラームポップアップ録画画面
            int type = ((AlarmMessageForm_4K)sender).AlarmType;

            // アラームポップアップ多サイトの場合は、POS検索モニター、PcMorRectEditControlに手を加えなくてもよい
            if (type == 0)
            {
                // ポップアップで再生中
                if (_isPOSSearchMonitorDisplay)
                {
                    // The live or playback state is read from _alarmPopupMessageForm, not from
                    // sender. POS handling only applies while that popup is showing live video or
                    // playing back.
                    if (_alarmPopupMessageForm.AlarmLiveState || _alarmPopupMessageForm.AlarmPlayState)
                    {
                        // POS検索モニターで再生中とみなして cancelする
                        ReturnMainForm();

                        // ReturnMainForm runs first. If the POS search toolbar button is still
                        // disabled afterwards, the close is cancelled so the POS search view is
                        // not left half-restored.
                        if (!tbrPosSearch.Enabled)
                        {
                            e.Cancel = true;
                        }
                    }
                }       // 4K MainForm内の部品や状態を4Kメインフォームの状態にもどす
                //PCMorRectEditControl
                if (pnlPcMorRectEdit.Visible)
                {
                    // アラームポップアップで再生中
                    if (_alarmPopupMessageForm.AlarmLiveState || _alarmPopupMessageForm.AlarmPlayState)
                    {
                        //紐付き再生中に画面を閉じた場合の例外に対処
                        //PopupFormClosingでも同様の処理が入ってるのでClosingの方と合わせる
                        if (!_pcMorRectEditControl.PcMorRectEditForm_Close(false))
                        {
                            // PcMorRectEditForm_Close(false) returned false, so the edit control
                            // is detached from its camera by resetting CameraId to 0 before it
                            // returns to the main form. The order matters: CameraId is cleared
                            // first.
                            _pcMorRectEditControl.CameraId = 0;
                            _pcMorRectEditControl.ReturnMainForm();
                        }
                        else
                        {
                            // PcMorRectEditForm_Close returned true, so the popup stays open. This
                            // check is separate from the POS check above, and either one can
                            // cancel the close.
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
    }
}
