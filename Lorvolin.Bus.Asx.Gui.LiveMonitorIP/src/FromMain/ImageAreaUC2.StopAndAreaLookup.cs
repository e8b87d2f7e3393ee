/*
 * Stops streams, removes or resets display areas, restarts them, and finds the video or
 * information-bar control for an area number or equipment ID. Every lookup walks this control's
 * child panels named CTRNAME_PANEL, whose Tag holds the area number, and inside each panel looks
 * for the child named CTRNAME_VIDEO (cast to IVideoActiveX) or CTRNAME_INFO (an
 * ImageInformationBar). The stop methods ask CommandManager for a command by name and call it only
 * when the returned status is OK. The delete and init methods stop streaming first, then detach
 * the Area_* handlers before disposing controls. StopAllImage saves the current replay time into
 * _playBackTime, which RestartAllArea and RestartAllAreaForSearch later read to resume playback at
 * that moment.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain {
    /// <summary>
    /// 画像表示エリアのユーザーコントロールです｡
    /// </summary>
    /// <remarks>
    /// ・2014/09/18 設定側アプリの共有ﾒﾓﾘの利用判定処理の仕様変更
    /// </remarks>
    public partial class ImageAreaUC2 : UserControl {

        #region"【メソッド/Public】音量を変更する"
        /// <summary>
        /// 音量を変更する
        /// </summary>
        /// <param name="volume">音量（0（最大）～-10000（無音） 単位は100分の1デシベル（dB）</param>
        public void AdjustedVolume(int volume) {
            // Works on the selected area (_selectPositon) only; if that area has no video control
            // nothing changes, not even _volume.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "AdjustedVolume()");
            //コントロール取得
            IVideoActiveX ivavc = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (ivavc != null) {
                // The audio command is looked up by equipment ID when the area's
                // imageInfo.getTarget is 1, and by the control's camera ID for any other value.
                QueryCommandParameter qcp = new QueryCommandParameter();                    
                if (_area[_selectPositon].imageInfo.getTarget == 1) {
                    qcp.EquipmentId = ivavc.EquipmentId;
                } else {
                    qcp.EquipmentId = ivavc.CameraId;
                }

                CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, qcp);
                // The control's level and the stored _volume are updated before the command status
                // is checked, so both change even when the audio command is not OK. The IAudio
                // call is given the control rather than the number, so the level is written to the
                // control before that call.
                ivavc.VolumeLevel = volume;
                _volume = volume;
                if (ci.CommandStatus == CommandStatus.OK) {
                    ((IAudio)ci.Command).AdjustedVolume(ivavc);
                }
            }
        }
        #endregion



        #region"【メソッド/Public】アラーム発生エリア枠を描く"
        /// <summary>
        /// アラーム発生エリア枠を描く
        /// </summary>
        /// <param name="position">エリア配置番号</param>
        /// <param name="color">色</param>
        /// <param name="effect">点滅：true 点灯：false</param>
        /// <returns>
        /// true:正常 
        /// false:異常（エリア配置番号が0未満or 最大数を超えている）
        /// </returns>
        public Boolean SetAlarmFrame(int position, UInt32 color, Boolean effect) {
            // Out-of-range positions (negative, or at least _alarmFrame.Length) leave every frame
            // untouched and return false. For example, with 4 frames, position 4 returns false,
            // and position 3 sets the last entry and returns true.
            Boolean ret = false;
            if (position >= 0 && position < _alarmFrame.Length) {
                _alarmFrame[position].color = color;
                _alarmFrame[position].effect = effect;
                ret = true;
            }
            return ret;
        }
        #endregion


        #region"【メソッド/Public】アラーム発生エリア枠描写をクリアする"
        /// <summary>
        /// アラーム発生エリア枠描写をクリアする
        /// </summary>
        public void ClearAlarmFrame() {
            // Resets every entry to color 0 with no blink. The array keeps its length, so later
            // SetAlarmFrame calls still accept the same positions.
            for (int i = 0; i < _alarmFrame.Length; i++) {
                _alarmFrame[i].color = 0;
                _alarmFrame[i].effect = false;
            }
        }
        #endregion


        #region"【メソッド/Public】指定の表示エリアのアラーム発生エリア枠描写をクリアする"
        /// <summary>
        /// 指定の表示エリアのアラーム発生エリア枠描写をクリアする
        /// </summary>
        /// <param name="position">エリア配置番号</param>
        public void ClearAlarmFrame(int position) {
            // The position is used as an index without the range check that SetAlarmFrame does, so
            // callers must pass a value from 0 to _alarmFrame.Length - 1. Any other value throws
            // IndexOutOfRangeException.
            _alarmFrame[position].color = 0;
            _alarmFrame[position].effect = false;
        }
        #endregion


        #region"【メソッド】全エリアのストリーミング画像を停止する"
        /// <summary>
        /// 全エリアのストリーミング画像を停止する
        /// </summary>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void StopAllImage(NetworkErrorStatus networkErrorStatus) {
            // Stops streaming on every device's video controls, using the command that matches
            // each device's current state and passing the given network status except where the
            // equipment type overrides it.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "StopAllImage() Start");

            //再生時刻を取得する
            AsDateTime replayTime = AcquiresReplayTime();
            // A null replay time keeps the previous _playBackTime, so a later RestartAllArea still
            // resumes from the last known time.
            if (replayTime != null) {
                //再生時刻を更新する
                _playBackTime = replayTime;
            }

            //各機器のストリーミング映像表示エリアコントロールを取得する
            List<VideoCtrs> videoCtrList = GetVideoCtrList();
            // Copy of the incoming status, read back at the top of every pass.
            NetworkErrorStatus callerStatus = networkErrorStatus;
            foreach (VideoCtrs vc in videoCtrList) {
                networkErrorStatus = callerStatus;
                //送信コマンドパラメータにセットする情報収集
                QueryCommandParameter qcp = new QueryCommandParameter();
                qcp.EquipmentId = vc.EquipmentId;
                
                //コマンド起動
                CommandInfo ci;

                //接続エラーの場合網断パケットを送信しない
                EquipmentModel equipmentModel = null;
                // Only a return value of 0 leads to equipmentModel being read; for any other
                // result the caller's status is used unchanged.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(vc.EquipmentId, ref equipmentModel) == 0) {
                    // A device of type 2 always gets ConnectionRefusedError, whatever status the
                    // caller passed, so no line-down packet is sent for it. The caller's status is
                    // restored at the start of each device in the loop.
                    if (equipmentModel.EquipmentType == 2) {
                        networkErrorStatus = NetworkErrorStatus.ConnectionRefusedError;
                    }
                }
                // The state of the first control in the device's list picks the command, and the
                // whole list is then stopped with that command. A state other than Live, Play or
                // NoImage stops nothing for that device.
                switch (vc.iVideoActiveX[0].Status) {
                case VideoActiveXStatus.Live:
                    ci = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, qcp);
                    if (ci.CommandStatus == CommandStatus.OK) {
                        ((ILive)ci.Command).StopLive(vc.iVideoActiveX.ToArray(), networkErrorStatus);
                    }
                    break;
                case VideoActiveXStatus.Play:
                    ci = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, qcp);
                    if (ci.CommandStatus == CommandStatus.OK) {
                        IPlay play = (IPlay)ci.Command;
                        // With no shared-memory mutex the plain overload is used. Otherwise the
                        // shared-memory name, this device's area number and the mutex are passed
                        // as well. _imageCount goes to both overloads.
                        if (this._shareMemMutex == null) {
                            play.StopPlay(vc.iVideoActiveX.ToArray(), networkErrorStatus, _imageCount);
                        } else {
                            play.StopPlay(vc.iVideoActiveX.ToArray(), networkErrorStatus, this._shareMemName, vc.AreaNo, this._shareMemMutex, _imageCount);
                        }
                    }
                    break;
                case VideoActiveXStatus.NoImage:
                    // NoImage controls are stopped with the ForcedStop command, and the choice
                    // between the shared-memory and plain overloads works the same way as in the
                    // Play branch.
                    ci = CommandManager.Instance.QueryCommand("ForcedStop", qcp);
                    if (ci.CommandStatus == CommandStatus.OK) {
                        IForcedStop fs = (IForcedStop)ci.Command;
                        if (this._shareMemMutex == null) {
                            fs.ForcedStop(vc.iVideoActiveX.ToArray(), networkErrorStatus);
                        } else {
                            fs.ForcedStop(vc.iVideoActiveX.ToArray(), this._shareMemName, vc.AreaNo, this._shareMemMutex, networkErrorStatus);
                        }
                    }
                    break;
                }
                //解放
                qcp = null;
                ci = null;
                equipmentModel = null;
            }
            //解放
            videoCtrList.Clear();
            videoCtrList = null;
            replayTime = null;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "StopAllImage() End");
        }
        #endregion


        #region"【メソッド】指定エリアのストリーミング画像を停止する"
        /// <summary>
        /// 指定エリアのストリーミング画像を停止する
        /// </summary>
        /// <param name="areaNo">エリア表示番号</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void StopImage(int areaNo, NetworkErrorStatus networkErrorStatus) {
            // Stops only the given area. If no panel with that area number holds a video control,
            // the call does nothing besides logging. The stop itself is delegated to
            // StopVideoActiveX, together with the area number.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "StopImage() Start area=" + areaNo.ToString());

            //IVideoActiveXコントロールを取得する
            IVideoActiveX ivavc = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (ivavc != null) {
                StopVideoActiveX(ivavc, networkErrorStatus, areaNo);
            }

            //解放
            ivavc = null;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "StopImage() End area=" + areaNo.ToString());
        }
        #endregion

        #region"【メソッド】指定エリアのストリーミング画像を停止する（連番再生速度変更用）"

        /// <summary>
        /// 指定エリアのストリーミング画像を停止する（連番再生速度変更用）
        /// </summary>
        /// <param name="areaNo">エリア表示番号</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void StopImageForSequenceSpeedup(int areaNo, NetworkErrorStatus networkErrorStatus) {

            // Same as StopImage, except that LeaveImageEnable is set to 1 on the control first, so
            // the flag is already in place when StopVideoActiveX runs.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "StopImageForSequenceSpeedup() Start area=" + areaNo.ToString());

            //IVideoActiveXコントロールを取得する
            IVideoActiveX ivavc = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (ivavc != null) {

                //アブレイヤ機能の利用：有
                ivavc.LeaveImageEnable = 1;

                StopVideoActiveX(ivavc, networkErrorStatus, areaNo);

            }

            //解放
            ivavc = null;

            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "StopImageForSequenceSpeedup() End area=" + areaNo.ToString());

        }
        #endregion

        #region"【メソッド/Public】ビデオコントロールの貼り付けエリアに同じ機器を表示しているかチェックする（機器ID）"
        /// <summary>
        /// ビデオコントロールの貼り付けエリアに同じ機器を表示しているかチェックする（機器ID）
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>true:存在する false：存在しない</returns>
        public Boolean CheckSameEquipmentInEquipmentId(int equipmentId) {
            // Scans the video control of every panel, the selected one included, and returns on
            // the first equipment ID match. With no panels or no video controls it returns false.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "CheckSameEquipmentInEquipmentId()");

            foreach (Control panelCtr in Controls) {
                if (panelCtr.Name.Equals(CTRNAME_PANEL)) {
                    foreach (Control videoCtr in panelCtr.Controls) {
                        if (videoCtr.Name.Equals(CTRNAME_VIDEO)) {
                            // Only children named CTRNAME_VIDEO are cast, so information bars and
                            // other panel children are never cast to IVideoActiveX.
                            if (((IVideoActiveX)videoCtr).EquipmentId == equipmentId) {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region"【メソッド/Private】ビデオコントロールの貼り付けエリアに同じ機器を表示しているかチェックする（機器ID 指定エリア以外）"
        /// <summary>
        /// ビデオコントロールの貼り付けエリアに同じ機器を表示しているかチェックする（機器ID 指定エリア以外）
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>true:存在する false：存在しない</returns>
        private Boolean CheckSameEquipmentInEquipmentId(int equipmentId, int areaNo) {
            // Unlike the public overload with the same name, this one checks a single area: it
            // returns true only when that area has a video control showing the given equipment ID.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "CheckSameEquipmentInEquipmentId() area=" + areaNo.ToString());

            IVideoActiveX ivavc = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ivavc != null && ivavc.EquipmentId == equipmentId) {
                ivavc = null;
                return true;
            }
            ivavc = null;
            return false;
        }
        #endregion


        #region"【メソッド/Private】ビデオコントロールの貼り付けエリアに同じ機器表示エリアがあるかチェックする（エリア番号）"
        /// <summary>
        /// ビデオコントロールの貼り付けエリアに同じ機器表示エリアがあるかチェックする（エリア番号）
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>true:存在する false：存在しない</returns>
        private Boolean CheckSameEquipmentInAreaNo(int areaNo) {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "CheckSameEquipmentInAreaNo() area=" + areaNo.ToString());

            // Takes the equipment shown in areaNo and asks whether any other area shows it too. An
            // empty area returns false without scanning. For example, if areas 1 and 3 both show
            // equipment 7, a call with 1 finds area 3 and returns true, and a call with 3 finds
            // area 1.
            IVideoActiveX ivavc = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ivavc != null) {

                foreach (Control panelCtr in Controls) {
                    // The (int) unbox requires each panel's Tag to hold a boxed int. The areaNo
                    // comparison skips the area's own panel, so the area never matches itself.
                    if (panelCtr.Name.Equals(CTRNAME_PANEL) && (int)panelCtr.Tag != areaNo) {
                        foreach (Control videoCtr in panelCtr.Controls) {
                            if (videoCtr.Name.Equals(CTRNAME_VIDEO)) {
                                if (((IVideoActiveX)videoCtr).EquipmentId == ivavc.EquipmentId){
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion


        #region"【メソッド/Private】指定のエリアのIVideoActiveXコントロール取得"
        /// <summary>
        /// 指定のエリアのIVideoActiveXコントロール取得
        /// </summary>
        /// <param name="areaNo">表示エリア番号</param>
        /// <returns>IVideoActiveXコントロール（無い時はnull）</returns>
        private IVideoActiveX GetIVideoActiveXOfSpecifiedArea(int areaNo) {
            // Returns the first child named CTRNAME_VIDEO in the first panel whose Tag equals
            // areaNo. It returns null when no such panel exists or the panel has no video control,
            // and each caller in this file checks for null before use.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "GetIVideoActiveXOfSpecifiedArea() Start area=" + areaNo.ToString());

            foreach (Control panelCtr in Controls) {

                // Tag.Equals compares boxed values, so a Tag holding an int equal to areaNo
                // matches, while a Tag of another type does not. Each panel's Tag must be
                // non-null, because Equals is called on it.
                if (panelCtr.Name.Equals(CTRNAME_PANEL) && panelCtr.Tag.Equals(areaNo)) {
                    foreach (Control videoCtr in panelCtr.Controls) {
                        if (videoCtr.Name.Equals(CTRNAME_VIDEO)) {
                            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "GetIVideoActiveXOfSpecifiedArea() End area=" + areaNo.ToString());
                            return (IVideoActiveX)videoCtr;
                        }
                    }
                }
            }
            return null;
        }
        #endregion


        #region"【メソッド/Private】指定のエリアの情報領域コントロール取得"
        /// <summary>
        /// 指定のエリアの情報領域コントロール取得
        /// </summary>
        /// <param name="areaNo">エリア表示番号</param>
        /// <returns>情報領域コントロール（無い時はnull）</returns>
        private ImageInformationBar GetImageInformationBarOfSpecifiedArea(int areaNo) {
            // Same panel search as GetIVideoActiveXOfSpecifiedArea, but it returns the child named
            // CTRNAME_INFO. It returns null when the area or its bar is missing.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "GetImageInformationBarOfSpecifiedArea() area=" + areaNo.ToString());

            foreach (Control panelCtr in Controls) {
                if (panelCtr.Name.Equals(CTRNAME_PANEL) && panelCtr.Tag.Equals(areaNo)) {
                    foreach (Control videoCtr in panelCtr.Controls) {
                        if (videoCtr.Name.Equals(CTRNAME_INFO)) {
                            return (ImageInformationBar)videoCtr;
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region"【メソッド/Private】表示対象の機器・カメラIDから対象エリアNoを取得する"
        /// <summary>
        /// 表示対象の機器・カメラIDから対象エリアNoを取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>指定の機器・カメラIDのエリアNo（例：第3エリアの場合は3を返却する）</returns>
        /// <remarks>
        /// ・戻り値：該当なしの場合は-1を返却する。
        /// ・検索開始エリアはNo.1からとなる。
        /// </remarks>
        private int GetAreaNo(int equipmentId, int cameraId) {

            // The number returned is read from the video control's own Tag, not the panel's, so
            // each video control must carry its area number in Tag as an int. Panels are visited
            // in Controls order and the first match wins. It returns -1 when no control shows that
            // equipment and camera pair.
            foreach (Control panelCtr in Controls) {
                if (panelCtr.Name.Equals(CTRNAME_PANEL)) {
                    foreach (Control videoCtr in panelCtr.Controls) {
                        if (videoCtr.Name.Equals(CTRNAME_VIDEO)) {                          
                            IVideoActiveX ivac = (IVideoActiveX)videoCtr;
                            if (ivac.EquipmentId == equipmentId && ivac.CameraId == cameraId) {                               
                                return (int)videoCtr.Tag;
                            }
                        }
                    }
                }
            }           
            return -1;
        }
        #endregion

        #region "【メソッド/Private】指定した機器のエリア番号一覧を取得する"
        /// <summary>
        /// 指定した機器のエリア番号一覧を取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>エリア番号一覧</returns>
        private ArrayList GetAreaNo(int equipmentId) {
            // Collects the video-control Tag of every area showing the equipment, in Controls
            // order. An equipment shown nowhere gives an empty list, not null. The ArrayList holds
            // boxed ints.
            ArrayList areaNoArray = new ArrayList();
            foreach (Control panelCtr in Controls) {
                if (panelCtr.Name.Equals(CTRNAME_PANEL)) {
                    foreach (Control videoCtr in panelCtr.Controls) {
                        if (videoCtr.Name.Equals(CTRNAME_VIDEO)) {
                            IVideoActiveX ivac = (IVideoActiveX)videoCtr;
                            if (ivac.EquipmentId == equipmentId) {
                                areaNoArray.Add((int)videoCtr.Tag);
                            }
                        }
                    }
                }
            }
            return areaNoArray;
        }
        #endregion


        #region"【メソッド/Private】全画像表示エリア削除"
        /// <summary>
        /// 全画像表示エリア削除
        /// </summary>
        private void DeleteAllImageArea() {
            // Stops all streams with NullOrEmpty status. It then disposes every child of every
            // top-level control, and the top-level controls themselves, detaching the Area_*
            // handlers first.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "DeleteAllImageArea() Start");

            //全エリアストリーミング停止
            StopAllImage(NetworkErrorStatus.NullOrEmpty);

            // Both loops run backwards because disposing a control removes it from its parent's
            // Controls collection. Counting down keeps the remaining lower indices valid as items
            // disappear.
            for (int i = this.Controls.Count - 1; i >= 0; i--) {
                for (int j = this.Controls[i].Controls.Count - 1; j >= 0; j--) {

                    // Every child is disposed whatever its type; the as-casts only decide which
                    // handlers and properties are cleared beforehand.
                    IVideoActiveX ivac = this.Controls[i].Controls[j] as IVideoActiveX;

                    //貼付け領域コントロール存在チェック
                    if (ivac != null) {
                        ivac.Click -= new System.EventHandler(Area_Click);
                        ivac.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                        ivac.BlackImage -= new System.EventHandler(Area_BlackImage);
                        ivac.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                        ivac.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                        // Area_DragAndZoom is removed from MouseUp as well as Area_MouseUp, so
                        // both subscriptions on that event are undone.
                        ivac.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                        ivac.MouseWheel -= new System.Windows.Forms.MouseEventHandler(Area_MouseWheel);
                        ivac.MouseClick -= new System.Windows.Forms.MouseEventHandler(Area_PanTiltClick);
                    }

                    ImageInformationBar iib = this.Controls[i].Controls[j] as ImageInformationBar;

                    //情報領域コントロール存在チェック
                    if (iib != null) {
                        iib.InitializeToolTip();
                        iib.Click -= new System.EventHandler(Area_Click);
                        iib.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                        iib.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                        iib.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                        iib.TextAreaA = null;
                        iib.TextAreaB = null;
                        iib.IconImage = ImageInformationBar.IconImageType.Nothing;
                        iib.ContextMenuStrip = null;
                        iib.Size = Size.Empty;
                        iib.Location = Point.Empty;
                    }

                    // Cleared for every child, including ones that are neither a video control nor
                    // an information bar.
                    this.Controls[i].Controls[j].ContextMenuStrip = null;

                    //カメラ画像エリアユーザーコントロールを破棄する
                    this.Controls[i].Controls[j].Dispose();

                    //解放
                    ivac = null;
                    iib = null;
                }
                // Each top-level control is treated as a panel whatever its name; unlike the
                // lookups, this loop does not filter by CTRNAME_PANEL.
                this.Controls[i].ContextMenuStrip = null;
                this.Controls[i].Click -= new System.EventHandler(Area_Click);
                this.Controls[i].DoubleClick -= new System.EventHandler(Area_DoubleClick);
                this.Controls[i].MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                this.Controls[i].MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                this.Controls[i].Size = Size.Empty;
                this.Controls[i].Location = Point.Empty;
                this.Controls[i].Dispose();
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "DeleteAllImageArea() End");
        }
        #endregion


        #region"【メソッド/Private】指定の画像表示エリア削除"
        /// <summary>
        /// 指定の画像表示エリア削除
        /// </summary>
        /// <param name="areaNo">エリア表示番号</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void DeleteImageArea(int areaNo, NetworkErrorStatus networkErrorStatus) {
            // Stops the area's stream with the caller's network status. It then detaches handlers
            // from, and disposes, the children of the panel tagged areaNo, and finally the panel
            // itself.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "DeleteImageArea() Start area=" + areaNo.ToString());

            //指定エリアストリーミング停止
            StopImage(areaNo, networkErrorStatus);

            foreach (Control panelCtr in Controls) {

                if (panelCtr.Name.Equals(CTRNAME_PANEL) && panelCtr.Tag.Equals(areaNo)) {
                    // loopMax is fixed before the loop, and the body always reads index 0, because
                    // disposing a child removes it from panelCtr.Controls and the next child moves
                    // up. For example, with a video control and a bar, pass 1 disposes the video
                    // control and pass 2 finds the bar at index 0.
                    for (int i = 0, loopMax = panelCtr.Controls.Count; i < loopMax; i++) {
                        
                        IVideoActiveX ivac = panelCtr.Controls[0] as IVideoActiveX;

                        //貼付け領域コントロール存在チェック
                        if (ivac != null) {
                            ivac.Click -= new System.EventHandler(Area_Click);
                            ivac.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                            ivac.BlackImage -= new System.EventHandler(Area_BlackImage);
                            ivac.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                            ivac.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                            ivac.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                            ivac.MouseWheel -= new System.Windows.Forms.MouseEventHandler(Area_MouseWheel);
                            ivac.MouseClick -= new System.Windows.Forms.MouseEventHandler(Area_PanTiltClick);
                            ((AxHost)ivac).ContextMenuStrip = null;
                        }

                        ImageInformationBar iib = panelCtr.Controls[0] as ImageInformationBar;

                        //情報領域コントロール存在チェック
                        if (iib != null) {
                            iib.InitializeToolTip();
                            iib.Click -= new System.EventHandler(Area_Click);
                            iib.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                            iib.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                            iib.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                            iib.TextAreaA = null;
                            iib.TextAreaB = null;
                            iib.IconImage = ImageInformationBar.IconImageType.Nothing;
                            iib.ContextMenuStrip = null;
                            iib.Size = Size.Empty;
                            iib.Location = Point.Empty;
                        }
                        // Clears the menu on whatever child sits at index 0 at this point, before
                        // either disposal. The video control is then disposed through its AxHost
                        // base class.
                        panelCtr.Controls[0].ContextMenuStrip = null;

                        //カメラ画像エリアユーザーコントロールを破棄する
                        if (ivac != null) {
                            ((AxHost)ivac).Dispose();
                            ivac = null;
                        }

                        if (iib != null) {
                            iib.Dispose();
                            iib = null;
                        }
                    }
                    panelCtr.ContextMenuStrip = null;
                    panelCtr.Click -= new System.EventHandler(Area_Click);
                    panelCtr.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                    panelCtr.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                    panelCtr.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                    panelCtr.Size = Size.Empty;
                    panelCtr.Location = Point.Empty;
                    // Disposing the panel removes it from this control, so afterwards the lookups
                    // no longer find anything for this area number.
                    panelCtr.Dispose();
                }
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "DeleteImageArea() End area=" + areaNo.ToString());
        }
        #endregion


        #region "【メソッド/Private】指定の画像表示エリアのビデオコントロールを削除する"
        /// <summary>
        /// 指定の画像表示エリアのビデオコントロールを削除する
        /// </summary>
        /// <param name="areaNo">エリア表示番号</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void DeleteVideoCtr(int areaNo, NetworkErrorStatus networkErrorStatus) {
            // Unlike DeleteImageArea, only the video control is detached and disposed; the panel
            // and its information bar stay in place.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "DeleteVideoCtr() Start area=" + areaNo.ToString());

            //指定エリアストリーミング停止
            StopImage(areaNo, networkErrorStatus);

            // Looked up after StopImage, so the control disposed here is the one whose stream was
            // just stopped.
            IVideoActiveX ivavc = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ivavc != null) {
                //イベント登録削除
                ivavc.Click -= new System.EventHandler(Area_Click);
                ivavc.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                ivavc.BlackImage -= new System.EventHandler(Area_BlackImage);
                ivavc.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                ivavc.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                ivavc.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                ivavc.MouseWheel -= new System.Windows.Forms.MouseEventHandler(Area_MouseWheel);
                ivavc.MouseClick -= new System.Windows.Forms.MouseEventHandler(Area_PanTiltClick);
                ((AxHost)ivavc).ContextMenuStrip = null;

                //カメラ画像エリアユーザーコントロールを破棄する
                ((AxHost)ivavc).Dispose();
            }

            ivavc = null;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "DeleteVideoCtr() End area=" + areaNo.ToString());

        }
        #endregion


        #region"【メソッド/Private】全画像表示エリア初期化"
        /// <summary>
        /// 全画像表示エリア初期化
        /// </summary>
        private void InitAllImageArea() {
            // Stops every stream. In each panel it then disposes the video controls and blanks the
            // information bars, leaving the panels and bars in place. Handlers are detached only
            // from the disposed video controls.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "InitAllImageArea()");

            //全エリアストリーミング停止
            StopAllImage(NetworkErrorStatus.NullOrEmpty);

            foreach (Control panelCtr in Controls) {

                if (panelCtr.Name.Equals(CTRNAME_PANEL)) {
                    foreach (Control videoCtr in panelCtr.Controls) {
                        
                        IVideoActiveX ivac = videoCtr as IVideoActiveX;

                        //貼付け領域コントロール存在チェック
                        if (ivac != null) {
                            ivac.Click -= new System.EventHandler(Area_Click);
                            ivac.DoubleClick -= new System.EventHandler(Area_DoubleClick);
                            ivac.BlackImage -= new System.EventHandler(Area_BlackImage);
                            ivac.MouseDown -= new System.Windows.Forms.MouseEventHandler(Area_MouseDown);
                            ivac.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_MouseUp);
                            ivac.MouseUp -= new System.Windows.Forms.MouseEventHandler(Area_DragAndZoom);
                            ivac.MouseWheel -= new System.Windows.Forms.MouseEventHandler(Area_MouseWheel);
                            ivac.MouseClick -= new System.Windows.Forms.MouseEventHandler(Area_PanTiltClick);
                            videoCtr.ContextMenuStrip = null;
                            videoCtr.Dispose();
                        }
                        ivac = null;
                    }

                    // The bars are reset in a second pass over the panel's children, after the
                    // video controls have been disposed, so this pass sees only the children that
                    // remain.
                    foreach (Control Child in panelCtr.Controls) {

                        ImageInformationBar iib = Child as ImageInformationBar;

                        //情報領域コントロール存在チェック
                        if (iib != null) {
                            iib.TextAreaA = null;
                            iib.TextAreaB = null;
                            iib.IconImage = ImageInformationBar.IconImageType.Nothing;
                        }
                        iib = null;
                    }
                }
            }
        }
        #endregion


        #region"【メソッド/Private】指定の画像表示エリア情報領域初期化"
        /// <summary>
        /// 情報領域を初期化する
        /// </summary>
        /// <param name="areaNo">表示エリア番号</param>
        private void InitInfoBar(int areaNo) {
            // Blanks one area's bar text and icon without stopping its stream or touching its
            // video control. An area with no bar is ignored.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "InitInfoBar() area=" + areaNo.ToString());

            //情報領域コントロールを取得する
            ImageInformationBar iib = GetImageInformationBarOfSpecifiedArea(areaNo);
            if (iib != null) {
                iib.TextAreaA = null;
                iib.TextAreaB = null;
                iib.IconImage = ImageInformationBar.IconImageType.Nothing;
            }
        }
        #endregion


        #region"全エリアを起動する"
        /// <summary>
        /// 全エリアを起動する
        /// </summary>
        /// <remarks>
        /// バッファリングにより切替時の機器毎の画像表示の位相ずれを起こなくする修正
        /// </remarks>
        private void RestartAllArea() {
            // Restarts according to _playState. Live restarts every area directly. Play resumes at
            // _playBackTime with SdSearchStatus.NoError, and PlaySD resumes with
            // SdSearchStatus.Error. Any other state does nothing.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "RestartAllArea() Start");
            switch (_playState) {
                case PlayStateType.Live:
                    StartLiveAllArea();
                    break;
                case PlayStateType.Play:
                    // With no saved time, playback is not restarted and only an error is logged.
                    if (_playBackTime != null) {
                        GoToPlay(_playBackTime, SdSearchStatus.NoError);
                    }
                    else { APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "RestartAllArea() ERROR 再生時刻がnull"); }
                    break;
                case PlayStateType.PlaySD:
                    if (_playBackTime != null) {
                        GoToPlay(_playBackTime, SdSearchStatus.Error);
                    }
                    else {APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "RestartAllArea() ERROR SD再生時刻がnull");}
                    break;
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "RestartAllArea() End");
        }
        #endregion


        #region"全エリアを起動する(検索用)"
        /// <summary>
        /// 全エリアを起動する（検索用）
        /// </summary>
        /// <remarks>
        /// バッファリングにより切替時の機器毎の画像表示の位相ずれを起こなくする修正
        /// </remarks>
        private void RestartAllAreaForSearch() {
            // Search variant of RestartAllArea. It has no Live case, so in live state it only
            // logs. It calls GoToPlayForSearch with the same NoError or Error choice for Play and
            // PlaySD, and a null _playBackTime again only logs.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "RestartAllAreaForSearch() Start");
            switch (_playState) {
                case PlayStateType.Play:
                    if (_playBackTime != null) {
                        GoToPlayForSearch(_playBackTime, SdSearchStatus.NoError);
                    }
                    else { APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "RestartAllAreaForSearch() ERROR 再生時刻がnull"); }
                    break;
                case PlayStateType.PlaySD:
                    if (_playBackTime != null) {
                        GoToPlayForSearch(_playBackTime, SdSearchStatus.Error);
                    }
                    else { APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "RestartAllAreaForSearch() ERROR SD再生時刻がnull"); }
                    break;
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugPrint, "RestartAllAreaForSearch() End");
        }
        #endregion
    }
}
