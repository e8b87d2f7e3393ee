/*
 * Sets up the image-area context menu each time it opens, and saves a still picture of the
 * selected video area. The opening handler reads the selected area's display mode, play state,
 * fisheye and zoom modes, icon type and permissions from uiaImageArea. It then runs a fixed
 * sequence of rule blocks that set Enabled, Checked and Visible on menu items, and because later
 * blocks override earlier ones, their order decides the final menu. ChangeStreamControl is called
 * from both branches of that handler to rebuild the stream submenu. Both handlers send
 * notifications to each client in ServerImpl.Clients on background threads, logging each client's
 * failure and moving on, and the still-picture handler sends a disable message before its save
 * dialog and an enable message after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;             //デバッグトレース用using
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System.IO;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Diagnostics;
using System.Collections.Concurrent;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region event作成
        /// <summary>
        /// ShowForm前処理(ImageAreaモードに左クリック・右クリック・両クリック毎に応じて、ｺﾝﾄﾛｰﾙﾊﾟﾈﾙの表示・非表示を行う)
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">メソッドが呼び出された際に渡された引数</param>
        private void cmnImageArea_Opening(object sender, CancelEventArgs e)
        {
            // The flag is cleared here and read on the UI thread after the worker thread's notifications to set
            // cmnClear.Enabled. The thread itself never assigns it, so any other value has to come
            // from outside this method.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Debug, "★★★cmnImageArea_Opening()");
            this.m_forcusCameraExistFlg = false;
            // The notification runs on a separate thread, so Opening returns without waiting for
            // the remote calls; SelectAreaInfo is read from that thread, so the value sent
            // reflects the selection at the moment the thread runs.
            Thread clForcusCamExistChkNtyThread = new Thread(() =>
            {
                ClForcusCamExistChkNtyData clForcusCamExistChkNtyData = new ClForcusCamExistChkNtyData();
                // A cameraID of 0 is sent with forcusCameraExistFlg false; any other ID is sent
                // with true.
                if (this.uiaImageArea.SelectAreaInfo.cameraID == 0)
                {
                    clForcusCamExistChkNtyData.forcusCameraExistFlg = false;
                }
                else
                {
                    clForcusCamExistChkNtyData.forcusCameraExistFlg = true;
                }
                // Each client gets the same data object; an exception from one client is logged
                // and the loop moves on, so one failing client does not stop the others from being
                // notified.
                foreach (IClient iClient in ServerImpl.Clients)  // バインディング取得
                {
                    try
                    {
                        iClient.ClForcusCamExistChkNty(clForcusCamExistChkNtyData);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnImageArea_Opening()" + ex.Message);
                    }
                }
                // BeginInvoke queues the delegate onto the UI thread, and Opening itself runs
                // there, so the delegate runs only after this handler returns; its value for
                // cmnClear therefore replaces whatever the synchronous code below assigns,
                // including the audio-icon rule that disables it.
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    // Enabled only when m_forcusCameraExistFlg is true at that moment and the area
                    // is not in extraction audio icon mode with always-display off; for example,
                    // audio icon mode with _exAudioIconAlwaysDispleayMode true keeps the item
                    // enabled if the flag is true.
                    this.cmnClear.Enabled = this.m_forcusCameraExistFlg &&
                        !(uiaImageArea.CheckExtractionAudioIconMode() == true && _exAudioIconAlwaysDispleayMode == false);
                }));
            });
            clForcusCamExistChkNtyThread.Start();
            // The selected position is read once here and used for the fisheye, acquire,
            // distortion and image-size queries; later calls read uiaImageArea.SelectPositon again
            // directly.
            int iSelectPosition = this.uiaImageArea.SelectPositon;

            FromMain.ImageAreaUC.FishEyeReceiveModeType enFisheyeReceiveMode;
            FromMain.ImageAreaUC.FishEyeDecodeModeType enFisheyeDecodeMode;
            // Both fisheye modes come back through out parameters and drive the zoom,
            // fisheye-decode and PCMOR rules further down.
            uiaImageArea.GetFishEyeMode(iSelectPosition, out enFisheyeReceiveMode, out enFisheyeDecodeMode);

            //選択中の映像がアクティブ状態かどうかを判定する
            bool flgAcquire = uiaImageArea.JudgeAcquireImage(iSelectPosition);

            // アイコン種別
            string iconType = uiaImageArea.SelectAreaInfo.iconType;

            // 電子ズーム情報
            FromMain.ImageAreaUC.ElectronicZoomType enumEleZoom = uiaImageArea.SelectAreaElectronicZoom;
            // 1面表示状態でアクティブな場合
            var areaMode = uiaImageArea.AreaMode;
            // Used only by the fisheye decode rule below, together with the icon type, receive
            // mode, zoom and image size.
            bool isDistortionCorrectionFlag = uiaImageArea.GetDistortionCorrectionEnable(iSelectPosition);
            // Holds the video control returned by CheckCroppingAreaEnable; each such call
            // overwrites it, so only the result of the most recent call is ever read.
            IVideoActiveX activex;
            // The first branch needs both the single-area display and an actively acquired image;
            // a single area that is not acquiring falls into the else branch and gets the
            // multi-area rules.
            if ((areaMode == (FromMain.ImageAreaUC.AreaModeType.OneMode)) && flgAcquire)
            {
                // キャプチャプリントを使用可能とする
                cmnPrint.Enabled = true;

                // 静止画保存を使用可能とする
                cmnStillPicturePreservation.Enabled = true;

                // 電子ズームを使用可能とする
                cmnElectronicZoom.Enabled = true;

                // ストリーム制御を使用可能とする
                cmnStreamControl.Enabled = true;

                // ダウンロード状態更新Noticeを全クライアントに対して通知
                Thread downloadflg_Notice = new Thread(() =>
                {
                    // Uses the same per-client pattern as above: a download-state notice with no
                    // payload, with each failure logged and skipped. The thread is not joined, so
                    // the handler continues while the notices are in flight.
                    foreach (IClient listener in ServerImpl.Clients)  // バインディング取得
                    {
                        try
                        {
                            listener.ClFlgDownloadNty();
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnImageArea_Opening()" + ex.Message);
                        }
                    }
                });
                downloadflg_Notice.Start();

                // 操作権を持っている場合かどうか
                // ダウンロードフォームの表示状態
                if ((_flgDownloadForm == true) ||
                    uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Live ||
                    _mnuControlPanelChecked == false ||
                    uiaImageArea.SelectAreaInfo.equipmentType != (int)FromMain.ImageAreaUC.EQUIPMENT_TYPE.TYPE_STATION)
                {
                    // Any one of four conditions disables all three download items: the download
                    // form is shown, the area is playing live, the control panel menu is
                    // unchecked, or the equipment is not a station. A station in Play state with
                    // the panel checked and no download form open enables all three.
                    cmnDownload.Enabled = false;
                    cmnQuickDownload.Enabled = false;
                    cmnQuickDownloadAll.Enabled = false;
                }
                else
                {
                    cmnDownload.Enabled = true;
                    cmnQuickDownload.Enabled = true;
                    cmnQuickDownloadAll.Enabled = true;
                }
                // 電子ズーム
                // 魚眼受信モードがライブ以外、または1画角・4画角補正以外で、かつ受信モードが4画角以外の場合
                if (((enFisheyeReceiveMode != FromMain.ImageAreaUC.FishEyeReceiveModeType.Live) ||

                     (((enFisheyeDecodeMode != FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1) &&
                       (enFisheyeDecodeMode != FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)))) &&
                    (enFisheyeReceiveMode != FromMain.ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4))
                {
                    // Zoom stays enabled here unless the receive mode is FishEyeCrop4, or the
                    // receive mode is Live with decode FishEyeCrop1 or FishEyeCrop4. For example,
                    // receive Live with decode FishEye stays in this branch, while receive Live
                    // with decode FishEyeCrop1 goes to the else branch.
                    switch (enumEleZoom)
                    {
                        // OFF leaves the zoom check marks unchanged.
                        case FromMain.ImageAreaUC.ElectronicZoomType.OFF:
                            // 処理無し
                            break;
                        // Each size case checks exactly one of the four zoom items, so the submenu
                        // shows a single active magnification.
                        case FromMain.ImageAreaUC.ElectronicZoomType.OneTimes:
                            cmnElectronicZoom1.Checked = true;
                            cmnElectronicZoom2.Checked = false;
                            cmnElectronicZoom4.Checked = false;
                            cmnElectronicZoom8.Checked = false;
                            break;
                        case FromMain.ImageAreaUC.ElectronicZoomType.TwoTimes:
                            cmnElectronicZoom1.Checked = false;
                            cmnElectronicZoom2.Checked = true;
                            cmnElectronicZoom4.Checked = false;
                            cmnElectronicZoom8.Checked = false;
                            break;
                        case FromMain.ImageAreaUC.ElectronicZoomType.FourTimes:
                            cmnElectronicZoom1.Checked = false;
                            cmnElectronicZoom2.Checked = false;
                            cmnElectronicZoom4.Checked = true;
                            cmnElectronicZoom8.Checked = false;
                            break;
                        case FromMain.ImageAreaUC.ElectronicZoomType.EightTimes:
                            cmnElectronicZoom1.Checked = false;
                            cmnElectronicZoom2.Checked = false;
                            cmnElectronicZoom4.Checked = false;
                            cmnElectronicZoom8.Checked = true;
                            break;
                    }
                }
                else
                {
                    // The parent is disabled and all four check marks are cleared, so none shows
                    // as active until a later opening sets one.
                    cmnElectronicZoom.Enabled = false;
                    cmnElectronicZoom1.Checked = false;
                    cmnElectronicZoom2.Checked = false;
                    cmnElectronicZoom4.Checked = false;
                    cmnElectronicZoom8.Checked = false;
                }

                // ストリーム制御
                ChangeStreamControl();

                // ロックオン情報:クリックによる自動追尾起動モードの場合
                if (uiaImageArea.GetRightClickOnDrawingArea() &&
                    (uiaImageArea.GetAutoTrackSetting() == 1) &&
                    // 電子ズーム情報==1x
                    (enumEleZoom == FromMain.ImageAreaUC.ElectronicZoomType.OneTimes) &&
                    uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Live)
                {
                    // Lock-on requires all four conditions: a right-click on the drawing area, an
                    // auto-track setting equal to 1, zoom at OneTimes, and live play. Any other
                    // combination disables it.
                    cmnLockOn.Enabled = true;
                }
                else
                {
                    cmnLockOn.Enabled = false;
                }

                // 録画画像？
                CommandInfo commandInfoPermit;
                // The equipment lookup below runs only if the query returns a non-null CommandInfo
                // whose status is Permit; otherwise the ASR500 and VI overrides are skipped.
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfoPermit);
                // アイコン種別
                if ((commandInfoPermit != null) &&
                    (commandInfoPermit.CommandStatus == CommandStatus.Permit))
                {
                    int intEquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;
                    EquipmentModel ememodel = null;
                    // A return value of 0 is treated as success, and ememodel is read only in that
                    // case.
                    int intRetASDBRemoteObjectManager = ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(intEquipmentId, ref ememodel);
                    // ASR500の場合
                    if (intRetASDBRemoteObjectManager == 0)
                    {
                        // For ASR500, a FRONT target or Play state overrides the zoom, fisheye
                        // display and lock-on choices made above, and also clears their check
                        // marks.
                        if (ememodel.CatalogName.Equals("ASR500"))
                        {
                            if (uiaImageArea.SelectAreaInfo.getTarget == (int)FromMain.ImageAreaUC.GET_TARGET.FRONT ||
                                uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Play)
                            {
                                // 電子ズームを使用不可とする
                                cmnElectronicZoom.Enabled = false;
                                cmnElectronicZoom1.Checked = false;
                                cmnElectronicZoom2.Checked = false;
                                cmnElectronicZoom4.Checked = false;
                                cmnElectronicZoom8.Checked = false;

                                // 魚眼切替を使用不可とする
                                cmnFishEyeDisplay.Enabled = false;
                                cmnFishEyeDecodeFishEye.Checked = false;
                                cmnFishEyeDecode1PTZ.Checked = false;
                                cmnFishEyeDecode4PTZ.Checked = false;

                                // ロックオン
                                cmnLockOn.Enabled = false;
                            }
                        }
                        // VIの場合
                        else if (ememodel.CatalogName.Equals("VI"))
                        {
                            // VI applies the same FRONT-or-Play override to zoom and lock-on, but
                            // turns fisheye display off for every VI area regardless of target or
                            // play state.
                            if (uiaImageArea.SelectAreaInfo.getTarget == (int)FromMain.ImageAreaUC.GET_TARGET.FRONT ||
                                uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Play)
                            {
                                // 電子ズーム
                                cmnElectronicZoom.Enabled = false;
                                cmnElectronicZoom1.Checked = false;
                                cmnElectronicZoom2.Checked = false;
                                cmnElectronicZoom4.Checked = false;
                                cmnElectronicZoom8.Checked = false;
                                // ロックオン
                                cmnLockOn.Enabled = false;
                            }

                            cmnFishEyeDisplay.Enabled = false;
                            cmnFishEyeDecodeFishEye.Checked = false;
                            cmnFishEyeDecode1PTZ.Checked = false;
                            cmnFishEyeDecode4PTZ.Checked = false;
                        }
                    }
                }
            }
            // 1面表示ではない場合
            else
            {
                // キャプチャプリント使用不可
                cmnPrint.Enabled = false;
                // 静止画保存
                cmnStillPicturePreservation.Enabled = false;
                // 電子ズーム
                cmnElectronicZoom.Enabled = false;
                // Outside the single active view, print, still-picture save and zoom are all off
                // and the zoom checks are cleared; the stream submenu is still rebuilt by
                // ChangeStreamControl, which does not check the display mode.
                cmnElectronicZoom1.Checked = false;
                cmnElectronicZoom2.Checked = false;
                cmnElectronicZoom4.Checked = false;
                cmnElectronicZoom8.Checked = false;

                // ストリーム制御
                ChangeStreamControl();

                //#91608 2014/11/04
                cmnDownload.Enabled = false;

                // 操作権を持っている場合かどうか
                // ダウンロードフォームの表示状態
                if ((_flgDownloadForm == true) ||
                    uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Live ||
                    _mnuControlPanelChecked == false ||
                    uiaImageArea.SelectAreaInfo.equipmentType != (int)FromMain.ImageAreaUC.EQUIPMENT_TYPE.TYPE_STATION)
                {
                    // Uses the same four-condition test as the single-view branch, but cmnDownload
                    // stays off here in every case and only the two quick-download items follow
                    // the test.
                    cmnQuickDownloadAll.Enabled = false;
                    cmnQuickDownload.Enabled = false;
                }
                else
                {
                    cmnQuickDownloadAll.Enabled = true;
                    // カメラIDが0の場合
                    if (uiaImageArea.SelectAreaInfo.cameraID == 0)
                    {
                        // Once the test passes, quick download for the selected area also needs a
                        // nonzero cameraID, while the download-all item does not.
                        cmnQuickDownload.Enabled = false;
                    }
                    else
                    {
                        cmnQuickDownload.Enabled = true;
                    }
                }
                // ロックオン
                cmnLockOn.Enabled = false;

                // 切出し範囲表示モード
                // ドットバイドット以外の場合
                // 動作モードが病院向けの場合
                // 動作モードが企業向けの場合
                if ((SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot) || (ConstantManager.Edition == ConstantManager.EditionType.HOSPITAL || ConstantManager.Edition == ConstantManager.EditionType.CORP))
                {
                    // Disabled when the display method is not DotByDot or the edition is HOSPITAL
                    // or CORP, and hidden otherwise. The same condition is tested again near the
                    // end of this handler, where Enabled is set to true, so only the hidden case
                    // lasts past that point.
                    cmnCroppingRectDisplayMode.Enabled = false;
                }
                else
                {
                    cmnCroppingRectDisplayMode.Visible = false;
                }
            }


            // ADD 2014/11/20 #93145 魚眼画角切替
            // アイコン種別が"ND400","NV200","FishEyeCamera","NX400"の場合
            if (((iconType == "ND400") || (iconType == "NV200") || (iconType == "FishEyeCamera") || (iconType == "NX400")) && isDistortionCorrectionFlag == true &&

                 (enFisheyeReceiveMode == FromMain.ImageAreaUC.FishEyeReceiveModeType.Live) &&
                 (enumEleZoom == FromMain.ImageAreaUC.ElectronicZoomType.OneTimes) &&

                 (uiaImageArea.GetFishEyeImageSize(iSelectPosition) > 640))
            {
                // The decode submenu needs all five conditions: an icon type of ND400, NV200,
                // FishEyeCamera or NX400; distortion correction enabled; receive mode Live; zoom
                // at OneTimes; and a fisheye image size above 640. A size of exactly 640 fails the
                // test and disables both fisheye items.
                cmnFishEyeDecode.Enabled = true;
                // The decode mode selects one check mark. Fisheye display is usable only for
                // FishEyeCrop1 and FishEyeCrop4, and any other mode clears all three checks.
                switch (enFisheyeDecodeMode)
                {
                    case FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEye:
                        // 魚眼歪補正表示を使用不可とする
                        cmnFishEyeDisplay.Enabled = false;
                        cmnFishEyeDecodeFishEye.Checked = true;
                        cmnFishEyeDecode1PTZ.Checked = false;
                        cmnFishEyeDecode4PTZ.Checked = false;
                        break;
                    case FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1:
                        // 魚眼歪補正表示を使用可とする
                        cmnFishEyeDisplay.Enabled = true;
                        cmnFishEyeDecodeFishEye.Checked = false;
                        cmnFishEyeDecode1PTZ.Checked = true;
                        cmnFishEyeDecode4PTZ.Checked = false;
                        break;
                    case FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4:
                        // 魚眼歪補正表示を使用可とする
                        cmnFishEyeDisplay.Enabled = true;
                        cmnFishEyeDecodeFishEye.Checked = false;
                        cmnFishEyeDecode1PTZ.Checked = false;
                        cmnFishEyeDecode4PTZ.Checked = true;
                        break;
                    default:
                        // 魚眼歪補正表示を使用不可とする
                        cmnFishEyeDisplay.Enabled = false;
                        cmnFishEyeDecodeFishEye.Checked = false;
                        cmnFishEyeDecode1PTZ.Checked = false;
                        cmnFishEyeDecode4PTZ.Checked = false;
                        break;
                }

                // 操作権の確認
                if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                {
                    // Without control-category permission, display is turned off while the decode
                    // submenu stays enabled.
                    cmnFishEyeDisplay.Enabled = false;
                }
            }
            else
            {
                // 画角切替を使用不可
                cmnFishEyeDecode.Enabled = false;
                // 魚眼歪補正表示を使用不可とする
                cmnFishEyeDisplay.Enabled = false;
            }

            // ADD Start 2016/07/14 個人検索・検索用画像メニュー追加
            if ((ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceOperation)) &&
                PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) &&
                _LiveMonitorIdx == CONSTANT_VALUE.TAG_IP_MONITOR)
            {
                // This block runs only when the FaceOperation option is licensed, face-operation
                // permission is granted, and _LiveMonitorIdx equals TAG_IP_MONITOR. If any of
                // these is missing, the face and particular-person items keep whatever state they
                // had before.
                if (uiaImageArea.GetSelectedFaceInfo())
                {
                    // With a selected face, image select and both face filters are enabled; the
                    // particular-person items also need _particularPersonServerFlag and their own
                    // permission category.
                    cmnFaceImageSelect.Enabled = true;

                    cmnFaceSearchSetFilter1.Enabled = true;
                    cmnFaceSearchSetFilter2.Enabled = true;
                    // If this condition fails, the particular-person items are disabled.
                    if ((_particularPersonServerFlag) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PARTICULAR_PERSON_SEARCH))
                    {
                        cmnParticularPersonQuickSearch.Enabled = true;
                        cmnParticularPersonSetFilter1.Enabled = true;
                        cmnParticularPersonSetFilter2.Enabled = true;
                    }
                    else
                    {
                        cmnParticularPersonQuickSearch.Enabled = false;
                        cmnParticularPersonSetFilter1.Enabled = false;
                        cmnParticularPersonSetFilter2.Enabled = false;
                    }
                }
                else
                {
                    // Without a selected face, all six face and particular-person items are
                    // disabled.
                    cmnFaceImageSelect.Enabled = false;
                    cmnParticularPersonQuickSearch.Enabled = false;
                    cmnParticularPersonSetFilter1.Enabled = false;
                    cmnParticularPersonSetFilter2.Enabled = false;
                    cmnFaceSearchSetFilter1.Enabled = false;
                    cmnFaceSearchSetFilter2.Enabled = false;
                }
            }
            // ADD End 2016/07/14 個人検索・検索用画像メニュー追加
            if ((iconType == "HD300") || ((iconType == "ASR500") && (uiaImageArea.SelectAreaInfo.getTarget == (int)FromMain.ImageAreaUC.GET_TARGET.FRONT)))
            {
                // Only the 8x item is disabled, for HD300 or for ASR500 with a FRONT target, and
                // its check mark is left as set above. Every other icon type re-enables it here.
                cmnElectronicZoom8.Enabled = false;
            }
            else
            {
                cmnElectronicZoom8.Enabled = true;
            }
            // Lock-on is turned off in any audio icon mode, while the other four items are
            // disabled only when always-display mode is off. The cmnClear value set here lasts
            // only until the queued callback above assigns it again under the same audio-icon
            // condition.
            if (uiaImageArea.CheckExtractionAudioIconMode() == true)
            {
                if (_exAudioIconAlwaysDispleayMode == false)
                {
                    // 画角切替
                    cmnFishEyeDecode.Enabled = false;
                    // 魚眼歪補正表示
                    cmnFishEyeDisplay.Enabled = false;
                    // 電子ズーム
                    cmnElectronicZoom.Enabled = false;
                    // セレクト解除
                    cmnClear.Enabled = false;
                }
                // ロックオン
                cmnLockOn.Enabled = false;
            }
            // ADD Start 2019/12/11 Ev対応(#274021)
            //画像メニュウグループコントロールの表示・非表示
            if (uiaImageArea.EvModeValid == CONSTANT_VALUE.VALID)
            {
                // キャプチャプリント
                cmnPrint.Enabled = false;
                // 静止画保存
                cmnStillPicturePreservation.Enabled = false;
                // 画角切替
                cmnFishEyeDecode.Enabled = false;
                // 魚眼歪補正表示
                cmnFishEyeDisplay.Enabled = false;
                // 電子ズーム
                cmnElectronicZoom.Enabled = false;
            }
            // ADD End 2019/12/11 Ev対応(#274021)
            if ((SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot) || (ConstantManager.Edition == ConstantManager.EditionType.HOSPITAL || ConstantManager.Edition == ConstantManager.EditionType.CORP))
            {
                // Re-enables the cropping display item under the same condition that disabled or
                // hid it earlier; this is the last assignment to its Enabled in the handler.
                cmnCroppingRectDisplayMode.Enabled = true; //  2014/10/15 DM841 アンケート対応

                //顔抽出画像選択を使用不可
                if (uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out activex))
                {
                    // When the selected position has a cropping area enabled, the face,
                    // particular-person, zoom, download, lock-on and fisheye items are all forced
                    // off, overriding the earlier blocks. This check is reached only under the
                    // display-method or edition condition above.
                    cmnFaceImageSelect.Enabled = false;
                    //個人検索・クイック検索を使用不可
                    cmnParticularPersonQuickSearch.Enabled = false;
                    //フィルタ設定１を使用不可
                    cmnParticularPersonSetFilter1.Enabled = false;
                    //フィルタ設定２を使用不可
                    cmnParticularPersonSetFilter2.Enabled = false;
                    //フィルタ設定１を使用不可
                    cmnFaceSearchSetFilter1.Enabled = false;
                    //フィルタ設定２を使用不可
                    cmnFaceSearchSetFilter2.Enabled = false;
                    //電子ズーム
                    cmnElectronicZoom.Enabled = false;
                    //ダウンロード
                    cmnDownload.Enabled = false;
                    //短縮ダウンロード
                    cmnQuickDownload.Enabled = false;
                    //一括短縮ダウンロード
                    cmnQuickDownloadAll.Enabled = false;
                    // ロックオン
                    cmnLockOn.Enabled = false;
                    //画角切替
                    cmnFishEyeDecode.Enabled = false;
                    // 魚眼歪補正表示
                    cmnFishEyeDisplay.Enabled = false;
                        
                }
            }

            // ADD Start 2019/09/12 PCMOR対応
            if (uiaImageArea.PCMORCheckFlag == true)
            {
                // 画角切替
                cmnFishEyeDecode.Enabled = false;
                // 魚眼歪補正表示
                cmnFishEyeDisplay.Enabled = false;
            }
            // ADD Start 2019/09/12 PCMOR対応

            // PCMOR領域編集メニュー表示設定
            if (_userInfo.AdminFlag == CONSTANT_VALUE.MANAGER_AUTHORITY_CODE && PCMORComponent.Instance.GetPCMOREnable(uiaImageArea.SelectAreaInfo.cameraID))
            {
                // 1面表示状態でアクティブ
                if (areaMode == FromMain.ImageAreaUC.AreaModeType.OneMode
                    && uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Live
                    && enFisheyeDecodeMode == FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEye
                    && uiaImageArea.EnhancementMode == false
                    && uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out activex) == false)
                {
                    // Besides admin authority and PCMOR enabled for the camera, region editing
                    // needs a single live area with decode FishEye, enhancement mode off and no
                    // cropping area. When only these inner conditions fail, the item stays visible
                    // but disabled.
                    cmnPcMorRectEdit.Enabled = true;
                }
                else
                {
                    cmnPcMorRectEdit.Enabled = false;
                }
                // Visible depends only on the outer admin and PCMOR test.
                cmnPcMorRectEdit.Visible = true;
            }
            else
            {
                // Without manager authority, or for a camera without PCMOR, the item is both
                // hidden and disabled.
                cmnPcMorRectEdit.Enabled = false;
                cmnPcMorRectEdit.Visible = false;
            }

            //2019/12/04 Ev対応　#278386 start
            //切出し領域にして場合、魚眼は無効、歪補正は有効
            activex = null;
            // The cropping check is made again here to get the video control for the selected
            // position, independent of the earlier calls, which ran only under other conditions.
            uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out activex);
            // A null control leaves zoom as set above; a control with FixedEleZoomEnable turns
            // zoom off, which is the final rule for that item.
            if (activex != null && activex.FixedEleZoomEnable)
            {
                // 電子ズーム
                cmnElectronicZoom.Enabled = false;
            }
            //2019/12/04 Ev対応　#278386 end
        }

        /// <summary>
        /// ストリーム制御
        /// 1面表示状態でアクティブな場合
        /// </summary>
        private void ChangeStreamControl()
        {
            // Streamタイプ
            int streamType = 0;

            // Only the Live and Play states change the stream submenu; in any other state it keeps
            // its previous items, check marks and Enabled value.
            if (uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Live)
            {
                // Cameras, physical cameras and station areas with a BACK target get the full
                // stream rule. A station with any other target falls into the station branch below
                // and is disabled, and other equipment types are left unchanged.
                if (uiaImageArea.SelectAreaInfo.equipmentType == (int)FromMain.ImageAreaUC.EQUIPMENT_TYPE.TYPE_CAMERA ||
                    uiaImageArea.SelectAreaInfo.equipmentType == (int)FromMain.ImageAreaUC.EQUIPMENT_TYPE.TYPE_PHYSICAL_CAMERA ||
                    (uiaImageArea.SelectAreaInfo.equipmentType == (int)FromMain.ImageAreaUC.EQUIPMENT_TYPE.TYPE_STATION &&
                    uiaImageArea.SelectAreaInfo.getTarget == (int)FromMain.ImageAreaUC.GET_TARGET.BACK))
                {
                    // 機材情報を取得
                    IVideoActiveX activex = null;
                    // The returned video control supplies the stream type in use and the camera
                    // record supplies the configured one; if either is null, the submenu is left
                    // unchanged.
                    uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out activex);
                    CameraModel caminfo = null;
                    // The return value is ignored, so a failed lookup shows up only as a null
                    // caminfo.
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(uiaImageArea.SelectAreaInfo.cameraID, ref caminfo);
                    // Stream制御
                    if ((caminfo != null) && (activex != null))
                    {
                        // The chosen stream type combines both values. For example, video control
                        // 0 with camera 3 gives 3, video control 2 with camera 1 gives 2, and
                        // video control 3 with camera 5 gives 3, the control's value.
                        if ((activex.StreamType == 0) && (caminfo.StreamType == 0))
                        {
                            streamType = 0;
                        }
                        else if ((activex.StreamType == 0) && (caminfo.StreamType > 1))
                        {
                            streamType = caminfo.StreamType;
                        }
                        else if ((activex.StreamType > 1) && (caminfo.StreamType > 1))
                        {
                            streamType = activex.StreamType;
                        }
                        else if ((activex.StreamType == 0) && (caminfo.StreamType == 1))
                        {
                            // When the control reports 0 and the camera reports 1, the type comes
                            // from the Stream_auto_1 setting plus one, not from either input.
                            streamType = ConstantManager.Instance.GetAsInt("Stream_auto_1") + 1;  // Normal1
                        }
                        else if ((activex.StreamType > 1) && (caminfo.StreamType == 1))
                        {
                            streamType = activex.StreamType;
                        }
                        else
                        {
                            // Every combination not listed above falls here and gives 0, for
                            // example a video control value of 1, a camera value of 0 with a
                            // control value above 1, or negative values.
                            streamType = 0;
                        }

                        // NO_CONTROL disables the submenu but leaves the first item checked. HIGH
                        // and LOW rebuild it with the first, second and original items and check
                        // the first or the second. Any other value rebuilds the same three items
                        // with nothing checked and disables it.
                        switch (streamType)
                        {
                            // ストリーム制御を使用不可とする
                            case (int)STREAM_TYPE.NO_CONTROL:

                                cmnStreamControl.Enabled = false;
                                cmnStreamControl1.Checked = true;
                                cmnStreamControl2.Checked = false;
                                cmnStreamControl3.Checked = false;
                                cmnStreamControl4.Checked = false;
                                cmnStreamControlorg.Checked = false;
                                break;
                            case (int)STREAM_TYPE.HIGH:
                                // Clear followed by AddRange rebuilds which existing items the
                                // submenu holds, so the third and fourth items drop out of it
                                // while staying fields of the form.
                                cmnStreamControl.DropDownItems.Clear();
                                cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { this.cmnStreamControl1, this.cmnStreamControl2, this.cmnStreamControlorg });
                                cmnStreamControl.Enabled = true;
                                cmnStreamControl1.Checked = false;
                                cmnStreamControl2.Checked = false;
                                cmnStreamControl3.Checked = false;
                                cmnStreamControl4.Checked = false;
                                cmnStreamControlorg.Checked = false;
                                cmnStreamControl1.Checked = true;
                                break;
                            case (int)STREAM_TYPE.LOW:
                                cmnStreamControl.DropDownItems.Clear();
                                cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { this.cmnStreamControl1, this.cmnStreamControl2, this.cmnStreamControlorg });
                                cmnStreamControl.Enabled = true;
                                cmnStreamControl1.Checked = false;
                                cmnStreamControl2.Checked = false;
                                cmnStreamControl3.Checked = false;
                                cmnStreamControl4.Checked = false;
                                cmnStreamControlorg.Checked = false;
                                cmnStreamControl2.Checked = true;
                                break;
                            default:
                                cmnStreamControl.DropDownItems.Clear();
                                cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { this.cmnStreamControl1, this.cmnStreamControl2, this.cmnStreamControlorg });
                                cmnStreamControl1.Checked = false;
                                cmnStreamControl2.Checked = false;
                                cmnStreamControl3.Checked = false;
                                cmnStreamControl4.Checked = false;
                                cmnStreamControlorg.Checked = false;
                                // ストリーム制御を使用不可とする
                                cmnStreamControl.Enabled = false;
                                break;
                        }

                        // When Check4StreamFunction passes for the catalog name and version, the
                        // submenu is rebuilt with all five items, overriding the switch above. It
                        // is enabled again unless streamType matches none of HIGH, LOW, 4 or 5.
                        if (CapabilityInfoCommon.Check4StreamFunction(caminfo.DispCatalogName, caminfo.VersionNo) == true)
                        {
                            cmnStreamControl.DropDownItems.Clear();
                            cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { this.cmnStreamControl1, this.cmnStreamControl2, this.cmnStreamControl3, this.cmnStreamControl4, this.cmnStreamControlorg });
                            cmnStreamControl.Enabled = true;
                            cmnStreamControl1.Checked = false;
                            cmnStreamControl2.Checked = false;
                            cmnStreamControl3.Checked = false;
                            cmnStreamControl4.Checked = false;
                            cmnStreamControlorg.Checked = false;
                            // Here HIGH, LOW, 4 and 5 check the first through fourth items in
                            // turn; for example, streamType 5 checks cmnStreamControl4. Any other
                            // value disables the submenu with all checks cleared.
                            switch (streamType)
                            {
                                case (int)STREAM_TYPE.HIGH://2
                                    cmnStreamControl.DropDownItems.Clear();
                                    cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { this.cmnStreamControl1, this.cmnStreamControl2, this.cmnStreamControl3, this.cmnStreamControl4, this.cmnStreamControlorg });
                                    cmnStreamControl.Enabled = true;
                                    cmnStreamControl1.Checked = false;
                                    cmnStreamControl2.Checked = false;
                                    cmnStreamControl3.Checked = false;
                                    cmnStreamControl4.Checked = false;
                                    cmnStreamControlorg.Checked = false;
                                    cmnStreamControl1.Checked = true;
                                    break;
                                case (int)STREAM_TYPE.LOW://3
                                    cmnStreamControl.DropDownItems.Clear();
                                    cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { this.cmnStreamControl1, this.cmnStreamControl2, this.cmnStreamControl3, this.cmnStreamControl4, this.cmnStreamControlorg });
                                    cmnStreamControl.Enabled = true;
                                    cmnStreamControl1.Checked = false;
                                    cmnStreamControl2.Checked = false;
                                    cmnStreamControl3.Checked = false;
                                    cmnStreamControl4.Checked = false;
                                    cmnStreamControlorg.Checked = false;
                                    cmnStreamControl2.Checked = true;
                                    break;
                                case 4:
                                    cmnStreamControl.DropDownItems.Clear();
                                    cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { this.cmnStreamControl1, this.cmnStreamControl2, this.cmnStreamControl3, this.cmnStreamControl4, this.cmnStreamControlorg });
                                    cmnStreamControl.Enabled = true;
                                    cmnStreamControl1.Checked = false;
                                    cmnStreamControl2.Checked = false;
                                    cmnStreamControl3.Checked = false;
                                    cmnStreamControl4.Checked = false;
                                    cmnStreamControlorg.Checked = false;
                                    cmnStreamControl3.Checked = true;
                                    break;
                                case 5:
                                    cmnStreamControl.DropDownItems.Clear();
                                    cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { this.cmnStreamControl1, this.cmnStreamControl2, this.cmnStreamControl3, this.cmnStreamControl4, this.cmnStreamControlorg });
                                    cmnStreamControl.Enabled = true;
                                    cmnStreamControl1.Checked = false;
                                    cmnStreamControl2.Checked = false;
                                    cmnStreamControl3.Checked = false;
                                    cmnStreamControl4.Checked = false;
                                    cmnStreamControlorg.Checked = false;
                                    cmnStreamControl4.Checked = true;
                                    break;
                                default:
                                    // ストリーム制御を使用不可とする
                                    cmnStreamControl.Enabled = false;
                                    break;
                            }
                        }
                    }
                }
                else if (uiaImageArea.SelectAreaInfo.equipmentType == (int)FromMain.ImageAreaUC.EQUIPMENT_TYPE.TYPE_STATION)
                {
                    // ストリーム制御を使用不可とする
                    cmnStreamControl.Enabled = false;
                    // A station whose target is not BACK has the stream submenu disabled with
                    // every check mark cleared.
                    cmnStreamControl1.Checked = false;
                    cmnStreamControl2.Checked = false;
                    cmnStreamControl3.Checked = false;
                    cmnStreamControl4.Checked = false;
                    cmnStreamControlorg.Checked = false;
                }
            }
            else if (uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Play)
            {
                // NX400の場合
                if (EquipmentManager.Instance.GetInfo(uiaImageArea.SelectAreaInfo.equipmentID, "IconType", null) == "NX400")
                {
                    // 機材情報を取得
                    IVideoActiveX activex = null;
                    // Reached only when the equipment's IconType is NX400. As in the live branch,
                    // nothing changes if the video control or the camera record is missing.
                    uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out activex);
                    CameraModel caminfo = null;
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(uiaImageArea.SelectAreaInfo.cameraID, ref caminfo);
                    // Stream制御
                    if ((caminfo != null) && (activex != null))
                    {
                        // Playback uses three items and enables the submenu; the third, fourth and
                        // original checks are cleared, while the first two keep their earlier
                        // check marks.
                        cmnStreamControl.DropDownItems.Clear();
                        cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { this.cmnStreamControl1, this.cmnStreamControl2, this.cmnStreamControlorg });
                        cmnStreamControl.Enabled = true;
                        cmnStreamControl3.Checked = false;
                        cmnStreamControl4.Checked = false;
                        cmnStreamControlorg.Checked = false;
                    }
                }
                else
                {
                    // ストリーム制御を使用不可とする
                    cmnStreamControl.Enabled = false;
                    // Playback of any other equipment disables the submenu and clears all its
                    // checks.
                    cmnStreamControl1.Checked = false;
                    cmnStreamControl2.Checked = false;
                    cmnStreamControl3.Checked = false;
                    cmnStreamControl4.Checked = false;
                    cmnStreamControlorg.Checked = false;
                }
            }
        }

        /// <summary>
        /// 静止画保存イベント
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">メソッドが呼び出された際に渡された引数</param>
        private void cmnStillPicturePreservation_Click(object sender, EventArgs e)
        {
            // A registry value of 0 selects JPEG (method 0) and any other value selects BMP
            // (method 1); a VI area with a FRONT target always uses JPEG.
            int iCompress = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageSave");
            int iImageSaveMethod;
            if (iCompress == 0 || (uiaImageArea.SelectAreaInfo.iconType == "VI" && uiaImageArea.SelectAreaInfo.getTarget == (int)FromMain.ImageAreaUC.GET_TARGET.FRONT))
            {
                iImageSaveMethod = 0;
            }
            else
            {
                iImageSaveMethod = 1;
            }

            VideoImage imageData = null;
            // JPEG always takes GetVideoImage. BMP also takes it while a cropping mode is active,
            // and otherwise takes the decoded image; for example, registry 1 with cropping mode
            // NOT_CONTROL saves the decoded image as BMP.
            if (iImageSaveMethod == 0 || (iImageSaveMethod == 1 && (CroppingComponent.Instance.CroppingMode != CONSTANT_VALUE_WORD.NOT_CONTROL)))
            {
                imageData = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);
            }
            else
            {
                imageData = uiaImageArea.GetVideoDecodeImage(uiaImageArea.SelectPositon);
            }

            // A null image skips the notifications, the dialog and the form lock, and shows the
            // image-acquire warning instead.
            if (imageData != null)
            {
                AsDateTime printDateTime = imageData.PrintDateTime;
                // A missing print time falls back to the current time, so the suggested file name
                // always has a value.
                if (printDateTime == null)
                {
                    printDateTime = AsDateTime.FromNow();
                }

                //静止画保存中変更不可
                Thread downloadflg_Notice = new Thread(() =>
                {
                    foreach (IClient listener in ServerImpl.Clients)  // バインディング取得
                    {
                        // Each client gets its own message with enabledFlag false; the matching
                        // true message is sent only after the dialog closes, and each send failure
                        // is logged per client.
                        ClFormEnableSetNtyData clFormEnableSetData = new ClFormEnableSetNtyData();
                        clFormEnableSetData.enabledFlag = false;
                        try
                        {
                            listener.ClFormEnableSetNty(clFormEnableSetData);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnStillPicturePreservation_Click()" + ex.Message);
                        }
                    }
                });
                downloadflg_Notice.Start();

                this.Focus();
                // The form stays disabled while the dialog is open and is re-enabled after the
                // save succeeds or fails, or after the dialog is canceled.
                Enabled = false;

                SaveFileDialog win = new SaveFileDialog();

                // 初期フォルダ
                win.InitialDirectory = _saveFileDialogSaveDirectory;

                // 初期ファイル名
                win.FileName = (printDateTime.LocalTime.Year).ToString("0000") +
                               (printDateTime.LocalTime.Month).ToString("00") +
                               (printDateTime.LocalTime.Day).ToString("00") +
                               (printDateTime.LocalTime.Hour).ToString("00") +
                               (printDateTime.LocalTime.Minute).ToString("00");

                // The name built above is the local print time as a four-digit year followed by a
                // two-digit month, day, hour and minute. Seconds and the extension are added here,
                // so hour 9, minute 5 and second 7 end the name in 090507.jpg for JPEG.
                if (iImageSaveMethod == 0)
                {
                    win.FileName += (printDateTime.LocalTime.Second).ToString("00") + ".jpg";

                    // 初期拡張子
                    win.DefaultExt = "jpg";

                    // ファイル選択指定文字列
                    win.Filter = LocRM.GetString("MF_ETC_FILETYPE") + "|*.jpg";
                }
                else
                {
                    // BMP uses the same name with a .bmp extension, and the filter offers only
                    // .bmp files.
                    win.FileName += (printDateTime.LocalTime.Second).ToString("00") + ".bmp";

                    // 初期拡張子
                    win.DefaultExt = "bmp";

                    // ファイル選択指定文字列
                    win.Filter = LocRM.GetString("MF_ETC_BMPFILETYPE") + "|*.bmp";
                }

                // 拡張子を自動付加
                win.AddExtension = true;

                // 指定したパスが存在しない場合
                win.OverwritePrompt = true;
                // With OverwritePrompt, the user must confirm replacing an existing file;
                // CheckPathExists rejects a folder that does not exist before the dialog can
                // return OK.
                win.CheckPathExists = true;

                // ダイアログ表示
                if (win.ShowDialog() == DialogResult.OK)
                {
                    // 保存時フォルダ保存
                    _saveFileDialogSaveDirectory = Path.GetDirectoryName(win.FileName);

                    // Whether the file existed before saving decides the cleanup below: after a
                    // failed save, a new file is deleted, while a file that was already there is
                    // left in place.
                    bool exists = false;
                    try
                    {
                        // The image is written in the format chosen at the start, matching the
                        // extension offered in the dialog.
                        exists = File.Exists(win.FileName);
                        if (iImageSaveMethod == 0)
                        {
                            // ファイル保存
                            imageData.Image.Save(win.FileName, ImageFormat.Jpeg);
                        }
                        else
                        {
                            // ファイル保存
                            imageData.Image.Save(win.FileName, ImageFormat.Bmp);
                        }

                        // The operation log entry is written only after a save that did not throw.
                        OperationLogWriterLap("OPE_LOG_IMG_SAVE", true, true, false);//2016 / 04 / 20 #210624 タイムラグ調査ログ出力

                    }
                    catch (Exception ex)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.Debug, "mnuStillPicturePreservation_Click ex=" + ex.Message);
                        try
                        {
                            // 保存先のパスや対象ファイルのパスが不正な場合、存在チェックにて例外が発生
                            // ファイルが既存でない場合
                            if (!exists)
                            {
                                // Errors from the delete are swallowed, so the warning message
                                // below is still shown.
                                File.Delete(win.FileName);
                            }
                        }
                        catch
                        {
                        }

                        // FM_0094 警告:ファイルを保存できません
                        MessageBox.Show(
                            LocRM.GetString("MF_MSG_SAVE_ERR"),		    // 本文
                            LocRM.GetString("MF_MSG_SAVE_TITLE"),		// タイトル
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            0);
                    }
                }
                // ダイアログが表示できないことがある問題回避
                win.Dispose();
                // The dialog is disposed whether the user confirmed or canceled.
                win = null;

                // The captured image is disposed on every path through the dialog; imageData is
                // not used after this point.
                imageData.Image.Dispose();

                // The form is enabled before the other clients are notified, so this client is
                // usable first. The unlock waits for the lock thread, so clients get it last.
                Enabled = true;

                //静止画保存中変更不可
                Thread downloadflg_Notice2 = new Thread(() =>
                {
                    downloadflg_Notice.Join();
                    foreach (IClient listener in ServerImpl.Clients)  // バインディング取得
                    {
                        ClFormEnableSetNtyData clFormEnableSetData;
                        // 画面を操作可設定メッセージ
                        clFormEnableSetData = new ClFormEnableSetNtyData();
                        clFormEnableSetData.enabledFlag = true;
                        try
                        {
                            listener.ClFormEnableSetNty(clFormEnableSetData);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] cmnStillPicturePreservation_Click()" + ex.Message);
                        }
                    }
                });
                // The handler returns without waiting for either notification thread.
                downloadflg_Notice2.Start();
            }
            else
            {
                // FM_0095 警告:画像が取得できません
                MessageBox.Show(
                    LocRM.GetString("MF_MSG_IMAGE_GET_ERR"),		// 本文
                    LocRM.GetString("MF_MSG_SAVE_TITLE"),		// タイトル
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    0);
            }
        }
        #endregion
    }
}
