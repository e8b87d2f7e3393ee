/*
 * Stops video in this control's image areas, tears those areas down, and answers lookups about
 * them. The lookups return the video control, information bar or area number for an area, and the
 * SD recording state of the selected area's camera. Each area is a panel in Controls named
 * CTRNAME_PANEL whose Tag holds its area number. Its children are a video control (VIVideo,
 * EvVideo or an AxHost-based one) and an ImageInformationBar, and the lookup helpers walk this
 * tree by control Name. Stopping and SD access go through commands that CommandManager returns for
 * an equipment ID, and they act only when the command reports Executable. The delete methods stop
 * playback first, while the controls can still be found, then unhook the Area_* handlers and
 * dispose the controls; ChangeSelectArea moves the selection kept in _selectPositon, which the SD
 * methods read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        #region フィールド
        //IKCPro0003 start 追加
        /// <summary>
        /// ユーザ操作による音声切り替え
        /// </summary>
        /// <param name="level">音声レベル(VolumeLevelで定義)</param>
        public void ChgMicVolume(int level)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "ChgMicVolume()");
            // Uses area 0, as the other extraction-audio settings do (extraction audio runs on
            // area 0 only); if area 0 has no video control the call does nothing.
            IVideoActiveX selectAreaIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(0);
            if (selectAreaIVideoActiveX != null)
            {
                ExtractionAudioManager.Instance.ChgMicVolume(selectAreaIVideoActiveX, level);
            }
        }
        //IKCPro0003 end

        /// <summary>
        /// カメラIDを指定し、エリアを選択する。
        /// </summary>
        public bool ChangeSelectArea(int cameraID)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "ChangeSelectArea() cameraID = " + cameraID);

            bool ret = false;
            Int32 index = 0;

            foreach (AreaInfo info in _area)
            {
                // Matches on imageInfo.cameraID of each _area entry, so index is a position in
                // _area. It is later stored in _selectPositon, which the lookup helpers such as
                // GetIVideoActiveXOfSpecifiedArea treat as an area number. If several entries show
                // the same camera, only the first is ever chosen.
                if (info.imageInfo.cameraID == cameraID)
                {
                    ret = true;
                    break;
                }

                index++;
            }

            // No area shows this camera, so nothing is selected, neither SelectAreaChanging nor
            // AreaClick fires, and the caller gets false.
            if (!ret)
            {
                return false;
            }

            // For _liveIPIndex 1, 2 or 3 the selection is refused whenever _parentimageCount is 16
            // or less; any other _liveIPIndex skips this test entirely.
            switch (_liveIPIndex)
            {
                case 1:
                case 2:
                case 3:
                    if (_parentimageCount <= 16)
                    {
                        return false;
                    }
                    break;
            }

            // before starts equal to the current selection. If it is left that way and the camera
            // is already in the selected area, before equals after and the change block below is
            // skipped.
            Int32 before = _selectPositon;
            Int32 after = _selectPositon;


            // 選択枠移動（別プロセスからの要求）ではライブモニター制御中チェックを行わない
            if (_monitor == AsLogicMain.AppType.PB || _monitor == AsLogicMain.AppType.SEARCH)
            {
                if ((!_selectFrame) && (!_sequence))
                {
                    //選択枠移動（エリアメニューの再生等の別プロセスから実行される処理）の場合
                    before = -1;
                    APLog.Print(GetType().Name, APLog.LogLevel.Debug, "ChangeSelectArea() 別プロセスから選択枠移動");
                }
            }
            else
            {
                // 初回起動時の存在しない_selectFrame,_sequence,GetLiveMonitorOperation()でError発生した為、
                // _monitor == AsLogicMain.AppType.PB || _monitor == AsLogicMain.AppType.SEARCH になら無い処理を
                // else_ifとして再構築
                if ((!_selectFrame) && (!_sequence) && (!GetLiveMonitorOperation()))
                {
                    //選択枠移動（エリアメニューの再生等の別プロセスから実行される処理）の場合
                    before = -1;
                    APLog.Print(GetType().Name, APLog.LogLevel.Debug, "Area_Click() ライブモニター制御無し");
                }
            }
            // Example: _selectPositon is 2 and the camera is found at index 2. Normally before =
            // after = 2, so SelectAreaChanging does not fire and _fishEyeCropNumber keeps its
            // value. When one of the branches above set before to -1, -1 differs from 2, so the
            // event fires and the crop number is reset to 0 even though the area is unchanged.
            after = index;

            // GUI共通化 2011/07/05 課題No.602
            if (before != after)
            {
                // GUI共通化 2011/07/05 課題No.599
                if (SelectAreaChanging != null)
                {
                    // SelectAreaChanging is raised before _selectPositon moves, so its handlers
                    // still see the old selected area; null is passed as the event args.
                    SelectAreaChanging(this, null);
                }

                _selectPositon = after;
                // The fisheye crop number is reset only on a move (or a forced one), never when
                // the same area is simply chosen again.
                _fishEyeCropNumber = 0;
            }

            //IKCPro0003 start 追加
            SetAudioArea();
            //IKCPro0003 end

            // GUI共通化 2011/07/05 課題No.599
            if (AreaClick != null)
            {
                // SetAudioArea and AreaClick run on every successful lookup, whether or not the
                // selection moved, and true is returned in both cases.
                AreaClick(this, null);
            }
            return true;
        }
        #endregion

        #region 映像エリア 共通メソッド
        #region 全映像エリアのライブ停止
        /// <summary>
        /// ライブを停止する
        /// イベントは抑止しない
        /// 表示中の映像も破棄する
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラー区分</param>
        private void StopAllImage(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "StopAllImage() Start");

            // The replay time is captured before any control is stopped. _playBackTime is
            // overwritten only when a time comes back; a null result keeps its previous value.
            AsDateTime time = AcquiresReplayTime();
            if (time != null)
            {
                _playBackTime = time;
            }

            // Each VideoCtrs entry groups video controls under one EquipmentId, so the command
            // below is queried once per equipment.
            List<VideoCtrs> ctrList = GetVideoCtrList();
            NetworkErrorStatus callerNetworkErrorStatus = networkErrorStatus;

            foreach (var ctr in ctrList)
            {
                networkErrorStatus = callerNetworkErrorStatus;
                var parameter = new QueryCommandParameter();
                parameter.EquipmentId = ctr.EquipmentId;
                CommandInfo command;

                OperationDataModel.EquipmentModel equipmentModel = null;
                // For equipment type 2 the network error flag is forced ON. The caller's status is
                // restored at the start of each control, so only that control is stopped with ON.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(ctr.EquipmentId, ref equipmentModel) == AsExecError.SUCCESS)
                {
                    if (equipmentModel.EquipmentType == 2)
                    {
                        networkErrorStatus = NetworkErrorStatus.ON;
                    }
                }
                // The command is chosen from the status of the first control in the group and then
                // applied to every control in it. A status other than Live, Play or Idle leaves
                // the whole group untouched.
                switch (ctr.iVideoActiveX[0].Status)
                {
                    case VideoActiveXStatus.Live:
                        // If the live command is not Executable for this equipment, no control of
                        // the group is stopped and the loop moves on.
                        command = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, parameter);
                        if (command.CommandStatus == CommandStatus.Executable)
                        {
                            ILive liveCmd = (ILive)command.Command;
                            // Controls are stopped one at a time, each wrapped in a one-element
                            // array, while iterating a ToArray copy of the group's list.
                            foreach (IVideoActiveX videoActiveX in ctr.iVideoActiveX.ToArray())
                            {
                                liveCmd.StopLive(new IVideoActiveX[] { videoActiveX }, networkErrorStatus, _shareMemName, _ProcNo,
                                    _shareMemMutex, false);
                            }
                        }
                        break;

                    case VideoActiveXStatus.Play:
                        command = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, parameter);
                        if (command.CommandStatus == CommandStatus.Executable)
                        {
                            IPlay playCmd = (IPlay)command.Command;
                            foreach (IVideoActiveX videoActiveX in ctr.iVideoActiveX.ToArray())
                            {
                                playCmd.StopPlay(new IVideoActiveX[] { videoActiveX }, networkErrorStatus, _shareMemName, _ProcNo,
                                    _shareMemMutex, _parentimageCount);
                            }
                        }
                        break;

                    case VideoActiveXStatus.Idle:
                        // Idle controls go through the forced-stop command, which is looked up by
                        // a literal name rather than a constant. As with the other cases, nothing
                        // happens when it is not Executable.
                        command = CommandManager.Instance.QueryCommand("ForcedStop", parameter);
                        if (command.CommandStatus == CommandStatus.Executable)
                        {
                            IForcedStop forcedStopCmd = (IForcedStop)command.Command;
                            foreach (IVideoActiveX videoActiveX in ctr.iVideoActiveX.ToArray())
                            {
                                forcedStopCmd.ForcedStop(new IVideoActiveX[] { videoActiveX }, _shareMemName, _ProcNo,
                                    _shareMemMutex, networkErrorStatus);
                            }
                        }
                        break;
                }

                parameter = null;
                command = null;
                equipmentModel = null;
            }
            // The list is emptied after the loop; its VideoCtrs entries and their controls are not
            // disposed here.
            ctrList.Clear();
            ctrList = null;
            time = null;
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "StopAllImage() End");
        }

        /// <summary>
        /// 指定エリアのライブを停止する。
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void StopImage(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "StopImage() Start area=" + areaNo.ToString("d"));

            // If the area has no video control that is not being disposed, nothing is stopped, but
            // the end log is still written.
            IVideoActiveX target = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (target != null)
            {
                StopVideoActiveX(target, networkErrorStatus, areaNo);
            }
            target = null;
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "StopImage() End area=" + areaNo.ToString("d"));
        }

        /// <summary>
        /// 指定エリアの順序再生での遅延時間計算用処理。
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void StopImageForSequenceSpeedup(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "StopImageForSequenceSpeedup() Start area=" + areaNo.ToString("d"));

            IVideoActiveX target = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (target != null)
            {
                // LeaveImageEnable is set to Disabled before the stop, so it is already in effect
                // when StopVideoActiveX runs. It is not restored afterward and stays Disabled on
                // this control; otherwise this behaves like StopImage.
                target.LeaveImageEnable = (int)(LeaveImageEnableStatus.Disabled);
                StopVideoActiveX(target, networkErrorStatus, areaNo);
            }
            target = null;
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "StopImageForSequenceSpeedup() End area=" + areaNo.ToString("d"));
        }

        /// <summary>
        /// 選択エリアに設定する機器管理アプリの機器IDがエリアに存在するか
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private bool CheckSameEquipmentInEquipmentId(int equipmentId, int areaNo)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "CheckSameEquipmentInEquipmentId() area=" + areaNo.ToString("d"));

            IVideoActiveX target = GetIVideoActiveXOfSpecifiedArea(areaNo);
            // True only when the area has a video control whose EquipmentId equals equipmentId. An
            // empty area or a different equipment gives false, and camera IDs are not compared.
            if (target != null)
            {
                if (target.EquipmentId == equipmentId)
                {
                    target = null;
                    return true;
                }
            }
            target = null;
            return false;
        }

        /// <summary>
        /// 指定エリアの機器が監視側でも表示されていたら true 
        /// </summary>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private bool CheckSameEquipmentInAreaNo(int areaNo)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "CheckSameEquipmentInAreaNo() area=" + areaNo.ToString("d"));

            IVideoActiveX target = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (target != null)
            {
                // Every other panel (Tag different from areaNo) is scanned. A match on EquipmentId
                // alone returns true, so two cameras of the same equipment count as the same. The
                // unboxing cast needs each CTRNAME_PANEL Tag to be an Int32, and disposing
                // controls are not skipped here.
                foreach (Control areaControl in Controls)
                {
                    if (areaControl.Name.Equals(CTRNAME_PANEL) && (Int32)areaControl.Tag != areaNo)
                    {
                        foreach (Control control in areaControl.Controls)
                        {
                            if (control.Name.Equals(CTRNAME_VIDEO) || control.Name.Equals(CTRNAME_EVVIDEO))
                            {
                                if (((IVideoActiveX)control).EquipmentId == target.EquipmentId)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // Also false when areaNo itself has no video control, since the scan only runs with a
            // target.
            return false;
        }
        #endregion
        #region 映像拡大エリアのSD状態取得・設定
        /// <summary>
        /// 選択エリアの検索・再生SD状態
        /// </summary>
        /// <param name="SDRecStatus">検索・再生結果</param>
        /// <returns></returns>
        public bool GetSDRecordingStateSelectArea(int streemIdx, ref int SDRecStatus)
        {
            bool gRet = false;
            // Reads values cached on the selected area's control; no command is queried or sent.
            IVideoActiveX target = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (target != null)
            {
                // SD状態設定
                switch (streemIdx)
                {
                    case 1:
                        SDRecStatus = target.SDRecordingState1;
                        break;
                    case 2:
                        SDRecStatus = target.SDRecordingState2;
                        break;
                    // Any streemIdx other than 1 or 2 yields 0, and the method still returns true.
                    default:
                        SDRecStatus = 0;
                        break;
                }
                gRet = true;
            }
            // False only when the selected area has no video control. In that case SDRecStatus
            // keeps whatever value the caller passed in.
            return gRet;
        }

        /// <summary>
        /// SD状態取得コマンド実行可否の確認
        /// </summary>
        /// <param name="equipmentId">カメラ機器ID</param>
        /// <returns></returns>
        public bool CheckSDStatusCommand(int equipmentId)
        {
            bool gRet = false;
            // コマンド作成
            QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
            queryCommandParameter.EquipmentId = equipmentId;
            // Only asks whether the SD status command is Executable for this equipment; the
            // command itself is never called.
            CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, queryCommandParameter);
            //　コマンド実行可否チェック
            if (cmdInfo.CommandStatus == CommandStatus.Executable)
            {
                gRet = true;
            }
            return gRet;
       }

        /// <summary>
        /// 指定カメラの指定した映像ストリームのSD状態取得
        /// </summary>
        /// <param name="SDRecStatus">SD状態</param>
        /// <returns></returns>
        public bool GetPastSDStatusSelectArea(int streemIdx, ref int SDRecStatus)
        {
            bool gRet = false;
            // Unlike GetSDRecordingStateSelectArea, this asks the SD status command for the
            // selected area's equipment instead of reading the control's cached properties.
            IVideoActiveX target = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (target != null)
            {
                // コマンド作成
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = target.EquipmentId;
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, queryCommandParameter);
                // A command that is not Executable gives false and leaves SDRecStatus unchanged.
                // No selected control gives the same result.
                if (cmdInfo.CommandStatus == CommandStatus.Executable)
                {
                    ISDStatus sdstInfo = (ISDStatus)cmdInfo.Command;
                    // SD状態設定
                    switch (streemIdx)
                    {
                        case 1:
                            SDRecStatus = sdstInfo.GetSDStatus(1);
                            break;
                        case 2:
                            SDRecStatus = sdstInfo.GetSDStatus(2);
                            break;
                        // Other stream indexes give 0 without calling GetSDStatus, yet the method
                        // still reports true.
                        default:
                            SDRecStatus = 0;
                            break;
                    }
                    gRet = true;
                }
            }
            return gRet;
        }

        /// <summary>
        /// 指定カメラの指定した映像ストリームのSD状態設定
        /// </summary>
        /// <param name="SDRecStatus">SD状態</param>
        /// <returns></returns>
        public bool SetPastSDStatusSelectArea(int streemIdx, int SDRecStatus)
        {
            bool gRet = false;
            IVideoActiveX target = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (target != null)
            {
                // コマンド作成
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = target.EquipmentId;
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, queryCommandParameter);
                // The value is written only through an Executable command; with no selected
                // control or a non-Executable command, nothing is written and false is returned.
                if (cmdInfo.CommandStatus == CommandStatus.Executable)
                {
                    ISDStatus sdstInfo = (ISDStatus)cmdInfo.Command;
                    // SD状態設定
                    switch (streemIdx)
                    {
                        case 1:
                            sdstInfo.SetSDStatus(1, SDRecStatus);
                            break;
                        case 2:
                            sdstInfo.SetSDStatus(2, SDRecStatus);
                            break;
                        // Other stream indexes write nothing, but true is still returned because
                        // the command was Executable.
                        default:
                            break;
                    }
                    gRet = true;
                }
            }
            return gRet;
        }
        #endregion
        #region アクティブXへのアクセスメソッド
        /// <summary>
        /// 指定エリアのIVideoActiveXオブジェクトを参照する(イベント登録解除用)
        /// </summary>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private IVideoActiveX GetIVideoActiveXOfSpecifiedArea(int areaNo)
        {
            // Panels and children that are being disposed are skipped, so a control in
            // mid-teardown is never handed back.
            foreach (Control areaControl in Controls)
            {
                if (areaControl.Disposing == false)
                {
                    // Tag.Equals(areaNo) boxes areaNo as an Int32, so it matches only a Tag
                    // holding an Int32 of the same value. A CTRNAME_PANEL panel with a null Tag
                    // would throw here.
                    if (areaControl.Name.Equals(CTRNAME_PANEL) && areaControl.Tag.Equals(areaNo))
                    {
                        foreach (Control control in areaControl.Controls)
                        {
                            if (control.Disposing == false)
                            {
                                if (control.Name.Equals(CTRNAME_VIDEO) || control.Name.Equals(CTRNAME_EVVIDEO))
                                {
                                    // The first child named CTRNAME_VIDEO or CTRNAME_EVVIDEO is
                                    // returned. The name alone decides the cast, so any child with
                                    // either name must implement IVideoActiveX.
                                    return (IVideoActiveX)control;
                                }
                            }
                        }
                    }
                }
            }
            // null means either no panel has that area number or the panel holds no usable video
            // control.
            return null;
        }

        /// <summary>
        /// 指定エリアの映像情報バーを参照する(イベント登録解除用)
        /// </summary>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private ImageInformationBar GetImageInformationBarOfSpecifiedArea(int areaNo)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "GetImageInformationBarOfSpecifiedArea() area=" + areaNo.ToString("d"));

            // Same walk as GetIVideoActiveXOfSpecifiedArea, but it looks for the child named
            // CTRNAME_INFO and does not skip controls that are being disposed.
            foreach (Control areaControl in Controls)
            {
                if (areaControl.Name.Equals(CTRNAME_PANEL) && areaControl.Tag.Equals(areaNo))
                {
                    foreach (Control control in areaControl.Controls)
                    {
                        if (control.Name.Equals(CTRNAME_INFO))
                        {
                            return (ImageInformationBar)control;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 機器ID・カメラIDを指定してエリアNOを参照する
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        private int GetAreaNo(int equipmentId, int cameraId)
        {
            // The first video control whose EquipmentId and CameraId both match wins; later
            // matches are ignored.
            foreach (Control areaControl in Controls)
            {
                if (areaControl.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control control in areaControl.Controls)
                    {
                        if (control.Name.Equals(CTRNAME_VIDEO) || control.Name.Equals(CTRNAME_EVVIDEO))
                        {
                            IVideoActiveX target = (IVideoActiveX)control;
                            if (target.EquipmentId == equipmentId && target.CameraId == cameraId)
                            {
                                // The area number comes from the video control's own Tag, not the
                                // panel's, so that Tag must hold an Int32 area number.
                                // DeleteImageArea likewise uses it as an index into _area.
                                return (int)control.Tag;
                            }
                        }
                    }
                }
            }
            // -1 means no area shows that equipment and camera pair.
            return -1;
        }

        /// <summary>
        /// 映像エリアを削除する
        /// </summary>
        private void DeleteAllImageArea()
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "DeleteAllImageArea() Start");
            // Playback is stopped first, with network error OFF, while GetVideoCtrList can still
            // find the controls.
            StopAllImage(NetworkErrorStatus.OFF);

            // Both loops count down from the last index because Dispose takes a control out of its
            // parent's Controls, which would shift the remaining indexes in a forward loop.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                for (int j = Controls[i].Controls.Count - 1; j >= 0; j--)
                {
                    // アクティブX 
                    IVideoActiveX target = Controls[i].Controls[j] as IVideoActiveX;
                    if (target != null)
                    {
                        // Removing with a fresh delegate works because delegates compare by target
                        // and method. MouseUp carries two handlers, Area_MouseUp and
                        // Area_DragAndZoom, and each is removed separately.
                        target.Click -= new System.EventHandler(Area_Click);
                        target.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                        target.BlackImage -= new System.EventHandler(Area_BlackImage);
                        target.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                        target.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                        target.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                        target.MouseWheel -= new System.Windows.Forms.MouseEventHandler(Area_MouseWheel);
                        target.MouseClick -= new System.Windows.Forms.MouseEventHandler(Area_PanTiltClick);
                        // -- ADD 2013/08/09 EvAPI 課題No.801 start --
                        target.EvError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(Area_EvVideo_Error);
                        target.EvPlayStatus -= new EventHandler<CALRIVEX.Lib.VIApi.PlayStatusArgs>(Area_EvVideo_PlayStatus);
                        target.EvRecordStatus -= new EventHandler<CALRIVEX.Lib.VIApi.RecordStatus>(Area_EvVideo_RecordStatus);
                        target.EvSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(Area_EvVideo_SearchStatus);
                        target.EvDownloadStatus -= new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(Area_EvVideo_DownloadStatus);
                        // -- ADD 2013/08/09 EvAPI 課題No.801 end --

                        //  Nobody禁止　Dispose対象外
                        if (target.AxHost == null)
                        {
                            // A control without an AxHost is closed through svClose on its
                            // concrete type; any such control that is not a VIVideo is cast to
                            // EvVideo. AxHost-based controls skip this and are only disposed
                            // below.
                            if (target.GetType() == typeof(VIVideo))
                            {
                                ((VIVideo)target).svClose();
                            }
                            else
                            {
                                ((EvVideo)target).svClose();
                            }
                        }
                    }

                    // 情報バーの登録解除
                    ImageInformationBar target2 = Controls[i].Controls[j] as ImageInformationBar;
                    if (target2 != null)
                    {
                        // The information bar's tool tip is reset and its texts, icon, menu, size
                        // and position are cleared before it is disposed.
                        target2.InitializeToolTip();
                        target2.Click -= new System.EventHandler(Area_Click);
                        target2.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                        target2.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                        target2.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                        target2.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                        target2.TextAreaA = null;
                        target2.TextAreaB = null;
                        target2.IconImage = ImageInformationBar.IconImageType.Nothing;
                        target2.ContextMenuStrip = null;
                        target2.Size = Size.Empty;
                        target2.Location = Point.Empty;
                    }

                    // Every child, whatever its type, loses its context menu and is disposed.
                    Controls[i].Controls[j].ContextMenuStrip = null;
                    Controls[i].Controls[j].Dispose();
                    target = null;
                    target2 = null;
                }
                // Each top-level control is unhooked and disposed after its children. This applies
                // to every control in Controls, not only the CTRNAME_PANEL panels.
                Controls[i].ContextMenuStrip = null;
                Controls[i].Click -= new System.EventHandler(Area_Click);
                Controls[i].DoubleClick -= new System.EventHandler(Area_DoubleClick);
                Controls[i].MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                Controls[i].MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                Controls[i].MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                Controls[i].Size = Size.Empty;
                Controls[i].Location = Point.Empty;
                Controls[i].Dispose();
            }
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "DeleteAllImageArea() End");
        }

        /// <summary>
        /// 指定番号の映像エリアを削除する
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void DeleteImageArea(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "DeleteImageArea() Start area=" + areaNo.ToString("d"));
            // Only this area is stopped, using the caller's network error status, before its
            // controls are taken apart.
            StopImage(areaNo, networkErrorStatus);
            foreach (Control areaControl in Controls)
            {
                if (areaControl.Name.Equals(CTRNAME_PANEL) && areaControl.Tag.Equals(areaNo))
                {
                    // j fixes the child count before the loop, and each pass reads Controls[0]. A
                    // disposed child leaves the panel, so the next child moves to the front for
                    // the following pass.
                    for (int j = areaControl.Controls.Count, k = 0; k < j; k++)
                    {
                        // アクティブX 
                        IVideoActiveX target = areaControl.Controls[0] as IVideoActiveX;
                        if (target != null)
                        {
                            target.Click -= new System.EventHandler(Area_Click);
                            target.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                            target.BlackImage -= new System.EventHandler(Area_BlackImage);
                            target.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                            target.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                            target.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                            target.MouseWheel -= new System.Windows.Forms.MouseEventHandler(Area_MouseWheel);
                            target.MouseClick -= new System.Windows.Forms.MouseEventHandler(Area_PanTiltClick);
                            // -- ADD 2013/08/09 EvAPI 課題No.801 start --
                            target.EvError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(Area_EvVideo_Error);
                            target.EvPlayStatus -= new EventHandler<CALRIVEX.Lib.VIApi.PlayStatusArgs>(Area_EvVideo_PlayStatus);
                            target.EvRecordStatus -= new EventHandler<CALRIVEX.Lib.VIApi.RecordStatus>(Area_EvVideo_RecordStatus);
                            target.EvSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(Area_EvVideo_SearchStatus);
                            target.EvDownloadStatus -= new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(Area_EvVideo_DownloadStatus);
                            // -- ADD 2013/08/09 EvAPI 課題No.801 end --
                            if (target.AxHost != null)
                            {
                                ((AxHost)target).ContextMenuStrip = null;
                            }
                            else
                            {
                                ((UserControl)target).ContextMenuStrip = null;
                            }
                        }

                        // 情報バーの登録解除
                        ImageInformationBar target2 = areaControl.Controls[0] as ImageInformationBar;
                        if (target2 != null)
                        {
                            target2.InitializeToolTip();
                            target2.Click -= new System.EventHandler(Area_Click);
                            target2.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                            target2.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                            target2.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                            target2.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                            target2.TextAreaA = null;
                            target2.TextAreaB = null;
                            target2.IconImage = ImageInformationBar.IconImageType.Nothing;
                            target2.ContextMenuStrip = null;
                            target2.Size = Size.Empty;
                            target2.Location = Point.Empty;
                        }

                        areaControl.Controls[0].ContextMenuStrip = null;
                        // Within each pass the handlers and menus are cleared first, and disposal
                        // comes last.
                        if (target != null)
                        {
                            // For an AxHost-based control, the _area entry is found by converting
                            // target.Tag to an int index. When that entry's iconType is ASR500 or
                            // VI and its getTarget is 2, the AxHost's Name is emptied before
                            // Dispose.
                            if (target.AxHost != null)
                            {
                                /** Nobody対応 **/
                                if (_area[Convert.ToInt32(target.Tag)].imageInfo.iconType == "ASR500" || _area[Convert.ToInt32(target.Tag)].imageInfo.iconType == "VI")
                                {
                                    if (_area[Convert.ToInt32(target.Tag)].imageInfo.getTarget == 2)
                                    {
                                        target.AxHost.Name = "";
                                    }
                                }
                                /** Nobody対応 **/
                                ((AxHost)target).Dispose();
                            }
                            else
                            {
                                // A control without an AxHost is closed with svClose on its
                                // concrete type (EvVideo unless it is a VIVideo) and then disposed
                                // as a UserControl.
                                if (target.GetType() == typeof(VIVideo))
                                {
                                    ((VIVideo)target).svClose();
                                }
                                else
                                {
                                    ((EvVideo)target).svClose();
                                }
                                ((UserControl)target).Dispose();
                            }
                            target = null;
                        }
                        if (target2 != null)
                        {
                            // The information bar is disposed after its handlers and contents were
                            // cleared above.
                            target2.Dispose();
                            target2 = null;
                        }
                    }
                    // The panel itself is unhooked, shrunk and disposed once its children are
                    // gone.
                    areaControl.ContextMenuStrip = null;
                    areaControl.Click -= new System.EventHandler(Area_Click);
                    areaControl.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                    areaControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                    areaControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                    areaControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                    areaControl.Size = Size.Empty;
                    areaControl.Location = Point.Empty;
                    areaControl.Dispose();
                }
            }
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "DeleteImageArea() End area=" + areaNo.ToString("d"));
        }
        /// <summary>
        /// 映像エリアのUserControlを削除する
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void DeleteVideoCtr(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "DeleteVideoCtr() Start area=" + areaNo.ToString("d"));
            // The area is stopped first and its control is then looked up again. Only the video
            // control is disposed; the panel and the information bar stay in place.
            StopImage(areaNo, networkErrorStatus);

            IVideoActiveX target = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (target != null)
            {
                target.Click -= new System.EventHandler(Area_Click);
                target.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                target.BlackImage -= new System.EventHandler(Area_BlackImage);
                target.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                target.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                target.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                target.MouseWheel -= new System.Windows.Forms.MouseEventHandler(Area_MouseWheel);
                target.MouseClick -= new System.Windows.Forms.MouseEventHandler(Area_PanTiltClick);
                // -- ADD 2013/08/09 EvAPI 課題No.801 start --
                target.EvError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(Area_EvVideo_Error);
                target.EvPlayStatus -= new EventHandler<CALRIVEX.Lib.VIApi.PlayStatusArgs>(Area_EvVideo_PlayStatus);
                target.EvRecordStatus -= new EventHandler<CALRIVEX.Lib.VIApi.RecordStatus>(Area_EvVideo_RecordStatus);
                target.EvSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(Area_EvVideo_SearchStatus);
                target.EvDownloadStatus -= new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(Area_EvVideo_DownloadStatus);
                // -- ADD 2013/08/09 EvAPI 課題No.801 end --
                if (target.AxHost != null)
                {
                    ((AxHost)target).ContextMenuStrip = null;
                    ((AxHost)target).Dispose();
                }
                else
                {
                    ((UserControl)target).ContextMenuStrip = null;
                    ((UserControl)target).Dispose();
                }
            }
            target = null;
            APLog.Print(GetType().Name, APLog.LogLevel.Debug, "DeleteVideoCtr() End area=" + areaNo.ToString("d"));
        }
        #endregion
        #endregion
    }
}
