/*
 * Switches the tiles of the image grid into live view or recorded playback, for one area, for a
 * whole multi-tile layout, or along the fast repeated-switch path. Each entry point first stores
 * the camera info for the target area or areas. It then removes the old ActiveX control, passing
 * SWITCHING when CheckSameEquipmentInAreaNo or CheckSameEquipmentInEquipmentId matches and None
 * otherwise, and recreates the control for the new stream type. Video is then started either for
 * that area alone or by restarting every area. The fields _playState, _areaMode, _area,
 * _selectPositon and _playBackTime carry state between these calls, and several steps must set
 * them before CreateArea, ChangesAreaMode or RestartAllArea run. When a control cannot be created,
 * the failed area numbers are sent to the main application through the remote client registered as
 * MainAPRemoteObject, if that client exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// View実装
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region パブリックメソッド

        /// <summary>
        /// 初期画面に戻る
        /// </summary>
        public void Clear()
        {
            // Clear is the reset entry point. It reads the replay time first, then rebuilds every
            // area, then wipes the stored image info, so the time is taken before either reset
            // step runs.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "Clear() Start");
            // The current replay time is kept before the areas are cleared, so that a later
            // playback can resume from it. A null result leaves the previous time unchanged.
            AsDateTime wGetCurrentTime = this.AcquiresReplayTime();
            if (wGetCurrentTime != null)
            {
                this._playBackTime = wGetCurrentTime;
            }

            //エリアの初期化
            this.InitAllImageArea();

            //表示イメージの状態を保持する情報の初期化
            this.ClearAllImageInfo();
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "Clear() End");
        }

        /// <summary>
        /// ライブ画 スイッチ切替
        /// </summary>
        /// <param name="imageInfo">選択された画</param>
        public void StartLiveSingularImage(ImageInfo imageInfo)
        {
            // This overload takes no area number and delegates to the two-argument overload. All
            // the switching rules there apply to whatever area _selectPositon holds at the moment
            // of the call.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveSingularImage() Start");
            // The area that is currently selected is used as the target.
            StartLiveSingularImage(imageInfo, _selectPositon);
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveSingularImage() End");
        }

        /// <summary>
        /// ライブ 単独画 スイッチ切替
        /// </summary>
        /// <param name="imageInfo">選択された画の情報</param>
        /// <param name="areaNo">エリア番号</param>
        public void StartLiveSingularImage(ImageInfo imageInfo, int areaNo)
        {
            // The area number is logged with the "d" format, so area 3 is written as "area=3".
            // This lets the start and end lines of one switch be paired in the trace.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveSingularImage() Start area=" + areaNo.ToString("d"));
            //表示イメージの状態を保持する情報を登録
            this.SetCameraInfo(imageInfo, areaNo);

            // While stopped, only the selected area is rebuilt and started. In Live or Play state,
            // every area is stopped and restarted so that all tiles return to live together.
            if (_playState == PlayStateType.Stop)
            {
                // 切替前のActiveXを削除
                if (CheckSameEquipmentInAreaNo(areaNo) || CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
                {
                    // SWITCHING is passed when the area already shows the same equipment, or when
                    // CheckSameEquipmentInEquipmentId matches the new equipment ID for this area.
                    // Either check is enough. The same two-way choice is repeated in every switch
                    // path in this method and the ones below.
                    DeleteImageArea(areaNo, NetworkErrorStatus.SWITCHING);
                }
                else
                {
                    // None is passed only when neither equipment check matched.
                    DeleteImageArea(areaNo, NetworkErrorStatus.None);
                }

                // ActiveX作成
                int nRet = CreateArea(areaNo, imageInfo.streamType);
                // A failure to create the control is reported to the main application, but the
                // live start below still runs for that area.
                if (nRet != 0)
                {
                    //VIAPI作成NG→iVMS(APL)にエラー通知
                    ReturnInfo info = new ReturnInfo(11, 0,
                                                        0, null, new int[] { areaNo });
                    // The notification is sent only if the named remote client is registered. When
                    // it is not, the failure is not reported anywhere and the live start below
                    // still runs. The ReturnInfo carries the failed area in a one-element array,
                    // so a failure in area 2 sends {2}.
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject") == true)
                    {
                        ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).
                                    NotifyMessageReturn(info);
                    }
                }
                // ライブ映像を表示する
                StartLiveSelectArea(areaNo, false);
            }
            else
            {
                // 切替前のActiveXを削除
                if (CheckSameEquipmentInAreaNo(areaNo) || CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
                {
                    // In this branch the target area is deleted first, and StopAllImage then stops
                    // every area. The target's old control is therefore gone before the remaining
                    // areas are stopped and restarted together.
                    DeleteImageArea(areaNo, NetworkErrorStatus.SWITCHING);
                }
                else
                {
                    // The same rule as in the stopped branch applies: None only when neither
                    // equipment check matched.
                    DeleteImageArea(areaNo, NetworkErrorStatus.None);
                }
                //停止処理
                StopAllImage(NetworkErrorStatus.SWITCHING);

                // The state must be set to Live before CreateArea and RestartAllArea, which start
                // the areas according to the current state.
                _playState = PlayStateType.Live;


                // ActiveX作成
                int nRet = CreateArea(areaNo, imageInfo.streamType);
                // Unlike the stopped branch, the failure report here is followed by AxChangeASR500
                // and RestartAllArea. Every area therefore restarts even when the new control for
                // areaNo could not be made.
                if (nRet != 0)
                {
                    //VIAPI作成NG→iVMS(APL)にエラー通知
                    ReturnInfo info = new ReturnInfo(11, 0,
                                                        0, null, new int[] { areaNo });
                    // The client is looked up by name twice: once to check that it exists, and
                    // once to fetch it and cast it to MainAPRemoteObject.
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject") == true)
                    {
                        ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).
                                    NotifyMessageReturn(info);
                    }
                }
                //全部の画を停止させて、ライブ状態になっていないところのライブ処理や最新のイベント情報の取得等の処理を行う
                AxChangeASR500();
                // ライブ映像を表示する
                RestartAllArea(false);
            }

            //状態表示情報・制御情報の更新(スイッチング時は複数画の状態が切り替わるため)
            UpdatesInfoBar();

            // サイズ変更をここでも行わないと、インフォメーションバーが正しく表示されないことがある。
            ReSizeArea();

            // Both branches pass through UpdatesInfoBar and ReSizeArea before this trace, so the
            // info bar reflects the new camera whether one area or all areas were restarted.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveSingularImage() End area=" + areaNo.ToString("d"));
        }

        /// <summary>
        /// ライブ表示 一定時間押下による画像データ連続取得 スイッチ切替
        /// </summary>
        /// <param name="imageInfo">選択された画</param>
        public int StartLiveForSequenceSpeedup(ImageInfo imageInfo, int areaNo)
        {
            // StartLiveIPMultiForSequenceSpeedup calls this once per area and collects the area
            // numbers whose result is non-zero. This method only touches the single areaNo it is
            // given and never changes _playState or _areaMode.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveForSequenceSpeedup() Start area=" + areaNo.ToString("d"));
            // ret stays 0 when the equipment ID is 0 or when InitSameCameraInfoForSequenceSpeedup
            // returns true, because no control is created in those cases. Only
            // CreateActiveXForSequenceSpeedup can make ret non-zero.
            int ret = 0;
            // An equipment ID of 0 is treated as an empty tile: the video control is removed and
            // the info bar is reset, and no stream is created.
            if (imageInfo.equipmentID != 0)
            {
                //表示ライブカメラが存在しているかチェック
                if (InitSameCameraInfoForSequenceSpeedup(imageInfo, areaNo) == false)
                {
                    // 切替前のActiveXを削除
                    if (CheckSameEquipmentInAreaNo(areaNo) || CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
                    {
                        // Here the area's image is stopped through StopImageForSequenceSpeedup
                        // instead of deleting the whole image area with DeleteImageArea. The same
                        // SWITCHING-or-None choice as in the other paths is made.
                        StopImageForSequenceSpeedup(areaNo, NetworkErrorStatus.SWITCHING);
                    }
                    else
                    {
                        StopImageForSequenceSpeedup(areaNo, NetworkErrorStatus.None);
                    }

                    // The new image info must be stored before the ActiveX is created, because
                    // creation reads the area's current camera.
                    _area[areaNo].imageInfo = imageInfo;
                    // ActiveX作成
                    ret = CreateActiveXForSequenceSpeedup(imageInfo, areaNo);

                    // ライブ映像を表示する
                    StartLiveSelectArea(areaNo, true);

                    //状態表示情報・制御情報の更新(スイッチング時は複数画の状態が切り替わるため)
                    UpdatesInfoBarForSequenceSpeedup(areaNo);

                    // サイズ変更をここでも行わないと、インフォメーションバーが正しく表示されないことがある。
                    ReSizeArea();
                }
            }
            else
            {
                // 切替前のActiveXを削除
                if (CheckSameEquipmentInAreaNo(areaNo) || CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
                {
                    // For an empty tile, DeleteVideoCtr is used instead of the stop call, and no
                    // new control is created afterwards.
                    DeleteVideoCtr(areaNo, NetworkErrorStatus.SWITCHING);
                }
                else
                {
                    DeleteVideoCtr(areaNo, NetworkErrorStatus.None);
                }
                // The zero-ID info is still stored in _area, so the area's record matches the
                // empty tile before InitInfoBar resets the bar for this area.
                _area[areaNo].imageInfo = imageInfo;
                this.InitInfoBar(areaNo);
            }
            // The end trace is written on every path, including the one where
            // InitSameCameraInfoForSequenceSpeedup returned true and the area was left untouched.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveForSequenceSpeedup() End area=" + areaNo.ToString("d"));
            // A non-zero value means the ActiveX for this area could not be created. Callers
            // collect these area numbers for the error notification.
            return ret;
        }

        /// <summary>
        /// ライブ 複数画 スイッチ切替
        /// </summary>
        /// <param name="imageInfo">選択された画の情報</param>
        public void StartLiveMultitudeImage(ImageInfo[] imageInfo)
        {
            // Here the layout is chosen from the array length, not from a mode argument.
            // StartLiveIPMultitudeImage is the variant that takes the mode explicitly and checks
            // the camera count against it.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultitudeImage() Start");
            //表示イメージのクリア
            this.ClearAllImageInfo();
            //表示イメージの状態を保持する情報を登録
            this.SetCameraInfo(imageInfo);

            // The state is set to Live on every call, before the layout change and the restart.
            // RestartAllArea therefore starts every area live, whatever Play or PlaySD state was
            // active before.
            _playState = PlayStateType.Live;
            // The array length selects the layout. A length that is not listed keeps the current
            // mode but still restarts all areas.
            switch (imageInfo.Length)
            {
                // For example, an array of 4 entries selects FourMode and an array of 9 selects
                // NineMode. Values such as 201 or 999 match only when the array holds exactly that
                // many entries.
                case 1:
                    _areaMode = AreaModeType.OneMode;
                    break;
                case 201:
                    _areaMode = AreaModeType.TwoAMode;
                    break;
                case 202:
                    _areaMode = AreaModeType.TwoBMode;
                    break;
                case 4:
                    _areaMode = AreaModeType.FourMode;
                    break;
                case 401:
                    _areaMode = AreaModeType.FourAMode;
                    break;
                case 402:
                    _areaMode = AreaModeType.FourBMode;
                    break;
                case 403:
                    _areaMode = AreaModeType.FourCMode;
                    break;
                case 404:
                    _areaMode = AreaModeType.FourDMode;
                    break;
                case 405:
                    _areaMode = AreaModeType.FourEMode;
                    break;
                case 5:
                    _areaMode = AreaModeType.FiveMode;
                    break;
                case 6:
                    _areaMode = AreaModeType.SixMode;
                    break;
                case 8:
                    _areaMode = AreaModeType.EightAMode;
                    break;
                case 9:
                    _areaMode = AreaModeType.NineMode;
                    break;
                case 999:
                    _areaMode = AreaModeType.NineEtcMode;
                    break;
                case 12:
                    this._areaMode = AreaModeType.TwelveAMode;
                    break;
                case 16:
                    this._areaMode = AreaModeType.SixteenMode;
                    break;
                case 25:
                    this._areaMode = AreaModeType.TwentyFiveMode;
                    break;
                case 36:
                    this._areaMode = AreaModeType.ThirtySixMode;
                    break;
                case 49:
                    this._areaMode = AreaModeType.FortyNineMode;
                    break;
                case 64:
                    this._areaMode = AreaModeType.SixtyFourMode;
                    break;
                case 20:
                    this._areaMode = AreaModeType.HimaMode;
                    break;
                case 301:
                    this._areaMode = AreaModeType.ThreeAMode;
                    break;
                case 302:
                    this._areaMode = AreaModeType.ThreeBMode;
                    break;
                case 303:
                    this._areaMode = AreaModeType.ThreeCMode;
                    break;
                case 601:
                    this._areaMode = AreaModeType.SixAMode;
                    break;
                case 602:
                    this._areaMode = AreaModeType.SixBMode;
                    break;
                case 603:
                    this._areaMode = AreaModeType.SixCMode;
                    break;
                case 7:
                    this._areaMode = AreaModeType.SevenMode;
                    break;
                case 701:
                    this._areaMode = AreaModeType.SevenAMode;
                    break;
                case 10:
                    this._areaMode = AreaModeType.TenMode;
                    break;
                case 13:
                    this._areaMode = AreaModeType.ThirteenMode;
                    break;
                default:
                    break;
            }

            // The layout must be rebuilt before the restart, so that areas are started in the new
            // tile positions.
            ChangesAreaMode();
            //        	全部の画を停止させて、ライブ状態になっていないところのライブ処理や最新のイベント情報の取得等の処理を行う
            RestartAllArea(false);
            // ReSizeArea runs after the restart so that tiles and info bars are laid out for the
            // newly chosen mode.
            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultitudeImage() End");
        }

        /// <summary>
        /// ライブ画
        /// </summary>
        /// <param name="areaModeIP"></param>
        /// <param name="imageInfo"></param>
        public void StartLiveIPMultitudeImage(AreaModeType areaModeIP, ImageInfo[] imageInfo, bool refreshFirst, bool notStartSST = false)
        {
            // ClearAllImageInfo and SetIPCameraInfo run before the count check below. A request
            // that is later rejected has therefore already replaced the stored image info.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultitudeImage() Start");
            //表示イメージのクリア
            this.ClearAllImageInfo();
            //表示イメージの状態を保持する情報を登録
            this.SetIPCameraInfo(areaModeIP, imageInfo);

            // _playState becomes Live before the count check as well. A rejected call leaves the
            // state Live while _areaMode keeps its old value.
            _playState = PlayStateType.Live;

            // setCameraNum is the tile count of the requested mode. It stays 0 for modes missing
            // from the switch, such as EightAMode or HimaMode, so such a request passes the check
            // below only when the array is empty.
            int setCameraNum = 0;

            // Example: FourCMode gives 4, so exactly four ImageInfo entries are required.
            // TwelveBMode gives 12, and SixtyFourMode gives 64.
            switch (areaModeIP)
            {
                case AreaModeType.OneMode:
                    setCameraNum = 1;
                    break;
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    setCameraNum = 2;
                    break;
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                    setCameraNum = 4;
                    break;
                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    setCameraNum = 5;
                    break;
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    setCameraNum = 6;
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    setCameraNum = 9;
                    break;
                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                    setCameraNum = 12;
                    break;
                case AreaModeType.SixteenMode:
                    setCameraNum = 16;
                    break;
                case AreaModeType.TwentyFiveMode:
                    setCameraNum = 25;
                    break;
                case AreaModeType.ThirtySixMode:
                    setCameraNum = 36;
                    break;
                case AreaModeType.FortyNineMode:
                    setCameraNum = 49;
                    break;
                case AreaModeType.SixtyFourMode:
                    setCameraNum = 64;
                    break;
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    setCameraNum = 3;
                    break;
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    setCameraNum = 7;
                    break;
                case AreaModeType.TenMode:
                    setCameraNum = 10;
                    break;
                case AreaModeType.ThirteenMode:
                    setCameraNum = 13;
                    break;
                default:
                    break;
            }

            // The number of cameras must exactly match the tile count of the requested mode. A
            // mismatch, or a mode that is not listed (count stays 0), returns early before
            // anything is cleared from the screen state beyond the info reset above, and before
            // the mode changes.
            if (imageInfo.Length != setCameraNum)
            {
                // 多画モードを生成しようとしている画面数とその画面数に設定するカメラ数は一致させてください
                return;
            }

            // _areaMode changes only after the count check passes, so ChangesAreaMode always
            // builds a layout whose tile count matches the cameras just stored.
            _areaMode = areaModeIP;

            // The layout is switched before the optional refresh and restart, so that newly
            // created controls land in the right tiles.
            ChangesAreaMode();

            // 画のリセット(ActiveX削除)　右クリック「即時切替」後のライブ切替要求の場合、リセット不要のため
            if (refreshFirst == true)
            {
                // Refresh forces an immediate repaint, so the new layout is drawn before
                // RestartAllArea starts the video. Visible is set first because a hidden control
                // is not painted.
                this.Visible = true;
                this.Refresh();
            }

            //        	全部の画を停止させて、ライブ状態になっていないところのライブ処理や最新のイベント情報の取得等の処理を行う
            RestartAllArea(notStartSST);

            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultitudeImage() End");
        }
        /// <summary>
        /// ライブ 複数画
        /// </summary>
        /// <param name="areaModeIP"></param>
        /// <param name="imageInfo"></param>
        public void StartLiveIPMultiForSequenceSpeedup(AreaModeType areaModeIP, ImageInfo[] imageInfo)
        {
            // Unlike StartLiveIPMultitudeImage, this method does not clear the stored image info,
            // set _playState, assign _areaMode or call ChangesAreaMode. It only switches the
            // camera in each area of the current grid, one area at a time, through
            // StartLiveForSequenceSpeedup.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultiForSequenceSpeedup() Start");

            // This tile-count table is the same as the one in StartLiveIPMultitudeImage. A mode
            // added to or changed in one table has to be handled in the other too, or its requests
            // will be rejected here.
            int setCameraNum = 0;

            switch (areaModeIP)
            {
                case AreaModeType.OneMode:
                    setCameraNum = 1;
                    break;
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    setCameraNum = 2;
                    break;
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                    setCameraNum = 4;
                    break;
                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    setCameraNum = 5;
                    break;
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    setCameraNum = 6;
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    setCameraNum = 9;
                    break;
                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                    setCameraNum = 12;
                    break;
                case AreaModeType.SixteenMode:
                    setCameraNum = 16;
                    break;
                case AreaModeType.TwentyFiveMode:
                    setCameraNum = 25;
                    break;
                case AreaModeType.ThirtySixMode:
                    setCameraNum = 36;
                    break;
                case AreaModeType.FortyNineMode:
                    setCameraNum = 49;
                    break;
                case AreaModeType.SixtyFourMode:
                    setCameraNum = 64;
                    break;
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    setCameraNum = 3;
                    break;
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    setCameraNum = 7;
                    break;
                case AreaModeType.TenMode:
                    setCameraNum = 10;
                    break;
                case AreaModeType.ThirteenMode:
                    setCameraNum = 13;
                    break;
                default:
                    break;
            }

            // Unlike the normal live start, a mismatch here returns before any area is touched.
            // This leaves the current display and mode as they are.
            if (imageInfo.Length != setCameraNum)
            {
                // 多画モードを生成しようとしている画面数とその画面数に設定するカメラ数は一致させてください
                return;
            }

            // 連続送信エラー
            int selectAreaNo = 0;
            // Each area whose control could not be created is added here, so one call can report
            // several failed areas in a single notification.
            List<int> errorAreaNoList = new List<int>();

            // screenCount starts as the tile count and is then converted by GetScreenCount for the
            // given mode before _screenComponent is asked for the area numbers.
            int screenCount = setCameraNum;

            // 画面数から対象エリア数を求める
            screenCount = GetScreenCount(screenCount, areaModeIP);

            // areaNos maps camera index to area number for the cases that loop over it. The
            // OneMode, TwelveAMode, TwelveBMode, TwentyFiveMode, ThirtySixMode, FortyNineMode and
            // SixtyFourMode cases work out their area numbers themselves and do not read it.
            int[] areaNos = _screenComponent.GetAreaNo(screenCount);
            switch (areaModeIP)
            {
                case AreaModeType.OneMode:
                    // OneMode always places the first camera in area 0.
                    if (StartLiveForSequenceSpeedup(imageInfo[0], 0) != 0)
                    {
                        errorAreaNoList.Add(0);
                    }
                    break;
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                case AreaModeType.SixMode:
                case AreaModeType.SixAMode:
                case AreaModeType.SixCMode:
                    // Camera nCnt goes to areaNos[nCnt]. The loop runs over areaNos, so it
                    // requires GetAreaNo to return no more entries than imageInfo holds.
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                case AreaModeType.SixBMode:
                    // SixBMode uses the same index-to-area loop as the group of modes above.
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                case AreaModeType.TwelveAMode:
                    // TwelveAMode fills three columns of four rows, one camera each in array
                    // order: areas 0-2, 8-10, 16-18 and 24-26.
                    if (StartLiveForSequenceSpeedup(imageInfo[0], 0) != 0)
                    {
                        errorAreaNoList.Add(0);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[1], 1) != 0)
                    {
                        errorAreaNoList.Add(1);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[2], 2) != 0)
                    {
                        errorAreaNoList.Add(2);
                    }
                    // From the fourth camera on, filling moves down to the next eight-wide row,
                    // which starts at area 8.
                    if (StartLiveForSequenceSpeedup(imageInfo[3], 8) != 0)
                    {
                        errorAreaNoList.Add(8);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[4], 9) != 0)
                    {
                        errorAreaNoList.Add(9);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[5], 10) != 0)
                    {
                        errorAreaNoList.Add(10);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[6], 16) != 0)
                    {
                        errorAreaNoList.Add(16);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[7], 17) != 0)
                    {
                        errorAreaNoList.Add(17);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[8], 18) != 0)
                    {
                        errorAreaNoList.Add(18);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[9], 24) != 0)
                    {
                        errorAreaNoList.Add(24);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[10], 25) != 0)
                    {
                        errorAreaNoList.Add(25);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[11], 26) != 0)
                    {
                        errorAreaNoList.Add(26);
                    }
                    break;
                // TwelveBMode fills four columns of three rows: areas 0-3, 8-11 and 16-19.
                case AreaModeType.TwelveBMode:
                    if (StartLiveForSequenceSpeedup(imageInfo[0], 0) != 0)
                    {
                        errorAreaNoList.Add(0);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[1], 1) != 0)
                    {
                        errorAreaNoList.Add(1);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[2], 2) != 0)
                    {
                        errorAreaNoList.Add(2);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[3], 3) != 0)
                    {
                        errorAreaNoList.Add(3);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[4], 8) != 0)
                    {
                        errorAreaNoList.Add(8);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[5], 9) != 0)
                    {
                        errorAreaNoList.Add(9);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[6], 10) != 0)
                    {
                        errorAreaNoList.Add(10);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[7], 11) != 0)
                    {
                        errorAreaNoList.Add(11);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[8], 16) != 0)
                    {
                        errorAreaNoList.Add(16);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[9], 17) != 0)
                    {
                        errorAreaNoList.Add(17);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[10], 18) != 0)
                    {
                        errorAreaNoList.Add(18);
                    }
                    if (StartLiveForSequenceSpeedup(imageInfo[11], 19) != 0)
                    {
                        errorAreaNoList.Add(19);
                    }
                    break;
                case AreaModeType.SixteenMode:
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                case AreaModeType.TwentyFiveMode:
                    // selectAreaNo is the running area number and starts at 0 from its declaration
                    // above. It advances by one per camera and jumps past the unused cells at each
                    // row end.
                    for (int nCnt = 0; nCnt < imageInfo.Length; nCnt++)
                    {
                        // In this mode the running area number skips the unused cells at the end
                        // of each eight-wide row. Camera indexes 0-4 go to areas 0-4, 5-9 go to
                        // 8-12, 10-14 to 16-20, 15-19 to 24-28 and 20-24 to 32-36.
                        switch (selectAreaNo)
                        {
                            //飛び画面調整
                            case 5:
                            case 13:
                            case 21:
                            case 29:
                                // Example: after camera 4 is placed in area 4, selectAreaNo
                                // becomes 5. It is raised to 8 here, so camera 5 starts the next
                                // row in area 8.
                                selectAreaNo = selectAreaNo + 3;
                                break;
                            default:
                                break;
                        }

                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], selectAreaNo) != 0)
                        {
                            errorAreaNoList.Add(selectAreaNo);
                        }

                        selectAreaNo = selectAreaNo + 1;

                    }
                    break;

                case AreaModeType.ThirtySixMode:
                    for (int nCnt = 0; nCnt < imageInfo.Length; nCnt++)
                    {
                        // Six columns are used out of eight, so two cells are skipped per row.
                        // Indexes 0-5 go to areas 0-5, 6-11 to 8-13, and so on, up to indexes
                        // 30-35, which go to areas 40-45.
                        switch (selectAreaNo)
                        {
                            case 6:
                            case 14:
                            case 22:
                            case 30:
                            case 38:
                                // Example: camera 5 is placed in area 5, and the counter then
                                // reaches 6. It is raised to 8 here, so camera 6 is placed in area
                                // 8.
                                selectAreaNo = selectAreaNo + 2;
                                break;
                            default:
                                break;
                        }

                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], selectAreaNo) != 0)
                        {
                            errorAreaNoList.Add(selectAreaNo);
                        }

                        selectAreaNo = selectAreaNo + 1;
                    }
                    break;

                case AreaModeType.FortyNineMode:
                    for (int nCnt = 0; nCnt < imageInfo.Length; nCnt++)
                    {
                        // Seven columns are used, so one cell is skipped per row. Indexes 0-6 go
                        // to areas 0-6, 7-13 to 8-14, and so on, up to indexes 42-48, which go to
                        // areas 48-54.
                        switch (selectAreaNo)
                        {
                            case 7:
                            case 15:
                            case 23:
                            case 31:
                            case 39:
                            case 47:
                                // Example: after camera 6 the counter reaches 7. It is raised to 8
                                // here, so camera 7 opens the second row.
                                selectAreaNo = selectAreaNo + 1;
                                break;
                            default:
                                break;
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], selectAreaNo) != 0)
                        {
                            errorAreaNoList.Add(selectAreaNo);
                        }

                        selectAreaNo = selectAreaNo + 1;
                    }
                    break;
                //8×8
                case AreaModeType.SixtyFourMode:
                    for (int nCnt = 0; nCnt < imageInfo.Length; nCnt++)
                    {

                        // All eight columns are used, so the area number equals the camera index
                        // and no cells are skipped.
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], nCnt) != 0)
                        {
                            // The failed area number is the camera index itself, so a failure for
                            // camera 63 reports area 63.
                            errorAreaNoList.Add(nCnt);
                        }
                    }
                    break;
                // The three three-tile modes loop over areaNos in the same way. Their placements
                // differ only through the area numbers produced by GetScreenCount and GetAreaNo.
                case AreaModeType.ThreeAMode:
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                case AreaModeType.ThreeBMode:
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                case AreaModeType.ThreeCMode:
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                // SevenMode and SevenAMode share one loop over areaNos.
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                case AreaModeType.TenMode:
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                case AreaModeType.ThirteenMode:
                    for (int nCnt = 0; nCnt < areaNos.Length; nCnt++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[nCnt], areaNos[nCnt]) != 0)
                        {
                            errorAreaNoList.Add(areaNos[nCnt]);
                        }
                    }
                    break;
                default:
                    // This is reached only for a mode missing from both switches. The count check
                    // lets such a mode through only when setCameraNum and imageInfo.Length are
                    // both 0, so no area is switched and no notification follows.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultiForSequenceSpeedup() ERROR");
                    break;
            }

            // All areas that failed to start are reported together in one notification to the main
            // application rather than one per area. Nothing is sent when every area started.
            if (errorAreaNoList.Count > 0)
            {
                // The ReturnInfo has the same form as the single-area path. The failed areas are
                // listed in the order they were tried, so failures in areas 3 and 9 give {3, 9}.
                ReturnInfo errorInfo = new ReturnInfo(11, 0,
                                                    0, null, errorAreaNoList.ToArray());
                // The notification is sent only when the remote client is registered; otherwise
                // the failure is only dropped here.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject") == true)
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).
                                NotifyMessageReturn(errorInfo);
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultiForSequenceSpeedup() End");
        }

        /// <summary>
        /// Switches one area to recorded playback starting at gotoTime. Unlike the live single-area
        /// switch there is no stopped-state branch: the area is always recreated and every area is
        /// then restarted, in Play or PlaySD depending on sdSearchStatus.
        /// </summary>
        public void StartPlaySingularImage(ImageInfo imageInfo,
                                    AsDateTime gotoTime,
                                    SdSearchStatus sdSearchStatus,
                                    int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlaySingularImage() Start area=" + areaNo.ToString("d"));
            //表示イメージの状態を保持する情報を登録
            this.SetCameraInfo(imageInfo, areaNo);

            // 切替前のActiveXを削除
            if (CheckSameEquipmentInAreaNo(areaNo) || CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
            {
                // The old control is deleted with the same SWITCHING-or-None choice as in the live
                // paths, before the playback state is decided.
                DeleteImageArea(areaNo, NetworkErrorStatus.SWITCHING);
            }
            else
            {
                DeleteImageArea(areaNo, NetworkErrorStatus.None);
            }

            // When SD search is disabled the playback state is Play; any other status selects
            // PlaySD. The state is set before CreateArea so that the control is made for playback.
            if (sdSearchStatus.Equals(SdSearchStatus.Disable))
            {
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }

            // CreateArea receives the new camera's stream type. A non-zero result is reported, but
            // the restart below still runs.
            int nRet = CreateArea(areaNo, imageInfo.streamType);
            if (nRet != 0)
            {
                //VIAPI作成NG→iVMS(APL)にエラー通知
                ReturnInfo info = new ReturnInfo(11, 0,
                                                    0, null, new int[] { areaNo });
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject") == true)
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).
                                NotifyMessageReturn(info);
                }
            }
            // After the area is recreated, all areas are stopped and brought back in line with the
            // new state before the restart.
            AxChangeASR500();
            // The seek time must be stored before RestartAllArea, because the restart starts
            // playback from _playBackTime.
            this._playBackTime = gotoTime;
            //再生状態に遷移後、対象画をUPDATEに設定
            RestartAllArea(false);

            //状態表示情報・制御情報の更新(スイッチング時は複数画の状態が切り替わるため)
            UpdatesInfoBar();

            // Unlike StartLiveSingularImage, this method never calls ReSizeArea, so area sizes
            // stay as they were before the switch.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlaySingularImage() End area=" + areaNo.ToString("d"));
        }


        #endregion

    }
}
