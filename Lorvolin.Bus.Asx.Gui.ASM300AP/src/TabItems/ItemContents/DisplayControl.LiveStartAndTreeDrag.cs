/*
 * Handles the live image grid of 64 areas in response to equipment clicks, drag-swaps and
 * tree-view drags. StartLiveForEquipmentAndPosition places an equipment's cameras into areas.
 * StartLiveForSwap exchanges the cameras of two areas. tvwEquipmentsTree_MouseMove turns a tree
 * node into an EquipmentModel and starts a drag that carries it. The two start methods change the
 * shared area table, selected area, area mode and play state. They set DisposeDataMode on the
 * controller event manager at the start and clear it at the end, stop timers, audio and cropping
 * before reassigning areas, notify the server through LiveIP_Assist.WcfCtl, and finally reload
 * timeline data and reapply the area mode.
 */
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Animation;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using EquipmentModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel;
using LogLevel = Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    //===========================================================
    /// <summary>メインフォーム クラス</summary>
    public partial class DisplayControl : WcfCall
    {
        #region Public メソッド

        /// <summary>指定した機器＆位置の画面を起動する</summary>
        public void StartLiveForEquipmentAndPosition(EquipmentModel eq, int position)
        {
            APLog.Print("MainForm", LogLevel.DEBUG , $"StartLiveForEquipmentAndPosition() position = {position}");
            // Only models that are not type 1 and have no cameras return here; a type 1 model with
            // an empty camera list still goes through the whole stop-and-refresh sequence below.
            // Because this return comes before DisposeDataMode is set, nothing needs resetting.
            if ((eq.EquipmentType != 1) && (eq.CameraList.Count == 0))
            {
                APLog.Print("MainForm", LogLevel.DEBUG, $"StartLiveForEquipmentAndPosition() No Camera.");
                return;
            }

            // DisposeDataMode stays true while the areas are rebuilt and is set back to false as
            // the last step of this method.
            if (_owner.cu950Control.cu950ControllerEventManager != null)
            {
                _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
            }

            //制御用タイマー停止
            StopControlTimer();

            //Live画面通報 停止
            StopImageAreaReportEntry();

            // 音声停止
            LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.EXTRACTIONAUDIOTYPE_AREACHANGE, "0");

            // Cropping停止
            LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.CROPPINGAREATYPE_OFF, "0");

            //ライブモードIＰクライアントの現在選択しているグループをクリア
            _owner._commonData._lastGroupID = 0;

            //ライブモードIP クライアントマイクダウン処理
            if (_owner._commonData.cameraControlPanelPage == 2 || _owner._commonData.cameraControlPanelPage == 3)
            {
                // The mic-return click handler is called directly with null sender and args, and
                // only when the camera control panel is on page 2 or 3.
                _owner.commonControl.picMicReturn_MouseClick(null, null);
            }

            // The area mode is read before any area changes, and this value is what the
            // single-camera LiveStartNty call receives.
            int areaMode = (int)_owner._commonData._areaMode;
            int equipmentID = eq.EquipmentId;
            int eqType = eq.EquipmentType;
            // Maps each equipment ID to the camera IDs placed in this pass; it is read only by the
            // operation-log loop at the end.
            var same = new Dictionary<int, List<int>>();

            // Type -1 is the folder model built by tvwEquipmentsTree_MouseMove. The loop takes the
            // equipment ID and type from the first camera whose equipment has type 0. If no camera
            // has type 0, the values from the last camera are kept. The resulting equipmentID is
            // the one later passed to PlayContinue.
            if (eq.EquipmentType == -1)
            {
                foreach (var cam in eq.CameraList)
                {
                    equipmentID = cam.Value.EquipmentId;
                    eqType      = this.getEquipmentModelInfo(cam.Value.EquipmentId).EquipmentType;
                    if (this.getEquipmentModelInfo(cam.Value.EquipmentId).EquipmentType == 0)
                    {
                        break;
                    }
                }
            }

            // カメラ数分ループ

            var areas = new List<int>();

            // A single camera, or a camera-select display, targets exactly one area. In one-area
            // mode that is the current selected area; in other modes it is the clicked position.
            if ((eq.CameraList.Count == 1) || GetCameraSelectDisplay())
            {
                if (_owner._commonData._areaMode == AreaModeType.OneArea)
                {
                    areas.Add(_owner._commonData._selectArea);
                }
                else
                {
                    areas.Add(position);
                }
            }
            else
            {
                // Otherwise every area of the current mode is a candidate, and areas numbered
                // below the clicked position are removed. Example: candidates 0,1,2,3 with
                // position 2 leave 2 and 3, so filling starts at the clicked cell and moves
                // rightward.
                areas = GetLiveIPAreas(_owner._commonData._areaMode);

                // クロス検索で「表示」から選択した場合、クリックしたセルが選択セルより右に位置していた場合は、
                // クリックした左のセルから設定が開始されている。その場合は抜ける。
                // ※クロス検索で「表示」から選択した場合は、全画面とMIXモードを想定しているが、クリックしたセルより右側を設定するという考えを防ぐ処理追加。
                var del = new List<int>();
                foreach (int area in areas)
                {
                    if (area < position)
                    {
                        del.Add(area);
                    }
                }
                foreach (int area in del)
                {
                    areas.Remove(area);
                }
            }

            var registeredAreas = new List<int>(); // 既存クリアした画面管理リスト
            // Each non-panorama camera (CompressType 4 is skipped) is first cleared from any area
            // that already shows it, then put into the lowest remaining candidate area. Example:
            // candidates 2 and 3 with cameras A, B and C put A in 2 and B in 3. The loop then
            // stops, so C is neither placed nor logged.
            foreach (var cam in eq.CameraList)
            {
                // カメラがパノラマ以外なら
                if (cam.Value.CompressType != 4)
                {
                    int iEquipmentID = cam.Value.EquipmentId;
                    int iCameraID = cam.Value.CameraId;
                    int iCameraCH = cam.Value.ChannelId;
                    string iCameraName = cam.Value.CameraName;

                    // 表示領域を空白に再設定し、静止画、顔照合情報をクリア
                    for (int i = 0; i < 64; i++)
                    {
                        // Every one of the 64 areas is checked, so a camera that appears in
                        // several areas is cleared from all of them. The server gets
                        // AreaClearSearchNty for each area before its fields are reset.
                        if (_owner._commonData._areaInfo[i].imageInfo.cameraID == iCameraID)
                        {
                            // 初期化前に、領域指定クリア通知
                            LiveIP_Assist.WcfCtl.AreaClearSearchNty((int)_owner._commonData._areaMode, i);

                            // 初期化
                            _owner._commonData._areaInfo[i].imageInfo.equipmentID = 0;
                            _owner._commonData._areaInfo[i].imageInfo.equipmentName = string.Empty;
                            _owner._commonData._areaInfo[i].imageInfo.equipmentType = 0;
                            _owner._commonData._areaInfo[i].imageInfo.cameraID = 0;
                            _owner._commonData._areaInfo[i].imageInfo.cameraCH = 0;
                            _owner._commonData._areaInfo[i].imageInfo.cameraName = string.Empty;
                            _owner._commonData._areaInfo[i].imageInfo.type = "NW";
                            _owner._commonData._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = string.Empty;
                            _owner._commonData._areaInfo[i].imageInfo.iconType = string.Empty;
                            _owner._commonData._areaInfo[i].imageInfo.getTarget = 0;    // 顔照合対象
                        }
                    }

                    // 表示領域にカメラを設定し、ライブ表示を行う
                    for (int i = 0; i < 64; i++)
                    {
                        // Areas are scanned in ascending order, and the break below stops after
                        // the first match, so each camera takes exactly one area: the lowest index
                        // still in the candidate list.
                        if(areas.Contains(i))
                        {
                            CameraModel camera = null;

                            _owner._commonData._areaInfo[i].imageInfo.equipmentID = iEquipmentID;
                            _owner._commonData._areaInfo[i].imageInfo.equipmentName = GetEquipmentName(iEquipmentID);
                            _owner._commonData._areaInfo[i].imageInfo.equipmentType = GetEquipmentType(iEquipmentID);
                            _owner._commonData._areaInfo[i].imageInfo.cameraID = iCameraID;
                            _owner._commonData._areaInfo[i].imageInfo.cameraCH = iCameraCH;
                            _owner._commonData._areaInfo[i].imageInfo.cameraName = iCameraName;
                            _owner._commonData._areaInfo[i].imageInfo.type = "NW";
                            _owner._commonData._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = string.Empty;
                            _owner._commonData._areaInfo[i].imageInfo.getTarget = 0;    // 顔照合対象

                            // When GetEquipmentID returns 0 for the camera, the icon is left
                            // blank. Otherwise the icon type comes from EquipmentManager. The
                            // face-match flag is copied from the database camera record only when
                            // GetCameraInfo returns 0; on any other result it stays at the 0 set
                            // above.
                            if (GetEquipmentID(iCameraID) == 0)
                            {
                                // 全チャンネルブランク
                                _owner._commonData._areaInfo[i].imageInfo.iconType = string.Empty;
                            }
                            else
                            {
                                _owner._commonData._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(iEquipmentID, nameof(EquipmentModel.IconType));


                                // 顔照合対象のカメラかどうか判定します
                                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_owner._commonData._areaInfo[i].imageInfo.cameraID, ref camera) == 0)
                                    _owner._commonData._areaInfo[i].imageInfo.getTarget = camera.GetTarget;
                            }

                            // Taking the area out of the candidate list makes the next camera go
                            // to the next free area. The emptiness check below relies on this list
                            // shrinking.
                            areas.Remove(i);
                            registeredAreas.Add(i);

                            break;
                        }
                    }

                    // The camera is recorded for the operation log even when no candidate area was
                    // left for it. This happens when the candidate list was empty from the start.
                    if (!same.ContainsKey(iEquipmentID))
                    {
                        same.Add(iEquipmentID, new List<int>());
                    }
                    same[iEquipmentID].Add(iCameraID);
                    // The loop ends once every candidate area has a camera, and any remaining
                    // cameras are ignored.
                    if(areas.Count ==0)
                    {
                        break;
                    }
                }
            }

            // The single-camera path sends only per-area notifications for the clicked position:
            // clear, live start with the captured area mode, and a change of the selected camera.
            if (eq.CameraList.Count == 1)
            {
                foreach (var cam in eq.CameraList)
                {
                    LiveIP_Assist.WcfCtl.AreaClearSearchNty((int)_owner._commonData._areaMode, position);

                    // 表示開始通知
                    LiveIP_Assist.WcfCtl.LiveStartNty(SvLiveStartNtyData.LiveType.LIVETYPE_BUTTON_OPERATION, areaMode, position, cam.Value.EquipmentId, cam.Value.CameraId, "");
                    LiveIP_Assist.WcfCtl.ChangeSelectAreaNty(cam.Value.CameraId);



                }

            }
            else
            {

            #region 複数表示（複数カメラを選択したある場合）
                // With several cameras, a full 64-entry layout is built and sent to the server in
                // one ImageInfoNty, instead of one live-start per area.
                var camInfos = new List<ImageAreaInfoData>();
                switch (_owner._commonData._areaMode)
                {
                    // In one-area mode only entry 0 carries data: the geometry of area 0 together
                    // with the camera of the currently selected area. All other entries are
                    // zeroed, and the selected area is then reset to 0.
                    case AreaModeType.OneArea:
                    {
                        // １分割設定のレイアウト状態
                        for (int i = 0; i < 64; i++)
                        {
                            var ImageAreaInfoData = new ImageAreaInfoData();

                            //全画面に上映したものをサーバに告知するためのセット情報↓
                            if (i == 0)
                            {
                                ImageAreaInfoData.width = _owner._commonData._areaInfo[0].width;
                                ImageAreaInfoData.height = _owner._commonData._areaInfo[0].height;
                                ImageAreaInfoData.locationX = _owner._commonData._areaInfo[0].locationX;
                                ImageAreaInfoData.locationY = _owner._commonData._areaInfo[0].locationY;
                                ImageAreaInfoData.equipmentID = _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.equipmentID;
                                ImageAreaInfoData.cameraID = _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.cameraID;
                                ImageAreaInfoData.getTarget = _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.getTarget;
                                ImageAreaInfoData.type = _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.type;
                                ImageAreaInfoData.alarmMessage = _owner._commonData._areaInfo[_owner._commonData._selectArea].imageInfo.additionImageInfo.alarmMessage;
                                camInfos.Add(ImageAreaInfoData);
                            }
                            else
                            {
                                ImageAreaInfoData.width = 0;
                                ImageAreaInfoData.height = 0;
                                ImageAreaInfoData.locationX = 0;
                                ImageAreaInfoData.locationY = 0;
                                ImageAreaInfoData.equipmentID = 0;
                                ImageAreaInfoData.cameraID = 0;
                                ImageAreaInfoData.getTarget = 0;    // 顔照合対象
                                ImageAreaInfoData.type = string.Empty;
                                ImageAreaInfoData.alarmMessage = string.Empty;
                                camInfos.Add(ImageAreaInfoData);
                            }
                        }

                        _owner._commonData._selectArea = 0;
                        break;
                    }

                    // In split modes every area's geometry and camera are copied as they stand
                    // after the assignment loop, and the clicked position becomes the selected
                    // area.
                    default:
                    {
                        for (int i = 0; i < 64; i++)
                        {
                            var ImageAreaInfoData = new ImageAreaInfoData();
                            ImageAreaInfoData.width = _owner._commonData._areaInfo[i].width;
                            ImageAreaInfoData.height = _owner._commonData._areaInfo[i].height;
                            ImageAreaInfoData.locationX = _owner._commonData._areaInfo[i].locationX;
                            ImageAreaInfoData.locationY = _owner._commonData._areaInfo[i].locationY;
                            ImageAreaInfoData.equipmentID = _owner._commonData._areaInfo[i].imageInfo.equipmentID;
                            ImageAreaInfoData.cameraID = _owner._commonData._areaInfo[i].imageInfo.cameraID;
                            ImageAreaInfoData.getTarget = _owner._commonData._areaInfo[i].imageInfo.getTarget;
                            ImageAreaInfoData.type = _owner._commonData._areaInfo[i].imageInfo.type;

                            ImageAreaInfoData.alarmMessage = _owner._commonData._areaInfo[i].imageInfo.additionImageInfo.alarmMessage;
                            camInfos.Add(ImageAreaInfoData);
                        }

                        _owner._commonData._selectArea = position;
                        break;
                    }
                }

                // The resize runs before the mutex-guarded block, so the layout is current when
                // the server is notified.
                liveMainFormIP_resize();

                    // The message mutex is held while area imaging is switched off, all areas are
                    // stopped, the new layout is sent, and imaging is switched back on. The order
                    // inside this block is the order the server receives the notifications.
                    AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);
                    LiveIP_Assist.WcfCtl.AreaImageNty(false);


                    {
                        // 表示開始通知(ライブ表示)
                        var ImageInfoData = new SvImageInfoNtyData();
                        ImageInfoData.areaMode = (int)_owner._commonData._areaMode;
                        ImageInfoData.selectArea = _owner._commonData._selectArea;
                        ImageInfoData.area = camInfos;

                        // ライブ表示中のカメラを止める
                        LiveIP_Assist.WcfCtl.StopAllAreaNty(0);

                        LiveIP_Assist.WcfCtl.ImageInfoNty(ImageInfoData);
                    }

                    LiveIP_Assist.WcfCtl.AreaImageNty(true);
                    AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);
                // Popups are sent to the back around the area refresh and brought to the front
                // again afterwards. The same sequence is repeated further down.
                popupMsgSendToBack();

                LiveIP_Assist.WcfCtl.AreaRefleshNty(true);

                popupMsgBringToFront();
                imageArea_AreaClick();
            #endregion
            }

            // 全画面表示の場合
            if (_owner._commonData._areaMode != AreaModeType.OneArea)
            {
                _owner._commonData._selectArea = position;
            }

            // カメラ（顔照合対象）をクリックした場合、GetTargetが0以外はストローク表示を行う
            if (GetCameraSelectDisplay())
            {
                _owner._commonData._selectArea = position;
                this.mnuStrokesSwitch(AreaModeType.OneArea, true);
            }

            // 再生中、再生を復帰した場合は再生を行う
            if (_owner._commonData.PlayState != PlayStateType.Pause && RegistryAssistant.Instance.PlayContiniue) {
                // 再生開始時間を再設定する
                PlayContinue(equipmentID);
            }
            else {
                _owner._commonData.PlayState = PlayStateType.Pause;
            }

            popupMsgSendToBack();

            LiveIP_Assist.WcfCtl.AreaRefleshNty(true);

            popupMsgBringToFront();

            // The timeline is reloaded over a window from one day before the display date to one
            // second before two days after it. Example: a display date of midnight on day D gives
            // midnight of D-1 through 23:59:59 of D+1.
            DateTime sd = _owner.TimeLine.DisplayDate.AddDays(-1);
            DateTime ed = _owner.TimeLine.DisplayDate.AddDays(1 + 1).AddSeconds(-1);
            StartTimeLineDataGetThread(sd, ed);
            // The current area mode is reapplied after the timeline reload starts, so the grid
            // reflects the assignments made above.
            imageArea_AreaModeChange(_owner._commonData._areaMode);

            // 操作ログ出力
            foreach (KeyValuePair<int, List<int>> lists in same)
            {
                foreach (var list in lists.Value)
                {
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", lists.Key, list);
                }
            }
            if (_owner.cu950Control.cu950ControllerEventManager != null)
            {
                _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
            }
        }

        /// <summary>
        /// 指定した機器＆位置の画面を起動する（入れ換え）</summary>
        public void StartLiveForSwap(EquipmentModel eq, int position)
        {
            APLog.Print("MainForm", LogLevel.DEBUG , $"StartLiveForEquipmentAndPosition() position = {position}");

            // Finds an area that already shows one of the equipment's non-panorama cameras. The
            // inner loop stops at the first matching area, but the outer loop goes on, so with
            // several matching cameras the last such camera decides. Example: camera A in area 5
            // and camera B in area 9 give 9.
            int newTargetArea = -1;

            foreach (var cam in eq.CameraList)
            {
                if (cam.Value.CompressType != 4)
                {
                    for (int i = 0; i < 64; i++)
                    {
                        if (_G._areaInfo[i].imageInfo.cameraID == cam.Value.CameraId)
                        {
                            newTargetArea = i;
                            break;
                        }
                    }
                }
            }

            // The method does nothing unless the dragged camera is already on screen in an area
            // other than the drop position.
            if ((newTargetArea != -1) &&
                (newTargetArea != position))
            {

                if (_owner.cu950Control.cu950ControllerEventManager != null)
                {
                    _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                }


                //制御用タイマー停止
                StopControlTimer();

                //Live画面通報 停止
                StopImageAreaReportEntry();

                // 音声停止
                LiveIP_Assist.WcfCtl.ExtractionAudioNty((SvExtractionAudioNtyData.AudioType)STROKES_SWITCH_64_TAGNO, "0");

                // Cropping停止
                LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.CROPPINGAREATYPE_OFF, "0");

                //ライブモードIＰクライアントの現在選択しているグループをクリア
                _G._lastGroupID = 0;

                //ライブモードIP クライアントマイクダウン処理
                _owner.MicSetupPanelClose(null, null);

                int iAreaMode = (int)_G._areaMode;

                // OldTargetArea is the drop position and newTargetArea is where the camera
                // currently is. The "old" IDs therefore belong to the dragged camera and the "new"
                // IDs to the camera at the drop position. All four values are read before the swap
                // below.
                int OldTargetArea = position;
                int oldEquipmentID = _G._areaInfo[newTargetArea].imageInfo.equipmentID;
                int newEquipmentID = _G._areaInfo[OldTargetArea].imageInfo.equipmentID;
                int oldCamraID = _G._areaInfo[newTargetArea].imageInfo.cameraID;
                int newCameraID = _G._areaInfo[OldTargetArea].imageInfo.cameraID;


                // 初期化前に、領域指定クリア通知
                LiveIP_Assist.WcfCtl.AreaClearSearchNty((int)_G._areaMode, OldTargetArea);
                // Both areas are cleared on the server first. Then the dragged camera is started
                // at the drop position and the displaced camera at the dragged camera's former
                // area.
                LiveIP_Assist.WcfCtl.AreaClearSearchNty((int)_G._areaMode, newTargetArea);

                // 表示開始通知
                LiveIP_Assist.WcfCtl.LiveStartNty(SvLiveStartNtyData.LiveType.LIVETYPE_BUTTON_OPERATION, iAreaMode, OldTargetArea, oldEquipmentID, oldCamraID, "");
                LiveIP_Assist.WcfCtl.LiveStartNty(SvLiveStartNtyData.LiveType.LIVETYPE_BUTTON_OPERATION, iAreaMode, newTargetArea, newEquipmentID, newCameraID, "");

                // 表示対象の受け渡し
                LiveIP_Assist.WcfCtl.ChangeSelectAreaNty(oldCamraID);

                // 通過させたカメラと、挿入されたカメラの位置を入れ替え
                LiveMonitorIP.FromMain.ImageAreaUC.ImageInfo tmp_imageinfo = _G._areaInfo[newTargetArea].imageInfo;
                _G._areaInfo[newTargetArea].imageInfo = _G._areaInfo[OldTargetArea].imageInfo;
                _G._areaInfo[OldTargetArea].imageInfo = tmp_imageinfo;

                _G._selectArea = OldTargetArea;

                popupMsgBringToFront();

                imageArea_AreaClick();

                // カメラ（顔照合対象）をクリックした場合、GetTargetが0以外はストローク表示を行う
                if (GetCameraSelectDisplay())
                {
                    _G._selectArea = position;
                    this.mnuStrokesSwitch(AreaModeType.OneArea, true);
                }

                // 再生中、再生を復帰した場合は再生を行う
                if (_G.PlayState != PlayStateType.Pause && RegistryAssistant.Instance.PlayContiniue)
                {
                    // 再生開始時間を再設定する
                    PlayContinue(oldEquipmentID);
                }
                else
                {
                    _G.PlayState = PlayStateType.Pause;
                }

                popupMsgSendToBack();

                popupMsgBringToFront();

                // The same timeline window as the click path is used: the day before the display
                // date through the end of the day after it.
                DateTime sd = _owner.TimeLine.DisplayDate.AddDays(-1);
                DateTime ed = _owner.TimeLine.DisplayDate.AddDays(1 + 1).AddSeconds(-1);
                StartTimeLineDataGetThread(sd, ed);
                imageArea_AreaClick();
                imageArea_AreaModeChange(_G._areaMode);

                // 操作ログ出力
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", oldEquipmentID, oldCamraID, _G._flgFullScreenForm);
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", newEquipmentID, newCameraID, _G._flgFullScreenForm);


                // DisposeDataMode is cleared only inside this branch, matching the only place
                // where it was set.
                if (_owner.cu950Control.cu950ControllerEventManager != null)
                {
                    _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                }
            }
        }

        /// <summary>Live画面通報（映像）停止</summary>
        public void StopImageAreaReportEntry()
        {
            // The stop runs through Dispatcher.BeginInvoke, so it is only queued, and this method
            // returns before the forms have stopped their image areas.
            APLog.PrintEx("ASM300", LogLevel.DEBUG, "Start");
            // 別スレッドによるリソース破棄明示制御前処理
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (_owner.ReportEntryForm != null)
                {
                    // Live画面通報  停止スレッド開始
                    _owner.ReportEntryForm.StopImageArea();
                }
                // The POS control is stopped only while it is visible. The report-entry form is
                // stopped whenever it exists.
                if (_owner.PosControl != null && _owner.PosControl.IsVisible)
                {
                    _owner.PosControl.StopImageArea();
                }
            }));
        }
        #endregion


        #region TreeView
        /// <summary>
        /// Turns the tree node under the mouse into an EquipmentModel, then starts a Copy drag that
        /// carries it. The same model is written to the drag-drop memory map.
        /// </summary>
        public void tvwEquipmentsTree_MouseMove(DeviceTreeViewItem tvwCommon, System.Windows.Input.MouseEventArgs e)
        {
            APLog.Print("MainForm", LogLevel.DEBUG, $"tvwEquipmentsTree_MouseMove()");


            if (tvwCommon != null)
            {
                #region 位置関連の定義

                EquipmentModel dropEqModel;

                int cameraID = tvwCommon.CameraID;
                int equipmentID = tvwCommon.EquipmentID;

                int eqID = 0;
                int camID = 0;

                // Every non-default case copies both IDs unchanged, and the all-zero case leaves
                // the zeros already set. In every case, then, eqID and camID equal the node's own
                // IDs.
                switch (true)
                {
                    case true when (cameraID == 0) && (equipmentID == 0):
                        break;
                    case true when (cameraID != 0) && (equipmentID == 0):
                        eqID = equipmentID;
                        camID = cameraID;
                        break;
                    case true when (cameraID == 0) && (equipmentID != 0):
                        eqID = equipmentID;
                        camID = cameraID;
                        break;
                    case true when (cameraID != 0) && (equipmentID != 0):
                        eqID = equipmentID;
                        camID = cameraID;
                        break;
                };

                // A camera node produces its equipment's model with this one camera added, keyed
                // by its channel ID.
                if (camID != 0)
                {
                    // カメラだったら機器を１件生成してカメラ情報を登録する
                    EquipmentModel targetEquipment = getEquipmentModelInfo(eqID);
                    CameraModel targetCamera = GetCameraInfo(camID);

                    targetEquipment.CameraList.Add(targetCamera.ChannelId, targetCamera);

                    dropEqModel = targetEquipment;
                }
                else
                {
                    // 画面表示可能な個数分格納する
                    int limit = GetLiveIPAreas(_G._areaMode).Count;

                    // An equipment node adds cameras only when the camera-info command is allowed
                    // and the database list call returns 0. Each camera must be enabled for the
                    // logged-on user by both equipment ID and camera ID. Adding stops at the area
                    // limit. When permission is refused or the call fails, the model keeps
                    // whatever camera list getEquipmentModelInfo returned.
                    if (eqID != 0)
                    {
                        // 機器
                        dropEqModel = getEquipmentModelInfo(eqID);
                        CommandInfo command;
                        PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out command);

                        if ((command != null) && (command.CommandStatus == CommandStatus.Allow))
                        {
                            var list = new Collection<CameraModel>();
                            int ret = ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(eqID, ref list);
                            if (ret == 0)
                            {
                                foreach (var camera in list)
                                {
                                    // 175363 ドラッグしたユーザーのカメラ権限を判定
                                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(CameraInfoXmlIndex.EquipmentId, camera.EquipmentId) &&
                                        PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(CameraInfoXmlIndex.CameraId, camera.CameraId))
                                    {
                                        dropEqModel.CameraList.Add(camera.ChannelId, camera);
                                        if (dropEqModel.CameraList.Count >= limit)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // フォルダー
                        dropEqModel = new EquipmentModel();
                        dropEqModel.EquipmentType = -1;
                        var temp_flat = new Dictionary<int, CameraModel>();
                        foreach (DeviceTreeViewItem child in tvwCommon.Items)
                        {
                            if (child.CameraID != 0)
                            {
                                CameraModel camera = GetCameraInfo(child.CameraID);
                                if ((camera != null) &&
                                    (!temp_flat.ContainsKey(camera.CameraId)))
                                {
                                    temp_flat.Add(camera.CameraId, camera);

                                    if (temp_flat.Count >= limit)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        // The collected cameras are re-keyed 0, 1, 2 and so on, because cameras
                        // from different equipment can share a channel ID.
                        int index = 0;
                        foreach (KeyValuePair<int, CameraModel> item in temp_flat)
                        {
                            dropEqModel.CameraList.Add(index, item.Value);
                            index++;
                        }
                    }
                }
                #endregion

                APLog.Print("MainForm", LogLevel.DEBUG, $"tvwEquipmentsTree_MouseMove() Drop Start.");

                // The WinForms cursor position is in screen coordinates, and PointFromScreen
                // converts it into the owner's coordinates.
                System.Windows.Point pt = new System.Windows.Point
                {
                    X = System.Windows.Forms.Cursor.Position.X,
                    Y = System.Windows.Forms.Cursor.Position.Y
                };
                System.Windows.Point p = _owner.PointFromScreen(pt);


                #region ドロップイベント
                int iAbsoluteTop;
                int iAbsoluteLeft;
                // The drop rectangle is the image grid's display area, with its size scaled by the
                // window view model. Example: an 800-pixel-wide grid with ScaleX 1.25 gives a
                // rectangle 1000 pixels wide. The type check uses exact type equality, so a
                // subclass of AsmWindowViewModel keeps a scale of 1.0.
                LiveIpProcessAssistant.GetProcessDisplayArea(Window.GetWindow(_owner), _owner.ImageAreaGrid, out iAbsoluteLeft, out iAbsoluteTop);

                int iProcessWidth = (int)_owner.ImageAreaGrid.ActualWidth;
                int iProcessHeight = (int)_owner.ImageAreaGrid.ActualHeight;

                System.Windows.Window win = System.Windows.Window.GetWindow(_owner);

                double scaleX = 1.0d;
                double scaleY = 1.0d;
                if ((win != null)
                && (win.DataContext != null)
                && (win.DataContext.GetType() == typeof(AsmWindowViewModel)))
                {
                    var vm = win.DataContext as AsmWindowViewModel;
                    scaleX = vm.ScaleX;
                    scaleY = vm.ScaleY;
                }
                var tmpRect = new Rectangle(iAbsoluteLeft, iAbsoluteTop, (int)(iProcessWidth * scaleX), (int)(iProcessHeight * scaleY));

                // The in-area test uses the cursor position at the moment the drag starts, not
                // where the drop ends.
                bool isPosInArea = tmpRect.Contains((int)p.X, (int)p.Y);
                // The model is written to the memory map before the drag begins. It is cleared
                // afterwards only when the drag ends with no effect or started outside the grid.
                DragDropMemoryMap.WriteMemoryMap(dropEqModel, System.Windows.Forms.DragDropEffects.Copy);


                // DoDragDrop runs in a queued dispatcher callback, so this handler returns first.
                // The effect check and the map clearing happen inside that callback once the drag
                // finishes.
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    // ドラッグ＆ドロップ開始
                    System.Windows.DragDropEffects effect = System.Windows.DragDrop.DoDragDrop(tvwCommon, dropEqModel, System.Windows.DragDropEffects.Copy);
                APLog.Print("MainForm", LogLevel.DEBUG, $"tvwEquipmentsTree_MouseMove() Drop End. Effect:{effect}, isPosInArea:{isPosInArea.ToString()}");
                if ((effect == System.Windows.DragDropEffects.None)
                    || (!isPosInArea))
                {


                    DragDropMemoryMap.ClearMemoryMap();
                }
                }));

                #endregion
            }
        }
        #endregion


    }
}
