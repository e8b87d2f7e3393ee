/*
 * Handles the selected display area's recorder play status, face detection and face-frame drawing,
 * face tracking start and finish, pan-tilt standby, video control teardown and visibility
 * enhancement. Play status comes from the recorder status command (COMMANDNAME_STATUS) through
 * CommandManager. Face detection runs in a fixed order: FaceDetect recreates the tracker,
 * ExecDetectComp fills _colDetectResult, and DrawFaceFrame draws those results and records shape
 * numbers in _colShapeNumber, which DeleteFaceFrame later removes. StartFaceTrack needs the
 * tracker that FaceDetect created and faces already on screen, because it picks the face under the
 * right-click point. Its window calls MainFormEnableSet back to hand the tracked results to the
 * main application's remote object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Runtime.InteropServices;

using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 表示エリア挿入用ユーザーコントロール
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region public methods

        #region Play Status

        /// <summary>
        /// 再生状態取得(ビデオパナライブリモコン画面起動時、Iframe指定時に使用)
        /// </summary>
        /// <param name="equipmentId">レコーダ装置ID</param>
        /// <param name="playMode">再生モード</param>
        /// <param name="playSpeed">再生速度</param>
        /// <returns>取得結果(成功：true、失敗：false)</returns>
        public bool GetPlayStatus(int equipmentId, out int playMode, out int playSpeed)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "GetPlayStatus()");
            playMode = -1;
            playSpeed = -1;

            // The status query is attempted only when an equipment ID is given and at least one
            // image is shown; otherwise the outputs fall back to mode 1 and speed 1 and the method
            // returns false.
            ImageInfo[] info = GetImageInfo();
            if (equipmentId == 0 || info.Length == 0)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "GetPlayStatus() ★★★失敗★★★");
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "GetPlayStatus() ★★★再生/STEP1で処理継続★★★");

                /* 失敗した際はデフォルトの値を設定するようにする */
                playMode = 1;
                playSpeed = 1;
                return false;
            }

            // The status command is looked up for this recorder, and its Command is cast to
            // IStatus only when the lookup reports CommandStatus.Normal.
            QueryCommandParameter commandParameter = new QueryCommandParameter();
            commandParameter.EquipmentId = equipmentId;
            CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, commandParameter);
            if (commandInfo.CommandStatus == CommandStatus.Normal)
            {
                StatusInfoData status = new StatusInfoData();
                status = ((IStatus)commandInfo.Command).AcquisitionRecorderInfo();
                if (status != null)
                {
                    // Recorder values are passed out only when LivePlay is 1. Any other value, a
                    // null status or an abnormal command status drops to the default mode 1 and
                    // speed 1, with false returned.
                    if (status.LivePlay == 1)
                    {
                        playMode = status.PlayMode;
                        playSpeed = status.PlaySpeed;
                        return true;
                    }
                }
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "GetPlayStatus() ★★★失敗★★★");
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "GetPlayStatus() ★★★再生/STEP1で処理継続★★★");

            /* 失敗した際はデフォルトの値を設定するようにする */
            playMode = 1;
            playSpeed = 1;
            return false;
        }

        /// <summary>
        /// 停止状態確認処理
        /// ビデオパナライブ顔認証DIALOG用
        /// 顔枠未描画確定後にチェック処理を入れる
        /// </summary>
        /// <param name="equipmentId">レコーダー装置ID</param>
        /// <returns>停止ならTrue/停止中以以外ならFalse</returns>
        public bool CheckPlayStatusPausing(int equipmentId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "CheckPlayStatusPausing()");

            // Returns false, not true, when there is no equipment ID or no image, so a caller
            // treats "no status" the same as "not stopped".
            ImageInfo[] iInfo = GetImageInfo();
            if (equipmentId == 0 || iInfo.Length == 0)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "CheckPlayStatusPausing() ★★★失敗★★★");
                return false;
            }

            QueryCommandParameter commandParameter = new QueryCommandParameter();
            commandParameter.EquipmentId = equipmentId;
            // The same status command as in GetPlayStatus is used; only the recorder's PlayMode
            // field is examined here.
            CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, commandParameter);
            if (commandInfo.CommandStatus == CommandStatus.Normal)
            {
                StatusInfoData status = new StatusInfoData();
                status = ((IStatus)commandInfo.Command).AcquisitionRecorderInfo();
                if (status != null)
                {
                    // True only when the recorder reports PlayMode 5; any other mode, a null
                    // status or a failed command gives false.
                    if (status.PlayMode == 5)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "CheckPlayStatusPausing() ★★★失敗★★★");
            return false;
        }

        #endregion // Play Status

        #region Face Detect

        /// <summary>
        /// 顔検出枠座標保存
        /// </summary>
        /// <param name="faceFrameValid">顔検出枠有効/無効(有:10, 無:0)</param>
        /// <param name="mainFormFlag">メイン:true、子画面:false</param>
        public void SetFaceFrameValid(int faceFrameValid, bool mainFormFlag)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "SetFaceFrameValid");
            // The main form stores the value in the field and redraws frame settings only when
            // face detection is not currently possible. A child screen sets the FaceFrameValid
            // property instead.
            if (mainFormFlag)
            {
                _faceFrameValid = faceFrameValid;
                // When detection is possible (main area, 1x zoom, a permitted icon type, frames
                // allowed and the recorder reporting mode 5), ChangeFaceFrameSetting is skipped so
                // the frame setting is left unchanged.
                if (!CheckFaceDetectCondition(SelectAreaInfo.equipmentID))
                {
                    ChangeFaceFrameSetting();
                }
            }
            else
            {
                this.FaceFrameValid = faceFrameValid;
            }
        }
        /// <summary>
        /// 顔検出可否確認処理
        /// </summary>
        /// <param name="equipmentId">レコーダ装置ID</param>
        /// <returns>顔認証機能実行可能ならtrue、不可ならfalse</returns>
        public bool CheckFaceDetectCondition(int equipmentId)
        {
            bool bRet = false;

            // All conditions are joined with &&, so CheckPlayStatusPausing, which queries the
            // recorder, is reached only after the cheap local checks pass. A zero
            // _faceSelectFrameNumber or one of the four listed icon types always gives false.
            if ((AreaMode == AreaModeType.MAIN) && (SelectAreaElectronicZoom == ElectronicZoomType.OneTimes) &&
                (SelectAreaInfo.iconType != "HD300") &&
                (SelectAreaInfo.iconType != "HD600") &&
                (SelectAreaInfo.iconType != "ASR500") &&
                (SelectAreaInfo.iconType != "VI") &&
                (_faceSelectFrameNumber > 0) && CheckPlayStatusPausing(equipmentId))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 保持された前方一致ライブ映像の顔検出処理
        /// </summary>
        /// <returns></returns>
        public bool FaceDetect()
        {
            bool bRet = true;

            // The work is wrapped in an action and queued with BeginInvoke, so it runs later on
            // the control's UI thread while this method returns at once.
            Action action = delegate ()
            {
                try
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FaceDetect() In");
                    // Uses the local _playState rather than a recorder query to decide whether the
                    // image is not playing. The icon-type, zoom and frame-count checks match
                    // CheckFaceDetectCondition.
                    if ((AreaMode == AreaModeType.MAIN) && (SelectAreaElectronicZoom == ElectronicZoomType.OneTimes) && (_playState != PlayStateType.Playing) &&
                        (SelectAreaInfo.iconType != "HD300") &&
                         (SelectAreaInfo.iconType != "HD600") &&
                        (SelectAreaInfo.iconType != "ASR500") &&
                        (SelectAreaInfo.iconType != "VI") &&
                        (_faceSelectFrameNumber > 0))
                    {
                        // Old frames and detection results are removed first, because
                        // ExecDetectComp appends to _colDetectResult instead of replacing it.
                        ClearFaceFrame();

                        // The previous tracker is disposed before a new one replaces the field, so
                        // only one tracker instance is live at a time.
                        if (_multiCameraTracking != null)
                        {
                            _multiCameraTracking.Dispose();
                            GC.Collect();
                        }
                        _multiCameraTracking = new CMultiCameraTrackingAsm();

                        // CreateObject(BCT/MCT/FD等のLogicインスタンス生成)
                        if (!_multiCameraTracking.Init())
                        {
                            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FaceDetect() Init ERROR");
                            bRet = false;
                        }
                        else
                        {
                            int facenum = 0;
                            // facenum receives the number of faces the detector reports; only the
                            // list contents are used afterwards.
                            if (!ExecDetectComp(ref facenum))
                            {
                                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FaceDetect() ExecDetectComp ERROR");
                                bRet = false;
                            }
                            else
                            {
                                if (!DrawFaceFrame())
                                {
                                    APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FaceDetect() DrawFaceFrame ERROR");
                                    // When drawing fails, the detection results just collected are
                                    // disposed from the end of the list and cleared, so no undrawn
                                    // results remain for GetSelectedFaceInfo to hit-test.
                                    for (int i = _colDetectResult.Count - 1; i >= 0; i--)
                                    {
                                        _colDetectResult[i].Dispose();
                                    }
                                    _colDetectResult.Clear();
                                    bRet = false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged. The action then still logs "Out", and the
                    // exception does not reach the UI thread's caller.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FaceDetect() ERROR Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                }
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FaceDetect() Out");
            };

            BeginInvoke(action);

            return bRet;
        }

        /// <summary>
        /// 顔検出枠追加
        /// </summary>
        /// <returns>true : 成功</returns>
        public bool DrawFaceFrame()
        {
            IVideoActiveX iVideoAX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (iVideoAX == null)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "DrawFaceFrame() GetIVideoActiveX ERROR");
                return false;
            }
            // FaceFrameValid is set to 0 on the video control before the detection frames are
            // drawn.
            iVideoAX.FaceFrameValid = 0;

            // Draws at most _faceSelectFrameNumber frames. Shape numbers start at 2: with three
            // results and a limit of 2, shapes 2 and 3 are drawn and both are added to
            // _colShapeNumber for later deletion.
            for (int i = 0; i < _colDetectResult.Count && i < _faceSelectFrameNumber; i++)
            {
                iVideoAX.DrawFaceFrame(16711680, 3, (i + 2), iVideoAX.ImageDecodeWidth, iVideoAX.ImageDecodeHeight, _colDetectResult[i].dispRect[POINT_X], _colDetectResult[i].dispRect[POINT_Y], _colDetectResult[i].dispRect[SIZE_W], _colDetectResult[i].dispRect[SIZE_H]);
                _colShapeNumber.Add(i + 2);
            }

            return true;
        }

        /// <summary>
        /// 顔検出用枠クリア
        /// </summary>
        /// <returns>true : 成功</returns>
        public bool ClearFaceFrame()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "ClearFaceFrame()");

            // The tracking timer is stopped and the stopwatch reset first, so no timer tick works
            // on results that are being disposed.
            if (_timerFaceTrack.Enabled)
            {
                _timerFaceTrack.Stop();
            }
            _stopWatch.Reset();

            // Each detection result is disposed before the list is cleared, so no disposable
            // result is left in the list once it is emptied.
            for (int i = _colDetectResult.Count - 1; i >= 0; i--)
            {
                _colDetectResult[i].Dispose();
            }
            _colDetectResult.Clear();

            // Result disposal happens even if deleting the drawn frames then fails; in that case
            // the method still returns false.
            if (!DeleteFaceFrame())
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "ClearFaceFrame() DeleteFaceFrame ERROR");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 顔検出枠削除
        /// </summary>
        /// <returns>true : 成功</returns>
        public bool DeleteFaceFrame()
        {
            try
            {
                IVideoActiveX iVideoAX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                if (iVideoAX == null)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "DeleteFaceFrame() GetIVideoActiveX ERROR");
                    return false;
                }

                // SetFaceFrameProperty is applied to the control before any shape is deleted.
                SetFaceFrameProperty(iVideoAX);

                // Walks backwards so RemoveAt(i) does not shift entries that have not been visited
                // yet. On a nonzero return the loop stops with the failing shape and all earlier
                // ones still listed, so a later call can try them again.
                for (int i = _colShapeNumber.Count - 1; i >= 0; i--)
                {
                    int nRet = iVideoAX.DeleteFaceFrame(_colShapeNumber[i]);
                    if (nRet != 0)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "DeleteFaceFrame() DeleteFaceFrame ERROR");
                        return false;
                    }
                    _colShapeNumber.RemoveAt(i);
                }
                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "DeleteFaceFrame() ERROR Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }
            return false;
        }
        /// <summary>
        /// MainForm顔画像検索基点設定画面処理
        /// </summary>
        /// <param name="isErr">エラー有無</param>
        /// <returns>true : メインフォーム顔検出業務開始実施完了、false : 失敗</returns>
        public bool MainFormEnableSet(bool isErr)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "MainFormEnableSet() isErr = " + isErr.ToString());

            bool rtnSts = false;
            // ImageConverter turns each thumbnail Image into a byte array for the DetectResult_asm
            // sent to the main application.
            System.Drawing.ImageConverter ic = new System.Drawing.ImageConverter();

            Collection<DetectResult_asm> detectResult = new Collection<DetectResult_asm>();

            bool isExistImages = false;
            for (int trackingNum = 0; trackingNum < _colTrackResult.Count; trackingNum++)
            {
                // カットとリジェクト（特定人物除く）
                using (Image orgImage = _colTrackResult[trackingNum].dispThumb.GetData())
                {
                    byte[] thumbArray = (byte[])ic.ConvertTo(orgImage, typeof(byte[]));

                    // The face position is made relative to the thumbnail: for example, dispRect X
                    // 120 and dispThumbPos X 100 give 20. Width and height are passed as they are.
                    DetectResult_asm info = new DetectResult_asm(
                        _colTrackResult[trackingNum].conf,
                        _colTrackResult[trackingNum].pose,
                        thumbArray,
                        _colTrackResult[trackingNum].dispRect[POINT_X] - _colTrackResult[trackingNum].dispThumbPos[POINT_X],
                        _colTrackResult[trackingNum].dispRect[POINT_Y] - _colTrackResult[trackingNum].dispThumbPos[POINT_Y],
                        _colTrackResult[trackingNum].dispRect[SIZE_W],
                        _colTrackResult[trackingNum].dispRect[SIZE_H]);

                    detectResult.Add(info);

                    // One result is enough to count as usable: a score at or above
                    // _faceImageThreshold, or any nonzero _particularPersonMenuSelect, which
                    // accepts every result whatever its score.
                    if (info.GetDetectScore() >= _faceImageThreshold || _particularPersonMenuSelect > 0)
                    {
                        isExistImages = true;
                    }
                }
            }

            // Disposes and removes every tracked result except index 0, so the first tracked face
            // remains in _colTrackResult after the data has been copied into detectResult.
            for (int i = _colTrackResult.Count - 1; i >= 1; i--)
            {
                _colTrackResult[i].Dispose();
                _colTrackResult.RemoveAt(i);
            }

            // With no usable result, the window reference is dropped, a warning box is shown and
            // the list is cleared, so the remote object is notified with an empty collection.
            if (!isExistImages)
            {
                if (_faceDetectWindow != null)
                {
                    _faceDetectWindow = null;
                }
                if (!_faceDetectMsgBoxShowFlg)
                {
                    // The flag stays true while the modal MessageBox is open. A nested call made
                    // during that time skips both the second box and the notification block below.
                    _faceDetectMsgBoxShowFlg = true;
                    MessageBox.Show(_mainRM.GetString("STR_COULDNOT_FACEDETECT"), _mainRM.GetString("STR_FACESELECT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    _faceDetectMsgBoxShowFlg = false;
                }
                detectResult.Clear();
            }

            if (!_faceDetectMsgBoxShowFlg)
            {
                // Without an error and with no particular-person selection, playback restarts
                // frame by frame and detection runs again to redraw frames. With an error, only
                // the frames are cleared.
                if (!isErr)
                {
                    if (_particularPersonMenuSelect == 0)
                    {
                        FramePlay();
                        FaceDetect();
                    }
                }
                else
                {
                    ClearFaceFrame();
                }

                // The result is sent only when the main application's remote object is registered,
                // and only then does the method return true. _faceDetectStartFlg is reset either
                // way once this block is entered.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    (RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject") as MainAPRemoteObject).NotifyFaceTrackResult(detectResult, _particularPersonMenuSelect);

                    for (int i = detectResult.Count - 1; i >= 0; i--)
                    {
                        detectResult[i].BytesImage.Initialize();
                    }
                    detectResult.Clear();
                    rtnSts = true;
                }
                _faceDetectStartFlg = false;
            }

            return rtnSts;
        }

        /// <summary>
        /// 顔検出開始処理
        /// </summary>
        /// <returns></returns>
        public bool StartFaceTrack()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartFaceTrack() area=" + _selectPositon.ToString("d"));

            // The start flag is set before any work so that other code can see tracking in
            // progress; MainFormEnableSet clears it again on every path that reaches its
            // notification block.
            _faceDetectStartFlg = true;

            // Deleteも合わせて行って、顔枠を揃えます
            ClearFaceFrame();
            _colTrackResult.Clear();

            int facenum = 0;
            // Detection runs with the _multiCameraTracking instance that FaceDetect created, which
            // is needed before this call. It refills _colDetectResult from the current decoded
            // image.
            if (!ExecDetectComp(ref facenum))
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartFaceTrack() ExecDetectComp ERROR");
                // Every failure path goes through MainFormEnableSet(false) so the main form is
                // notified and _faceDetectStartFlg is cleared.
                MainFormEnableSet(false);
                return false;
            }

            // After a hit, trackResult refers to the same object held in _colDetectResult, not a
            // copy.
            DetectResultAsm trackResult = new DetectResultAsm();
            // 選択した顔情報を１件だけ前方一致にResults追加する
            if (GetSelectedFaceInfo(ref trackResult))
            {
                _colTrackResult.Add(trackResult);
            }
            else
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartFaceTrack() GetSelectedFaceInfo Not Found");
                MainFormEnableSet(false);
                return false;
            }

            // With no particular-person selection, playback starts, the tracking timer runs at
            // _faceTrackInterval and the stopwatch restarts from zero. Otherwise the result is
            // reported at once.
            if (_particularPersonMenuSelect == 0)
            {
                StartPlay();
                _timerFaceTrack.Interval = _faceTrackInterval;
                _timerFaceTrack.Start();

                // stopWatch リセット＆開始
                _stopWatch.Reset();
                _stopWatch.Start();

                // Any earlier detection window is closed before a new one opens, so only one
                // exists; the window calls back into MainFormEnableSet through the delegate set
                // below.
                if (_faceDetectWindow != null)
                {
                    _faceDetectWindow.Close(false);
                    _faceDetectWindow = null;
                }
                _faceDetectWindow = new FaceDetectWindow();
                _faceDetectWindow.MainFormEnableSet = new MainFormEnableSetDelegate(this.MainFormEnableSet);
                _faceDetectWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                _faceDetectWindow.Show();
                // Setting Topmost to true and then false brings the new window to the front
                // without keeping it above other windows.
                _faceDetectWindow.Topmost = true;
                _faceDetectWindow.Topmost = false;
            }
            else
            {
                MainFormEnableSet(false);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartFaceTrack() END");

            return true;
        }

        /// <summary>
        /// 保持された前方一致ライブ映像の顔検出処理
        /// </summary>
        /// <returns></returns>
        private bool ExecDetectComp(ref int facenum)
        {
            // 顔検出対象画像取得
            VideoImage videoImage = GetVideoDecodeImage(SelectPositon);
            // A missing decoded image makes detection fail before any result objects are
            // allocated.
            if (videoImage == null || videoImage.Image == null)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "ExecDetectComp() GetVideoDecodeImage ERROR");
                return false;
            }

            // Every slot up to MCT_MAX_DETECT_NUM is filled with a new result object because
            // ExecDetectWrap writes into the array by ref and reports the filled count in facenum.
            DetectResultAsm[] detectResult = new DetectResultAsm[MCT_MAX_DETECT_NUM];
            for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
            {
                detectResult[i] = new DetectResultAsm();
            }
            CMCTImageContainerAsm mctImageContainerOut = new CMCTImageContainerAsm();

            //  ExecDetect処理部分
            if (!_multiCameraTracking.ExecDetectWrap(videoImage.Image, 1, ref mctImageContainerOut, ref detectResult, ref facenum))
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "ExecDetectComp() ExecDetectWrap ERROR");
                // On failure, all allocated result objects, the source image and the output
                // container are disposed, so the caller has nothing to release.
                for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
                {
                    detectResult[i].Dispose();
                }
                videoImage.Image.Dispose();
                mctImageContainerOut.Dispose();

                return false;
            }

            // Appends the first faces up to _faceSelectFrameNumber to _colDetectResult. For
            // example, with facenum 3, a limit of 5 and a maximum of 10, slots 0 to 2 are kept and
            // slots 3 to 9 are disposed by the next loop.
            for (int i = 0; i < facenum && i < _faceSelectFrameNumber; i++)
            {
                _colDetectResult.Add(detectResult[i]);
                string log = "ExecDetectComp() trackingID=" + detectResult[i].trackingID + ", TopLeft=(" + detectResult[i].dispRect[POINT_X] + "," + detectResult[i].dispRect[POINT_Y] + "), BottomRight=(" + (detectResult[i].dispRect[POINT_X] + detectResult[i].dispRect[SIZE_W]) + "," + (detectResult[i].dispRect[POINT_Y] + detectResult[i].dispRect[SIZE_H]) + ")";
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, log);
            }
            for (int i = facenum; i < MCT_MAX_DETECT_NUM; i++)
            {
                detectResult[i].Dispose();
            }

            // The decoded image and output container are needed only during detection and are
            // disposed on success as well.
            videoImage.Image.Dispose();
            mctImageContainerOut.Dispose();

            return true;
        }

        /// <summary>
        /// 顔特定人物トラック対象情報取得
        /// 右クリック座標と顔RectPositionが一致する情報取得
        /// </summary>
        /// <returns></returns>
        public bool GetSelectedFaceInfo()
        {
            // Face selection applies only at 1x electronic zoom, where the control's click
            // coordinates line up with the stored face rectangles.
            if (SelectAreaElectronicZoom != ElectronicZoomType.OneTimes)
            {
                return false;
            }

            // A throwaway result object is used because this overload only reports whether the
            // right-click hits a face.
            DetectResultAsm detectResult = new DetectResultAsm();
            return GetSelectedFaceInfo(ref detectResult);
        }
        /// <summary>
        /// 顔特定人物トラック対象情報取得
        /// 右クリック座標と顔RectPositionが一致する情報取得
        /// </summary>
        /// <param name="detectResult">引数：取得結果(nullの場合は取得しない)</param>
        /// <returns></returns>
        public bool GetSelectedFaceInfo(ref DetectResultAsm detectResult)
        {
            bool rtnSts = false;

            // The right-click coordinates are read from the selected area's video control. Without
            // that control the method returns false and leaves detectResult untouched.
            IVideoActiveX iVideoAX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (iVideoAX != null)
            {
                int clickPosX = iVideoAX.RightClickX;
                int clickPosY = iVideoAX.RightClickY;

                for (int i = 0; i < _colDetectResult.Count; i++)
                {
                    // Hit test with inclusive edges: a rectangle at X 100 with width 50 accepts
                    // click X from 100 to 150. The first matching face in list order wins.
                    if (_colDetectResult[i].dispRect[POINT_X] <= clickPosX && _colDetectResult[i].dispRect[POINT_X] + _colDetectResult[i].dispRect[SIZE_W] >= clickPosX &&
                        _colDetectResult[i].dispRect[POINT_Y] <= clickPosY && _colDetectResult[i].dispRect[POINT_Y] + _colDetectResult[i].dispRect[SIZE_H] >= clickPosY)
                    {
                        detectResult = _colDetectResult[i];

                        rtnSts = true;

                        string log = "GetSelectedFaceInfo() trackingID=" + detectResult.trackingID + ", TopLeft=(" + detectResult.dispRect[POINT_X] + "," + detectResult.dispRect[POINT_Y] + "), BottomRight=(" + (detectResult.dispRect[POINT_X] + detectResult.dispRect[SIZE_W]) + "," + (detectResult.dispRect[POINT_Y] + detectResult.dispRect[SIZE_H]) + ")" + ", Click=(" + clickPosX + "," + clickPosY + ")";
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, log);

                        // 取得したらループを抜けます
                        break;
                    }
                }
            }

            return rtnSts;
        }

        #endregion // Face Detect

        /// <summary>
        /// リサイズ発生時に既存の顔枠情報を削除する
        /// </summary>
        /// <returns></returns>
        public bool ClearFaceFrameForResize()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "ClearFaceFrameForResize()");

            // Unlike ClearFaceFrame, this leaves the tracking timer and stopwatch running, and it
            // deletes frames through DeleteFaceFrameForResize.
            for (int i = _colDetectResult.Count - 1; i >= 0; i--)
            {
                _colDetectResult[i].Dispose();
            }
            _colDetectResult.Clear();

            if (!DeleteFaceFrameForResize())
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "ClearFaceFrameForResize() DeleteFaceFrame ERROR");
                return false;
            }

            return true;
        }


        /// <summary>
        /// ASR500パンチルト画面を呼び出す際のパンチルト動作設定
        /// </summary>
        public void ASR500PanTiltSet()
        {
            // Pan-tilt standby is changed only for a live image in the selected area: value 1 is
            // sent when entering the pan-tilt screen and 0 when leaving it.
            if (_area[_selectPositon].imageInfo.isLive)
            {
                Asr500PanTiltStandby(_selectPositon, 1);
            }
        }

        /// <summary>
        /// ASR500パンチルト画面を戻る際のパンチルト動作設定
        /// </summary>
        public void ASR500PanTiltReset()
        {
            if (_area[_selectPositon].imageInfo.isLive)
            {
                Asr500PanTiltStandby(_selectPositon, 0);
            }
        }

        /// <summary>
        /// エバコントロールメモリ開放するメソッド
        /// </summary>
        public void EvVideoDispose()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "EvVideoDispose() Start");

            // The local list variable shares its name's underscore style with fields, but it is
            // the list returned by GetVideoCtrList.
            System.Collections.Generic.List<VideoCtrs> _videoCtrList = GetVideoCtrList();

            foreach (VideoCtrs videoCtrs in _videoCtrList)
            {
                // Only the first control of each entry is closed and disposed. An exact type match
                // selects VIVideo; any other control is cast to EvVideo before svClose.
                if (videoCtrs.iVideoActiveX[0].UserControl != null)
                {
                    if (videoCtrs.iVideoActiveX[0].UserControl.GetType() == typeof(VIVideo))
                    {
                        ((VIVideo)videoCtrs.iVideoActiveX[0].UserControl).svClose();
                    }
                    else
                    {
                        ((EvVideo)videoCtrs.iVideoActiveX[0].UserControl).svClose();
                    }
                    videoCtrs.iVideoActiveX[0].UserControl.Dispose();
                }
            }

            // Clearing the list removes the entries from the list returned by GetVideoCtrList; the
            // local variable is then set to null.
            _videoCtrList.Clear();
            _videoCtrList = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "EvVideoDispose() End");
        }

         /// <summary>
        /// 可視化強調設定
        /// </summary>
        /// <param name="data">可視化設定データ</param>
        /// <returns>処理結果</returns>
        public int SetVisibilityEnhancement(SvVisibleEnhancementNtyData data)
        {
            int ret = 0;

            // Each feature gets its received parameters only when its IsUse value converts to
            // true; otherwise a default parameter object is stored, so all three Param members are
            // always set.
            EnhancementInfo enhancementInfo = new EnhancementInfo();

            //-- 雪の情報
            if (Convert.ToBoolean(data.snowIsUse))
            {
                enhancementInfo.ParamSnow = new EnhancementInfoSnow()
                {
                    IsUse = data.snowIsUse,
                    Mode = data.snowIsMode,
                    Level = data.snowIsLevel
                };
            }
            else
            {
                enhancementInfo.ParamSnow = new EnhancementInfoSnow();
            }
            //-- 補正機能の情報
            if (Convert.ToBoolean(data.dtccIsUse))
            {
                enhancementInfo.ParamDtcc = new EnhancementInfoDtcc()
                {
                    IsUse = data.dtccIsUse,
                    Mode = data.dtccMode,
                    Level = data.dtccLevel,
                    Brightness = data.dtccBrightness,
                    ColorLevel = data.dtccColorLevel,
                    Size = data.dtccSize
                };
            }
            else
            {
                enhancementInfo.ParamDtcc = new EnhancementInfoDtcc();
            }
            //-- フレーム合成の情報
            if (Convert.ToBoolean(data.frmsynIsUse))
            {
                enhancementInfo.ParamFrmsyn = new EnhancementInfoFrmsyn()
                {
                    IsUse = data.frmsynIsUse,
                    Type = data.frmsynType,
                    Precision = data.frmsynPrecision,
                    Range = data.frmsynRange,
                    DetectMode = data.frmsynDetectMode,
                    DetectLevel = data.frmsynDetectLevel,
                    NoiseLevel = data.frmsynNoiseLevel
                };
            }
            else
            {
                enhancementInfo.ParamFrmsyn = new EnhancementInfoFrmsyn();
            }

            // The assembled parameters are logged before they are applied, so the log also covers
            // cases where nothing is applied.
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam("ImageAreaUC", "SetVisibilityEnhancement()", enhancementInfo);

            IVideoActiveX iVideoAX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            // Enhancement is applied only with a video control present, exactly one parent image,
            // no sequence display and VMREnable not equal to 2. Otherwise ret stays 0 and the
            // settings are still stored below.
            if (iVideoAX != null && _parentimageCount == 1 && !(iVideoAX.Sequence) && iVideoAX.VMREnable != 2)
            {
                if (data.setting)
                {
                    // When setting, any running enhancement is stopped first and the per-feature
                    // enable flags are set before enhancement restarts, so the restart uses the
                    // new flags.
                    iVideoAX.VisibilityEnhancement(false, true);                                                  //-- 他の機能強調停止要求
                    iVideoAX.VisibilityEnhancementSnowEnable = Convert.ToBoolean(enhancementInfo.ParamSnow.IsUse);
                    iVideoAX.VisibilityEnhancementDtccEnable = Convert.ToBoolean(enhancementInfo.ParamDtcc.IsUse);
                    iVideoAX.VisibilityEnhancementFrmsynEnable = Convert.ToBoolean(enhancementInfo.ParamFrmsyn.IsUse);
                }

                if (data.setting)
                {
                    // A zero return turns enhancement on and, when text display is enabled, writes
                    // the enhancement title in title slot 3 at the configured position. Any other
                    // return removes that title.
                    ret = iVideoAX.VisibilityEnhancement(true, false);
                    if (ret == 0)
                    {
                        if (_textDisp)
                        {
                            int posX = 0;
                            int posY = 0;
                            ChangeCameraTextPositionType(_dispVisibilityEnhancementPos, out posX, out posY);
                            iVideoAX.SetTitle(3, _enhancementText, posX, posY, (int)_dispVisibilityEnhancementPos, _enhancementFont, 16, 16777215, 0, 0);
                        }
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "SetVisibilityEnhancement() EnhancementStart:VisibilityEnhancementMode ON");
                    }
                    else
                    {
                        iVideoAX.DeleteTitle(3);
                    }
                }

                //-- 機能をそれぞれ強調要求
                if (Convert.ToBoolean(enhancementInfo.ParamSnow.IsUse))
                {
                    iVideoAX.SetVisibilityEnhancementSnow(enhancementInfo.ParamSnow.Mode, enhancementInfo.ParamSnow.Level);
                }
                if (Convert.ToBoolean(enhancementInfo.ParamDtcc.IsUse))
                {
                    iVideoAX.SetVisibilityEnhancementDtcc(enhancementInfo.ParamDtcc.Mode, enhancementInfo.ParamDtcc.Level,
                        enhancementInfo.ParamDtcc.Brightness, enhancementInfo.ParamDtcc.ColorLevel, enhancementInfo.ParamDtcc.Size);
                }
                if (Convert.ToBoolean(enhancementInfo.ParamFrmsyn.IsUse))
                {
                    iVideoAX.SetVisibilityEnhancementFrmsyn(enhancementInfo.ParamFrmsyn.Type, enhancementInfo.ParamFrmsyn.Precision,
                        enhancementInfo.ParamFrmsyn.Range, enhancementInfo.ParamFrmsyn.DetectMode, enhancementInfo.ParamFrmsyn.DetectLevel, enhancementInfo.ParamFrmsyn.NoiseLevel);
                }
            }

            // クライアント向けに強調していた機能情報を格納する
            enhancementInfo.EnhancementSelectMode = data.ImageInfo;

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "SetVisibilityEnhancement() EnhancementRet = " + ret);

            // 正常終了された場合、現在選択さている機能を保持する
            if (ret >= 0)
            {
                _enhancementInfo = enhancementInfo;
                _enhancementMode = true;
            }
            else
            {
                ReturnInfo returnInfo = new ReturnInfo(0, ret, 0, null, null);

                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    (RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject") as MainAPRemoteObject).NotifyMessageReturn(returnInfo);
                }
            }

            return ret;
        }

        #endregion public methods
    }
}
