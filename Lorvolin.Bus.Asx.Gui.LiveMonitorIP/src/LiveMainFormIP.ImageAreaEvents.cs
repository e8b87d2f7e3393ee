/*
 * Handles the live form's image-area events: saving a snapshot, showing a still-error message,
 * printing, drag zoom, wheel zoom, click pan/tilt and area clicks. Each camera action passes a set
 * of gates before it calls the image-area control and writes an operation log. The gates are the
 * control-category permission, no running sequence, the electronic-zoom state, the monitor type
 * and the lineup code. Snapshot, error message and print disable the form around the work. Each of
 * these three sends enabledFlag false and then true to every client in ServerImpl.Clients on
 * background threads, and other handlers send popup or area-select notices the same way. A send
 * that throws is logged and the loop goes on to the next client.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMainFormIP
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region カメラ操作

        /// <summary>
        /// 静止画の保存を実行する
        /// </summary>
        private void ThreadSaveSnapshot()
        {
            // Focus is set before the form is disabled, and the lock notice runs on its own
            // thread, so the WCF calls to clients run alongside the save instead of ahead of it.
            this.Focus();
            Thread mgr = new Thread(
                  () =>
                  {
                      // Each client gets a new notification object, and the try/catch sits inside
                      // the loop, so one client that throws does not keep later clients from
                      // getting the flag.
                      foreach (IClient client in ServerImpl.Clients)
                      {
                          ClFormEnableSetNtyData nty = new ClFormEnableSetNtyData();
                          nty.enabledFlag = false;
                          try
                          {
                              client.ClFormEnableSetNty(nty);
                          }
                          catch (Exception ex)
                          {
                              APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] ThreadSaveSnapshot()" + ex.Message);
                          }
                      }
                  });
            mgr.Start();
            // Disabling the form blocks user input to it for the whole save, which runs
            // synchronously on the calling thread between the two Enabled assignments.
            Enabled = false;

            stillPicturePreservation();

                     // The form re-enables itself as soon as the save returns, while clients are
                     // re-enabled only after the lock thread ends, so a client can stay disabled a
                     // little longer than this form.
                     Enabled = true;
                     // The unlock notification is sent on a separate thread that first waits for
                     // the lock thread to finish, so a client receives enabledFlag=false before
                     // enabledFlag=true.
                     Thread mgr2 = new Thread(
                           () =>
                           {
                               mgr.Join();
                               foreach (IClient client in ServerImpl.Clients)
                               {
                                   ClFormEnableSetNtyData nty = new ClFormEnableSetNtyData();
                                   nty.enabledFlag = true;
                                   try
                                   {
                                       client.ClFormEnableSetNty(nty);
                                   }
                                   catch (Exception ex)
                                   {
                                       APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] ThreadSaveSnapshot()" + ex.Message);
                                   }
                               }
                           });
                     mgr2.Start();
        }

        private void msgTimerstillErrorMessage_Tick(object sender, EventArgs e)
        {

            // Stopping the timer first makes the tick run once per start, so stillErrorMessage is
            // not entered again by a later tick while it is still running.
            msgTimerstillErrorMessage.Stop();
            this.Focus();
            // Uses the same lock, run and unlock order as ThreadSaveSnapshot, here around
            // stillErrorMessage, and the log text names this handler so its failures can be told
            // apart.
            Thread mgr = new Thread(
                  () =>
                  {
                      foreach (IClient client in ServerImpl.Clients)
                      {
                          ClFormEnableSetNtyData nty = new ClFormEnableSetNtyData();
                          nty.enabledFlag = false;
                          try
                          {
                              client.ClFormEnableSetNty(nty);
                          }
                          catch (Exception ex)
                          {
                              APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] msgTimerstillErrorMessage_Tick()" + ex.Message);
                          }
                      }
                  });
            mgr.Start();
            Enabled = false;

            stillErrorMessage();
                     Enabled = true;
                     Thread mgr2 = new Thread(
                           () =>
                           {
                               mgr.Join();
                               foreach (IClient client in ServerImpl.Clients)
                               {
                                   ClFormEnableSetNtyData nty = new ClFormEnableSetNtyData();
                                   nty.enabledFlag = true;
                                   try
                                   {
                                       client.ClFormEnableSetNty(nty);
                                   }
                                   catch (Exception ex)
                                   {
                                       APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] msgTimerstillErrorMessage_Tick()" + ex.Message);
                                   }
                               }
                           });
                     mgr2.Start();
        }

        /// <summary>
        /// 印刷を実行する
        /// </summary>
        private void ThreadPrint()
        {
            // The whole sequence is posted to the form's UI thread with BeginInvoke, so
            // ThreadPrint returns at once and can be called from another thread, while Focus and
            // Enabled are still set on the thread that owns the form.
            this.BeginInvoke(new Action(
               () =>
               {
                   this.Focus();
                   Thread mgr = new Thread(
                         () =>
                         {
                             foreach (IClient client in ServerImpl.Clients)
                             {
                                 ClFormEnableSetNtyData nty = new ClFormEnableSetNtyData();
                                 nty.enabledFlag = false;
                                 try
                                 {
                                     client.ClFormEnableSetNty(nty);
                                 }
                                 catch (Exception ex)
                                 {
                                     APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] ThreadPrint()" + ex.Message);
                                 }
                             }
                         });
                   mgr.Start();
                   Enabled = false;

                   // imagePrint runs on the UI thread while the form is disabled, and the unlock
                   // broadcast again calls Join on the lock thread first.
                   imagePrint();
                            Enabled = true;
                            Thread mgr2 = new Thread(
                                  () =>
                                  {
                                      mgr.Join();
                                      foreach (IClient client in ServerImpl.Clients)
                                      {
                                          ClFormEnableSetNtyData nty = new ClFormEnableSetNtyData();
                                          nty.enabledFlag = true;
                                          try
                                          {
                                              client.ClFormEnableSetNty(nty);
                                          }
                                          catch (Exception ex)
                                          {
                                              APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] ThreadPrint()" + ex.Message);
                                          }
                                      }
                                  });
                            mgr2.Start();
               }
               ));
        }


        /// <summary>
        /// 選択エリア切り替え処理が開始される
        /// </summary>
        private void uiaImageArea_SelectAreaChanging(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// ドラッグズーム処理が開始される
        /// </summary>
        /// <param name="info"></param>
        private void uiaImageArea_DragAndZoom(ImageAreaUC.DragAndZoomInfo info)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.DEBUG, "★★★uiaImageArea_DragAndZoom()");

            // 可動カメラ または　電動式場合は動作させる
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && uiaImageArea.SelectAreaElectronicZoom == ImageAreaUC.ElectronicZoomType.OneTimes && uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.Normal && !uiaImageArea.Sequence)
            {

                // 対象がNVR or PC or Live + Operation 可能なとき
                if (
                    uiaImageArea.Monitor == AsLogicMain.AppType.NVR
                    || uiaImageArea.Monitor == AsLogicMain.AppType.PC
                    || uiaImageArea.GetLiveMonitorOperation() == true
                    )
                {
                    // ASM300POCは、カメラ操作を表示しない場合操作できない
                    if (
                        (int)ConstantManager.Lineup == 300 || 
                        ((int)ConstantManager.Lineup == 290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)
                        )
                    {
                        // Reached only when all of these hold: control permission is granted,
                        // electronic zoom is at one times, the area mode is Normal and no sequence
                        // is running. The monitor must also be NVR or PC or allow live operation,
                        // and the lineup must be 300, or 290 with ASM20PTZEnable nonzero. A failed
                        // test skips the zoom without any message; sx, sy, ex and ey are the drag
                        // rectangle from the control.
                        uiaImageArea.DragAndZoom(uiaImageArea.SelectPositon, info.sx, info.sy, info.ex, info.ey);
                        // The operation log is written only when the zoom was issued.
                        OperationLogWriterLap("OPE_LOG_CAM_DRAG_ZOOM", true, true, false);
                    }
                }
            }
            // The popup notice with Param 0 is sent whether or not the zoom ran, because it sits
            // outside every guard, and one notification object is shared by all clients in the
            // loop.
            Thread mgr = new Thread(
                 () =>
                 {
                        ClPopupNtyData nty = new ClPopupNtyData();
                        nty.Param = 0;
                        foreach (IClient client in ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClPopupNty(nty);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] uiaImageArea_DragAndZoom()" + ex.Message);
                            }
                        }
                 }
                 );
            mgr.Start();
            

        }

        /// <summary>
        /// 固定電子ズームのドラッグズーム処理が開始される
        /// </summary>
        /// <param name="info"></param>
        private void uiaImageArea_FixedDragAndZoom(ImageAreaUC.DragAndZoomInfo info)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.DEBUG, "★★★uiaImageArea_FixedDragAndZoom()");

            // 可動カメラ または　電動式場合は動作させる
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && !uiaImageArea.Sequence && (int)ConstantManager.Lineup == 300)
            {
                // This gate is narrower than the one in uiaImageArea_DragAndZoom: control
                // permission, no sequence and lineup 300 only. It has no monitor-type, zoom-type
                // or area-mode test.
                uiaImageArea.FixedDragAndZoom(uiaImageArea.SelectPositon, info.sx, info.sy, info.ex, info.ey);
                OperationLogWriterLap("OPE_LOG_CAM_DRAG_ZOOM", true, true, false);
            }
            // Sends the same popup notice as uiaImageArea_DragAndZoom, again regardless of whether
            // the fixed zoom ran.
            Thread mgr = new Thread(
            () =>
            {
                ClPopupNtyData nty = new ClPopupNtyData();
                nty.Param = 0;
                foreach (IClient client in ServerImpl.Clients)
                {
                    try
                    {
                        client.ClPopupNty(nty);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] uiaImageArea_FixedDragAndZoom()" + ex.Message);
                    }
                }
            }
            );
            mgr.Start();
            

        }

        /// <summary>
        /// マウスホイールイベント
        /// </summary>
        private void uiaImageArea_AreaMouseWheel(object sender, MouseEventArgs e)
        {
            // クロッピングの判定
            IVideoActiveX videoActiveX;
            // When cropping is active for the selected position, the wheel goes only to the
            // cropping component and the method returns, so none of the zoom branches below run.
            // The out parameter also supplies the videoActiveX used by the later branches.
            if (uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out videoActiveX))
            {
                // The video control is centered inside the image area, so half the size difference
                // is its offset, and mouse coordinates are shifted by it. Example: an area 800
                // wide and a control 640 wide give basex = 80, so a wheel at e.X = 100 reaches the
                // cropping component as 20.
                int basex = (uiaImageArea.Size.Width - videoActiveX.AxHost.Size.Width) / 2;
                int basey = (uiaImageArea.Size.Height - videoActiveX.AxHost.Size.Height) / 2;
                if (uiaImageArea.ImageInformation == true)
                {
                    basey += 8;     // 上にメッセージ表示を出している際、４：３アスペクト時に下端が切れてしまうにで補正
                }

                // e.Delta is passed on unchanged, and its sign carries the wheel direction.
                Lorvolin.Bus.Asx.Logic.Equipments.Common.CroppingComponent.Instance.MouseWheel(videoActiveX, e.X - basex, e.Y - basey, e.Delta);
                return;
            }
            // 可動カメラ または　電動式場合は動作させる
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && uiaImageArea.SelectAreaElectronicZoom == ImageAreaUC.ElectronicZoomType.OneTimes && !uiaImageArea.Sequence)
            {

                // 対象がNVR or PC or Live + Operation 可能なとき
                if (
                    uiaImageArea.Monitor == AsLogicMain.AppType.NVR
                    || uiaImageArea.Monitor == AsLogicMain.AppType.PC
                    || uiaImageArea.GetLiveMonitorOperation() == true
                    )
                {
                    // ASM300POCは、カメラ操作を表示しない場合操作できない
                    if (
                        (int)ConstantManager.Lineup == 300 || 
                        ((int)ConstantManager.Lineup == 290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)
                        )
                    {
                        if (videoActiveX != null)
                        {
                            if (videoActiveX.FixedEleZoomEnable == false)
                            {
                                // A positive delta zooms in, while zero or a negative delta zooms
                                // out. Each wheel event sends one zoom step followed at once by
                                // ZoomEnd, so one notch gives a short start and stop rather than a
                                // continuous zoom.
                                if (e.Delta > 0)
                                {
                                    uiaImageArea.OperatesCameraZoomPlus(uiaImageArea.SelectPositon);
                                    OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_PLUS", true, true, false);
                                }
                                else
                                {
                                    uiaImageArea.OperatesCameraZoomMinus(uiaImageArea.SelectPositon);
                                    OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_MINUS", true, true, false);
                                }
                                uiaImageArea.OperatesCameraZoomEnd(uiaImageArea.SelectPositon);
                            }
                        }
                    }
                }
            }
            // This branch is exclusive with the camera branch above because of FixedEleZoomEnable,
            // and it applies to lineup 300 only. Unlike the cropping path, it passes the raw e.X
            // and e.Y without the centering offset.
            if (videoActiveX != null)
            {
                if (videoActiveX.FixedEleZoomEnable)
                {
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && !uiaImageArea.Sequence)
                    {
                        //固定式電子ズーム
                        if ((int)ConstantManager.Lineup == 300)
                        {
                            uiaImageArea.EleZoomMouseWheel(uiaImageArea.SelectPositon, e.X, e.Y, e.Delta);
                            if (e.Delta > 0)
                            {
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_PLUS", true, true, false);
                            }
                            else
                            {
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_MINUS", true, true, false);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// エリアパンチルト処理が実行された
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void uiaImageArea_AreaPanTiltClick(object sender, ImageClickEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.DEBUG, "★★★uiaImageArea_AreaPanTiltClick()");
            // A direct cast: a sender of another type throws InvalidCastException before any
            // check, and a null sender gives null, which skips both branches below.
            IVideoActiveX videoActiveX = (IVideoActiveX)sender;
            // 可動カメラ または　電動式場合は動作させる
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && e.Button == MouseButtons.Left && uiaImageArea.SelectAreaElectronicZoom == ImageAreaUC.ElectronicZoomType.OneTimes && !uiaImageArea.Sequence)
            {

                // 対象がNVR or PC or Live + Operation 可能なとき
                if (
                    uiaImageArea.Monitor == AsLogicMain.AppType.NVR
                    || uiaImageArea.Monitor == AsLogicMain.AppType.PC
                    || uiaImageArea.GetLiveMonitorOperation() == true
                    )
                {
                    // ASM300POCは、カメラ操作を表示しない場合操作できない
                    if (
                        (int)ConstantManager.Lineup == 300 || 
                        ((int)ConstantManager.Lineup == 290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)
                        )
                    {
                        // Left button only, plus the same permission, zoom, sequence, monitor and
                        // lineup gates as the wheel handler, and only for controls without fixed
                        // electronic zoom.
                        if (videoActiveX != null)
                        {
                            if (videoActiveX.FixedEleZoomEnable == false)
                            {

                                try
                                {
                                    // Worked example with R = 32: a
                                    // click at e.X = 0 gives R, at 50 gives R - R*50/100, at 100
                                    // gives 0. Multiplication comes before the integer division,
                                    // so R*50 is computed first and the result truncates toward
                                    // zero.
                                    int panAngle = 32 - (32 * e.X / 100);
                                    // Tilt uses the same mapping on e.Y: e.Y = 25 gives 32 -
                                    // 800/100 = 24. Inputs above 100 give negative angles, for
                                    // example 150 gives -16.
                                    int tiltAngle = 32 - (32 * e.Y / 100);
                                    // The two angles are sent together with the click's original
                                    // and view coordinates.
                                    uiaImageArea.OperatesCameraPanTiltScreen(uiaImageArea.SelectPositon, panAngle, tiltAngle, e.orgX, e.orgY, e.viewX, e.viewY);
                                    OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
                                }
                                catch
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
            }

            // With fixed electronic zoom the click recenters the zoomed view at viewX, viewY. This
            // branch tests neither the permission, the mouse button nor the sequence state.
            if (videoActiveX != null)
            {
                if (videoActiveX.FixedEleZoomEnable)
                {
                    uiaImageArea.EleZoomClickCentering(e.viewX, e.viewY);
                    OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
                }
            }
        }


        #endregion


        /// <summary>
        /// 魚眼カメラの形表示時画面クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiaImageArea_AreaClick(object sender, EventArgs e)
        {
            // Only monitor indexes 10 and 11 are handled, and any other value makes the click do
            // nothing.
            if (_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11)
            {
                _fishEyeFormCloseCount = CheckDisplayFishEye(0);
                if (_LiveMonitorIdx == 10)
                {
                    // Only index 10 sends the selection to clients. The lambda reads
                    // _LiveMonitorIPIdx and SelectPositon when the thread runs, not at click time,
                    // so a change made in between is what clients receive.
                    Thread mgr2 = new Thread(
                     () =>
                     {
                         ClAreaSelectNtyData nty = new ClAreaSelectNtyData();
                         nty.liveMonitorIPIdx = _LiveMonitorIPIdx;
                         nty.selectPositon = uiaImageArea.SelectPositon;
                         foreach (IClient client in ServerImpl.Clients)
                         {
                             try
                             {
                                 client.ClAreaSelectNty(nty);
                             }
                             catch (Exception ex)
                             {
                                 APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] uiaImageArea_AreaClick()" + ex.Message);
                             }
                         }
                     }
                     );
                    mgr2.Start();
               }

                // Flags 0x0001 and 0x0002 are SWP_NOSIZE and SWP_NOMOVE, so the zero position and
                // size are ignored and only the z-order changes.
                SetWindowPos(this.Handle, HWND_TOPMOST, 0, 0, 0, 0, 0x0001 | 0x0002);

                if (uiaImageArea.SelectFrame == false)
                {
                    // In SequenceLive full-screen mode the frame stays unselected, but the debug
                    // line below is still written.
                    if (_fullScreenMode != ImageAreaUC.PlayStateType.SequenceLive)
                        {
                            uiaImageArea.SelectFrame = true;
                        }
                        APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainFormIP.uiaImageArea_AreaClick(selectframe=true)");
                    }
                // Clearing topmost right after setting it leaves the window raised without keeping
                // it pinned above other windows.
                SetWindowPos(this.Handle, HWND_NOTOPMOST, 0, 0, 0, 0, 0x0001 | 0x0002);
            }
        }



        private void uiaImageArea_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// アリア変更
        /// </summary>
        /// <param name="areMode"></param>
        private void uiaImageArea_AreaModeChange(ImageAreaUC.AreaModeType areMode)
        {
            
        }
    }
}
