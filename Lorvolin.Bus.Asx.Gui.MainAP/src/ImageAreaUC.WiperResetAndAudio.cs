/*
 * Forwards operator actions on the image areas to equipment commands: camera wiper control, alarm
 * and error reset, manual alarm, SD card backup, image capture, audio receive and send, volume,
 * and alarm frame settings. Each action first resolves an area, either by the area number passed
 * in or by the selected position held in _selectPositon. It then looks up a command by name, from
 * EquipmentManager by equipment ID or from CommandManager with a QueryCommandParameter, and acts
 * only when the lookup reports CommandStatus.Success. The audio methods share _playState, _mute
 * and _volume with the rest of the control, and in live mode they move receive, mute and volume
 * onto the multi-live control returned by the live command. The frame methods only change the
 * frame arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common = Lorvolin.Bus.Asx.FW.Common;
using Equipments = Lorvolin.Bus.Asx.FW.Equipments;
using APLog = Lorvolin.Bus.Asx.FW.APLogLib.APLog;
using Commands = Lorvolin.Bus.Asx.FW.Commands;
using Log = Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using FW = Lorvolin.Bus.Asx.FW;

namespace Lorvolin.Bus.Asx.Gui.MainAP {
    public partial class ImageAreaUC : UserControl {
            #region カメラワイパー制御
            
            /// <summary>
            /// カメラワイパー動作開始
            /// </summary>
            /// <param name="areaNo">選択エリア番号</param>
            /// <param name="wiperType">ワイパー制御種別</param>
            public void OperatesCameraWiperStart(
                int areaNo,
                WiperCtrlType wiperType) {

                // The entry is logged before any check, so it is written even when the area has no
                // camera or the equipment has no wiper command.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information,
                    String.Concat("OperatesCameraWiperStart() area=", areaNo.ToString("d"), " type=", wiperType));

                // 有効なカメラであることを確認する
                if (this._area[areaNo].imageInfo.cameraID != 0){
                    // 指定された機器からカメラワイパー制御クラスを取得
                    Common.CommandInfo commandInfo =
                        Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_WIPER, null);
            
                    // If the equipment has no wiper command, the request is dropped without
                    // notice.
                    if (commandInfo.CommandStatus == Common.CommandStatus.Success) {
                        // The cast assumes the object registered under COMMANDNAME_WIPER
                        // implements ICameraWiper; otherwise an InvalidCastException reaches the
                        // caller, because nothing in this method catches it.
                        ICameraWiper camerawiper = (ICameraWiper)commandInfo.Command;
                        // A wiper type that matches none of the four values sends nothing to the
                        // camera.
                        if (wiperType == WiperCtrlType.ContinuousHigh) {
                            // Every wiper call addresses the camera by the area's cameraCH
                            // channel; cameraID is only used above as a presence check.
                            camerawiper.StartContinuousHigh(this._area[areaNo].imageInfo.cameraCH);
                        } else if (wiperType == WiperCtrlType.ContinuousLow) {
                            camerawiper.StartContinuousLow(this._area[areaNo].imageInfo.cameraCH);
                        } else if (wiperType == WiperCtrlType.OneShot) {
                            // The one-shot and washer calls have no Start counterpart in this
                            // class, and OperatesCameraWiperStop takes no wiper type, so one stop
                            // request serves every kind of start.
                            camerawiper.OneShot(this._area[areaNo].imageInfo.cameraCH);
                        } else if (wiperType == WiperCtrlType.WithWasher) {
                            camerawiper.WithWasher(this._area[areaNo].imageInfo.cameraCH);
                        }
                    }
                }
            }

            /// <summary>
            /// カメラワイパー動作終了
            /// </summary>
            /// <param name="areaNo">選択エリア番号</param>
            public void OperatesCameraWiperStop(int areaNo) {
                // The stop path repeats the start path's guards: an area with cameraID 0, or
                // equipment without the wiper command, is skipped silently, and an areaNo outside
                // _area throws on the index.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information,
                    String.Concat("OperatesCameraWiperStart() area=", areaNo.ToString("d")));

                // 有効なカメラであることを確認する
                if (this._area[areaNo].imageInfo.cameraID != 0) {
                    // 指定された機器からカメラワイパー制御クラスを取得
                    Common.CommandInfo commandInfo =
                        Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_WIPER, null);
                    if (commandInfo.CommandStatus == Common.CommandStatus.Success) {
                        // Same cast assumption as in the start method: the wiper command must
                        // implement ICameraWiper.
                        ICameraWiper camerawiper = (ICameraWiper)commandInfo.Command;
                        // The stop command goes to the same channel that the start command used,
                        // so both must be resolved from the same area.
                        camerawiper.End(this._area[areaNo].imageInfo.cameraCH);
                    }
                }
            }
            #endregion

            #region リセット関連処理
            /// <summary>
            /// アラームリセット処理
            /// </summary>
            public void AlarmResetSelectArea() {
                // Unlike the wiper and SD methods, the reset and manual-alarm methods take no area
                // number and always act on the area at _selectPositon.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "AlarmResetSelectArea()");

                // 選択されているエリアから映像API（IVideoActiveX）を取得
                Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

                // Equipment ID 0 means the selected area has no equipment behind it, so no reset
                // is requested.
                if (activeX != null && activeX.EquipmentId != 0) {
                    // 映像APIから機器IDを取得し、指定された機器からリセットクラスを取得
                    Common.CommandInfo commandInfo =
                        Equipments.EquipmentManager.Instance.QueryCommand(activeX.EquipmentId, COMMANDNAME_ALARMRESET, null);

                    if (commandInfo.CommandStatus == Common.CommandStatus.Success) {
                        IReset reset = (IReset)commandInfo.Command;
                        // Reset takes no channel or area argument, so what it clears is decided
                        // only by the command object found for the equipment ID.
                        reset.Reset();
                    }
                }
            }

            /// <summary>
            /// エラーリセット処理
            /// </summary>
            public void ErrorResetSelectArea() {
                // Same flow as the alarm reset; only the command name used in the lookup differs.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "ErrorResetSelectArea()");

                // 選択されているエリアから映像API（IVideoActiveX）を取得
                Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

                // The && short-circuits, so EquipmentId is read only when a video control exists,
                // and an empty area is skipped rather than throwing.
                if (activeX != null && activeX.EquipmentId != 0) {
                    // 映像APIから機器IDを取得し、指定された機器からリセットクラスを取得
                    Common.CommandInfo commandInfo =
                        Equipments.EquipmentManager.Instance.QueryCommand(activeX.EquipmentId, COMMANDNAME_ERRRESET, null);

                    if (commandInfo.CommandStatus == Common.CommandStatus.Success) {
                        IReset reset = (IReset)commandInfo.Command;
                        // The same IReset interface serves both resets, so which reset takes place
                        // depends only on the command name passed to QueryCommand.
                        reset.Reset();
                    }
                }
            }

            /// <summary>
            /// 手動アラーム送信処理
            /// </summary>
            public void ManualAlarmSelectArea() {
                // Like the resets, the manual alarm acts on the selected area, not on an area
                // number given by the caller.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "ManualAlarmSelectArea()");

                // 選択されているエリアから映像API（IVideoActiveX）を取得
                Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

                if (activeX != null && activeX.EquipmentId != 0) {
                    // 映像APIから機器IDを取得し、指定された機器から手動アラームクラスを取得
                    Common.CommandInfo commandInfo =
                        Equipments.EquipmentManager.Instance.QueryCommand(activeX.EquipmentId, COMMANDNAME_MANUALALARM, null);

                    if (commandInfo.CommandStatus == Common.CommandStatus.Success) {
                        // The cast assumes the command registered under COMMANDNAME_MANUALALARM
                        // implements IManualAlarm.
                        IManualAlarm manualAlarm = (IManualAlarm)commandInfo.Command;
                        // The alarm is sent for the channel number of the selected area's video
                        // control, narrowed to int.
                        manualAlarm.Send((int)activeX.ChannelNo);
                    }
                }
            }
            #endregion

            #region SDカードバックアップ関連処理
            /// <summary>
            /// SDカードバックアップ有無問合わせ
            /// </summary>
            /// <param name="areaNo">選択エリア番号</param>
            public void HasQuerySdBackup(int areaNo) {
                // The SD methods read the equipment from _area[areaNo] and never look up the
                // area's video control, so they depend only on the stored image info of that area.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "HasQuerySdBackup() area=" + areaNo.ToString("d"));

                // 有効なカメラであることを確認する
                if (this._area[areaNo].imageInfo.cameraID != 0) {
                    // 指定された機器からSDカードバックアップ制御クラスを取得
                    Common.CommandInfo commandInfo =
                        Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDBACKUP, null);

                    if (commandInfo.CommandStatus == Common.CommandStatus.Success) {
                        ISdBackup sdbackup = (ISdBackup)commandInfo.Command;
                        // QueryHasSdData is called as a statement and this method is void, so the
                        // answer to the query does not come back through this call.
                        sdbackup.QueryHasSdData();
                    }
                }
            }

            /// <summary>
            /// SD記録データバックアップ依頼
            /// </summary>
            /// <param name="areaNo">選択エリア番号</param>
            public void SdBackup(int areaNo) {
                // Uses the same cameraID guard and COMMANDNAME_SDBACKUP lookup as
                // HasQuerySdBackup; only the final call differs.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "SdBackup() area=" + areaNo.ToString("d"));

                // 有効なカメラであることを確認する
                if (this._area[areaNo].imageInfo.cameraID != 0) {
                    // 指定された機器からSDカードバックアップ制御クラスを取得
                    Common.CommandInfo commandInfo =
                        Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDBACKUP, null);
                
                    if (commandInfo.CommandStatus == Common.CommandStatus.Success) {
                        ISdBackup sdbackup = (ISdBackup)commandInfo.Command;
                        // The backup is only requested here; completion is not awaited or checked.
                        sdbackup.BeginSdBackup();
                    }
                }
            }
            #endregion

            #region 画像取得処理
            /// <summary>
            /// 画像取得可能かを判断する
            /// </summary>
            /// <param name="areaNo">選択エリア番号</param>
            /// <returns>true：利用可能　false：利用不可</returns>
            public bool JudgeAcquireImage(int areaNo) {
                // An area counts as able to give an image whenever it has a video control; the
                // equipment ID and camera are not checked here.
                if (GetIVideoActiveXOfSpecifiedArea(areaNo) == null) {
                    // false comes only from a null video control; a later image call can still
                    // return null if the image command lookup fails or throws.
                    return false;
                }
                return true;
            }

            /// <summary>
            /// 映像取得処理
            /// </summary>
            /// <param name="areaNo">選択エリア</param>
            /// <returns>映像データ</returns>
            public VideoImage GetVideoImage(int areaNo) {
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "GetVideoImage() area=" + areaNo.ToString("d"));

                // Starts as null so that any path that does not reach GetImageData, such as a
                // missing video control or a failed lookup, returns null.
                VideoImage image = null;

                // Any exception from the lookup or the image command is logged and turns into a
                // null return, so callers treat a failed capture the same as no video in the area.
                try {
                    FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(areaNo);

                    if (activeX != null) {
                        // IVideoActiveX から機器IDを取り出しコマンド生成時に指定する
                        FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();
                        // The image command is looked up through CommandManager with the equipment
                        // ID in a parameter object, unlike the reset and wiper commands, which go
                        // through EquipmentManager with the ID as an argument.
                        parameter.EquipmentId = activeX.EquipmentId;
                        FW.Common.CommandInfo commandInfo =
                            FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, parameter);
                        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success) {
                            // The cast assumes the command registered under COMMANDNAME_IMAGE
                            // implements IPrint; a failing cast is caught below like any other
                            // exception.
                            Logic.Equipments.IPrint print = (Lorvolin.Bus.Asx.Logic.Equipments.IPrint)commandInfo.Command;
                            // The play state is passed as its integer value, so the image command
                            // gets its live or playback mode from this control's current state.
                            image = print.GetImageData(activeX, (int)_playState);
                        }
                    }
                } catch (Exception e) {
                    // Failures are logged at Information level, the same as normal entry logs, so
                    // they are told apart only by the ERROR text in the message.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Information, "GetVideoImage() ERROR " + 
                        "Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                    // image is only assigned by the last call in the try block, so an image is
                    // disposed here only if it exists when the exception is caught.
                    if (image != null && image.Image != null) {
                        image.Image.Dispose();
                    }
                    // Set to null so that after any exception the method returns null, whether or
                    // not an image existed.
                    image = null;
                }
                // On success nothing is disposed here, so the caller owns the returned VideoImage
                // and its Image.
                return image;
            }

            /// <summary>
            /// 映像取得処理(デコード済画像データ取得)
            /// </summary>
            /// <param name="areaNo">選択エリア</param>
            /// <returns>映像データ</returns>
            public VideoImage GetVideoDecodeImage(int areaNo) {
                // ToString() without a format gives the same decimal digits for an int as the "d"
                // format used in GetVideoImage.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "GetVideoDecodeImage() area=" + areaNo.ToString());

                VideoImage image = null;

                try {
                    FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(areaNo);

                    if (activeX != null) {
                        // IVideoActiveX から機器IDを取り出しコマンド生成時に指定する
                        FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();
                        parameter.EquipmentId = activeX.EquipmentId;
                        FW.Common.CommandInfo commandInfo =
                            FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, parameter);
                        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success) {
                            Logic.Equipments.IPrint print = (Lorvolin.Bus.Asx.Logic.Equipments.IPrint)commandInfo.Command;
                            // Same flow and error handling as GetVideoImage; only the IPrint call
                            // differs, with the same control and play state passed in.
                            image = print.GetDecodeImageData(activeX, (int)_playState);
                        }
                    }
                } catch (Exception e) {
                    // As in GetVideoImage, the error is logged and the method returns null instead
                    // of rethrowing.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Information, "GetVideoDecodeImage() ERROR " +
                        "Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                    if (image != null && image.Image != null) {
                        image.Image.Dispose();
                    }
                    image = null;
                }
                return image;
            }

            /// <summary>
            /// 映像取得処理(フィッシュアイデコード済画像データ取得)
            /// </summary>
            /// <param name="areaNo">選択エリア</param>
            /// <param name="size">画像サイズ</param>
            /// <returns>映像データ</returns>
            public VideoImage GetVideoFishEyeDecodeImage(int areaNo, int size) {
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "GetVideoFishEyeDecodeImage() area=" + areaNo.ToString());

                VideoImage image = null;

                try {
                    FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(areaNo);

                    if (activeX != null) {
                        // IVideoActiveX から機器IDを取り出しコマンド生成時に指定する
                        FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();
                        parameter.EquipmentId = activeX.EquipmentId;
                        FW.Common.CommandInfo commandInfo =
                            FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, parameter);
                        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success) {
                            Logic.Equipments.IPrint print = (Lorvolin.Bus.Asx.Logic.Equipments.IPrint)commandInfo.Command;
                            // size is passed straight to the command with no check here; its
                            // meaning and valid range are decided by GetFishEyeDecodeImageData.
                            image = print.GetFishEyeDecodeImageData(activeX, size, (int)_playState);
                        }
                    }
                }
                catch (Exception e) {
                    // A failure here, including a size the command rejects by throwing, ends in a
                    // null return.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Information, "GetVideoFishEyeDecodeImage() ERROR " +
                        "Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                    if (image != null && image.Image != null) {
                        image.Image.Dispose();
                    }
                    image = null;
                }
                return image;
            }

            /// <summary>
            /// 映像取得処理(潜像補正デコード済画像データ取得)
            /// </summary>
            /// <param name="areaNo">選択エリア</param>
            /// <returns>映像データ</returns>
            public VideoImage GetVideoVisibilityEnhancementDecodeImage(int areaNo) {
                // Shares the COMMANDNAME_IMAGE lookup with the other three image methods; only the
                // GetVisibilityEnhancementDecodeImageData call at the end differs.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "GetVideoDecodeImage() area=" + areaNo.ToString());

                VideoImage image = null;

                try {
                    FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(areaNo);

                    if (activeX != null) {
                        // IVideoActiveX から機器IDを取り出しコマンド生成時に指定する
                        FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();
                        parameter.EquipmentId = activeX.EquipmentId;
                        FW.Common.CommandInfo commandInfo =
                            FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, parameter);
                        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success) {
                            Logic.Equipments.IPrint print = (Lorvolin.Bus.Asx.Logic.Equipments.IPrint)commandInfo.Command;
                            // The play state goes in as its integer value, as in the other image
                            // methods.
                            image = print.GetVisibilityEnhancementDecodeImageData(activeX, (int)_playState);
                        }
                    }
                } catch (Exception e) {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Information, "GetVideoDecodeImage() ERROR " +
                        "Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                    if (image != null && image.Image != null) {
                        image.Image.Dispose();
                    }
                    image = null;
                }
                return image;
            }
            #endregion

        #region 音声処理
            /// <summary>
            /// 音声受信開始
            /// </summary>
            public void StartReceive() {
                // The audio methods all work on the selected area at _selectPositon, never on a
                // given area number.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "StartReceive()");

                // 選択されているエリアから映像API（IVideoActiveX）を取得
                FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

                // With no video control in the selected area the method returns before touching
                // mute state, so _mute keeps its previous value.
                if (activeX != null) {
                    // VideoActiveX から機器IDを取り出しコマンド生成時に指定する
                    Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();
                    // getTarget is stored as an int and compared with the enum's integer value.
                    if (_area[this._selectPositon].imageInfo.getTarget == (int)TargetEquipment.CameraMicEquipment) {
                        parameter.EquipmentId = activeX.EquipmentId;
                    }
                    else {
                        parameter.EquipmentId = activeX.CameraId;
                    }
                    // The mute is cleared after the lookup, whatever its outcome, so a failed
                    // lookup still leaves the control and _mute at 0.
                    FW.Common.CommandInfo commandInfo =
                        Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, parameter);

                    //ミュートはオフにしておく
                    activeX.MuteLevel = 0;
                    // _mute mirrors the level just written to the control: 0 here, 1 in
                    // StopReceive.
                    this._mute = 0;

                    if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success) {
                        IAudio audio = (IAudio)commandInfo.Command;
                        // activeX2 defaults to the area's own control and is replaced only when
                        // the live branch finds a multi-live control; in playback, or when a
                        // lookup fails, audio uses activeX.
                        FW.Equipments.IVideoActiveX activeX2 = activeX;
                        // ライブフラグON(ライブ)、及びASR500MultiLiveUCを生成した状態
                        if ((_playState == PlayStateType.LiveType)&&(activeX.UserControl != null)) {
                            // CameraId から機器IDを取り出しコマンド生成時に指定する
                            Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter queryParameter = new FW.Common.QueryCommandParameter();
                            // The cast assumes the area's control is an EvVideo whenever the live
                            // branch is taken; any other IVideoActiveX implementation makes this
                            // throw InvalidCastException, which is not caught here.
                            queryParameter.EquipmentId = ((Lorvolin.Bus.Asx.Logic.Equipments.Common.EvVideo)activeX).EquipmentId;
                            // The live command is always keyed by the equipment ID, even when the
                            // audio command above was keyed by the camera ID.
                            FW.Common.CommandInfo commandInfo2 =
                                Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryParameter);

                            if (commandInfo2.CommandStatus == FW.Common.CommandStatus.Success) {
                                ILive videoDisplay = (ILive)commandInfo2.Command;
                                // A null result means no multi-live control is available, and
                                // receiving then starts on the area's own control.
                                FW.Equipments.IVideoActiveX ctrl = videoDisplay.getASR500MultiLiveUC();
                                if (ctrl != null) {
                                    // 音量・ミュートを設定する。
                                    activeX2 = ctrl;
                                    // The live control receives the mute level just set on the
                                    // area's control, so both report 0 while receiving and the
                                    // audio command works on the control that actually plays the
                                    // live sound.
                                    activeX2.MuteLevel = activeX.MuteLevel;
                                }
                            }
                        }
                        // The control passed here is the one whose mute level was just set, so the
                        // audio command and the mute state refer to the same control.
                        audio.StartReceive(activeX2);
                    }
                }
            }

            /// <summary>
            /// 音声受信停止
            /// </summary>
            public void StopReceive() {
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "StopReceive()");

                // 選択されているエリアから映像API（IVideoActiveX）を取得
                FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

                // As in StartReceive, nothing changes when the selected area has no video control.
                if (activeX != null) {
                    // VideoActiveX から機器IDを取り出しコマンド生成時に指定する
                    Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();
                    if (_area[this._selectPositon].imageInfo.getTarget == (int)TargetEquipment.CameraMicEquipment) {
                        parameter.EquipmentId = activeX.EquipmentId;
                    }
                    else {
                        parameter.EquipmentId = activeX.CameraId;
                    }
                    // The audio target ID is chosen exactly as in StartReceive, so the stop
                    // reaches the same audio command that the start used.
                    FW.Common.CommandInfo commandInfo = Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, parameter);

                    //ミュートはオンにしておく
                    activeX.MuteLevel = 1;
                    // Set before the status check, so _mute is 1 after this call even if the audio
                    // command was not found.
                    this._mute = 1;

                    if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success) {
                        IAudio audio = (IAudio)commandInfo.Command;
                        FW.Equipments.IVideoActiveX activeX2 = activeX;
                        // ライブフラグON(ライブ)、及びASR500MultiLiveUCを生成した状態
                        if ((_playState == PlayStateType.LiveType)&&(activeX.UserControl != null)) {
                            // CameraId から機器IDを取り出しコマンド生成時に指定する
                            Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter queryParameter = new FW.Common.QueryCommandParameter();
                            // Same EvVideo cast as in StartReceive, with the same exposure to
                            // other IVideoActiveX implementations.
                            queryParameter.EquipmentId = ((Lorvolin.Bus.Asx.Logic.Equipments.Common.EvVideo)activeX).EquipmentId;
                            FW.Common.CommandInfo commandInfo2 =
                                Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryParameter);

                            if (commandInfo2.CommandStatus == FW.Common.CommandStatus.Success) {
                                ILive videoDisplay = (ILive)commandInfo2.Command;
                                FW.Equipments.IVideoActiveX ctrl = videoDisplay.getASR500MultiLiveUC();
                                if (ctrl != null) {
                                    // 音量・ミュートを設定する。
                                    activeX2 = ctrl;
                                    // The mute level of 1 set above is copied to the live control,
                                    // so it stops sounding together with the area's control.
                                    activeX2.MuteLevel = activeX.MuteLevel;
                                }
                            }
                        }
                        // Given the same control choice as StartReceive, so in live mode start and
                        // stop reach the same multi-live control as long as getASR500MultiLiveUC
                        // returns the same one.
                        audio.StopReceive(activeX2);
                    }
                }
            }

            /// <summary>
            /// 音声送信開始
            /// </summary>
            public void StartSend() {
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "StartSend()");

                // 選択されているエリアから映像API（IVideoActiveX）を取得
                FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

                // Sending needs only a video control in the selected area; mute and volume are not
                // touched.
                if (activeX != null) {
                    // VideoActiveX から機器IDを取り出しコマンド生成時に指定する
                    Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();
                    if (_area[this._selectPositon].imageInfo.getTarget == (int)TargetEquipment.CameraMicEquipment) {
                        parameter.EquipmentId = activeX.EquipmentId;
                    }
                    else {
                        parameter.EquipmentId = activeX.CameraId;
                    }
                    // Uses the same camera-mic rule as the receive methods to choose the ID for
                    // the audio command.
                    FW.Common.CommandInfo commandInfo =
                        Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, parameter);
                    if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success) {
                        IAudio audio = (IAudio)commandInfo.Command;
                        // Sending uses the area's own control even in live mode; only receiving
                        // and volume are redirected to the multi-live control.
                        audio.StartSend(activeX);
                    }
                }
            }

            /// <summary>
            /// 音声送信停止
            /// </summary>
            public void StopSend() {
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "StopSend()");

                // 選択されているエリアから映像API（IVideoActiveX）を取得
                FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

                if (activeX != null) {
                    // VideoActiveX から機器IDを取り出しコマンド生成時に指定する
                    Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();
                    if (_area[this._selectPositon].imageInfo.getTarget == (int)TargetEquipment.CameraMicEquipment) {
                        parameter.EquipmentId = activeX.EquipmentId;
                    }
                    else {
                        parameter.EquipmentId = activeX.CameraId;
                    }
                    FW.Common.CommandInfo commandInfo =
                        Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, parameter);
                    if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success) {
                        IAudio audio = (IAudio)commandInfo.Command;
                        // Like StartSend, this changes no mute or volume state and does no live
                        // redirection.
                        audio.StopSend(activeX);
                    }
                }
            }

            /// <summary>
            /// 音量を調整する
            /// </summary>
            /// <param name="volume">音量値</param>
            public void AdjustedVolume(int volume) {
                // Only the method name is logged, not the volume value.
                Log.APLog.Print("ImageAreaUC", Log.APLog.LogLevel.Information, "AdjustedVolume()");

                // 選択されているエリアから映像API（IVideoActiveX）を取得
                FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
                if (activeX != null) {
                    // IVideoActiveX から機器IDを取り出しコマンド生成時に指定する
                    Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();
                    // Whether the area's source is the camera's microphone decides which ID the
                    // audio command is looked up by: the equipment ID for camera-mic sources, the
                    // camera ID for everything else. The same choice is made in every audio
                    // method.
                    if (_area[this._selectPositon].imageInfo.getTarget == (int)TargetEquipment.CameraMicEquipment) {
                        parameter.EquipmentId = activeX.EquipmentId;
                    }
                    else {
                        parameter.EquipmentId = activeX.CameraId;
                    }
                    FW.Common.CommandInfo commandInfo =
                        Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, parameter);

                    // VideoActiveXの情報を更新しておく
                    activeX.VolumeLevel = volume;
                    // The value is stored with no range check; any int passed in reaches the
                    // area's control, the field and, in live mode, the multi-live control.
                    this._volume = volume;
 
                    if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success) {
                        IAudio audio = (IAudio)commandInfo.Command;
                        // Defaults to the area's control, as in the receive methods; playback mode
                        // or a failed live lookup keeps it.
                        FW.Equipments.IVideoActiveX activeX2 = activeX;
                        // ライブフラグON(ライブ)、及びASR500MultiLiveUCを生成した状態
                        if ((_playState == PlayStateType.LiveType)&&(activeX.UserControl != null)) {
                            // CameraId から機器IDを取り出しコマンド生成時に指定する
                            Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter queryParameter = new FW.Common.QueryCommandParameter();
                            // Same EvVideo cast as in the receive methods.
                            queryParameter.EquipmentId = ((Lorvolin.Bus.Asx.Logic.Equipments.Common.EvVideo)activeX).EquipmentId;
                            FW.Common.CommandInfo commandInfo2 =
                                Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryParameter);

                            if (commandInfo2.CommandStatus == FW.Common.CommandStatus.Success) {
                                ILive videoDisplay = (ILive)commandInfo2.Command;
                                FW.Equipments.IVideoActiveX ctrl = videoDisplay.getASR500MultiLiveUC();
                                if (ctrl != null) {
                                    // 音量・ミュートを設定する。
                                    activeX2 = ctrl;
                                    // The live control takes the volume from the field, which was
                                    // just set from the argument, so it ends up with the same
                                    // level as the area's control.
                                    activeX2.VolumeLevel = this._volume;
                                }
                            }
                        }
                        // The volume travels on the control's VolumeLevel, not as an argument, so
                        // it must be set on activeX2 before this call.
                        audio.AdjustedVolume(activeX2);
                    }
                }
            } 
        #endregion
        #region 補助表示設定
            /// <summary>
            /// アラームフレーム設定
            /// </summary>
            /// <param name="color">RGB</param>
            public bool SetAlarmFrame(int position, uint color, bool effect) {
                // Starts as false, so the method reports failure unless the position passes the
                // check below.
                bool result = false;
                // Positions at or past the end of the frame array are refused and false is
                // returned; only the upper bound is checked.
                if (position < _alarmFrame.Length) {
                    // The color is stored as given; no bits or range are checked here.
                    _alarmFrame[position].color = color;
                    _alarmFrame[position].effect = effect;
                    result = true;
                }
                // The caller learns from the return value whether the frame was stored.
                return result;
            }

            /// <summary>
            /// アラームフレーム無効化
            /// </summary>
            public void ClearAlarmFrame() {
                // Every frame array is reset to color 0 with no effect, covering the alarm frames
                // and all four surrounding frame arrays.
                int i;
                // Each loop runs to its own array's Length, so arrays of different sizes are all
                // cleared completely, and an empty array is simply skipped.
                for (i = 0; i < _alarmFrame.Length; i++) {
                    _alarmFrame[i].color = 0;
                    _alarmFrame[i].effect = false;
                }
                for (i = 0; i < _upperAroundFrame.Length; i++) {
                    _upperAroundFrame[i].color = 0;
                    _upperAroundFrame[i].effect = false;
                }
                for (i = 0; i < _lowerAroundFrame.Length; i++) {
                    _lowerAroundFrame[i].color = 0;
                    _lowerAroundFrame[i].effect = false;
                }
                for (i = 0; i < _leftAroundFrame.Length; i++) {
                    _leftAroundFrame[i].color = 0;
                    _leftAroundFrame[i].effect = false;
                }
                for (i = 0; i < _rightAroundFrame.Length; i++) {
                    _rightAroundFrame[i].color = 0;
                    _rightAroundFrame[i].effect = false;
                }
            }

            /// <summary>
            /// アラームフレーム無効化
            /// </summary>
            public void ClearAlarmFrame(int position) {
                // Only the alarm frame at this position is reset; the surrounding frames keep
                // their settings. There is no range check, so an out-of-range position throws
                // IndexOutOfRangeException.
                _alarmFrame[position].color = 0;
                // Unlike SetAlarmFrame, this overload returns nothing, so the caller cannot learn
                // whether the position was valid except through the exception.
                _alarmFrame[position].effect = false;
            }
        #endregion
    }
}
