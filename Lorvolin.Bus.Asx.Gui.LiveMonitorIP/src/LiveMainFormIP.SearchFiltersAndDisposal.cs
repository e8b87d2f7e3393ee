/*
 * Handles the live monitor form's context-menu actions, operation logging, mutex helpers, focus
 * and disposal. Several menu handlers set uiaImageArea.ParticularPersonMenuSelect to a mode
 * number, then call cmnFaceImageSelect_Click twice and reset the mode to 0 after each call.
 * Notices to connected clients (stream errors, cropping-area clicks, PC-MOR rectangle edits) go
 * through ServerImpl.Clients on a new thread, and a failing client is logged without stopping the
 * rest. The shared state _LiveMonitorIdx (Main or Full) picks the log form name and the stream
 * error type, and decides whether cropping-area clicks are broadcast. The audio stream menu items
 * are set so that exactly one of cmnStreamControl1 and cmnStreamControl2 is checked.
 */
#region Using

using System;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Lorvolin.Bus.Asx.Gui.GuiLib;

using Lorvolin.Bus.Asx.Logic.Equipments;
using AreaPlayMode = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;

#endregion
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region プライベートメソッド

        /// <summary>
        /// 操作ログを出力する
        /// </summary>
        /// <param name="logMasseg">操作ログID</param>
        /// <param name="equipment">機器ID</param>
        /// <param name="camera">カメラID</param>
        /// <param name="allInfo">全ての画像情報に出力するか？</param>
        private void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo)
        {
            // IDs start at 0, and 0 is what gets logged for any ID whose flag the caller leaves
            // false.
            int equipmentID = 0;
            int cameraID = 0;
            // The form name follows _LiveMonitorIdx: Full gives OPE_LOG_FORMNAME_FULLSCREEN, Main
            // gives OPE_LOG_FORMNAME_MAIN, and any other state logs with an empty name.
            string functionName = "";

            //メイン画面か全画面かを判定
            if (this._LiveMonitorIdx == (int)LiveMonitorState.EnumLiveMonitorState.Full)
            {
                functionName = "OPE_LOG_FORMNAME_FULLSCREEN";
            
            }else if (this._LiveMonitorIdx == (int)LiveMonitorState.EnumLiveMonitorState.Main)
            {
                functionName = "OPE_LOG_FORMNAME_MAIN";
            }else{
                functionName = "";
            }

            // With allInfo, one log entry is written per image in DisplayedImageInfoInfo, so an
            // empty list writes nothing. Without it, at most one entry is written, for the
            // selected area.
            if (allInfo)
            {
                foreach (ImageAreaUC.ImageInfo temp in uiaImageArea.DisplayedImageInfoInfo)
                {
                    // Reset on each pass so that an ID from an earlier image can't carry into an
                    // entry whose flag is off.
                    equipmentID = 0;
                    cameraID = 0;

                    if (equipment)
                    {
                        equipmentID = temp.equipmentID;
                    }

                    if (camera)
                    {
                        cameraID = temp.cameraID;
                    }

                    //端末IDをMainまたはFullに変更
                    OperationLogWriter.Write(logMasseg, equipmentID, cameraID, functionName);
                }
            }
            else
            {
                // Example: equipment true and camera false log the selected equipment ID with
                // camera 0. The entry is written even when that equipment ID is 0.
                if (equipment)
                {
                    equipmentID = this.uiaImageArea.SelectAreaInfo.equipmentID;
                }

                if (camera)
                {
                    cameraID = this.uiaImageArea.SelectAreaInfo.cameraID;
                    
                    //カメラが選択されてない場合はログを残さない
                    if(cameraID == 0)
                    {
                        // Only a requested camera ID of 0 suppresses the entry. The allInfo branch
                        // has no such check and logs images whose camera ID is 0.
                        return;    
                    }
                }
                
                //端末IDをMainまたはFullに変更
                OperationLogWriter.Write(logMasseg, equipmentID, cameraID, functionName);
            }
        }

        /// <summary>
        /// PopupMenu非表示時に画面の再描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPopUp_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Flags 0x0003 combine SWP_NOSIZE and SWP_NOMOVE, so the form keeps its size and
            // position and only moves to the top of the Z order before Refresh repaints it.
            SetWindowPos(this.Handle, HWND_TOP, 0, 0, 0, 0, 0x0003);
            this.Refresh();
        }

        /// <summary>
        /// 静止画要求待ちフラグをOFFにする
        /// </summary>
        private void EquipmentIDProcWaitFlgAllOff()
        {
            try
            {
                //静止画要求待ちフラグをOFFにする
                SharedMemoryComponent.EquipmentIDProcWaitFlgAllOff(this.m_memName);
            }
            catch (Exception ex)
            {
                APLog.Print("LiveMainForm", APLog.LogLevel.Error,
                    "EquipmentIDProcWaitFlgAllOff() ★Exception ex=" + ex.ToString());
                // The exception is logged here first. What follows is decided by ExceptionManager.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Mutexオブジェクトがシグナル状態になるまで待機する
        /// </summary>
        /// <param name="mutex">シグナル状態の確認対象となるMutexオブジェクト</param>
        /// <param name="timeout">待機時間（ミリ秒単位）</param>
        /// <returns>Mutexがシグナル状態になったか</returns>
        private static Boolean WaitMutex(Mutex mutex, int timeout)
        {
            try
            {
                // Returns true if the mutex is acquired within timeout milliseconds, and false
                // when the wait times out. Passing false for exitContext means no synchronization
                // context is left during the wait.
                return mutex.WaitOne(timeout, false);
            }
            catch (AbandonedMutexException exception)
            {
                // An abandoned mutex is still acquired by this thread when WaitOne throws, so
                // true is returned.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Error, exception.ToString());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mutexオブジェクトを解放する
        /// </summary>
        /// <param name="mutex">解放するMutexオブジェクト</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                // A null mutex is ignored. Only AbandonedMutexException is caught, so any other
                // exception from ReleaseMutex reaches the caller.
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException exception)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Error, exception.ToString()); 
            }
        }

        /// <summary>
        /// SDストリームエラー表示通知
        /// </summary>
        /// <param name="e"></param>
        public void SDStreamError(NetworkErrorEventArgs e)
        {

            // The event is copied into the notification data. The error time is sent as its GMT
            // value, with the time zone and summertime flag kept beside it.
            ClSdStreamErrorNtyData sdInfo = new ClSdStreamErrorNtyData();
            sdInfo.equipmentID = e.EquipmentId;
            sdInfo.cameraId = e.CameraId;
            sdInfo.messageID = e.MessageId;
            sdInfo.networkErrorInfo = (int)e.NetworkErrorInfo;
            sdInfo.occurTime = e.RiseNetworkErrorTime.Gmt;
            sdInfo.timeZone = e.RiseNetworkErrorTime.TimeZone;
            sdInfo.summertime = e.RiseNetworkErrorTime.Summertime;
            sdInfo.appExeState = e.ApplicationExecutionStatus;

            // The client fan-out runs on a new foreground thread so remote calls don't block the
            // UI thread; an exception from any client is logged and the remaining clients are
            // still notified. sdInfo is fully filled before the thread starts, and the thread
            // reads _LiveMonitorIdx when it runs, not when this method is called.
            Thread t = new Thread(() =>
                {
                    // Every state other than Full, not only Main, sends the Main error type.
                    if (this._LiveMonitorIdx == (int)LiveMonitorState.EnumLiveMonitorState.Full)
                    {
                        foreach (IClient client in ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClSdStreamErrorNty(sdInfo, ClSdStreamErrorNtyData.SdStreamErrType.Full);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SDStreamError()" + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        foreach (IClient client in ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClSdStreamErrorNty(sdInfo, ClSdStreamErrorNtyData.SdStreamErrType.Main);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SDStreamError()" + ex.Message);
                            }
                        }
                    }
                });
            t.Start();
        }
        
        /// <summary>
        /// PopupMenuの「クイック検索結果を表示」押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnParticularPersonQuickSearch_Click(object sender, EventArgs e)
        {
            // Logged at Error level as a trace marker for the menu click.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "★★★cmnParticularPersonQuickSearch_Click()");

            //「クイック登録」ではない。
            uiaImageArea.ParticularPersonMenuSelect = 1;

            // Trace: the first pass calls cmnFaceImageSelect_Click with mode 1 and then resets the
            // mode to 0. The second pass runs with mode 0. The filter handlers below follow the
            // same two-pass pattern with their own mode number.
            for (int i = 0; i < 2; i++)//直ちに,登録確認ダイアログを表示させるために
            {
                cmnFaceImageSelect_Click(null, null);
                uiaImageArea.ParticularPersonMenuSelect = 0;
            }
        }
        /// <summary>
        /// 「特定対象者」メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnParticularPersonSetFilter1_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "★★★cmnParticularPersonSetFilter1_Click()");

            //「クイック登録」ではない。
            uiaImageArea.ParticularPersonMenuSelect = 2;

            for (int i=0; i<2;i++)//直ちに,登録確認ダイアログを表示させるために
            {
                cmnFaceImageSelect_Click(null, null);
                uiaImageArea.ParticularPersonMenuSelect = 0;
            }
        }
        /// <summary>
        /// Same two-pass pattern as cmnParticularPersonSetFilter1_Click, with mode 3.
        /// </summary>
        private void cmnParticularPersonSetFilter2_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "★★★cmnParticularPersonSetFilter2_Click()");

            //「クイック登録」ではない。
            uiaImageArea.ParticularPersonMenuSelect = 3;

            //直ちに,登録確認ダイアログを表示させるために
            for (int i = 0; i < 2; i++)
            {
                cmnFaceImageSelect_Click(null, null);
                uiaImageArea.ParticularPersonMenuSelect = 0;
            }
        }

        /// <summary>
        /// 「類似検索」メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnFaceSearchSetFilter1_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "★★★cmnFaceSearchSetFilter1_Click()");

            //「クイック登録」ではない。
            uiaImageArea.ParticularPersonMenuSelect = 4;

            //直ちに,登録確認ダイアログを表示させるために
            for (int i=0; i<2;i++)
            {
                cmnFaceImageSelect_Click(null, null);
                uiaImageArea.ParticularPersonMenuSelect = 0;
            }
        }
        /// <summary>
        /// Same two-pass pattern, with mode 5 active only for the first call.
        /// </summary>
        private void cmnFaceSearchSetFilter2_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "★★★cmnFaceSearchSetFilter2_Click()");

            //「クイック登録」ではない。
            uiaImageArea.ParticularPersonMenuSelect = 5;

            for (int i=0; i<2;i++)
            {
                cmnFaceImageSelect_Click(null, null);
                uiaImageArea.ParticularPersonMenuSelect = 0;
            }
        }

        /// <summary>
        /// 「検索メニュー」選択処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnAlarmSearchSetFilter_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "★★★cmnAlarmSearchSetFilter()");

            // 0:未選択 1:ポップアップメニュー、2：特定対象者設定1(複数選択)、3：特定対象者設定2(単独選択)  4：類似検索1(単一)  5：類似検索2(複数)
            //単独選択を意味する
            uiaImageArea.ParticularPersonMenuSelect = 6;

            // Mode 6 is not in the 0 to 5 list above. As in the other handlers, it is active only
            // for the first call and reset to 0 before the second.
            for (int i = 0; i < 2; i++)
            {
                cmnFaceImageSelect_Click(null, null);
                uiaImageArea.ParticularPersonMenuSelect = 0;
            }
        }

        /// <summary>
        /// コンテキストメニューの「枠を表示」クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnCroppingRectDisplayMode_CheckedChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns Checked true into 1 and false into 0 for
            // ChangeCroppingRectDisplayMode.
            int checkbox = Convert.ToInt32(cmnCroppingRectDisplayMode.Checked);

            uiaImageArea.ChangeCroppingRectDisplayMode(checkbox);
        }

        /// <summary>
        /// メイン画面または全画面の場合、切り出し領域のクリックを全キュービクルに通知する
        /// </summary>
        private void SetPopupBringToFront()
        {
            // Returns without notifying anyone when the form is in neither the Main nor the Full
            // state.
            if (this._LiveMonitorIdx != (int)LiveMonitorState.EnumLiveMonitorState.Main && this._LiveMonitorIdx != (int)LiveMonitorState.EnumLiveMonitorState.Full)
            {
                return;
            }
            // Same fan-out as SDStreamError: a new thread calls each client, and a failure from
            // one client is logged without stopping the others.
            Thread t = new Thread(() =>
            {
                foreach (IClient client in ServerImpl.Clients)
                {
                    try
                    {
                        client.ClCroppingAreaClickNty();
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SetPopupBringToFront()" + ex.Message);
                    }
                }
            });
            t.Start();
        }

        /// <summary>
        /// コンテキストメニューの「回転体補正調整」クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnPcMorRectEdit_Click(object sender, EventArgs e) // 【回転体補正調整】
        {
            int cameraIdx = 0;
            //座標情報からIndex値を取得
            IVideoActiveX activeX;
            // The null check below handles the case where no IVideoActiveX comes back for the
            // selected position.
            uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out activeX);

            //PC-MOR起動準備
            if (activeX != null && activeX.PcMorEnable)
            {
                //PC-MOR起動処理
                 PCMORComponent.Instance.StartPCMOR(activeX, activeX.CameraId, false, uiaImageArea.ImageCount);

                // FishEyeDecodeEnabled follows DistortionCorrectionEnable as 1 or 0.
                if (activeX.DistortionCorrectionEnable)
                {
                    activeX.FishEyeDecodeEnabled = 1;
                }
                else
                {
                    activeX.FishEyeDecodeEnabled = 0;
                }
            }
            // PCMORにSetImageImplで画像が設定されるまで待つ
            // SetImageImpl()の前にFishEyeDecodeEnabledを変えないと頭の方の画像が小さい歪んだ画像になる
            Thread.Sleep(PCMORComponent.Instance.PC_MOR_GET_IMAGE_WAIT_TIME);
            // The sleep above and the steps below run whether or not PC-MOR was started. The image
            // and camera ID are read before cmnClear_Click, so SendSnapShot gets values taken
            // before the clear.
            VideoImage videoImage = uiaImageArea.GetVideoDecodeImage(uiaImageArea.SelectPositon);
            cameraIdx = uiaImageArea.SelectAreaInfo.cameraID;
            SendMorRectEditPrevAreaMode();
            cmnClear_Click(null, null);
            uiaImageArea.SendSnapShot(videoImage, cameraIdx);
        }

        /// <summary>
        /// 回転体補正の矩形調整をPREV枠PlayIns変更中に行われているか全キュービクル通知する
        /// </summary>
        private void SendMorRectEditPrevAreaMode()
        {
            // The broadcast is started from cmnPcMorRectEdit_Click before cmnClear_Click, and
            // nothing waits for it. Clients may therefore be notified after the snapshot has been
            // sent.
            Thread t = new Thread(() =>
            {
                foreach (IClient client in ServerImpl.Clients)
                {
                    try
                    {
                        client.ClMorRectEditPrevAreaModeNty();
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SendMorRectEditPrevAreaMode()" + ex.Message);
                    }
                }
            });
            t.Start();
        }

        #endregion

        /// <summary>
        /// 音声再生状態です(2150)
        /// </summary>
        private void ClearStreamCheckedFlag()
        {
            bool isAudioOn = false;
            // Example: in Live mode Stream1 is checked whatever PlayStreamMode is. Outside Live,
            // PlayStreamMode 1 checks Stream2, and any other value checks Stream1.
            if (this.uiaImageArea.AreaMode != AreaPlayMode.Live && 
                Lorvolin.Bus.Asx.Gui.LiveMonitorIP.SettingData.Instance.PlayStreamMode == 1) //Preview && Audio ON
            {
                isAudioOn = true;
            }
            cmnStreamControl1.Checked = !isAudioOn;
            cmnStreamControl2.Checked = isAudioOn;
        }

        /// <summary>
        /// 音声再生状態です(2150)
        /// </summary>
        private void SetStreamCheckedFlag(int stream)
        {
            // Only Stream2 checks the second item. Every other stream value checks the first, so
            // exactly one item is checked.
            bool isAudioOn = stream == (int)LiveMonitorState.Stream.Stream2 ? true : false;
            cmnStreamControl1.Checked = !isAudioOn;
            cmnStreamControl2.Checked = isAudioOn;
        }

        /// <summary>
        /// フォーカスを設定する
        /// </summary>
        /// <returns></returns>
        public bool Focus()
        {
            // Off the UI thread, Invoke runs Focus on the UI thread, blocks until it returns and
            // unboxes the bool result. On the UI thread, base.Focus is called directly.
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new DelegateFocus(Focus));
            }
            else
            {
                return base.Focus();
            }
        }
        
        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">解放する場合はtrue、それ以外でfalse</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true, which is an explicit
            // dispose and not a finalizer call. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
