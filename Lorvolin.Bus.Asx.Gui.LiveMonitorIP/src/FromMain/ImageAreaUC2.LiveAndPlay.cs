/*
 * Switches the control's video areas between live viewing and recorded playback, keeping the
 * current mode in _playState and the playback position in _playBackTime. Mode-switching methods
 * stop or delete the affected area, rebuild it with CreateArea, set the new mode and time, and
 * then either start that one area or call RestartAllArea, finishing with an info bar update.
 * Transport controls such as pause, skip, jump and frame stepping do nothing in Live mode and
 * otherwise send one PlayCommand to all areas through ExecutivePlayCommand. Date-based playback
 * and network-failure recovery instead look up the live or play command for each equipment in
 * CommandManager and call it only when its CommandStatus is None.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 映像表示領域用UserControlクラス
    /// </summary>
    public partial class ImageAreaUC2 : UserControl
    {
        #region メソッド

        /// <summary>
        /// 再描画
        /// </summary>
        public void Restart()
        {
            // Sets no field itself; RestartAllArea restarts every area in whatever mode _playState
            // already holds.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Restart() Start");
            //全領域再開始
            this.RestartAllArea();

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Restart() End");
        }

        /// <summary>
        /// ネットワーク障害カメラを再起動する
        /// この関数は、VideoCtrListが、すでに完成しているタイミングで呼び出される前提なので、
        /// この関数内では、VideoCtrListに対し動的な変更を加えない
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        public void RestartFromNoGood(int equipmentId, int cameraId)
        {

            // Restarts only the areas of one equipment after a network failure, in the current
            // _playState, without rebuilding any area.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "RestartFromNoGood() Start");

            CommandInfo commandInfo;
            // Only the area entries that belong to equipmentId are worked on; entries of other
            // equipment are left running as they are.
            List<VideoCtrs> videoCtrList = this.GetVideoCtrList(equipmentId);

            //再起動対象のシステムの領域にだけ、IVideoActiveXを残す
            if (cameraId != 0)
            {
                // A cameraId of 0 skips filtering, so every IVideoActiveX of the equipment is
                // restarted; any other value strips each area down to the controls of that one
                // camera.
                foreach (VideoCtrs v in videoCtrList)
                {                   
                    // Walks backward so a removal only shifts indices already visited, e.g. [cam1,
                    // cam2, cam1] with cameraId 2: i=2 removes the last cam1, i=1 keeps cam2, i=0
                    // removes the first cam1, leaving [cam2].
                    for (int i = v.iVideoActiveX.Count - 1; i >= 0; i--)
                    {
                        if (v.iVideoActiveX[i].CameraId != cameraId)
                        {
                            v.iVideoActiveX.Remove(v.iVideoActiveX[i]);
                        }
                    }
                }
            }

            // Each remaining area gets its own command query keyed by its EquipmentId, so one
            // equipment's failure to return a command does not stop the others.
            foreach (VideoCtrs v in videoCtrList)
            {

                QueryCommandParameter parm = new QueryCommandParameter();
                parm.EquipmentId = v.EquipmentId;

                //領域にIVideoActiveXがいない場合、後続の処理は実行しない
                if(v.iVideoActiveX.Count == 0)
                {
                    // An area left empty by the camera filter ends the whole method here, so areas
                    // later in the list are not restarted either.
                    APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "RestartFromNoGood()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    Console.WriteLine("ImageAreaUC2.StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "RestartFromNoGood() End");
                    return;
                }

                // The restart mirrors the mode in force; a _playState other than Live, Play or
                // PlaySD matches no case and the area is left stopped.
                switch (this._playState)
                {
                    case PlayStateType.Live:
                        {
                            // 起動対象のシステムの領域にのみ、Liveを起動する
                            commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, parm);
                            // A CommandStatus other than None means no usable command, and the
                            // area is silently skipped; StartLive gets the area's controls plus
                            // _imageCount.
                            if (commandInfo.CommandStatus == CommandStatus.None)
                            {
                                (((ILive)commandInfo.Command)).StartLive(v.iVideoActiveX.ToArray(), this._imageCount);
                            }
                            commandInfo = null;

                        }
                        break;
                    case PlayStateType.Play:
                    case PlayStateType.PlaySD:
                        {
                            // 起動対象のシステムの領域の、最新のAlarmイベントで発生したTimerec撮像時刻　を取得する
                            //startTimerecを取得できなかったら、最新の映像時刻を表示する
                            AsDateTime startTimerec = this.GetAlarmRestartTime();
                            // GetAlarmRestartTime is called again for every area; a non-null time
                            // resumes playback from that alarm time, null falls back to the play
                            // command below.
                            if (startTimerec != null)
                            {
                                //Playの開始時間を指定して再起動
                                if (this._playState == PlayStateType.Play)
                                {
                                    // Uses the GoToPlay overload that takes explicit controls,
                                    // mapping Play to SdSearchStatus.通常 and PlaySD to
                                    // SdSearchStatus.SD.
                                    this.GoToPlay(v.iVideoActiveX.ToArray(), startTimerec, SdSearchStatus.通常);
                                }
                                else
                                {
                                    this.GoToPlay(v.iVideoActiveX.ToArray(), startTimerec, SdSearchStatus.SD);
                                }
                            }
                            else
                            {
                                {
                                    // A separate parameter object is built for the play command so
                                    // the live-command parameter above is not reused.
                                    QueryCommandParameter cParm = new QueryCommandParameter();
                                    cParm.EquipmentId = v.EquipmentId;

                                    //起動対象のシステムの領域にのみ、Playを起動する
                                    commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, cParm);
                                    if (commandInfo.CommandStatus == CommandStatus.None)
                                    {
                                        IPlay ip = (IPlay)commandInfo.Command;

                                        // Play resumes with StartPlay; PlaySD has no start time
                                        // here, so GoToDate is given the fixed date literal with
                                        // SdSearchStatus.SD and zero for the last two arguments.
                                        if (this._playState == PlayStateType.Play)
                                        {
                                            ip.StartPlay(v.iVideoActiveX.ToArray(), this._imageCount);
                                        }
                                        else
                                        {
                                            ip.GoToDate(v.iVideoActiveX.ToArray(), new AsDateTime(new DateTime(2035, 12, 31, 23, 59, 59)), SdSearchStatus.SD, this._imageCount,0,0);
                                        }

                                        ip = null;

                                    }
                                    cParm = null;
                                    commandInfo = null;
                                }
                            }
                        }
                        break;
                }

                
                parm = null;

            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "RestartFromNoGood() End");
        }
        /// <summary>
        /// Stops and resets every area while keeping _playState, so a later restart comes back in
        /// the same mode.
        /// </summary>
        public void Clear()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Clear() Start");

            //Playの時刻を再取得する
            AsDateTime tempBack = this.AcquiresReplayTime();
            //Playの時刻を再取得できた場合は時間を格納
            if (tempBack != null)
            {
                // When AcquiresReplayTime returns null, _playBackTime keeps its earlier value
                // rather than being cleared.
                this._playBackTime = tempBack;
            }

            // Order matters: images are stopped with NetworkErrorStatus.影なし before the areas are
            // reinitialised and their image info is cleared.
            this.StopAllImage(NetworkErrorStatus.影なし);
            this.InitAllImageArea();
            this.ClearAllImageInfo();
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Clear() End");
        }

        /// <summary>
        /// Same reset as Clear but without StopAllImage, and it forces the mode back to Live
        /// afterwards.
        /// </summary>
        public void ClearForPos()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Trace, "ClearForPos() Start");

            //Playの時刻を再取得する
            AsDateTime tempBack = this.AcquiresReplayTime();
            //Playの時刻を再取得できた場合は時間を格納
            if (tempBack != null)
            {
                this._playBackTime = tempBack;
            }

            this.InitAllImageArea();
            this.ClearAllImageInfo();
            // Forced to Live here, unlike Clear, so the next restart starts live video regardless
            // of the earlier mode.
            this._playState = PlayStateType.Live;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Trace, "Clear() End");
        }
        public void ClearVideoImage(int areaNo)
        {
            // Clears only the picture of one area; an area with no control or with EquipmentId 0
            // is left untouched.
            IVideoActiveX iVideoActiveX = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (iVideoActiveX != null)
            {
                if (iVideoActiveX.EquipmentId != 0)
                {
                    iVideoActiveX.ClearVideoImage();
                }
            }
        }

        /// <summary>
        /// Liveのカメラ個別表示を開始する。
        /// </summary>
        /// <param name="imageInfo">指定した機器をライブ表示する場合に指定する</param>
        public void StartLiveSingularImage(ImageInfo imageInfo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartLiveSingularImage() Start");

            // Falls back to the currently selected area, _selectPositon, as the target area.
            this.StartLiveSingularImage(imageInfo, this._selectPositon);

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartLiveSingularImage() End");

        }

        /// <summary>
        /// Liveのカメラ個別表示を開始する。
        /// </summary>
        /// <param name="imageInfo">指定した機器をライブ表示する場合に指定する</param>
        /// <param name="areaNo">領域番号</param>
        public void StartLiveSingularImage(ImageInfo imageInfo, int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartLiveSingularImage() Start area=" + areaNo.ToString());
            // Camera info is stored before any stop or rebuild so the following checks and
            // CreateArea see the new camera for areaNo.
            SetCameraInfo(imageInfo, areaNo);
                        
            // In Live mode only this area is torn down and restarted; the other areas keep
            // streaming.
            if (this._playState == PlayStateType.Live)
            {
                // The || short-circuits, so CheckSameEquipmentInEquipmentId runs only when the
                // area check is false; either match selects NetworkErrorStatus.影あり, otherwise 影なし.
                if (this.CheckSameEquipmentInAreaNo(areaNo) ||
                    this.CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
                {
                    this.DeleteImageArea(areaNo, NetworkErrorStatus.影あり);
                }
                else
                {
                    this.DeleteImageArea(areaNo, NetworkErrorStatus.影なし);
                }

                // 領域を作成
                this.CreateArea(areaNo);

                // 指定した領域で動画描画する
                this.StartLiveSelectArea(areaNo);
            }
            else
            {
                // Leaving Play or PlaySD for live needs every area stopped and restarted, not just
                // the chosen one.
                if (this.CheckSameEquipmentInAreaNo(areaNo) ||
                    this.CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
                {
                    this.DeleteImageArea(areaNo, NetworkErrorStatus.影あり);
                }
                else
                {
                    this.DeleteImageArea(areaNo, NetworkErrorStatus.影なし);
                }
                // 停止
                this.StopAllImage(NetworkErrorStatus.影あり);
                // 領域を作成
                this.CreateArea(areaNo);

                // 状態をLIVEに変更
                this._playState = PlayStateType.Live;
                // 情報を反映
                this.RestartAllArea();
                
            }

            // 枠情報更新
            this.UpdatesInfoBar();
            
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartLiveSingularImage() End area=" + areaNo.ToString());

        }

        /// <summary>
        /// SEQ移動のため、Liveのカメラ個別表示を開始する。
        /// 描画領域番号(areaNo)を個別指定して表示する。
        /// </summary>
        /// <param name="imageInfo">指定した機器をライブ表示する場合に指定する</param><param name="areaNo">領域番号</param>
        public void StartLiveForSequenceSpeedup(ImageInfo imageInfo, int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartLiveForSequenceSpeedup() Start area=" + areaNo.ToString());

            // An equipmentID of 0 means no camera for this area, handled in the else branch by
            // removing the video control and resetting the info bar.
            if (imageInfo.equipmentID != 0)
            {

                // When InitSameCameraInfoForSequenceSpeedup returns true, the area is left as it
                // is and nothing below runs, including the info bar update.
                if (this.InitSameCameraInfoForSequenceSpeedup(imageInfo, areaNo) == true)
                {
                    //何もしない
                }
                else
                {
                    // The old image is stopped first, then _area[areaNo].imageInfo is set before
                    // CreateActiveXForSequenceSpeedup and StartLiveSelectArea, since the code
                    // after that assignment works on the area's stored image info.
                    if (this.CheckSameEquipmentInAreaNo(areaNo) ||
                        this.CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
                    {
                        this.StopImageForSequenceSpeedup(areaNo, NetworkErrorStatus.影あり);
                    }
                    else
                    {
                        this.StopImageForSequenceSpeedup(areaNo, NetworkErrorStatus.影なし);
                    }

                    //何段分か下の行にからめて書かれているので、表示する領域を変更しておく。
                    this._area[areaNo].imageInfo = imageInfo;

                    // 注　親コントロールに、指定した領域コントロールをアタッチする必要がある
                    //     領域コントロールは、この時点では表示していない
                    this.CreateActiveXForSequenceSpeedup(imageInfo, areaNo);

                    // 指定した領域で動画描画する
                    this.StartLiveSelectArea(areaNo);

                    // 枠情報更新
                    this.UpdatesInfoBarForSequenceSpeedup(areaNo);
                }
            }
            else /*カメラなし*/
            {

                // With no camera, equipmentID 0 is still passed to CheckSameEquipmentInEquipmentId
                // to choose the NetworkErrorStatus used when deleting the control.
                if (this.CheckSameEquipmentInAreaNo(areaNo) ||
                    this.CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
                {
                    this.DeleteVideoCtr(areaNo, NetworkErrorStatus.影あり);
                }
                else
                {
                    this.DeleteVideoCtr(areaNo, NetworkErrorStatus.影なし);
                }
                //何段分か下の行にからめて書かれているので、表示する領域を変更しておく。
                this._area[areaNo].imageInfo = imageInfo;

               
                // Only the info bar of this area is reset; no live start is made for an empty
                // area.
                this.InitInfoBar(areaNo);
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartLiveForSequenceSpeedup() End area=" + areaNo.ToString());
        }


        /// <summary>
        /// 複数画面Liveのカメラ個別表示を開始する。
        /// </summary>
        /// <param name="imageInfo">指定した機器をライブ表示する場合に指定する</param>
        public void StartLiveMultiForSequenceSpeedup(ImageInfo[] imageInfo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartLiveMultiForSequenceSpeedup() Start");

            // The array length selects the layout, and each image is placed in a fixed area number
            // rather than in consecutive areas.
            Int32 numberOfImages = imageInfo.Length;

            switch (numberOfImages)
            {
                case 1:
                    StartLiveForSequenceSpeedup(imageInfo[0], 0);
                    break;
                // With 4 images, imageInfo[2] and imageInfo[3] go to areas 4 and 5, so areas 2 and
                // 3 are never touched in this layout.
                case 4:
                    StartLiveForSequenceSpeedup(imageInfo[0], 0);
                    StartLiveForSequenceSpeedup(imageInfo[1], 1);
                    StartLiveForSequenceSpeedup(imageInfo[2], 4);
                    StartLiveForSequenceSpeedup(imageInfo[3], 5);
                    break;
                case 6:
                    StartLiveForSequenceSpeedup(imageInfo[0], 0);
                    StartLiveForSequenceSpeedup(imageInfo[1], 1);
                    StartLiveForSequenceSpeedup(imageInfo[2], 2);
                    StartLiveForSequenceSpeedup(imageInfo[3], 4);
                    StartLiveForSequenceSpeedup(imageInfo[4], 5);
                    StartLiveForSequenceSpeedup(imageInfo[5], 6);
                    break;
                case 9:
                    StartLiveForSequenceSpeedup(imageInfo[0], 0);
                    StartLiveForSequenceSpeedup(imageInfo[1], 1);
                    StartLiveForSequenceSpeedup(imageInfo[2], 2);
                    StartLiveForSequenceSpeedup(imageInfo[3], 4);
                    StartLiveForSequenceSpeedup(imageInfo[4], 5);
                    StartLiveForSequenceSpeedup(imageInfo[5], 6);
                    StartLiveForSequenceSpeedup(imageInfo[6], 8);
                    StartLiveForSequenceSpeedup(imageInfo[7], 9);
                    StartLiveForSequenceSpeedup(imageInfo[8], 10);
                    break;
                case 16:
                    // Only the 16-image layout maps index i directly to area i.
                    for (int i = 0; i < 16; i++)
                    {
                        StartLiveForSequenceSpeedup(imageInfo[i], i);
                    }
                    break;
                // Any other length, including 0, is only logged and no area is changed.
                default:
                    APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartLiveMultiForSequenceSpeedup() ERROR");
                    break;
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartLiveMultiForSequenceSpeedup() End");

        }






        /// <summary>
        /// Playのカメラ個別表示を開始する。
        /// </summary>
        /// <param name="imageInfo">指定した機器をライブ表示する場合に指定する</param>
        /// <param name="gotoTime">Playの用の時間</param>
        public void StartPlaySingularImage(ImageInfo imageInfo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int areaNo)
        {
            // Rebuilds one area and then restarts all areas in Play or PlaySD from gotoTime; it
            // does not check the current mode first.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartPlaySingularImage() Start area=" + areaNo.ToString());

            //描画カメラ情報初期化
            SetCameraInfo(imageInfo, areaNo);

            // 停止
            if (this.CheckSameEquipmentInAreaNo(areaNo) ||
                this.CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
            {
                this.DeleteImageArea(areaNo, NetworkErrorStatus.影あり);
            }
            else
            {
                this.DeleteImageArea(areaNo, NetworkErrorStatus.影なし);
            }

            // 領域を作成
            this.CreateArea(areaNo);


            // 状態を一時時策として保持する
            // 状態をPLAYに変更
            // ⇒⇒　if (sdSearchFlg == 0)で　Play　にし、　if（sdSearchFlg == 1）で　PlaySD　にすることにした。
            if(sdSearchStatus.Equals(SdSearchStatus.通常))
            {
                // SdSearchStatus.通常 selects Play and any other value selects PlaySD; mode and time
                // are set before RestartAllArea, so that call sees them.
                this._playState = PlayStateType.Play;
            }
            else
            {
                this._playState = PlayStateType.PlaySD;
            }

            // 再生時間を格納
            this._playBackTime = gotoTime;

            


            // 情報を反映
            this.RestartAllArea();

            // 枠情報更新
            this.UpdatesInfoBar();



            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartPlaySingularImage() End area=" + areaNo.ToString());
        }
        /// <summary>
        /// Same sequence as StartPlaySingularImage, except that the final restart goes through
        /// RestartAllAreaForSearch instead of RestartAllArea.
        /// </summary>
        public void StartPlaySingularImageForSearch(ImageInfo imageInfo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartPlaySingularImageForSearch() Start area=" + areaNo.ToString());

            //描画カメラ情報初期化
            SetCameraInfo(imageInfo, areaNo);

            // 停止
            if (this.CheckSameEquipmentInAreaNo(areaNo) ||
                this.CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
            {
                this.DeleteImageArea(areaNo, NetworkErrorStatus.影あり);
            }
            else
            {
                this.DeleteImageArea(areaNo, NetworkErrorStatus.影なし);
            }

            // 領域を作成
            this.CreateArea(areaNo);

            // 状態を一時時策として保持する
            // 状態をPLAYに変更
            // ⇒⇒　if (sdSearchFlg == 0)で　Play　にし、　if（sdSearchFlg == 1）で　PlaySD　にすることにした。
            if (sdSearchStatus.Equals(SdSearchStatus.通常))
            {
                this._playState = PlayStateType.Play;
            }
            else
            {
                this._playState = PlayStateType.PlaySD;
            }

            // 再生時間を格納
            this._playBackTime = gotoTime;

            // 情報を反映
            this.RestartAllAreaForSearch();

            // 枠情報更新
            this.UpdatesInfoBar();



            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartPlaySingularImageForSearch() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// Playを開始する。
        /// PlaySD時に、PlayボタンはPlayに戻すようにした
        /// </summary>
        public void StartPlay()
        {
            // Live video is stopped only when leaving Live; from Play or PlaySD the streams are
            // sent the command directly.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartPlay() Start");

            if (this._playState == PlayStateType.Live)
            {
                // 機器を停止
                this.StopAllImage(NetworkErrorStatus.影あり);
            }

            // PlaySD is kept as it is, so StartPlay switches Live to Play but never PlaySD to
            // Play.
            if (this._playState != PlayStateType.PlaySD)
            {
                // 状態をPLAYに変更
                this._playState = PlayStateType.Play;
            }

            // 全領域にPlayを開始コマンドを実行
            this.ExecutivePlayCommand(PlayCommand.StartPlay);

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StartPlay() End");
        }

        /// <summary>
        /// Playを停止する。
        /// </summary>
        public void StopPlay()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StopPlay() Start");    
            // Does nothing in Live; otherwise stops playback on all areas and then restarts them
            // as live, with the mode changed before RestartAllArea.
            if (this._playState != PlayStateType.Live)
            {
                // 全領域にPlayを停止コマンドを実行
                this.ExecutivePlayCommand(PlayCommand.StopPlay);

                // 状態をLIVEに変更
                this._playState = PlayStateType.Live;
                // 情報を反映
                this.RestartAllArea();
            }


            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "StopPlay() End");
        }

        /// <summary>
        /// 逆方向Playする。
        /// </summary>
        public void BackPlay()
        {
            // Like the other transport controls below, this is ignored in Live mode, and the mode
            // is never changed by it.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackPlay() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommand(PlayCommand.BackPlay);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackPlay() End");
        }
        /// <summary>
        /// 早送り再生
        /// </summary>
        public void FastPlay()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "FastPlay() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommand(PlayCommand.FastPlay);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "FastPlay() End");
        }
        /// <summary>
        /// 逆方向早送り再生
        /// </summary>
        public void BackFastPlay()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackFastPlay() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommand(PlayCommand.BackFastPlay);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackFastPlay() End");
        }
        /// <summary>
        /// スキップ
        /// </summary>
        public void Skip()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Skip() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommand(PlayCommand.Skip);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Skip() End");
        }
        /// <summary>
        /// 逆方向スキップ
        /// </summary>
        public void BackSkip()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackSkip() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommand(PlayCommand.BackSkip);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackSkip() End");
        }

        /// <summary>
        /// コマ送り
        /// </summary>
        public void FramePlay()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "FramePlay() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommand(PlayCommand.FramePlay);
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "FramePlay() End");
        }

        /// <summary>
        /// 逆方向コマ送り
        /// </summary>
        public void BackFramePlay()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackFramePlay() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommand(PlayCommand.BackFramePlay);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackFramePlay() End");
        }

        /// <summary>
        /// 指定時間ジャンプ
        /// </summary>
        public void Jump(TimeSpan interval)
        {
            // The interval is handed with the command to ExecutivePlayCommandJump, which is used
            // instead of ExecutivePlayCommand for both jump directions.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Jump() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommandJump(PlayCommand.Jump, interval);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Jump() End");
        }

        /// <summary>
        /// 逆方向指定時間ジャンプ
        /// </summary>
        public void BackJump(TimeSpan interval)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackJump() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommandJump(PlayCommand.BackJump, interval);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "BackJump() End");
        }
        /// <summary>
        /// PAUSE
        /// </summary>
        public void Pause()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Pause() Start");

            if (this._playState != PlayStateType.Live)
            {
                // 全領域にをコマンドを実行
                this.ExecutivePlayCommand(PlayCommand.Pause);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "Pause() End");
        }

        /// <summary>
        /// 最新映像再生
        /// </summary>
        public void GoToLast()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "GoToLast() Start");
            if (this._playState == PlayStateType.Live)
            {
                // 機器を停止
                this.StopAllImage(NetworkErrorStatus.影あり);
            }

            // Unlike StartPlay, the mode becomes Play even when it was PlaySD before.
            this._playState = PlayStateType.Play; //←5月17日2014の変更に伴う
            // 全領域にGotolastを実行コマンドを実行
            this.ExecutivePlayCommand(PlayCommand.GoToLast);
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "GoToLast() End");
        }

        /// <summary>
        /// 指定した日時から再生する。
        /// </summary>
        /// <param name="gotoTime">Playの用の時間</param>
        public void GoToPlay(AsDateTime gotoTime, SdSearchStatus sdSearchStatus)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "GoToPlay() Start");
            // Live streams are stopped before the mode changes; in Play or PlaySD the running
            // playback is redirected by GoToDate without a stop.
            if (this._playState == PlayStateType.Live)
            {
                // 機器を停止
                this.StopAllImage(NetworkErrorStatus.影あり);
            }

            // 遡り再生(状態を一時時策として保持しておく)
            // 状態をPLAYに変更
            // ⇒⇒　if (sdSearchFlg == 0)で　Play　にし、　if（sdSearchFlg == 1）で　PlaySD　にすることにした。
            if (sdSearchStatus == SdSearchStatus.通常)
            {
                this._playState = PlayStateType.Play;
            }
            else
            {
                this._playState = PlayStateType.PlaySD;
            }


            // Play日付変更　遡り再生を行うために存在　遡り再生の度に呼び出される
            System.Collections.Generic.List<VideoCtrs> VideoCtrList = GetVideoCtrList();
            // Every area gets its own play command looked up by EquipmentId; an equipment whose
            // CommandStatus is not None is skipped.
            foreach (VideoCtrs v in VideoCtrList)
            {
                QueryCommandParameter parm = new QueryCommandParameter();
                parm.EquipmentId = v.EquipmentId;
                //コアコマンドの取得
                CommandInfo commandInfo;
                commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, parm);
                if (commandInfo.CommandStatus == CommandStatus.None)
                {
                    IPlay ip = (IPlay)commandInfo.Command;

                    // Without a shared-memory mutex, the time is converted per equipment with
                    // EquipmentManager.ToAsDateTime from gotoTime.LocalTime; with one, gotoTime is
                    // passed unchanged together with _shareMemName, the area number and the mutex.
                    if (this._shareMemMutex == null)
                    {
                        ip.GoToDate(v.iVideoActiveX.ToArray(),
                            EquipmentManager.ToAsDateTime(v.EquipmentId, gotoTime.LocalTime), sdSearchStatus, this._imageCount,0,0);
                    }
                    else
                    {
                        ip.GoToDate(v.iVideoActiveX.ToArray(), gotoTime, 
                            sdSearchStatus, this._imageCount, this._shareMemName, v.AreaNo, this._shareMemMutex,0,0,false);
                    }
                    ip = null;
                }
                parm = null;
                commandInfo = null;
            }

            // The list is cleared after use, leaving no references to the area entries in it.
            VideoCtrList.Clear();
            VideoCtrList = null;

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "GoToPlay() End");
        }
        /// <summary>
        /// 指定した日時から再生する。
        /// </summary>
        /// <param name="gotoTime">Playの用の時間</param>
        public void GoToPlayForSearch(AsDateTime gotoTime, SdSearchStatus sdSearchStatus)
        {
            // Unlike GoToPlay, live streams are not stopped first, and gotoTime goes to GoToDate
            // unconverted and without shared memory.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "GoToPlayForSearch() Start");

            // 遡り再生(状態を一時時策として保持しておく)
            // 状態をPLAYに変更
            // ⇒⇒　if (sdSearchFlg == 0)で　Play　にし、　if（sdSearchFlg == 1）で　PlaySD　にすることにした。
            if (sdSearchStatus == SdSearchStatus.通常)
            {
                this._playState = PlayStateType.Play;
            }
            else
            {
                this._playState = PlayStateType.PlaySD;
            }


            // Play日付変更　遡り再生を行うために存在　遡り再生の度に呼び出される
            System.Collections.Generic.List<VideoCtrs> VideoCtrList = GetVideoCtrList();

            foreach (VideoCtrs v in VideoCtrList)
            {

                QueryCommandParameter parm = new QueryCommandParameter();
                parm.EquipmentId = v.EquipmentId;

                //コアコマンドの取得
                CommandInfo commandInfo;
                commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, parm);
                if (commandInfo.CommandStatus == CommandStatus.None)
                {
                    IPlay ip = (IPlay)commandInfo.Command;
                    ip.GoToDate(v.iVideoActiveX.ToArray(), gotoTime, sdSearchStatus, this._imageCount,0,0);
                }

                parm = null;
                commandInfo = null;
            }

            VideoCtrList.Clear();
            VideoCtrList = null;

            APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "GoToPlayForSearch() End");
        }



        #endregion



    }
}
