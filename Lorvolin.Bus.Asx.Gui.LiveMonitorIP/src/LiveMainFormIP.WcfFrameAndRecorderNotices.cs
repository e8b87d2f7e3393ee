/*
 * Handles notifications and requests that arrive through the WCF live-monitor interface and
 * applies them to the form's image area control `uiaImageArea` and to a few form fields. Most
 * handlers wrap their work in BeginInvoke, so it runs later on the form's UI thread and the WCF
 * caller returns at once. Every handler logs START and END trace lines. Every handler catches
 * exceptions from its body and logs them, but only the HDD command handler also rethrows. Many
 * actions need a selected frame, and some branch on `_LiveMonitorIPIdx`, where 0 is handled as the
 * main monitor. Results go back to callers either as a return value (the PC/MOR query) or as a
 * broadcast to every client in ServerImpl.Clients from a separate thread (the camera-text
 * request).
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using OptionFunction = Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction;



namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// Queues a face-frame toggle onto the UI thread. A value of exactly 1 enables face frames,
        /// and any other value, such as 0 or 2, sets FaceFrameValid to 0.
        /// </summary>
        public void SvFaceflameCheckNtyEvent(SvFaceflameCheckNtyData data)
        {
            // BeginInvoke returns immediately, so the WCF call never waits for the UI. An
            // exception thrown inside the delegate surfaces on the UI thread, which is why the
            // body carries its own try.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvFaceflameCheckNtyEvent() ");
                    // Because this runs inside the lambda, the reported method name is the
                    // lambda's own rather than the handler's. The TRACE line above carries the
                    // handler's name.
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");


                    // Only 1 counts as enabled. The enabling path goes through SetFaceFrameValid
                    // so that a panel flag travels with the value, while the disabling path writes
                    // the property directly.
                    if (data.val == 1)
                    {
                        var isFaceMatchingPanel = false;
                        // The value 10 is the one this code treats as the face-matching panel. Any
                        // other index enables frames with the flag false.
                        if (_LiveMonitorIdx == 10)
                        {
                            // 顔捜査パネルの場合
                            isFaceMatchingPanel = true;
                        }
                        uiaImageArea.SetFaceFrameValid(1, isFaceMatchingPanel);
                    }
                    else
                    {
                        uiaImageArea.FaceFrameValid = 0;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvFaceflameCheckNtyEvent()" + ex.Message);
                }
            }));
        }
        
        /// <summary>
        /// Maps AVMD and trace-line settings onto the image area on the UI thread. An AvmdType
        /// value other than the two cases falls out of the switch and changes nothing.
        /// </summary>
        public void SvAvmdCheckNtyEvent(SvAvmdCheckNtyData.AvmdType type, SvAvmdCheckNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvAvmdCheckNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    switch (type)
                    {
                        // For AVMD, 1 and 2 pass through unchanged, and every other value
                        // collapses to 0. For example, 3 or -1 both give AvmdFrameValid 0.
                        case SvAvmdCheckNtyData.AvmdType.AVMD:           // 自動監視
                            if (data.val == 1)
                            {
                                uiaImageArea.AvmdFrameValid = 1;
                            }
                            else if (data.val == 2)
                            {
                                uiaImageArea.AvmdFrameValid = 2;
                            }
                            else
                            {
                                uiaImageArea.AvmdFrameValid = 0;
                            }
                            break;

                        // The trace line has only two states: 1 turns it on, and anything else,
                        // including 2, turns it off.
                        case SvAvmdCheckNtyData.AvmdType.TRACELINE:      // 軌跡表示
                            if (data.val == 1)
                            {
                                uiaImageArea.TraceLineValid = 1;
                            }
                            else
                            {
                                uiaImageArea.TraceLineValid = 0;
                            }
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAvmdCheckNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Answers a camera-text request. On the UI thread it reads the text at the selected area's
        /// camera image. It then pushes the result to every connected client from a new thread
        /// instead of returning it to the caller.
        /// </summary>
        public void SvCamTextReqEvent(SvCamTextReqData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamTextReqEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");
                    
                    var res = new ClCamTextReqNtyData();
                    // result starts false and becomes true only when a frame is selected. Without
                    // a selection, textRet and cameraText keep their default values in what is
                    // broadcast.
                    res.result = false;

                    // 撮像画像上の位置判定のため、撮像画像エリアを基準に制御
                    if (uiaImageArea.SelectFrame)
                    {
                        // 選択エリアの時に該当カメラ画像上の位置を取得(return:文字列(比較文字否))
                        String str;
                        // The success flag below is set whichever TextRet comes back, so a
                        // receiver has to inspect textRet as well as result to know how the lookup
                        // went.
                        TextRet type = uiaImageArea.GetSelectAreaCameraText(out str);
                        
                        res.textRet = (int)type;   // 取得結果
                        res.cameraText = str;      // カメラ画像上の文字列

                        res.result = true;   // 成功
                    }
                    else
                    {
                        res.result = false;  // 失敗
                    }

                    //　通信高負荷時にLoginClientでタイムアウトが発生するので、通知を個別スレッド化
                    var thread = new System.Threading.Thread(() =>
                    {
                        // This loop runs off the UI thread, so the UI delegate finishes before any
                        // client is notified. Each client call has its own try, so an exception
                        // from one client is logged and the remaining clients are still called.
                        // `res` is captured by the closure and is not modified after this point.
                        foreach (IClient client in ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClCamTextReqEvent(res);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamTextReqEvent()" + ex.Message);
                            }
                        }
                    });
                    // IsBackground is left at its default of false, and the thread is not joined.
                    // As a result, the END line below can be logged before the broadcast has
                    // finished.
                    thread.Start();

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamTextReqEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// The outer try covers the BeginInvoke call, and the delegate has its own.
        /// </summary>
        public void SvVideoClearNtyEvent(SvVideoClearNtyData data)
        {
            // Unlike most handlers here, an exception raised by BeginInvoke itself, for example
            // when the form handle is unavailable, is also caught and logged.
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    try
                    {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvVideoClearNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // P/Tを初期化する
                    uiaImageArea.ASR500PanTiltReset();

                    // The pan/tilt reset above runs whether or not a frame is selected. The
                    // replacement image below only happens when there is a selection.
                    ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo();

                    // 画像エリアの0エリアを空エリア(カメラID=0)で差し換える。   // 画像エリアが0エリア＝非選択エリアである場合の考慮
                    if (uiaImageArea.SelectFrame)
                    {
                        // Every identifying field is zeroed or emptied and isLive is false, so the
                        // area is swapped for an empty area with camera ID 0.
                        info.equipmentID = 0;
                        info.equipmentName = "";
                        info.equipmentType = 0;
                        info.cameraID = 0;
                        info.cameraCH = 0;
                        info.cameraName = "";
                        info.type = "";
                        info.iconType = "";
                        info.additionImageInfo.alarmMessage = "";
                        info.getTarget = 0;
                        info.streamType = 0;
                        info.isLive = false;
                        // The empty info is started as a live image, and PlayState is then forced
                        // to Live, so the area reads as live rather than in a playback state
                        // afterwards.
                        uiaImageArea.StartLiveSingularImage(info);
                        uiaImageArea.PlayState = ImageAreaUC.PlayStateType.Live;

                        // CheckDisplayFishEye is passed camera 0, matching the empty area. Its
                        // return value replaces `_fishEyeFormCloseCount`.
                        _fishEyeFormCloseCount = CheckDisplayFishEye(0);
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvVideoClearNtyEvent()" + ex.Message);
                    }
                }));
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvVideoClearNtyEvent()" + ex.Message);
            }
        }
        
        /// <summary>
        /// Starts snapshot saving or a print preview for the selected area, each on its own named
        /// thread so the UI thread is not held while it runs. A PicutureType other than the two
        /// cases does nothing.
        /// </summary>
        public void SvStillPictureNtyEvent(SvStillPictureNtyData.PicutureType type, SvStillPictureNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvStillPictureNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    switch (type)
                    {
                        case SvStillPictureNtyData.PicutureType.ImageSave:
                            // With no selected frame the save is skipped and only a FALSE trace
                            // line is written. The print-preview case below skips silently.
                            if (uiaImageArea.SelectFrame)
                            {
                                // The save type is stored in the field before the snapshot thread
                                // starts. No argument is passed to the thread itself.
                                _imageSaveType = data.saveType;
                                // Save snapshot    save process const value: REC_STA_SNAPSHOT_IMAGE = 0, REC_STA_SNAPSHOT_BMP = 1
                                System.Threading.Thread saveSs = new System.Threading.Thread(ThreadSaveSnapshot) { Name = "Save snapshot." };
                                saveSs.Start();

                                APLog.Print("TRACE", APLog.LogLevel.INFO, String.Format("LiveMainFormIP.WM_MAIN_P_STILL_PICTURE(TRUE)"));
                            }
                            else
                            {
                                APLog.Print("TRACE", APLog.LogLevel.INFO, String.Format("LiveMainFormIP.WM_MAIN_P_STILL_PICTURE(FALSE)"));
                            }
                            break;

                        case SvStillPictureNtyData.PicutureType.PrintPreview:
                            if (uiaImageArea.SelectFrame)
                            {
                                System.Threading.Thread print = new System.Threading.Thread(ThreadPrint) { Name = "Show print preview." };
                                print.Start();
                            }
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvStillPictureNtyEvent()" + ex.Message);
                }
            }));
        }
        
        /// <summary>
        /// Copies two flags from the notification into form fields on the UI thread.
        /// </summary>
        public void SvFlgDownloadNtyEvent(SvFlgDownloadNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvFlgDownloadNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // FlgDownloadForm
                    if(data.flgDlForm == 1)
                    {
                        // Only a value of exactly 1 gives true. Any other value, including 2 or a
                        // negative number, gives false, and the same rule applies to CtlPnlChk
                        // below.
                        _flgDownloadForm = true;
                    }
                    else
                    {
                        _flgDownloadForm = false;
                    }

                    // mnuControlPanelChecked
                    if(data.CtlPnlChk == 1)
                    {
                        _mnuControlPanelChecked = true;
                    }
                    else
                    {
                        _mnuControlPanelChecked = false;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvFlgDownloadNtyEvent()" + ex.Message);
                }
            }));
        }
        
        /// <summary>
        /// Applies an HDD command to the image area on the UI thread. Before the switch, a PLAY on
        /// a monitor whose `_LiveMonitorIPIdx` is not 0 stops all areas. Face frames may also be
        /// cleared first. Unlike the other handlers, the catch logs and then rethrows, so an error
        /// leaves the UI-thread delegate.
        /// </summary>
        public void SvHddCommandNtyEvent(SvHddCommandNtyData.CommandType type, SvHddCommandNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvHddCommandNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // For PLAY on a non-zero index, StopAllArea runs before StartPlay in the
                    // switch, so every area is stopped before the play starts.
                    if (_LiveMonitorIPIdx != 0 && type == SvHddCommandNtyData.CommandType.WM_HDD_C_PLAY)
                    {
                        uiaImageArea.StopAllArea();
                    }

                    // Three conditions must all hold: the faceMatching licence option, the
                    // face-operation permission category, and index 10. The clear is skipped while
                    // FaceDetectStartFlg is true, so the existing frames stay.
                    if (ConstantManager.OptionList.Contains(OptionFunction.faceMatching))
                    {
                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                        {
                            if (_LiveMonitorIdx == 10 && uiaImageArea.FaceDetectStartFlg == false)
                            {
                                uiaImageArea.ClearFaceFrame();
                            }
                        }
                    }

                    switch (type)
                    {
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_GOTO_LAST:       // 最新映像・最新ボタン
                            uiaImageArea.GoToLast();
                            // 動画再生中以外は、ストリーミングフラグを落とす
                            ClearStreamCheckedFlag();
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_BACK_FAST:       // 早戻しボタン
                            uiaImageArea.BackFastPlay();
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_BACK_SKIP:       // コマ戻しボタン
                            uiaImageArea.BackSkip();
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_BACK:            // 逆戻しボタン
                            uiaImageArea.BackPlay();
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_PLAY:            // 再生ボタン
                            uiaImageArea.StartPlay();
                            // The stream-checked flag is taken from the stream type the area
                            // reports after StartPlay has run, so the two calls must stay in this
                            // order.
                            this.SetStreamCheckedFlag(uiaImageArea.PlayStreamType);
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_SKIP:            // 送りボタン
                            uiaImageArea.Skip();
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_FAST:            // 早送りボタン
                            uiaImageArea.FastPlay();
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_BACKJUMP:        // ジャンプ（戻し）
                            // IParam is cast to int and turned into a time by
                            // ChangesCboJumpIntervalTextIntoTime. The same conversion feeds the
                            // forward jump under SPEED.
                            uiaImageArea.BackJump(ChangesCboJumpIntervalTextIntoTime((int)data.IParam));
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_BACK_FRAME:      // 逆コマ送りボタン
                            uiaImageArea.BackFramePlay();
                            // After stepping one frame back, face detection runs on the new frame
                            // under the same three face conditions as above. The forward frame
                            // step below behaves the same way.
                            if (ConstantManager.OptionList.Contains(OptionFunction.faceMatching))
                            {
                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                                {
                                    if (_LiveMonitorIdx == 10)
                                    {
                                        uiaImageArea.FaceDetect();
                                    }
                                }
                            }
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_PAUSE:           // 一時停止ボタン
                            // The pausing state of the selected area's equipment is read before
                            // Pause() changes it. This lets the face detection below be skipped
                            // when the area was not already paused.
                            bool flg_paused = uiaImageArea.CheckPlayStatusPausing(uiaImageArea.SelectAreaInfo.equipmentID);
                            uiaImageArea.Pause();
                            if (ConstantManager.OptionList.Contains(OptionFunction.faceMatching))
                            {
                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                                {
                                    if (_LiveMonitorIdx == 10 && !(flg_paused))
                                    {//初期一時停止時は、顔捜術処理をしない
                                        uiaImageArea.FaceDetect();
                                    }
                                }
                            }
                            break;

                        case SvHddCommandNtyData.CommandType.WM_HDD_C_STOP:            // 停止ボタン
                            uiaImageArea.StopPlay();
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_FRAME:           // コマ送りボタン
                            uiaImageArea.FramePlay();
                            if (ConstantManager.OptionList.Contains(OptionFunction.faceMatching))
                            {
                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                                {
                                    if (_LiveMonitorIdx == 10)
                                    {
                                        uiaImageArea.FaceDetect();
                                    }
                                }
                            }
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_SPEED:           // 変数送りボタン（送り）
                            // Forward jump, mirroring BACKJUMP: the IParam interval is converted
                            // to a time before Jump is called.
                            uiaImageArea.Jump(ChangesCboJumpIntervalTextIntoTime((int)data.IParam));
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_SPEEDUP_INTERVAL: // 高速
                            // The speed-up and speed-down commands pass IParam straight through as
                            // an int. No range check is made here.
                            uiaImageArea.SpeedupUpdateInterval((int)data.IParam);
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_SPEEDDOWN_INTERVAL: // 低速
                            uiaImageArea.SpeedDownUpdateInterval((int)data.IParam);
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_START_REC:       // 録画ボタン
                            uiaImageArea.RecordingStart();
                            break;
                        case SvHddCommandNtyData.CommandType.WM_HDD_C_STOP_REC:       // 録画ボタン
                            // Any command not listed, apart from the PLAY and face-frame steps
                            // already taken above, leaves the image area untouched.
                            uiaImageArea.RecordingStop();
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvHddCommandNtyEvent()" + ex.Message);
                    throw;
                }
            }));
        }

        /// <summary>
        /// Shows or hides camera information on the image area on the UI thread. It keeps the menu
        /// item's check mark set to the same value, so the two never disagree after a notification.
        /// </summary>
        public void SvCamDateChangeNtyEvent(SvCamDateChangeNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamDateChangeNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // ImageInformation
                    if (data.statusIndication == true)
                    {
                        uiaImageArea.ImageInformation = true;
                        mnuInfomationCameraToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        uiaImageArea.ImageInformation = false;
                        mnuInfomationCameraToolStripMenuItem.Checked = false;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamDateChangeNtyEvent()" + ex.Message);
                }
            }));
        
        }
        

        /// <summary>
        /// Unlike the handlers above, this body runs directly on the calling thread rather than
        /// being queued with BeginInvoke.
        /// </summary>
        public void SvAreaChangeNtyEvent()
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvAreaChangeNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                // The main monitor moves its selection to position 0 and marks a frame selected.
                // Any other monitor drops its selection instead.
                if (_LiveMonitorIPIdx == 0)
                {
                    // Main
                    uiaImageArea.SelectPositon = 0;
                    uiaImageArea.SelectFrame = true;
                }
                else
                {
                    // Sub
                    uiaImageArea.SelectFrame = false;
                }

                APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAreaChangeNtyEvent()" + ex.Message);
            }
        }
        
        /// <summary>
        /// Answers a PC/MOR mode query synchronously with a result object. Only the main monitor
        /// answers with result true.
        /// </summary>
        public SvJudgePcMorModeReqDataRes SvJudgePcMorModeReqEvent()
        {
            SvJudgePcMorModeReqDataRes res = new SvJudgePcMorModeReqDataRes();   // 結果格納用変数

            // result is set false before the try. On a non-main monitor, or when an exception is
            // caught, the caller gets result false and judgePcMor left at its default.
            res.result = false;

            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvJudgePcMorModeReqEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                // Only index 0 evaluates CheckPCMORAllAreaEnable across the areas. Other monitors
                // report failure without checking.
                if (_LiveMonitorIPIdx == 0)
                {
                    // Main
                    res.judgePcMor = uiaImageArea.CheckPCMORAllAreaEnable();

                    res.result = true;
                }
                else
                {
                    res.result = false;
                }

                APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvJudgePcMorModeReqEvent()" + ex.Message);
            }

            return res;
        }

        /// <summary>
        /// Stores the selected camera ID on the calling thread and ignores null data.
        /// </summary>
        public void SvSelectCamIdNtyEvent(SvSelectCamIdNtyData data)
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvSelectCamIdNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                if (data != null)
                {
                    // If Convert.ToInt32 throws, the catch logs it and `_selectCameraID` keeps its
                    // previous value.
                    _selectCameraID = Convert.ToInt32(data.cameraId);
                }

                APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvSelectCamIdNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// Forwards a preset-linkage request to the image area on the calling thread. Null data is
        /// ignored.
        /// </summary>
        public void SvPresetLinkageNtyEvent(SvPresetLinkageNtyData data)
        {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvPresetLinkageNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                if (data != null)
                {
                    // Get camera setting information 
                    int equipmentID = data.equipmentID;
                    int cameraID = data.cameraID;
                    int camerach = data.cameraCh;
                    int ptzPreset = data.ptzPreset;

                    // The image area receives the equipment ID, the camera channel and the preset
                    // number.
                    uiaImageArea.OperatesPresetLinkage(equipmentID, camerach, ptzPreset);
                }

                APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvPresetLinkageNtyEvent()" + ex.Message);
            }
        }
        
        /// <summary>
        /// Adjusts audio on the UI thread. Increment hands data.volume to AdjustedVolume, while Set
        /// assigns it to the Volume property. Any other VolumeType value does nothing.
        /// </summary>
        public void SvVolumeNtyEvent(SvVolumeNtyData.VolumeType type, SvVolumeNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvVolumeNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    switch (type)
                    {
                        case SvVolumeNtyData.VolumeType.Increment:           // 音量アップボタン
                            uiaImageArea.AdjustedVolume(data.volume);
                            break;

                        case SvVolumeNtyData.VolumeType.Set:                 // PlayerBarの音量コントローラーをマウスでドラッグ
                            uiaImageArea.Volume = data.volume;
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvVolumeNtyEvent()" + ex.Message);
                }
            }));
        }
        
        /// <summary>
        /// Moves the selection to the area showing the given camera, on the UI thread.
        /// </summary>
        public void SvChangeSelectAreaNtyEvent(SvChangeSelectAreaNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvChangeSelectAreaNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // エリアを選択する
                    if (data != null)
                    {
                        // 該当カメラが何エリアか探す
                        // あったらエリア移動
                        if (uiaImageArea.ChangeSelectArea(data.CameraID))
                        {
                            // The form is brought to the front only when ChangeSelectArea reports
                            // that it found and selected an area for the camera. For a camera that
                            // is not shown, focus stays where it was.
                            this.Activate();
                        }
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvChangeSelectAreaNtyEvent()" + ex.Message);
                }
            }));
        }
    }
}
