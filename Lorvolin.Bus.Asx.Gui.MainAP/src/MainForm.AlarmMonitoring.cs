/*
 * Turns monitoring and alarm events into feedback on the maintenance main form. Alarm message IDs
 * are mapped to localized popup text through the `_mainRM` resource lookup, and health and
 * camera-connection events switch node icons in the equipment tree between OK and NG images. Popup
 * counts that arrive as text are parsed into numbers. Closing an alarm message form of type 0 may
 * first take the screen back to the main form and may cancel the close. The icon methods only walk
 * the tree passed to them and hold no state, while the popup and closing code reads form fields.
 */
using System;
using System.Resources;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;



namespace Lorvolin.Bus.Asx.Gui.MainAP {
    /// <summary>
    /// メンテナンス画面のメインフォームを表すクラスです。
    /// </summary>
    public partial class MainForm : Form {

        #region 【パブリック・メソッド】
        #region ■アラーム監視機能
        /// <summary>
        /// ポップアップ表示するメッセージを取得する
        /// </summary>
        ///<param name="alarmMessageId">アラームメッセージID</param>
        /// <returns>
        /// 表示する文字列
        /// </returns>
        private string SetPopupDisplayNwTroubleMessage(string alarmMessageId) {
            // Each case is written out because the resource keys do not follow one rule: most
            // insert "POPUP_" after "NW_LOG_", but several reorder or rename words, so a
            // mechanical rewrite of the ID would miss keys. A new alarm ID needs its own case
            // here, or it falls through to the default.
            switch (alarmMessageId) {
            case "NW_LOG_HEALTH_OK": //カメラヘルスOK
                return (_mainRM.GetString("NW_LOG_POPUP_HEALTH_OK"));
            case "NW_LOG_HEALTH_ENCODER_OK": // エンコーダヘルスOK
                return (_mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_OK"));
            case "NW_LOG_HEALTH_CAMERA_OK": //カメラヘルスOK
                return (_mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_OK"));
            case "NW_LOG_HEALTH_NG":     // カメラヘルスNG
                return (_mainRM.GetString("NW_LOG_POPUP_HEALTH_NG"));
            case "NW_LOG_HEALTH_ENCODER_NG":     // エンコーダヘルスNG
                return (_mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_NG"));
            case "NW_LOG_HEALTH_CAMERA_NG":     // カメラヘルスNG
                return (_mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_NG"));
            case "NW_LOG_UID_OK":    // ユーザ認証エラー解除
                return (_mainRM.GetString("NW_LOG_POPUP_UID_OK"));
            case "NW_LOG_UID_NG":   // ユーザ認証エラー
                return (_mainRM.GetString("NW_LOG_POPUP_UID_NG"));
            case "NW_LOG_EXCESS_ERR":// アクセス過多エラー
                return (_mainRM.GetString("NW_LOG_POPUP_EXCESS_ERR"));
            case "NW_LOG_USER_ERR":  //ユーザ認証エラー
                return (_mainRM.GetString("NW_LOG_POPUP_USER_ERR"));
            case "NW_LOG_NWIMPOSSIBLE_ERR":  //NW異常発生
                return (_mainRM.GetString("NW_LOG_POPUP_NWIMPOSSIBLE_ERR"));
            case "NW_LOG_HOST_ERR":  //ホスト認証エラー
                return (_mainRM.GetString("NW_LOG_POPUP_HOST_ERR"));
            case "NW_LOG_CONFIG_ERR":  //設定エラー
                return (_mainRM.GetString("NW_LOG_POPUP_CONFIG_ERR"));
            case "NW_LOG_MEASUREMENT_ERR":  //計測エラー
                return (_mainRM.GetString("NW_LOG_POPUP_MEASUREMENT_ERR"));
            case "NW_LOG_CONFIGUSER_ERR":  //ユーザー設定エラー
                return (_mainRM.GetString("NW_LOG_POPUP_CONFIGUSER_ERR"));
            case "NW_LOG_REBOOTING_ERR":  //再起動開始
                return (_mainRM.GetString("NW_LOG_POPUP_REBOOTING_ERR"));
            case "NW_LOG_SLEEP_ERR":   //スリープ中
                return (_mainRM.GetString("NW_LOG_POPUP_SLEEP_ERR"));
            case "NW_LOG_PLAYONLY_ERR":   //再生専用モードへ移行
                return (_mainRM.GetString("NW_LOG_POPUP_PLAYONLY_ERR"));
            case "NW_LOG_NODISK_ERR":    //メディア未装着
                return (_mainRM.GetString("NW_LOG_POPUP_NODISK_ERR"));
            case "NW_LOG_IPEASYSETTING_ERR":  //IPかんたん設定開始
                return (_mainRM.GetString("NW_LOG_POPUP_IPEASYSETTING_ERR"));
            case "NW_LOG_CHANGESETTING_ERR":  //Web設定変更開始
                return (_mainRM.GetString("NW_LOG_POPUP_CHANGESETTING_ERR"));
            case "NW_LOG_BLACKOUT_ERR":  //給電遮断中
                return (_mainRM.GetString("NW_LOG_POPUP_BLACKOUT_ERR"));
            case "NW_LOG_NORESPONSE":  // 通信エラー終了
                return (_mainRM.GetString("NW_LOG_POPUP_NORESPONSE"));
            case "NW_LOG_CAMERAUID_OK":    // ユーザ認証エラー解除
                return (_mainRM.GetString("NW_LOG_POPUP_CAMERAUID_OK"));
            case "NW_LOG_CAMERAUSER_ERR":  //ユーザ認証エラー
                return (_mainRM.GetString("NW_LOG_POPUP_CAMERAUSER_ERR"));
            case "NW_LOG_CAMERA_NG":     // カメラヘルスNG
                return (_mainRM.GetString("NW_LOG_POPUP_CAMERA_NG"));
            case "NW_LOG_PORT_COMPOSITE":  // 入力対象外
                return (_mainRM.GetString("NW_LOG_POPUP_PORT_COMPOSITE"));
            case "NW_LOG_CAMERA_TIMEOUT_ERR":  // カメラタイムアウトエラー
                return (_mainRM.GetString("NW_LOG_POPUP_CAMERA_TIMEOUT_ERR"));
            case "NW_LOG_CU_CONNECTION_ERR":  // CU接続断
                return (_mainRM.GetString("NW_LOG_POPUP_CU_CONNECTION_ERR"));
            case "NW_LOG_CU_REPEAT_ERR":  // CU応答なし
                return (_mainRM.GetString("NW_LOG_POPUP_CU_REPEAT_ERR"));
            case "NW_LOG_CAMERA_RESOLUTION_ERR":  // 解像度設定不可
                return (_mainRM.GetString("NW_LOG_POPUP_CAMERA_RESOLUTION_ERR"));
            case "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR":  // ストリーム不一致
                return (_mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_MISMATCH_ERR"));
            case "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR":  // ストリームOFF
                return (_mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_OFF_ERR"));
            case "NW_LOG_CH_ERR":  // チャンネル数オーバー
                return (_mainRM.GetString("NW_LOG_POPUP_CH_ERR"));
            case "NW_LOG_JPEG_D1_ERR":  // 高解像度カメラ映像GET不具合
                return (_mainRM.GetString("NW_LOG_POPUP_JPEG_D1_ERR"));
            case "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR":  // カメラ撮像不可
                return (_mainRM.GetString("NW_LOG_POPUP_ACTIVEX_VIDEO_LOSS_ERR"));
            case "NW_LOG_G711_ERR":  // ポート音声MISMATCH
                return (_mainRM.GetString("NW_LOG_POPUP_G711_ERR"));
            case "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR":  // マルチキャスト自動生成不可
                return (_mainRM.GetString("NW_LOG_POPUP_MULTICAST_AUTO_START_AUTHENTICATION_ERR"));
            case "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR":  // インターネットモード設定不可
                return (_mainRM.GetString("NW_LOG_POPUP_INTERNET_MODE_SET_AUTHENTICATION_ERR"));
            case "NW_LOG_FOUR_STREAM_MODE_ERR":  // 3ストリーム同時モード設定不可
                return (_mainRM.GetString("NW_LOG_POPUP_FOUR_STREAM_MODE_ERR"));
            // "LOGIN_ERROR" has no key of its own and shows the same text as "NW_LOG_UID_NG".
            case "LOGIN_ERROR":  // ログインエラー
                return (_mainRM.GetString("NW_LOG_POPUP_UID_NG"));
            // Both ASR500 keys have no "POPUP_" segment, unlike most other keys in this table.
            case "ASR500_ARCHIVE_COM_ERROR": // ASR500アーカイブ通信異常
                return (_mainRM.GetString("NW_LOG_ASR500_ARCHIVE_COM_ERR"));
            case "ASR500_ARCHIVE_COM_RECOVER": // ASR500アーカイブ通信異常解除
                return (_mainRM.GetString("NW_LOG_ASR500_ARCHIVE_COM_RECOVER"));
            case "NW_LOG_HEALTH_FMSERVER_OK":    // FMサーバヘルスOK
                return (_mainRM.GetString("NW_LOG_POPUP_HEALTH_FMSERVER_OK"));
            case "NW_LOG_HEALTH_FMSERVER_NG":    // FMサーバヘルスNG
                return (_mainRM.GetString("NW_LOG_POPUP_HEALTH_FMSERVER_NG"));
            case "NW_LOG_CAMERA_RESOLUTION_OVER":  // 解像度過負荷
                return (_mainRM.GetString("NW_LOG_POPUP_CAMERA_RESOLUTION_OVER"));
            case "NW_LOG_EX_DEVICE_COM_ERROR": // 外部接続機器との通信異常
                return (_mainRM.GetString("NW_LOG_POPUP_EX_DEVICE_COM_ERROR"));
            case "NW_LOG_EX_DEVICE_COM_RECOVER": // 外部接続機器との通信異常回復
                return (_mainRM.GetString("NW_LOG_POPUP_EX_DEVICE_COM_RECOVER"));
            case "NW_LOG_EX_DEVICE_COM_NAK": // 外部接続機器NACK通知異常
                return (_mainRM.GetString("NW_LOG_POPUP_EX_DEVICE_COM_NAK"));
            // The NW-MIC IDs say HEALTH and NG/OK, while their keys say COM_ERROR and COM_RECOVER,
            // so the two names cannot be derived from each other.
            case "NW_LOG_HEALTH_NETWORK_MIC_NG": // NW-MIC通信断
                return (_mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_COM_ERROR")); // NW-MIC通信異常
            case "NW_LOG_HEALTH_NETWORK_MIC_OK": // NW-MIC通信復旧
                return (_mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_COM_RECOVER")); // NW-MIC通信異常回復
            case "NW_LOG_COMMON_COMMUNICATION_NG":  // 上位機器との通信断：アーカイブ
                return (_mainRM.GetString("NW_LOG_POPUP_COMMON_COMMUNICATION_NG"));
            // The ID ends in "_TIMEOUT_NG" but the key ends in "_TIMEOUT", with the "_NG" dropped.
            case "NW_LOG_COMMON_TIMEOUT_NG":  // 上位機器との通信エラー：アーカイブ
                return (_mainRM.GetString("NW_LOG_POPUP_COMMON_TIMEOUT"));
            case "NW_LOG_COMMON_USER_ERR":  // 上位機器とのログイン認証エラー：アーカイブ
                return (_mainRM.GetString("NW_LOG_POPUP_COMMON_USER_ERR"));
            case "NW_LOG_TIMELINE_COM_ERROR": //タイムライン同期エラー
                return (_mainRM.GetString("NW_LOG_POPUP_TIMELINE_COM_ERROR"));
            case "NW_LOG_TIMELINE_COM_RECOVER": //タイムライン同期回復
                return (_mainRM.GetString("NW_LOG_POPUP_TIMELINE_COM_RECOVER"));
            // The timeline health keys put TIMELINE before HEALTH, the reverse of the IDs.
            case "NW_LOG_HEALTH_TIMELINE_OK":     // タイムライン接続正常
                return (_mainRM.GetString("NW_LOG_POPUP_TIMELINE_HEALTH_OK"));
            case "NW_LOG_HEALTH_TIMELINE_NG":     // タイムライン接続異常
                return (_mainRM.GetString("NW_LOG_POPUP_TIMELINE_HEALTH_NG"));
            case "NW_LOG_SERVICE_DB_CONNECT_OK":  // サービスDB接続正常：アーカイブ
                return (_mainRM.GetString("NW_LOG_POPUP_SERVICE_DB_CONNECT_OK"));
            case "NW_LOG_SERVICE_DB_CONNECT_NG":  // サービスDB接続異常：アーカイブ
                return (_mainRM.GetString("NW_LOG_POPUP_SERVICE_DB_CONNECT_NG"));
            // The POS health IDs map to COM_RECOVER and COM_ERROR keys, not to HEALTH keys.
            case "NW_LOG_HEALTH_POS_OK": // POS機器回復
                return (_mainRM.GetString("NW_LOG_POPUP_POS_COM_RECOVER"));
            case "NW_LOG_HEALTH_POS_NG": // POS機器異常
                return (_mainRM.GetString("NW_LOG_POPUP_POS_COM_ERROR"));
            case "NW_LOG_POS_UPDATE_ERROR": // ポート通信状態取得エラー
                return (_mainRM.GetString("NW_LOG_POPUP_POS_UPDATE_ERROR"));
            // An unknown ID comes back unchanged, so the popup shows the raw ID instead of blank
            // text. A null ID matches no case, lands here and is returned as null.
            default:
                return (alarmMessageId);
            }
        }

        /// <summary>
        /// 録画サーバ・カメラアイコンを変更する
        /// </summary>
        ///<param name="errWord">エラーワード</param>
        ///<param name="equipmentId">装置ID</param>
        ///<param name="cameraId">カメラID</param>
        ///<param name="tv">機器ツリーコンポーネント</param>
        private static void SetRecorderAndCameraIcon(string errWord, int equipmentId, int cameraId, TreeView tv) {
            // Only the eight health messages handled below touch the tree. Any other error word,
            // including those that have popup text, leaves every icon as it is.
            switch (errWord) {
            case "NW_LOG_HEALTH_OK": //カメラヘルスOK
            case "NW_LOG_HEALTH_ENCODER_OK": // エンコーダヘルスOK
            case "NW_LOG_HEALTH_CAMERA_OK": //カメラヘルスOK
            case "NW_LOG_HEALTH_NETWORK_MIC_OK": // NW-MIC通信復旧
                if (tv != null) {
                    // Only root nodes are scanned directly. A root that is not an
                    // EquipmentTreeNode is cast to HierarchyNode and handed to
                    // ChangeHierarchyNodeIcon with true for OK. The direct cast expects every root
                    // to be one of these two types and throws for any other node type.
                    foreach (var tn in tv.Nodes) {
                        var et = tn as EquipmentTreeNode;
                        if (et != null) {
                            // 装置が配下の場合
                            if (et.EquipmentId == equipmentId) {
                                // 録画サーバの場合
                                if ((cameraId == 0 || cameraId == et.CameraId)) {
                                    // 録画サーバアイコンを正常に変更
                                    int imageIndex = IconManager.ChangeIconOK(et.ImageIndex);
                                    // SelectedImageIndex is set to the same image so the node
                                    // keeps its new icon while selected, instead of falling back
                                    // to the old picture.
                                    et.ImageIndex = imageIndex;
                                    et.SelectedImageIndex = imageIndex;
                                }
                                // Only one level of children is visited, and each child is cast
                                // directly to EquipmentTreeNode, so every child under a device
                                // node must be of that type.
                                foreach (TreeNode tn2 in et.Nodes) {
                                    // カメラノードの場合
                                    var cetn = (EquipmentTreeNode)tn2;
                                    if (cameraId == 0 || cameraId == cetn.CameraId) {
                                        // カメラアイコンを正常に変更
                                        int imageIndex2 = IconManager.ChangeIconOK(tn2.ImageIndex);
                                        tn2.ImageIndex = imageIndex2;
                                        tn2.SelectedImageIndex = imageIndex2;
                                    }
                                }
                            }
                        } else {
                            ChangeHierarchyNodeIcon((HierarchyNode)tn, equipmentId, cameraId, true);
                        }
                    }
                }
                // The loop does not stop at the first match, so every root node carrying this
                // EquipmentId is updated.
                break;
            // This branch mirrors the OK branch but uses ChangeIconNG and passes false to
            // ChangeHierarchyNodeIcon.
            case "NW_LOG_HEALTH_NG":     // カメラヘルスNG
            case "NW_LOG_HEALTH_ENCODER_NG":     // エンコーダヘルスNG
            case "NW_LOG_HEALTH_CAMERA_NG":     // カメラヘルスNG
            case "NW_LOG_HEALTH_NETWORK_MIC_NG": // NW-MIC通信異常
                if (tv != null) {
                    foreach (var tn in tv.Nodes) {
                        var et = tn as EquipmentTreeNode;
                        if (et != null) {
                            // 装置が配下の場合
                            if (et.EquipmentId == equipmentId) {
                                // 録画サーバの場合
                                if (cameraId == 0 || cameraId == et.CameraId) {
                                    // 録画サーバアイコンを異常に変更
                                    int imageIndex = IconManager.ChangeIconNG(et.ImageIndex);
                                    et.ImageIndex = imageIndex;
                                    et.SelectedImageIndex = imageIndex;
                                }
                                foreach (TreeNode tn2 in et.Nodes) {
                                    // カメラノードの場合
                                    var cetn = (EquipmentTreeNode)tn2;
                                    if (cameraId == 0 || cameraId == cetn.CameraId) {
                                        // カメラアイコンを異常に変更
                                        int imageIndex2 = IconManager.ChangeIconNG(tn2.ImageIndex);
                                        tn2.ImageIndex = imageIndex2;
                                        tn2.SelectedImageIndex = imageIndex2;
                                    }
                                }
                            }
                        } else {
                            ChangeHierarchyNodeIcon((HierarchyNode)tn, equipmentId, cameraId, false);
                        }
                    }
                }
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// カメラアイコンを変更する
        /// </summary>
        ///<param name="cameraConnectionState">カメラ接続状態</param>
        ///<param name="equipmentId">装置ID</param>
        ///<param name="cameraId">カメラID</param>
        ///<param name="tv">機器ツリーコンポーネント</param>
        private static void SetCameraIcon(HardwareErrorEventArgs.CameraConnectionState cameraConnectionState, int equipmentId, int cameraId, TreeView tv) {
            // カメラ異常
            if (cameraConnectionState == HardwareErrorEventArgs.CameraConnectionState.Error) {
                // Unlike SetRecorderAndCameraIcon, 0 is not a wildcard here. Only a child whose
                // CameraId equals cameraId changes, and the device node's own icon is never
                // touched.
                if (tv != null) {
                    foreach (var tn in tv.Nodes) {
                        var et = tn as EquipmentTreeNode;
                        if (et != null) {
                            // 装置が配下の場合
                            if (et.EquipmentId == equipmentId) {
                                foreach (TreeNode tn2 in et.Nodes) {
                                    // カメラノードの場合
                                    var cetn = (EquipmentTreeNode)tn2;
                                    if (cetn.CameraId == cameraId) {
                                        // カメラアイコンを異常に変更
                                        int imageIndex = IconManager.ChangeIconNG(tn2.ImageIndex);
                                        tn2.ImageIndex = imageIndex;
                                        tn2.SelectedImageIndex = imageIndex;
                                    }
                                }
                            }
                        } else {
                            ChangeHierarchyNodeIcon((HierarchyNode)tn, equipmentId, cameraId, false);
                        }
                    }
                }
            } else if (cameraConnectionState == HardwareErrorEventArgs.CameraConnectionState.Connect && tv != null) {
                foreach (var tn in tv.Nodes) {
                    var et = tn as EquipmentTreeNode;
                    if (et != null) {
                        // 装置が配下の場合
                        if (et.EquipmentId == equipmentId) {
                            foreach (TreeNode tn2 in et.Nodes) {
                                // カメラノードの場合
                                var cetn = (EquipmentTreeNode)tn2;
                                if (cetn.CameraId == cameraId) {
                                    // カメラアイコンを正常に変更
                                    int imageIndex = IconManager.ChangeIconOK(tn2.ImageIndex);
                                    tn2.ImageIndex = imageIndex;
                                    tn2.SelectedImageIndex = imageIndex;
                                }
                            }
                        }
                    } else {
                        ChangeHierarchyNodeIcon((HierarchyNode)tn, equipmentId, cameraId, true);
                    }
                }
            }
        }
        #endregion

        #endregion

        #region ※ポップアップメッセージ数

        /// <summary>
        /// ポップアップメッセージ数を取得する
        /// </summary>
        /// <returns>
        /// ポップアップメッセージ数
        /// </returns>
        private static int GetAlarmPopupCount(string popupCount) {
            // ポップアップメッセージ数の取得
            if (popupCount == "1000<") {
                return (1001);
            }
            // Convert.ToInt32 returns 0 for null, throws FormatException for other non-numeric
            // text, and throws OverflowException for values outside the int range.
            return (Convert.ToInt32(popupCount));
        }

        /// <summary>
        /// トラブルポップアップメッセージ数を取得する
        /// </summary>
        /// <returns>
        /// トラブルポップアップメッセージ数
        /// </returns>
        private static int GetTroublePopupCount(string popupCount) {
            // ポップアップメッセージ数の取得
            if (popupCount == "2000<") {
                return (2001);
            }
            return (Convert.ToInt32(popupCount));
        }
        #endregion

        #region ***

        #region ※アラーム監視
        /// <summary>
        /// アラームメッセージフォームのClosingイベントのハンドラです。<br />
        /// 閉じる時の処理
        /// </summary>
        /// <param name="sender">このイベントハンドラを呼び出したオブジェクト</param>
        /// <param name="e">イベントデータを格納している<see cref="System.ComponentModel.CancelEventArgs"/>クラスのインスタンス</param>
        private void amf_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // This logs every close attempt at debug level, including attempts for alarm types
            // that need no further handling.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "amf_Closing()");
            // Only alarm type 0 gets extra handling. Forms of other types close with no state
            // restored and no cancel.
            if (((AlarmMessageForm)sender).AlarmType == 0) {

                // The POS search monitor case applies only when the shared popup form
                // (`_alarmPopupMessageForm`, not the sender) reports that live or playback was
                // started through alarm monitoring.
                if (_isPOSSearchMonitorDisplay) {   //POS検索モニタ表示中

                    if (_alarmPopupMessageForm.AlarmLiveState || _alarmPopupMessageForm.AlarmPlayState) {//アラーム監視機能経由で再生 or 録画サーバライブ

                        //通常画面へ
                        this.ReturnMainForm();

                        // ReturnMainForm has already run at this point. If the POS search toolbar
                        // button is still disabled after the return, the alarm form is kept open
                        // by cancelling the close.
                        if (!this.tbrPosSearch.Enabled) {   // ボタンが押下禁止状態になっている場合
                            e.Cancel = true;
                        }
                    }

                }

                // This check runs independently of the POS check above, so both can act during one
                // close. This one can still cancel or return even when the POS branch did not.
                if (this.pnlPcMorRectEdit.Visible) {

                    // Here the mask edit screen is closed first. When
                    // PcMorRectEditForm_Close(false) returns false, the control's CameraId is
                    // reset to 0 and it returns to the main form.
                    if (_alarmPopupMessageForm.AlarmLiveState || _alarmPopupMessageForm.AlarmPlayState) {//アラーム監視機能経由で再生 or 録画サーバライブ 

                        // Pcモニターマスク画面クローズ
                        if (!_pcMorRectEditControl.PcMorRectEditForm_Close(false)) {
                            
                            _pcMorRectEditControl.CameraId = 0;
                            _pcMorRectEditControl.ReturnMainForm();
                            
                            // Returning here leaves e.Cancel as it was, so the alarm form closes
                            // unless the POS branch already cancelled it.
                            return;
                        }

                        // This is reached when PcMorRectEditForm_Close returned true, and the
                        // alarm form stays open.
                        e.Cancel = true; 
                    }
                }
            
            }
        }

        #endregion

        #endregion

        }
}
