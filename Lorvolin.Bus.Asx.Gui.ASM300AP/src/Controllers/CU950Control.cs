/*
 * Turns CU-950 controller input into commands for the live video process: joystick movement,
 * camera, group and sequence keys, display-mode keys, and single-camera functions such as auto
 * focus, night mode, wiper, presets, AUX outputs and fast play. The handlers read and write the
 * shared OperationContentData held in _G, above all _areaMode, _selectArea, PlayState and the
 * 64-slot _areaInfo table, and send notifications through LiveIP_Assist.WcfCtl. Init has to run
 * before any handler, because it supplies LiveIP_Assist and may create the event manager. A layout
 * change follows one order: stop the old streams, set the mode, resize, send the new layout, then
 * refresh and reload the timeline. The camera, group and display-mode keys hold the event
 * manager's DisposeDataMode true while the layout is rebuilt, and camera switching and
 * single-camera commands hold its JudgmentFlag false while they run.
 */
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using System;
using System.Collections.Generic;
using System.Windows;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Presetinfo = CALRIVEX.Lib.VIApi.PresetInfo;
using ImageAreaUC = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// CU-950コントロール
    /// </summary>
    public class CU950Control : WcfCall
    {
        /// <summary>
        /// クラス参照子
        /// </summary>
        private ASM300AP.FromMain.Cu950ControllerEventManager _cu950ControllerEventManager;

        /// <summary>
        /// CU-950 イベントマネージャー
        /// </summary>
        public ASM300AP.FromMain.Cu950ControllerEventManager cu950ControllerEventManager
        {
            // The property only passes the private field through. A value assigned from outside
            // replaces the manager that every handler here null-checks before it toggles
            // DisposeDataMode or JudgmentFlag, and assigning null turns those toggles off without
            // any error.
            get { return _cu950ControllerEventManager; }
            set { _cu950ControllerEventManager = value; }
        }

        /// <summary>
        /// フィールド
        /// </summary>
        private OperationContentData _G = null;

        #region 初期化関係

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public CU950Control(object owner, object operationContentData) : base(null, null, null)
        {
            // The casts throw if the owner or data object is not of the expected type.
            _owner = (OperationContent)owner;
            // The base is built with three nulls, and LiveIP_Assist and ClientWcfCtlDic are
            // assigned only in Init, so Init has to run before any handler sends a command. This
            // same _G object is later handed to the event manager that Init creates.
            _G = (OperationContentData)operationContentData;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="liveIP_Assist">LiveIP通信ライブラリ</param>
        /// <param name="reboot">システム内での再起動かどうか</param>
        public void Init(object owner, LiveIpProcessAssistant liveIP_Assist, bool reboot)
        {
            // The trace is written at High level under the tag TRACE with the text
            // CameraControl.Init, and that is the entry to look for when checking that Init ran.
            APLog.Print("TRACE", APLog.LogLevel.High, "CameraControl.Init");

            // The owner is cast again, so Init can rebind the control to a different
            // OperationContent than the one given to the constructor. An object of the wrong type
            // throws InvalidCastException before LiveIP_Assist or the event manager are touched.
            _owner = (OperationContent)owner;

            // Every handler reaches the live process through the WcfCtl property of this
            // assistant, so it must be set, and not null, before the first controller event is
            // handled.
            LiveIP_Assist = liveIP_Assist;
            // The WCF control dictionary comes from the same assistant, so both stay paired.
            ClientWcfCtlDic = liveIP_Assist.WcfCtl;

            // システム側で再起動しない場合はインスタンスを生成
            if (reboot == false && ConstantManager.Lineup != Lorvolin.Bus.Asx.FW.Common.Lineup.Web300)
            {
                // The event manager is created only on a first start outside the Web300 lineup.
                // After a reboot, or on Web300, it stays as before, possibly null, which is why
                // every use checks it for null.
                cu950ControllerEventManager = new ASM300AP.FromMain.Cu950ControllerEventManager(_owner, _G, ((MasterWindow)Application.Current.MainWindow).AlarmEventControl);
            }
        }

        #endregion 初期化関係

        #region 操作部コントローラーコントロール

        #region パン・チルトコントロール

        /// <summary>
        /// コントローラー操作 パンチルト操作 開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ControllerPanTiltStart(object sender, Cu950JoystickEventArgs e)
        {
            // Pan and tilt are ignored while any cropping mode is active. _judgeCroppingMode is -1
            // when no cropping mode is active.
            if (_owner._commonData._judgeCroppingMode != -1)
            {
                // The return comes before logging and before the wait cursor, so a stick movement
                // during cropping leaves no log entry, changes no cursor and sends nothing to the
                // live process.
                return;
            }

            // The catch only rethrows, so an exception from logging, the dispatcher or the WCF
            // call reaches the caller unchanged. There is no finally here, and the arrow cursor
            // comes back only through ControllerPanTiltEnd.
            try
            {
                // e.Pan is read here before the null check below, so a null e throws at this line.
                APLog.Print("MainForm", APLog.LogLevel.High, "ControllerPanTiltStart() Pan = " + e.Pan.ToString());

                // BeginInvoke queues the cursor change on the dispatcher and returns at once, so
                // the pan-tilt command below may reach the live process before the wait cursor
                // appears.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    _owner.Cursor = System.Windows.Input.Cursors.Wait;
                }));

                if (e != null)
                {
                    // パンチルトズームダイレクトNTYパラメータを作成して送信
                    // 受け取った情報をライブプロセスに送信
                    SvCtrlerPantiltNtyData data = new SvCtrlerPantiltNtyData();
                    // The area mode goes out as the integer value of the enum, so the receiver
                    // sees the numeric value of _areaMode and not its name.
                    data.areaMode = (int)this._G._areaMode;

                    // In single-area mode the target is always area 0, whatever _selectArea holds.
                    // The same rule applies to every command sent to a camera in this class.
                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                    {
                        data.selectArea = 0;
                    }
                    else
                    {
                        data.selectArea = this._G._selectArea;
                    }

                    // The four joystick values are copied unchanged, with no scaling or clamping
                    // here, so their ranges are whatever Cu950JoystickEventArgs delivers.
                    data.pan = e.Pan;
                    data.tilt = e.Tilt;
                    data.zoom = e.Zoom;
                    data.direct = e.Direct;

                    // The whole joystick state goes out in one control message, including zoom and
                    // the direct flag.
                    LiveIP_Assist.WcfCtl.CtrlerPantiltNty(SvCtrlerPantiltNtyData.PantiltType.control, data.areaMode, data.selectArea, data.pan, data.tilt, data.zoom, data.direct);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// コントローラー操作 パンチルト操作 終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ControllerPanTiltEnd(object sender, Cu950JoystickEventArgs e)
        {
            // The log is written only when the stick is released, so one movement gives one log
            // entry, not one per sample.
            ControllerPanTiltEnd();
            // The stop is sent first and the log entry is written after it. If the stop throws,
            // the exception propagates from the overload below and no log entry is written.
            CommonControlEvent.OperationLogWriterLap("OPE_LOG_CU_CAM_STICK_PAN-TILT", true, true, false, this._G);
        }

        /// <summary>
        /// コントローラー操作 パンチルト操作 終了
        /// </summary>
        public void ControllerPanTiltEnd()
        {
            // This public overload takes no arguments, so it stops the camera without the stick
            // log entry, which only the event overload above adds.
            APLog.Print("MainForm", APLog.LogLevel.High, "ControllerPanTiltEnd()");

            try
            {
                // This queues a wait cursor, and the finally block queues the arrow cursor after
                // it, so on the dispatcher the arrow cursor comes last.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The lambda reads _owner when it runs on the dispatcher, not when it is
                    // queued, so it uses whatever owner Init last assigned.
                    _owner.Cursor = System.Windows.Input.Cursors.Wait;
                }));

                // パンチルトズームダイレクトNTYパラメータを作成して送信
                SvCtrlerPantiltNtyData data = new SvCtrlerPantiltNtyData();
                // The target area is chosen by the same rule as in the start message, so start and
                // stop reach the same camera only if _areaMode and _selectArea have not changed
                // between the two events.
                data.areaMode = (int)this._G._areaMode;

                if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                {
                    data.selectArea = 0;
                }
                else
                {
                    data.selectArea = this._G._selectArea;
                }

                // The stop message reuses a freshly created data object, so pan, tilt, zoom and
                // direct are the type's default values. Only the stop type and the target area
                // carry meaning.
                LiveIP_Assist.WcfCtl.CtrlerPantiltNty(SvCtrlerPantiltNtyData.PantiltType.stop, data.areaMode, data.selectArea, data.pan, data.tilt, data.zoom, data.direct);
            }
            catch
            {
                // The finally block runs as the exception leaves the method, so a failed stop
                // still queues the arrow cursor before the caller sees the exception.
                throw;
            }
            finally
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    _owner.Cursor = System.Windows.Input.Cursors.Arrow;
                }));
            }
        }

        #endregion パン・チルトコントロール

        #region カメラ選択ボタン操作

        /// <summary>
        /// CU-950カメラ選択ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_CameraSelect(object sender, Cu950KeyEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;
            // All the work is queued on the dispatcher. The cursor set before this call and the
            // one set after it both run before the queued work, so the wait cursor does not cover
            // the switch.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // カメラModelクラス
                CameraModel _camera = null;

                // 機器名取得用Model
                EquipmentModel _equipment = null;

                // CU-950ボタン分類アイコン選択番号を渡す
                ImageAreaUC.ImageInfo _data = new ImageAreaUC.ImageInfo();

                // Both conditions must hold: the controller number must resolve to a camera, and
                // that camera must be enabled for live view in the logged-on user's partition.
                // Otherwise the press does nothing, and the camera is read only after the lookup
                // returns 0.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerCameraInfo(e.Number, ref _camera) == 0 && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)CameraPartition.SearchType.live, _camera.CameraId) == true)
                {
                    // DisposeDataMode stays true from here until the end of the switch. It is only
                    // cleared on the success path, inside the queued work.
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.DisposeDataMode = true;
                    }
                    // The controller timer is stopped only after the lookup and the permission
                    // check have passed, and this handler never restarts it.
                    _owner.displayControl.StopControlTimer();    // コントローラのタイマーを止める

                    // The periodic image-area report is stopped before any entry of _areaInfo is
                    // rewritten below.
                    _owner.displayControl.StopImageAreaReportEntry();   // 画像表示領域の定期連絡を止める

                    // 音声抽出解除
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.release, "0");

                    // クロップ停止
                    LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.release, "0");

                    this._G._lastGroupID = 0;

                    // マイク認証
                    if (this._G.cameraControlPanelPage == 2 || this._G.cameraControlPanelPage == 3)
                    {
                        // The microphone click handler is called directly with a null sender and
                        // null arguments, so it must accept nulls. It runs only when the camera
                        // control panel is on page 2 or 3.
                        _owner.commonControl.picMicReturn_MouseClick(null, null);  // マイク終了
                    }

                    // SD検索モード解除
                    _owner.commonControl.SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.None);

                    // CU-950カメラ選択ボタン分類アイコン押下
                    _equipment = null;
                    // The camera's EquipmentId must resolve to an equipment record. The lines
                    // below read _equipment without a null check, and the return code of this
                    // lookup is not examined.
                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(_camera.EquipmentId, ref _equipment);
                    // _data gathers equipment and camera fields, but later only equipmentID and
                    // cameraID are read from it, for the operation log entry.
                    _data.equipmentID = _equipment.EquipmentId;
                    _data.equipmentName = _equipment.EquipmentName;
                    _data.equipmentType = _equipment.EquipmentType;
                    _data.cameraID = _camera.CameraId;
                    _data.cameraCH = _camera.ChannelId;
                    _data.cameraName = _camera.CameraName;
                    _data.type = "NW";
                    // The icon type comes from EquipmentManager by equipment id with the key
                    // IconType, the same lookup the area loop below uses for slot 0.
                    _data.iconType = EquipmentManager.Instance.GetInfo(_equipment.EquipmentId, "IconType");
                    // _selectArea is set to 0 before the loop and before the title is read, so
                    // both work on the first slot.
                    _G._selectArea = 0;

                    // These two locals fix the new layout at area mode value 1 and area 0. They
                    // are the values passed to both LiveStartNty calls in this handler.
                    int _areaMode = 1;
                    int _selectArea = 0;

                    // ライブ開始NTYパラメータを作成して送信
                    SvLiveStartNtyData data = new SvLiveStartNtyData();
                    data.areaMode = _areaMode;
                    data.selectArea = _selectArea;
                    data.equipmentID = _equipment.EquipmentId;
                    data.cameraID = _camera.CameraId;
                    data.alarmMessage = "";

                    // Area images are turned off and every area is stopped before the mode becomes
                    // single-area, so nothing from the old layout is still streaming when the
                    // resize runs.
                    LiveIP_Assist.WcfCtl.AreaImageNty(false);
                    LiveIP_Assist.WcfCtl.StopAllAreaNty(0);

                    // The mode is written before liveMainFormIP_resize is called, so the resize
                    // already sees the single-area mode.
                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_1;
                    _owner.displayControl.liveMainFormIP_resize();                          // 表示エリアをリサイズ
                    // LiveStartNty is sent here for area 0. In the branch without continued
                    // playback it is sent again after the area table is rewritten.
                    LiveIP_Assist.WcfCtl.LiveStartNty(SvLiveStartNtyData.LiveType.areaClick, _areaMode, _selectArea, _equipment.EquipmentId, _camera.CameraId, "");

                    // Area 0 receives the chosen camera and the other 63 areas are cleared,
                    // matching the single-area layout set above.
                    for (int i = 0; i < 64; i++)
                    {
                        // _selectArea here is the local 0, so only slot 0 receives the camera, and
                        // slots 1 to 63 take the else branch.
                        if (i == _selectArea)
                        {
                            CameraModel _camera2 = null;
                            this._G._areaInfo[i].imageInfo.equipmentID = _equipment.EquipmentId;
                            // Name and type come from DisplayControl lookups by equipment id
                            // rather than from the _equipment record, while the channel comes
                            // straight from _camera.
                            this._G._areaInfo[i].imageInfo.equipmentName = DisplayControl.GetEquipmentName(_equipment.EquipmentId);
                            this._G._areaInfo[i].imageInfo.equipmentType = DisplayControl.GetEquipmentType(_equipment.EquipmentId);
                            this._G._areaInfo[i].imageInfo.cameraID = _camera.CameraId;
                            this._G._areaInfo[i].imageInfo.cameraCH = _camera.ChannelId;
                            this._G._areaInfo[i].imageInfo.cameraName = DisplayControl.GetCameraName(_camera.CameraId);
                            this._G._areaInfo[i].imageInfo.type = "NW";
                            this._G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                            this._G._areaInfo[i].imageInfo.getTarget = 0;

                            // Equipment id 0 gets no icon and no camera-info lookup. getTarget
                            // stays 0 unless the camera lookup succeeds.
                            if (_equipment.EquipmentId == 0)
                            {
                                this._G._areaInfo[i].imageInfo.iconType = string.Empty;
                            }
                            else
                            {
                                this._G._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(_equipment.EquipmentId, "IconType");

                                // _camera2 is a second lookup of the same camera id, used only to
                                // copy GetTarget into the slot.
                                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[i].imageInfo.cameraID, ref _camera2) == 0)
                                {
                                    _G._areaInfo[i].imageInfo.getTarget = _camera2.GetTarget;
                                }
                            }
                        }
                        else
                        {
                            // Cleared slots keep their width, height and position. Only the image
                            // info is reset, and type stays "NW". GroupSelect, by contrast, also
                            // zeroes the geometry of an unused slot and empties its type.
                            this._G._areaInfo[i].imageInfo.equipmentID = 0;
                            this._G._areaInfo[i].imageInfo.equipmentName = string.Empty;
                            this._G._areaInfo[i].imageInfo.equipmentType = 0;
                            this._G._areaInfo[i].imageInfo.cameraID = 0;
                            this._G._areaInfo[i].imageInfo.cameraCH = 0;
                            this._G._areaInfo[i].imageInfo.cameraName = string.Empty;
                            this._G._areaInfo[i].imageInfo.type = "NW";
                            this._G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                            this._G._areaInfo[i].imageInfo.iconType = string.Empty;
                            this._G._areaInfo[i].imageInfo.getTarget = 0;
                        }
                    }
                    // Playback continues on the new camera only when playback is active and
                    // continued playback is enabled in the registry. Otherwise live view restarts
                    // and PlayState goes back to Normal.
                    if (this._G.PlayState != ImageAreaUC.PlayStateType.Normal && RegistryAssistant.Instance.PlayContiniue)
                    {
                        // On this path LiveStartNty is not sent again, so the start sent before
                        // the loop is the only one, and PlayState keeps its playback value.
                        _owner.displayControl.PlayContinue(_equipment.EquipmentId);
                    }
                    else
                    {
                        // This second start goes out after the area table holds the new camera,
                        // with an empty alarm string. For example, camera 12 on equipment 3 gives
                        // two starts for area 0 with equipment 3 and camera 12, one before the
                        // loop and this one.
                        LiveIP_Assist.WcfCtl.LiveStartNty(SvLiveStartNtyData.LiveType.areaClick, _areaMode, _selectArea, _equipment.EquipmentId, _camera.CameraId, string.Empty);

                        // PlayState is reset to Normal only after the start request has been sent.
                        this._G.PlayState = ImageAreaUC.PlayStateType.Normal;
                    }

                    LiveIP_Assist.WcfCtl.AreaRefleshNty(true);

                    // 操作ログ:[録画画像検索] 分類アイコンクリック
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", _data.equipmentID, _data.cameraID, this._G._flgFullScreenForm);

                    // The title is read from _areaInfo after it has been rewritten, and
                    // _selectArea is already 0 at this point, so the name shown is the new
                    // camera's.
                    _owner.RecorderAndCamNameTextBlock.Text = DisplayControl.GetEquipmentName(_G._areaInfo[_G._selectArea].imageInfo.equipmentID) + " "
                                                            + DisplayControl.GetCameraName(_G._areaInfo[_G._selectArea].imageInfo.cameraID);
                    // The area mode change is announced after the title text is set, with
                    // _areaMode already AreaMode_1.
                    _owner.displayControl.imageArea_AreaModeChange(_G._areaMode);
                    // This path leaves _singleAreaMode false, while the display-mode handler sets
                    // it to true when it switches to one area.
                    _G._singleAreaMode = false;

                    // The timeline is refreshed for a window from one day before DisplayDate until
                    // one second before two days after it. For a DisplayDate of 10:00 on day D,
                    // that is 10:00 on D-1 through 09:59:59 on D+2.
                    _owner.displayControl.StartTimeLineDataGetThread(_owner.TimeLine.DisplayDate.AddDays(-1), _owner.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));

                    if (_cu950ControllerEventManager != null)
                    {
                        // This is the only place in the queued work where DisposeDataMode is
                        // cleared again.
                        _cu950ControllerEventManager.DisposeDataMode = false;
                    }
                }
            }));
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        #endregion カメラ選択ボタン操作

        #region カメラ選択ボタン上下（▲▼）操作

        /// <summary>
        /// カメラ選択ボタン上下（▲▼）操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_CameraSwitching(object sender, Cu950KeyEventArgs e)
        {
            // This handler runs on the caller's thread without a dispatcher hop and guards with
            // JudgmentFlag instead of DisposeDataMode. It neither stops the controller timer nor
            // releases audio or cropping.
            try
            {
                if (_cu950ControllerEventManager != null)
                {
                    // JudgmentFlag is turned off while the switch runs, and the finally block
                    // turns it back on even if an exception is thrown.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                }
                // The wait cursor is set before the search, and the finally block puts the arrow
                // back on every exit, including a failed lookup.
                this.Cursor = System.Windows.Input.Cursors.Wait;

                // カメラModelクラス
                CameraModel _camera = null;

                // 機器名取得用Model
                EquipmentModel _equipment = null;

                // number starts as the key's own number, but both branches below overwrite it, so
                // the number carried by the key never chooses the camera.
                int number = e.Number;

                // Only CameraSelectUp searches forward. Every other key code that reaches this
                // handler searches in reverse.
                if (e.Code == Cu950Function.CameraSelectUp)
                {
                    //  現在のカメラから順方向にカメラ検索
                    number = ControllerCollection.Instance.Search(_G._areaInfo[_G._selectArea].imageInfo.cameraID, ControllerCollection.SearchDirection.Forward);
                }
                else
                {
                    //  現在のカメラから逆方向にカメラ検索
                    number = ControllerCollection.Instance.Search(_G._areaInfo[_G._selectArea].imageInfo.cameraID, ControllerCollection.SearchDirection.Reverse);
                }

                // 指定した番号を元にカメラ情報を取得する
                if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerCameraInfo(number, ref _camera) == 0 && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)CameraPartition.SearchType.live, _camera.CameraId) == true)
                {
                    // As on the number-key path, the report is stopped only after the camera has
                    // passed the permission check.
                    _owner.displayControl.StopImageAreaReportEntry();   // 画像表示領域の定期連絡を止める

                    _owner.commonControl.SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.None);
                    // SD検索モード解除

                    // 指定情報で分類アイコン選択
                    _equipment = null;
                    // The camera's EquipmentId must resolve to an equipment record, because
                    // _equipment is read on the next line without a check.
                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(_camera.EquipmentId, ref _equipment);
                    // EquipmentsLive gets the ids and names straight from the two records. This
                    // handler itself writes nothing into _areaInfo.
                    _owner.displayControl.EquipmentsLive(_camera.CameraId, _camera.ChannelId, _equipment.EquipmentId, _equipment.EquipmentName, _equipment.EquipmentType, _camera.CameraName);

                    // The refresh is placed between popupMsgSendToBack and popupMsgBringToFront,
                    // so popup messages end up in front of the redrawn video. This pattern repeats
                    // wherever AreaRefleshNty is sent.
                    _owner.displayControl.popupMsgSendToBack();
                    LiveIP_Assist.WcfCtl.AreaRefleshNty(true);
                    _owner.displayControl.popupMsgBringToFront();

                    // 操作ログ:[録画画像検索] 分類アイコンクリック
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", _equipment.EquipmentId, _camera.CameraId, this._G._flgFullScreenForm);
                    // The area mode change is announced with the mode as it was, because this
                    // handler itself does not write _areaMode.
                    _owner.displayControl.imageArea_AreaModeChange(_G._areaMode);
                    // The timeline window is the same three-day span as on the number-key path,
                    // taken from the timeline's current DisplayDate.
                    _owner.displayControl.StartTimeLineDataGetThread(_owner.TimeLine.DisplayDate.AddDays(-1), _owner.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion カメラ選択ボタン上下（▲▼）操作

        #region グループ選択ボタン操作

        /// <summary>
        /// CU-950グループ選択ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_GroupSelect(object sender, Cu950KeyEventArgs e)
        {
            // The cursor is set directly, not through the dispatcher, and the whole group rebuild
            // runs synchronously before the arrow is set back at the end.
            this.Cursor = System.Windows.Input.Cursors.Wait;

            // グループ情報
            CameraGroupModel _camerGroup = null;

            // カメラ切替禁止対応
            if (_cu950ControllerEventManager != null)
            {
                // DisposeDataMode is set to true for the whole rebuild and cleared at the end
                // whatever happens, as the note "カメラ切替禁止対応" says. An exception on the way out
                // skips clearing it, because there is no finally block.
                _cu950ControllerEventManager.DisposeDataMode = true;
            }
            // The controller timer is stopped even when the group lookup below fails, and this
            // handler does not restart it.
            _owner.displayControl.StopControlTimer();    // コントローラのタイマーを止める

            // 指定した番号を元にグループ情報を取得する
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerGroupInfo(e.Number, ref _camerGroup) == 0)
            {
                // A group chosen from the controller carries an empty alarm message, so no area of
                // the group shows alarm text.
                GroupSelect(_camerGroup, "");
            }
            if (_cu950ControllerEventManager != null)
            {
                // This is reached after GroupSelect returns normally, including when the group was
                // too large and nothing was rebuilt.
                _cu950ControllerEventManager.DisposeDataMode = false;
            }
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// グループのライブを開始する（CU-950のグループボタン、グループツリー、シーケンス、アラームのグループ表示）
        /// </summary>
        /// <param name="_camerGroup">グループ情報</param>
        /// <param name="message">グループのカメラの領域に表示するアラームメッセージ</param>
        public void GroupSelect(CameraGroupModel _camerGroup, string message)
        {
            // The group's screen count is rounded to a layout that fits exactly, and then
            // checked against the operator station's maximum. A group larger than the maximum
            // is ignored, but the timer was already stopped above and the flag is still
            // cleared at the end.
            int screenCount = _camerGroup.ScreenCount;
            // 表示列数をピッタリ合うように切り替え
            screenCount = DisplayControl.GetScreenCount(screenCount);

            // 画面登録数以下か？
            if (screenCount <= RegistryAssistant.Instance.OperationMaxScreenNumber)
            {
                // The periodic report is stopped only for a group that fits. An oversized group
                // leaves it running.
                _owner.displayControl.StopImageAreaReportEntry();   // 画像表示領域の定期連絡を止める

                // Audio extraction is released with an empty string here, whereas the
                // camera-select and display-mode paths pass "0".
                LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.release, string.Empty);

                // クロップ停止
                LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.release, _camerGroup.GroupSeq.ToString());

                // Recording the group number marks the screen as showing this group. The
                // camera select path and the layout change path reset it to 0.
                _G._lastGroupID = _camerGroup.GroupSeq;

                if (this._G.cameraControlPanelPage == 2 || this._G.cameraControlPanelPage == 3)
                {
                    // The microphone is ended under the same page 2 or 3 rule as on the
                    // camera-select path.
                    _owner.commonControl.picMicReturn_MouseClick(null, null);  // マイク終了
                }
                // 再生中だったら再生Ntyする。
                int _playEqID = 0;
                // The selected equipment is read here, before _areaInfo is overwritten by the
                // group loop. Reading it later would give the group's camera.
                if (this._G.PlayState != ImageAreaUC.PlayStateType.Normal && RegistryAssistant.Instance.PlayContiniue)
                {
                    // On the other branch _playEqID stays 0. PlayContinue further down runs only
                    // under the same condition plus _flag, so it gets this captured id as long as
                    // PlayState and the registry value have not changed in between.
                    _playEqID = _G._areaInfo[_G._selectArea].imageInfo.equipmentID;
                    // Both branches switch area images off and clear SD search mode. Only the
                    // non-continuing branch stops active playback.
                    LiveIP_Assist.WcfCtl.AreaImageNty(false);
                    _owner.commonControl.SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.None);
                }
                else
                {
                    LiveIP_Assist.WcfCtl.AreaImageNty(false);
                    // SD検索モード解除
                    _owner.commonControl.SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.None);

                    // グループクリック 画面表示のみなら、再生中でも停止からの表示に戻す。
                    if (this._G.PlayState != ImageAreaUC.PlayStateType.Normal)
                    {
                        // StopPlay runs only when playback is active and continued playback is not
                        // taken, so the group then opens in live view.
                        _owner.displayControl.StopPlay();
                    }
                }

                // 画面モード
                _G._areaMode = _owner.displayControl.ScreenCntToAreaMode(_camerGroup.ScreenCount);
                // The area count is raised first, and only then is the selected area validated
                // against the new mode.
                _owner.displayControl.ChangeRaiseNumberOfArea(_G._areaMode, _G._selectArea);

                // fullAreaNo is overwritten on each loop pass with the group layout number for
                // that position, or with -1 for an unused one.
                int fullAreaNo = 0;
                // The list gets exactly one entry per loop pass, so it always holds 64 entries in
                // position order.
                List<ImageAreaInfoData> _imageAreaInfoData_List = new List<ImageAreaInfoData>();
                // selectAreaNoCheck can change _selectArea through the ref, so the selectArea sent
                // with the layout is the adjusted index.
                _owner.displayControl.selectAreaNoCheck(_G._areaMode, ref _G._selectArea);

                // _flag starts false and can be set only inside the loop below.
                bool _flag = false;

                // The count is recomputed for the final area mode, so GetAreaNo returns the
                // slot map for the layout actually shown.
                screenCount = DisplayControl.GetScreenCount(screenCount, _G._areaMode);

                // _areaNo maps group layout numbers to area slots, and it is read only for
                // positions where frameDisp comes back true.
                int[] _areaNo = _G._screenComponent.GetAreaNo(screenCount);

                // Every one of the 64 screen positions is visited, so the message always lists
                // 64 areas whatever the group size. Positions for which
                // fullAreaNoToGroupLayoutNo returns -1 are emptied, with zero size and
                // position.
                for (int fullScreenPositionNo = 0; fullScreenPositionNo < 64; fullScreenPositionNo++)
                {
                    // frameDisp is reset on each pass, and fullAreaNoToGroupLayoutNo sets it
                    // through its out parameter.
                    bool frameDisp = false;

                    // グループ号機を算出
                    fullAreaNo
                        = _owner.displayControl.fullAreaNoToGroupLayoutNo(
                            _camerGroup.ScreenCount,
                            fullScreenPositionNo,
                            _areaNo,
                            out frameDisp);
                    
                    // A nonnegative fullAreaNo is used directly as an index into CameraGroupData,
                    // so the group must have an entry for every number the mapping returns.
                    if (fullAreaNo != -1)
                    {
                        // 切り替え先の画面モードの領域数まで（全画面分）登録
                        CameraModel _camera = null;

                        // When frameDisp is set, the camera goes into
                        // _areaInfo[_areaNo[fullAreaNo]] and not into the slot of the current
                        // loop position. The entry added below reads from that same remapped
                        // slot, so the two branches have to stay paired.
                        if (frameDisp)
                        {
                            // Example: at position 5 with frameDisp true and fullAreaNo 2, the
                            // camera of group entry 2 is written into slot _areaNo[2], and slot 5
                            // is not written on that pass. The geometry of the target slot is not
                            // touched.
                            _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.equipmentID = _camerGroup.CameraGroupData[fullAreaNo].EquipmentId;
                            _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.equipmentName = DisplayControl.GetEquipmentName(_camerGroup.CameraGroupData[fullAreaNo].EquipmentId);
                            _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.equipmentType = DisplayControl.GetEquipmentType(_camerGroup.CameraGroupData[fullAreaNo].EquipmentId);
                            _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.cameraID = _camerGroup.CameraGroupData[fullAreaNo].CameraId;
                            _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.cameraCH = _camerGroup.CameraGroupData[fullAreaNo].ChannelId;
                            _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.cameraName = DisplayControl.GetCameraName(_camerGroup.CameraGroupData[fullAreaNo].CameraId);
                            _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.type = "NW";
                            _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.additionImageInfo.alarmMessage = message;
                            _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.getTarget = 0;
                            if (_camerGroup.CameraGroupData[fullAreaNo].EquipmentId == 0)
                            {
                                _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.iconType = string.Empty;
                            }
                            else
                            {
                                _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(_camerGroup.CameraGroupData[fullAreaNo].EquipmentId, "IconType");
                                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[_areaNo[fullAreaNo]].imageInfo.cameraID, ref _camera) == 0)
                                {
                                    _G._areaInfo[_areaNo[fullAreaNo]].imageInfo.getTarget = _camera.GetTarget;
                                }
                            }
                        }
                        else
                        {
                            // Example: at position 5 with frameDisp false and fullAreaNo 3, group
                            // entry 3 fills slot 5, which keeps its own geometry.
                            _G._areaInfo[fullScreenPositionNo].imageInfo.equipmentID = _camerGroup.CameraGroupData[fullAreaNo].EquipmentId;
                            _G._areaInfo[fullScreenPositionNo].imageInfo.equipmentName = DisplayControl.GetEquipmentName(_camerGroup.CameraGroupData[fullAreaNo].EquipmentId);
                            _G._areaInfo[fullScreenPositionNo].imageInfo.equipmentType = DisplayControl.GetEquipmentType(_camerGroup.CameraGroupData[fullAreaNo].EquipmentId);
                            _G._areaInfo[fullScreenPositionNo].imageInfo.cameraID = _camerGroup.CameraGroupData[fullAreaNo].CameraId;
                            _G._areaInfo[fullScreenPositionNo].imageInfo.cameraCH = _camerGroup.CameraGroupData[fullAreaNo].ChannelId;
                            _G._areaInfo[fullScreenPositionNo].imageInfo.cameraName = DisplayControl.GetCameraName(_camerGroup.CameraGroupData[fullAreaNo].CameraId);
                            _G._areaInfo[fullScreenPositionNo].imageInfo.type = "NW";
                            _G._areaInfo[fullScreenPositionNo].imageInfo.additionImageInfo.alarmMessage = message;
                            _G._areaInfo[fullScreenPositionNo].imageInfo.getTarget = 0;
                            if (_camerGroup.CameraGroupData[fullAreaNo].EquipmentId == 0)
                            {
                                _G._areaInfo[fullScreenPositionNo].imageInfo.iconType = string.Empty;
                            }
                            else
                            {
                                _G._areaInfo[fullScreenPositionNo].imageInfo.iconType = EquipmentManager.Instance.GetInfo(_camerGroup.CameraGroupData[fullAreaNo].EquipmentId, "IconType");
                                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[fullScreenPositionNo].imageInfo.cameraID, ref _camera) == 0)
                                {
                                    _G._areaInfo[fullScreenPositionNo].imageInfo.getTarget = _camera.GetTarget;
                                }
                            }
                        }

                        // 機器が選択されている場合、再生中ボタン状態を解除
                        if (_camerGroup.CameraGroupData[fullAreaNo].EquipmentId != 0)
                        {
                            // _flag ends true when at least one group entry has a nonzero
                            // equipment id whose equipment type is 0. Entries with equipment id 0
                            // never set it.
                            if (DisplayControl.GetEquipmentType(_camerGroup.CameraGroupData[fullAreaNo].EquipmentId) == 0)
                            {
                                _flag = true;
                            }
                        }
                    }
                    else
                    {
                        // Unused positions lose their geometry as well as their camera, and type
                        // becomes empty rather than "NW".
                        _G._areaInfo[fullScreenPositionNo].width = 0;
                        _G._areaInfo[fullScreenPositionNo].height = 0;
                        _G._areaInfo[fullScreenPositionNo].locationX = 0;
                        _G._areaInfo[fullScreenPositionNo].locationY = 0;
                        _G._areaInfo[fullScreenPositionNo].imageInfo.equipmentID = 0;
                        _G._areaInfo[fullScreenPositionNo].imageInfo.equipmentName = string.Empty;
                        _G._areaInfo[fullScreenPositionNo].imageInfo.equipmentType = 0;
                        _G._areaInfo[fullScreenPositionNo].imageInfo.cameraID = 0;
                        _G._areaInfo[fullScreenPositionNo].imageInfo.cameraCH = 0;
                        _G._areaInfo[fullScreenPositionNo].imageInfo.cameraName = string.Empty;
                        _G._areaInfo[fullScreenPositionNo].imageInfo.type = string.Empty;
                        _G._areaInfo[fullScreenPositionNo].imageInfo.additionImageInfo.alarmMessage = "";
                        _G._areaInfo[fullScreenPositionNo].imageInfo.iconType = string.Empty;
                        _G._areaInfo[fullScreenPositionNo].imageInfo.getTarget = 0;
                    }

                    // One entry is created per pass and filled from whichever slot this pass wrote
                    // to.
                    ImageAreaInfoData _imageAreaInfoData = new ImageAreaInfoData();
                    if (!frameDisp)
                    {
                        // Without frameDisp the entry is read from the slot at the loop position,
                        // including a slot that was just emptied above.
                        _imageAreaInfoData.width = this._G._areaInfo[fullScreenPositionNo].width;
                        _imageAreaInfoData.height = this._G._areaInfo[fullScreenPositionNo].height;
                        _imageAreaInfoData.locationX = this._G._areaInfo[fullScreenPositionNo].locationX;
                        _imageAreaInfoData.locationY = this._G._areaInfo[fullScreenPositionNo].locationY;
                        _imageAreaInfoData.equipmentID = this._G._areaInfo[fullScreenPositionNo].imageInfo.equipmentID;
                        _imageAreaInfoData.cameraID = this._G._areaInfo[fullScreenPositionNo].imageInfo.cameraID;
                        _imageAreaInfoData.cameraCH = this._G._areaInfo[fullScreenPositionNo].imageInfo.cameraCH;
                        _imageAreaInfoData.getTarget = this._G._areaInfo[fullScreenPositionNo].imageInfo.getTarget;
                        _imageAreaInfoData.type = this._G._areaInfo[fullScreenPositionNo].imageInfo.type;
							_imageAreaInfoData.alarmMessage = this._G._areaInfo[fullScreenPositionNo].imageInfo.additionImageInfo.alarmMessage;

                        _imageAreaInfoData_List.Add(_imageAreaInfoData);
                    }
                    else
                    {
                        // With frameDisp the entry is read from the remapped slot, so its geometry
                        // is whatever that slot already held.
                        _imageAreaInfoData.width = this._G._areaInfo[_areaNo[fullAreaNo]].width;
                        _imageAreaInfoData.height = this._G._areaInfo[_areaNo[fullAreaNo]].height;
                        _imageAreaInfoData.locationX = this._G._areaInfo[_areaNo[fullAreaNo]].locationX;
                        _imageAreaInfoData.locationY = this._G._areaInfo[_areaNo[fullAreaNo]].locationY;
                        _imageAreaInfoData.equipmentID = this._G._areaInfo[_areaNo[fullAreaNo]].imageInfo.equipmentID;
                        _imageAreaInfoData.cameraID = this._G._areaInfo[_areaNo[fullAreaNo]].imageInfo.cameraID;
                        _imageAreaInfoData.cameraCH = this._G._areaInfo[_areaNo[fullAreaNo]].imageInfo.cameraCH;
                        _imageAreaInfoData.getTarget = this._G._areaInfo[_areaNo[fullAreaNo]].imageInfo.getTarget;
                        _imageAreaInfoData.type = this._G._areaInfo[_areaNo[fullAreaNo]].imageInfo.type;
                        _imageAreaInfoData.alarmMessage = this._G._areaInfo[_areaNo[fullAreaNo]].imageInfo.additionImageInfo.alarmMessage;

                        // Both branches add one entry, so the list position matches the loop
                        // position even when the data came from another slot.
                        _imageAreaInfoData_List.Add(_imageAreaInfoData);
                    }
                }

                // With 25, 36, 49 or 64 areas, continued playback with such an entry in the
                // group drops the layout to 16 areas. The resize below runs again after this,
                // so the fallback size is the one applied.
                switch (_G._areaMode)
                {
                    case ImageAreaUC.AreaModeType.AreaMode_25:      //25,36,49,64画面の場合は再生継続中なら16画面に切り替える
                    case ImageAreaUC.AreaModeType.AreaMode_36:
                    case ImageAreaUC.AreaModeType.AreaMode_49:
                    case ImageAreaUC.AreaModeType.AreaMode_64:

                        // All three conditions must hold: playback is active, the group has a
                        // type-0 entry, and continued playback is enabled. Area modes other than
                        // these four are never reduced.
                        if (_G.PlayState != ImageAreaUC.PlayStateType.Normal && _flag && RegistryAssistant.Instance.PlayContiniue)
                        {
                            // Only AreaMode_16 is used as the fallback, while _areaNo and the list
                            // above were computed for the larger mode.
                            _G._areaMode = ImageAreaUC.AreaModeType.AreaMode_16;
                            _owner.displayControl.liveMainFormIP_resize();                         // 表示エリアをリサイズ
                        }
                        break;
                }

                // This resize runs for every group that fits, so with the fallback the resize runs
                // twice.
                _owner.displayControl.liveMainFormIP_resize();                          // 表示エリアをリサイズ

                // SDライブへの切り替え中はここで一時的に排他制御をしている
                // その間に、Windows側へメッセージが到達するため、WM_CAPTUREデータが紊乱・不足し、Windowsがフリーズ（放置で復帰）
                AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);

                // 表示初期化色設定通知
                SvImageInfoNtyData data = new SvImageInfoNtyData();
                // The mode sent is the final one, after any 16-area fallback, and selectArea is
                // the value adjusted by selectAreaNoCheck.
                data.areaMode = (int)_G._areaMode;
                data.selectArea = _G._selectArea;
                // The message carries all 64 entries built in the loop, including the emptied
                // ones.
                data.area = _imageAreaInfoData_List;

                // Inside the message mutex every area is stopped before the new layout is sent,
                // the same order the display-mode handler uses.
                LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                LiveIP_Assist.WcfCtl.ImageInfoNty(data);

                // The release follows both sends. The wait above used -1, so the method blocked
                // until the mutex was free before sending.
                AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);

                // 操作ログ:グループアイコンクリック
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false, this._G);

                // The area mode change is announced after the layout message, with the final mode.
                _owner.displayControl.imageArea_AreaModeChange(_G._areaMode);

                // 再生中だったら再生Ntyする。
                if (_G.PlayState != ImageAreaUC.PlayStateType.Normal && _flag && RegistryAssistant.Instance.PlayContiniue)
                {
                    // PlayContinue receives the equipment that was selected before the group
                    // replaced the area table.
                    _owner.displayControl.PlayContinue(_playEqID);
                }
                else
                {
                    // Every other case leaves the group in live view with PlayState Normal,
                    // including active playback when the group has no type-0 entry.
                    _G.PlayState = ImageAreaUC.PlayStateType.Normal;
                }

                _owner.displayControl.popupMsgSendToBack();
                LiveIP_Assist.WcfCtl.AreaRefleshNty(true);
                _owner.displayControl.popupMsgBringToFront();

                // A group always ends with _singleAreaMode false, even a group of one screen.
                _G._singleAreaMode = false;
                // The timeline reload covers one day before DisplayDate to just under two days
                // after it, as on the other layout paths.
                _owner.displayControl.StartTimeLineDataGetThread(_owner.TimeLine.DisplayDate.AddDays(-1), _owner.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));
            }
        }

        #endregion グループ選択ボタン操作

        #region シーケンスボタン操作

        /// <summary>
        /// CU-950シーケンスボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_SequenceSelect(object sender, Cu950KeyEventArgs e)
        {
            // Key number 0 is ignored before any lookup.
            if (e.Number == 0)
            {
                return;
            }

            // シーケンス情報
            SequenceListModel _sequence = null;

            // 指定した番号を元にシーケンス情報を取得する
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerSequenceInfo(e.Number, ref _sequence) == 0 &&
                _sequence != null)
            {
                // The interval is cast straight from the combo box's SelectedValue, so the combo
                // must hold a selected integer value when a sequence key is pressed.
                int sequenceInterval = (int)_owner.SequenceIntervalComboBox.SelectedValue;
                // StartSequence gets the sequence and the interval, and the window goes full
                // screen only after the sequence has started. This handler changes neither the
                // cursor nor DisposeDataMode, and a failed lookup or a null sequence does nothing.
                _owner.displayControl.StartSequence(_sequence, sequenceInterval);

                // シーケンス再生時は全画面
                _owner.SetMasterWindowFullScreen(true);
            }
        }

        #endregion シーケンスボタン操作

        #region 表示モード変更

        /// <summary>
        /// 表示モード変更ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_DisplayScreenChange(object sender, Cu950KeyEventArgs e)
        {
            // The Action captures e and this, so when it finally runs, e.Code is read from the
            // arguments of this press.
            Action action = new Action(() =>
            {
                // The inner BeginInvoke puts the work on this object's dispatcher, so it runs on
                // the UI thread whichever thread invokes the Action.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The wait cursor is set inside the queued work, so it appears only when the
                    // layout change actually starts.
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    // The log key stays null unless a branch sets it, and only the 4-area branches
                    // and the mode-key cycle write a log entry from it.
                    string screenChangeOperationLog = null;   // 操作ログで変化した文字列画面を格納する

                    // 再生中は、ボタンロックをする。
                    if (this._G.PlayState == ImageAreaUC.PlayStateType.Playback)
                    {
                        // カーソルを元に戻す処理
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                        // This return comes before DisposeDataMode is set, so there is nothing to
                        // clear on this path.
                        return;
                    }

                    // カメラ切替禁止対応
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.DisposeDataMode = true;
                    }

                    // The controller timer is stopped for every press that passes the playback
                    // check, and this handler does not restart it.
                    _owner.displayControl.StopControlTimer();    // コントローラのタイマーを止める

                    // 履歴の保存
                    int _areaModeBeforeSequence = -1;

                    // クロップのエリアNoの取得
                    bool _result = ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(this._G._areaInfo[_G._selectArea].imageInfo.cameraID, ref _areaModeBeforeSequence);
                    // The cropping reset is sent only when the selected area's camera has a
                    // cropping type. It goes out before the switch below, so the _selectArea in it
                    // is the index before the new mode adjusts it.
                    if (_result && _areaModeBeforeSequence != -1)
                    {
                        //表示モードを変更したのでクロップをリセットする
                        bool isAvailability = false;
                        // The flag is 1 unless the target is single-area mode and the current mode
                        // is not dewarping.
                        if (e.Code != Cu950Function.AreaMode_1 || _G._areaMode == ImageAreaUC.AreaModeType.AreaMode_Dewarping)
                        {
                            // Examples: the 9-area key gives true, the 1-area key in a 4-area mode
                            // gives false, and the 1-area key in dewarping mode gives true.
                            isAvailability = true;
                        }
                        // _croppingMode stays ScreenModeChange after this handler, because nothing
                        // here sets it back.
                        _G._croppingMode = CroppingComponent.CroppingType.ScreenModeChange;
                        SvCroppingNtyData _data = new SvCroppingNtyData();
                        // The message has four comma-separated fields: the cropping mode as an
                        // integer, 1 or 0 from the bool, the cropping type found above, and the
                        // selected area. For example, with a cropping type of 4, area 2 and
                        // isAvailability true, the string ends in ",1,4,2".
                        _data.msgdata = ((int)_G._croppingMode).ToString() + "," +
                            Convert.ToUInt32(isAvailability) + "," +
                            _areaModeBeforeSequence.ToString() + "," +
                            _G._selectArea.ToString();
                        LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.request, _data.msgdata);

                        // クロップ操作パネル 操作操作対象表示処理
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Image_enhancement))
                        {
                            // Enhancement is enabled for the mode in force before the switch,
                            // because _areaMode has not been changed yet at this point.
                            _owner.commonControl.ChangeEnhancementEnable(true, _G._areaMode, this._G._selectArea);
                        }
                    }

                    // A key code without a case leaves _areaMode unchanged, but the handler still
                    // goes on to rebuild and resend the current layout.
                    switch (e.Code)
                    {
                        // Pressing the 1-area key while already in one area only clears
                        // DisposeDataMode and returns. There is no station limit check for one
                        // area.
                        case Cu950Function.AreaMode_1:      // 表示モード1画面

                            // Every branch that finds the target mode already active clears
                            // DisposeDataMode before it returns. An early return has to do the
                            // same, or camera switching stays blocked.
                            if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                            {
                                // カメラ切替禁止対応
                                if (_cu950ControllerEventManager != null)
                                {
                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                }
                                return;
                            }
                            // 画面モード
                            this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_1;
                            // The log entry is written as soon as the mode is set, before any
                            // message goes to the live process.
                            CommonControlEvent.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_1", false, false, false, this._G);
                            break;

                        // Only stations whose maximum is 4, 6, 7, 10 or 13, or 16, 25, 36, 49 or
                        // 64, change mode here. For any other maximum, such as 9, the mode stays
                        // as it is and no log entry is written, yet the layout is still rebuilt.
                        case Cu950Function.AreaMode_4:      // 表示モード4画面

                            // 14インチ台の操作部は4画面中心
                            if (RegistryAssistant.Instance.OperationMaxScreenNumber == 4 ||
                                RegistryAssistant.Instance.OperationMaxScreenNumber == 6 ||
                                RegistryAssistant.Instance.OperationMaxScreenNumber == 7 ||
                                RegistryAssistant.Instance.OperationMaxScreenNumber == 10 ||
                                RegistryAssistant.Instance.OperationMaxScreenNumber == 13)
                            {
                                // On the smaller stations the key toggles between AreaMode_4 and
                                // AreaMode_4E, and from any other mode it enters AreaMode_4.
                                switch (this._G._areaMode)
                                {
                                    case ImageAreaUC.AreaModeType.AreaMode_4:
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4E)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        // 操作ログ追加
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4E";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4E;   // 画面モード
                                        break;

                                    case ImageAreaUC.AreaModeType.AreaMode_4E:
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        // 操作ログ追加
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4;     // 画面モード
                                        break;

                                    default:
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        // 操作ログ追加
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4;     // 画面モード
                                        break;
                                }
                                // One of the three branches above always sets the log key before
                                // this call is reached.
                                CommonControlEvent.OperationLogWriterLap(screenChangeOperationLog, false, false, false, this._G);
                            }
                            // 23、24、48、49インチ台の操作部は大画面が中心
                            else if (RegistryAssistant.Instance.OperationMaxScreenNumber == 16 ||
                                RegistryAssistant.Instance.OperationMaxScreenNumber == 25 ||
                                RegistryAssistant.Instance.OperationMaxScreenNumber == 36 ||
                                RegistryAssistant.Instance.OperationMaxScreenNumber == 49 ||
                                RegistryAssistant.Instance.OperationMaxScreenNumber == 64)
                            {
                                // On the larger stations each press steps through 4A, 4B, 4C, 4D,
                                // 4E and back to 4A, and from any other mode, plain AreaMode_4
                                // included, the key enters 4A.
                                switch (this._G._areaMode)
                                {
                                    case ImageAreaUC.AreaModeType.AreaMode_4A:
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4B)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        // 操作ログ追加
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4B";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4B;   // 画面モード
                                        break;

                                    case ImageAreaUC.AreaModeType.AreaMode_4B:
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4C)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        // 操作ログ追加
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4C";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4C;   // 画面モード
                                        break;

                                    case ImageAreaUC.AreaModeType.AreaMode_4C:
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4D)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        // 操作ログ追加
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4D";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4D;   // 画面モード
                                        break;

                                    case ImageAreaUC.AreaModeType.AreaMode_4D:
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4E)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        // 操作ログ追加
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4E";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4E;   // 画面モード
                                        break;

                                    case ImageAreaUC.AreaModeType.AreaMode_4E:
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4A)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        // 操作ログ追加
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4A";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4A;   // 画面モード
                                        break;

                                    default:
                                        // 操作ログ追加
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4A)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4A";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4A;   // 画面モード
                                        break;
                                }
                                // As in the smaller-station block, every branch that reaches this
                                // call has set the log key.
                                CommonControlEvent.OperationLogWriterLap(screenChangeOperationLog, false, false, false, this._G);
                            }
                            break;

                        // The 9-area key acts only when the station maximum is at least 9. Below
                        // that the mode stays unchanged and no log entry is written, but the
                        // rebuild still runs.
                        case Cu950Function.AreaMode_9:      // 表示モード9画面

                            // 大画面モード解除(1から押したときはlargeを解除しない)
                            if (RegistryAssistant.Instance.OperationMaxScreenNumber >= 9)
                            {
                                if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_9)
                                {
                                    // カメラ切替禁止対応
                                    if (_cu950ControllerEventManager != null)
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                    }
                                    return;
                                }
                                this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_9;   // 画面モード
                                CommonControlEvent.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_9", false, false, false, this._G);
                            }
                            break;

                        // The same rule applies with a limit of 16. For example, on a station
                        // whose maximum is 13 the 16-area key leaves the mode as it is.
                        case Cu950Function.AreaMode_16:     // 表示モード16画面

                            // 大画面モード解除(1から押したときはlargeを解除しない)
                            if (RegistryAssistant.Instance.OperationMaxScreenNumber >= 16)
                            {
                                if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_16)
                                {
                                    // カメラ切替禁止対応
                                    if (_cu950ControllerEventManager != null)
                                    {
                                        _cu950ControllerEventManager.DisposeDataMode = false;
                                    }
                                    return;
                                }
                                this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_16;  // 画面モード
                                CommonControlEvent.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_16", false, false, false, this._G);
                            }
                            break;

                        // Each press of the mode key moves one step along 1, 2A, 2B, 3A, 3B, 3C,
                        // then 4 and 4E on stations up to 13 areas or 4A to 4E above that, then 5,
                        // 6, 6A, 7, 7A, 9, 10, 13, 16, 25, 36, 49, 64 and back to 1. A step
                        // guarded by a limit check wraps to 1 when the next count is over the
                        // station maximum.
                        case Cu950Function.Cu950Key_ScreenMode:

                            // 表示モードのループ処理
                            switch (this._G._areaMode)
                            {
                                // On a station limited to one area the current mode is already 1
                                // here, so the press only clears DisposeDataMode and returns.
                                case ImageAreaUC.AreaModeType.AreaMode_1:   // 表示モード1画面
                                    // 操作可型が1の場合は1画面のまま
                                    if (RegistryAssistant.Instance.OperationMaxScreenNumber == 1)
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_1";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_1;
                                    }
                                    else
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_2A)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_2A";
                                        // Any other station moves from one area to AreaMode_2A
                                        // without a limit check.
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_2A;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_2A:
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_2B)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_2B";
                                    // The step from 2A to 2B has no limit check either. The first
                                    // check comes at the step to three areas.
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_2B;   // 画面モード
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_2B:
                                    // CuController_NextScreenCheck returns false when the next
                                    // count is over the station limit. In that case it has already
                                    // set mode 1 and its log key, so the cycle wraps to 1 area.
                                    if (CuController_NextScreenCheck(3, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_3A)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_3A";
                                        // Example: a station with maximum 2 at AreaMode_2B fails
                                        // the check for 3, so NextScreenCheck sets AreaMode_1 and
                                        // the cycle wraps.
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_3A;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_3A:
                                    // These branches have no early return, so even when the target
                                    // equals the current mode the handler goes on to rebuild the
                                    // layout.
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_3B)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                    }
                                    else
                                    {
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_3B";
                                        // The step from 3A to 3B has no limit check.
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_3B;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_3B:
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_3C)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                    }
                                    else
                                    {
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_3C";
                                        // The step from 3B to 3C has no limit check, so a station
                                        // allowing 3 areas passes through all three 3-area
                                        // layouts.
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_3C;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_3C:
                                    if (CuController_NextScreenCheck(4, ref screenChangeOperationLog))
                                    {
                                        // At 13 areas or fewer the cycle enters 4 and goes on to
                                        // 4E. Larger stations enter 4A and go through 4A to 4E.
                                        if (RegistryAssistant.Instance.OperationMaxScreenNumber <= 13)
                                        {
                                            // Example: with a maximum of 13, 3C goes to 4, then
                                            // 4E, then 5. With a maximum of 16, 3C goes to 4A,
                                            // then 4B, 4C, 4D, 4E, then 5.
                                            if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4)
                                            {
                                                // カメラ切替禁止対応
                                                if (_cu950ControllerEventManager != null)
                                                {
                                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                                }
                                                return;
                                            }
                                            screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4";
                                            this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4;   // 画面モード
                                        }
                                        else
                                        {
                                            // カメラ切替禁止対応
                                            if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4A)
                                            {
                                                if (_cu950ControllerEventManager != null)
                                                {
                                                    _cu950ControllerEventManager.DisposeDataMode = false;
                                                }
                                                return;
                                            }
                                            screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4A";
                                            this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4A;   // 画面モード
                                        }
                                    }
                                    break;

                                // From AreaMode_4 the cycle goes straight to 4E, so stations up to
                                // 13 areas never pass through 4A to 4D.
                                case ImageAreaUC.AreaModeType.AreaMode_4:
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4E)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4E";
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4E;   // 画面モード
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_4A:   // 表示モード4画面
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4B)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }

                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4B";
                                    // Each of the 4A to 4D steps moves on without a limit check.
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4B;   // 画面モード 
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_4B:
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4C)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4C";
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4C;   // 画面モード 
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_4C:
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4D)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4D";
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4D;   // 画面モード 
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_4D:
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_4E)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_4E";
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_4E;   // 画面モード 
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_4E:
                                    // From 4E the next step needs a maximum of at least 5, so a
                                    // station with maximum 4 wraps to one area here.
                                    if (CuController_NextScreenCheck(5, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_5)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_5";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_5;   // 画面モード 
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_5:
                                    // From 5 the next step needs a maximum of at least 6.
                                    if (CuController_NextScreenCheck(6, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_6)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_6";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_6;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_6:
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_6B)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_6A";
                                    // From 6 the cycle moves to 6A without a limit check.
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_6A;   // 画面モード
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_6A:
                                    // From 6A the next step needs a maximum of at least 7.
                                    if (CuController_NextScreenCheck(7, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_7)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_7";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_7;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_7:
                                    // カメラ切替禁止対応
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_7A)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_7A";
                                    // From 7 the cycle moves to 7A without a limit check.
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_7A;   // 画面モード
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_7A:
                                    // From 7A the next step needs a maximum of at least 9, so a
                                    // station with maximum 7 wraps from 7A to one area.
                                    if (CuController_NextScreenCheck(9, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_9)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_9";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_9;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_9:
                                    // Example: with a maximum of 10, mode 9 passes the check for
                                    // 10 and moves to 10, and the next press fails the check for
                                    // 13 and wraps to 1.
                                    if (CuController_NextScreenCheck(10, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_10)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_10";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_10;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_10:
                                    if (CuController_NextScreenCheck(13, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_13)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_13";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_13;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_13:
                                    // From 13 the next step needs a maximum of at least 16.
                                    if (CuController_NextScreenCheck(16, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_16)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_16";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_16;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_16:
                                    // From 16 the cycle wraps to 1 when the station maximum is 16
                                    // or playback is active, so playback never goes above 16
                                    // areas. Otherwise it goes on to 25 when the station allows
                                    // it.
                                    if (RegistryAssistant.Instance.OperationMaxScreenNumber == 16 ||
                                       this._G.PlayState != ImageAreaUC.PlayStateType.Normal)
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_1";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_1;   // 画面モード
                                    }
                                    else if (RegistryAssistant.Instance.OperationMaxScreenNumber >= 25)
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_25)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_25";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_25;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_25:
                                    // From 25 the next step needs a maximum of at least 36, from
                                    // 36 at least 49, and from 49 at least 64.
                                    if (CuController_NextScreenCheck(36, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_36)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_36";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_36;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_36:
                                    if (CuController_NextScreenCheck(49, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_49)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_49";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_49;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_49:
                                    if (CuController_NextScreenCheck(64, ref screenChangeOperationLog))
                                    {
                                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_64)
                                        {
                                            // カメラ切替禁止対応
                                            if (_cu950ControllerEventManager != null)
                                            {
                                                _cu950ControllerEventManager.DisposeDataMode = false;
                                            }
                                            return;
                                        }
                                        screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_64";
                                        this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_64;   // 画面モード
                                    }
                                    break;

                                case ImageAreaUC.AreaModeType.AreaMode_64:
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_1";
                                    // From 64 the cycle always returns to one area, without any
                                    // check.
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_1;
                                    break;

                                default:
                                    // Any mode without its own case, such as AreaMode_Dewarping,
                                    // goes to one area on the next press.
                                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                                    {
                                        // カメラ切替禁止対応
                                        if (_cu950ControllerEventManager != null)
                                        {
                                            _cu950ControllerEventManager.DisposeDataMode = false;
                                        }
                                        return;
                                    }
                                    screenChangeOperationLog = "OPE_LOG_DISP_SCREEN_1";
                                    this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_1;
                                    break;
                            }

                            // 操作ログ
                            if (screenChangeOperationLog != null)
                            {
                                // Only a non-null key is logged, so a step that left the mode
                                // unchanged writes nothing.
                                CommonControlEvent.OperationLogWriterLap(screenChangeOperationLog, false, false, false, this._G);
                            }

                            break;
                    }

                    // 音声抽出解除
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.release, "0");

                    // クロップ停止
                    LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.release, "0");

                    this._G._lastGroupID = 0;

                    // The microphone rule matches the other layout paths: it is ended only on page
                    // 2 or 3.
                    if (this._G.cameraControlPanelPage == 2 || this._G.cameraControlPanelPage == 3)
                    {
                        _owner.commonControl.picMicReturn_MouseClick(null, null);  // マイク終了
                    }

                    // ライブ停止（Nty）
                    LiveIP_Assist.WcfCtl.AreaImageNty(false);

                    // パラメータ生成処理
                    List<ImageAreaInfoData> _imageAreaInfoData_List = new List<ImageAreaInfoData>();

                    // In single-area mode the message still carries all 64 entries. Entry 0 takes
                    // the geometry of area 0 but the camera of the currently selected area, so the
                    // camera the user was looking at fills the screen. The other 63 entries are
                    // zeroed.
                    if (_G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                    {
                        // The flag is set before the list is built and stays true until another
                        // path clears it.
                        _G._singleAreaMode = true;
                        for (int area = 0; area < 64; area++)
                        {
                            ImageAreaInfoData _imageAreaInfoData = new ImageAreaInfoData();
                            if (area == 0)
                            {
                                _imageAreaInfoData.width = _G._areaInfo[0].width;
                                _imageAreaInfoData.height = _G._areaInfo[0].height;
                                _imageAreaInfoData.locationX = _G._areaInfo[0].locationX;
                                _imageAreaInfoData.locationY = _G._areaInfo[0].locationY;
                                _imageAreaInfoData.equipmentID = _G._areaInfo[_G._selectArea].imageInfo.equipmentID;
                                _imageAreaInfoData.cameraID = _G._areaInfo[_G._selectArea].imageInfo.cameraID;
                                _imageAreaInfoData.cameraCH = _G._areaInfo[_G._selectArea].imageInfo.cameraCH;
                                _imageAreaInfoData.getTarget = _G._areaInfo[_G._selectArea].imageInfo.getTarget;
                                _imageAreaInfoData.type = _G._areaInfo[_G._selectArea].imageInfo.type;
                                _imageAreaInfoData.alarmMessage = _G._areaInfo[_G._selectArea].imageInfo.additionImageInfo.alarmMessage;

                                _imageAreaInfoData_List.Add(_imageAreaInfoData);
                            }
                            else     // 初期状態、0番以外は有効な分類アイコンが無い
                            {
                                // The empty entries carry zero geometry and empty type and alarm
                                // strings, the same shape GroupSelect uses for unused positions.
                                _imageAreaInfoData.width = 0;
                                _imageAreaInfoData.height = 0;
                                _imageAreaInfoData.locationX = 0;
                                _imageAreaInfoData.locationY = 0;
                                _imageAreaInfoData.equipmentID = 0;
                                _imageAreaInfoData.cameraID = 0;
                                _imageAreaInfoData.cameraCH = 0;
                                _imageAreaInfoData.getTarget = 0;
                                _imageAreaInfoData.type = string.Empty;
                                _imageAreaInfoData.alarmMessage = string.Empty;

                                _imageAreaInfoData_List.Add(_imageAreaInfoData);
                            }
                        }
                        // _selectArea is reset only after the list is built, because entry 0 above
                        // still reads the camera from the old selection.
                        _G._selectArea = 0;
                    }
                    else
                    {
                        // In a multi-area mode the selected index is first fitted to the new mode,
                        // and then all 64 area slots are sent as they are.
                        _owner.displayControl.selectAreaNoCheck(_G._areaMode, ref _G._selectArea);
                        _G._singleAreaMode = false;
                        for (int area = 0; area < 64; area++)
                        {
                            ImageAreaInfoData _imageAreaInfoData = new ImageAreaInfoData();
                            // Every slot is sent with its stored geometry and camera, so slots
                            // beyond the new mode's area count still go out with whatever they
                            // held.
                            _imageAreaInfoData.width = this._G._areaInfo[area].width;
                            _imageAreaInfoData.height = this._G._areaInfo[area].height;
                            _imageAreaInfoData.locationX = this._G._areaInfo[area].locationX;
                            _imageAreaInfoData.locationY = this._G._areaInfo[area].locationY;
                            _imageAreaInfoData.equipmentID = this._G._areaInfo[area].imageInfo.equipmentID;
                            _imageAreaInfoData.cameraID = this._G._areaInfo[area].imageInfo.cameraID;
                            _imageAreaInfoData.cameraCH = this._G._areaInfo[area].imageInfo.cameraCH;
                            _imageAreaInfoData.getTarget = this._G._areaInfo[area].imageInfo.getTarget;
                            _imageAreaInfoData.type = this._G._areaInfo[area].imageInfo.type;
                            _imageAreaInfoData.alarmMessage = this._G._areaInfo[area].imageInfo.additionImageInfo.alarmMessage;

                            _imageAreaInfoData_List.Add(_imageAreaInfoData);
                        }
                    }

                    // The list was filled before this resize, so its sizes and positions are the
                    // ones held in _areaInfo when the loop ran.
                    _owner.displayControl.liveMainFormIP_resize();                          // 表示エリアをリサイズ

                    // The message mutex is held only around StopAllAreaNty and ImageInfoNty, so no
                    // window message can interleave between stopping every area and sending the
                    // new layout. The wait of -1 blocks with no timeout.
                    AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);

                    // 表示初期化 & 色設定
                    // ライブ停止(Nty)/画像表示初期化色設定通知（Nty)を受信後にライブプロセスのライブ再開する
                    SvImageInfoNtyData data = new SvImageInfoNtyData();
                    // The mode sent is the new one. selectArea is 0 in single-area mode and the
                    // adjusted index otherwise.
                    data.areaMode = (int)_G._areaMode;
                    data.selectArea = this._G._selectArea;
                    data.area = _imageAreaInfoData_List;
                    // Stopping every area comes before ImageInfoNty, so the live process gets the
                    // new layout only after all the old streams have stopped.
                    LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                    LiveIP_Assist.WcfCtl.ImageInfoNty(data);             // 送信

                    // The mutex is released right after the two sends and before any playback
                    // message.
                    AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);

                    // While playback is active, the layout message alone does not resume video.
                    // The areas are stopped again, the play time is sent, and then every area is
                    // restarted in the current PlayState.
                    if (this._G.PlayState != ImageAreaUC.PlayStateType.Normal)
                    {
                        // ライプロセスの表示領域情報を元に再生NTYを送信
                        SvPlayTimeNtyData p = new SvPlayTimeNtyData();
                        // A second StopAllAreaNty follows the layout message, so the live video
                        // that the layout message resumes is stopped again before playback
                        // restarts.
                        LiveIP_Assist.WcfCtl.StopAllAreaNty(0);

                        // If no play time has been kept, p keeps the defaults it was built with,
                        // and PlayTimeNty is still sent with those values.
                        if (_G._playTime != null)
                        {
                            // The GMT time and time zone of the kept play time become the search
                            // time and zone of the message.
                            p.searchTime = _G._playTime.Gmt;
                            p.TimeZone = _G._playTime.TimeZone;
                            if (_G._playTime.Summertime)
                            {
                                // The Summertime bool picks one of two enum values, which is sent
                                // as an int.
                                p.summertime = (int)SvPlayTimeNtyData.SummertimeType.Summertime;
                            }
                            else
                            {
                                p.summertime = (int)SvPlayTimeNtyData.SummertimeType.WinterTime;
                            }
                        }

                        // PlayTimeNty has to come before RestartAllAreaNty, so the restarted areas
                        // play from the sent time and not from where they were.
                        LiveIP_Assist.WcfCtl.PlayTimeNty(p.searchTime, p.TimeZone, p.summertime);
                        // RestartAllAreaNty receives the current PlayState as an integer.
                        LiveIP_Assist.WcfCtl.RestartAllAreaNty((int)this._G.PlayState);
                    }

                    _owner.displayControl.popupMsgSendToBack();
                    LiveIP_Assist.WcfCtl.AreaRefleshNty(true);
                    _owner.displayControl.popupMsgBringToFront();

                    // The area mode change is announced after the refresh.
                    _owner.displayControl.imageArea_AreaModeChange(_G._areaMode);
                    // The timeline reload uses the same three-day window as the other layout
                    // paths.
                    _owner.displayControl.StartTimeLineDataGetThread(_owner.TimeLine.DisplayDate.AddDays(-1), _owner.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));

                    // カメラ切替禁止対応
                    if (_cu950ControllerEventManager != null)
                    {
                        // DisposeDataMode is cleared here only on the path that reaches the end of
                        // the rebuild.
                        _cu950ControllerEventManager.DisposeDataMode = false;
                    }

                    // カーソルを元に戻す処理
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }));
            });
            // The whole layout change is handed to the WCF helper as an Action, and the Action
            // itself only queues the real work on the dispatcher. The handler therefore returns
            // before any mode change happens, and every step below runs later on the UI thread.
            LiveIP_Assist.WcfCtl.SetAction(action);
        }

        /// <summary>
        /// 表示モード内で最大RegisteryKey.OPEVATION_MAX_SCREEN_NUMBERを超えないかどうか
        /// </summary>
        /// <param name="screen">選択した画面モード番号</param>
        /// <param name="opeLogString">操作ログ</param>
        /// <returns>true : 許可 false :　不許可</returns>
        private bool CuController_NextScreenCheck(int screen, ref string opeLogString)
        {
            // Returns true when the requested count fits the station maximum. When it does not,
            // the method switches the mode to 1 and sets the log key, and returns false. If the
            // mode is already 1, it only clears DisposeDataMode.
            if (RegistryAssistant.Instance.OperationMaxScreenNumber < screen)
            {
                // When the mode is already 1, the method changes nothing, and the caller breaks
                // out of its switch with a null log key, so the layout is rebuilt without a log
                // entry.
                if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                {
                    // カメラ切替禁止対応
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.DisposeDataMode = false;
                    }
                    //処理しない
                    return false;
                }
                // Example: on a station with maximum 9, a call with 10 from AreaMode_9 sets the
                // key to OPE_LOG_DISP_SCREEN_1, sets AreaMode_1 and returns false.
                opeLogString = "OPE_LOG_DISP_SCREEN_1";
                this._G._areaMode = ImageAreaUC.AreaModeType.AreaMode_1;
                return false;
            }
            else
            {
                // A true result leaves both the mode and the log key for the caller to set.
                return true;
            }
        }

        #endregion 表示モード変更

        #region オートフォーカス/自動追尾操作

        /// <summary>
        /// CU-950オートフォーカス/自動追尾ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_AutoFocusOrAutoTrack(object sender, Cu950KeyEventArgs e)
        {
            // During cropping the key is ignored before logging, so nothing is sent or logged.
            if (_owner._commonData._judgeCroppingMode != -1)
            {
                return;
            }

            APLog.Print("MainForm", APLog.LogLevel.High, "CuController_AutoFocusOrAutoTrack()");

            try
            {
                // JudgmentFlag is lowered before the request is sent and raised again in the
                // finally block.
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;
                }
                // The wait cursor is set directly, without the dispatcher, so it covers only the
                // synchronous send.
                this.Cursor = System.Windows.Input.Cursors.Wait;

                // One auto-move start request goes to the selected area, or to area 0 in
                // single-area mode.
                LiveIP_Assist.WcfCtl.CamAutoMoveNty(SvCamAutoMoveNtyData.MoveType.start, (int)_G._areaMode, this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1 ? 0 : _G._selectArea);
            }
            catch
            {
                throw;
            }
            finally
            {
                // The arrow cursor and JudgmentFlag are restored on every exit, including when
                // CamAutoMoveNty throws.
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion オートフォーカス/自動追尾操作

        #region ナイトモードON

        /// <summary>
        /// CU-950ナイトモード(ON)操作ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picNightModeOnForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                // Night mode is sent only in live view with VideoTecMode equal to 1, as a preset
                // add request with a fixed id.
                if (e != null && this._G.PlayState == ImageAreaUC.PlayStateType.Normal && ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    // JudgmentFlag is lowered only when all three conditions hold, but the finally
                    // block sets it true and sets the arrow cursor on every call, even one that
                    // sent nothing.
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }

                    this.Cursor = System.Windows.Input.Cursors.Wait;
                    // The night-on key sends preset id 88 through the add request, and the
                    // night-off handler sends 89 through the same call.
                    LiveIP_Assist.WcfCtl.CamPresetReq(SvCamPresetReqData.PresetType.add, (int)_G._areaMode, this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1 ? 0 : _G._selectArea, 88, true, string.Empty);

                    // 操作ログ:[パン・チルト・ズーム操作] ナイトモードON
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_NIGHTMODE_ON", true, true, false, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion ナイトモードON

        #region ナイトモードOFF

        /// <summary>
        /// CU-950ナイトモード(OFF)操作ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picNightModeOffForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                // The same three conditions as for the ON key apply. Only the preset id and the
                // log key differ.
                if (e != null && this._G.PlayState == ImageAreaUC.PlayStateType.Normal && ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    LiveIP_Assist.WcfCtl.CamPresetReq(SvCamPresetReqData.PresetType.add, (int)_G._areaMode, this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1 ? 0 : _G._selectArea, 89, true, string.Empty);

                    // 操作ログ:[パン・チルト・ズーム操作] ナイトモードOFF
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_NIGHTMODE_OFF", true, true, false, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion ナイトモードOFF

        #region ワイパーON

        /// <summary>
        /// CU-950ワイパー(ON)操作ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picWiperOnForController(object sender, Cu950KeyEventArgs e)
        {
            // Outside live view the key does nothing at all: no cursor change, no log entry and no
            // AUX fallback.
            if (this._G.PlayState == ImageAreaUC.PlayStateType.Normal)
            {
                CommandInfo Info = null;

                // QueryCommand fills Info through the out parameter. A null Info or a status other
                // than Use means no wiper is assumed.
                PermissionController.Instance.QueryCommand("CameraInfo", null, out Info);

                CameraModel model = null;

                bool isWiper = false;            // Wiper有（除PT_NON）の場合true

                // A wiper is assumed only when the CameraInfo command is usable and the selected
                // area holds a camera. For equipment type 0 this depends on the camera's pan-tilt
                // type, and for type 1 on the recorder's capability check.
                if (Info != null && this._G._areaInfo[this._G._selectArea].imageInfo.cameraID != 0 && Info.CommandStatus == CommandStatus.Use)
                {
                    // If GetCameraInfo fails, model stays null and the property reads below throw.
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(this._G._areaInfo[this._G._selectArea].imageInfo.cameraID, ref model);

                    // Only equipment types 0 and 1 are examined, and any other type leaves isWiper
                    // false.
                    if (this._G._areaInfo[this._G._selectArea].imageInfo.equipmentType == 0)
                    {
                        // カメラを選択している場合
                        if (model.PanTiltType == 25)
                        {
                            // Example: a camera with PanTiltType 25 sets isWiper, and any other
                            // value leaves it false, so the key falls through to the AUX4 check.
                            isWiper = true;
                        }
                    }
                    else if (this._G._areaInfo[this._G._selectArea].imageInfo.equipmentType == 1)
                    {
                        // レコーダを選択している場合
                        isWiper = CapabilityInfoCommon.CheckWiperFunction(model.DispCatalogName, model.VersionNo);
                    }
                }

                if (isWiper == true)
                {
                    try
                    {
                        // パンチルトズームダイレクトNTYパラメータを作成して送信
                        SvWiperNtyData data = new SvWiperNtyData();
                        // The target area follows the rule used for every camera command: area 0
                        // in single-area mode, otherwise _selectArea.
                        data.areaMode = (int)this._G._areaMode;

                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                        {
                            data.selectArea = 0;
                        }
                        else
                        {
                            data.selectArea = this._G._selectArea;
                        }

                        // JudgmentFlag is lowered only after the wiper check, inside the inner
                        // try, so the check above runs with the flag unchanged.
                        if (_cu950ControllerEventManager != null)
                        {
                            _cu950ControllerEventManager.JudgmentFlag = false;
                        }
                        this.Cursor = System.Windows.Input.Cursors.Wait;

                        int command = 0;
                        // The wiper type is always 0, so the log key ends in "1". For example,
                        // command 0 gives "OPE_LOG_CAM_CLICK_WIPER_ON1".
                        data.wiperType = command;

                        // The on request carries the area mode, the target area and wiper type 0.
                        LiveIP_Assist.WcfCtl.WiperNty(SvWiperNtyData.Type.on, data.areaMode, data.selectArea, data.wiperType);

                        // 操作ログ:[パン・チルト・ズーム操作] ワイパーON1
                        CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_ON" + (command + 1).ToString("d"), true, true, false, this._G);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                        if (_cu950ControllerEventManager != null)
                        {
                            _cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                }
                else if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    // With no wiper found and VideoTecMode 1, the ON key calls the AUX4 close
                    // handler, which applies its own live-view and VideoTecMode checks and writes
                    // the AUX4 log entry instead of a wiper entry.
                    this.picCloseAux4OffForController(sender, e);
                }
            }
        }

        #endregion ワイパーON

        #region ワイパーOFF

        /// <summary>
        /// CU-950ワイパー(OFF)操作ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picWiperOffForController(object sender, Cu950KeyEventArgs e)
        {
            // The OFF key checks the same conditions as the ON key but has no AUX4 fallback, so
            // without a wiper it does nothing.
            if (this._G.PlayState == ImageAreaUC.PlayStateType.Normal)
            {
                CommandInfo Info = null;

                PermissionController.Instance.QueryCommand("CameraInfo", null, out Info);

                CameraModel model = null;

                bool isWiper = false;            // Wiper有（除PT_NON）の場合true

                if (Info != null && this._G._areaInfo[this._G._selectArea].imageInfo.cameraID != 0 && Info.CommandStatus == CommandStatus.Use)
                {
                    // As in the ON handler, this lookup must fill model, because its fields are
                    // read without a null check.
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(this._G._areaInfo[this._G._selectArea].imageInfo.cameraID, ref model);

                    if (this._G._areaInfo[this._G._selectArea].imageInfo.equipmentType == 0)
                    {
                        // カメラを選択している場合
                        if (model.PanTiltType == 25)
                        {
                            isWiper = true;
                        }
                    }
                    else if (this._G._areaInfo[this._G._selectArea].imageInfo.equipmentType == 1)
                    {
                        // レコーダを選択している場合
                        isWiper = CapabilityInfoCommon.CheckWiperFunction(model.DispCatalogName, model.VersionNo);
                    }
                }

                if (isWiper == true)
                {
                    try
                    {
                        // パンチルトズームダイレクトNTYパラメータを作成して送信
                        SvWiperNtyData data = new SvWiperNtyData();
                        // The area mode and target area are chosen exactly as for wiper ON, so ON
                        // and OFF reach the same camera while the selection is unchanged.
                        data.areaMode = (int)this._G._areaMode;

                        if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                        {
                            data.selectArea = 0;
                        }
                        else
                        {
                            data.selectArea = this._G._selectArea;
                        }

                        if (_cu950ControllerEventManager != null)
                        {
                            _cu950ControllerEventManager.JudgmentFlag = false;
                        }
                        this.Cursor = System.Windows.Input.Cursors.Wait;

                        // wiperType is the default value of a new data object here.
                        LiveIP_Assist.WcfCtl.WiperNty(SvWiperNtyData.Type.off, data.areaMode, data.selectArea, data.wiperType);

                        // 操作ログ:[パン・チルト・ズーム操作] ワイパーOFF
                        CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_WIPER_OFF", true, true, false, this._G);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // The cursor and JudgmentFlag are restored only on the wiper path, because
                        // nothing before this try changes them.
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                        if (_cu950ControllerEventManager != null)
                        {
                            _cu950ControllerEventManager.JudgmentFlag = true;
                        }
                    }
                }
            }
        }

        #endregion ワイパーOFF

        #region プリセット番号操作

        /// <summary>
        /// CU-950プリセット番号ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picSetPresetForController(object sender, Cu950KeyEventArgs e)
        {
            // As with the stick, preset calls are ignored during cropping, before any flag or
            // cursor change.
            if (_owner._commonData._judgeCroppingMode != -1)
            {
                return;
            }

            try
            {
                // A null e skips the send, but the finally block still restores the cursor and
                // sets JudgmentFlag true.
                if (e != null)
                {
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    this.Cursor = System.Windows.Input.Cursors.Wait;
                    // カメラプリセットNTYパラメータを作成して送信
                    SvCamPresetReqData data = new SvCamPresetReqData();
                    // The target area follows the same single-area rule as the other camera
                    // commands.
                    data.areaMode = (int)this._G._areaMode;

                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                    {
                        data.selectArea = 0;
                    }
                    else
                    {
                        data.selectArea = this._G._selectArea;
                    }

                    // Normally the key number is used as the preset id. While preset deletion is
                    // shown, it is used as an index into the preset list, and an index out of
                    // range sends id 0.
                    if (this._G._presetDeleteVisible == false)
                    {
                        // Example: key 5 with deletion hidden calls preset id 5.
                        data.presetId = e.Number;
                    }
                    else
                    {
                        // 選択したプリセット番号が、プリセットで登録した最終位置よりも小さい
                        // 再登録によって、プリセットが減った場合に発生する
                        if (this._G._viPresetList != null && this._G._viPresetList.Count != 0 && e.Number < this._G._viPresetList.Count)
                        {
                            // 削除ボタンが黒く光るには当該プリセットが1つ以上必要
                            Presetinfo info = (Presetinfo)this._G._viPresetList[e.Number];
                            // Example with three presets in the list: key 2 reads the third entry
                            // and uses its PresetID, and key 3 is out of range and sends id 0. The
                            // cast needs every list entry to be a PresetInfo.
                            data.presetId = info.PresetID;
                        }
                        else
                        {
                            data.presetId = 0;
                        }
                    }

                    // The preset is called without confirmation, and the log entry follows the
                    // call.
                    LiveIP_Assist.WcfCtl.CamPresetReq(SvCamPresetReqData.PresetType.call, data.areaMode, data.selectArea, data.presetId, false, string.Empty);

                    // 操作ログ:[パン・チルト・ズーム操作] プリセット
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET", true, true, false, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion プリセット番号操作

        #region プリセット番号登録操作

        /// <summary>
        /// CU-950プリセット番号登録ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picRegistrationPresetForController(object sender, Cu950KeyEventArgs e)
        {
            // Registration is ignored during cropping before the judge request, so no request
            // reaches the live process.
            if (_owner._commonData._judgeCroppingMode != -1)
            {
                return;
            }

            try
            {
                if (e != null)
                {
                    //判定用カメラ画像フラグ取得
                    SvJudgeImaegReqData reqData = new SvJudgeImaegReqData();
                    reqData.areaMode = (int)this._G._areaMode;

                    if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                    {
                        reqData.selectArea = 0;
                    }
                    else
                    {
                        reqData.selectArea = this._G._selectArea;
                    }

                    // ライブ処理へアクセス
                    SvJudgeImaegReqDataRes resData = LiveIP_Assist.WcfCtl.JudgeImaegReq((int)this._G._areaMode, this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1 ? 0 : _G._selectArea);
                    // SetJudgeImage receives the response before _G._JudgeImage is tested on the
                    // next line.
                    _owner.cameraControl.SetJudgeImage(resData);

                    // Registration needs a usable image, deletion mode off and a nonzero key, and
                    // the operator has to confirm with OK first.
                    if (this._G._JudgeImage == true && this._G._presetDeleteVisible == false && e.Number != 0)
                    {
                        // JudgmentFlag is lowered before the dialog, so it stays false while the
                        // confirmation box is open.
                        if (_cu950ControllerEventManager != null)
                        {
                            _cu950ControllerEventManager.JudgmentFlag = false;
                        }

                        // The area refresh is sent before the dialog is shown.
                        _owner.displayControl.popupMsgSendToBack();
                        LiveIP_Assist.WcfCtl.AreaRefleshNty(true);
                        _owner.displayControl.popupMsgBringToFront();

                        // MessageBox.Show blocks until the operator answers, with OK as the
                        // default button. Cancel, or closing the box, sends nothing and writes no
                        // log entry.
                        if (MessageBox.Show(
                                        Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.MF_MSG_PRESET_REGISTRATION,
                                        Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.MF_MSG_CONFIRMATION_TITLE,
                                        MessageBoxButton.OKCancel,
                                        MessageBoxImage.Question, MessageBoxResult.OK, MessageBoxOptions.None
                                        ) == MessageBoxResult.OK)
                        {
                            // The wait cursor appears only after the operator has confirmed.
                            this.Cursor = System.Windows.Input.Cursors.Wait;

                            // カメラプリセットNTYパラメータを作成して送信
                            SvCamPresetReqData data = new SvCamPresetReqData();
                            data.areaMode = (int)this._G._areaMode;

                            if (this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1)
                            {
                                data.selectArea = 0;
                            }
                            else
                            {
                                data.selectArea = this._G._selectArea;
                            }

                            // The key number itself is the preset id to register, with no mapping
                            // through the preset list.
                            data.presetId = e.Number;

                            _owner.displayControl.popupMsgSendToBack();
                            // The add request is sent between popupMsgSendToBack and
                            // popupMsgBringToFront.
                            LiveIP_Assist.WcfCtl.CamPresetReq(SvCamPresetReqData.PresetType.add, data.areaMode, data.selectArea, data.presetId, true, string.Empty);
                            _owner.displayControl.popupMsgBringToFront();

                            // 操作ログ:[パン・チルト・ズーム操作] プリセット登録
                            CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_RESIST", true, true, false, this._G);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion プリセット番号登録操作

        #region 補助AUX1開操作

        /// <summary>
        /// CU-950補助AUX1開操作ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picOpenAux1OnForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                // Outside live view the key sends nothing, but the finally block still sets the
                // arrow cursor and JudgmentFlag true.
                if (this._G.PlayState == ImageAreaUC.PlayStateType.Normal)
                {
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    this.Cursor = System.Windows.Input.Cursors.Wait;
                    // AUX outputs are driven only in live view. The last argument is the AUX
                    // number.
                    LiveIP_Assist.WcfCtl.CamAuxNty(SvCamAuxNtyData.AuxType.open, (int)_G._areaMode, this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1 ? 0 : _G._selectArea, 1);

                    // 操作ログ:[パン・チルト・ズーム操作] AUX1 OPEN
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_OPEN", true, true, false, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion 補助AUX1開操作

        #region 補助AUX1閉操作

        /// <summary>
        /// CU-950補助AUX1CLOSE操作ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picCloseAux1OffForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                if (this._G.PlayState == ImageAreaUC.PlayStateType.Normal)
                {
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    this.Cursor = System.Windows.Input.Cursors.Wait;
                    // AUX1 close uses the same area rule and live-view condition as open, with the
                    // close type.
                    LiveIP_Assist.WcfCtl.CamAuxNty(SvCamAuxNtyData.AuxType.close, (int)_G._areaMode, this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1 ? 0 : _G._selectArea, 1);

                    // 操作ログ:[パン・チルト・ズーム操作] AUX1 CLOSE
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_CLOSE", true, true, false, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion 補助AUX1閉操作

        #region 補助AUX2開操作

        /// <summary>
        /// CU-950補助AUX2開操作ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picOpenAux2OnForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                if (this._G.PlayState == ImageAreaUC.PlayStateType.Normal)
                {
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    // Only the AUX number 2 and the log key differ from the AUX1 open handler.
                    LiveIP_Assist.WcfCtl.CamAuxNty(SvCamAuxNtyData.AuxType.open, (int)_G._areaMode, this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1 ? 0 : _G._selectArea, 2);

                    // 操作ログ:[パン・チルト・ズーム操作] AUX2 OPEN
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_OPEN", true, true, false, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion 補助AUX2開操作

        #region 補助AUX2閉操作

        /// <summary>
        /// CU-950補助AUX2CLOSE操作ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picCloseAux2OffForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                if (this._G.PlayState == ImageAreaUC.PlayStateType.Normal)
                {
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    // AUX2 close mirrors AUX2 open with the close type.
                    LiveIP_Assist.WcfCtl.CamAuxNty(SvCamAuxNtyData.AuxType.close, (int)_G._areaMode, this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1 ? 0 : _G._selectArea, 2);

                    // 操作ログ:[パン・チルト・ズーム操作] AUX2 CLOSE
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_CLOSE", true, true, false, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion 補助AUX2閉操作

        #region 補助AUX4（ワイパーOFF）

        /// <summary>
        /// CU-950補助ワイパーOFF操作ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picCloseAux4OffForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                // The handler runs both for the controller key and from the wiper ON handler,
                // which passes its sender and e through unchanged.
                if (this._G.PlayState == ImageAreaUC.PlayStateType.Normal && ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    // AUX4 close is the wiper-off action and is sent only when VideoTecMode is 1.
                    LiveIP_Assist.WcfCtl.CamAuxNty(SvCamAuxNtyData.AuxType.close, (int)_G._areaMode, this._G._areaMode == ImageAreaUC.AreaModeType.AreaMode_1 ? 0 : _G._selectArea, 4);

                    // 操作ログ:[パン・チルト・ズーム操作] AUX4(ワイパーOFF)
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX4_CLOSE", true, true, false, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion 補助AUX4（ワイパーOFF）

        #region 早送り操作

        /// <summary>
        /// CU-950早送り操作ボタン押下
        /// </summary>
        /// <param name="directStep"></param>
        public void picDirectFastPlayForController(int directStep)
        {
            try
            {
                // Fast forward is accepted only during playback, and in live view the key sends
                // nothing.
                if (this._G.PlayState != ImageAreaUC.PlayStateType.Normal)
                {
                    // クロップ操作パネル 操作操作対象表示処理
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Image_enhancement))
                    {
                        // Image enhancement stays enabled only at step 1 of fast forward. Any
                        // other step, and any rewind, disables it.
                        if (directStep == 1)
                        {
                            _owner.commonControl.ChangeEnhancementEnable(true, _G._areaMode, this._G._selectArea);
                        }
                        else
                        {
                            _owner.commonControl.ChangeEnhancementEnable(false, _G._areaMode, this._G._selectArea);
                        }
                    }
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    // The wait cursor and the lowered JudgmentFlag cover the enhancement change,
                    // the play command and the log entry.
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    // true means forward and false means backward.
                    DirectFastPlaySetting(true, directStep);

                    // 操作ログ:再生操作
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        #endregion 早送り操作

        #region 巻戻し操作

        /// <summary>
        /// CU-950巻戻し操作ボタン押下
        /// </summary>
        /// <param name="directStep"></param>
        public void picDirectBackFastPlayForController(int directStep)
        {
            try
            {
                if (this._G.PlayState != ImageAreaUC.PlayStateType.Normal)
                {
                    // クロップ操作パネル 操作操作対象表示処理
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Image_enhancement))
                    {
                        // Rewind always disables image enhancement when that option is licensed.
                        _owner.commonControl.ChangeEnhancementEnable(false, _G._areaMode, this._G._selectArea);

                    }
                    if (_cu950ControllerEventManager != null)
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    // false selects the backward direction, and directStep is passed on unchanged.
                    DirectFastPlaySetting(false, directStep);

                    // 操作ログ:再生操作
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true, this._G);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        /// <summary>
        /// 早送り、巻戻し操作共通
        /// </summary>
        /// <param name="playFlags"></param>
        /// <param name="directStep"></param>
        private void DirectFastPlaySetting(bool playFlags, int directStep)
        {
            // レコーダ再生中は、プレイモードダイレクトNty送信
            if (this._G.PlayState != ImageAreaUC.PlayStateType.Playback && _G._areaInfo[_G._selectArea].imageInfo.equipmentType != 1)
            {
               // For playback that is not in Playback state and not from a recorder (equipment
               // type 1), a direct play message is sent, unless the PC MOR check finds every area
               // in PC MOR mode, in which case an error is shown instead.
               if (_G._pcMorCheckFlag && _owner.hddControl.JudgeAllLiveIPPCMORMode())
                {     
                    // When the PC MOR check flag is set and every area is in PC MOR mode, only the
                    // error message is shown and no play command is sent.
                    _owner.hddControl.PCMORErrorMassageDisplay();
                }
               else
                {
                    // playFlags and directStep are passed through as given, with no cap on this
                    // path.
                    LiveIP_Assist.WcfCtl.DirectFirstPlayNty(playFlags, directStep);
                }
            }
            else
            {
                // On the recorder edge path only forward is handled, with the step capped at 5. A
                // backward request sends nothing there.
                if (playFlags == true)
                {
                    //早送り
                    if (directStep > 5)
                    {
                        // Example: a forward request with step 7 is capped to 5, and steps up to 5
                        // pass unchanged.
                        directStep = 5;
                    }

                    // The edge message is built from _selectArea, the FastForward mode and the
                    // capped step.
                    LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(EdgeCommonManager.Instance.GetCameraSDPlayControlMessage2(this._G._selectArea, EdgeCommonManager.CameraSDPalyModeType.FastForward, directStep));
                }
            }
        }

        #endregion 巻戻し操作

        #endregion 操作部コントローラーコントロール
    }
}
