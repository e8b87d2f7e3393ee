/*
 * Starts live display of a camera group in the image area. StartGroupLive reads the image area
 * grid's position and size, then builds a single action and passes it to
 * LiveIP_Assist.WcfCtl.SetAction rather than running it here. With speedUp the action only sends
 * the default streaming mode. Otherwise it loads DB data for the group's cameras, resets cropping,
 * area mode and group selection, and spreads the default stream mode. It then sets
 * PlayState1Cameras to normal play and PlayState2Cameras to pause, and requests device information
 * on three models. The try block only covers building and handing off the action, not its later
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// 表示制御の処理を行うクラス。
    /// </summary>
    public partial class DisplayControl : WcfCall
    {
        public void StartGroupLive(CameraGroupModel groupInfo, bool speedUp, string message = "")
        {
            try
            {
                int imageAreaGridLeft;
                int imageAreaGridTop;

                // Fills the grid's left and top position within the owner's window through the out
                // parameters, before the grid's actual width and height are read below.
                LiveIpProcessAssistant.GetProcessDisplayArea(
                    Window.GetWindow(_owner), _owner.ImageAreaGrid, out imageAreaGridLeft, out imageAreaGridTop);

                int imageAreaGridWidth = (int)_owner.ImageAreaGrid.ActualWidth;
                int imageAreaGridHeight = (int)_owner.ImageAreaGrid.ActualHeight;

                bool cameraExists = false;

                // The lambda captures groupInfo, speedUp and message, so the group passed in is
                // what the action works on whenever it is invoked.
                Action action = () =>
                {
                    // On the speedUp path nothing of the group is applied: no DB data, play states
                    // or notices other than the stream change.
                    if (speedUp)
                    {
                        _owner.setControl.SendStreamChangeNotice(
                            LiveIpProcessAssistant.Conf.Data.Stream.DefaultStreamingMode);
                    }
                    else
                    {
                        // Only cameras whose DomainIpAddress GetIpAddress resolves get their DB
                        // data initialized; the others are skipped without a message, and the
                        // resolved address and port are not used further.
                        LinkedList<CameraGroupCameraModel> groupCameraInfoList = groupInfo.CameraArea.Item2;
                        foreach (CameraGroupCameraModel cameraInfo in groupCameraInfoList)
                        {
                            string outIpAddress;
                            int outPortNo;
                            var isSuccess = LiveIpProcessAssistant.Conf.GetIpAddress(
                                cameraInfo.DomainIpAddress, out outIpAddress, out outPortNo);

                            if (isSuccess)
                            {
                                _owner.gLiveIp.DBData.InitializeDBData(cameraInfo);
                            }
                        }

                        // The cropping button's click handler is called directly with null sender
                        // and arguments, so it must not depend on either.
                        _owner.commonControl.tbrCroppingArea_Click(null, null);

                        // Other windows are told to start cropping with the current NoticeEvent
                        // speeds, preset and rectangle, and a fixed factor of 1.0f.
                        _owner.NoticeControl.CroppingNoticeOtherWindow(
                            SvCommon.PtzRect.StartFlag,
                            _owner.NoticeEvent.PanSpeedStart,
                            _owner.NoticeEvent.TiltSpeedStart,
                            _owner.NoticeEvent.ZoomSpeedStart,
                            _owner.NoticeEvent.FoucsSpeedStart,
                            _owner.NoticeEvent.CountTimeStart,
                            _owner.NoticeEvent.PresetNoStart,
                            _owner.NoticeEvent.Left,
                            _owner.NoticeEvent.Top,
                            _owner.NoticeEvent.Width,
                            _owner.NoticeEvent.Height,
                            1.0f,
                            _owner.NoticeEvent.TargetImageW,
                            _owner.NoticeEvent.TargetImageH,
                            _owner.NoticeEvent.MaxImageSizeW,
                            _owner.NoticeEvent.MaxImageSizeH);

                        _owner.commonControl.ChangeAreaMode(_areaMode);

                        // The selected id is set from CarairaId before the group selection handler
                        // runs, which is also called with null arguments.
                        _owner.commonControl.SelCarairaId = _owner.commonControl.CarairaId;

                        _owner.commonControl.cbxGroup_SelectionChanged(null, null);

                        _owner.NoticeControl.SendStreamTypeChange(LiveIpProcessAssistant.Conf.Data.Stream.DefaultStreamingMode);

                        _owner.NoticeControl.StreamModeChangeNoticeOtherWindow(LiveIpProcessAssistant.Conf.Data.Stream.DefaultStreamingMode);

                        // The disabled indexes are copied into a new list before being sent.
                        _owner.gLiveIp.SendLiveDisableNty(groupInfo.DisabledIndexes.ToList());

                        groupCameraInfoList = groupInfo.PlayState1Cameras;
                        foreach (CameraGroupCameraModel camera in groupCameraInfoList)
                        {
                            cameraExists = true;

                            ImageAreaUserControl.StateChangeRequest request
                                = new ImageAreaUserControl.StateChangeRequest()
                                {
                                    Message = message,
                                    InfoIndex = (byte)camera.InfoIdArea.Item1,
                                    InfoId = camera.InfoIdArea.Item2.To5ByteData(),
                                    ClientId = camera.ClientId.To7ByteData(),
                                    PlayStateType = PlayStateType.Normal,
                                    TimeCode = 0
                                };

                            // The state change is queued first and PTZ settings after it, then all
                            // are run in that order for this camera before the next camera is
                            // handled.
                            LinkedList<Action> actionList = new LinkedList<Action>();

                            ImageAreaUserControl imageAreaUC = _owner.ProcessPoint[camera.Index];
                            actionList.AddLast(() => imageAreaUC.StateChangeAction(request));

                            // Pan, tilt, zoom and focus maxima and the PTZ mode are set only for
                            // cameras in PTZ mode; PtzMovable picks Move or Unmove.
                            if (camera.PtzMode)
                            {
                                APLog.Print(
                                    ElementNameConstData.AdvCameraControl,
                                    APLog.LogLevel.Debug,
                                    "ImageView_ValueChanged");

                                actionList.AddLast(
                                    () => imageAreaUC.PanSpeedMax = camera.PanMaxSpeed);
                                actionList.AddLast(
                                    () => imageAreaUC.TiltSpeedMax = camera.TiltMaxSpeed);
                                actionList.AddLast(
                                    () => imageAreaUC.ZoomSpeedMax = camera.ZoomMaxSpeed);
                                actionList.AddLast(
                                    () => imageAreaUC.FocusSpeedMax = camera.FocusMaxSpeed);

                                if (camera.PtzMovable)
                                {
                                    actionList.AddLast(
                                        () => imageAreaUC.PtzModeType = ImageAreaUserControl.PtzType.Move);
                                }
                                else
                                {
                                    actionList.AddLast(
                                        () => imageAreaUC.PtzModeType = ImageAreaUserControl.PtzType.Unmove);
                                }
                            }

                            foreach (var action1 in actionList)
                            {
                                action1.Invoke();
                            }
                        }

                        // Runs once, after every normal-play camera has been started and before
                        // any camera is paused.
                        _owner.LiveIpDownLoadListControl.Perform();

                        groupCameraInfoList = groupInfo.PlayState2Cameras;
                        foreach (CameraGroupCameraModel camera in groupCameraInfoList)
                        {
                            cameraExists = true;

                            // Unlike the normal-play request, Message is not set here, so paused
                            // areas receive no message text.
                            ImageAreaUserControl.StateChangeRequest request
                                = new ImageAreaUserControl.StateChangeRequest()
                                {
                                    InfoIndex = (byte)camera.InfoIdArea.Item1,
                                    InfoId = camera.InfoIdArea.Item2.To5ByteData(),
                                    ClientId = camera.ClientId.To7ByteData(),
                                    PlayStateType = PlayStateType.Pause,
                                    TimeCode = 0
                                };

                            _owner.ProcessPoint[camera.Index].StateChangeAction(request);
                        }

                        // One pause notice goes to the other windows after all pause requests have
                        // been sent, with null as its first argument.
                        _owner.NoticeControl.PlayStateChangeNoticeOtherWindow(null, PlayStateType.Pause);

                        BackGround.Asx.BusinessLogic.Container.ErrorInformation errorInformation;

                        SvSensorUseNtyData.SensorUseNtyData sensorUseNty = LiveIpProcessAssistant.Conf.SensorUseData;

                        // Only the first sensor entry is used, cast to ushort; an empty Data list
                        // would throw inside the action, outside the try block above.
                        ushort sensorId = (ushort)sensorUseNty.Data[0].SensorId;

                        _owner.GetErrorInformationSensoerUseNty(out errorInformation, sensorId);

                        // The device information request is sent only when either play-state flag
                        // on the owner is set and the model is BS1, IP300 or IP6290; other models
                        // skip it.
                        if ((_owner.PlayState1Contains || _owner.PlayState2Contains) &&
                            (CommonDefinition.MODEL_BS1 == ConstantManager.ModelInfo ||
                            CommonDefinition.MODEL_IP300 == ConstantManager.ModelInfo ||
                            CommonDefinition.MODEL_IP6290 == ConstantManager.ModelInfo))
                        {
                            APLog.Print(
                                ElementNameConstData.AdvCameraControl,
                                APLog.LogLevel.Debug,
                                "<<<DeviceInfoGetRequestOption>>>");

                            _owner.NoticeControl.SendDevGetReqNty();
                        }
                    }
                };

                // The action is not invoked here; it is handed to WcfCtl.SetAction, so every step
                // above depends on that controller running it.
                LiveIP_Assist.WcfCtl.SetAction(action);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, under the "DisplayControl" tag, and the
                // call then returns normally.
                APLog.Print(
                    "DisplayControl", APLog.LogLevel.Error, ex.Message);
            }
        }
    }
}
