/*
 * Dispatches numbered requests that the main application sends to this live monitor window, each
 * with a text payload, to the image area control uiaImageArea. WndProcCopyData switches on the
 * request code and unpacks the payload in one of three ways: deployLiveParam, a comma split with a
 * fixed field count, or tagged sections found with IndexOf. It converts the sender's full-screen
 * area number into this window's child position with FullAreaNoToChildLayoutNo, then calls one
 * uiaImageArea operation. State kept between requests lives in form fields: _LiveMonitorIPIdx is 0
 * in the main window, m_focusProc and the selection properties track focus, oldAreaMode holds the
 * previous layout, and the _stillErrorMessage fields feed msgTimerstillErrorMessage. Live and
 * play-continue cases wrap their work in ASR500PanTiltReset and ASR500PanTiltSet, and PC-MOR and
 * selection results go back to the main application through the MainAPRemoteObject remote client.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;


using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Commands;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using System.Collections.Concurrent;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// Handles one command from the main application. It takes a numeric code (wmp) and a text
        /// payload and acts on the image area control. Most camera-control payloads are comma
        /// separated, starting "areaMode,fullAreaNo". Play and layout payloads use tagged sections
        /// of the form "Tag:value:Tag". A payload with the wrong field count or a missing tag makes
        /// the case return without acting. A field that is not numeric makes int.Parse throw out of
        /// this method.
        /// </summary>
        private void WndProcCopyData(int wmp, string msgData)
        {
            // Declared without a value because every case that reads it first assigns a fresh new
            // ImageInfo(). No image data set by one request can leak into the next, because these
            // locals are created anew on every call.
            ImageInfo imageInfo;
            // OneMode is the starting layout. Comma cases overwrite it from field 0,
            // deployLiveParam overwrites it by ref, and the layout case resets it again before
            // reading its AreaMode tag.
            AreaModeType modeType = AreaModeType.OneMode;
            // Holds the IP rendering layout derived from modeType. Only the layout-set case and
            // the multi-screen play case use it.
            AreaModeType modeTypeIP = AreaModeType.OneMode;
            // screenNo, equipID and cameraID start at 0 because deployLiveParam takes them by ref,
            // and C# requires ref arguments to be definitely assigned before the call.
            int screenNo = 0;
            int equipID = 0;
            int cameraID = 0;
            // Carries the alarm text that deployLiveParam extracts. The live cases copy it into
            // additionImageInfo.alarmMessage so the area can show it.
            string strerr = "";
            // Position of the target area inside this window's own layout. It is what the
            // uiaImageArea operations take, never the sender's full-screen area number.
            int childNo = 0;
            // Holds the split payload. The multi-screen play case reuses it for each area block
            // and then for the PlayTime fields, so its contents depend on how far that case has
            // run.
            string[] str;
            // default(SdSearchStatus) is the enum's zero value. The movie-view case passes it
            // unchanged when the payload has fewer than 15 fields, because status is only read
            // from field 12 in the 15-field form.
            SdSearchStatus status = default(SdSearchStatus);
            // screenParam, subString, substring2, startIndex and length are scratch values for tag
            // parsing. length holds the index of the closing tag, not a length, and Substring gets
            // the real length as length - startIndex.
            string screenParam = "";
            string subString = "";
            string substring2 = "";
            int startIndex = 0;
            int length = 0;
            // Reset to false before every date parse, so a summer-time flag from one field layout
            // cannot carry into another case in the same call.
            bool isSummerTime = false;
            // Stays null unless a date is actually parsed. The message-menu, movie-view and edge
            // cases all pass a null time on when their payload carries no date.
            AsDateTime messageMenuDateTime = null;

            // Every case converts the full-screen area number it receives into a child layout
            // number with FullAreaNoToChildLayoutNo. A result of -1 means the area is not shown in
            // this window's layout, and the case does nothing.
            switch (wmp)
            {
                #region ライブ画像表示依頼
                
                // Fixed-slot request: only the layout and screen number from deployLiveParam
                // decide which child area is affected, and a blank image is placed there.
                case WMP_FIX_P_LIVE_PLAY: // 画像表示単体
                    {
                        // Declared inside this case's braces, so it is not visible to the other
                        // cases that share the switch block.
                        AreaModeType initialAreaMode;

                        //パラメータ取得
                        deployLiveParam(msgData, ref modeType, ref screenNo, ref equipID, ref cameraID, ref strerr);

                        // The layout sent with the request is kept apart from modeType so the
                        // child number is resolved against the caller's layout.
                        initialAreaMode = modeType;
                        // Resolved against the layout in the message rather than
                        // uiaImageArea.AreaMode, so the sender and this window must agree on which
                        // layout the number refers to.
                        childNo = FullAreaNoToChildLayoutNo(initialAreaMode, screenNo);
                        // The area is not part of this window's layout, so there is nowhere to
                        // show the image.
                        if (childNo == -1)
                        {
                            // Leaves the switch with nothing changed: no image is touched and the
                            // pan/tilt bracket is not used in this case.
                            break;
                        }
                        //カメラ情報設定(直接指定)
                        imageInfo = new ImageInfo();
                        // Every field is blanked with equipment and camera ID 0 and isLive false.
                        // The singular start call therefore receives an empty slot for childNo
                        // rather than a camera.
                        imageInfo.equipmentID = 0;
                        // Empty strings rather than null are used for the text fields, so code
                        // that reads them later can treat an empty slot the same way as a named
                        // one.
                        imageInfo.equipmentName = "";
                        imageInfo.equipmentType = 0;
                        imageInfo.cameraID = 0;
                        imageInfo.cameraCH = 0;
                        imageInfo.cameraName = "";
                        imageInfo.type = "";
                        imageInfo.iconType = "";
                        imageInfo.additionImageInfo.alarmMessage = "";
                        imageInfo.getTarget = 0;
                        imageInfo.streamType = 0;
                        // isLive is written only in this case. The live cases below leave it at
                        // whatever new ImageInfo() gives.
                        imageInfo.isLive = false;
                        //単数化処理
                        uiaImageArea.StartLiveSingularImage(imageInfo, childNo);
                    }
                    // break ends the braced section. The braces limit initialAreaMode's scope to
                    // this case.
                    break;
                #endregion
                        
                #region 画像表示依頼
                // Alarm image request. The layout used to place the image comes from the
                // AutoLiveScreenCount system setting, capped by _liveMaxScreenNumber, and not from
                // the message.
                case WMP_MAIN_P_IMAGE_PLAY: /// 本画面からの依頼であれば、オブジェクト取得し、依頼イベント
                    {
                        // The starting 1 is never used. maxScreen is overwritten from the system
                        // setting before any check reads it.
                        int maxScreen=1;

                        //パラメータ取得
                        deployLiveParam(msgData, ref modeType, ref screenNo, ref equipID, ref cameraID, ref strerr);

                        // An image request that arrives in normal, group or sequence state moves
                        // the window into alarm state first. The selection then resets to the
                        // first area and the parent count follows the requested layout. In any
                        // other state the requested screen number becomes the selection.
                        if (_monitaStateType == MonitaStateType.NormalState ||
                            _monitaStateType == MonitaStateType.GroupState ||
                            _monitaStateType == MonitaStateType.SequenceState)
                        {
                            // アラーム画像設定で設定してある分割数を元に背景色を置く。
                            this.ChangeMonitaState(MonitaStateType.AlarmState);                            
                            // Reset to 0 because alarm state starts a fresh layout, and a
                            // selection index from the previous state may not exist in it.
                            uiaImageArea.SelectPositon = 0;
                            // This count is worked out from the layout in the message, before
                            // modeType is overwritten with the alarm layout further down.
                            uiaImageArea.ParentImageCount = AreaModeToScreenCnt(modeType);
                            // The live popup menu is closed, so a menu opened for the previous
                            // state does not act on the alarm layout.
                            mnuLiveMainPopUp.Close();
                        }
                        else
                        {
                            // Outside the listed states the window is already showing alarm
                            // images, so the requested screen becomes the selection directly.
                            uiaImageArea.SelectPositon = screenNo;
                        }

                        // The number of alarm screens comes from the system setting, not from the
                        // message.
                        maxScreen = _systemSettingModel.AutoLiveScreenCount;

                        // 103 and 203 both mean a three-area screen. They are reduced to 3 here
                        // for the limit checks, and the setting is read again below to choose
                        // between the two three-area layouts.
                        if (maxScreen == 103 || maxScreen == 203)
                        {
                            maxScreen = 3;
                        }

                        // The count is capped at the largest layout this window may show. For
                        // example, a setting of 16 with _liveMaxScreenNumber 9 gives 9.
                        if (_liveMaxScreenNumber <= maxScreen)
                        {
                            // The comparison uses <=, so a setting equal to _liveMaxScreenNumber
                            // is reassigned to the same value. Only larger settings are actually
                            // reduced.
                            maxScreen = _liveMaxScreenNumber;
                        }

                        // 表示可能画面番号チェック
                        if (!judgeDispScrNo(maxScreen, screenNo))
                        {
                            // This runs after the state change and selection reset above. A
                            // rejected screen number therefore still leaves the window in alarm
                            // state with its selection moved, but places no image.
                            break;
                        }

                        //画面サイズ取得
                        modeType = AreaModeType.OneMode;
                        // scrCnt starts as the screen count, and only the value 3 is rewritten
                        // below.
                        int scrCnt = maxScreen;

                        // 3分割は設定値からレイアウトを決める
                        if (scrCnt == 3)
                        {
                            // 103 selects layout code 301 (ThreeAMode). Any other setting that
                            // reached 3, which here means 203, selects 302 (ThreeBMode).
                            if (_systemSettingModel.AutoLiveScreenCount == 103)
                            {
                                // Only the raw setting is checked here because maxScreen has
                                // already been rewritten to 3 for both three-area values.
                                scrCnt = 301;
                            }
                            else
                            {
                                scrCnt = 302;
                            }
                        }

                        // 画面分割数設定
                        switch (scrCnt)
                        {
                            // Maps the capped screen count to a layout enum. 301 and 302 come only
                            // from the three-area branch above, and 1 and all unlisted counts end
                            // up as OneMode.
                            case 1:
                                modeType = AreaModeType.OneMode;
                                break;
                            case 2:
                                modeType = AreaModeType.TwoAMode;
                                break;
                            case 4:
                                modeType = AreaModeType.FourAMode;
                                break;
                            case 5:
                                modeType = AreaModeType.FiveMode;
                                break;
                            case 6:
                                modeType = AreaModeType.SixBMode;
                                break;
                            case 9:
                                modeType = AreaModeType.NineMode;
                                break;
                            case 16:
                                modeType = AreaModeType.SixteenMode;
                                break;
                            case 25:
                                modeType = AreaModeType.TwentyFiveMode;
                                break;
                            case 36:
                                modeType = AreaModeType.ThirtySixMode;
                                break;
                            case 49:
                                modeType = AreaModeType.FortyNineMode;
                                break;
                            case 64:
                                modeType = AreaModeType.SixtyFourMode;
                                break;
                            case 301:
                                modeType = AreaModeType.ThreeAMode;
                                break;
                            case 302:
                                modeType = AreaModeType.ThreeBMode;
                                break;
                            case 303:
                                modeType = AreaModeType.ThreeCMode;
                                break;
                            case 7:
                                modeType = AreaModeType.SevenMode;
                                break;
                            case 10:
                                modeType = AreaModeType.TenMode;
                                break;
                            case 13:
                                modeType = AreaModeType.ThirteenMode;
                                break;
                        }

                        // パラメータ展開
                        childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);
                        // The target area must exist in the alarm layout just chosen, not in the
                        // layout sent with the message.
                        if (childNo == -1)
                        {
                            // A full area outside the alarm layout drops the request here, after
                            // the state change and selection reset have already been applied.
                            break;
                        }
                        
                        // カメラ情報設定(直接指定)
                        imageInfo = new ImageInfo();

                        // The raw IDs come from deployLiveParam. The helper lookups below turn
                        // them into display data for the area.
                        imageInfo.equipmentID = equipID;
                        // Name, type, channel and icon are looked up from the IDs, so the message
                        // only has to carry equipment and camera IDs.
                        imageInfo.equipmentName = this.GetEquipmentName(equipID);
                        imageInfo.equipmentType = this.GetEquipmentType(equipID);
                        imageInfo.cameraID = cameraID;
                        imageInfo.cameraCH = this.GetCameraCh(cameraID);
                        imageInfo.cameraName = this.GetCameraName(cameraID);
                        // Marks the request type as live. The search, movie-view and multi-play
                        // cases set the same constant.
                        imageInfo.type = COMMAND_TYPE_LIVE;
                        // IconType is read from the EquipmentManager singleton by equipment ID
                        // under the key "IconType". Every case that names a real device reads it
                        // the same way.
                        imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipID, "IconType");
                        // The alarm text extracted from the payload goes with the image, so the
                        // area can display it alongside the live stream.
                        imageInfo.additionImageInfo.alarmMessage = strerr;

                        //単数化処理
                        uiaImageArea.StartLiveSingularImage(imageInfo, childNo);
                    }
                    // The braces around this case keep maxScreen and scrCnt local to it.
                    break;
                #endregion

                #region ライブ画像表示依頼（複数・本画面 0x0002）
                // Shows one camera across the whole window. Only the main window (index 0) starts
                // live video. Every other window stops all its areas and drops its selection, so
                // only the main screen keeps the single image.
                case WMP_MAIN_P_IMAGE_PLAY2:
                    {
                        // 固定カメラかドーム型かチェック
                        uiaImageArea.ASR500PanTiltReset();
                        // Fish-eye crop positions saved for playback are removed, so they do not
                        // carry over to the new image.
                        Lorvolin.Bus.Asx.FW.Common.FishEyeCropPosManager.Instance.DleteCropPosListPlay();

                        // 本体のみ起動
                        if (_LiveMonitorIPIdx == 0)
                        {
                            // Only the main window parses the payload. Secondary windows take the
                            // else path and never read msgData in this case.
                            deployLiveParam(msgData, ref modeType, ref screenNo, ref equipID, ref cameraID, ref strerr);
                            // One parent image, because this request always fills the whole area
                            // with a single camera.
                            uiaImageArea.ParentImageCount = 1;
                            // A one-element array is used because StartLiveMultitudeImage takes a
                            // list of images even when there is only one.
                            ImageInfo[] images = new ImageInfo[1];

                            // 初期化
                            images[0].equipmentID = equipID;
                            // Each element is filled field by field through the array index.
                            // Nothing else in this case assigns images[0] as a whole.
                            images[0].equipmentName = this.GetEquipmentName(equipID);
                            images[0].equipmentType = this.GetEquipmentType(equipID);
                            images[0].cameraID = cameraID;
                            images[0].cameraCH = this.GetCameraCh(cameraID);
                            images[0].cameraName = this.GetCameraName(cameraID);
                            // Live type, with no getTarget or streamType set, unlike the blank
                            // slot in the fixed-slot case.
                            images[0].type = COMMAND_TYPE_LIVE;
                            images[0].iconType = EquipmentManager.Instance.GetInfo(equipID, "IconType");
                            images[0].additionImageInfo.alarmMessage = strerr;
                            // The form repaints before the start call, so old tiles are cleared
                            // from the screen before the new stream appears.
                            this.Refresh();

                            // 画像表示依頼
                            uiaImageArea.StartLiveMultitudeImage(images);
                            // The array is cleared and released once the area control has been
                            // handed its contents.
                            images.Initialize();
                            // The local reference is dropped once the area control has been handed
                            // the images.
                            images = null;
                            // The only image is selected and focus handling is turned on, so later
                            // camera-control messages aim at position 0.
                            uiaImageArea.SelectFrame = true;
                            // SelectFrame is set before SelectPositon, and both are set after the
                            // stream starts, so the frame lands on the single image that now fills
                            // the window.
                            uiaImageArea.SelectPositon = 0;

                            // m_focusProc is the form-level flag that the selection cases read and
                            // write. Here it marks this window as the one that takes focus.
                            m_focusProc = true;
                        }
                        else
                        {
                            // Secondary windows stop everything because the single image fills
                            // only the main window.
                            uiaImageArea.StopAllArea();
                            // The frame is dropped together with the stop, so no selection is left
                            // pointing at a stopped area.
                            uiaImageArea.SelectFrame = false;
                            uiaImageArea.SelectPositon = 0;

                            // Focus handling is off in secondary windows, so they do not take
                            // focus from the main window.
                            m_focusProc = false;
                        }
                        //-------パノモード時コントローラ戻し対応------
                        uiaImageArea.ASR500PanTiltSet();
                    }
                    // ASR500PanTiltSet runs in both branches, matching the ASR500PanTiltReset at
                    // the start of this case.
                    break;
                #endregion

                #region カメラ画像表示依頼（単数・本画面 0x0003）
                // Replaces only the selected area with the requested camera. Without a selection
                // frame there is no target, and the message is ignored.
                case WMP_CAM_SELECT_0:
                    // 固定カメラかドーム型かチェック
                    uiaImageArea.ASR500PanTiltReset();
                    // Saved fish-eye crop positions for playback are cleared before the new camera
                    // is applied, as in the full-window live case.
                    Lorvolin.Bus.Asx.FW.Common.FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                    // 選択画面のみライブして、それ以外は停止。
                    deployLiveParam(msgData, ref modeType, ref screenNo, ref equipID, ref cameraID, ref strerr);

                    // The payload is parsed before this check, so a message sent with no selection
                    // is still read but changes nothing.
                    if (!uiaImageArea.SelectFrame)
                    {
                        break;
                    }

                    // カメラ情報設定(直接指定)
                    imageInfo = new ImageInfo();
                    // All display fields are taken from lookups by ID, the same as in the alarm
                    // image case.
                    imageInfo.equipmentID = equipID;
                    imageInfo.equipmentName = this.GetEquipmentName(equipID);
                    imageInfo.equipmentType = this.GetEquipmentType(equipID);
                    imageInfo.cameraID = cameraID;
                    imageInfo.cameraCH = this.GetCameraCh(cameraID);
                    imageInfo.cameraName = this.GetCameraName(cameraID);
                    imageInfo.type = COMMAND_TYPE_LIVE;
                    imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipID, "IconType");
                    // Alarm text from the payload travels with the image into the selected area.
                    imageInfo.additionImageInfo.alarmMessage = strerr;
                    // パラメータ展開
                    uiaImageArea.StartLiveSingularImage(imageInfo);
                    //-------パノモード時コントローラ戻し対応------
                    uiaImageArea.ASR500PanTiltSet();
                    // This case has no braces, so imageInfo is the shared local declared at the
                    // top of the method.
                    break;
                #endregion

                #region ライブ画像表示（マウスオーバーにて切替）
                // Changes the camera in the area named by mode and screen number, and does not
                // require a selection frame.
                case WMP_MAIN_P_CAM_SELECT :
                    // 固定カメラかドーム型かチェック
                    uiaImageArea.ASR500PanTiltReset();
                    // The crop positions are cleared before the camera switch, as in the other
                    // live cases.
                    Lorvolin.Bus.Asx.FW.Common.FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                    // 画像位置を元に切替
                    deployLiveParam(msgData, ref modeType, ref screenNo, ref equipID, ref cameraID, ref strerr);

                    // The target comes from the message's layout and area number, so no selection
                    // frame is needed.
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);
                    if(childNo == -1)
                    {
                        break;
                    }

                    // カメラ情報設定
                    imageInfo = new ImageInfo();

                    // The equipment ID is copied even when it is 0, so the area can tell that the
                    // slot is empty.
                    imageInfo.equipmentID = equipID;
                    // Equipment ID 0 marks an empty slot. Its name, type and icon are blanked
                    // rather than looked up, so no lookup runs for ID 0.
                    if (equipID != 0)
                    {
                        // Lookups run only for a real equipment ID.
                        imageInfo.equipmentName = this.GetEquipmentName(equipID);
                        imageInfo.equipmentType = this.GetEquipmentType(equipID);
                        imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipID, "IconType");
                    }
                    else
                    {
                        // Blank values are written so that nothing from earlier lookups survives
                        // in an empty slot.
                        imageInfo.equipmentName = "";
                        imageInfo.equipmentType = 0;
                        imageInfo.iconType = "";
                    }

                    // Camera lookups still run for camera ID 0. Only the equipment lookups are
                    // skipped for an empty slot.
                    imageInfo.cameraID = cameraID;
                    imageInfo.cameraCH = this.GetCameraCh(cameraID);
                    imageInfo.cameraName = this.GetCameraName(cameraID);
                    imageInfo.type = COMMAND_TYPE_LIVE;
                    // The live type is set even for an empty slot.
                    imageInfo.additionImageInfo.alarmMessage = strerr;
                    //単数表示依頼
                    uiaImageArea.StartLiveSingularImage(imageInfo, childNo);
                    //-------パノモード時コントローラ戻し対応------
                    uiaImageArea.ASR500PanTiltSet();
                    // The pan/tilt set call is reached only when the area resolved. When childNo
                    // is -1 the case leaves before it.
                    break;
                #endregion

                #region ライブ画像表示（表示中に、一定時間カーソルのある）
                // Like WMP_MAIN_P_IMAGE_PLAY2, but playback continues in the mode it was already
                // in instead of starting as plain live.
                case WMP_CAM_SELECT_3:
                    // The reset runs in every window, before the main-window check.
                    uiaImageArea.ASR500PanTiltReset();

                    // Only the main window restarts playback. Secondary windows stop, because the
                    // single continued image fills the main window only.
                    if (_LiveMonitorIPIdx == 0)
                    {
                        // The payload is parsed only in the main window.
                        deployLiveParam(msgData, ref modeType, ref screenNo, ref equipID, ref cameraID, ref strerr);
                        // One parent image, as in the full-window live case, because the continued
                        // stream fills the window.
                        uiaImageArea.ParentImageCount = 1;
                        // Uses a one-element array, as the full-window live case does, because the
                        // multi-image start call takes an array.
                        ImageInfo[] continueImages = new ImageInfo[1];

                        // カメラ情報設定(直接指定)
                        continueImages[0].equipmentID = equipID;
                        continueImages[0].equipmentName = this.GetEquipmentName(equipID);
                        continueImages[0].equipmentType = this.GetEquipmentType(equipID);
                        continueImages[0].cameraID = cameraID;
                        continueImages[0].cameraCH = this.GetCameraCh(cameraID);
                        continueImages[0].cameraName = this.GetCameraName(cameraID);
                        continueImages[0].type = COMMAND_TYPE_LIVE;
                        continueImages[0].iconType = EquipmentManager.Instance.GetInfo(equipID, "IconType");
                        continueImages[0].additionImageInfo.alarmMessage = strerr;
                        // The repaint clears the old tiles before the continued stream starts.
                        this.Refresh();

                        // Both start at 0 and are filled by the out parameters of the start call
                        // below.
                        int mode = 0, speed = 0;
                        // StartPlayContinueMultitudeImage reports the play mode and speed that
                        // were in effect. They are sent back to the device straight away, so the
                        // new stream resumes in the same state.
                        uiaImageArea.StartPlayContinueMultitudeImage(continueImages, out mode, out speed);
                        // This must follow the start call, because it resends exactly the mode and
                        // speed that call reported for the new stream.
                        uiaImageArea.SendCommandAfterPlayContinue(mode, speed);
                        // Logs the mode and speed that were carried over, at TRACE level.
                        APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WMP_CAM_SELECT_3 mode = " + mode + " , speed = " + speed);
                        continueImages.Initialize();
                        // The local reference is dropped once the array has been handed to the
                        // area control.
                        continueImages = null;
                    }
                    else
                    {
                        // Secondary windows stop everything, as in the full-screen live case.
                        uiaImageArea.StopAllArea();
                    }
                    //-------パノモード時コントローラ戻し対応------
                    uiaImageArea.ASR500PanTiltSet();
                    // Reached from both branches, so the pan/tilt set call runs after either the
                    // restart or the stop.
                    break;
            	#endregion

                #region 再生継続（選択画面）
                // Continues playback in the selected area only. This runs in the main window only,
                // and only while an area is selected.
                case WMP_CAM_SELECT_4: // 本体画面からの依頼であれば処理
                    {
                        // The reset runs even in a secondary window, which then leaves at the
                        // index check below.
                        uiaImageArea.ASR500PanTiltReset();
                        // Play-continue on a selected area is handled in the main window only.
                        if (_LiveMonitorIPIdx != 0)
                        {
                            break;
                        }

                        // 選択画面のみライブして、それ以外は停止。
                        deployLiveParam(msgData, ref modeType, ref screenNo, ref equipID, ref cameraID, ref strerr);

                        // Without a selection frame there is no target area, so the parsed camera
                        // is discarded.
                        if (!uiaImageArea.SelectFrame)
                            break;

                        // カメラ情報設定(直接指定)
                        imageInfo = new ImageInfo();
                        // The camera data comes from ID lookups, the same as in the live selection
                        // case.
                        imageInfo.equipmentID = equipID;
                        imageInfo.equipmentName = this.GetEquipmentName(equipID);
                        imageInfo.equipmentType = this.GetEquipmentType(equipID);
                        imageInfo.cameraID = cameraID;
                        imageInfo.cameraCH = this.GetCameraCh(cameraID);
                        imageInfo.cameraName = this.GetCameraName(cameraID);
                        imageInfo.type = COMMAND_TYPE_LIVE;
                        imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipID, "IconType");
                        // The alarm text from the payload goes with the continued image.
                        imageInfo.additionImageInfo.alarmMessage = strerr;

                        // パラメータ展開
                        int mode = 0, speed = 0;
                        // The current selection is the target. The mode and speed returned are
                        // applied next by SendCommandAfterPlayContinue.
                        uiaImageArea.StartPlayContinueSingularImage(imageInfo, uiaImageArea.SelectPositon, out mode, out speed);

                        // SendCommandAfterPlayContinue must come after the start call, because it
                        // uses the mode and speed that call returned.
                        uiaImageArea.SendCommandAfterPlayContinue(mode, speed);

                        //-------パノモード時コントローラ戻し対応------
                        uiaImageArea.ASR500PanTiltSet();
                        // The trace records the carried-over mode and speed for this case.
                        APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WMP_CAM_SELECT_4 mode = " + mode + " , speed = " + speed);
                    }
                    // The braces keep mode and speed local, so the next case can declare its own
                    // names.
                    break;
                #endregion

                #region 再生継続（指定画面）
                // Continues playback in an explicitly named area. The rules match the
                // selected-area case, with the area taken from the message instead of the
                // selection.
                case WMP_CAM_SELECT_5:
                    {
                        // Same reset-then-check order as the selected-area case.
                        uiaImageArea.ASR500PanTiltReset();
                        if (_LiveMonitorIPIdx != 0)
                        {
                            break;
                        }

                        // 画像位置を元に切替
                        deployLiveParam(msgData, ref modeType, ref screenNo, ref equipID, ref cameraID, ref strerr);

                        // The area comes from the message's layout and number, so no selection is
                        // needed.
                        childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);
                        if (childNo == -1)
                        {
                            break;
                        }

                        // カメラ情報設定(直接指定)
                        imageInfo = new ImageInfo();

                        // Equipment ID 0 is copied as is, to mark an empty slot.
                        imageInfo.equipmentID = equipID;
                        // Equipment ID 0 gives a blank slot, as in the mouse-over case.
                        if (equipID != 0)
                        {
                            imageInfo.equipmentName = this.GetEquipmentName(equipID);
                            imageInfo.equipmentType = this.GetEquipmentType(equipID);
                            imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipID, "IconType");
                        }
                        else
                        {
                            imageInfo.equipmentName = "";
                            imageInfo.equipmentType = 0;
                            imageInfo.iconType = "";
                        }

                        // The camera lookups run for any camera ID, including 0.
                        imageInfo.cameraID = cameraID;
                        imageInfo.cameraCH = this.GetCameraCh(cameraID);
                        imageInfo.cameraName = this.GetCameraName(cameraID);
                        imageInfo.type = COMMAND_TYPE_LIVE;
                        imageInfo.additionImageInfo.alarmMessage = strerr;

                        // パラメータ展開
                        int modeForPlayContinue = 0, speedForPlayContinue = 0;
                        // The play-continue mode and speed returned here are forwarded next, so
                        // the area keeps its previous playback state.
                        uiaImageArea.StartPlayContinueSingularImage(imageInfo, childNo, out modeForPlayContinue, out speedForPlayContinue);

                        // Forwards the reported mode and speed, in the same order as the
                        // selected-area case.
                        uiaImageArea.SendCommandAfterPlayContinue(modeForPlayContinue, speedForPlayContinue);

                        //-------パノモード時コントローラ戻し対応------
                        uiaImageArea.ASR500PanTiltSet();
                        APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WMP_CAM_SELECT_5 mode = " + modeForPlayContinue + " , speed = " + speedForPlayContinue);
                    }
                	// Ends the braced section for the named-area play-continue case.
                	break;
                #endregion

                #region ライブ画像表示情報設定依頼

                // Sets the whole layout from one tagged payload. The payload carries
                // AreaMode:n:AreaMode, one AreaNNST:...:AreaNNED block per area, and optional
                // SelectArea, SpeedUp and Sequence sections.
                case WMP_MONI_P_IMAGE_INFO_SET:
                    {
                        // SpeedUp picks the fast refresh path below. It stays 0 when the tag is
                        // missing.
                        int speedupParameter = 0;
                        // Sized later from the IP layout's screen count, not from the layout sent.
                        ImageInfo[] imageInfoList;
                        // Assigned only inside the SelectArea branches. It is read only after a
                        // successful parse.
                        int selectImageNo;

                        // Pan/tilt is reset before the layout is rebuilt. It is set again at the
                        // end of the case, except on the early exit for small layouts in secondary
                        // windows.
                        uiaImageArea.ASR500PanTiltReset();

                        // Both layouts are reset, so a missing or malformed AreaMode tag falls
                        // back to OneMode.
                        modeType = AreaModeType.OneMode;
                        modeTypeIP = AreaModeType.OneMode;

                        // The opening tag "AreaMode:" is 9 characters, which is why 9 is added to
                        // its index.
                        subString = "AreaMode:";
                        substring2 = ":AreaMode";
                        // IndexOf returns -1 when a tag is absent, so startIndex becomes 8 and is
                        // never negative. The check against length, which holds the index of the
                        // closing tag, is what rejects a missing or misplaced tag. Example: in
                        // "AreaMode:25:AreaMode" the value starts at 9 and the closing tag at 11,
                        // which gives "25".
                        startIndex = msgData.IndexOf(subString) + 9;
                        // Holds the index of the closing tag, which is the end of the value.
                        length = msgData.IndexOf(substring2);

                        // The check startIndex < length also rejects a closing tag that comes
                        // before the opening one, and an empty value where the two tags touch.
                        if (startIndex >= 0 && startIndex < length)
                        {
                            // int.Parse throws FormatException on non-numeric text. Any int casts
                            // to AreaModeType, even one that matches no named member.
                            modeType = (AreaModeType)int.Parse(msgData.Substring(startIndex, length - startIndex));
                        }

                        // 本体画面以外は、25分割以上の場合のみ表示する
                        if (_LiveMonitorIPIdx != 0 &&
                            modeType != AreaModeType.TwentyFiveMode &&
                            modeType != AreaModeType.ThirtySixMode &&
                            modeType != AreaModeType.FortyNineMode &&
                            modeType != AreaModeType.SixtyFourMode)
                        {
                            // Secondary windows stop their areas for layouts below 25 areas,
                            // before the IP translation, so none of the area blocks are read.
                            uiaImageArea.StopAllArea();

                            // 設定値で上書き
                            uiaImageArea.SelectFrame = false;
                            // Logs which secondary window dropped its frame.
                            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), Idx=" + _LiveMonitorIPIdx);

                            // The selection goes back to the first area of the stopped window.
                            uiaImageArea.SelectPositon = 0;
                            // The parent count still follows the sent layout, so it matches the
                            // main window even though this one shows nothing.
                            uiaImageArea.ParentImageCount = AreaModeToScreenCnt(modeType);

                            // Focus handling is turned off so this stopped window does not take
                            // focus.
                            m_focusProc = false;
                            // Exits before ASR500PanTiltSet at the end of the case, so this path
                            // runs only the reset.
                            break;
                        }

                        // The layout sent is translated to the IP layout this control renders, and
                        // the array is sized from that IP layout.
                        modeTypeIP = AreaModeToAreaModeIP(modeType);

                        // Screen count of the IP layout. It sets both the array size and the
                        // number of slots the loop below fills.
                        int imgCnt = AreaModeToScreenCnt(modeTypeIP);
                        // Elements start at their default, and the loop writes every slot it
                        // reaches.
                        imageInfoList = new ImageInfo[imgCnt];
                        // Counts the areas handled so far, and is the slot index in the
                        // non-deformed branch.
                        int cnt = 0;
                        // 64 serves only as an upper bound on
                        // child numbers. The loop ends early once imgCnt slots have been handled,
                        // and child numbers with no full area (-1) are skipped without using a
                        // slot.
                        for (int i = 0; i < 64; i++)
                        {
                            // Written by childLayoutNoToFullAreaNo through out, so the starting
                            // false is replaced on every iteration.
                            bool dfFlag = false;
                            int[] realCutAreaNo;
                            // Maps child position i of the sent layout back to a full-screen area
                            // number. For deformed layouts it also returns realCutAreaNo, the full
                            // area numbers in slot order.
                            int fullAreaNo = childLayoutNoToFullAreaNo(modeType, i, out realCutAreaNo, out dfFlag);

                            if (fullAreaNo == -1)
                            {
                                // No slot is used for a child number without a full area, so cnt
                                // does not advance.
                                continue;
                            }

                            // Cleared each time, so a value from the previous area cannot be
                            // reused.
                            screenParam = "";

                            // The tag "Area" + two digits + "ST:" is always 9 characters, so +9
                            // lands on the value. For example, area 7 gives "Area07ST:".
                            subString = "Area" + fullAreaNo.ToString("d2", null) + "ST:";
                            // The closing tag is ":Area" followed by two digits and "ED". For
                            // example, area 7 gives ":Area07ED".
                            substring2 = ":Area" + fullAreaNo.ToString("d2", null) + "ED";
                            // A missing opening tag yields 8, which the length check below rejects
                            // unless the closing tag comes later.
                            startIndex = msgData.IndexOf(subString) + 9;
                            length = msgData.IndexOf(substring2);
                        
                            // Both the opening and closing tag must be present, in that order, for
                            // the area's block to be read.
                            if (startIndex >= 0 && startIndex < length)
                            {
                                // The block's inner text is handed to deployAreaParam as one
                                // string.
                                screenParam = msgData.Substring(startIndex, length - startIndex);
                                // These locals are declared inside the loop, so they start from 0
                                // or "" for every area. cameraID is the method's shared local and
                                // is reset by hand for the same reason.
                                int drawType = 0;
                                int linkSw = 0;
                                int preset = 0;
                                int ledCameraType = 0;
                                int equipmentID = 0;
                                cameraID = 0;
                                int getTarget = 0;
                                string type = "";
                                string alarmMessage = "";

                                // deployAreaParam fills every value through ref. Only equipment,
                                // camera, getTarget, type and alarm message are copied into the
                                // slot below.
                                deployAreaParam(screenParam, ref drawType, ref linkSw, ref preset, ref ledCameraType,
                                    ref equipmentID, ref cameraID, ref getTarget, ref type, ref alarmMessage);

                                //DFされていない場合1対1
                                if (!dfFlag)
                                {
                                    // In a plain layout slots follow the loop order, so the n-th
                                    // resolved area goes to index n.
                                    imageInfoList[cnt].equipmentID = equipmentID;
                                    // Here any ID of 0 or below counts as empty. The live cases
                                    // test only for 0.
                                    if(equipmentID > 0)
                                    {
                                        imageInfoList[cnt].equipmentName = this.GetEquipmentName(equipmentID);
                                        imageInfoList[cnt].equipmentType = this.GetEquipmentType(equipmentID);
                                        imageInfoList[cnt].iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType");
                                    }
                                    else
                                    {
                                        imageInfoList[cnt].equipmentName = "";
                                        imageInfoList[cnt].equipmentType = 0;
                                        imageInfoList[cnt].iconType = "";
                                    }
                                    // The camera lookups run whether or not the equipment is
                                    // empty.
                                    imageInfoList[cnt].cameraID = cameraID;
                                    imageInfoList[cnt].cameraName = this.GetCameraName(cameraID);
                                    imageInfoList[cnt].cameraCH = this.GetCameraCh(cameraID);

                                    // getTarget is taken from the payload here. The live cases set
                                    // it only in the blank slot.
                                    imageInfoList[cnt].getTarget = getTarget;

                                    // The type comes from the area block, not from
                                    // COMMAND_TYPE_LIVE.
                                    imageInfoList[cnt].type = type;

                                    // Per-area alarm text from the block.
                                    imageInfoList[cnt].additionImageInfo.alarmMessage = alarmMessage;
                                }
                                else
                                {
                                    // Deform画面のイメージ割当
                                    int imgIndex = 0;
                                    // Finds this area's slot by its position in realCutAreaNo, and
                                    // the last match wins. For example, with realCutAreaNo {3, 5,
                                    // 7} and fullAreaNo 5, imgIndex becomes 1. With no match it
                                    // stays 0.
                                    for (int deformImgIndex = 0; deformImgIndex < realCutAreaNo.Length; deformImgIndex++)
                                    {
                                        if (realCutAreaNo[deformImgIndex] == fullAreaNo)
                                        {
                                            imgIndex = deformImgIndex;
                                        }
                                    }

                                    // Writes to the slot found above rather than to cnt.
                                    imageInfoList[imgIndex].equipmentID = equipmentID;
                                    if (equipmentID > 0)
                                    {
                                        // The lookups run only for a positive equipment ID, as in
                                        // the plain branch.
                                        imageInfoList[imgIndex].equipmentName = this.GetEquipmentName(equipmentID);
                                        imageInfoList[imgIndex].equipmentType = this.GetEquipmentType(equipmentID);
                                        imageInfoList[imgIndex].iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType");
                                    }
                                    else
                                    {
                                        // Blank values for an empty deformed slot.
                                        imageInfoList[imgIndex].equipmentName = "";
                                        imageInfoList[imgIndex].equipmentType = 0;
                                        imageInfoList[imgIndex].iconType = "";
                                    }
                                    // The camera data is written whether or not the equipment ID
                                    // is set.
                                    imageInfoList[imgIndex].cameraID = cameraID;
                                    imageInfoList[imgIndex].cameraName = this.GetCameraName(cameraID);
                                    imageInfoList[imgIndex].cameraCH = this.GetCameraCh(cameraID);

                                    // getTarget and type are copied the same way as in the plain
                                    // branch.
                                    imageInfoList[imgIndex].getTarget = getTarget;

                                    imageInfoList[imgIndex].type = type;

                                    // The alarm text for the deformed slot.
                                    imageInfoList[imgIndex].additionImageInfo.alarmMessage = alarmMessage;
                                }
                            }
                            else
                            {
                                // An area with no block in the payload becomes an empty slot, so
                                // the array never keeps stale values.
                                imageInfoList[cnt].equipmentID = 0;
                                // Every field the filled branch writes is blanked here, so the
                                // slot is cleared as a whole.
                                imageInfoList[cnt].equipmentName = "";
                                imageInfoList[cnt].equipmentType = 0;
                                imageInfoList[cnt].iconType = "";
                                imageInfoList[cnt].cameraID = 0;
                                imageInfoList[cnt].cameraName = "";
                                imageInfoList[cnt].cameraCH = 0;
                                // getTarget is reset too, unlike the blank slots in the multi-play
                                // case.
                                imageInfoList[cnt].getTarget = 0;
                                imageInfoList[cnt].type = "";
                                imageInfoList[cnt].additionImageInfo.alarmMessage = "";
                            }

                            // cnt advances for both the filled and the empty branch.
                            cnt++;
                            // With imgCnt 4, for example, the loop stops after the fourth resolved
                            // area even though it may run up to 64.
                            if (cnt >= imgCnt)
                            {
                                break;
                            }
                        }
                        // SelectArea is read here to set the selection position before the start
                        // call. It is read again after the start to set the selection frame.
                        subString = "SelectArea:";
                        // "SelectArea:" is 11 characters, which is why 11 is added to its index
                        // below.
                        substring2 = ":SelectArea";
                        startIndex = msgData.IndexOf(subString) + 11;
                        length = msgData.IndexOf(substring2);
                        if (startIndex >= 0 && startIndex < length)
                        {
                            screenParam = msgData.Substring(startIndex, length - startIndex);
                            // int.Parse throws if the selected-area text is not numeric, and that
                            // happens before any image is started.
                            selectImageNo = int.Parse(screenParam);
                            // fullAreaNoから実画像位置を取得
                            int dfChildNo = FullAreaNoToChildLayoutNo(modeType, selectImageNo);
                            // A selected area that is not in this window's layout falls back to
                            // position 0 with focus handling off.
                            if (dfChildNo >= 0)
                            {
                                // The selection is set before the start call, so the rebuilt areas
                                // begin with the right position.
                                uiaImageArea.SelectPositon = dfChildNo;
                            }
                            else
                            {
                                // Position 0 is a placeholder when the selected area lies in
                                // another window.
                                uiaImageArea.SelectPositon = 0;
                                // Focus handling is turned off because the selected area is shown
                                // in a different window.
                                m_focusProc = false;
                            }
                        }
                        else
                        {
                            // Without a SelectArea section the selection starts at the first area.
                            uiaImageArea.SelectPositon = 0;
                        }

                        // SpeedUp is optional and defaults to 0.
                        speedupParameter = 0;
                        // "SpeedUp:" is 8 characters, which is why 8 is added to its index below.
                        subString = "SpeedUp:";
                        substring2 = ":SpeedUp";
                        startIndex = msgData.IndexOf(subString) + 8;
                        length = msgData.IndexOf(substring2);
                        if (startIndex >= 0 && startIndex < length)
                        {
                            // Only a positive value selects the fast path. 0 or a negative value
                            // rebuilds the areas.
                            speedupParameter = int.Parse(msgData.Substring(startIndex, length - startIndex));
                        }

                        // The parent count is set from the layout as the message sent it, not from
                        // the IP layout.
                        uiaImageArea.ParentImageCount = ChangesParentAreaMode(modeType);

                        // Logs that this window is about to start the layout, before the
                        // SelectArea frame handling that follows.
                        APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false)");
                        // The fast path applies only with a positive SpeedUp and an unchanged IP
                        // layout, because it refreshes images without rebuilding the areas.
                        if (speedupParameter > 0 && uiaImageArea.AreaMode == modeTypeIP)
                        {
                            // The fast path keeps the current areas and only swaps their image
                            // data, which is why the layouts must match.
                            uiaImageArea.StartLiveIPMultiForSequenceSpeedup(modeTypeIP, imageInfoList);
                        }
                        else
                        {
                            // The control is hidden while the areas are rebuilt. The start call is
                            // expected to make it visible again.
                            uiaImageArea.Visible = false;

                            // Only the opening tag is looked for here. Its presence alone allows
                            // frames to be reused.
                            subString = "Sequence:";
                            startIndex = msgData.IndexOf(subString);
                            bool isFrameSet = false;
                            // Both counts use the sent layout, not the IP layout.
                            int newScreenCount = this.AreaModeToScreenCnt(modeType);
                            // oldAreaMode is the layout the previous message left behind, which is
                            // set after the start call near the end of this case.
                            int oldScreenCount = this.AreaModeToScreenCnt(oldAreaMode);

                            // Frames are reused only when both the old and new layouts have 16
                            // areas or fewer and a Sequence tag is present. For example, going
                            // from 9 to 16 areas inside a sequence keeps the frames, while going
                            // to 25 rebuilds them.
                            if (newScreenCount <= 16 && oldScreenCount <= 16 && startIndex != -1)
                            {
                                // Set only when both layouts are small and the Sequence tag is
                                // present.
                                isFrameSet = true;
                            }
                            // 0 by default, so the sequence flag is off when the section is
                            // missing.
                            int sequenceInfo = 0;
                            subString = "Sequence:";
                            substring2 = ":Sequence";
                            // The full tag pair is parsed here, because a value is now needed and
                            // not just the tag's presence.
                            startIndex = msgData.IndexOf(subString) + 9;
                            length = msgData.IndexOf(substring2);
                            if (startIndex >= 0 && startIndex < length)
                            {
                                // Any positive value turns on the sequence flag, the last argument
                                // of the start call.
                                sequenceInfo = int.Parse(msgData.Substring(startIndex, length - startIndex));
                            }
                            //開始依頼
                            if (sequenceInfo > 0)
                            {
                                // The same layout, images and frame flag go to both calls. Only
                                // the sequence flag differs.
                                uiaImageArea.StartLiveIPMultitudeImage(modeTypeIP, imageInfoList, isFrameSet, true);
                            }
                            else
                            {
                                uiaImageArea.StartLiveIPMultitudeImage(modeTypeIP, imageInfoList, isFrameSet, false);
                            }
                        }

                        // The layout is remembered here because the frame-reuse test on the next
                        // message compares against it.
                        oldAreaMode = modeType;

                        // The list is released after the start call has been given it.
                        imageInfoList.Initialize();
                        imageInfoList = null;

                        // SelectArea is read a second time because the selection frame may only be
                        // set after the rebuild.
                        subString = "SelectArea:";
                        substring2 = ":SelectArea";
                        startIndex = msgData.IndexOf(subString) + 11;
                        length = msgData.IndexOf(substring2);
                        if (startIndex >= 0 && startIndex < length)
                        {
                            screenParam = msgData.Substring(startIndex, length - startIndex);
                            // Convert.ToInt32 parses text the same way as int.Parse. It throws on
                            // text that is not numeric.
                            selectImageNo = Convert.ToInt32(screenParam);
                            // The select frame is drawn only when the selected area lies in this
                            // window. Otherwise the frame is marked through AroundFrameInfoSet,
                            // and when that returns -1 the surrounding frame is cleared.
                            int selectChildNo = FullAreaNoToChildLayoutNo(modeType, selectImageNo);
                            // A non-negative child number means the selected area is shown in this
                            // window.
                            if (selectChildNo >= 0)
                            {
                                // 開始依頼のフォーカスは常につける
                                m_focusProc = true;
                                // シーケンス画面の場合は選択枠を表示しない
                                if (_fullScreenMode != PlayStateType.SequenceLive)
                                {
                                    // The _NoRefresh setter is used because the areas were just
                                    // rebuilt and will repaint anyway.
                                    uiaImageArea.SelectFrame_NoRefresh = true;
                                    // The around-frame marker is cleared because the selection is
                                    // now in this window, so nothing else needs marking.
                                    uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                                    APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=true), child=" + selectChildNo);
                                }
                                else
                                {
                                    // In SequenceLive full-screen mode the frame stays hidden,
                                    // although focus handling was turned on above.
                                    uiaImageArea.SelectFrame_NoRefresh = false;
                                }
                            }
                            else
                            {
                                // The frame is dropped in this window because the selection
                                // belongs to another window.
                                uiaImageArea.SelectFrame_NoRefresh = false;

                                // カメラ設定使う時は、選択エリアにする
                                if (AroundFrameInfoSet(modeType, selectImageNo, 0, true, 0) == -1)
                                {
                                    // A result of -1 from AroundFrameInfoSet clears the around
                                    // frame. Any other result leaves the marker it set.
                                    uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                                }
                                // Logs the unresolved child number, which is -1 here.
                                APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), child=" + selectChildNo);
                            }
                        }
                        else
                        {
                            // Without a SelectArea section no area in this window is framed.
                            uiaImageArea.SelectFrame_NoRefresh = false;
                            // The whole payload is logged, which can make the trace line long.
                            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), noSelectArea:msgdata:" + msgData);
                        }
                        //-------パノモード時コントローラ戻し対応------
                        uiaImageArea.ASR500PanTiltSet();
                    }
                    // Ends the layout-set case. The pan/tilt set call above runs on every path
                    // except the early exit for secondary windows.
                    break;
            	#endregion

                #region カメラコントロール 画像縮小（画像表示中の現在ズーム位置から広角 WIDE方向へ移動依頼）

                // This case and the simple camera-control cases after it take the payload
                // "areaMode,fullAreaNo". A different field count or an area outside this window
                // makes them do nothing.
                case WMP_MAIN_P_CAM_ZOOM_MINUS:
                    // マウスオーバー・カメラ未選択（カメラ未選択）・カメラ未選択(枠選択)・枠選択
                    str = msgData.Split(',');
                    // For example, "9,4" splits into two fields and is handled. "9,4,1" has three
                    // fields and is dropped.
                    if (str.Length != 2)
                    {
                        break;
                    }

                    // int.Parse throws FormatException on text that is not numeric, and that
                    // exception leaves the method.
                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // Each camera operation needs a child position in this window. An area shown
                    // elsewhere is handled by that window.
                    if (childNo == -1)
                    {
                        break;
                    }
                    // カメラ操作部へ画像縮小（ズーム位置移動）を依頼
                    uiaImageArea.OperatesCameraZoomMinus(childNo);
                    // Zoom toward wide. The matching end message is handled separately.
                    break;
                #endregion

                #region カメラコントロール 画像拡大（画像表示中の現在ズーム位置から望遠方向へ移動依頼）

                // Same payload and checks as the zoom-minus case, with the operation toward
                // telephoto.
                case WMP_MAIN_P_CAM_ZOOM_PLUS:
	                // マウスオーバー・カメラ未選択（カメラ未選択）・カメラ未選択(枠選択)・枠選択
                    str = msgData.Split(',');
                    // An exact count of two fields is required. Trailing commas add empty fields
                    // and fail this check.
                    if (str.Length != 2)
                    {
                        break;
                    }

                    // The layout sent with the message, not this window's layout, decides the
                    // child position.
                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    if (childNo == -1)
                    {
                        break;
                    }
                    // カメラ操作部へ画像拡大（ズーム位置移動）を依頼
                    uiaImageArea.OperatesCameraZoomPlus(childNo);
                    // Zoom plus stays active until the separate zoom-end message arrives.
                    break;
                #endregion

                #region カメラズームコントロール終了依頼

                // Ends a zoom that was started by the zoom-minus or zoom-plus messages.
                case WMP_MAIN_P_CAM_ZOOM_END:

	                // マウスオーバー・カメラ未選択（カメラ未選択）・カメラ未選択(枠選択)・枠選択
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    // Parsed the same way as the zoom start messages.
                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // ズームコントロール終了依頼
                    uiaImageArea.OperatesCameraZoomEnd(childNo);
                    // The zoom is ended on the same child area that the sender's layout and number
                    // resolve to.
                    break;
                #endregion

                #region カメラコントロール リセット

                // Zoom reset uses the same two-field payload.
                case WMP_MAIN_P_CAM_RESET:
	                // マウスオーバー・カメラ未選択（カメラ未選択）・カメラ未選択(枠選択)・枠選択
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // リセット要求
                    uiaImageArea.OperatesCameraZoomReset(childNo);
                    // The reset request goes to the resolved area only.
                    break;
                #endregion

                #region フォーカスコントロール 焦点を自動的に合わせます。

                // Auto focus with the standard two-field payload.
                case WMP_CAM_FOCUS_AUTO:

                    // マウスオーバー・カメラ未選択（カメラ未選択）・カメラ未選択(枠選択)・枠選択
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }

                    // The same call is the fallback of the one-click case below.
                    uiaImageArea.OperatesCameraFocusAuto(childNo);
                    break;
                #endregion

                #region ワンクリック 自動追尾またはオートフォーカス

                // Handles a one-click request. It starts auto tracking when the window shows no
                // more images than the marker-mode limit and auto tracking is set to 1. Otherwise
                // it falls back to auto focus.
                case 56:
                    // One-click request with the standard two-field payload.
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    // Parsing must succeed before the area check, so bad text throws before
                    // anything else happens.
                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }

                    // For example, 4 images shown with MarkerModeArea 4 and the auto-track setting
                    // at 1 takes the tracking branch. 5 images with the same limit falls through
                    // to auto focus.
                    if (uiaImageArea.ImageCount <= uiaImageArea.MarkerModeArea && 1 == uiaImageArea.GetAutoTrackSetting())
                    {
                        // When the area is in marker mode 1 at 1x electronic zoom, the click locks
                        // onto the center instead of starting tracking.
                        if (uiaImageArea.GetMarkerMode(childNo) == 1 && uiaImageArea.SelectAreaElectronicZoom == ElectronicZoomType.OneTimes)
                        {
                            // Lock-on-center is used instead of auto tracking only at 1x
                            // electronic zoom in marker mode 1.
                            uiaImageArea.OperatesCameraManualLockOnCenter(childNo);
                        }
                        else
                        {
                            // Otherwise auto tracking starts on the clicked area.
                            uiaImageArea.OperatesCameraAutoAutoTrack(childNo);
                        }
                        // The operation log entry matches the action taken: auto chase or auto
                        // focus.
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true, false);
                        // Leaves before the auto-focus fallback, so only one action and one log
                        // entry happen per click.
                        break;
                    }

                    // Reached only when the marker limit or the auto-track setting ruled out
                    // tracking.
                    uiaImageArea.OperatesCameraFocusAuto(childNo);
                    // The log key names the auto-focus action, matching the fallback just taken.
                    OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO", true, true, false);
                    break;
                #endregion

                #region フォーカスコントロール 焦点を手動で近くに合わせます。

                // Manual focus toward near, with the same payload rules.
                case WMP_MAIN_P_CAM_FOCUS_NEAR:
	                // マウスオーバー・カメラ未選択（カメラ未選択）・カメラ未選択(枠選択)・枠選択
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }

                    // Ended later by the focus-end message.
                    uiaImageArea.OperatesCameraFocusNear(childNo);
                    break;
                #endregion

                #region フォーカスコントロール 焦点を手動で遠くに合わせます。

                // Manual focus toward far, with the same payload rules.
                case WMP_MAIN_P_CAM_FOCUS_FAR:
	                // マウスオーバー・カメラ未選択（カメラ未選択）・カメラ未選択(枠選択)・枠選択
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }

                    // Ended later by the focus-end message, like focus near.
                    uiaImageArea.OperatesCameraFocusFar(childNo);
                    break;
                #endregion

                #region カメラコントロール フォーカス終了依頼

                // Ends a manual focus started by the near or far messages.
                case WMP_MAIN_P_CAM_FOCUS_END:
	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }

                    // フォーカス終了要求
                    uiaImageArea.OperatesCameraFocusEnd(childNo);
                    break;
                #endregion

                #region フォーカスコントロール 自動追尾設定
                
                // Sets auto tracking, with the same payload rules.
                case WMP_CAM_FOCUS_AUTOTRACK:
                                        
	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }

                    // 自動追尾設定要求
                    uiaImageArea.OperatesCameraAutoAutoTrack(childNo);
                    break;
                #endregion

                #region オートトラッキング開始要求
                // Auto tracking start. A failed start is reported through the error timer.
                case WMP_MAIN_P_CAM_AUTO_START:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        // An area outside this window ends the case before any camera request is
                        // sent.
                        break;
                    }

                    // AutoTrackingStart要求

                    // A true result means the request was refused. The error box is shown from a
                    // timer after 100 ms, so it opens outside this message handler.
                    if (!uiaImageArea.OperatesCameraAutoStart(childNo))
                    {
                        // A false result means success here, so nothing is shown.
                        break;
                    }
                    // Both message keys are set in fields before the timer starts. The timer shows
                    // them after this handler returns.
                    _stillErrorMessageCaption = "MF_MSG_AUTOMODE_ERR";
                    _stillErrorMessageText = "MF_MSG_FISHEYEDECODE_AUTOMODE_ERR";
                    msgTimerstillErrorMessage.Interval = 100;
                    msgTimerstillErrorMessage.Start();
                	// The timer starts only after the caption and text are set.
                	break;
                #endregion

                #region  カメラコントロール オートプリセット要求
                // Auto preset sequence, with the same payload and error reporting as auto start.
                case WMP_MAIN_P_CAM_AUTO_PRESETSEQUENCE:

                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }

                    // オートプリセット要求
                    // The result works the same way as auto start: true means refused, and the
                    // message is shown through the timer.
                    if (!uiaImageArea.OperatesCameraAutoPresetSequence(childNo))
                    {
                        // A false result leaves without showing a message.
                        break;
                    }
                    // The same caption and text keys as auto start.
                    _stillErrorMessageCaption = "MF_MSG_AUTOMODE_ERR";
                    _stillErrorMessageText = "MF_MSG_FISHEYEDECODE_AUTOMODE_ERR";
                    msgTimerstillErrorMessage.Interval = 100;
                    msgTimerstillErrorMessage.Start();
                    // Ends the preset-sequence case after the timer has been started.
                    break;
                #endregion
                
                #region カメラコントロール オートソート要求
                // Auto sort, with the standard two-field payload.
                case WMP_MAIN_P_CAM_AUTO_SORT:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }

                    // オートソート要求
                    uiaImageArea.OperatesCameraAutoSort(childNo);
                    break;
                #endregion

                #region カメラコントロール オートパトロール設定要求
                // Auto patrol setting, with the standard two-field payload.
                case WMP_MAIN_P_CAM_AUTO_PATROL:
	                
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // オートパトロール設定要求
                    uiaImageArea.OperatesCameraAutoPatrol(childNo);
                    break;
                #endregion

                #region カメラコントロール オートパトロールパトロール設定要求
                // Patrol extend with code 2. The area number is checked for membership only.
                case WMP_MAIN_P_CAM_AUTO_PATROLEXTEND_PATROL:
	                
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        // childNo only checks that the area belongs to this window. The extend
                        // request is sent to the current selection, and 2 is the code for patrol.
                        break;
                    }
                	//オートパトロール・パトロール設定要求
					uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon, 2);
                    break;
                #endregion

                #region カメラコントロール オートパトロール・スコープ開始要求
                // Patrol extend with code 3.
                case WMP_MAIN_P_CAM_AUTO_PATROLEXTEND_SCOPE:
	                
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        // The same pattern with code 3, for scope start.
                        break;
                    }
                	//オートパトロール・スコープ開始
					uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon, 3);
                    break;
                #endregion

                #region カメラコントロール オートパトロール・スコープ終了要求
                // Patrol extend with code 4.
                case WMP_MAIN_P_CAM_AUTO_PATROLEXTEND_SCOPEXTEND:
	                
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        // The same pattern with code 4, for scope end.
                        break;
                    }
                	//オートパトロール・スコープ終了要求									
					uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon, 4);
                    break;
                #endregion

                #region オートトラッキング終了要求
                // Ends auto tracking on the resolved area.
                case WMP_MAIN_P_CAM_AUTO_END:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }

                    // オートトラッキング終了要求
                    uiaImageArea.OperatesCameraAutoEnd(childNo);
                    break;
                #endregion

                #region カメラコントロール 明るさ制御要求

                // Lowers brightness on the resolved area.
                case WMP_MAIN_P_CAM_LUMI_DOWN:
	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // 明るさ制御要求
                    uiaImageArea.OperatesCameraLuminosityDown(childNo);
                    break;
                #endregion

                #region カメラコントロール 明るさ制御要求

                // Returns brightness to normal, with the same payload rules.
                case WMP_MAIN_P_CAM_LUMI_NORMAL:
	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // 明るさ制御要求
                    uiaImageArea.OperatesCameraLuminosityNormal(childNo);
                    break;
                #endregion

                #region カメラコントロール 明るさ制御要求

                // Raises brightness, with the same payload rules.
                case WMP_MAIN_P_CAM_LUMI_UP:
	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // 明るさ制御要求
                    uiaImageArea.OperatesCameraLuminosityUp(childNo);
                    break;
                #endregion

                #region カメラコントロール 明るさ制御終了

                // Ends a brightness change on the resolved area.
                case WMP_MAIN_P_CAM_LUMI_END:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // 明るさ制御終了要求
                    uiaImageArea.OperatesCameraLuminosityEnd(childNo);
                    break;
                #endregion

                #region カメラコントロール プリセット要求

                // Preset messages carry a third field: "areaMode,fullAreaNo,presetNo".
                case WMP_MAIN_P_CAM_PRESET_POSITION:

	                // Exactly three fields. Two-field camera payloads are rejected here.
	                str = msgData.Split(',');
                    if (str.Length != 3)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // Declared in this case and reused without a new declaration by the preset
                    // save and delete cases, because all switch sections share one declaration
                    // space.
                    int presetNo = int.Parse(str[2]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // プリセット移動要求
                    uiaImageArea.OperatesCameraPreset(childNo, presetNo);
                    break;
                #endregion

                #region カメラコントロール プリセット保存要求

                // Saves the current position as a preset.
                case WMP_MAIN_P_PRESET_ENTRY:

                    str = msgData.Split(',');
                    if (str.Length != 3)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // Assigns the presetNo declared in the preset-move case. A new declaration
                    // here would not compile, since the name already exists in the switch block.
                    presetNo = int.Parse(str[2]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);
                    // The drag-and-drop memory map is read even when the area turns out not to
                    // belong to this window. The state read here is passed to the save request.
                    string state = "";
                    // Reads the drag-and-drop state into state by ref. The text is passed
                    // unchanged to the save request below.
                    Lorvolin.Bus.Asx.Logic.Equipments.Common.DragDropMemoryMap.ReadMemoryMap(ref state);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        // The memory map has already been read at this point, even if the area is
                        // elsewhere.
                        break;
                    }
                    // プリセット保存要求
                    PresetEntryInfoCommon peic = (PresetEntryInfoCommon)uiaImageArea.OperatesCameraPresetSave(childNo, presetNo, state);

                    // No result means nothing to report.
                    if (peic == null)
                    {
                        // A null result ends the case without showing a message.
                        break;
                    }
                    
                    // プリセットエントリ失敗
                    if (peic.Result == PresetEntryResult.ServerFailure)
                    {
                        // A server failure uses the general preset-entry error text.
                        this._stillErrorMessageCaption = "MF_MSG_PRESETENTRY_TITLE";
                        this._stillErrorMessageText    = "MF_MSG_PRESETENTRY_ERR";
                        this.msgTimerstillErrorMessage.Interval = 100;
                        this.msgTimerstillErrorMessage.Start();
                    }
                    else if (peic.Result == PresetEntryResult.NoCameraId)
                    {
                        // A missing camera ID uses a separate error text under the same title.
                        this._stillErrorMessageCaption  = "MF_MSG_PRESETENTRY_TITLE";
                        this._stillErrorMessageText     = "MF_MSG_FISHEYEDECODE_PRESET_ERR";
                        this.msgTimerstillErrorMessage.Interval = 100;
                        this.msgTimerstillErrorMessage.Start();
                    }
                    // Any other result is not reported.
                    break;
                #endregion

                #region カメラコントロール プリセット削除要求

                // Deletes a preset, with three fields like the other preset cases.
                case WMP_DEL_CAM_PRESET:
	                str = msgData.Split(',');
                    if (str.Length != 3)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // Reuses presetNo from the preset-move case.
                    presetNo = int.Parse(str[2]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // プリセット削除要求
                    uiaImageArea.DeleteCameraPreset(childNo, presetNo);
                    break;
                #endregion

                #region カメラ補助装置（AUX）コントロール Open

                // AUX messages carry the AUX number as their third field.
                case WMP_MAIN_P_AUX_OPEN:
                    // AUX open needs exactly three fields.
                    str = msgData.Split(',');
                    if (str.Length != 3)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // Declared here and reused by the AUX close case.
                    int auxNo = int.Parse(str[2]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // AUX Open要求
                    uiaImageArea.OperatesCameraAuxOpen(childNo, auxNo);
                    break;
                #endregion

                #region カメラ補助装置（AUX）コントロール Close

                // AUX close, with the same three-field payload.
                case WMP_MAIN_P_AUX_CLOSE:
                    str = msgData.Split(',');
                    if (str.Length != 3)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // Assigns the auxNo declared in the AUX open case.
                    auxNo = int.Parse(str[2]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // AUX Close要求
                    uiaImageArea.OperatesCameraAuxClose(childNo, auxNo);
                    break;
                #endregion

                #region カメラコントロール 上に移動

                // Pan/tilt direction cases start here. Each one differs only in the PanTiltType it
                // passes.
                case WMP_MAIN_P_CAM_UP:
	            	str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt操作上方要求
                    uiaImageArea.OperatesCameraPanTilt(childNo, PanTiltType.Up);
                    break;
                #endregion

                #region カメラコントロール 右上に移動

                // The same payload rules, with the up-right direction.
                case WMP_MAIN_P_CAM_RIGHT_UP:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt操作右上要求
                    uiaImageArea.OperatesCameraPanTilt(childNo, PanTiltType.RightUp);
                    break;
                #endregion

                #region カメラコントロール 右に移動

                // The same payload rules, with the right direction.
                case WMP_MAIN_P_CAM_RIGHT:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt操作右方向要求
                    uiaImageArea.OperatesCameraPanTilt(childNo, PanTiltType.Right);
                    break;
                #endregion

                #region カメラコントロール 右下に移動

                // The same payload rules, with the down-right direction.
                case WMP_MAIN_P_CAM_RIGHT_DOWN:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt操作右下要求
                    uiaImageArea.OperatesCameraPanTilt(childNo, PanTiltType.RightDown);
                    break;
                #endregion

                #region カメラコントロール 下に移動

                // The same payload rules, with the down direction.
                case WMP_MAIN_P_CAM_DOWN:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt操作下方向要求
                    uiaImageArea.OperatesCameraPanTilt(childNo, PanTiltType.Down);
                    break;
                #endregion

                #region カメラコントロール 左下に移動

                // The same payload rules, with the down-left direction.
                case WMP_MAIN_P_CAM_LEFT_DOWN:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt操作左下移動要求
                    uiaImageArea.OperatesCameraPanTilt(childNo, PanTiltType.LeftDown);
                    break;
                #endregion

                #region カメラコントロール 左に移動

                // The same payload rules, with the left direction.
                case WMP_MAIN_P_CAM_LEFT:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt操作左移動要求
                    uiaImageArea.OperatesCameraPanTilt(childNo, PanTiltType.Left);
                    break;
                #endregion

                #region カメラコントロール 左上に移動

                // The same payload rules, with the up-left direction.
                case WMP_MAIN_P_CAM_LEFT_UP:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt操作左上移動要求
                    uiaImageArea.OperatesCameraPanTilt(childNo, PanTiltType.LeftUp);
                    break;
                #endregion

                #region カメラコントロール ココに移動

                // Moves the camera to a point in the image. The payload is
                // "areaMode,fullAreaNo,x,y".
                case WMP_MAIN_P_CAM_PANTILT_START:
                    // Declared in this case's scope but initialized here, so they hold 0 only
                    // until the parse below.
                    int x = 0, y = 0;
	                str = msgData.Split(',');
                    // Exactly four fields. Anything else is dropped before any number is parsed.
                    if (str.Length != 4)
                    {
                        break;
                    }
                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // The coordinates are passed as parsed, with no range check here.
                    x = int.Parse(str[2]);
                    y = int.Parse(str[3]);

                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt 指定位置移動要求
                    uiaImageArea.OperatesCameraPanTilt(childNo, x, y);
                    break;
                #endregion

                #region カメラコントロール Pan/Tilt操作終了
                // Two separate codes end pan/tilt. This one ends a pad-driven move, and
                // WMP_MAIN_P_CAM_PANTILT_END ends a button-driven move.
                case MSG_MAIN_P_CAMERA_PANTILT_PADEND:
                    // Pad-driven pan/tilt end, with the standard two-field payload.
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                	// Ends the pad-driven movement only. The button-driven end is the next case.
                	uiaImageArea.OperatesCameraPanTiltPadEnd(childNo);
                    break;
                #endregion

                #region カメラコントロール Pan/Tilt操作終了

                // Button-driven pan/tilt end.
                case WMP_MAIN_P_CAM_PANTILT_END :
	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Pan Tilt操作終了要求
                    uiaImageArea.OperatesCameraPanTiltEnd(childNo);
                    break;
                #endregion

                #region コントロール手動の場合画像読込直前に処理
                // Runs just before an image is read while the control is manual, with the standard
                // payload.
                case WMP_MAIN_P_IMAGE_ACQUIRE_IMAGE :
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Applied to the resolved area only.
                    uiaImageArea.JudgeAcquireImage(childNo);

                    break;
                #endregion

                #region カメラ名表示位置設定

                case WMP_MAIN_P_TEXTAREA_SET:
                    // The whole payload is the text, so commas in it are kept and nothing is
                    // split.
                    string cameraName = "";
                    // The text goes to the selected area only, so it is dropped when no area is
                    // selected.
                    if (uiaImageArea.SelectFrame == true)
                    {
                        // The payload is used as is. An empty message sets empty text.
                        cameraName = msgData;
                        uiaImageArea.SetSelectAreaCameraText(cameraName); 
                    }

                    break;
                #endregion

                #region 検索画面からの再生依頼

                // Plays one recording found by search, in the main window only. The fields are:
                // equipment, channel, camera, year, month, day, hour, minute, second, fraction,
                // offset, a summer-time flag ("0" means off) and status.
                case WMP_MAIN_P_SEARCH_IMAGE_PLAY:
                    {
                        // Search playback runs only in the main window.
                        if (_LiveMonitorIPIdx != 0)
                        {
                            break;
                        }
    
                        // Built before the field count check, so a rejected payload simply
                        // discards it.
                        ImageInfo imageObj = new ImageInfo();

                        str = msgData.Split(',');
                        // Exactly 13 fields, indexes 0 to 12, matching the list in the case
                        // comment.
                        if (str.Length != 13)
                        {
                            break;
                        }

                        imageObj.equipmentID = int.Parse(str[0]);
                        imageObj.equipmentName = this.GetEquipmentName(imageObj.equipmentID);
                        imageObj.equipmentType = this.GetEquipmentType(imageObj.equipmentID);
                        // The channel comes from the payload here, while the live cases look it up
                        // from the camera ID.
                        imageObj.cameraCH = int.Parse(str[1]);
                        imageObj.cameraID = int.Parse(str[2]);
                        imageObj.cameraName = this.GetCameraName(imageObj.cameraID);
                        imageObj.type = COMMAND_TYPE_LIVE;
                        imageObj.iconType = EquipmentManager.Instance.GetInfo(imageObj.equipmentID, "IconType");
                        imageObj.additionImageInfo.alarmMessage = "";
                        imageObj.getTarget = 0;
                        // 現在時刻のオフセット値算出
                        isSummerTime = false;
                        // Any text other than exactly "0", including "1", turns summer time on.
                        if (str[11] != "0")
                        {
                            isSummerTime = true;
                        }
                        // The parts are joined as "Y/M/D h:m:s.f" and parsed with the invariant
                        // culture, so the result does not depend on regional settings.
                        messageMenuDateTime = new AsDateTime(DateTime.Parse(str[3] + "/"
                                                                         + str[4] + "/"
                                                                         + str[5] + " "
                                                                         + str[6] + ":"
                                                                         + str[7] + ":"
                                                                         + str[8] + "."
                                                                         + str[9], CultureInfo.InvariantCulture),
                                                              Int32.Parse(str[10]),
                                                              isSummerTime);

                        // Field 12 is cast to SdSearchStatus without a range check.
                        status = (SdSearchStatus)int.Parse(str[12]);

                        // The area is cleared and forced to a single layout before search playback
                        // starts.
                        uiaImageArea.Clear();
                        // Clearing comes first and then the layout is set to one area, so search
                        // playback always fills the window.
                        uiaImageArea.AreaMode = AreaModeType.OneMode;
                        // The last argument is 0 here.
                        uiaImageArea.StartPlaySingularImageForSearch(imageObj, messageMenuDateTime, status, 0);
                    }
                    // The braces keep imageObj local, so the movie-view case can declare its own
                    // imageObj.
                    break;

                #endregion

                #region 再生依頼

                // Jumps to a time. Secondary windows stop their areas instead. The payload has 8
                // fields: year, month, day, hour, minute, second, millisecond and status.
                case WMP_MAIN_P_REPLAY_Regular:
                    // Secondary windows stop their areas before the field count is checked, so
                    // even a malformed message stops them.
                    if (_LiveMonitorIPIdx != 0)
                    {
                        // Stopping is the whole action in a secondary window.
                        uiaImageArea.StopAllArea();
                        break;
                    }
		    
                    str = msgData.Split(',');
                    // Eight fields: seven date parts and the status.
                    if (str.Length != 8)
                    {
                        break;
                    }

                    // 顔認証オプション有効時は顔枠をクリア
                    if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.FaceMatch) &&
                        PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) &&
                        _LiveMonitorIdx == 10 &&
                        !uiaImageArea.FaceDetectStartFlg)
                    {
                        // This runs before the date is parsed, so a bad date still leaves the face
                        // frame cleared.
                        uiaImageArea.ClearFaceFrame();
                    }

                    // The DateTime constructor throws ArgumentOutOfRangeException for a part out
                    // of range, such as month 13 or millisecond 1000.
                    DateTime regularClockDate = new System.DateTime(int.Parse(str[0])//YYYY
                                                                            , int.Parse(str[1]) //MM
                                                                            , int.Parse(str[2]) //DD
                                                                            , int.Parse(str[3]) //HH
                                                                            , int.Parse(str[4]) //mm
                                                                            , int.Parse(str[5]) //ss
                                                                            , int.Parse(str[6]) //SSS
                                                                            );
                    // Base UTC offset in minutes. For example, +09:00 gives 540, and -03:30 gives
                    // -210, because Hours and Minutes are both negative for a negative span.
                    int offsetMinitue=0;
                    // Judged for the requested time with the local time zone, so a date in summer
                    // gives true even when the current time is not in summer.
                    bool isSummertimelast;
                    // Summer time is counted as a fixed one hour here.
                    TimeSpan summertimeTime; 
                    // offsetMinituteは分数
                    offsetMinitue = (((TimeZoneInfo.Local.BaseUtcOffset.Hours) * 60) + (TimeZoneInfo.Local.BaseUtcOffset.Minutes));
                    // Summer time is judged at the requested time itself, not at the current time.
                    isSummertimelast = TimeZoneInfo.Local.IsDaylightSavingTime(regularClockDate);
                    // summertimeのオフセット
                    if(isSummertimelast){summertimeTime = new TimeSpan(1, 0, 0);}
                    else{summertimeTime = new TimeSpan(0, 0, 0);}

                    // AsDateTimeの生成
                    AsDateTime playDay2 = new AsDateTime(regularClockDate - TimeZoneInfo.Local.BaseUtcOffset - summertimeTime, offsetMinitue
                                                                          , isSummertimelast
                                                                            );
                    // Status comes from the last field.
                    status = (SdSearchStatus)int.Parse(str[7]);

                    // The time passed on is the requested local time with the base offset, and an
                    // hour in summer, subtracted. For example, 12:00 local at base +01:00 in
                    // summer gives 10:00.
                    uiaImageArea.GoToPlay(playDay2, status, false);
                // Ends the regular replay case.
                break;

                #endregion

                #region 再生依頼（メッセージメニュー操作）
            
                // Sets the play time from the message menu. The payload has 9 fields, and an empty
                // first field clears the play time to null.
                case WM_MSGMENU_REPLAY:
                    // Message-menu replay is handled in the main window only. Secondary windows do
                    // nothing here and do not stop.
                    if (_LiveMonitorIPIdx != 0)
                    {
                        break;
                    }

                    str = msgData.Split(',');
                    // Nine fields are required, even when the first is empty and the rest are not
                    // read.
                    if (str.Length != 9)
                    {
                        break;
                    }
                    
                    // An empty year field means no time. The other fields are then ignored.
                    if (str[0].Length == 0)
                    {
                        // Assigning null to Playtime clears any time set by an earlier message.
                        messageMenuDateTime = null;
                    }
                    else
                    {
                        isSummerTime = false;
                        // Field 8 is the summer-time flag. Only exactly "0" means off.
                        if (str[8] != "0")
                        {
                            isSummerTime = true;
                        }
                        // Fields 0 to 6 make the date text and field 7 is the offset, the same
                        // layout as the PlayTime section of the multi-play case.
                        messageMenuDateTime = new AsDateTime(DateTime.Parse(str[0] + "/"
                                                                         + str[1] + "/"
                                                                         + str[2] + " "
                                                                         + str[3] + ":"
                                                                         + str[4] + ":"
                                                                         + str[5] + "."
                                                                         + str[6], CultureInfo.InvariantCulture),
                                                              Int32.Parse(str[7]),
                                                              isSummerTime);
                    }
                    // Only the play time is set. No playback is started by this message.
                    uiaImageArea.Playtime = messageMenuDateTime;
                        
                // Ends the message-menu replay case.
                break;
                #endregion

                #region 複数画面再生依頼

                // Plays several areas at one time. Secondary windows stop instead. The payload
                // carries ScreenCount, AreaNNST blocks, PlayTime and SelectArea sections.
                case 51:
                    {
                        // Multi-screen play runs only in the main window.
                        if (_LiveMonitorIPIdx != 0)
                        {
                            // Secondary windows stop all their areas instead.
                            uiaImageArea.StopAllArea();
                            break;
                        }

                        // OneMode is the fallback when ScreenCount is missing, although the count
                        // check below then ends the case.
                        modeType = AreaModeType.OneMode;
                        // Remains 0 if the ScreenCount section is missing.
                        int screenCount = 0;
                        // Number of image slots to fill. A missing section leaves it at 0.
                        int playImageCount = 0;
                        AsDateTime playTime;
                        ImageInfo[] playImageList;

                        subString = "ScreenCount:";
                        substring2 = ":ScreenCount";
                        // "ScreenCount:" is 12 characters, which is why 12 is added to its index.
                        startIndex = msgData.IndexOf(subString) + 12;
                        length = msgData.IndexOf(substring2);
                        if (startIndex >= 0 && startIndex < length)
                        {
                            screenCount = int.Parse(msgData.Substring(startIndex, length - startIndex));
                            // The layout is taken from the raw count before GetScreenCount
                            // normalizes it, so the order of these two calls matters.
                            modeType = ScreenCntToAreaMode(screenCount);
                            // The normalized count, not the raw value, is what the play limit
                            // below uses.
                            screenCount = GetScreenCount(screenCount);

                            // 再生可能な画面数に制限
                            switch (screenCount)
                            {
                                // Large layouts play fewer images than they show. 25 or 36 areas
                                // play 9, and 49 or 64 play 16.
                                case 25:
                                case 36:
                                    playImageCount = 9;
                                    break;
                                case 49:
                                case 64:
                                    playImageCount = 16;
                                    break;
                                default:
                                    // Other counts play every area. For example, 9 plays 9.
                                    playImageCount = screenCount;
                                    break;
                            }
                        }

                        // A missing ScreenCount leaves the count at 0 and nothing is played.
                        if (playImageCount == 0)
                        {
                            // Nothing is started and no selection changes when the count is 0.
                            break;
                        }

                        // Slots start at their default values, and the loop writes only as many as
                        // it reaches.
                        playImageList = new ImageInfo[playImageCount];
                        int playCnt = 0;
                        // 64 is the loop's upper bound on child numbers, as in the layout case.
                        // playCnt stops it early.
                        for (int i = 0; i < 64; i++)
                        {
                            bool dfFlag = false;
                            int[] realCutAreaNo;
                            // Gives the full area number for child i and, for deformed layouts,
                            // the slot order.
                            int fullAreaNo = childLayoutNoToFullAreaNo(modeType, i, out realCutAreaNo, out dfFlag);

                            if (fullAreaNo == -1)
                            {
                                // A child number with no full area uses no slot.
                                continue;
                            }

                            screenParam = "";
                            // ToString("d2") pads to two digits, so area 7 gives "Area07ST:",
                            // matching the layout case.
                            subString = "Area" + fullAreaNo.ToString("d2") + "ST:";
                            substring2 = ":Area" + fullAreaNo.ToString("d2") + "ED";
                            // "AreaNNST:" is 9 characters, so +9 lands on the value.
                            startIndex = msgData.IndexOf(subString) + 9;
                            length = msgData.IndexOf(substring2);

                            // Both tags must be present, in order, for the block to be used.
                            if (startIndex >= 0 && startIndex < length)
                            {
                                // The block's inner text is split on commas below.
                                screenParam = msgData.Substring(startIndex, length - startIndex);
                                // Within an area block, field 4 is the equipment ID and field 5
                                // the camera ID. The other fields are not used here.
                                str = screenParam.Split(',');

                                // Plain layouts fill slots in loop order, and deformed layouts
                                // replace this index below.
                                int imgIndex = playCnt;
                                // In deformed layouts the slot comes from the position in
                                // realCutAreaNo, as in the layout case.
                                if (dfFlag)
                                {
                                    // Deform画面のイメージ割当
                                    imgIndex = 0;
                                    // The last matching position wins, and with no match the slot
                                    // is 0, as in the layout case.
                                    for (int deformImgIndex = 0; deformImgIndex < realCutAreaNo.Length; deformImgIndex++)
                                    {
                                        if (realCutAreaNo[deformImgIndex] == fullAreaNo)
                                        {
                                            imgIndex = deformImgIndex;
                                        }
                                    }
                                }

                                // Field 4 must exist. A block with fewer than 6 fields throws
                                // IndexOutOfRangeException here or at field 5.
                                playImageList[imgIndex].equipmentID = int.Parse(str[4]);
                                // Equipment IDs of 0 or below count as empty, as in the layout
                                // case.
                                if (playImageList[imgIndex].equipmentID > 0)
                                {
                                    playImageList[imgIndex].equipmentName = this.GetEquipmentName(playImageList[imgIndex].equipmentID);
                                    playImageList[imgIndex].equipmentType = this.GetEquipmentType(playImageList[imgIndex].equipmentID);
                                    playImageList[imgIndex].iconType = EquipmentManager.Instance.GetInfo(playImageList[imgIndex].equipmentID, "IconType");
                                }
                                else
                                {
                                    playImageList[imgIndex].equipmentName = "";
                                    playImageList[imgIndex].equipmentType = 0;
                                    playImageList[imgIndex].iconType = "";
                                }
                                // Camera lookups run even for camera ID 0.
                                playImageList[imgIndex].cameraID = int.Parse(str[5]);
                                playImageList[imgIndex].cameraName = this.GetCameraName(playImageList[imgIndex].cameraID);
                                playImageList[imgIndex].cameraCH = this.GetCameraCh(playImageList[imgIndex].cameraID);
                                // Play slots are marked with the live type constant, the same as
                                // the live cases.
                                playImageList[imgIndex].type = COMMAND_TYPE_LIVE;
                            }
                            else
                            {
                                // An area missing from the payload becomes an empty slot at the
                                // current count.
                                playImageList[playCnt].equipmentID = 0;
                                // The blank goes to playCnt, the slot the loop would have used.
                                playImageList[playCnt].equipmentName = "";
                                playImageList[playCnt].equipmentType = 0;
                                playImageList[playCnt].iconType = "";
                                playImageList[playCnt].cameraID = 0;
                                playImageList[playCnt].cameraName = "";
                                playImageList[playCnt].cameraCH = 0;
                                playImageList[playCnt].type = "";
                            }

                            // playCnt advances for both filled and empty areas.
                            playCnt++;
                            // Stops once the play limit is reached. For example, a 36-area layout
                            // stops after 9 areas.
                            if (playCnt >= playImageCount)
                            {
                                break;
                            }
                        }

                        // 再生時刻
                        subString = "PlayTime:";
                        // The PlayTime value is parsed as nine comma-separated fields.
                        substring2 = ":PlayTime";
                        // "PlayTime:" is 9 characters, which is why 9 is added to its index.
                        startIndex = msgData.IndexOf(subString) + 9;
                        length = msgData.IndexOf(substring2);
                        // PlayTime uses the same 9-field date layout as the message menu. Without
                        // it, playback starts at the current local time.
                        if (startIndex >= 0 && startIndex < length)
                        {
                            // At least nine fields are needed here. Fewer makes the str[8] check
                            // below throw.
                            str = msgData.Substring(startIndex, length - startIndex).Split(',');
                            isSummerTime = false;
                            // Only exactly "0" means summer time is off.
                            if (str[8] != "0")
                            {
                                isSummerTime = true;
                            }
                            playTime = new AsDateTime(DateTime.Parse(str[0] + "/"
                                                                  + str[1] + "/"
                                                                  + str[2] + " "
                                                                  + str[3] + ":"
                                                                  + str[4] + ":"
                                                                  + str[5] + "."
                                                                  + str[6], CultureInfo.InvariantCulture),
                                                       Int32.Parse(str[7]),
                                                       isSummerTime);
                        }
                        else
                        {
                            // Falls back to the current local time, using the single-argument
                            // AsDateTime constructor.
                            playTime = new AsDateTime(DateTime.Now);
                        }

                        // 選択エリア
                        subString = "SelectArea:";
                        substring2 = ":SelectArea";
                        // "SelectArea:" is 11 characters, as in the layout case.
                        startIndex = msgData.IndexOf(subString) + 11;
                        length = msgData.IndexOf(substring2);
                        if (startIndex >= 0 && startIndex < length)
                        {
                            screenParam = msgData.Substring(startIndex, length - startIndex);
                            // Parsed with int.Parse, so non-numeric text throws before playback
                            // starts.
                            int selectAreaNo = int.Parse(screenParam);
                            // Resolved against the sent layout, not the IP layout.
                            int selectChildNo = FullAreaNoToChildLayoutNo(modeType, selectAreaNo);
                            // Selecting an area in this window sets the frame, the position and
                            // focus. Otherwise the selection is dropped and the frame is marked
                            // through AroundFrameInfoSet instead.
                            if (selectChildNo >= 0)
                            {
                                // SelectFrame is set directly here, not with the _NoRefresh setter
                                // the layout case uses.
                                uiaImageArea.SelectFrame = true;
                                uiaImageArea.SelectPositon = selectChildNo;
                                m_focusProc = true;
                                // The around-frame marker is cleared because the selection is in
                                // this window.
                                uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                            }
                            else
                            {
                                // The selection frame and focus are dropped in this window.
                                uiaImageArea.SelectFrame = false;
                                uiaImageArea.SelectPositon = 0;
                                m_focusProc = false;
                                // Marks the area for the other window. A -1 result clears the
                                // marker instead.
                                if (AroundFrameInfoSet(modeType, selectAreaNo, 0, true, 0) == -1)
                                {
                                    uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                                }
                            }
                        }
                        else
                        {
                            // Without a SelectArea section only the position is reset. The frame
                            // and focus keep their previous values.
                            uiaImageArea.SelectPositon = 0;
                        }

                        // Playback uses the IP layout, while the parent count below uses the sent
                        // layout, the same split as in the layout case.
                        modeTypeIP = AreaModeToAreaModeIP(modeType);
                        uiaImageArea.ParentImageCount = AreaModeToScreenCnt(modeType);
                        // Starts the slots at playTime in PlayMode.Play.
                        uiaImageArea.StartPlayIPMultitudeImage(modeTypeIP, playImageList, playTime, PlayMode.Play);
                    }
                    // The braces keep screenCount, playTime and the other play locals local to
                    // this case.
                    break;

                #endregion

                #region エリア停止依頼

                // Three codes share the stop handling. The payload is "x,y,networkErrorStatus"
                // with an optional fourth field. The presence of that fourth field, whatever its
                // value, turns stopOption on.
                case 52:
                case 65:
                case 66:
                    {
                        // Three or four fields. The fourth field's value is never parsed.
                        str = msgData.Split(',');
                        if (str.Length != 3 && str.Length != 4)
                        {
                            break;
                        }

                        // Off unless a fourth field is present.
                        bool stopOption = false;
                        if (str.Length == 4)
                        {
                            stopOption = true;
                        }

                        // Fields 0 and 1 are passed as the first two arguments, and field 2 is
                        // cast to NetworkErrorStatus. All three must be numeric.
                        uiaImageArea.StopArea(int.Parse(str[0]), int.Parse(str[1]), (NetworkErrorStatus)int.Parse(str[2]), stopOption);

                        // 顔認証オプション有効時は顔枠を削除
                        if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.FaceMatch) &&
                            PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) &&
                            _LiveMonitorIdx == 10)
                        {
                            // This face-frame removal does not check FaceDetectStartFlg, unlike
                            // the replay case's clear.
                            uiaImageArea.DeleteFaceFrame();
                        }
                    }
                    // Ends the shared area-stop case.
                    break;

                #endregion

                #region コントローラ Pan/Tilt 開始

                // Starts controller pan/tilt. The payload has 6 fields: mode, area, pan speed,
                // tilt speed, zoom speed and a free-text control parameter.
                case 53:
                    {
                        // Exactly six fields. The free-text control parameter therefore cannot
                        // contain a comma.
                        str = msgData.Split(',');
                        if (str.Length != 6)
                        {
                            break;
                        }

                        modeType = (AreaModeType)int.Parse(str[0]);
                        screenNo = int.Parse(str[1]);
                        // The speeds are passed on as parsed, with no range check here.
                        int panSpeed = int.Parse(str[2]);
                        int tiltSpeed = int.Parse(str[3]);
                        int zoomSpeed = int.Parse(str[4]);
                        // Kept as text and passed through without parsing.
                        string controlParam = str[5];
                        // パラメータ展開
                        childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                        // 不正なパラメータはチェック
                        if (childNo == -1)
                        {
                            break;
                        }
                        // Starts controller pan/tilt on the resolved area with all three speeds.
                        uiaImageArea.ControllerCameraPanTiltStart(childNo, panSpeed, tiltSpeed, zoomSpeed, controlParam);
                    }
                    // Ends the braced controller start case.
                    break;

                #endregion

                #region コントローラ Pan/Tilt 終了

                // Controller pan/tilt end, with the standard two-field payload.
                case 54:
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Ends the movement started by the controller start case.
                    uiaImageArea.ControllerCameraPanTiltEnd(childNo);
                    break;

                #endregion

                #region 直接高速再生設定

                // Direct fast play. Field 0 equal to 1 turns it on, and field 1 is the speed.
                // Secondary windows stop instead.
                case 55:
                    {
                        // Direct fast play is set in the main window only.
                        if (_LiveMonitorIPIdx != 0)
                        {
                            // Secondary windows stop their areas.
                            uiaImageArea.StopAllArea();
                            break;
                        }

                        str = msgData.Split(',');
                        // Exactly two fields.
                        if (str.Length != 2)
                        {
                            break;
                        }

                        bool fastPlay = false;
                        // Only 1 turns fast play on. 0, 2 or any other number turns it off.
                        if (int.Parse(str[0]) == 1)
                        {
                            fastPlay = true;
                        }
                        else
                        {
                            fastPlay = false;
                        }
                        // The speed is passed as parsed, whether fast play is on or off.
                        int fastPlaySpeed = int.Parse(str[1]);
                        // Both values go to DirectFastPlaySetting together.
                        DirectFastPlaySetting(fastPlay, fastPlaySpeed);
                    }
                    // Ends the fast-play case.
                    break;

                #endregion

                #region カメラステータス情報取得要求

                // Queries camera status for the selected area's equipment. Field 0 equal to 0
                // selects the false variant of GetCameraStatus, and any other value selects the
                // true variant.
                case 67:
                    {
                        // A selected area is required, because the query uses the selected area's
                        // equipment.
                        if (!(uiaImageArea.SelectFrame))
                        {
                            break;
                        }

                        str = msgData.Split(',');
                        // Four numeric fields, all parsed before the query runs.
                        if (str.Length != 4)
                        {
                            break;
                        }

                        // Chooses between the two GetCameraStatus variants below.
                        int statusKind = int.Parse(str[0]);
                        int statusParam1 = int.Parse(str[1]);
                        int statusParam2 = int.Parse(str[2]);
                        int statusParam3 = int.Parse(str[3]);

                        QueryCommandParameter queryParam = new QueryCommandParameter();
                        // The equipment comes from the selected area, not from the payload.
                        queryParam.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;
                        // The query runs while this message is being handled, and its
                        // CommandStatus decides the next step.
                        CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, queryParam);
                        // Only a successful query is passed on for status handling.
                        if (commandInfo.CommandStatus == CommandStatus.Success)
                        {
                            if (statusKind == 0)
                            {
                                // Kind 0 selects the false variant.
                                GetCameraStatus(commandInfo, false, statusParam1, statusParam2, statusParam3);
                            }
                            else
                            {
                                // Any nonzero kind selects the true variant.
                                GetCameraStatus(commandInfo, true, statusParam1, statusParam2, statusParam3);
                            }
                        }
                        else
                        {
                            // When the query fails the audio icon is hidden, so it does not show
                            // stale state.
                            NonDisplayAudioIcon();
                        }
                        // The local references are dropped after use.
                        queryParam = null;
                        commandInfo = null;
                    }
                    // Ends the camera-status case.
                    break;

                #endregion

                #region Aux点灯制御要求

                // AUX lamp control request.
                case WMP_MAIN_P_SET_POST_AUX_TEST_LUMPLIGHT:

                    // Requires a selected area.
                    if (!(uiaImageArea.SelectFrame))
                    {
                        break;
                    }

	                str = msgData.Split(',');
                    // Exactly seven fields.
                    if (str.Length != 7)
                    {
                        break;
                    }
                    // All seven fields are parsed, so a bad field throws here, but none of them is
                    // passed on.
                    int auxLumpUpCtrl          = int.Parse(str[0]);
                    int auxLumpEquipmentId     = int.Parse(str[1]);
                    int auxLumpDetailKind      = int.Parse(str[2]);
                    int auxLumpChannel         = int.Parse(str[3]);
                    int auxLumpCommandKind     = int.Parse(str[4]);
                    int auxLumpCommandInfoKind = int.Parse(str[5]);
                    int auxLumpBurstSetting    = int.Parse(str[6]);

                    // Ends the AUX lamp case.
                    break;
                #endregion

                #region カメラ名表示設定

                // Sets the camera name display. The fields are visible (1 means on), size and
                // position, and they apply to every area.
                case 70:
                    {
                        // Exactly three fields: visible, size and position.
                        str = msgData.Split(',');
                        if (str.Length != 3)
                        {
                            break;
                        }

                        bool textVisible = false;
                        // Only 1 makes the camera name visible.
                        if (int.Parse(str[0]) == 1)
                        {
                            textVisible = true;
                        }
                        else
                        {
                            textVisible = false;
                        }
                        // Size and position are passed on with no range check.
                        int textSize = int.Parse(str[1]);
                        int textPosition = int.Parse(str[2]);
                        // The three properties are set one after another on the area control.
                        uiaImageArea.CameraTextVisible = textVisible;
                        uiaImageArea.CameraTextSize = textSize;
                        // The position number is cast to CameraTextPositionType without a range
                        // check.
                        uiaImageArea.CameraTextPosition = (CameraTextPositionType)textPosition;
                    }
                    // Ends the camera-name display case.
                    break;

                #endregion

                #region アラーム枠設定

                // Alarm frame setting: area, layout, color and on/off flag.
                case 72:
                    {
                        str = msgData.Split(',');
                        // Exactly four fields.
                        if (str.Length != 4)
                        {
                            break;
                        }

                        // The area number is taken in the sender's full-screen numbering.
                        int alarmAreaNo = int.Parse(str[0]);
                        int alarmAreaMode = int.Parse(str[1]);
                        // The color is parsed as base-10 unsigned text, so a negative value
                        // throws.
                        uint alarmColor = Convert.ToUInt32(str[2], 10);
                        bool alarmFrameOn = false;
                        // Only 1 turns the frame on.
                        if (int.Parse(str[3]) == 1)
                        {
                            alarmFrameOn = true;
                        }
                        else
                        {
                            alarmFrameOn = false;
                        }

                        // The alarm frame is set on the child area only when it is in this window.
                        // The around-frame info is always updated with mode 1.
                        int alarmChildNo = FullAreaNoToChildLayoutNo((AreaModeType)alarmAreaMode, alarmAreaNo);
                        // Set only for an area shown in this window.
                        if (alarmChildNo != -1)
                        {
                            // The color is passed as the parsed unsigned value.
                            uiaImageArea.SetAlarmFrame(alarmChildNo, alarmColor, alarmFrameOn);
                        }
                        // Runs even when the area is in another window, so the marker is kept in
                        // every window.
                        AroundFrameInfoSet((AreaModeType)alarmAreaMode, alarmAreaNo, alarmColor, alarmFrameOn, 1);
                    }
                    // Ends the alarm-frame case.
                    break;

                #endregion

                #region エリア選択通知

                // Tells every window which area is selected. Field 0 names the window that owns
                // the selection.
                case 73:
                // Codes 73 and 74 share this handling.
                case 74:
                    {
                        str = msgData.Split(',');
                        // Exactly three fields: owning window, layout and area.
                        if (str.Length != 3)
                        {
                            break;
                        }

                        // Compared with this window's _LiveMonitorIPIdx to decide whether this
                        // window owns the selection.
                        int selectMonitorIdx = int.Parse(str[0]);
                        AreaModeType selectAreaMode = (AreaModeType)int.Parse(str[1]);
                        int selectAreaNo = int.Parse(str[2]);

                        // When another window owns the selection, this window drops its own frame
                        // and pan/tilt standby and marks the area through the around frame. When
                        // it owns the selection, focus handling is turned on and the around frame
                        // is cleared.
                        if (selectMonitorIdx != _LiveMonitorIPIdx)
                        {
                            // 他画面で選択された場合は選択解除
                            m_focusProc = false;
                            // Standby is turned off and the frame dropped only if a frame was
                            // showing.
                            if (uiaImageArea.SelectFrame)
                            {
                                // Pan/tilt standby is turned off before the frame is hidden.
                                uiaImageArea.Asr500PanTiltStandbyOff();
                                uiaImageArea.SelectFrame = false;
                                // Logs that this window released its frame.
                                APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WMP_MAIN_P_AREA_SELECT(selectframe=false)");
                            }
                            // Marks the other window's selection here. A -1 result clears the
                            // marker.
                            if (AroundFrameInfoSet(selectAreaMode, selectAreaNo, 0, true, 0) == -1)
                            {
                                uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                            }
                        }
                        else
                        {
                            // This window owns the selection, so it takes focus handling.
                            m_focusProc = true;
                            // The marker is cleared, because the real frame is shown here.
                            uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                        }

                        // PC-MORオプション有効時は学習状態を本体へ通知
                        if (!ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.PCMOR))
                        {
                            // Without the PC-MOR option no learning state is reported.
                            break;
                        }

                        IVideoActiveX selectVideoActiveX;
                        // The player is looked up at the current selection. A null player means
                        // nothing is reported.
                        uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out selectVideoActiveX);
                        if (selectVideoActiveX == null)
                        {
                            // Ends the case when there is no player to read a learning state from.
                            break;
                        }

                        // Code 9 tells the main application that the value is the PC-MOR learning
                        // state of the selected player.
                        ReturnInfo learnInfo = new ReturnInfo(9, selectVideoActiveX.PCMORLearnStat, 0, null, null);

                        // Nothing is sent unless the main application's remote object is
                        // registered.
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                        {
                            ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(learnInfo);
                        }
                    }
                    // Ends the selection-notice case.
                    break;

                #endregion

                #region カメラコントロール オートバックフォーカス

                // Auto back focus, with the standard two-field payload.
                case 75:
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Applied to the resolved area.
                    uiaImageArea.OperatesCameraAutoBackFocus(childNo);
                    break;

                #endregion

                #region カメラコントロール スーパーダイナミック ON

                // Super dynamic on, with the standard payload.
                case 76:
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Applied to the resolved area.
                    uiaImageArea.OperatesCameraSuperDynamicON(childNo);
                    break;

                #endregion

                #region カメラコントロール スーパーダイナミック OFF

                // Super dynamic off, with the standard payload.
                case 77:
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Applied to the resolved area.
                    uiaImageArea.OperatesCameraSuperDynamicOFF(childNo);
                    break;

                #endregion

                #region カメラコントロール 補正 ON

                // Compensation on, with three fields.
                case 78:
                    {
                        str = msgData.Split(',');
                        if (str.Length != 3)
                        {
                            break;
                        }

                        modeType = (AreaModeType)int.Parse(str[0]);
                        screenNo = int.Parse(str[1]);
                        // パラメータ展開
                        childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                        // 不正なパラメータはチェック
                        if (childNo == -1)
                        {
                            break;
                        }
                        // The third field is passed as text, not parsed.
                        string compensationOn = str[2];
                        uiaImageArea.OperatesCameraCompensationOn(childNo, compensationOn);
                    }
                    break;

                #endregion

                #region カメラコントロール 補正 OFF

                // Compensation off, with three fields.
                case 79:
                    {
                        str = msgData.Split(',');
                        if (str.Length != 3)
                        {
                            break;
                        }

                        modeType = (AreaModeType)int.Parse(str[0]);
                        screenNo = int.Parse(str[1]);
                        // パラメータ展開
                        childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                        // 不正なパラメータはチェック
                        if (childNo == -1)
                        {
                            break;
                        }
                        // The third field is passed as text.
                        string compensationOff = str[2];
                        uiaImageArea.OperatesCameraCompensationOff(childNo, compensationOff);
                    }
                    break;

                #endregion

                #region カメラコントロール 補正値設定

                // Compensation value setting, with three fields.
                case 151:
                    {
                        str = msgData.Split(',');
                        if (str.Length != 3)
                        {
                            break;
                        }

                        modeType = (AreaModeType)int.Parse(str[0]);
                        screenNo = int.Parse(str[1]);
                        // パラメータ展開
                        childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                        // 不正なパラメータはチェック
                        if (childNo == -1)
                        {
                            break;
                        }
                        // The value is passed as text, so its format is not checked here.
                        string compensationValue = str[2];
                        uiaImageArea.OperatesCameraSetCompensationValue(childNo, compensationValue);
                    }
                    // Ends the compensation-value case.
                    break;

                #endregion

                #region 再生継続コマンド送信

                // Sends the play-continue command directly. A value of -1 for mode or speed means
                // there is nothing to send, and only the trace is written.
                case 1899:
                    {
                        str = msgData.Split(',');
                        // Exactly three fields.
                        if (str.Length != 3)
                        {
                            break;
                        }

                        modeType = (AreaModeType)int.Parse(str[0]);
                        screenNo = int.Parse(str[1]);
                        childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);
                        int continueMode = int.Parse(str[1]);
                        int continueSpeed = int.Parse(str[2]);
                        // The play equipment ID is read only to be written to the trace below.
                        int playEquipmentID = uiaImageArea.GetPlayEquipmentID();
                        if (continueMode != -1 && continueSpeed != -1)
                        {
                            uiaImageArea.SendCommandAfterPlayContinue(continueMode, continueSpeed);
                        }
                        // Written whether or not a command was sent.
                        APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.WndProc.WM_MAIN_P_PLAY_CONTINUE unifiedEquipmentID_Continue = " + playEquipmentID + " , mode = " + continueMode + " , speed = " + continueSpeed);
                    }
                    // Ends the play-continue send case.
                    break;

                #endregion

                #region カメラコントロール プライバシーモード ON

                // Privacy mode on, with the standard payload.
                case 83:
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Applied to the resolved area.
                    uiaImageArea.OperatesCameraPrivacyModeOn(childNo);
                    break;

                #endregion

                #region カメラコントロール プライバシーモード OFF

                // Privacy mode off, with the standard payload.
                case 84:
                    str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // Applied to the resolved area.
                    uiaImageArea.OperatesCameraPrivacyModeOff(childNo);
                    break;

                #endregion

                #region ムービーセレクト依頼（アラーム履歴サマリ表示機能連動）

                // Plays a clip from the alarm history summary, in the main window only. The date,
                // status, pre-record mode and times are used only when exactly 15 fields arrive.
                // With any count from 4 to 14, playback starts with a null time and zero values.
                case WM_MSGMENU_MIVIE_VIEW:
                    {
                        // Movie playback runs in the main window only.
                        if (_LiveMonitorIPIdx != 0)
                        {
                            break;
                        }

                        // Built before the field count is checked.
                        ImageInfo imageObj = new ImageInfo();
                        str = msgData.Split(',');
                        // At least four fields are needed: equipment, channel, camera and one
                        // more.
                        if (str.Length <= 3)
                        {
                            break;
                        }

                        // Both stay 0 unless all 15 fields arrive.
                        int mePrerecMode = 0;
                        int meTimes = 0;
                        imageObj.equipmentID = int.Parse(str[0]);
                        imageObj.equipmentName = this.GetEquipmentName(imageObj.equipmentID);
                        imageObj.equipmentType = this.GetEquipmentType(imageObj.equipmentID);
                        // The channel is taken from the payload, as in search playback.
                        imageObj.cameraCH = int.Parse(str[1]);
                        imageObj.cameraID = int.Parse(str[2]);
                        imageObj.cameraName = this.GetCameraName(imageObj.cameraID);
                        imageObj.type = COMMAND_TYPE_LIVE;
                        imageObj.iconType = EquipmentManager.Instance.GetInfo(imageObj.equipmentID, "IconType");
                        imageObj.additionImageInfo.alarmMessage = "";
                        imageObj.getTarget = 0;

                        // Reset to null so a payload without a date starts with no time.
                        messageMenuDateTime = null;
                        // Only the exact 15-field form carries the date, status, pre-record mode
                        // and times.
                        if (str.Length == 15)
                        {
                            isSummerTime = false;
                            // Only exactly "0" means summer time is off.
                            if (str[11] != "0")
                            {
                                isSummerTime = true;
                            }
                            // Date fields 3 to 9 and offset field 10, the same layout as search
                            // playback.
                            messageMenuDateTime = new AsDateTime(DateTime.Parse(str[3] + "/"
                                                                             + str[4] + "/"
                                                                             + str[5] + " "
                                                                             + str[6] + ":"
                                                                             + str[7] + ":"
                                                                             + str[8] + "."
                                                                             + str[9], CultureInfo.InvariantCulture),
                                                                  Int32.Parse(str[10]),
                                                                  isSummerTime);
                            // Status is read from the payload only in this form. Otherwise the
                            // default from the top of the method is used.
                            status = (SdSearchStatus)int.Parse(str[12]);
                            mePrerecMode = int.Parse(str[13]);
                            // Field 14 is parsed as meTimes.
                            meTimes = int.Parse(str[14]);
                        }
                        // Everything is stopped and cleared, and the layout is set to a single
                        // area before the edge clip starts.
                        uiaImageArea.StopAllArea();
                        // Clear follows the stop, so no stream is still running when the layout is
                        // reset.
                        uiaImageArea.Clear();
                        // The window is forced to one area before the movie starts.
                        uiaImageArea.AreaMode = AreaModeType.OneMode;
                        // Starts the clip with 0 as the fourth argument and the pre-record mode
                        // and times read above.
                        uiaImageArea.StartPlaySingularImageForEdge(imageObj, messageMenuDateTime, status, 0, mePrerecMode, meTimes);
                    }
                    // Ends the movie-view case.
                    break;
            
                #endregion

                #region 再生依頼

                // Playback control for edge recordings. Fields 0 to 3 are always read. A time is
                // built from fields 4 to 12 only when there are exactly 13 fields, and otherwise
                // it is null.
                case WM_EDGEMENU_REPLAY:
                    {
                        // Edge playback control runs in the main window only.
                        if (_LiveMonitorIPIdx != 0)
                        {
                            break;
                        }

                        str = msgData.Split(',');
                        // At least five fields are required.
                        if (str.Length <= 4)
                        {
                            break;
                        }

                        // Convert.ToInt32 throws on text that is not numeric, the same as
                        // int.Parse.
                        int mePrerecMode = Convert.ToInt32(str[0]);
                        int meTimes = Convert.ToInt32(str[1]);
                        int meParam1 = Convert.ToInt32(str[2]);
                        int meParam2 = Convert.ToInt32(str[3]);

                        // Null unless all 13 fields arrive.
                        messageMenuDateTime = null;
                        if (str.Length == 13)
                        {
                            isSummerTime = false;
                            // Field 12 is the summer-time flag. Only exactly "0" means off.
                            if (str[12] != "0")
                            {
                                isSummerTime = true;
                            }
                            // Date fields 4 to 10 and offset field 11.
                            messageMenuDateTime = new AsDateTime(DateTime.Parse(str[4] + "/"
                                                                             + str[5] + "/"
                                                                             + str[6] + " "
                                                                             + str[7] + ":"
                                                                             + str[8] + ":"
                                                                             + str[9] + "."
                                                                             + str[10], CultureInfo.InvariantCulture),
                                                                  Int32.Parse(str[11]),
                                                                  isSummerTime);
                        }
                        // The four control values and the optional time go to PlayControlForEdge
                        // together.
                        uiaImageArea.PlayControlForEdge(mePrerecMode, meTimes, meParam1, meParam2, messageMenuDateTime);
                    }
                    // Ends the edge replay case.
                    break;

                #endregion

                #region SD記録開始

                // SD recording start and stop take the usual "areaMode,fullAreaNo" payload.
                case WMP_MSG_SDCARD_RECORD_START:

                    // The standard two-field payload.
                    str = msgData.Split(',');

                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // An area in another window is left to that window.
                    if (childNo == -1)
                    {
                        break;
                    }

                    // Starts SD recording on the resolved area.
                    uiaImageArea.OperatesCameraSDRedcordingStart(childNo);
                    break;
                #endregion

                #region SD記録停止

                // Stops SD recording, with the same payload rules.
                case WMP_MSG_SDCARD_RECORD_STOP:

                    str = msgData.Split(',');

                    if (str.Length != 2)
                    {
                        break;
                    }

                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    if (childNo == -1)
                    {
                        break;
                    }

                    // Stops recording on the resolved area.
                    uiaImageArea.OperatesCameraSDRedcordingStop(childNo);
                    break;
                #endregion

                #region 全体画面表示要求
                // Full-screen status request. The payload must be empty.
                case VIEW_FULLSCREEN:
                    // ダミーのパラメーター
                    if (msgData != "")
                    {
                        // Any text in the payload ends the case without action.
                        break;
                    }
                    // Runs only for an empty payload.
                    GetStatusForFullScreen();
                    break;
                #endregion

                #region 選択エリア変更要求

                // Changes the selected area. An empty payload is ignored.
                case WMP_MAIN_D_ALL_SELECT_START:

                    // An empty payload carries no position, so nothing changes.
                    if (msgData == "")
                    {
                        break;
                    }

                    // When the area control refuses the new position, the window is not brought to
                    // the front.
                    int imagePosition = Convert.ToInt32(msgData);

                    // A false result leaves the window where it is.
                    if (!uiaImageArea.ChangeSelectArea(imagePosition))
                    {
                        break;
                    }
                    // The window is brought to the front only after the area control accepts the
                    // change.
                    this.Activate();
                    // Ends the selection-change case.
                    break;
                #endregion

                #region 指定カメラを検索で使用するために保持する（ブロードキャストで送られる）

                // Holds a camera ID for later use. An empty payload is ignored.
                case WMP_MAIN_P_LIVE_SELECT_PLAY:

                    // An empty payload is ignored before the conversion.
                    if (msgData == "")
                    {
                        break;
                    }

                    // This only stores the camera ID, and nothing is played.
                    _selectCameraID = Convert.ToInt32(msgData);
                    // Ends the camera-hold case.
                    break;
                #endregion

                #region PC-MOR 起動要求
                case MSG_MAIN_SEND_PLAY_STATUS_TOP:
                    {
                        // An empty payload is ignored.
                        if (msgData == "")
                        {
                            break;
                        }

                        // Any nonzero value means PC-MOR is active.
                        int pcmorActiveForVideoAndKijoiryou = Convert.ToInt32(msgData);
                        // Convert.ToBoolean of an int gives true for any nonzero value. For
                        // example, 2 gives true and 0 gives false.
                        bool pcmorIsActive = Convert.ToBoolean(pcmorActiveForVideoAndKijoiryou);

                        // The flag is stored before the checks, which read it back below.
                        uiaImageArea.PCMORCheckFlag = pcmorIsActive;

                        // Positions of the areas in the current layout. A null result skips both
                        // loops.
                        int[] areaNoForPCMOR = this.uiaImageArea.GetAreaNo(this.uiaImageArea.AreaMode);
                        // When PC-MOR becomes active, playback resumes on the first paused area
                        // found. The thread then sleeps for PC_MOR_GET_IMAGE_WAIT_TIME so images
                        // are available before the checks below. This blocks the UI thread for
                        // that wait.
                        if (pcmorIsActive && areaNoForPCMOR != null)
                        {
                            // Only the first paused area triggers a resume.
                            foreach (var areaPosition in areaNoForPCMOR)
                            {
                                //ポーズ状態なら再生再開
                                if (uiaImageArea.CheckPlayStatusPausing(uiaImageArea.AreaImageData[areaPosition].imageInfo.equipmentID))
                                {
                                    // StartPlay takes no area argument.
                                    this.uiaImageArea.StartPlay();
                                    // The wait happens once, even if several areas were paused.
                                    System.Threading.Thread.Sleep(PCMORComponent.Instance.PC_MOR_GET_IMAGE_WAIT_TIME);
                                    // Leaves after the first resume, so at most one wait happens.
                                    break;
                                }
                            }
                        }

                        // Areas are sorted into result buckets. Bucket 0 holds areas whose start
                        // failed (nonzero return). Bucket 1 holds areas with an unsupported image
                        // format. Bucket 2 holds areas with an unsupported resolution.
                        Dictionary<int, List<int>> info = new Dictionary<int, List<int>>()
                        {
                            {0, new List<int>()},
                            {1, new List<int>()},
                            {2, new List<int>()}
                        };

                        // A null area list skips the checks, and with every bucket empty nothing
                        // is reported.
                        if (areaNoForPCMOR != null)
                        {
                            IVideoActiveX uiaPlayerForPCMOR;
                            foreach (var areaPosition in areaNoForPCMOR)
                            {
                                // A null player means the area cannot be used for PC-MOR and is
                                // skipped without a bucket.
                                this.uiaImageArea.CheckCroppingAreaEnable(areaPosition, out uiaPlayerForPCMOR);
                                if (uiaPlayerForPCMOR != null)
                                {
                                    // The format and resolution checks run only when PC-MOR is
                                    // active. When inactive, the start is tried directly.
                                    if (this.uiaImageArea.PCMORCheckFlag == true)
                                    {
                                        //画像フォーマットと解像度チェックを行い起動不可状態を判断
                                        if (!PCMORComponent.Instance.CheckPCMORConditionFromImageFormat(uiaPlayerForPCMOR))
                                        {
                                            // A format failure skips the start for that area. A
                                            // resolution failure is recorded but the start is
                                            // still tried, so an area can appear in both bucket 2
                                            // and bucket 0.
                                            info[1].Add(areaPosition);
                                            // Skips the start call for this area.
                                            continue;
                                        }
                                        else
                                        {
                                            // Resolution is checked only after the format passes.
                                            if (!PCMORComponent.Instance.CheckPCMORConditionFromResolution(uiaPlayerForPCMOR))
                                            {
                                                // Recorded, but the start below is still tried.
                                                info[2].Add(areaPosition);
                                            }
                                        }
                                    }

                                    //再生処理実行
                                    if (this.uiaImageArea.StartPCMOR(uiaPlayerForPCMOR, uiaPlayerForPCMOR.CameraId) != 0)
                                    {
                                        // A failed start is recorded for the report.
                                        info[0].Add(areaPosition);
                                        continue;
                                    }
                                }
                            }
                        }

                        // Each bucket with entries is reported as code 11, with the bucket number
                        // and the area positions. No report is sent when every area started, and
                        // none when the main application's remote object is not registered.
                        if (info[0].Count > 0)
                        {
                            // Code 11 with bucket 0 and the failed positions.
                            ReturnInfo res = new ReturnInfo(11, 0, 0, null, info[0].ToArray());

                            // Nothing is sent unless the remote object is registered.
                            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                            {
                                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(res);
                            }
                        }

                        // The format bucket is reported as its own message.
                        if (info[1].Count > 0)
                        {
                            // Code 11 with bucket 1.
                            ReturnInfo res = new ReturnInfo(11, 1, 0, null, info[1].ToArray());

                            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                            {
                                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(res);
                            }
                        }

                        // The resolution bucket is reported last.
                        if (info[2].Count > 0)
                        {
                            // Code 11 with bucket 2.
                            ReturnInfo res = new ReturnInfo(11, 2, 0, null, info[2].ToArray());

                            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                            {
                                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(res);
                            }
                        }
                    }
                    // Ends the PC-MOR start case.
                    break;

                #endregion

                #region PC-MOR 全エリア起動可否チェック

                // Checks whether PC-MOR can run on every area.
                case MSG_MAIN_P_AREA_CHECK:

                    // This check runs only in the main window and only when the payload is not
                    // empty.
                    if (msgData == "" || _LiveMonitorIPIdx != 0)
                    {
                        break;
                    }

                    // The payload only has to be non-empty. Its value is not read.
                    this.uiaImageArea.CheckPCMORAllAreaEnable();

                    // Ends the all-area check case.
                    break;

                #endregion

                #region カメラコントロール ワイパー起動要求 

                // Wiper start carries the wiper control type as its third field.
                case 160:
                    {
                        // Exactly three fields. The third is the wiper control type.
                        str = msgData.Split(',');
                        if (str.Length != 3)
                        {
                            break;
                        }

                        modeType = (AreaModeType)int.Parse(str[0]);
                        screenNo = int.Parse(str[1]);
                        // Cast to WiperCtrlType without a range check.
                        WiperCtrlType wiper = (WiperCtrlType)int.Parse(str[2]);
                        // パラメータ展開
                        childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                        // 不正なパラメータはチェック
                        if (childNo == -1)
                        {
                            break;
                        }
                        // ワイパー起動要求
                        uiaImageArea.OperatesCameraWiperStart(childNo, wiper);
                    }
                    // Ends the wiper start case.
                    break;
                #endregion

                #region カメラコントロール ワイパー停止要求

                // Wiper stop, with the standard two-field payload.
                case 161:

	                str = msgData.Split(',');
                    if (str.Length != 2)
                    {
                        break;
                    }
                    modeType = (AreaModeType)int.Parse(str[0]);
                    screenNo = int.Parse(str[1]);
                    // パラメータ展開
                    childNo = FullAreaNoToChildLayoutNo(modeType, screenNo);

                    // 不正なパラメータはチェック
                    if (childNo == -1)
                    {
                        break;
                    }
                    // ワイパー停止要求
                    uiaImageArea.OperatesCameraWiperStop(childNo);
                    // Ends the wiper stop case.
                    break;
                #endregion

                // Codes not listed here are ignored.
                default:
                    // Ignoring unlisted codes means a new request code has no effect until a case
                    // is added for it.
                    break;
            }
        }
    }
}
