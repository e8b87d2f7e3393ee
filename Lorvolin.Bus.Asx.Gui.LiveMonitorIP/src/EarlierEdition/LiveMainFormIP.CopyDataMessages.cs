/*
 * Decodes the text messages that the main application sends to a live-monitor window and turns
 * each one into work on the image area control uiaImageArea, one WndProcCopyData call per message.
 * The message code selects a case. The data is either a comma-separated field list or a set of
 * tagged blocks written as "Tag:value:Tag". Area numbers always arrive as full-screen numbers and
 * are translated to this window's child indices by FullAreaNoToChildLayoutNo before anything is
 * sent to a camera. Replies go back either through FindWindow and _sendMessage to the window
 * titled _mainFromName, or as ReturnInfo notifications through the registered MainAPRemoteObject.
 * Several form fields, such as imageInfoList, oldAreaMode, m_focusProc, _prevState, _prevSpeed and
 * _selectCameraID, are written by some messages and read by later ones, so the order in which
 * messages arrive matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Guis;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.PanelParts.RadioButtons;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Environments;
using Lorvolin.Bus.Asx.FW.FileNameStringReplaces;
using Lorvolin.Bus.Asx.FW.PanelParts.ASRControls;
using Lorvolin.Bus.Asx.FW.PanelParts;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.StatusChange;
using Lorvolin.Bus.Asx.FW.LanguageLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Menus;
using Lorvolin.Bus.Asx.FW.PanelParts.Panels;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Threading;
using AreaModeType = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.AreaModeType;
using PanTiltType = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.PanTiltType;
using ElectronicZoomType = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.ElectronicZoomType;
using FishEyeDecodeModeType = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.FishEyeDecodeModeType;
using FishEyeReceiveModeType = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.FishEyeReceiveModeType;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region "メッセージ受信"
        /// <summary>
        /// Dispatches one text message from the main application by its message code. Most
        /// camera-operation messages share one layout, "areaMode,fullAreaNo[,extra...]". They parse
        /// that, map the full-screen area number to a child layout index, and do nothing when the
        /// area is not shown here, which is the -1 result. A field count other than the one each
        /// case expects drops the message silently. A non-numeric field throws from Int32.Parse or
        /// Convert.ToInt32, and this method does not catch it.
        /// </summary>
        private void WndProcCopyData(int wmp, string msgData)
        {
            #region "変数宣言"
            // All of these locals are declared once for the whole switch and reused by many cases.
            // Each case that depends on a value sets it again itself, as AREA_LOD and
            // LOG_SEARCH_PLAY do for areaMode, so a maintainer adding a case should not rely on
            // these initial values beyond the single call.
            AreaModeType areaMode = AreaModeType.FullScreen_Full; //全面表示モード
            int fullAreaNo = 0; //全面番号
            int selectPosition = 0;
            int equipmentId = 0; //機器ID
            int cameraId = 0; //接続カメラのカメラ情報ID
            // Filled by deployLiveParam through its ref parameter, and by deployAreaParam in
            // AREA_LOD. It ends up in additionImageInfo.alarmMessage of the image being started,
            // so an empty string means no extra text is shown with that image.
            string externalInformation  = ""; //外部情報（アラームメッセージ等）
            // The array writes elsewhere in this method index an element and set its fields
            // directly, so ImageInfo behaves as a value type. AREA_CG_SHOW writes every field on
            // this first instance. The other cases assign a fresh ImageInfo before filling it.
            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo(); //一時画像情報
            // msgSt is the index just after an opening tag and msgEd is the index of the closing
            // tag. Every tagged extraction in AREA_LOD and LOG_SEARCH_PLAY recomputes both before
            // use, so a value left over from an earlier tag never decides the next one.
            int msgSt = 0;
            int msgEd = 0;
            string[] strDataList;
            // Stays None unless a case parses a status field. The edge start uses this default for
            // every message shorter than its full 15-field form.
            SdSearchStatus searchStatus = SdSearchStatus.None;
            string areaStr = "";
            string msgSt1 = "";
            // Reply flag for WMP_CAM_SELECT_6. It is turned into 1 or 0 for the wParam of the
            // answer to the main window.
            bool br = false;
            // Holds the layout returned by AreaModeToAreaModeIP, which is the layout this IP
            // window actually draws. The incoming areaMode is still kept for area-number mapping.
            AreaModeType areaModeIP;

            int viewerID = 0;
            // speed holds unrelated values in different cases: the clamped tour screen count in
            // AUTO_TOUR_SELECT, the playback speed returned by StartPlayContinue calls, the
            // SpeedUp tag value in AREA_LOD, and field 2 of PLAY_CONTINUE. A case must not read it
            // before setting it.
            int speed = 0;
            // Filled through the out parameter of childLayoutNoToFullAreaNo. In live layouts the
            // slot for an area is the position of its full number inside this list.
            int[] imageAreaList;
            string playTimeStr = "";

            int position = 0;
            int panTilt = 0;
            int areaPosition = 0;
            int tilt = 0;
            int param = 0;

            int screenCount = 0;

            int iSearchAreaNo;
            int directFastPlayFlag;

            // Both fish-eye values are filled by GetFishEyeMode through ref parameters and
            // compared against FishEyeReceiveModeType and FishEyeDecodeModeType values. Zero is
            // the receive mode tested directly in the audio and decode-change cases.
            FishEyeReceiveModeType fishEyeAreaModeStaus = 0;
            FishEyeDecodeModeType areaModeStates = 0;
            // Set by CheckCroppingAreaEnable through its ref parameter. It stays null when the
            // checked area has no cropping-capable image, and every user tests for null before
            // touching it.
            IVideoActiveX croppingActiveX = null;

            // Despite the name, parseResult serves as a general on/off flag. It holds the
            // fast-play switch, the camera-text visibility, the first GetStatus flag, and the
            // return of the auto operations, depending on the case.
            bool parseResult;
            bool result;
            bool interlaceDisplay;
            int eqipmentId_Continue;
            // Used only by WM_MAIN_P_PLAY_CONTINUE, together with eqipmentId_Continue, for the
            // SendCommandAfterPlayContinue call and its log line.
            int mode_Continue;
            #endregion VariableDeclaration
            // _LiveMonitorIPIdx 0 is the main live window and any other value is a sub screen.
            // Many cases stop the sub screens or refuse to act there, so the same message can have
            // a different effect in each window.
            switch (wmp)
            {
                // Blanks one area. deployLiveParam fills five ref values from msgData, and only
                // areaMode and selectPosition are used here to find the child index.
                case WMP_AREA_CG_SHOW:
                    deployLiveParam(msgData, ref areaMode, ref selectPosition, ref equipmentId, ref cameraId, ref externalInformation);

                    // The -1 check must come before StartLiveSingularImage, because a layout that
                    // does not contain the requested position has no child area to clear.
                    int showImageAreaNo = FullAreaNoToChildLayoutNo(areaMode, selectPosition);
                    if (showImageAreaNo == -1)
                    {
                        break;
                    }
                    // Every field is reset to empty or zero, and isLive is false. The target area
                    // is therefore blanked rather than connected to a camera.
                    imageInfo.equipmentID = 0;
                    imageInfo.equipmentName = "";
                    imageInfo.equipmentType = 0;
                    imageInfo.cameraID = 0;
                    imageInfo.cameraCH = 0;
                    imageInfo.cameraName = "";
                    imageInfo.type = "";
                    imageInfo.iconType = "";
                    imageInfo.additionImageInfo.alarmMessage = "";
                    imageInfo.getTarget = 0;
                    imageInfo.isLive = false;
                    // The two-argument form of StartLiveSingularImage targets the child index
                    // given. AREA_CHG uses the one-argument form without an index.
                    uiaImageArea.StartLiveSingularImage(imageInfo, showImageAreaNo);
                    break;

                #region 自動巡回
                // A tour step places one camera into one area of the tour layout. The area number
                // from deployLiveParam is resolved against a layout rebuilt from the
                // AutoLiveScreenCount setting rather than the layout named in the message.
                case WMP_AUTO_TOUR_SELECT:
                    deployLiveParam(msgData, ref areaMode, ref selectPosition, ref equipmentId, ref cameraId, ref externalInformation);
                    // When a tour arrives while in live, group or sequence state, the window
                    // switches to alarm state. It then resets the selection to the first area and
                    // the parent count to the incoming layout. In any other state only the
                    // selected position is updated.
                    if (_monitaStateType == MonitaStateType.LiveState || _monitaStateType == MonitaStateType.GroupState || _monitaStateType == MonitaStateType.SequenceState)
                    {
                        ChangeMonitaState(MonitaStateType.AlarmState);
                        uiaImageArea.SelectPositon = 0;
                        uiaImageArea.ParentImageCount = AreaModeToScreenCnt(areaMode);
                        // The pop-up menu is closed only on the transition into alarm state, so a
                        // menu opened during live, group or sequence viewing does not stay over
                        // the new tour layout.
                        mnuLiveMainPopUp.Close();
                    }
                    else
                    {
                        // Outside those three states no state change happens. The message's
                        // position is taken as the selection unchanged, while the other branch
                        // always resets it to 0.
                        uiaImageArea.SelectPositon = selectPosition;
                    }
                    // AutoLiveScreenCount uses 103 and 203 for the two three-screen layouts. Both
                    // are first treated as 3 so they can be clamped and range-checked like
                    // ordinary counts. They are split apart again further down.
                    speed = _systemSettingModel.AutoLiveScreenCount;
                    if (speed == 103 || speed == 203)
                    {
                        speed = 3;
                    }
                    // The count is clamped to the window's maximum. For example, a setting of 16
                    // with _liveMaxScreenNumber 9 gives 9.
                    if (_liveMaxScreenNumber <= speed)
                    {
                        speed = _liveMaxScreenNumber;
                    }
                    // This stops the tour message when judgeDispScrNo rejects the selected
                    // position for this screen count.
                    result = judgeDispScrNo(speed, selectPosition);
                    if (result == false)
                    {
                        break;
                    }
                    // The incoming areaMode is dropped at this point. From here on the layout
                    // comes only from the clamped screen count, and FullScreen_Full is the
                    // fallback for counts the switch below does not list.
                    areaMode = AreaModeType.FullScreen_Full;
                    // screenCount takes the clamped value so the original speed is left untouched.
                    // For example, a setting of 103 has become speed 3, and screenCount 3 is then
                    // expanded to 301.
                    screenCount = speed;
                    // This restores the three-screen variant from the original setting: 103 gives
                    // 301 (Split_P_1), and any other value that reduced to 3 gives 302
                    // (Split_P_8). The clamped speed cannot carry this distinction, so the setting
                    // is read again.
                    if (screenCount == 3)
                    {
                        if (_systemSettingModel.AutoLiveScreenCount == 103)
                        {
                            screenCount = 301;
                        }
                        else
                        {
                            screenCount = 302;
                        }
                    }

                    // A count with no matching case, such as 2, 5 or 8, leaves areaMode at
                    // FullScreen_Full.
                    switch (screenCount)
                    {
                        case 1: // 1画面
                            areaMode = AreaModeType.FullScreen_Full;
                            break;
                        case 4: // 4画面
                            areaMode = AreaModeType.Split_4;
                            break;
                        case 6: // 6画面
                            areaMode = AreaModeType.Split_6;
                            break;
                        case 9: // 9画面
                            areaMode = AreaModeType.Split_9;
                            break;
                        case 16: // 16画面
                            areaMode = AreaModeType.Split_16;
                            break;
                        case 25: // 25画面
                            areaMode = AreaModeType.Split_25;
                            break;
                        case 36: // 36画面
                            areaMode = AreaModeType.Split_36;
                            break;

                        // Counts 7, 10 and 13 are the layouts whose size is not a square. Per
                        // their inline notes, 10 is a one-plus-nine split and 13 a one-plus-twelve
                        // split.
                        case 7: // 7画面
                            areaMode = AreaModeType.Split_7;
                            break;
                        case 10: // 10画面(1+9分割)
                            areaMode = AreaModeType.Split_1WAnd9;
                            break;
                        case 13: // 13画面(1+12分割)
                            areaMode = AreaModeType.Split_1WAnd12;
                            break;

                        // 49 and 64 are the largest layouts. 301 and 302 can only be reached
                        // through the remapping of the three-screen setting above, never straight
                        // from the clamp.
                        case 49:
                            areaMode = AreaModeType.Split_49;
                            break;
                        case 64:
                            areaMode = AreaModeType.Split_64;
                            break;
                        case 301:
                            areaMode = AreaModeType.Split_P_1;
                            break;
                        case 302:
                            areaMode = AreaModeType.Split_P_8;
                            break;

                    }
                    // The layout used for the index mapping is the one derived from the tour
                    // setting, not the areaMode that came in the message.
                    int imageAreaNo = FullAreaNoToChildLayoutNo(areaMode, selectPosition);
                    if (imageAreaNo == -1)
                    {
                        break;
                    }
                    // A fresh ImageInfo is taken so that no field written by an earlier case in
                    // this call can survive. Fields not assigned below, such as getTarget and
                    // isLive, keep their default values.
                    imageInfo = new ImageAreaUC.ImageInfo();

                    imageInfo.equipmentID = equipmentId;
                    imageInfo.equipmentName = GetEquipmentName(equipmentId);
                    imageInfo.equipmentType = GetEquipmentType(equipmentId);
                    imageInfo.cameraID = cameraId;
                    imageInfo.cameraCH = GetCameraCh(cameraId);
                    imageInfo.cameraName = GetCameraName(cameraId);
                    imageInfo.type = COMMAND_TYPE_LIVE;
                    // The icon type is read from EquipmentManager by equipment ID under the
                    // "IconType" key, with null as the last argument. Every case that builds an
                    // ImageInfo for a real camera repeats this lookup.
                    imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                    imageInfo.additionImageInfo.alarmMessage = externalInformation;
                    uiaImageArea.StartLiveSingularImage(imageInfo, imageAreaNo);
                    break;
                #endregion

                #region AREA_START
                case WMP_AREA_START:
                    // The ASR500 pan/tilt state is reset before the layout changes and set again
                    // at the end of the case. Each path that rebuilds images keeps this reset/set
                    // pair around its work, so the pan/tilt link follows the new contents.
                    uiaImageArea.ASR500PanTiltReset();
                    // Stored fish-eye crop positions for playback are discarded, because they
                    // belong to the images being replaced.
                    Lorvolin.Bus.Asx.FW.Common.FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                    if (_LiveMonitorIPIdx == 0)
                    {
                        deployLiveParam(msgData, ref areaMode, ref selectPosition, ref equipmentId, ref cameraId, ref externalInformation);

                        // The main window starts with a one-image layout that holds the requested
                        // camera. It also turns on the selection frame at position 0 so that later
                        // camera operations have a target.
                        uiaImageArea.ParentImageCount = 1;
                        // imageInfoList is a form field shared with CAM_SELECT_3, AREA_LOD and
                        // LOG_SEARCH_PLAY. Each case allocates it at the size it needs, hands it
                        // to a start call, and sets it back to null before leaving.
                        imageInfoList = new ImageAreaUC.ImageInfo[1];
                        imageInfoList[0].equipmentID = equipmentId;
                        imageInfoList[0].equipmentName = GetEquipmentName(equipmentId);
                        imageInfoList[0].equipmentType = GetEquipmentType(equipmentId);
                        imageInfoList[0].cameraID = cameraId;
                        imageInfoList[0].cameraCH = GetCameraCh(cameraId);
                        imageInfoList[0].cameraName = GetCameraName(cameraId);
                        imageInfoList[0].type = COMMAND_TYPE_LIVE;
                        imageInfoList[0].iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                        imageInfoList[0].additionImageInfo.alarmMessage = externalInformation;
                        // The form is repainted before the image start, so the old layout is
                        // cleared on screen before the new stream begins drawing.
                        this.Refresh();
                        uiaImageArea.StartLiveMultitudeImage(imageInfoList);
                        // After the start call the list is initialized and its reference dropped.
                        // The next case that needs a list therefore always allocates its own.
                        imageInfoList.Initialize();
                        imageInfoList = null;

                        //フォーカスフレームを行う
                        uiaImageArea.SelectFrame = true;
                        uiaImageArea.SelectPositon = 0;
                        // m_focusProc becomes true only where this window takes the selection. The
                        // sub-screen branch below, a selection on another monitor, and an unshown
                        // SelectArea in AREA_LOD all set it false.
                        m_focusProc = true;
                    }
                    else
                    {
                        //サブ画面の場合

                        uiaImageArea.StopAllArea();
                        uiaImageArea.SelectFrame = false;
                        uiaImageArea.SelectPositon = 0;
                        m_focusProc = false;
                    }
                    // The set runs on both branches, so the reset at the top of the case is always
                    // paired here.
                    uiaImageArea.ASR500PanTiltSet();
                    break;
                #endregion
                
                #region AREA_CHG
                // Replaces the camera in the currently selected area. The areaMode and
                // selectPosition filled by deployLiveParam take no part in choosing the target.
                case WMP_AREA_CHG:
                    uiaImageArea.ASR500PanTiltReset();
                    Lorvolin.Bus.Asx.FW.Common.FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                    deployLiveParam(msgData, ref areaMode, ref selectPosition, ref equipmentId, ref cameraId, ref externalInformation);

                    // The camera is replaced only when this window holds the selection frame.
                    // Without a frame, the message is ignored apart from the pan/tilt reset.
                    if (uiaImageArea.SelectFrame)
                    {
                        //トラッキング用にフレームでない画像はトラッキング対象外とする

                        imageInfo = new ImageAreaUC.ImageInfo();
                        imageInfo.equipmentID = equipmentId;
                        imageInfo.equipmentName = GetEquipmentName(equipmentId);
                        imageInfo.equipmentType = GetEquipmentType(equipmentId);
                        imageInfo.cameraID = cameraId;
                        imageInfo.cameraCH = GetCameraCh(cameraId);
                        imageInfo.cameraName = GetCameraName(cameraId);
                        imageInfo.type = COMMAND_TYPE_LIVE;
                        imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                        imageInfo.additionImageInfo.alarmMessage = externalInformation;
                        // No area index is given, unlike AREA_OPEN and AREA_CG_SHOW, which both
                        // pass the child index they computed.
                        uiaImageArea.StartLiveSingularImage(imageInfo);
                        uiaImageArea.ASR500PanTiltSet();
                    }
                    break;
                #endregion

                #region AREA_OPEN
                // Places a camera, or an empty slot when the equipment ID is 0, into the area
                // named in the message. Unlike AREA_CHG, it acts whether or not this window holds
                // the selection frame.
                case WMP_AREA_OPEN:
                    uiaImageArea.ASR500PanTiltReset();
                    Lorvolin.Bus.Asx.FW.Common.FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                    deployLiveParam(msgData, ref areaMode, ref selectPosition, ref equipmentId, ref cameraId, ref externalInformation);
                    int showImagePositon = FullAreaNoToChildLayoutNo(areaMode, selectPosition);
                    // Leaving here skips ASR500PanTiltSet, so the reset done at the top of the
                    // case stays in effect for an area this window does not show.
                    if (showImagePositon == -1)
                    {
                        break;
                    }

                    imageInfo = new ImageAreaUC.ImageInfo();
                    imageInfo.equipmentID = equipmentId;
                    // Equipment ID 0 means an empty slot. The lookups are skipped and blank name,
                    // type and icon are stored instead.
                    if (equipmentId != 0)
                    {
                        imageInfo.equipmentName = GetEquipmentName(equipmentId);
                        imageInfo.equipmentType = GetEquipmentType(equipmentId);
                        imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                    }
                    else
                    {
                        imageInfo.equipmentName = "";
                        imageInfo.equipmentType = 0;
                        imageInfo.iconType = "";
                    }
                    // Camera lookups run even when equipmentId is 0. Only the equipment name, type
                    // and icon are blanked for an empty slot.
                    imageInfo.cameraID = cameraId;
                    imageInfo.cameraCH = GetCameraCh(cameraId);
                    imageInfo.cameraName = GetCameraName(cameraId);
                    imageInfo.type = COMMAND_TYPE_LIVE;
                    imageInfo.additionImageInfo.alarmMessage = externalInformation;
                    uiaImageArea.StartLiveSingularImage(imageInfo, showImagePositon);
                    uiaImageArea.ASR500PanTiltSet();
                    break;
                #endregion

                #region WMP_CAM_SELECT_3
                case WMP_CAM_SELECT_3:
                    //カメラセレクター からの メッセージ処理（全面 両表示中）
                    //フリー巡回表示の開始・変更
                    uiaImageArea.ASR500PanTiltReset();
                    // On the main window this starts continuous playback instead of live view.
                    // StartPlayContinueMultitudeImage returns the viewer mode and speed through
                    // ref parameters. Those values are passed straight back through
                    // SendCommandAfterPlayContinue, so both calls must stay in this order.
                    if (_LiveMonitorIPIdx == 0)
                    {
                        deployLiveParam(msgData, ref areaMode, ref selectPosition, ref equipmentId, ref cameraId, ref externalInformation);

                        // The setup matches AREA_START, a single image with the requested camera,
                        // but the list goes to the continuous-play start instead of the live
                        // start.
                        uiaImageArea.ParentImageCount = 1;
                        imageInfoList = new ImageAreaUC.ImageInfo[1];
                        imageInfoList[0].equipmentID = equipmentId;
                        imageInfoList[0].equipmentName = GetEquipmentName(equipmentId);
                        imageInfoList[0].equipmentType = GetEquipmentType(equipmentId);
                        imageInfoList[0].cameraID = cameraId;
                        imageInfoList[0].cameraCH = GetCameraCh(cameraId);
                        imageInfoList[0].cameraName = GetCameraName(cameraId);
                        imageInfoList[0].type = COMMAND_TYPE_LIVE;
                        imageInfoList[0].iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                        imageInfoList[0].additionImageInfo.alarmMessage = externalInformation;
                        this.Refresh();
                        uiaImageArea.StartPlayContinueMultitudeImage(imageInfoList, ref viewerID, ref speed);

                        uiaImageArea.SendCommandAfterPlayContinue(viewerID, speed);
                        // The log line records the mode and speed returned by the start call, so
                        // the values handed on to SendCommandAfterPlayContinue can be traced.
                        APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_CAM_SELECT_3 mode = " + viewerID + " , speed = " + speed);

                        imageInfoList.Initialize();
                        imageInfoList = null;
                    }
                    else
                    {
                        //サブ画面の場合
                        uiaImageArea.StopAllArea();
                    }
                    uiaImageArea.ASR500PanTiltSet();
                    break;
                #endregion

                #region WMP_CAM_SELECT_4 //全面表示 フリー巡回の変更
                case WMP_CAM_SELECT_4:
                    uiaImageArea.ASR500PanTiltReset();
                    // The free-tour change messages are handled only by the main window. Sub
                    // screens only get the pan/tilt reset.
                    if (_LiveMonitorIPIdx != 0)
                    {
                        break;
                    }
                    deployLiveParam(msgData, ref areaMode, ref selectPosition, ref equipmentId, ref cameraId, ref externalInformation);
                    // Without the selection frame nothing is played and ASR500PanTiltSet is not
                    // called, so the reset at the top stays in effect.
                    if (uiaImageArea.SelectFrame)
                    {
                        //トラッキング用にフレームでない画像はトラッキング対象外とする

                        imageInfo = new ImageAreaUC.ImageInfo();
                        imageInfo.equipmentID = equipmentId;
                        imageInfo.equipmentName = GetEquipmentName(equipmentId);
                        imageInfo.equipmentType = GetEquipmentType(equipmentId);
                        imageInfo.cameraID = cameraId;
                        imageInfo.cameraCH = GetCameraCh(cameraId);
                        imageInfo.cameraName = GetCameraName(cameraId);
                        imageInfo.type = COMMAND_TYPE_LIVE;
                        imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                        imageInfo.additionImageInfo.alarmMessage = externalInformation;

                        // This case plays into the currently selected area, while SELECT_5 below
                        // plays into the area given in the message.
                        uiaImageArea.StartPlayContinueSingularImage(imageInfo, uiaImageArea.SelectPositon, ref viewerID, ref speed);
                        uiaImageArea.SendCommandAfterPlayContinue(viewerID, speed);

                        uiaImageArea.ASR500PanTiltSet();
                        APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_CAM_SELECT_4 mode = " + viewerID + " , speed = " + speed);
                    }
                    break;
                #endregion

                #region WMP_CAM_SELECT_5 //全面表示 フリー巡回の変更
                // Unlike SELECT_4 this case does not require the selection frame, because the
                // target area is resolved from the message.
                case WMP_CAM_SELECT_5:
                    uiaImageArea.ASR500PanTiltReset();
                    if (_LiveMonitorIPIdx != 0)
                    {
                        break;
                    }
                    deployLiveParam(msgData, ref areaMode, ref selectPosition, ref equipmentId, ref cameraId, ref externalInformation);
                    int selectImagePositon = FullAreaNoToChildLayoutNo(areaMode, selectPosition);
                    if (selectImagePositon == -1)
                    {
                        break;
                    }

                    imageInfo = new ImageAreaUC.ImageInfo();
                    imageInfo.equipmentID = equipmentId;
                    // Same empty-slot rule as AREA_OPEN: equipment ID 0 gets blank name, type and
                    // icon without any lookup.
                    if (equipmentId != 0)
                    {
                        imageInfo.equipmentName = GetEquipmentName(equipmentId);
                        imageInfo.equipmentType = GetEquipmentType(equipmentId);
                        imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                    }
                    else
                    {
                        imageInfo.equipmentName = "";
                        imageInfo.equipmentType = 0;
                        imageInfo.iconType = "";
                    }
                    imageInfo.cameraID = cameraId;
                    imageInfo.cameraCH = GetCameraCh(cameraId);
                    imageInfo.cameraName = GetCameraName(cameraId);
                    imageInfo.type = COMMAND_TYPE_LIVE;
                    imageInfo.additionImageInfo.alarmMessage = externalInformation;

                    uiaImageArea.StartPlayContinueSingularImage(imageInfo, selectImagePositon, ref viewerID, ref speed);
                    uiaImageArea.SendCommandAfterPlayContinue(viewerID, speed);

                    uiaImageArea.ASR500PanTiltSet();
                    APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_CAM_SELECT_5 mode = " + viewerID + " , speed = " + speed);
                    break;
                #endregion

                #region AREA_LOD
                // Rebuilds the whole layout from a tagged message. The tags are an AreaMode tag,
                // one AreaNNST:...:AreaNNED block per area, and optional SelectArea, SpeedUp and
                // Sequence tags. The order is: read the layout, apply the sub-screen guard, fill
                // imageInfoList, set the selection, choose a speed-up or full start, record
                // oldAreaMode, then set the frame.
                case WMP_AREA_LOD:
                    uiaImageArea.ASR500PanTiltReset();

                    areaMode = AreaModeType.FullScreen_Full;
                    // Field extraction works on "Tag:value:Tag" pairs. The +9 is the length of
                    // "AreaMode:". When the opening tag is missing, IndexOf gives -1 and msgSt
                    // becomes 8. The msgSt < msgEd test is what discards a missing or empty value.
                    // For example, "AreaMode:4:AreaMode" gives msgSt 9 and msgEd 10, so the value
                    // is "4".
                    areaStr = "AreaMode:";
                    msgSt1 = ":AreaMode";
                    msgSt = msgData.IndexOf(areaStr) + 9;
                    msgEd = msgData.IndexOf(msgSt1);
                    if (msgSt >= 0)
                    {
                        if (msgSt < msgEd)
                        {
                            // The number is cast to AreaModeType directly. The cast itself accepts
                            // any integer, and a non-numeric value throws from Int32.Parse.
                            areaMode = (AreaModeType)Int32.Parse(msgData.Substring(msgSt, msgEd - msgSt));
                        }
                    }

                    //ライブの2つ目以降では表示不可能な分割へは変更させない
                    if (_LiveMonitorIPIdx != 0)
                    {
                        // Sub screens go on only for 25, 36, 49 and 64 screens. Any other layout
                        // blanks the sub screen, sets its parent count from the incoming layout,
                        // and ends the case before ASR500PanTiltSet.
                        if (areaMode != AreaModeType.Split_25 && areaMode != AreaModeType.Split_36 && areaMode != AreaModeType.Split_49
                            && areaMode != AreaModeType.Split_64)
                        {
                            uiaImageArea.StopAllArea();
                            uiaImageArea.SelectFrame = false;
                            APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), Idx=" + _LiveMonitorIPIdx);
                            uiaImageArea.SelectPositon = 0;
                            uiaImageArea.ParentImageCount = AreaModeToScreenCnt(areaMode);
                            m_focusProc = false;
                            break;
                        }
                    }
                    // The incoming layout is converted to the layout this IP window actually
                    // draws. The image array is sized from the converted layout, while area
                    // numbers are still resolved against the incoming layout.
                    areaModeIP = AreaModeToAreaModeIP(areaMode);
                    
                    int imageCount = AreaModeToScreenCnt(areaModeIP);
                    imageInfoList = new ImageAreaUC.ImageInfo[imageCount];
                    // position counts shown areas, whether filled or blank. It indexes the slot
                    // for non-live layouts and decides when the walk stops.
                    position = 0;
                    // This walks child indices and skips the ones the layout does not map, which
                    // return -1. Each mapped area fills the next slot, and the walk stops once
                    // imageCount slots are filled, so a message with more areas than slots cannot
                    // overrun the array.
                    for (int i = 0; i < WMP_MONI_C_FULL_HARDWARE_ERR_EVENT; i++)
                    {
                        bool liveFlag = false;
                        // The call returns the full area number for child index i. Through its out
                        // parameters it also returns an area-number list and a flag, and when the
                        // flag is set the slot is found by searching that list below.
                        fullAreaNo = childLayoutNoToFullAreaNo(areaMode, i, out imageAreaList, out liveFlag);
                        if (fullAreaNo == -1)
                        {
                            continue;
                        }

                        areaStr = "";
                        // Area tags are two-digit and zero padded. Area 3 is read from between
                        // "Area03ST:" and ":Area03ED", and the +9 is the length of "Area03ST:".
                        areaStr = "Area" + fullAreaNo.ToString("d2") + "ST:";
                        msgSt1 = ":Area" + fullAreaNo.ToString("d2") + "ED";
                        // When a block is missing or empty for a shown area, the else branch
                        // further down blanks the slot at position. Every shown area therefore
                        // still takes a slot.
                        msgSt = msgData.IndexOf(areaStr) + 9;
                        msgEd = msgData.IndexOf(msgSt1);
                        if (msgSt >= 0)
                        {
                            if (msgSt < msgEd)
                            {
                                // The text between the tags is passed to deployAreaParam. The area
                                // block has its own inner layout, which that method splits into
                                // the ref values.
                                areaStr = msgData.Substring(msgSt, msgEd - msgSt);
                                panTilt = 0;
                                areaPosition = 0;
                                tilt = 0;
                                param = 0;
                                // All outputs are reset before each deployAreaParam call, so
                                // values from the previous area cannot leak into an area whose
                                // block omits them.
                                equipmentId = 0;
                                cameraId = 0;
                                int getTarget = 0;
                                string type = "";
                                externalInformation = "";
                                deployAreaParam(areaStr, ref panTilt, ref areaPosition, ref tilt, ref param,
                                ref equipmentId, ref cameraId, ref getTarget, ref type, ref externalInformation); //機器IDの復元

                                // In non-live layouts, slots are filled in walk order. In live
                                // layouts the slot is the index of fullAreaNo inside
                                // imageAreaList. When the number appears more than once, the last
                                // match wins. When it is absent, the slot is 0.
                                if (liveFlag == false)
                                {
                                    // An equipment ID above 0 gets the name, type and icon
                                    // lookups, while 0 or a negative ID leaves them blank. Camera
                                    // name and channel are looked up in either case, and the slot
                                    // type comes from the block.
                                    imageInfoList[position].equipmentID = equipmentId;
                                    if (equipmentId > 0)
                                    {
                                        imageInfoList[position].equipmentName = GetEquipmentName(equipmentId);
                                        imageInfoList[position].equipmentType = GetEquipmentType(equipmentId);
                                        imageInfoList[position].iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                                    }
                                    else
                                    {
                                        imageInfoList[position].equipmentName = "";
                                        imageInfoList[position].equipmentType = 0;
                                        imageInfoList[position].iconType = "";
                                    }
                                    imageInfoList[position].cameraID = cameraId;
                                    imageInfoList[position].cameraName = GetCameraName(cameraId);
                                    imageInfoList[position].cameraCH = GetCameraCh(cameraId);
                                    imageInfoList[position].getTarget = getTarget;
                                    imageInfoList[position].type = type;
                                    imageInfoList[position].additionImageInfo.alarmMessage = externalInformation;
                                }
                                else
                                {
                                    int arrayPos = 0;
                                    for (int j = 0; j < imageAreaList.Length; j++)
                                    {
                                        if (imageAreaList[j] == fullAreaNo)
                                        {
                                            arrayPos = j;
                                        }
                                    }
                                    imageInfoList[arrayPos].equipmentID = equipmentId;
                                    if (equipmentId > 0)
                                    {
                                        imageInfoList[arrayPos].equipmentName = GetEquipmentName(equipmentId);
                                        imageInfoList[arrayPos].equipmentType = GetEquipmentType(equipmentId);
                                        imageInfoList[arrayPos].iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
                                    }
                                    else
                                    {
                                        imageInfoList[arrayPos].equipmentName = "";
                                        imageInfoList[arrayPos].equipmentType = 0;
                                        imageInfoList[arrayPos].iconType = "";
                                    }
                                    imageInfoList[arrayPos].cameraID = cameraId;
                                    imageInfoList[arrayPos].cameraName = GetCameraName(cameraId);
                                    imageInfoList[arrayPos].cameraCH = GetCameraCh(cameraId);
                                    imageInfoList[arrayPos].getTarget = getTarget;
                                    imageInfoList[arrayPos].type = type;
                                    imageInfoList[arrayPos].additionImageInfo.alarmMessage = externalInformation;
                                }
                                
                            }
                            else
                            {
                                // A blank slot has every field cleared, including getTarget and
                                // the alarm text, so nothing from a previous layout stays visible
                                // in it.
                                imageInfoList[position].equipmentID = 0;
                                imageInfoList[position].equipmentName = "";
                                imageInfoList[position].equipmentType = 0;
                                imageInfoList[position].iconType = "";
                                imageInfoList[position].cameraID = 0;
                                imageInfoList[position].cameraName = "";
                                imageInfoList[position].cameraCH = 0;
                                imageInfoList[position].getTarget = 0;
                                imageInfoList[position].type = "";
                                imageInfoList[position].additionImageInfo.alarmMessage = "";
                            }
                            // position advances once per shown area in both the filled and the
                            // blank branch. The stop test below therefore counts areas, not filled
                            // cameras.
                            position++;

                            if (position >= imageCount)
                            {
                                break;
                            }
                        }
                    }

                    // The +11 is the length of "SelectArea:". If the selected area is not shown in
                    // this layout, the selection falls back to 0 and focus processing is turned
                    // off.
                    areaStr = "SelectArea:";
                    msgSt1 = ":SelectArea";
                    msgSt = msgData.IndexOf(areaStr) + 11;
                    msgEd = msgData.IndexOf(msgSt1);
                    if (msgSt >= 0)
                    {
                        if (msgSt < msgEd)
                        {
                            areaStr = msgData.Substring(msgSt, msgEd - msgSt);
                            // A non-numeric SelectArea value throws here. An empty value is caught
                            // by the msgSt < msgEd test and gives selection 0.
                            fullAreaNo = Int32.Parse(areaStr);
                            int childIdx = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                            if (childIdx >= 0)
                            {
                                // SelectPositon takes the child index, not the full area number.
                                // For example, a full area that maps to child 2 here sets the
                                // selection to 2.
                                uiaImageArea.SelectPositon = childIdx;
                            }
                            else
                            {
                                uiaImageArea.SelectPositon = 0;
                                // Focus is dropped only when the selected area is outside this
                                // window. A missing tag resets the position but leaves m_focusProc
                                // as it was.
                                m_focusProc = false;
                            }
                        }
                        else
                        {
                            uiaImageArea.SelectPositon = 0;
                        }
                    }
                    else
                    {
                        uiaImageArea.SelectPositon = 0;
                    }

                    // The +8 is the length of "SpeedUp:". Speed stays 0 when the tag is absent.
                    speed = 0;//スピードアップ状態
                    areaStr = "SpeedUp:";
                    msgSt1 = ":SpeedUp";
                    msgSt = msgData.IndexOf(areaStr) + 8;
                    msgEd = msgData.IndexOf(msgSt1);
                    if (msgSt >= 0)
                    {
                        if (msgSt < msgEd)
                        {
                            speed = Int32.Parse(msgData.Substring(msgSt, msgEd - msgSt));
                        }
                    }

                    // The parent count comes from ChangesParentAreaMode of the incoming layout and
                    // is set before either start path runs.
                    uiaImageArea.ParentImageCount = ChangesParentAreaMode(areaMode);
                    APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false)");
                    // When speed-up is on and the drawn layout is unchanged, the streams are
                    // updated in place without reconnecting. Any layout change forces the full
                    // restart below.
                    if (speed > 0 && uiaImageArea.AreaMode == areaModeIP)
                    {
                        //機器スピードアップ時は、接続し直さないため、指定したカメラを繋ぎに行かない

                        uiaImageArea.StartLiveIPMultiForSequenceSpeedup(areaModeIP, imageInfoList);

                    }
                    else
                    {
                        // The area is hidden during the rebuild. This case itself does not show it
                        // again.
                        uiaImageArea.Visible = false;
                        areaStr = "Sequence:";
                        msgSt = msgData.IndexOf(areaStr);
                        interlaceDisplay = false;
                        // oldAreaMode is a form field that holds the layout of the previous
                        // AREA_LOD. Before the first such message it holds whatever value it was
                        // initialized with elsewhere.
                        int newScreenCount = AreaModeToScreenCnt(areaMode);
                        int oldScreenCount = AreaModeToScreenCnt(oldAreaMode);
                        // Interlaced display is requested only when a "Sequence:" tag is present
                        // and neither the new nor the previous layout has more than 16 screens.
                        // For example, 16 to 9 qualifies, but 25 to 9 does not.
                        if (newScreenCount <= 16 && oldScreenCount <= 16)
                        {
                            if (msgSt != -1)
                            {
                                interlaceDisplay = true;
                            }
                        }

                        int directFastPlay = 0;
                        areaStr = "Sequence:";
                        msgSt1 = ":Sequence";
                        // The same Sequence tag is read again for its value. Its presence alone
                        // decides interlace above, while its number decides fast play here.
                        msgSt = msgData.IndexOf(areaStr) + 9;
                        msgEd = msgData.IndexOf(msgSt1);
                        if (msgSt >= 0)
                        {
                            if (msgSt < msgEd)
                            {
                                // A positive Sequence value selects the direct fast-play start.
                                directFastPlay = Int32.Parse(msgData.Substring(msgSt, msgEd - msgSt));
                            }
                        }

                        // The two calls differ only in the last argument, which is true for a
                        // positive Sequence value. A missing or empty tag gives 0 and the normal
                        // start.
                        if (directFastPlay > 0)
                        {
                            uiaImageArea.StartLiveIPMultitudeImage(areaModeIP, imageInfoList, interlaceDisplay, true);
                        }
                        else
                        {
                            uiaImageArea.StartLiveIPMultitudeImage(areaModeIP, imageInfoList, interlaceDisplay, false);
                        }
                    }

                    // oldAreaMode must be updated after the start call, because the interlace test
                    // above compares against the previous layout.
                    oldAreaMode = areaMode;
                    // The list is released here on both start paths, including the speed-up path.
                    imageInfoList.Initialize();
                    imageInfoList = null;
                    
                    // SelectArea is read a second time to set the frame without a repaint. The
                    // selection frame is shown only when the selected area is visible here and
                    // full-screen mode is not OFF. Otherwise the surrounding frame for the
                    // full-screen area is set, and it is cleared when AroundFrameInfoSet returns
                    // -1.
                    areaStr = "SelectArea:";
                    msgSt1 = ":SelectArea";
                    msgSt = msgData.IndexOf(areaStr) + 11;
                    msgEd = msgData.IndexOf(msgSt1);
                    if (msgSt >= 0)
                    {
                        if (msgSt < msgEd)
                        {
                            areaStr = msgData.Substring(msgSt, msgEd - msgSt);
                            // The selected area is parsed again into iSearchAreaNo. A non-numeric
                            // value throws here as it does in the first read.
                            iSearchAreaNo = Int32.Parse(areaStr);
                            int childNo = FullAreaNoToChildLayoutNo(areaMode, iSearchAreaNo);
                            if (childNo >= 0)
                            {
                                m_focusProc = true;
                                // With full-screen mode OFF the frame stays hidden even for a
                                // visible area, while m_focusProc is still set true.
                                if (_fullScreenMode != FullScreenModeType.OFF)
                                {
                                    uiaImageArea.SelectFrame_NoRefresh = true;
                                    // SetAroundFrame with -1, -1, 0, false, 0 is the call used
                                    // throughout this method to clear the surrounding frame. A
                                    // visible selected area takes the selection frame instead.
                                    uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                                    APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=true), child=" + childNo);
                                }
                                else
                                {
                                    uiaImageArea.SelectFrame_NoRefresh = false;
                                }
                            }
                            else
                            {
                                uiaImageArea.SelectFrame_NoRefresh = false;
                                int int_err;
                                // AroundFrameInfoSet records a surrounding frame for an area that
                                // is shown on another window. This call passes type 0, while the
                                // alarm case passes 1, and a -1 return means nothing was recorded.
                                int_err = AroundFrameInfoSet(areaMode, iSearchAreaNo, 0, true, 0);
                                if (int_err == -1)
                                {
                                    uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                                }
                                APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), child=" + childNo);
                            }
                        }
                        else
                        {
                            uiaImageArea.SelectFrame_NoRefresh = false;
                            APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), noSelectArea:msgdata:" + msgData);
                        }
                    }
                    else
                    {
                        uiaImageArea.SelectFrame_NoRefresh = false;
                        APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), noSelectArea:msgdata:" + msgData);
                    }

                    // The set runs on every path that reaches the end of the case. Only the
                    // sub-screen guard leaves earlier.
                    uiaImageArea.ASR500PanTiltSet();
                    break;
                #endregion

                #region WMP_CAM_ZOOM_MINUS_BT_CLICK
                case WMP_CAM_ZOOM_MINUS_BT_CLICK:
                    // Common operation layout: field 0 is the AreaModeType as an integer and field
                    // 1 is the full-screen area number. The target child index is resolved against
                    // that layout, not against the layout currently shown.
                    strDataList = msgData.Split(',');
                    // Split on data without a comma gives one field, so empty or single-value data
                    // is dropped here rather than failing in Parse.
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    // int.Parse throws on non-numeric text and the exception leaves this method.
                    // The enum cast accepts any integer, including one that is not a defined
                    // layout.
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_ZOOM_MINUS = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_ZOOM_MINUS == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraZoomMinus(imageAreaNo_ZOOM_MINUS);
                    break;
                #endregion

                #region 《COMMON》カメラ操作（ズーム＋）
                // The same two-field layout and mapping as zoom minus. Only the operation called
                // on the image area differs.
                case WMP_CAM_ZOOM_PLUS_BT_CLICK:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_ZOOM_Plus = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_ZOOM_Plus == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraZoomPlus(imageAreaNo_ZOOM_Plus);

                    break;
                #endregion

                #region 《COMMON》カメラ操作（ズーム停止）
                // The counterpart of the zoom plus and minus messages. It maps the area the same
                // way, so the main application must send the same layout and area number for the
                // stop to reach the child that is zooming.
                case WMP_CAM_ZOOM_BT_STOP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_ZOOM_STOP = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_ZOOM_STOP == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraZoomEnd(imageAreaNo_ZOOM_STOP);
                    break;
                #endregion

                #region 《COMMON》カメラ操作（ズーム ％表示リセット）
                // The zoom percentage reset uses the same two fields. A message for an area this
                // window does not show is dropped silently, as in the other zoom cases.
                case WMP_CAM_ZOOM_RESET:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_ZOOM_RESET = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_ZOOM_RESET == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraZoomReset(imageAreaNo_ZOOM_RESET);
                    break;
                #endregion

                #region 《COMMON》カメラ操作（オートフォーカス要求）
                // Plain auto focus, with no tracking check. The auto-track case below falls back
                // to the same call when tracking does not apply.
                case WMP_CAM_FOCUS_AUTO_BT_CLICK:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_FOCUS_AUTO = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_FOCUS_AUTO == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraFocusAuto(imageAreaNo_FOCUS_AUTO);
                    break;
                #endregion

                #region 《COMMON》カメラ操作（オートフォーカス／自動追尾要求）
                case WMP_CAM_FOCUS_AUTO_TRACK_BT_CLICK:
                    
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    // The child index is computed once and used for the marker-mode test as well
                    // as for the operation itself.
                    int imageAreaNoFocusAuto = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);

                    if (imageAreaNoFocusAuto == -1)
                    {
                        break;
                    }

                    // Automatic tracking is used only when the image count does not exceed the
                    // marker-mode area count and the auto-track setting is 1. Inside that, marker
                    // mode 1 with electronic zoom ON locks the center manually instead. Otherwise
                    // this falls back to plain auto focus, and each branch writes its own
                    // operation log entry.
                    if (uiaImageArea.ImageCount <= uiaImageArea.MarkerModeArea && uiaImageArea.GetAutoTrackSetting() == 1)
                    {
                        if (uiaImageArea.GetMarkerMode(imageAreaNoFocusAuto) == 1 && uiaImageArea.SelectAreaElectronicZoom == ElectronicZoomType.ON)
                        {
                            uiaImageArea.OperatesCameraManualLockOnCenter(imageAreaNoFocusAuto);
                        }
                        else
                        {
                            uiaImageArea.OperatesCameraAutoAutoTrack(imageAreaNoFocusAuto);
                        }
                        // Both logging calls pass the same three flags. Only the log code differs,
                        // telling an auto-chase click apart from a focus-auto click.
                        OperationLogWriterLap(OPE_LOG_CAM_CLICK_AUTO_CHASE, true, true, false);
                    }
                    else
                    {
                        uiaImageArea.OperatesCameraFocusAuto(imageAreaNoFocusAuto);
                        OperationLogWriterLap(OPE_LOG_CAM_CLICK_FOCUS_AUTO, true, true, false);
                    }
                    break;
                #endregion

                #region カメラ操作（フォーカス近要求）
                // Focus near, focus far and focus end share the two-field layout. Each calls its
                // own OperatesCamera method on the mapped child.
                case WMP_CAM_FOCUS_NEAR_BT_CLICK:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNoFocusNear = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNoFocusNear == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraFocusNear(imageAreaNoFocusNear);
                    break;
                #endregion

                #region カメラ操作（フォーカス遠要求）
                case WMP_CAM_FOCUS_FAR_BT_CLICK:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNoFocusFar = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNoFocusFar == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraFocusFar(imageAreaNoFocusFar);
                    break;
                #endregion

                #region カメラ操作（フォーカス要求終了）
                // Ends a focus move on the mapped area. Like the zoom stop, it depends on the
                // message naming the same layout and area as the start.
                case WMP_CAM_FOCUS_BT_END:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNoFocusBTEND = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNoFocusBTEND == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraFocusEnd(imageAreaNoFocusBTEND);
                    break;
                #endregion

                #region WMP_CAM_OPERATION_AUTO_TRACK_BT_DOWN
                // Unlike the focus/auto-track message, this starts OperatesCameraAutoAutoTrack
                // without any marker-mode or auto-track-setting check.
                case WMP_CAM_OPERATION_AUTO_TRACK_BT_DOWN:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoTrack = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoTrack == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraAutoAutoTrack(imageAreaNo_AutoTrack);
                    break;
                #endregion

                #region WMP_CAM_OPERATION_AUTO_TRACK_BT_UP
                case WMP_CAM_OPERATION_AUTO_TRACK_BT_UP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoTrackUp = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoTrackUp == -1)
                    {
                        break;
                    }
                    // A true return from the auto operation is treated as a failure to report. The
                    // message is shown from a timer 100 ms later instead of inside this handler.
                    parseResult=uiaImageArea.OperatesCameraAutoStart(imageAreaNo_AutoTrackUp);
                    if (!parseResult)
                    {
                        break;
                    }
                    // The caption and text are stored in form fields for the handler of
                    // msgTimerstillErrorMessage. The same pair is used for the preset-sequence
                    // failure below.
                    _stillErrorMessageCaption = "MF_MSG_AUTOMODE_ERR";
                    _stillErrorMessageText = "MF_MSG_FISHEYEDECODE_AUTOMODE_ERR";
                    // The 100 ms interval lets this handler return before the error dialog is
                    // shown. A second failure before the timer fires overwrites the stored caption
                    // and text.
                    msgTimerstillErrorMessage.Interval = 100;
                    msgTimerstillErrorMessage.Start();
                    break;
                #endregion

                #region WMP_CAM_OPERATION_AUTO_PRESET_SEQUENCE_BT_UP
                // Follows the same reporting path as AUTO_TRACK_BT_UP. A true return schedules the
                // same delayed error with the same caption and text.
                case WMP_CAM_OPERATION_AUTO_PRESET_SEQUENCE_BT_UP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoPersetSequence = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoPersetSequence == -1)
                    {
                        break;
                    }
                    parseResult = uiaImageArea.OperatesCameraAutoPresetSequence(imageAreaNo_AutoPersetSequence);
                    if (!parseResult)
                    {
                        break;
                    }
                    _stillErrorMessageCaption = "MF_MSG_AUTOMODE_ERR";
                    _stillErrorMessageText = "MF_MSG_FISHEYEDECODE_AUTOMODE_ERR";
                    msgTimerstillErrorMessage.Interval = 100;
                    msgTimerstillErrorMessage.Start();
                    break;
                #endregion

                #region WMP_CAM_OPERATION_AUTO_SORT_BT_UP
                // Auto sort uses the two-field layout and reports nothing back.
                case WMP_CAM_OPERATION_AUTO_SORT_BT_UP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoSort = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoSort == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraAutoSort(imageAreaNo_AutoSort);
                    break;
                #endregion

                #region WMP_CAM_OPERATION_AUTO_PATROL_BT_DOWN
                // Auto patrol uses the two-field layout and targets the mapped child, unlike the
                // numbered patrol messages below.
                case WMP_CAM_OPERATION_AUTO_PATROL_BT_DOWN:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoPatrol = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoPatrol == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraAutoPatrol(imageAreaNo_AutoPatrol);

                    break;
                #endregion

                #region WMP_CAM_OPERATION_AUTO_PATROL2_BT_UP
                case WMP_CAM_OPERATION_AUTO_PATROL2_BT_UP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoPatrol2 = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoPatrol2 == -1)
                    {
                        break;
                    }
                    // The patrol number (2, 3 or 4) is passed as the second argument. The area
                    // passed is the current selection position.
                    uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon, 2);
                    break;
                #endregion

                #region WMP_CAM_OPERATION_AUTO_PATROL3_BT_UP
                // Patrol 3 follows the same pattern as patrol 2 and passes 3 with the current
                // selection position.
                case WMP_CAM_OPERATION_AUTO_PATROL3_BT_UP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoPatrol3 = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoPatrol3 == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon, 3);
                    break;
                #endregion

                #region WMP_CAM_OPERATION_AUTO_PATROL4_BT_UP
                // Patrol 4 passes 4. The mapped index only decides whether the message is dropped.
                case WMP_CAM_OPERATION_AUTO_PATROL4_BT_UP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoPatrol4 = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoPatrol4 == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon, 4);
                    break;
                #endregion

                #region WMP_CAM_OPERATION_AUTO_BT_STOP
                // Stops any automatic operation on the mapped area through OperatesCameraAutoEnd.
                case WMP_CAM_OPERATION_AUTO_BT_STOP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoStop = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoStop == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraAutoEnd(imageAreaNo_AutoStop);
                    break;
                #endregion

                #region 《COMMON》カメラ操作（輝度下要求）
                // The four luminosity messages (down, normal, up, end) share the two-field layout
                // and differ only in the operation called.
                case WMP_CAM_STILL_LUMI_DOWN:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_Still_LUMI_DOWN = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_Still_LUMI_DOWN == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraLuminosityDown(imageAreaNo_Still_LUMI_DOWN);
                    break;
                #endregion

                #region 《COMMON》カメラ操作（輝度 ノーマル要求）
                // Returns the luminosity of the mapped area to normal. An area not shown here is
                // skipped silently.
                case WMP_CAM_STILL_LUMI_NORMAL:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_Still_LUMI_NORMAL = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_Still_LUMI_NORMAL == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraLuminosityNormal(imageAreaNo_Still_LUMI_NORMAL);
                    break;
                #endregion

                #region 《COMMON》カメラ操作（輝度上要求）
                // Raises luminosity on the mapped area. It uses the same parse, map and drop
                // sequence as the other camera operations.
                case WMP_CAM_STILL_LUMI_UP:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_Still_LUMI_UP = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_Still_LUMI_UP == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraLuminosityUp(imageAreaNo_Still_LUMI_UP);

                    break;
                #endregion

                #region 《COMMON》カメラ操作（輝度 要求終了）
                // Ends a luminosity change on the mapped area.
                case WMP_CAM_STILL_LUMI_END:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_Still_LUMI_END = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_Still_LUMI_END == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraLuminosityEnd(imageAreaNo_Still_LUMI_END);

                    break;
                #endregion

                #region 《COMMON》カメラ操作（プリセット送信要求）
                case WMP_CAM_PRESET_CLICK:
                    // Preset messages carry three fields. Field 2 is the preset number, or the AUX
                    // number for the AUX cases.
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    // The preset number is parsed before the area is mapped, so a non-numeric
                    // preset field throws even when the area is not shown here.
                    int presetNo = Int32.Parse(strDataList[2]);
                    int imageAreaNo_PPRESET_CLICK = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);

                    if (imageAreaNo_PPRESET_CLICK == -1)
                    {
                        break;
                    }

                    uiaImageArea.OperatesCameraPreset(imageAreaNo_PPRESET_CLICK, presetNo);

                    break;
                #endregion

                #region 《COMMON》カメラ操作（プリセット登録要求）
                case WMP_CAM_PRESET_ENTRY:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    // presetNo and the other locals declared in earlier case sections share one
                    // scope for the whole switch, so this case assigns the variable declared in
                    // the preset-click case.
                    presetNo = Int32.Parse(strDataList[2]);
                    int imageAreaNo_PPRESET_ENTRY = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    string subFlag = "";

                    // The sub flag is read from the shared memory map before the -1 check, so the
                    // map is read even when the area is not shown.
                    DragDropMemoryMap.ReadMemoryMap(ref subFlag);

                    if (imageAreaNo_PPRESET_ENTRY == -1)
                    {
                        break;
                    }
                    // A null result ends the case without notifying the main window. For FAILED
                    // and FAILED_FISHEYEDECODE, a delayed error dialog is scheduled, and the main
                    // window is still told that registration finished.
                    PresetEntryInfoCommon result_PRESET_ENTRY = (PresetEntryInfoCommon)uiaImageArea.OperatesCameraPresetSave(imageAreaNo_PPRESET_ENTRY, presetNo, subFlag);
                    if (result_PRESET_ENTRY == null)
                    {
                        break;
                    }
                    if (result_PRESET_ENTRY.Result == PresetEntryResult.FAILED)
                    {
                        _stillErrorMessageCaption = "MF_MSG_PRESETENTRY_TITLE";
                        _stillErrorMessageText = "MF_MSG_PRESETENTRY_ERR";
                        msgTimerstillErrorMessage.Interval = 100;
                        msgTimerstillErrorMessage.Start();
                    }
                    else if (result_PRESET_ENTRY.Result == PresetEntryResult.FAILED_FISHEYEDECODE)
                    {
                        _stillErrorMessageCaption = "MF_MSG_PRESETENTRY_TITLE";
                        _stillErrorMessageText = "MF_MSG_FISHEYEDECODE_PRESET_ERR";
                        msgTimerstillErrorMessage.Interval = 100;
                        msgTimerstillErrorMessage.Start();
                    }
                    //プリセットダイアログに結果を通知する
                    _hWnd = FindWindow(null, _mainFromName);
                    if( _hWnd == 0 ){
                        break;
                    }
                    // The notice carries both parameters as zero. The main window learns only that
                    // registration finished, and any failure is reported through the delayed
                    // dialog above.
                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_PRESET_REGIST_FINISH, 0, IntPtr.Zero);
                    break;
                #endregion

                #region 《COMMON》カメラ操作（プリセット削除要求）
                // Delete sends the same registration-finished notice as save, so the main window
                // cannot tell a delete from a save by the message alone.
                case WMP_CAM_PRESET_DELETE:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    presetNo = Int32.Parse(strDataList[2]);
                    int imageAreaNoDeletePreset = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);

                    if (imageAreaNoDeletePreset == -1)
                    {
                        break;
                    }

                    uiaImageArea.DeleteCameraPreset(imageAreaNoDeletePreset, presetNo);
                    //プリセットダイアログに結果を通知する
                    _hWnd = FindWindow(null, _mainFromName);
                    if( _hWnd == 0 ){
                        break;
                    }
                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_PRESET_REGIST_FINISH, 0, IntPtr.Zero);
                    break;
                #endregion

                #region WMP_CAM_STILL_AUX_OPEN
                // presetNo holds the AUX number for AUX open and close.
                case WMP_CAM_STILL_AUX_OPEN:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    presetNo = Int32.Parse(strDataList[2]);
                    int imageAreaNoStillAuxOpen = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNoStillAuxOpen == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraAuxOpen(imageAreaNoStillAuxOpen, presetNo);
                    break;
                #endregion

                #region WMP_CAM_STILL_AUX_CLOSE
                // AUX close parses the same three fields as AUX open and passes the number
                // unchanged.
                case WMP_CAM_STILL_AUX_CLOSE:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    presetNo = Int32.Parse(strDataList[2]);
                    int imageAreaNoStillAuxClose = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNoStillAuxClose == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraAuxClose(imageAreaNoStillAuxClose, presetNo);
                    break;
                #endregion

                #region 《COMMON》（パン・チルトボタンが押下された）
                // Each simple pan/tilt message carries only the area. The direction is fixed by
                // the message code, here PanTiltType.UP for the click code.
                case WMP_CAM_SIMPLE_PAN_TILT_BT_CLICK:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_B = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PAN_TILT_B == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPanTilt(imageAreaNo_PAN_TILT_B, PanTiltType.UP);
                    break;
                #endregion

                #region 《COMMON》（パン・チルトボタンが押下された）
                // RDWN and RDWN2 are two message codes that map to two different types, RHTDWN
                // here and RDWN in the later case.
                case WMP_CAM_SIMPLE_PAN_TILT_BT_RDWN:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_RD = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PAN_TILT_RD == -1)
                    {
                        break;
                    }

                    uiaImageArea.OperatesCameraPanTilt(imageAreaNo_PAN_TILT_RD, PanTiltType.RHTDWN);
                    break;
                #endregion

                #region 《COMMON》（パン・チルトボタンが押下された）
                // The right-move code maps to PanTiltType.RHT.
                case WMP_CAM_SIMPLE_PAN_TILT_BT_RGHT:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_R = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PAN_TILT_R == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPanTilt(imageAreaNo_PAN_TILT_R, PanTiltType.RHT);
                    break;
                #endregion

                #region 《COMMON》（パン・チルトボタンが押下された）
                // RDWN2 maps to PanTiltType.RDWN.
                case WMP_CAM_SIMPLE_PAN_TILT_BT_RDWN2:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_RD2 = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PAN_TILT_RD2 == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPanTilt(imageAreaNo_PAN_TILT_RD2, PanTiltType.RDWN);

                    break;
                #endregion

                #region 《COMMON》（パン・チルトボタンが押下された）
                // The down code maps to PanTiltType.DOWN.
                case WMP_CAM_SIMPLE_PAN_TILT_BT_DWN:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_DOWN = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PAN_TILT_DOWN == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPanTilt(imageAreaNo_PAN_TILT_DOWN, PanTiltType.DOWN);

                    break;
                #endregion

                #region 《COMMON》（パン・チルトボタンが押下された）
                // LFDWN maps to PanTiltType.LFTDWN, and LFDWN2 below maps to LDWN.
                case WMP_CAM_SIMPLE_PAN_TILT_BT_LFDWN:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_LD = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PAN_TILT_LD == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPanTilt(imageAreaNo_PAN_TILT_LD, PanTiltType.LFTDWN);

                    break;
                #endregion

                #region WMP_CAM_SIMPLE_PAN_TILT_BT_LFDWN2
                // LFDWN2 maps to PanTiltType.LDWN.
                case WMP_CAM_SIMPLE_PAN_TILT_BT_LFDWN2:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_LD2 = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PAN_TILT_LD2 == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPanTilt(imageAreaNo_PAN_TILT_LD2, PanTiltType.LDWN);

                    break;
                #endregion

                #region WMP_CAM_SIMPLE_PAN_TILT_BT_LEFT
                // The left code maps to PanTiltType.LFT.
                case WMP_CAM_SIMPLE_PAN_TILT_BT_LEFT:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_LEFT = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PAN_TILT_LEFT == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPanTilt(imageAreaNo_PAN_TILT_LEFT, PanTiltType.LFT);

                    break;
                #endregion

                #region WMP_CAM_PAN_TILT_BT_CLICK
                // Absolute pan/tilt carries four fields, with the pan and tilt values after the
                // area fields.
                case WMP_CAM_PAN_TILT_BT_CLICK:

                    int panValue = 0;
                    int tiltValue = 0;

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 4)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    panValue = Int32.Parse(strDataList[2]);
                    tiltValue = Int32.Parse(strDataList[3]);

                    int imageAreaNo_PAN_TILT_CLICK = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);

                    if (imageAreaNo_PAN_TILT_CLICK == -1)
                    {
                        break;
                    }

                    uiaImageArea.OperatesCameraPanTilt(imageAreaNo_PAN_TILT_CLICK, panValue, tiltValue);

                    break;
                #endregion

                #region WMP_CAM_SIMPLE_PAN_TILT_PAD_BT_UP
                // Ends a pad-driven move through OperatesCameraPanTiltPadEnd, which is separate
                // from the button end handled next.
                case WMP_CAM_SIMPLE_PAN_TILT_PAD_BT_UP:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_PAD_UP = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);

                    if (imageAreaNo_PAN_TILT_PAD_UP == -1)
                    {
                        break;
                    }

                    uiaImageArea.OperatesCameraPanTiltPadEnd(imageAreaNo_PAN_TILT_PAD_UP);

                    break;
                #endregion

                #region WMP_CAM_SIMPLE_PAN_TILT_BT_UP
                // Ends a button-driven pan/tilt move on the mapped area.
                case WMP_CAM_SIMPLE_PAN_TILT_BT_UP:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_PAN_TILT_UP = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);

                    if (imageAreaNo_PAN_TILT_UP == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPanTiltEnd(imageAreaNo_PAN_TILT_UP);

                    break;
                #endregion

                #region WMP_CAM_SELECT_6
                case WMP_CAM_SELECT_6:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNo_CAM_SELECT6 = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_CAM_SELECT6 == -1)
                    {
                        break;
                    }
                    //画像取得可能かを返す
                    result = false;
                    // The main window receives 1 when the area can acquire an image and 0
                    // otherwise, in wParam of WM_MAIN_C_JUDGE_IMAEG.
                    result = uiaImageArea.JudgeAcquireImage(imageAreaNo_CAM_SELECT6);
                    _hWnd = FindWindow(null, _mainFromName);
                    if( _hWnd == 0 ){
                        break;
                    }
                    // The bool is copied into br and sent as 1 or 0. No reply is sent when the
                    // main window is not found or the area is not shown.
                    if (result)
                    {
                        br = true;
                    }
                    else
                    {
                        br = false;
                    }
                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_JUDGE_IMAEG, br?1:0, IntPtr.Zero);
                    break;
                #endregion

                #region WMP_CAM_SELECT_7
                // The whole message is camera text and is not split. Only the window holding the
                // selection frame overwrites its text.
                case WMP_CAM_SELECT_7:

                    if (uiaImageArea.SelectFrame)
                    {
                        //テキスト情報の上書き
                        uiaImageArea.SetSelectAreaCameraText(msgData);
                    }

                    break;
                #endregion

                #region WMP_LOG_SEARCH_IMAGE_START
                case WMP_LOG_SEARCH_IMAGE_START:
                    if (_LiveMonitorIPIdx != 0)
                    {
                        break;
                    }
                    ImageAreaUC.ImageInfo logImageAreaInfo = new ImageAreaUC.ImageInfo();
                    strDataList = msgData.Split(',');
                    // The search start carries exactly 13 fields. These are equipment ID, camera
                    // channel and camera ID, then year, month, day, hour, minute, second and
                    // fraction. After those come the value passed as AsDateTime's second argument,
                    // the interlace flag and the search status.
                    if (strDataList.Length != 13)
                    {
                        break;
                    }

                    // Field 1 is stored directly as the camera channel, while the live cases look
                    // it up from the camera ID with GetCameraCh.
                    logImageAreaInfo.equipmentID = Int32.Parse(strDataList[0]);
                    logImageAreaInfo.equipmentName = GetEquipmentName(logImageAreaInfo.equipmentID);
                    logImageAreaInfo.equipmentType = GetEquipmentType(logImageAreaInfo.equipmentID);
                    logImageAreaInfo.cameraCH = Int32.Parse(strDataList[1]);
                    logImageAreaInfo.cameraID = Int32.Parse(strDataList[2]);
                    logImageAreaInfo.cameraName = GetCameraName(logImageAreaInfo.cameraID);
                    logImageAreaInfo.type = COMMAND_TYPE_LIVE;
                    logImageAreaInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(logImageAreaInfo.equipmentID, "IconType", null);
                    logImageAreaInfo.additionImageInfo.alarmMessage = "";
                    logImageAreaInfo.getTarget = 0;
                    interlaceDisplay = false;
                    // Any text other than "0" in field 11 counts as interlaced.
                    if (strDataList[11] != "0")
                    {
                        interlaceDisplay = true;
                    }

                    // The date is built as "y/M/d H:m:s.f" and parsed with the invariant culture,
                    // so the result does not depend on the user's regional settings.
                    AsDateTime asStartTimes = new AsDateTime(DateTime.Parse(strDataList[3] + "/" + strDataList[4] + "/" + strDataList[5] + " " + strDataList[6] + ":" + strDataList[7] + ":"
                        + strDataList[8] + "." + strDataList[9], System.Globalization.CultureInfo.InvariantCulture), Int32.Parse(strDataList[10]), interlaceDisplay);

                    // Any integer is accepted by the cast. Only the main window reaches here,
                    // since sub screens leave at the top.
                    searchStatus = (SdSearchStatus)(Int32.Parse(strDataList[12]));
                        // The area is cleared and forced to a single full screen before search
                        // playback starts.
                        uiaImageArea.Clear();
                        uiaImageArea.AreaMode = AreaModeType.FullScreen_Full;
                        uiaImageArea.StartPlaySingularImageForSearch(logImageAreaInfo, asStartTimes, searchStatus, 0);
                    break;
                #endregion

                #region WMP_LOG_SEARCH_IMAGE_PLAY
                case WMP_LOG_SEARCH_IMAGE_PLAY:
                    // On sub screens a search play stops everything instead of being ignored, so
                    // only the main window keeps showing search playback.
                    if (_LiveMonitorIPIdx != 0)
                    {
                        uiaImageArea.StopAllArea();
                        break;
                    }

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 8)
                    {
                        break;
                    }

                    // Face frames are cleared only with option OPT_008 and face-operation
                    // permission, on monitor 10, and only while face detection is not running.
                    if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.OPT_008) && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) && _LiveMonitorIdx == 10 && uiaImageArea.FaceDetectStartFlg == false)
                    {
                        uiaImageArea.ClearFaceFrame();
                    }
                    // The fields are year, month, day, hour, minute, second and millisecond, taken
                    // as local time.
                    DateTime WMP_LOG_SEARCH_IMAGE_PLAY_time = new DateTime(Int32.Parse(strDataList[0]), Int32.Parse(strDataList[1]), Int32.Parse(strDataList[2]), Int32.Parse(strDataList[3]), Int32.Parse(strDataList[4]), Int32.Parse(strDataList[5]), Int32.Parse(strDataList[6]));

                    // This converts local time to UTC by subtracting the base offset, and one more
                    // hour when the time falls in daylight saving. The offset passed on is in
                    // minutes. For example, at UTC+9 without daylight saving, 12:00 becomes 03:00
                    // and the offset is 540.
                    result = TimeZoneInfo.Local.IsDaylightSavingTime(WMP_LOG_SEARCH_IMAGE_PLAY_time);
                    int offset = TimeZoneInfo.Local.BaseUtcOffset.Hours * 60 + TimeZoneInfo.Local.BaseUtcOffset.Minutes;
                    TimeSpan time;
                    if (result == true)
                    {
                        time = new TimeSpan(1, 0, 0);
                    }
                    else
                    {
                        time = new TimeSpan(0, 0, 0);
                    }
                    AsDateTime WMP_LOG_SEARCH_IMAGE = new AsDateTime(WMP_LOG_SEARCH_IMAGE_PLAY_time
                        - TimeZoneInfo.Local.BaseUtcOffset - time, offset, result);

                    searchStatus = (SdSearchStatus)(Int32.Parse(strDataList[7]));
                    // The converted UTC time and the status go to GoToPlay, which seeks the
                    // running search playback rather than starting a new one.
                    uiaImageArea.GoToPlay(WMP_LOG_SEARCH_IMAGE, searchStatus);

                    break;
                #endregion

                #region WMP_LOG_SEARCH_IMAGE_TIME_UPDATE
                // Updates the play time shown for the main window. Sub screens ignore it.
                case WMP_LOG_SEARCH_IMAGE_TIME_UPDATE:
                    if (_LiveMonitorIPIdx != 0)
                    {
                        break;
                    }

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 9)
                    {
                        break;
                    }

                    
                    AsDateTime playtime = null;
                    // An empty first field clears the play time with null. Otherwise the same
                    // nine-field date layout as the search start is used, with the interlace flag
                    // in field 8.
                    if (strDataList[0].Length == 0)
                    {
                        playtime = null;
                    }
                    else
                    {
                        interlaceDisplay = false;
                        if (strDataList[8] != "0")
                        {
                            interlaceDisplay = true;
                        }
                        playtime = new AsDateTime(DateTime.Parse(strDataList[0] + "/" + strDataList[1] + "/" + strDataList[2] + " " + strDataList[3] + ":" + strDataList[4] + ":"
                            + strDataList[5] + "." + strDataList[6], System.Globalization.CultureInfo.InvariantCulture), Int32.Parse(strDataList[7]), interlaceDisplay);
                    }
                    // The property is assigned even when null, so an empty first field clears a
                    // previously shown time.
                    uiaImageArea.Playtime = playtime;

                    break;
                #endregion

                #region WMP_LOG_SEARCH_PLAY
                // Starts recorded playback of a whole layout. The steps are: read ScreenCount,
                // reduce it to this monitor's share, fill imageInfoList from AreaNN blocks, take
                // the start time, set the selection frame, then start.
                case WMP_LOG_SEARCH_PLAY:
                    if (_LiveMonitorIPIdx != 0)
                    {
                        uiaImageArea.StopAllArea();
                        break;
                    }
                    areaMode = AreaModeType.FullScreen_Full;
                    playTimeStr = "";
                    int screenCnt = 0;
                    screenCount = 0;

                    areaStr = "ScreenCount:";
                    msgSt1 = ":ScreenCount";
                    // The +12 is the length of "ScreenCount:".
                    msgSt = msgData.IndexOf(areaStr) + 12;
                    msgEd = msgData.IndexOf(msgSt1);
                    if (msgSt >= 0)
                    {
                        if (msgSt < msgEd)
                        {
                            screenCnt = Int32.Parse(msgData.Substring(msgSt, msgEd - msgSt));
                            // areaMode is derived from the full recorded count before the count is
                            // reduced to this monitor's share.
                            areaMode = ScreenCntToAreaMode(screenCnt);
                            // The three-screen layout codes 301 and 302 count as 3 slots. areaMode
                            // keeps the specific variant because it is taken before this change.
                            if (screenCnt == 301 || screenCnt == 302)
                            {
                                screenCnt = 3;
                            }
                            // Each monitor index shows only part of a large recorded layout.
                            // Monitor 0 shows the full count up to 16, and 9 or 16 for the larger
                            // layouts. Monitors 1 to 3 act only on 25, 36, 49 or 64. For example,
                            // a 49 layout gives 16 on monitor 0, 12 on monitors 1 and 2, and 9 on
                            // monitor 3.
                            switch (_LiveMonitorIPIdx)
                            {
                                case 0:
                                switch (screenCnt)
                                {
                                    case 1: // 1画面
                                    case 2: // 2画面
                                    case 3: // 3画面
                                    case 4: // 4画面
                                    case 5: // 5画面
                                    case 6: // 6画面
                                    case 7: // 7画面
                                    case 8: // 8画面
                                    case 9: // 9画面
                                    case 10: // 10画面
                                    case 11: // 11画面
                                    case 12: // 12画面
                                    case 13: // 13画面
                                    case 14: // 14画面
                                    case 15: // 15画面
                                    case 16: // 16画面
                                    // Counts outside the listed ones reach default on monitor 0
                                    // and pass through unchanged, so for example 20 stays 20.
                                    default:
                                        screenCount = screenCnt;
                                        break;
                                    case 25: // 25画面
                                        screenCount = 9;
                                        break;
                                    case 36://36画面
                                        screenCount = 9;
                                        break;
                                    case 49://49画面
                                        screenCount = 16;
                                        break;
                                    case 64://64画面
                                        screenCount = 16;
                                        break;
                                 }
                                break;


                                // On monitors 1 to 3 any count not in the inner switch leaves
                                // screenCount at 0, which ends the case below.
                                case 1:
                                switch (screenCnt)
                                {
                                    case 25: // 25画面
                                        screenCount = 6;
                                        break;
                                    case 36://36画面
                                        screenCount = 9;
                                        break;
                                    case 49://49画面
                                        screenCount = 12;
                                        break;
                                    case 64://64画面
                                        screenCount = 16;
                                        break;
                                }
                                break;

                                case 2:
                                switch (screenCnt)
                                {
                                    case 25: // 25画面
                                        screenCount = 6;
                                        break;
                                    case 36://36画面
                                        screenCount = 9;
                                        break;
                                    case 49://49画面
                                        screenCount = 12;
                                        break;
                                    case 64://64画面
                                        screenCount = 16;
                                        break;
                                }
                                break;

                                case 3:
                                switch (screenCnt)
                                {
                                    case 25: // 25画面
                                        screenCount = 4;
                                        break;
                                    case 36://36画面
                                        screenCount = 9;
                                        break;
                                    case 49://49画面
                                        screenCount = 9;
                                        break;
                                    case 64://64画面
                                        screenCount = 16;
                                        break;
                                }
                                break;
                            }
                        }
                    }
                       
                    // A count of 0 means this monitor has nothing to play, for example monitor 1
                    // receiving a 9-screen layout.
                    if (screenCount == 0) // omit a processing
                    {
                        break;
                    }
                    imageInfoList = new ImageAreaUC.ImageInfo[screenCount];
                    position = 0;
                    // The same walk as AREA_LOD. Child indices with no area are skipped, and the
                    // walk stops once screenCount slots are filled.
                    for (int i = 0; i < WMP_MONI_C_FULL_HARDWARE_ERR_EVENT; i++)
                    {
                        bool liveFlag = false;
                        fullAreaNo = childLayoutNoToFullAreaNo(areaMode, i, out imageAreaList, out liveFlag);
                        if (fullAreaNo == -1)
                        {
                            continue;
                        }

                        areaStr = "";
                        areaStr = "Area" + fullAreaNo.ToString("d2") + "ST:";
                        msgSt1 = ":Area" + fullAreaNo.ToString("d2") + "ED";
                        msgSt = msgData.IndexOf(areaStr) + 9;
                        msgEd = msgData.IndexOf(msgSt1);
                        if (msgSt >= 0)
                        {
                            if (msgSt < msgEd)
                            {
                                areaStr = msgData.Substring(msgSt, msgEd - msgSt);
                                // Inside an area block, field 4 is the equipment ID and field 5 is
                                // the camera ID.
                                strDataList = areaStr.Split(',');

                                if (liveFlag == false)
                                {
                                    // Fields 4 and 5 are read by index, so a block with fewer than
                                    // six fields throws an index exception here.
                                    imageInfoList[position].equipmentID = Int32.Parse(strDataList[4]);
                                    if (imageInfoList[position].equipmentID > 0)
                                    {
                                        imageInfoList[position].equipmentName = GetEquipmentName(imageInfoList[position].equipmentID);
                                        imageInfoList[position].equipmentType = GetEquipmentType(imageInfoList[position].equipmentID);
                                        imageInfoList[position].iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(imageInfoList[position].equipmentID, "IconType", null);
                                    }
                                    else
                                    {
                                        imageInfoList[position].equipmentName = "";
                                        imageInfoList[position].equipmentType = 0;
                                        imageInfoList[position].iconType = "";
                                    }
                                    imageInfoList[position].cameraID = Int32.Parse(strDataList[5]);
                                    imageInfoList[position].cameraName = GetCameraName(imageInfoList[position].cameraID);
                                    imageInfoList[position].cameraCH = GetCameraCh(imageInfoList[position].cameraID);
                                    // The type is always COMMAND_TYPE_LIVE, while AREA_LOD takes
                                    // the type from the area block.
                                    imageInfoList[position].type = COMMAND_TYPE_LIVE;
                                }
                                else
                                {
                                    int arrayPos = 0;
                                    for (int j = 0; j < imageAreaList.Length; j++)
                                    {
                                        if (imageAreaList[j] == fullAreaNo)
                                        {
                                            arrayPos = j;
                                        }
                                    }
                                    imageInfoList[arrayPos].equipmentID = Int32.Parse(strDataList[4]);
                                    if (imageInfoList[arrayPos].equipmentID > 0)
                                    {
                                        imageInfoList[arrayPos].equipmentName = GetEquipmentName(imageInfoList[arrayPos].equipmentID);
                                        imageInfoList[arrayPos].equipmentType = GetEquipmentType(imageInfoList[arrayPos].equipmentID);
                                        imageInfoList[arrayPos].iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(imageInfoList[arrayPos].equipmentID, "IconType", null);
                                    }
                                    else
                                    {
                                        imageInfoList[arrayPos].equipmentName = "";
                                        imageInfoList[arrayPos].equipmentType = 0;
                                        imageInfoList[arrayPos].iconType = "";
                                    }
                                    imageInfoList[arrayPos].cameraID = Int32.Parse(strDataList[5]);
                                    imageInfoList[arrayPos].cameraName = GetCameraName(imageInfoList[arrayPos].cameraID);
                                    imageInfoList[arrayPos].cameraCH = GetCameraCh(imageInfoList[arrayPos].cameraID);
                                    imageInfoList[arrayPos].type = COMMAND_TYPE_LIVE;
                                }

                            }
                            else
                            {
                                // A blank slot here does not reset getTarget or the alarm text,
                                // unlike AREA_LOD. Those fields keep the defaults of the new
                                // array.
                                imageInfoList[position].equipmentID = 0;
                                imageInfoList[position].equipmentName = "";
                                imageInfoList[position].equipmentType =0;
                                imageInfoList[position].iconType = "";
                                imageInfoList[position].cameraID = 0;
                                imageInfoList[position].cameraName = "";
                                imageInfoList[position].cameraCH = 0;
                                imageInfoList[position].type = "";
                            }
                            position++;

                            if (position >= screenCount)
                            {
                                break;
                            }
                        }
                    }

                    areaStr = "PlayTime:";
                    msgSt1 = ":PlayTime";
                    // The play time uses the same nine-field date layout. When the tag is missing
                    // or empty, playback starts at the current time.
                    msgSt = msgData.IndexOf(areaStr) + 9;
                    msgEd = msgData.IndexOf(msgSt1);
                    if (msgSt >= 0)
                    {
                        if (msgSt < msgEd)
                        {
                            playTimeStr = msgData.Substring(msgSt, msgEd - msgSt);
                            strDataList = playTimeStr.Split(',');
                            interlaceDisplay = false;
                            // Index 8 is read without a length check, so a PlayTime value with
                            // fewer than nine fields throws an index exception.
                            if (strDataList[8] != "0")
                            {
                                interlaceDisplay = true;
                            }
                            asStartTimes = new AsDateTime(DateTime.Parse(strDataList[0] + "/" + strDataList[1] + "/" + strDataList[2] + " " + strDataList[3] + ":" + strDataList[4] + ":"
                                + strDataList[5] + "." + strDataList[6], System.Globalization.CultureInfo.InvariantCulture), Int32.Parse(strDataList[7]), interlaceDisplay);

                        }
                        else
                        {
                            // With an empty or missing PlayTime, playback starts at the current
                            // local time.
                            asStartTimes = new AsDateTime(System.DateTime.Now);
                        }
                    }
                    else
                    {
                        asStartTimes = new AsDateTime(System.DateTime.Now);
                    }

                    areaStr = "SelectArea:";
                    msgSt1 = ":SelectArea";
                    msgSt = msgData.IndexOf(areaStr) + 11;
                    msgEd = msgData.IndexOf(msgSt1);
                    if (msgSt >= 0)
                    {
                        if (msgSt < msgEd)
                        {
                            areaStr = msgData.Substring(msgSt, msgEd - msgSt);
                            fullAreaNo = Int32.Parse(areaStr);
                            int childNo = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                            if (childNo >= 0)
                            {
                                // Unlike the live load, playback sets the full selection frame
                                // with repaint. When the area is not shown here, the surrounding
                                // frame for it is drawn instead.
                                uiaImageArea.SelectFrame = true;
                                uiaImageArea.SelectPositon = childNo;
                                m_focusProc = true;
                                uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                            }
                            else
                            {
                                uiaImageArea.SelectFrame = false;
                                uiaImageArea.SelectPositon = 0;
                                m_focusProc = false;
                                int int_err;
                                int_err = AroundFrameInfoSet(areaMode, fullAreaNo, 0, true, 0);
                                if (int_err == -1)
                                {
                                    uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                                }
                            }
                        }
                        else
                        {
                            uiaImageArea.SelectPositon = 0;
                        }
                    }
                    else
                    {
                        uiaImageArea.SelectPositon = 0;
                    }

                    // The parent count uses AreaModeToScreenCnt of the full layout. Playback
                    // starts in PlayMode.NORMAL from asStartTimes.
                    areaModeIP = AreaModeToAreaModeIP(areaMode);
                    
                    uiaImageArea.ParentImageCount = AreaModeToScreenCnt(areaMode);
                    
                    uiaImageArea.StartPlayIPMultitudeImage(areaModeIP, imageInfoList,
                        asStartTimes, ImageAreaUC.PlayMode.NORMAL);
                    break;
                #endregion

                #region WMP_MAIN_PLAY_LIVE
                // Three codes share one handler that stops a single area with a network error
                // status.
                case WMP_MAIN_PLAY_LIVE:
                case WMP_MAIN_PLAY_PRE:
                case WMP_MAIN_PLAY_SEQ:
                    strDataList = msgData.Split(',');
                    // A fourth field switches the SDR display on. Its content is not read, only
                    // its presence.
                    if (strDataList.Length != 3 && strDataList.Length != 4)
                    {
                        break;
                    }

                    bool sdrDisplayOn = false;
                    if (strDataList.Length == 4)
                    {
                        sdrDisplayOn = true;
                    }

                    // Fields 0 and 1 go to StopArea as plain integers, and field 2 is cast to
                    // NetworkErrorStatus.
                    uiaImageArea.StopArea(Int32.Parse(strDataList[0]), Int32.Parse(strDataList[1]), (NetworkErrorStatus)Int32.Parse(strDataList[2]),sdrDisplayOn);

                    // Deleting detected face frames has the same option, permission and monitor-10
                    // conditions as clearing them on search play.
                    if (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.OPT_008) || !PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) || _LiveMonitorIdx != 10)
                    {
                        break;
                    }

                    //検知したフレームを削除
                    uiaImageArea.DeleteFaceFrame();
                    break;
                #endregion

                #region WMP_CAM_CONTROLLER_PANTILT_BT1
                // The controller-linked start carries six fields. The last, the mask text, is
                // passed as a string without parsing.
                case WMP_CAM_CONTROLLER_PANTILT_BT1:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 6)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int reverseFlag = int.Parse(strDataList[2]);//左右上下反転
                    int scanFlag = int.Parse(strDataList[3]);//スキャン走査方式
                    int trackingkFlag = int.Parse(strDataList[4]);//トラッキング切替え
                    String maskFlag = strDataList[5];//カメラリンクパラメータマスク情報
                    int imageAreaNoPANTILT_BT1 = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNoPANTILT_BT1 == -1)
                    {
                        break;
                    }

                    //カメラ操作（パン・チルト.開始(コントローラ連携)）
                    uiaImageArea.ControllerCameraPanTiltStart(imageAreaNoPANTILT_BT1, reverseFlag, scanFlag, trackingkFlag, maskFlag);

                    break;
                #endregion

                #region WMP_CAM_CONTROLLER_PANTILT_BT2
                // Ends a controller-linked pan/tilt on the mapped area.
                case WMP_CAM_CONTROLLER_PANTILT_BT2:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }

                    areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                    fullAreaNo = int.Parse(strDataList[1]);
                    int imageAreaNoPANTILT_BT2 = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNoPANTILT_BT2 == -1)
                    {
                        break;
                    }

                    //カメラ操作（パン・チルト.終了(コントローラ連携)）
                    uiaImageArea.ControllerCameraPanTiltEnd(imageAreaNoPANTILT_BT2);

                    break;
                #endregion

                #region WMP_LS_FAST_CHG
                case WMP_LS_FAST_CHG:

                    // Fast-change messages stop every area on sub screens.
                    if (_LiveMonitorIPIdx != 0)
                    {
                        //ライブ以外への処理はストップする
                        uiaImageArea.StopAllArea();
                        break;
                    }

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    // Any text in field 0 that parses to a number other than 1 turns fast play
                    // off. Non-numeric text throws from int.Parse.
                    parseResult = false;
                    // Field 0 equal to 1 turns fast play on, and any other value turns it off.
                    // Field 1 is passed through as the direct fast-play flag.
                    if (int.Parse(strDataList[0]) == 1)
                    {
                        parseResult = true;
                    }
                    else
                    {
                        parseResult = false;
                    }
                    directFastPlayFlag = Int32.Parse(strDataList[1]);
                    DirectFastPlaySetting(parseResult, directFastPlayFlag);
                    break;
                #endregion

                #region WMP_CAM_STATUS_GET
                case WMP_CAM_STATUS_GET:
                    // Status queries are answered only by the window that holds the selection
                    // frame, and only when the main window can be found.
                    if (!uiaImageArea.SelectFrame)
                    {
                        break;
                    }

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 4)
                    {
                        break;
                    }
                    _hWnd = FindWindow(null, _mainFromName);
                    if (_hWnd == 0)
                    {
                        break;
                    }
                    // The four fields are parsed only after the main window is found, so a missing
                    // main window drops even malformed data without an exception.
                    int status = Int32.Parse(strDataList[0]);
                    int widthDisp = Int32.Parse(strDataList[1]);
                    int heightDisp = Int32.Parse(strDataList[2]);
                    int audioPatten = Int32.Parse(strDataList[3]);
                    // The query uses the equipment of the selected area, not one named in the
                    // message.
                    QueryCommandParameter parameter = new QueryCommandParameter();
                    parameter.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;
                    CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, parameter);
                    // When the camera-status command is not in normal state, the audio icon is
                    // hidden instead of querying status. Status 0 selects the false variant.
                    if (commandInfo.CommandStatus == CommandStatus.NORMAL)
                    {
                        if (status == 0)
                        {
                            // The width, height and audio pattern are passed unchanged to
                            // GetCameraStatus. Only field 0 chooses the bool argument.
                            GetCameraStatus(commandInfo, false, widthDisp, heightDisp, audioPatten);
                        }
                        else
                        {
                            GetCameraStatus(commandInfo, true, widthDisp, heightDisp, audioPatten);
                        }
                    }
                    else
                    {
                        NonDisplayAudioIcon();
                    }
                    parameter = null;
                    commandInfo = null;
                    break;
                #endregion

                #region WMP_MAIN_GET_STATUS
                // Another status query for the framed window only. Its seven fields become an area
                // mode, three flags and three numbers for GetStatus.
                case WMP_MAIN_GET_STATUS:
                    if (!uiaImageArea.SelectFrame)
                    {
                        break;
                    }

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 7)
                    {
                        break;
                    }
                    _hWnd = FindWindow(null, _mainFromName);
                    if (_hWnd == 0)
                    {
                        break;
                    }
                    int statusAreaMode = Int32.Parse(strDataList[0]);
                    parseResult=false;
                    // Fields 1 to 3 are flags: 0 means false and any other number means true.
                    if (int.Parse(strDataList[1]) == 0)
                    {
                        parseResult = false;
                    }
                    else
                    {
                        parseResult = true;
                    }
                    result = false;
                    if (int.Parse(strDataList[2]) == 0)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    interlaceDisplay = false;
                    if (int.Parse(strDataList[3]) == 0)
                    {
                        interlaceDisplay = false;
                    }
                    else
                    {
                        interlaceDisplay = true;
                    }
                    int displayStatus = Int32.Parse(strDataList[4]);
                    int widthDisplayStatus = Int32.Parse(strDataList[5]);
                    int heightDisplayStatus = Int32.Parse(strDataList[6]);
                    GetStatus(statusAreaMode, parseResult, result, interlaceDisplay, displayStatus, widthDisplayStatus, heightDisplayStatus);
                    break;
                #endregion

                #region 《COMMON》ユーザ設定ダイアログ（カメラタイトル表示設定完了）
                // Field 0 equal to 1 shows the camera text and any other number hides it. Size and
                // position are applied whatever the visibility.
                case WMP_CAM_TITLE_TEXT_DISPLAY_SETTING:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    parseResult = false;
                    if (int.Parse(strDataList[0]) == 1)
                    {
                        parseResult = true;
                    }
                    else
                    {
                        parseResult = false;
                    }
                    int textSize = Int32.Parse(strDataList[1]);
                    int textPosition = Int32.Parse(strDataList[2]);

                    uiaImageArea.CameraTextVisible = parseResult;
                    uiaImageArea.CameraTextSize = textSize;
                    // The position number is cast to CameraTextPositionType without a range check.
                    uiaImageArea.CameraTextPosition = (ImageAreaUC.CameraTextPositionType)textPosition;
                    break;
                #endregion

                #region アラーム枠表示
                case WMP_MAIN_P_ALARM_FRAME_SET:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 4)
                    {
                        break;
                    }
                    // Field order here is area number first and layout second, the reverse of the
                    // camera-operation messages.
                    int alarmFullAreaNo = Int32.Parse(strDataList[0]);
                    AreaModeType alarmAreaMode = (AreaModeType)Int32.Parse(strDataList[1]);
                    // The frame color arrives as a decimal unsigned integer.
                    uint alarmFrameColor = Convert.ToUInt32(strDataList[2], 10);
                    bool alarmFrameOn = false;
                    // Only the value 1 turns the alarm frame on. Any other number turns it off.
                    if (Int32.Parse(strDataList[3]) == 1)
                    {
                        alarmFrameOn = true;
                    }
                    else
                    {
                        alarmFrameOn = false;
                    }
                    int alarmImageAreaNo = FullAreaNoToChildLayoutNo(alarmAreaMode, alarmFullAreaNo);
                    // The alarm frame is set only when the area is shown here. The
                    // surrounding-frame information, with type 1, is updated in either case.
                    if (alarmImageAreaNo != -1)
                    {
                        uiaImageArea.SetAlarmFrame(alarmImageAreaNo, alarmFrameColor, alarmFrameOn);
                    }
                    AroundFrameInfoSet(alarmAreaMode, alarmFullAreaNo, alarmFrameColor, alarmFrameOn, 1);
                    break;
                #endregion

                #region WMP_MAIN_P_AREA_SELECT
                case WMP_MAIN_P_AREA_SELECT:
                case WMP_MAIN_P_AREA_SELECT_IP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    // Field order is monitor index, layout and full area number. The monitor index
                    // is compared with this window's _LiveMonitorIPIdx.
                    int selectMonitorIdx = Int32.Parse(strDataList[0]);
                    AreaModeType selectAreaMode = (AreaModeType)Int32.Parse(strDataList[1]);
                    int selectFullAreaNo = Int32.Parse(strDataList[2]);
                    // A selection made on another monitor drops this window's focus and its frame,
                    // and turns off pan/tilt standby. A selection on this monitor clears the
                    // surrounding frame.
                    if (selectMonitorIdx != _LiveMonitorIPIdx)
                    {
                        m_focusProc = false;
                        if (uiaImageArea.SelectFrame)
                        {
                            uiaImageArea.Asr500PanTiltStandbyOff();
                            uiaImageArea.SelectFrame = false;
                            APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WMP_MAIN_P_AREA_SELECT(selectframe=false)");
                        }
                        // The selection lies on another monitor, so its surrounding frame is
                        // recorded here. A -1 result clears the surrounding frame.
                        int aroundFrameResult = AroundFrameInfoSet(selectAreaMode, selectFullAreaNo, 0, true, 0);
                        if (aroundFrameResult == -1)
                        {
                            uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                        }
                    }
                    else
                    {
                        m_focusProc = true;
                        uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                    }
                    // The learning state is reported only with option OPT_012 and a
                    // cropping-capable selected area. It is sent as notification 9 through the
                    // remote object, when one is registered.
                    if (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.OPT_012))
                    {
                        break;
                    }
                    uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, ref croppingActiveX);
                    if (croppingActiveX == null)
                    {
                        break;
                    }
                    // The notification carries code 9 with PCMORLearnStat as its second value. It
                    // is sent only when a MainAPRemoteObject client is registered.
                    ReturnInfo learnStatInfo = new ReturnInfo(9, croppingActiveX.PCMORLearnStat, 0, null, null);
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient(MainAP.MainAPRemoteObject.KEY))
                    {
                        MainAPRemoteObject learnStatRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAP.MainAPRemoteObject.KEY);
                        learnStatRemote.NotifyMessageReturn(learnStatInfo);
                    }
                    break;
                #endregion

                #region カメラ操作（オートバックフォーカス）
                // Auto back focus uses the two-field layout and reports nothing back.
                case WMP_CAM_AUTO_BACK_FOCUS:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_AutoBackFocus = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_AutoBackFocus == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraAutoBackFocus(imageAreaNo_AutoBackFocus);
                    break;
                #endregion

                #region カメラ操作（スーパーダイナミック ON）
                // Super dynamic on and off share the two-field layout and differ only in the
                // operation called.
                case WMP_CAM_SUPER_DYNAMIC_ON:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_SuperDynamicOn = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_SuperDynamicOn == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraSuperDynamicON(imageAreaNo_SuperDynamicOn);
                    break;
                #endregion

                #region カメラ操作（スーパーダイナミック OFF）
                case WMP_CAM_SUPER_DYNAMIC_OFF:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_SuperDynamicOff = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_SuperDynamicOff == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraSuperDynamicOFF(imageAreaNo_SuperDynamicOff);
                    break;
                #endregion

                #region カメラ操作（補正 ON）
                // Compensation messages carry a third field that is passed on as text without
                // parsing.
                case WMP_CAM_COMPENSATION_ON:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_CompensationOn = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_CompensationOn == -1)
                    {
                        break;
                    }
                    string compensationOnValue = strDataList[2];
                    uiaImageArea.OperatesCameraCompensationOn(imageAreaNo_CompensationOn, compensationOnValue);
                    break;
                #endregion

                #region カメラ操作（補正 OFF）
                // Compensation off passes its third field unchanged, like compensation on.
                case WMP_CAM_COMPENSATION_OFF:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_CompensationOff = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_CompensationOff == -1)
                    {
                        break;
                    }
                    string compensationOffValue = strDataList[2];
                    uiaImageArea.OperatesCameraCompensationOff(imageAreaNo_CompensationOff, compensationOffValue);
                    break;
                #endregion

                #region カメラ操作（補正値設定）
                // The compensation value is passed as a string, so any parsing happens inside the
                // image area.
                case WMP_CAM_COMPENSATION_VALUE_SET:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_CompensationValue = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_CompensationValue == -1)
                    {
                        break;
                    }
                    string compensationValue = strDataList[2];
                    uiaImageArea.OperatesCameraSetCompensationValue(imageAreaNo_CompensationValue, compensationValue);
                    break;
                #endregion

                #region WM_MAIN_P_PLAY_CONTINUE
                case WM_MAIN_P_PLAY_CONTINUE:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    // The child index is computed but not kept. The play mode is taken from field
                    // 1, and a -1 in either mode or speed skips the command. The log line is
                    // written in every case.
                    FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    mode_Continue = Int32.Parse(strDataList[1]);
                    speed = Int32.Parse(strDataList[2]);
                    // The equipment ID of the playing image is read only for the log line.
                    eqipmentId_Continue = uiaImageArea.GetPlayEquipmentID();
                    if (mode_Continue != -1 && speed != -1)
                    {
                        uiaImageArea.SendCommandAfterPlayContinue(mode_Continue, speed);
                    }
                    APLog.Print(APLog.TRACE, APLog.LogLevel.SIGNIFICANCE, "LiveMainFormIP.WndProc.WM_MAIN_P_PLAY_CONTINUE unifiedEquipmentID_Continue = " + eqipmentId_Continue + " , mode = " + mode_Continue + " , speed = " + speed);
                    break;
                #endregion

                #region カメラ操作（プライバシーモード ON）
                // Privacy mode on and off share the two-field layout.
                case WMP_CAM_PRIVACY_MODE_ON:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_PrivacyOn = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PrivacyOn == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPrivacyModeOn(imageAreaNo_PrivacyOn);
                    break;
                #endregion

                #region カメラ操作（プライバシーモード OFF）
                case WMP_CAM_PRIVACY_MODE_OFF:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_PrivacyOff = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_PrivacyOff == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraPrivacyModeOff(imageAreaNo_PrivacyOff);
                    break;
                #endregion

                #region エッジ画像再生開始
                case WMP_EDGE_IMAGE_START:
                    if (_LiveMonitorIPIdx != 0)
                    {
                        break;
                    }
                    ImageAreaUC.ImageInfo edgeImageInfo = new ImageAreaUC.ImageInfo();
                    strDataList = msgData.Split(',');
                    // At least four fields are needed to start. Only the full 15-field form
                    // carries a start time, search status and edge parameters. Shorter forms start
                    // with a null time, status None and both parameters 0.
                    if (strDataList.Length <= 3)
                    {
                        break;
                    }
                    int edgeStartParam = 0;
                    int edgeEndParam = 0;
                    edgeImageInfo.equipmentID = Int32.Parse(strDataList[0]);
                    edgeImageInfo.equipmentName = GetEquipmentName(edgeImageInfo.equipmentID);
                    edgeImageInfo.equipmentType = GetEquipmentType(edgeImageInfo.equipmentID);
                    edgeImageInfo.cameraCH = Int32.Parse(strDataList[1]);
                    edgeImageInfo.cameraID = Int32.Parse(strDataList[2]);
                    edgeImageInfo.cameraName = GetCameraName(edgeImageInfo.cameraID);
                    edgeImageInfo.type = COMMAND_TYPE_LIVE;
                    edgeImageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(edgeImageInfo.equipmentID, "IconType", null);
                    edgeImageInfo.additionImageInfo.alarmMessage = "";
                    edgeImageInfo.getTarget = 0;
                    AsDateTime edgeStartTime = null;
                    if (strDataList.Length == 15)
                    {
                        interlaceDisplay = false;
                        if (strDataList[11] != "0")
                        {
                            interlaceDisplay = true;
                        }
                        edgeStartTime = new AsDateTime(DateTime.Parse(strDataList[3] + "/" + strDataList[4] + "/" + strDataList[5] + " " + strDataList[6] + ":" + strDataList[7] + ":"
                            + strDataList[8] + "." + strDataList[9], System.Globalization.CultureInfo.InvariantCulture), Int32.Parse(strDataList[10]), interlaceDisplay);
                        // Statuses and parameters are set only in the 15-field form. Other lengths
                        // keep searchStatus at None and both edge parameters at 0.
                        searchStatus = (SdSearchStatus)(Int32.Parse(strDataList[12]));
                        edgeStartParam = Int32.Parse(strDataList[13]);
                        edgeEndParam = Int32.Parse(strDataList[14]);
                    }
                    // Unlike the log search start, the edge start stops all areas before clearing
                    // and forcing a single full screen.
                    uiaImageArea.StopAllArea();
                    uiaImageArea.Clear();
                    uiaImageArea.AreaMode = AreaModeType.FullScreen_Full;
                    uiaImageArea.StartPlaySingularImageForEdge(edgeImageInfo, edgeStartTime, searchStatus, 0, edgeStartParam, edgeEndParam);
                    break;
                #endregion

                #region エッジ再生制御
                case WMP_EDGE_PLAY_CONTROL:
                    if (_LiveMonitorIPIdx != 0)
                    {
                        break;
                    }
                    strDataList = msgData.Split(',');
                    // The four control values are required. The play time is present only in the
                    // 13-field form, with the interlace flag in field 12, and is null otherwise.
                    if (strDataList.Length <= 4)
                    {
                        break;
                    }
                    // Convert.ToInt32 throws on non-numeric text. The four values go to
                    // PlayControlForEdge unchanged.
                    int edgeControl1 = Convert.ToInt32(strDataList[0]);
                    int edgeControl2 = Convert.ToInt32(strDataList[1]);
                    int edgeControl3 = Convert.ToInt32(strDataList[2]);
                    int edgeControl4 = Convert.ToInt32(strDataList[3]);
                    AsDateTime edgePlayTime = null;
                    if (strDataList.Length == 13)
                    {
                        interlaceDisplay = false;
                        if (strDataList[12] != "0")
                        {
                            interlaceDisplay = true;
                        }
                        edgePlayTime = new AsDateTime(DateTime.Parse(strDataList[4] + "/" + strDataList[5] + "/" + strDataList[6] + " " + strDataList[7] + ":" + strDataList[8] + ":"
                            + strDataList[9] + "." + strDataList[10], System.Globalization.CultureInfo.InvariantCulture), Int32.Parse(strDataList[11]), interlaceDisplay);
                    }
                    uiaImageArea.PlayControlForEdge(edgeControl1, edgeControl2, edgeControl3, edgeControl4, edgePlayTime);
                    break;
                #endregion

                #region カメラ操作（SD録画開始）
                case WMP_CAM_SD_RECORDING_START:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_SDRecStart = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_SDRecStart == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraSDRedcordingStart(imageAreaNo_SDRecStart);
                    break;
                #endregion

                #region カメラ操作（SD録画停止）
                case WMP_CAM_SD_RECORDING_STOP:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    int imageAreaNo_SDRecStop = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo_SDRecStop == -1)
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraSDRedcordingStop(imageAreaNo_SDRecStop);
                    break;
                #endregion

                #region 視認性向上
                case WMP_MAIN_P_VISIBILITY_ENHANCEMENT:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 19)
                    {
                        break;
                    }
                    // Convert.ToBoolean of an integer is true for any non-zero value, so field 17
                    // values such as 1 or 2 both mean start.
                    bool enhancementStart = Convert.ToBoolean(Convert.ToInt32(strDataList[17]));
                    // The enhancement is applied directly only while the previous state and speed
                    // are both at most 1 and the start flag is set. Otherwise only the parameters
                    // are stored. Field 17 of the 19 is the start flag.
                    if (_prevState <= 1 && _prevSpeed <= 1 && enhancementStart)
                    {
                        // The whole 19-field array is passed on, so the image area reads the
                        // individual fields by their own positions.
                        uiaImageArea.SetVisibilityEnhancement(strDataList);
                    }
                    else
                    {
                        uiaImageArea.SetVisibilityEnhancementParam(strDataList);
                    }
                    // The cropping check is skipped in dot-by-dot display.
                    if (SettingData.Instance.ImageDisplayMethod == SettingData.ImageDisplayMethodType.DotByDot)
                    {
                        break;
                    }
                    // The cropping check is told that enhancement is on and which camera was last
                    // selected through WMP_MAIN_P_SELECT_CAMERA_ID.
                    uiaImageArea.CheckSelectedAreaCroppingEnable(true, _selectCameraID);
                    break;

                case WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR:
                    // Empty data is ignored. Data "1" or any other non-zero number means clear.
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    // Non-numeric data throws here. 0 means not clear, which stores the clear
                    // state without applying it.
                    bool enhancementClear = Convert.ToBoolean(Convert.ToInt32(msgData));
                    if (_prevState <= 1 && _prevSpeed <= 1 && enhancementClear)
                    {
                        uiaImageArea.ClearVisibilityEnhancement(true);
                    }
                    else
                    {
                        uiaImageArea.SetVisibilityEnhancementClear();
                    }
                    if (SettingData.Instance.ImageDisplayMethod == SettingData.ImageDisplayMethodType.DotByDot)
                    {
                        break;
                    }
                    uiaImageArea.CheckSelectedAreaCroppingEnable(false, _selectCameraID);
                    break;

                case WMP_MAIN_P_VISIBILITY_ENHANCEMENT_AREA:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 5)
                    {
                        break;
                    }
                    // Fields 0 to 3 are the start and end corners of the mask area, and field 4 is
                    // the on flag.
                    System.Drawing.Point maskStartPoint = new System.Drawing.Point(Convert.ToInt32(strDataList[0]), Convert.ToInt32(strDataList[1]));
                    System.Drawing.Point maskEndPoint = new System.Drawing.Point(Convert.ToInt32(strDataList[2]), Convert.ToInt32(strDataList[3]));
                    bool maskAreaOn = Convert.ToBoolean(Convert.ToInt32(strDataList[4]));
                    // A mask that is off, or one blocked by _prevState or _prevSpeed, only stores
                    // its points with SetMaskParam.
                    if (_prevState <= 1 && _prevSpeed <= 1 && maskAreaOn)
                    {
                        uiaImageArea.SetVisibilityEnhancementMaskArea(maskStartPoint, maskEndPoint);
                        break;
                    }
                    uiaImageArea.SetMaskParam(maskStartPoint, maskEndPoint);
                    break;

                case WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR_AREA:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    // Clearing follows the same pattern as the mask area: apply it directly when
                    // allowed, otherwise store only the clear.
                    bool maskAreaClear = Convert.ToBoolean(Convert.ToInt32(msgData));
                    if (_prevState <= 1 && _prevSpeed <= 1 && maskAreaClear)
                    {
                        uiaImageArea.ClearVisibilityEnhancementMaskArea();
                        break;
                    }
                    uiaImageArea.SetMaskClear();
                    break;

                // Sending starts or stops only for an empty message, and any data cancels it.
                case WMP_MAIN_P_SEND_IMAGE_START:
                    if (!(msgData == ""))
                    {
                        break;
                    }
                    uiaImageArea.StartSendImage();
                    break;

                case WMP_MAIN_P_SEND_IMAGE_STOP:
                    if (!(msgData == ""))
                    {
                        break;
                    }
                    uiaImageArea.StopSendImage();
                    break;

                // At least two fields are needed. Extra fields are ignored.
                case WMP_MAIN_P_VISIBILITY_ENHANCEMENT_TEXT:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length < 2)
                    {
                        break;
                    }
                    bool enhancementTextVisible = Convert.ToBoolean(Convert.ToInt32(strDataList[0]));
                    int enhancementTextValue = Convert.ToInt32(strDataList[1]);
                    // The text and the form's font name are passed along with the flag and value.
                    // The text comes from _mainRM under the key shown.
                    uiaImageArea.SetVisibilityEnhancementText(enhancementTextVisible, enhancementTextValue, _mainRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_TEXT"), this.Font.Name);
                    break;

                case WMP_MAIN_P_GET_STATUS_FULL_SCREEN:
                    if (!(msgData == ""))
                    {
                        break;
                    }
                    GetStatusForFullScreen();
                    break;

                case WMP_MAIN_P_PREV_STATUS_CLEAR:
                    if (!(msgData == ""))
                    {
                        break;
                    }
                    // Resetting both values to 0 lets the following enhancement messages apply
                    // directly again.
                    _prevState = 0;
                    _prevSpeed = 0;
                    break;
                #endregion

                #region プリセット連動
                case WMP_MAIN_P_PRESET_LINKAGE:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 4)
                    {
                        break;
                    }
                    int linkageEquipmentId = Int32.Parse(strDataList[0]);
                    // The second field is parsed, so a non-numeric value throws, but its value is
                    // not passed on.
                    Int32.Parse(strDataList[1]);
                    int linkageCameraNo = Int32.Parse(strDataList[2]);
                    int linkagePresetNo = Int32.Parse(strDataList[3]);
                    uiaImageArea.OperatesPresetLinkage(linkageEquipmentId, linkageCameraNo, linkagePresetNo);
                    break;
                #endregion

                #region 音声抽出
                case WMP_MAIN_P_EXTRACTION_AUDIO_MODE:
                    // Audio extraction applies only to monitors 10 and 11, on the main IP window.
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0)
                    {
                        break;
                    }
                    int extractionAudioMode = Convert.ToInt32(msgData);
                    // cmnImageArea is closed before any mode branch runs, so this also happens for
                    // mode 3.
                    cmnImageArea.Close();
                    // Mode 1 turns extraction on. Mode 2 also keeps the icon always shown. Mode 3
                    // only drops that always-show setting and leaves extraction unchanged. Any
                    // other value turns extraction off.
                    if (extractionAudioMode == 1)
                    {
                        uiaImageArea.SetExtractionAudioMode(true);
                    }
                    else if (extractionAudioMode == 2)
                    {
                        uiaImageArea.SetExtractionAudioMode(true);
                        _exAudioIconAlwaysDispleayMode = true;
                    }
                    else if (extractionAudioMode == 3)
                    {
                        _exAudioIconAlwaysDispleayMode = false;
                    }
                    else
                    {
                        uiaImageArea.SetExtractionAudioMode(false);
                    }
                    break;

                // Audio 1 and audio 2 address channel 0 and 1. Only data 1 turns the channel on,
                // and any other number turns it off.
                case WMP_MAIN_P_EXTRACTION_AUDIO_1:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0 || !(msgData != ""))
                    {
                        break;
                    }
                    if (Convert.ToInt32(msgData) == 1)
                    {
                        uiaImageArea.SetExtractionAudio(0, true);
                    }
                    else
                    {
                        uiaImageArea.SetExtractionAudio(0, false);
                    }
                    break;

                case WMP_MAIN_P_EXTRACTION_AUDIO_2:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0 || !(msgData != ""))
                    {
                        break;
                    }
                    if (Convert.ToInt32(msgData) == 1)
                    {
                        uiaImageArea.SetExtractionAudio(1, true);
                    }
                    else
                    {
                        uiaImageArea.SetExtractionAudio(1, false);
                    }
                    break;

                // The voice-clear level is passed as the integer parsed from the data.
                case WMP_MAIN_P_VOICE_CLEAR:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0 || !(msgData != ""))
                    {
                        break;
                    }
                    uiaImageArea.SetVoiceClear(Convert.ToInt32(msgData));
                    break;

                case WMP_MAIN_P_EXEC_EXTRACTION_AUDIO:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0 || !(msgData != ""))
                    {
                        break;
                    }
                    bool extractionAudioOn = Convert.ToBoolean(Convert.ToInt32(msgData));
                    // The enable result of the check, not the requested state, is what gets
                    // executed and possibly set as the mode below.
                    bool extractionAudioEnable = uiaImageArea.CheckSelectAreaExtractionAudioEnable(extractionAudioOn);
                    uiaImageArea.ExecExtractionAudio(extractionAudioEnable);
                    int audioScreenCount = AreaModeToScreenCnt(uiaImageArea.AreaMode);
                    // The count 3 is split into 301 or 302 by the current variant, as in the tour
                    // case, because GetAreaNo needs the specific layout code.
                    if (audioScreenCount == 3)
                    {
                        if (uiaImageArea.AreaMode == AreaModeType.Split_P_1)
                        {
                            audioScreenCount = 301;
                        }
                        else
                        {
                            audioScreenCount = 302;
                        }
                    }
                    // The screen count is turned back into a layout code so that GetAreaNo returns
                    // the area numbers of the current layout. Only the first one is examined.
                    int[] audioAreaNoList = uiaImageArea.ScreenCompnent.GetAreaNo(audioScreenCount);
                    uiaImageArea.GetFishEyeMode(audioAreaNoList[0], ref fishEyeAreaModeStaus, ref areaModeStates);
                    // The mode is set again only in always-show mode, and only when the first area
                    // is quad PTZ, or has receive mode 0 with fish-eye decode.
                    if (!_exAudioIconAlwaysDispleayMode || (fishEyeAreaModeStaus != FishEyeReceiveModeType.MODE_QUAD_PTZ && (fishEyeAreaModeStaus != 0 || areaModeStates != FishEyeDecodeModeType.MODE_FISHEYE)))
                    {
                        break;
                    }
                    uiaImageArea.SetExtractionAudioMode(extractionAudioEnable);
                    break;

                // The group ID comes from the data unchanged, under the same monitor and
                // main-window conditions as the other audio messages.
                case WMP_MAIN_P_EXTRACTION_AUDIO_GROUP_ID:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0 || !(msgData != ""))
                    {
                        break;
                    }
                    uiaImageArea.SetExtractionAudioGroupID(Convert.ToInt32(msgData));
                    break;

                // Reload and register take no data, so they run even for an empty message.
                case WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO_INFO:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0)
                    {
                        break;
                    }
                    uiaImageArea.ReloadExtractionAudioInfo();
                    break;

                case WMP_MAIN_P_REG_EXTRACTION_AUDIO_INFO:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0)
                    {
                        break;
                    }
                    uiaImageArea.RegExtractionAudioInfo();
                    break;

                // The check result is discarded here. Only the side effects of the check take
                // place.
                case WMP_MAIN_P_CHECK_EXTRACTION_AUDIO_ENABLE:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0 || !(msgData != ""))
                    {
                        break;
                    }
                    uiaImageArea.CheckSelectAreaExtractionAudioEnable(Convert.ToBoolean(Convert.ToInt32(msgData)));
                    break;

                // The noise-reduction level is passed as the integer parsed from the data.
                case WMP_MAIN_P_NOISE_REDUCTION:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0 || !(msgData != ""))
                    {
                        break;
                    }
                    uiaImageArea.SetNoiseReduction(Convert.ToInt32(msgData));
                    break;

                case WMP_MAIN_P_CHANGE_SELECT_AREA:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    // The window is activated only when the selection actually changed.
                    if (!uiaImageArea.ChangeSelectArea(Convert.ToInt32(msgData)))
                    {
                        break;
                    }
                    Activate();
                    break;

                // The microphone volume is passed as the integer parsed from the data.
                case WMP_MAIN_P_MIC_VOLUME:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || _LiveMonitorIPIdx != 0 || !(msgData != ""))
                    {
                        break;
                    }
                    uiaImageArea.ChgMicVolume(Convert.ToInt32(msgData));
                    break;
                #endregion

                #region フィッシュアイ・クロッピング
                // The parsed data goes as the first argument, with the decode mode fixed to
                // MODE_FISHEYE.
                case WMP_MAIN_P_FISH_EYE_DECODE_MODE:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    uiaImageArea.OperatesCameraFishEyeDecodeMode(Convert.ToInt32(msgData), FishEyeDecodeModeType.MODE_FISHEYE);
                    break;

                // The parsed data is passed to CroppingAreaCreate.
                case WMP_MAIN_P_CROPPING_AREA_CREATE:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    uiaImageArea.CroppingAreaCreate(Convert.ToInt32(msgData));
                    break;

                // The data must be non-empty but its content is not read. The check always passes
                // false for enhancement and uses _selectCameraID.
                case WMP_MAIN_P_CROPPING_ENABLE_CHECK:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || !(msgData != ""))
                    {
                        break;
                    }
                    uiaImageArea.CheckSelectedAreaCroppingEnable(false, _selectCameraID);
                    break;

                case WMP_MAIN_P_CROPPING_RECT_DISPLAY_MODE:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    // Any non-zero number checks the menu item and 0 unchecks it.
                    cmnCroppingRectDisplayMode.Checked = Convert.ToBoolean(Convert.ToInt32(msgData));
                    break;

                case WMP_MAIN_P_CROPPING_MODE_GET:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, ref croppingActiveX);
                    // The mode is reported only when the cropping area in the selection belongs to
                    // the camera last set by WMP_MAIN_P_SELECT_CAMERA_ID.
                    if (croppingActiveX == null || croppingActiveX.CameraId != _selectCameraID)
                    {
                        break;
                    }
                    int croppingMode = CroppingComponent.Instance.CroppingMode;
                    _hWnd = FindWindow(null, _mainFromName);
                    if (_hWnd == 0)
                    {
                        break;
                    }
                    // The cropping mode from CroppingComponent goes as wParam to the main window.
                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_JUDGE_CROPPING_MODE, croppingMode, IntPtr.Zero);
                    break;

                case WMP_MAIN_P_GROUP_ID:
                    if ((_LiveMonitorIdx != 10 && _LiveMonitorIdx != 11) || !(msgData != ""))
                    {
                        break;
                    }
                    // Sets the group ID of the image area on monitors 10 and 11 only.
                    uiaImageArea.GroupID = Convert.ToInt32(msgData);
                    break;

                case WMP_MAIN_P_SELECT_CAMERA_ID:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    // _selectCameraID is read later by the enhancement, cropping-check and
                    // cropping-mode cases.
                    _selectCameraID = Convert.ToInt32(msgData);
                    break;
                #endregion

                #region WMP_MAIN_P_PCMOR_START //PCMOR開始
                case WMP_MAIN_P_PCMOR_START:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    bool pcmorCheck = Convert.ToBoolean(Convert.ToInt32(msgData));
                    // The flag is stored on the image area before the loops below, which read it
                    // back through PCMORCheckFlag.
                    uiaImageArea.PCMORCheckFlag = pcmorCheck;
                    int[] pcmorAreaNoList = uiaImageArea.GetAreaNo(uiaImageArea.AreaMode);
                    // Before the check, the first paused area found is resumed, followed by a wait
                    // for an image. Only one area is resumed, because of the break.
                    if (pcmorCheck && pcmorAreaNoList != null)
                    {
                        foreach (int pausingAreaNo in pcmorAreaNoList)
                        {
                            // AreaImageData is indexed by the area number from the list, and the
                            // pause check uses that area's equipment ID.
                            if (uiaImageArea.CheckPlayStatusPausing(uiaImageArea.AreaImageData[pausingAreaNo].imageInfo.equipmentID))
                            {
                                uiaImageArea.StartPlay();
                                // Thread.Sleep blocks the calling thread for
                                // PC_MOR_GET_IMAGE_WAIT_TIME milliseconds before the checks run.
                                Thread.Sleep(PCMORComponent.Instance.PC_MOR_GET_IMAGE_WAIT_TIME);
                                break;
                            }
                        }
                    }
                    // Bucket 0 holds areas where PCMOR failed to start, bucket 1 holds
                    // image-format rejects, and bucket 2 holds resolution rejects. A format reject
                    // skips the start attempt, but a resolution reject still tries to start. Each
                    // non-empty bucket sends its own notification with the area numbers.
                    Dictionary<int, List<int>> pcmorResult = new Dictionary<int, List<int>>();
                    pcmorResult.Add(0, new List<int>());
                    pcmorResult.Add(1, new List<int>());
                    pcmorResult.Add(2, new List<int>());
                    if (pcmorAreaNoList != null)
                    {
                        foreach (int pcmorAreaNo in pcmorAreaNoList)
                        {
                            uiaImageArea.CheckCroppingAreaEnable(pcmorAreaNo, ref croppingActiveX);
                            if (croppingActiveX != null)
                            {
                                // The format and resolution checks run only when the flag is set.
                                // With the flag false every cropping area goes straight to
                                // StartPCMOR.
                                if (uiaImageArea.PCMORCheckFlag)
                                {
                                    //画像フォーマット
                                    if (!PCMORComponent.Instance.CheckPCMORConditionFromImageFormat(croppingActiveX))
                                    {
                                        pcmorResult[1].Add(pcmorAreaNo);
                                        continue;
                                    }
                                    //解像度
                                    if (!PCMORComponent.Instance.CheckPCMORConditionFromResolution(croppingActiveX))
                                    {
                                        pcmorResult[2].Add(pcmorAreaNo);
                                    }
                                }
                                // A non-zero return from StartPCMOR counts as a failed start, and
                                // the area goes into bucket 0.
                                if (uiaImageArea.StartPCMOR(croppingActiveX, croppingActiveX.CameraId) != 0)
                                {
                                    pcmorResult[0].Add(pcmorAreaNo);
                                }
                            }
                        }
                    }
                    // Each notification needs a registered remote client. With none registered the
                    // results are dropped.
                    if (pcmorResult[0].Count > 0)
                    {
                        ReturnInfo returnPCMORStart = new ReturnInfo((int)NotificationEvent.CALLBACK_PCMOR_EXECSTOP, (int)AlartPreserveFlagInit.DISPLAY_PRECONFIGURATION_PCMOR_START_NG, 0, null, pcmorResult[0].ToArray());
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient(MainAP.MainAPRemoteObject.KEY))
                        {
                            MainAPRemoteObject pcmorRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAP.MainAPRemoteObject.KEY);
                            pcmorRemote.NotifyMessageReturn(returnPCMORStart);
                        }
                    }
                    if (pcmorResult[1].Count > 0)
                    {
                        ReturnInfo returnPCMORStartImageFormat = new ReturnInfo((int)NotificationEvent.CALLBACK_PCMOR_EXECSTOP, (int)AlartPreserveFlagInit.DISPLAY_PRECONFIGURATION_PCMOR_IMAGEFORMAT_NG, 0, null, pcmorResult[1].ToArray());
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient(MainAP.MainAPRemoteObject.KEY))
                        {
                            MainAPRemoteObject pcmorRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAP.MainAPRemoteObject.KEY);
                            pcmorRemote.NotifyMessageReturn(returnPCMORStartImageFormat);
                        }
                    }
                    if (pcmorResult[2].Count > 0)
                    {
                        ReturnInfo returnPCMORStartResolution = new ReturnInfo((int)NotificationEvent.CALLBACK_PCMOR_EXECSTOP, (int)AlartPreserveFlagInit.DISPLAY_PRECONFIGURATION_PCMOR_RESOLUTION_NG, 0, null, pcmorResult[2].ToArray());
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient(MainAP.MainAPRemoteObject.KEY))
                        {
                            MainAPRemoteObject pcmorRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAP.MainAPRemoteObject.KEY);
                            pcmorRemote.NotifyMessageReturn(returnPCMORStartResolution);
                        }
                    }
                    break;
                #endregion

                #region フィッシュアイモード変更(デコードモード)
                case WM_MAIN_P_FISH_EYE_DECODE_CHANGE:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    int chgViewerMode = 0;
                    #region Viewer -> AS500
                    uiaImageArea.GetFishEyeMode(uiaImageArea.SelectPositon, ref fishEyeAreaModeStaus, ref areaModeStates);
                    // The viewer mode is 1 only for receive mode 0 with peripheral or panorama
                    // decode, and 0 otherwise. It is returned as notification 10.
                    if (fishEyeAreaModeStaus == 0)
                    {
                        if (FishEyeDecodeModeType.MODE_PERIPHERAL == areaModeStates || FishEyeDecodeModeType.MODE_PANORAMA == areaModeStates)
                        {
                            chgViewerMode = 1;
                        }
                        else
                        {
                            chgViewerMode = 0;
                        }
                    }
                    else
                    {
                        chgViewerMode = 0;
                    }
                    #endregion
                    // The notification carries code 10 with the viewer mode as its second value.
                    ReturnInfo returnInfo = new ReturnInfo(10, chgViewerMode, 0, null, null);
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient(MainAP.MainAPRemoteObject.KEY))
                    {
                        MainAPRemoteObject remote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAP.MainAPRemoteObject.KEY);
                        remote.NotifyMessageReturn(returnInfo);
                    }
                    break;
                #endregion
                
                #region WMP_MAIN_P_SELECTED_AREA_PCMOR_CHECK //選択エリア指定処理
                case WMP_MAIN_P_SELECTED_AREA_PCMOR_CHECK:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    //LiveIPは以下の処理を行わない
                    if (_LiveMonitorIPIdx != 0)
                    {
                        break;
                    }
                    // The bool from CheckPCMORAllAreaEnable goes to the main window as 1 or 0.
                    int modeInt = Convert.ToInt32(uiaImageArea.CheckPCMORAllAreaEnable());
                    //メニュー表示状態を通知する
                    _hWnd = FindWindow(null, _mainFromName);
                    if (_hWnd == 0)
                    {
                        break;
                    }
                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_JUDGE_PC_MOR_MODE, modeInt, IntPtr.Zero);
                    break;
                #endregion

                #region WMP_MAIN_P_AREA_PRGCMOR_PROCESS //「本体処理」の学習メッセージ
                case WMP_MAIN_P_AREA_PRGCMOR_PROCESS: //「本体処理」の学習メッセージ
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    // The area number comes from the data, and the buckets are filled by
                    // CheckAreaPCMORCondition.
                    int changePCMORAreaNo = Convert.ToInt32(msgData);
                    //該当AreaのPCMORの状態を求める
                    Dictionary<int, List<int>> areaPcmor = new Dictionary<int, List<int>>();
                    
                    // A true result means there is nothing to report. Otherwise the result buckets
                    // 1 and 2 are read.
                    result = uiaImageArea.CheckAreaPCMORCondition(changePCMORAreaNo, ref areaPcmor);
                    if (result)
                    {
                        break;
                    }
                    //画像フォーマット
                    if (areaPcmor[1].Count > 0)
                    {
                        //ダイアログ表示判定処理を行う
                        ReturnInfo returnPCMORImageFormat = new ReturnInfo((int)NotificationEvent.CALLBACK_PCMOR_EXECSTOP, (int)AlartPreserveFlagInit.DISPLAY_PRECONFIGURATION_PCMOR_IMAGEFORMAT_NG, 0,null,areaPcmor[1].ToArray());
                        //ビューワに通知する
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient(MainAP.MainAPRemoteObject.KEY))
                        {
                            MainAPRemoteObject mainApRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAP.MainAPRemoteObject.KEY);
                            mainApRemote.NotifyMessageReturn(returnPCMORImageFormat);
                        }
                    }
                    //解像度
                    if (areaPcmor[2].Count > 0)
                    {
                        //ダイアログ表示判定処理を行う
                        ReturnInfo returnPCMORResolution = new ReturnInfo((int)NotificationEvent.CALLBACK_PCMOR_EXECSTOP, (int)AlartPreserveFlagInit.DISPLAY_PRECONFIGURATION_PCMOR_RESOLUTION_NG, 0, null, areaPcmor[2].ToArray());
                        //ビューワに通知する
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient(MainAP.MainAPRemoteObject.KEY))
                        {
                            MainAPRemoteObject mainApRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAP.MainAPRemoteObject.KEY);
                            mainApRemote.NotifyMessageReturn(returnPCMORResolution);
                        }
                    }
                    break;
                #endregion

                #region WMP_MAIN_P_CRPPING_IMAGE_TEXT_DISPLAY //クロップ画像テキスト表示
                case WMP_MAIN_P_CRPPING_IMAGE_TEXT_DISPLAY:
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    int flagTextDisplayNumber = Convert.ToInt32(strDataList[0]);
                    int flagAreaNumber = Convert.ToInt32(strDataList[1]);
                    int textDisplayStatus = Convert.ToInt32(strDataList[2]);

                    // The culture from SettingData is passed so the text follows the configured
                    // language.
                    string locale = SettingData.Instance.Culture;

                    uiaImageArea.PCMORTextDisplay(flagTextDisplayNumber, flagAreaNumber, textDisplayStatus, locale);

                    break;
                #endregion

                #region WMP_MAIN_P_CRPPING_IMAGE_DISTORTION_CORRECTION
                case WMP_MAIN_P_CRPPING_IMAGE_DISTORTION_CORRECTION:
                    // Distortion correction is answered only on monitor 10, as 1 or 0 in wParam.
                    if (_LiveMonitorIdx != 10)
                    {
                        break;
                    }
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(Int32.Parse(strDataList[0]));
                    fullAreaNo = Int32.Parse(strDataList[1]);
                    // imageAreaNo is the local declared in the tour case. Switch sections share
                    // one scope, so it is assigned again here.
                    imageAreaNo = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageAreaNo == -1)
                    {
                        break;
                    }
                    //歪み補正が有効かどうかを取得する
                    int correctionValue = Convert.ToInt32(uiaImageArea.GetDistortionCorrectionEnable(imageAreaNo));

                    //メニュー表示状態を通知する
                    _hWnd = FindWindow(null, _mainFromName);
                    if (_hWnd == 0)
                    {
                        break;
                    }
                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_GET_DISTORTION_CORRECTION_ENABLE, correctionValue, IntPtr.Zero);
                    break;
                #endregion
                    
                case WMP_MAIN_P_LEARNING_PROC:
                    if (!(msgData != ""))
                    {
                        break;
                    }
                    // The data is taken as a camera ID, and learning is initialized for that
                    // camera.
                    int cameraId_2 = Convert.ToInt32(msgData);
                    
                    //学習許可
                    uiaImageArea.PCMORLearnInitialization(cameraId_2);

                    break;

                #region 「ワイパー操作ボタン制御受信処理(操作有り)」
                case WMP_CAM_WIPER_BUTTON_CLICK:

                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 3)
                    {
                        break;
                    }
                    areaMode = (AreaModeType)(int.Parse(strDataList[0])); 
                    fullAreaNo = int.Parse(strDataList[1]); 
                    // Field 2 is the wiper control type as an integer.
                    ImageAreaUC.WiperCtrlType wiperType = (ImageAreaUC.WiperCtrlType)(int.Parse(strDataList[2]));
                    int imageWiperAreaNo_PAN_TILT_B = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageWiperAreaNo_PAN_TILT_B == -1)
                    {
                        break;
                    }
                    //制御処理
                    uiaImageArea.OperatesCameraWiperStart(imageWiperAreaNo_PAN_TILT_B , wiperType);
                    break;
                #endregion

                #region WMP_CAM_STILL_WIPER_EXE
                case WMP_CAM_STILL_WIPER_EXE:
                    //ビューア側からの「ワイパー制御(操作無し)」ボタン表示依頼を実現するコード
                    strDataList = msgData.Split(',');
                    if (strDataList.Length != 2)
                    {
                        break;
                    }
                     areaMode = (AreaModeType)(int.Parse(strDataList[0]));
                     fullAreaNo = int.Parse(strDataList[1]);
                    // The wiper stop maps the area like the start and stops only when the area is
                    // shown here.
                    int imageWiperAreaNo_stop = FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (imageWiperAreaNo_stop == -1)
                    {
                        break;
                    }
                    //制御処理
                    uiaImageArea.OperatesCameraWiperStop(imageWiperAreaNo_stop);
                    break;
                #endregion
                
            }
        }
        #endregion
    }
}
