/*
 * Handles playback and camera-side actions for the video areas of ImageAreaUC: pan-tilt standby
 * for ASR500 and VI cameras, SD (edge) playback control, forwarding of level changes to the main
 * application, H.264 decode-rate limits, camera catalog names, SD stream error notices and PCMOR
 * learning. Each area index is resolved to its IVideoActiveX control through
 * GetIVideoActiveXOfSpecifiedArea or a scan of the panel controls. Device work goes through
 * commands obtained from CommandManager, EquipmentManager or PermissionController, and it runs
 * only when the returned CommandStatus is Success. The methods share the control's state, chiefly
 * the _area array, _playState, _ProcNo, the shared-memory name and mutex, _parentimageCount and
 * _pcMorCheckFlag. The SD play paths and PCMORTextDisplay work as a pair: the MOR title and its
 * MorTextEnable flag set by PCMORTextDisplay are removed again before SD playback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// イメージ表示部UserControl
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region Method

        #region EventHandler

        /// <summary>
        /// ASR500のPTZエリアを再設定する
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="act">1:再設定　2:再停止</param>
        private void Asr500PanTiltStandby(int pos, int act)
        {
            // An equipment ID of zero is treated as an empty area, so nothing is queried or sent
            // for it.
            if (_area[pos].imageInfo.equipmentID == 0)
            {
                return;
            }
            //2014/09/10 VI対応 >>>>>
            // 2012/11/13 ランプ押下時、カメラ機器チェック追加 >>>>>
            String iconType = EquipmentManager.Instance.GetInfo(_area[pos].imageInfo.equipmentID, "IconType", null); 
            // Only the icon types "ASR500" and "VI" go on. A null or any other string returned by
            // GetInfo ends the method silently.
            if (iconType == "ASR500" || iconType == "VI" )
            //2014/09/10 VI対応 <<<<<
            {
                // 2012/11/13 ランプ押下時、カメラ機器チェック追加 <<<<<
                if (_area[pos].imageInfo.cameraID != 0) //機器の選択

                {
                    //エリアから対象のUCを検索
                    bool findflag = false;          //UC検索処理完了フラグ
                    bool serveropen = false;        //コネクション確立フラグ
                    // Finds the panel for this position, then the video control inside it that
                    // matches both the area's equipment ID and camera ID. If no match is found,
                    // serveropen stays false and the method returns at the server check below.
                    foreach (Control anyC in Controls)
                    {
                        // Tag is compared by Equals with the boxed int pos, so a panel matches
                        // only when its Tag holds that same int value.
                        if (anyC.Name.Equals(CTRNAME_PANEL) && anyC.Tag.Equals(pos))
                        {
                            foreach (Control pnlC in anyC.Controls)
                            {
                                IVideoActiveX targetUC = pnlC as IVideoActiveX;
                                if (targetUC != null && targetUC.EquipmentId == _area[pos].imageInfo.equipmentID &&
                                    targetUC.CameraId == _area[pos].imageInfo.cameraID)
                                {
                                    // In live mode the server state is read from the multi-live
                                    // control returned by the Live command, not from targetUC. In
                                    // other modes it comes from targetUC's own UserControl.
                                    if (_playState == PlayStateType.Live)
                                    {
                                        IVideoActiveX ColdVideoUserControl = null;
                                        QueryCommandParameter queryParam = new QueryCommandParameter();
                                        //2014/09/10 VI対応 >>>>>
                                        if (targetUC.UserControl != null)       //Srcがnullだったら来ないはず
                                        {
                                            // GetType() matches VIVideo exactly. Any other type,
                                            // including a class derived from VIVideo, takes the
                                            // EvVideo cast.
                                            if (targetUC.GetType() == typeof(VIVideo))
                                            {
                                                queryParam.EquipmentId = ((VIVideo)targetUC).EquipmentId;
                                            }
                                            else
                                            {
                                                queryParam.EquipmentId = ((EvVideo)targetUC).EquipmentId;
                                            }
                                            //2014/09/10 VI対応 <<<<<
                                            CommandInfo liveCmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryParam);
                                            // If the Live command fails or returns no multi-live
                                            // control, serveropen stays false and no pan-tilt
                                            // command is sent.
                                            if (liveCmdInfo.CommandStatus == CommandStatus.Success)
                                            {
                                                ColdVideoUserControl = ((ILive)liveCmdInfo.Command).getASR500MultiLiveUC();
                                                if (ColdVideoUserControl != null)
                                                {
                                                    //2014/09/10 VI対応 >>>>>
                                                    if (targetUC.GetType() == typeof(VIVideo))
                                                    {
                                                        serveropen = ((VIVideo)ColdVideoUserControl.UserControl).ServerOpen;
                                                    }
                                                    else
                                                    {
                                                        serveropen = ((EvVideo)ColdVideoUserControl.UserControl).ServerOpen;
                                                    }
                                                    //2014/09/10 VI対応 <<<<<
                                                }
                                            }
                                            // Drops the local references once the server state has
                                            // been read.
                                            queryParam = null;
                                            liveCmdInfo = null;
                                        }
                                        else
                                        {
                                            // In live mode, a control with no UserControl counts
                                            // as open, so pan-tilt still goes ahead for it.
                                            serveropen = true;
                                        }
                                    }
                                    else
                                    {
                                        //2014/09/10 VI対応 >>>>>
                                        if (targetUC.GetType() == typeof(VIVideo))
                                        {
                                            serveropen = ((VIVideo)targetUC.UserControl).ServerOpen;
                                        }
                                        else
                                        {
                                            serveropen = ((EvVideo)targetUC.UserControl).ServerOpen;
                                        }
                                        //2014/09/10 VI対応 <<<<<
                                    }
                                    // Setting findflag lets the outer loop stop after the first
                                    // matching control, so later panels are not examined.
                                    findflag = true;
                                    break;
                                }
                            }
                        }
                        if (findflag)
                        {
                            break;
                        }
                    }
                    // Pan-tilt commands are sent only when the viewer's server side reports open.
                    if (!serveropen)                             //UCサーバ未立ち上がり
                    {
                        return;
                    }

                    // The pan-tilt command comes from EquipmentManager for the area's equipment.
                    // It is skipped entirely while _sequence is true.
                    CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[pos].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                    if (!_sequence && cmdInfo.CommandStatus == CommandStatus.Success)
                    {
                        ICameraPanTilt target = (ICameraPanTilt)cmdInfo.Command;
                        // act 1 starts standby on the area's camera channel. Every other value,
                        // not only 2, calls Asr500PanTiltStandbyEnd.
                        if (act == 1)
                        {
                            target.Asr500PanTiltStandby(_area[pos].imageInfo.cameraCH);
                        }
                        else
                        {
                            target.Asr500PanTiltStandbyEnd();
                        }
                    }
                }
            }
        }
        #endregion EventHandler

        #region EdgePlay

        /// <summary>
        /// 制御対象エリア内の機器動作を開始する(Edge再生用)
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="gotoTime"></param>
        /// <param name="sdSearchStatus"></param>
        /// <param name="sdStream"></param>
        /// <param name="sdDstType"></param>
        private void StartPlaySelectAreaForEdge(int areaNo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int sdStream, int sdDstType)
        {
            // Trace entry carrying the area number for this edge playback start.
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, "StartPlaySelectAreaForEdge() Start area=" + areaNo.ToString("d"));

            // Resolves the video control for the area. A null result skips all work, and the
            // method only logs its end.
            IVideoActiveX targetUC = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (targetUC != null)
            {
                QueryCommandParameter param = new QueryCommandParameter();
                param.EquipmentId = targetUC.EquipmentId;
                // The SD play command is queried by the control's equipment ID. Any status other
                // than Success leaves playback untouched and leaves _camPlayStatus unchanged.
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand("SDPlay", param);
                if (cmdInfo.CommandStatus == CommandStatus.Success)
                {
                    // 魚眼カメラのトリミング枠の表示・非表示を切り替える
                    SetFishEyeCropBeforeStartLive(targetUC, PlayStateType.PlaySD);

                    // 2012/04/15  MOR文字列削除
                    if (_pcMorCheckFlag == true && targetUC.PCMORLearnStat == (int)PCMORComponent.PCMORLeanStat.PCMOR_End &&
                        targetUC.MorTextEnable == true && targetUC.MORInitialLearnMode != (int)PCMORInitialLearnMode.PCMOR_Mode_Auto)
                    {
                        // The MOR title is removed only when the PCMOR check flag is on, learning
                        // has ended, the title is shown and the initial learn mode is not Auto.
                        // Clearing MorTextEnable prevents a second delete on later SD calls.
                        targetUC.DeleteTitle((int)PCMORComponent.PCMORDispParts.MOR);
                        targetUC.MorTextEnable = false;
                    }
                    // 2012/04/15  MOR文字列削除

                    //Execute
                    IPlay play = (IPlay)cmdInfo.Command;
                    // id selects the shared-memory slot for this area and stays 0 if _ProcNo is
                    // outside 0 to 3.
                    int id = 0;

                    #region switch
                    // Offsets the area number by process number: 0 adds nothing, 1 adds 4, 2 adds
                    // 32 and 3 adds 36. For example, area 2 under _ProcNo 1 uses id 6, and under
                    // _ProcNo 3 it uses 38.
                    switch (_ProcNo)
                    {
                        case 0:
                            id = areaNo;
                            break;
                        case 1:
                            id = areaNo + 4;
                            break;
                        case 2:
                            id = areaNo + 32;
                            break;
                        case 3:
                            id = areaNo + 36;
                            break;
                    }
                    #endregion

                    // Edge対応 2012/11/13 >>>>>>
                    play.GoToDate(new IVideoActiveX[] { targetUC }, gotoTime, sdSearchStatus, _parentimageCount, _shareMemName, id, _shareMemMutex, sdStream, sdDstType, false);
                    // Edge対応 2012/11/13 <<<<<<
                    play = null;

                    // After a successful GoToDate, the play state is recorded as status 1 at speed
                    // 1. The failure path leaves both fields as they were.
                    _camPlayStatus = 1;
                    _camPlaySpeed = 1;
                }
                // メモリ開放
                param = null;
                cmdInfo = null;
            }
            // メモリ開放
            targetUC = null;

            // The end trace is written under the text StartLiveSelectArea, so log searches for
            // this method's end must use that text.
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, "StartLiveSelectArea() End area=" + areaNo.ToString("d"));
        }

        /// <summary>
        /// SD再生操作を行う
        /// </summary>
        /// <param name="ctrlType"></param>
        /// <param name="areaNo"></param>
        /// <param name="gotoTime"></param>
        /// <param name="sdSearchStatus"></param>
        /// <param name="interval"></param>
        /// <param name="directStep"></param>
        private void PlayControlForEdge(int ctrlType, int areaNo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, TimeSpan interval, int directStep)
        {
            // Trace entry for an SD playback operation on one area.
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, "PlayControlForEdge() Start area=" + areaNo.ToString("d"));

            // A null control skips the whole operation, and only the end trace is written.
            IVideoActiveX targetUC = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (targetUC != null)
            {
                QueryCommandParameter param = new QueryCommandParameter();
                param.EquipmentId = targetUC.EquipmentId;
                // Uses the same "SDPlay" command lookup as the edge start path. A failed query
                // means no play call is made.
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand("SDPlay", param);
                if (cmdInfo.CommandStatus == CommandStatus.Success)
                {
                    // 魚眼カメラのトリミング枠の表示・非表示を切り替える
                    SetFishEyeCropBeforeStartLive(targetUC, PlayStateType.PlaySD);

                    // 2012/04/15  MOR文字列削除
                    if (_pcMorCheckFlag == true && targetUC.PCMORLearnStat == (int)PCMORComponent.PCMORLeanStat.PCMOR_End &&
                        targetUC.MorTextEnable == true && targetUC.MORInitialLearnMode != (int)PCMORInitialLearnMode.PCMOR_Mode_Auto)
                    {
                        // Same MOR title removal rule as the edge start path, applied before every
                        // SD operation.
                        targetUC.DeleteTitle((int)PCMORComponent.PCMORDispParts.MOR);
                        targetUC.MorTextEnable = false;
                    }
                    // 2012/04/15  MOR文字列削除

                    //Execute
                    IPlay play = (IPlay)cmdInfo.Command;
                    // id is 0 for any _ProcNo outside 0 to 3.
                    int id = 0;
                    #region switch
                    // Same area-to-slot mapping as StartPlaySelectAreaForEdge: 0 adds 0, 1 adds 4,
                    // 2 adds 32 and 3 adds 36.
                    switch (_ProcNo)
                    {
                        case 0:
                            id = areaNo;
                            break;
                        case 1:
                            id = areaNo + 4;
                            break;
                        case 2:
                            id = areaNo + 32;
                            break;
                        case 3:
                            id = areaNo + 36;
                            break;
                    }
                    #endregion

                    // Dispatches on ctrlType as an SdPlayStateType value. An unknown value matches
                    // no case and does nothing. Unlike the edge start path, no branch updates
                    // _camPlayStatus or _camPlaySpeed.
                    switch (ctrlType)
                    {
                        // Stop passes NetworkErrorStatus.Normal, so it is reported as a user stop
                        // rather than a network-error stop.
                        case (int)SdPlayStateType.StopPlay: //停止
                            play.StopPlay(new IVideoActiveX[] { targetUC }, NetworkErrorStatus.Normal, _shareMemName, id, _shareMemMutex, _parentimageCount);
                            break;
                        // Starts playback with the stream and destination arguments fixed at 0,
                        // unlike the edge start path, which passes sdStream and sdDstType.
                        case (int)SdPlayStateType.Play:     //再生
                            // 1本の再生実行時には、多画面設定を加味
                            play.StartPlay(new IVideoActiveX[] { targetUC }, _parentimageCount, _shareMemName, id, _shareMemMutex, 0, 0, false);
                            break;
                        // Pause uses the same shared-memory slot id and image count as play.
                        case (int)SdPlayStateType.Pause: //一時停止
                            // 1本の再生実行時には、多画面設定を加味
                            play.Pause(new IVideoActiveX[] { targetUC }, _parentimageCount, _shareMemName, id, _shareMemMutex);
                            break;
                        // directStep -1 takes plain FastPlay. Any other value is passed through to
                        // DirectFastPlay as the step.
                        case (int)SdPlayStateType.FastPlay: //ステップ
                            // 2012/06/11 追加 >>>>>
                            if(directStep == -1)    // step=-1は未サポート
                            {
                                // 1本の再生実行時には、多画面設定を加味
                                play.FastPlay(new IVideoActiveX[] { targetUC }, _parentimageCount, _shareMemName, id, _shareMemMutex, 0, 0);
                            }
                            else
                            {
                                // 1本の再生実行時には、多画面設定を加味
                                play.DirectFastPlay(new IVideoActiveX[] { targetUC }, directStep, _parentimageCount, _shareMemName, id, _shareMemMutex, 0, 0);
                            }
                            // 2012/06/11 追加 <<<<<
                            break;
                        // GoToDate and DateSearchSkip share one branch, so both jump to gotoTime
                        // with the given search status.
                        case (int)SdPlayStateType.GoToDate:                 // 任意の日時へ移動
                        // The date search skip reuses the GoToDate branch with stream and
                        // destination arguments of 0.
                        case (int)SdPlayStateType.DateSearchSkip:           // 検索ボタン＞３ボタン　日時スキップ
                            // Seeks to gotoTime with stream and destination fixed at 0 and the
                            // final flag false.
                            play.GoToDate(new IVideoActiveX[]{targetUC}, gotoTime,
                                sdSearchStatus, _parentimageCount, _shareMemName, id, _shareMemMutex, 0, 0, false);     //落鉄対応 2012/10/01 mod
                            break;

                        // Skip jumps forward by interval, relative to the current playback
                        // position.
                        case (int)SdPlayStateType.Skip:     //3ボタン エッジ再生用　スキップ
                            play.Jump(new IVideoActiveX[] { targetUC }, interval, sdSearchStatus,
                                _shareMemName, id, _shareMemMutex, _parentimageCount, 0, 0, false);                     //落鉄対応 2012/10/01 mod
                            break;
                        // Back moves backward by the same interval using BackJump, with arguments
                        // in the same order as Jump.
                        case (int)SdPlayStateType.Back: // スキップ戻し
                            play.BackJump(new IVideoActiveX[] { targetUC }, interval, sdSearchStatus,
                                _shareMemName, id, _shareMemMutex, _parentimageCount, 0, 0, false);                     //落鉄対応 2012/10/01 mod

                            break;
                    }
                    // Releases the command reference after the operation has been issued.
                    play = null;
                }
                // メモリ開放
                param = null;
                // Clears the command info before the end trace.
                cmdInfo = null;
            }
            // メモリ開放
            targetUC = null;

            // As in the edge start path, the end trace is logged under the StartLiveSelectArea
            // text.
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, "StartLiveSelectArea() End area=" + areaNo.ToString("d"));
        }
        #endregion EdgePlay

        #region Disposal

        /// <summary>
        /// ボイスクリア値取得処理
        /// </summary>
        /// <param name="level">ボイスクリア値</param>
        private static void ChangedVoiceClear(int level)
        {
            // Wraps the level in a VoiceLevel ReturnInfo and pushes it to the main application's
            // remote object. If that client is not registered, the value is dropped without error.
            // The trace label differs from the method name.
            APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.Trace, "SetVoiceClearNum()");

            // ReturnInfo carries the type, the level value and a 0 for the unused slot, with no
            // extra payload.
            ReturnInfo info = new ReturnInfo((int)ReturnInfo.InfoType.VoiceLevel, level, 0, null, null);

            // The registration check runs before every send, so a missing main application only
            // suppresses the notice.
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject") == true)
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(info);
            }
        }

        /// <summary>
        /// ノイズリデューサ値取得処理
        /// </summary>
        /// <param name="level">ノイズリデューサ値</param>
        private static void ChangedNoiseReduction(int level)
        {
            // Same forwarding pattern as ChangedVoiceClear, with type NoiseLevel. The trace label
            // is SetNoiseReduction.
            APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.Trace, "SetNoiseReduction()");

            // The level is sent without any range check; whatever the caller passes reaches the
            // main application.
            ReturnInfo info = new ReturnInfo((int)ReturnInfo.InfoType.NoiseLevel, level, 0, null, null);

            // Sent only when the MainAPRemoteObject client is registered.
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject") == true)
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(info);
            }
        }

        /// <summary>
        /// マイクボリューム値取得処理
        /// </summary>
        /// <param name="level">マイクボリューム値</param>
        private static void ChangedMicVolume(int level)
        {
            // Same forwarding pattern, with type MicVolume.
            APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.Trace, "ChangedMicVolume()");

            // The volume level goes in the value slot of the ReturnInfo.
            ReturnInfo info = new ReturnInfo((int)ReturnInfo.InfoType.MicVolume, level, 0, null, null);

            // Without a registered main application client, the change is silently ignored.
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject") == true)
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(info);
            }
        }
        #endregion Disposal

        /// <summary>
        /// H.264最大受信レートを設定する
        /// </summary>
        /// <param name="iVideoActiveX"></param>
        /// <param name="screenNum"></param>
        private void SetH264MaxRate(IVideoActiveX iVideoActiveX, int screenNum)
        {
            // H264非対応カメラでフレームレートが未確定の場合は、最大フレームレートに合わせる
            // 1フレームレートは30FPS/ノンインターレース想定

            // 1.魚眼常開 IPP解像度 1～           
            int ippSkipResolution1 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_Resolution_IPP_{0}_1", screenNum));
            // Keys are built from screenNum and a slot number. For example, screenNum 4 reads
            // FrameSkip_Resolution_IPP_4_2 here, so each screen count has its own table of four
            // entries.
            int ippSkipResolution2 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_Resolution_IPP_{0}_2", screenNum));
            int ippSkipResolution3 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_Resolution_IPP_{0}_3", screenNum));
            int ippSkipResolution4 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_Resolution_IPP_{0}_4", screenNum));

            // 2.魚眼常開 IPP MAXレート 1～不要
            int ippSkipFrameRate1 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_FrameRate_IPP_{0}_1", screenNum));
            // The frame rate for each slot is read the same way, pairing with the resolution of
            // the same slot number.
            int ippSkipFrameRate2 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_FrameRate_IPP_{0}_2", screenNum));
            int ippSkipFrameRate3 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_FrameRate_IPP_{0}_3", screenNum));
            int ippSkipFrameRate4 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_FrameRate_IPP_{0}_4", screenNum));

            // Registers IPP decode limits in slots 1 to 4. Each slot pairs a resolution threshold
            // with its maximum frame rate.
            iVideoActiveX.SetH264DecodeMaxRate(1, ippSkipResolution1, ippSkipFrameRate1);
            iVideoActiveX.SetH264DecodeMaxRate(2, ippSkipResolution2, ippSkipFrameRate2);
            iVideoActiveX.SetH264DecodeMaxRate(3, ippSkipResolution3, ippSkipFrameRate3);
            iVideoActiveX.SetH264DecodeMaxRate(4, ippSkipResolution4, ippSkipFrameRate4);

            // 3.QSV対応ビューワ QSV解像度 1～
            int qsvSkipResolution1 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_Resolution_QSV_{0}_1", screenNum));
            int qsvSkipResolution2 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_Resolution_QSV_{0}_2", screenNum));
            int qsvSkipResolution3 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_Resolution_QSV_{0}_3", screenNum));
            int qsvSkipResolution4 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_Resolution_QSV_{0}_4", screenNum));
            //4.QSV対応ビューワ QSV MAXレート 1～不要
            int qsvSkipFrameRate1 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_FrameRate_QSV_{0}_1", screenNum));
            int qsvSkipFrameRate2 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_FrameRate_QSV_{0}_2", screenNum));
            int qsvSkipFrameRate3 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_FrameRate_QSV_{0}_3", screenNum));
            int qsvSkipFrameRate4 = ConstantManager.Instance.GetAsInt(String.Format(@"FrameSkip_FrameRate_QSV_{0}_4", screenNum));

            // Qはクイックシンクだが、QuicksyncVideo対応時にはつかわない。Viewerは文字列判定のみなので、QSVに読み替えパラを扱う。
            iVideoActiveX.SetH264DecodeMaxRate(11, qsvSkipResolution1, qsvSkipFrameRate1); //QuicksyncVideo対策 'Q'
            // QSV limits go into slots 11 to 14, keeping them apart from IPP slots 1 to 4 on the
            // same control.
            iVideoActiveX.SetH264DecodeMaxRate(12, qsvSkipResolution2, qsvSkipFrameRate2); //QuicksyncVideo対策 'Q'
            // Slot 13 takes the third QSV resolution and rate pair, and slot 14 below takes the
            // fourth.
            iVideoActiveX.SetH264DecodeMaxRate(13, qsvSkipResolution3, qsvSkipFrameRate3); //QuicksyncVideo対策 'Q'
            // 9:ディコードフレームレート対応時 2012/11/15
            // どこに収めたらわかりにくかったため、下記を採用。
            //1) 0=非対応、1=IPPエンド コード値は透過。
            //2) 2=IPP非SD画質（通常配信時）。
            //3) 3=QSV対応（録画画質×通常配信、SD残時）,。
            //4) 4=QSV高画質±SD残対応時（録画画質×高画質配信、SD残、または、SD残なし高画質、または、SD残ありMAX画質。）。
            //5) SD記録開始～SD記録停止までのSD映像 
            iVideoActiveX.SetH264DecodeMaxRate(14, qsvSkipResolution4, qsvSkipFrameRate4); //QuicksyncVideo対策 'Q'
            
            
            // ログ出力
            #region トレース用
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "IPP解像度_1：" + ippSkipResolution1);
            // Every value read is traced after it is applied, so the log shows what the control
            // actually received.
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "IPP解像度_2：" + ippSkipResolution2);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "IPP解像度_3：" + ippSkipResolution3);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "IPP解像度_4：" + ippSkipResolution4);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "IPPフレームレート_1：" + ippSkipFrameRate1);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "IPPフレームレート_2：" + ippSkipFrameRate2);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "IPPフレームレート_3：" + ippSkipFrameRate3);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "IPPフレームレート_4：" + ippSkipFrameRate4);

            // QSV values are traced in the same order as the IPP values.
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "QSV解像度_1：" + qsvSkipResolution1);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "QSV解像度_2：" + qsvSkipResolution2);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "QSV解像度_3：" + qsvSkipResolution3);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "QSV解像度_4：" + qsvSkipResolution4);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "QSVフレームレート_1：" + qsvSkipFrameRate1);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "QSVフレームレート_2：" + qsvSkipFrameRate2);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "QSVフレームレート_3：" + qsvSkipFrameRate3);
            APLog.Print(GetType().Name, APLog.LogLevel.Trace, @"SetH264MaxRate() " + "QSVフレームレート_4：" + qsvSkipFrameRate4);
            #endregion
        }

        /// <summary>
        /// カメラタイトルのカタログ名を取得する
        /// </summary>
        /// <param name="cameraId">カメラId</param>
        /// <returns></returns>
        private static string GetCameraDispCatalogName(int cameraId)
        {
            // The camera info command is checked through PermissionController first. Without
            // permission or on failure, the name is an empty string.
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
            if (cmdInfo == null || cmdInfo.CommandStatus != CommandStatus.Success)
            {
                return "";
            }
            else
            {
                CameraModel cameraInfo = null;
                // Camera ID 0 never queries the database and returns an empty string.
                if (cameraId != 0)
                {
                    // Any database error code other than Success also yields an empty string, so
                    // callers cannot tell a failure from a missing name.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraInfo) == (int)DataModelErrorCode.ErrorCode.Success)
                    {
                        return cameraInfo.DispCatalogName;
                    }
                }
                return "";
            }
        }

        #region SDVideo

        /// <summary>
        /// SD録画再生ネットワークエラーイベント
        /// </summary>
        /// <param name="e"></param>
        public void SDStreamError(NetworkErrorEventArgs e)
        {
            // Copies every field out of the event arguments on the calling thread, so the worker
            // thread below uses only this snapshot.
            ClSdStreamErrorNtyData sdStreamErrData = new ClSdStreamErrorNtyData();                          //SD録画再生ネットワークエラー通知データ
            sdStreamErrData.equipmentID = e.EquipmentId;                                                    //機器ID
            sdStreamErrData.cameraId = e.CameraId;                                                          //カメラID
            sdStreamErrData.messageID = e.MessageId;                                                        //メッセージID
            sdStreamErrData.networkErrorInfo = (int)e.NetworkErrorInfo;                                     //ネットワークエラー情報
            // The time is stored as GMT with its time zone and summer-time flag kept separately,
            // leaving conversion to the receiving client.
            sdStreamErrData.occurTime = e.RiseNetworkErrorTime.Gmt;                                //発生時刻
            sdStreamErrData.timeZone = e.RiseNetworkErrorTime.TimeZone;                            //タイムゾーン
            sdStreamErrData.summertime = e.RiseNetworkErrorTime.Summertime;                        //サマータイム
            sdStreamErrData.appExeState = e.ApplicationExecutionStatus;                                     //アプリケーション実行状態

            // SD録画再生ネットワークエラー通知
            System.Threading.Thread sdStreamErrThread = new System.Threading.Thread((System.Threading.ThreadStart)(() =>
            {
                // Monitor index 11 reports the error as a pause type. Every other index reports it
                // as a stop type.
                if (_LiveMonitorIdx == 11)
                {                    
                    foreach (IClient clConnect in ServerImpl.Clients)
                    {
                        // Each client is notified in its own try block, so one failing client is
                        // logged and the rest still receive the notice.
                        try
                        {
                            clConnect.ClSdStreamErrorNty(sdStreamErrData, ClSdStreamErrorNtyData.SdStreamErrType.SD_STREAM_ERR_TYPE_PAUSE);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SDStreamError()" + ex.Message);
                        }
                    }
                }
                else
                {
                    // Same per-client loop as above, but sending the stop type.
                    foreach (IClient clConnect in ServerImpl.Clients)
                    {
                        try
                        {
                            clConnect.ClSdStreamErrorNty(sdStreamErrData, ClSdStreamErrorNtyData.SdStreamErrType.SD_STREAM_ERR_TYPE_STOP);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SDStreamError()" + ex.Message);
                        }
                    }
                }
            }));
            // The thread is started and not joined, so the method returns before any client is
            // notified. It is a foreground thread by default.
            sdStreamErrThread.Start();
        }
        #endregion SDVideo

        #region PCMOR

        /// <summary>
        /// PCMOR処理
        /// </summary>
        /// <param name="iActiveX">VideoViewUserControl</param>
        /// <param name="cameraID">カメラID</param>
        /// <returns></returns>
        public int StartPCMOR(IVideoActiveX iActiveX, int cameraID)
        {
            // Trace entry for starting PCMOR on one control.
            APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.Trace, "StartPCMOR()");

            // ret stays 0 when the license option or the camera's PCMOR setting is absent.
            int ret = 0;

            // Without the PCMOR license option, nothing is started and 0 is returned.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMOR))
            {
                // The camera's own PCMOR setting must also be enabled.
                if (PCMORComponent.Instance.GetPCMOREnable(cameraID) == true)
                {
                    // Learning runs only when the parent image count is within PcMorMaxScreen and
                    // the check flag is on. Fish-eye decode is switched off before starting in
                    // that case. If PcMorMaxScreen were 4, a 9-image layout would take the else
                    // branch.
                    if ((_parentimageCount <= PCMORComponent.Instance.PcMorMaxScreen) && _pcMorCheckFlag == true)
                    {
                        iActiveX.FishEyeDecodeEnabled = 0;
                        ret = PCMORComponent.Instance.StartPCMOR(iActiveX, cameraID, true, _imageCount);
                    }
                    else
                    {
                        // Starts PCMOR with learning off, then restores fish-eye decode from the
                        // distortion correction setting.
                        ret = PCMORComponent.Instance.StartPCMOR(iActiveX, cameraID, false, _imageCount);
                        if (iActiveX.DistortionCorrectionEnable == true)
                        {
                            iActiveX.FishEyeDecodeEnabled = 1;
                        }
                        else
                        {
                            iActiveX.FishEyeDecodeEnabled = 0;
                        }
                    }

                    // Only the camera in the selected position reports its learn status to the
                    // main application.
                    if (iActiveX.CameraId == _area[_selectPositon].imageInfo.cameraID)
                    {
                        // The current PCMORLearnStat is sent as the value of a PCMOR ReturnInfo.
                        ReturnInfo info = new ReturnInfo((int)ReturnInfo.InfoType.PCMOR, iActiveX.PCMORLearnStat, 0, null, null);
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject") == true)
                        {
                            ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(info);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 学習可能条件判断処理
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="errAreaNoList">エラーとなったエリア番号</param>
        /// <returns>判断結果</returns>
        public bool CheckAreaPCMORCondition(int cameraId, out Dictionary<int, List<int>> errAreaNoList)
        {
            // Checks whether the first area showing cameraId can learn, recording the failing area
            // number under key 1 for format or key 2 for resolution.
            APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.Trace, "CheckAreaPCMORCondition()");

            bool result = true;
            IVideoActiveX targetUC;

            int screenPosition = 0;

            // Both keys always exist on return, even when empty, so callers can index 1 and 2
            // without checks.
            errAreaNoList = new Dictionary<int, List<int>>
                                {
                                    { 1, new List<int>() },       // フォーマットエラー
                                    { 2, new List<int>() }        // 解像度エラー
                                };

            // screenPosition counts areas in _area order. Every branch inside the match ends the
            // loop, so at most one matching area is examined.
            foreach (var area in _area)
            {
                if (area.imageInfo.cameraID == cameraId)
                {
                    // If screenPosition is not in the current mode's area list, targetAreaNo stays
                    // 0 and area 0 is checked instead.
                    int[] targetArea = GetAreaNo(_areaMode);
                    int targetAreaNo = 0;

                    foreach (int nChk in targetArea)
                    {
                        if (screenPosition == nChk)
                        {
                            targetAreaNo = nChk;
                            break;
                        }
                    }

                    // Looks up the control for the matched area number.
                    targetUC = GetIVideoActiveXOfSpecifiedArea(targetAreaNo);
                    // A missing control or one with PCMOR disabled ends the check with result
                    // still true.
                    if (targetUC == null || targetUC.PcMorEnable == false)
                    {
                        break;
                    }

                    // フォーマットチェック
                    result = PCMORComponent.Instance.CheckPCMORConditionFromImageFormat(targetUC);

                    if (result == false)
                    {
                        // A format failure returns false with the area in list 1, and the
                        // resolution check is skipped.
                        errAreaNoList[1].Add(targetAreaNo);
                        break;
                    }

                    // 解像度チェック
                    result = PCMORComponent.Instance.CheckPCMORConditionFromResolution(targetUC);
                    // The resolution check runs only after the format check passes.
                    if (result == false)
                    {
                        // A resolution failure records the area under key 2.
                        errAreaNoList[2].Add(targetAreaNo);
                        break;
                    }
                    else
                    {
                        // On success the loop also stops, returning true.
                        break;
                    }
                }

                screenPosition++;
            }

            // If no area shows the camera, the method returns true with both lists empty.
            return result;
        }

        /// <summary>
        /// 全画面の学習状態確認処理
        /// </summary>
        /// <returns>チェック結果（Falseの場合学習可能な画面なし）</returns>
        public bool CheckPCMORAllAreaEnable()
        {
            // Returns true as soon as any area in the current mode has a control whose learning
            // has not ended. It returns false when all have ended or no controls exist.
            APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.Trace, "CheckPCMORAllAreaEnable()");

            IVideoActiveX targetUC;
            bool result = false;
            // Only the area numbers of the current area mode are examined.
            int[] targetArea = GetAreaNo(_areaMode);

            foreach (int area in targetArea)
            {
                targetUC = GetIVideoActiveXOfSpecifiedArea(area);
                // Areas without a control are skipped and do not affect the result.
                if (targetUC != null && targetUC.PCMORLearnStat != (int)PCMORComponent.PCMORLeanStat.PCMOR_End)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// PCMOR画面表示
        /// </summary>
        /// <param name="txtType">学習状態</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="txtPosition">表示位置</param>
        /// <param name="culture">表示名</param>
        public void PCMORTextDisplay(int txtType, int cameraId, int txtPosition, string culture)
        {
            // Shows the learn-state text on the first area showing cameraId, and marks it so the
            // SD play paths later remove it.
            IVideoActiveX areaUC = null;
            int screenPosition = 0;
            int txtPosY = 0;
            int txtPosX = 0;
            string dispText = "";

            // Converts the position type into Y and X coordinates for SetTitle.
            ChangeCameraTextPositionType((CameraTextPositionType)txtPosition, out txtPosY, out txtPosX);
            // The text is chosen by learn state and culture before the area scan.
            dispText = PCMORComponent.Instance.GetDispText(txtType, culture);

            // Unlike CheckAreaPCMORCondition, the _area index is used directly as the area number,
            // with no mapping through the area mode list.
            foreach (var area in _area)
            {
                if (area.imageInfo.cameraID == cameraId)
                {
                    // Uses the running index as the area number for the lookup.
                    areaUC = GetIVideoActiveXOfSpecifiedArea(screenPosition);
                    if (areaUC == null)
                    {
                        // A missing control stops the scan without showing text on any later area.
                        break;
                    }

                    // Draws the text in the MOR title part using the control's font name and the
                    // fixed size and colour arguments shown.
                    areaUC.SetTitle((int)PCMORComponent.PCMORDispParts.MOR, dispText,
                                    txtPosY, txtPosX, txtPosition, this.Font.Name,
                                    16, 0x00ffffff, 0x00000000, 0);
                    // Setting this flag allows the SD play paths to find and delete the MOR title
                    // later.
                    areaUC.MorTextEnable = true;
                    break;
                }
                // Advances the index only for areas whose camera does not match.
                screenPosition++;
            }
        }
        #endregion PCMOR

        #endregion Method
    }
}
