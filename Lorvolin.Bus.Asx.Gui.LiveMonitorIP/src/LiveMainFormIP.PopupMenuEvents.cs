/*
 * Relays live monitor menu choices to every monitor client held in the static ServerImpl.Clients
 * list of the WCF live server. Many handlers build a notification data object carrying a flag or
 * number, then call one notify method on each client inside its own try/catch, so a failing client
 * is logged and the loop moves on. Several of them do this on a newly started thread, while the
 * alarm reset, screen clear, full screen and AVMD frame handlers call the clients directly on the
 * UI thread. Some handlers first update the uiaImageArea control or write an operation log entry.
 * The flags m_parentMessage, _firstAvmdFrame and _firstAvmdTraceLine, when set, make their
 * handlers skip all notification. Separately, the resize handler refits the image area and its
 * overlays, and a timer handler forces a garbage collection and logs memory and GUI resource
 * counts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ServiceModel;
using System.Threading;

using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Fw = Lorvolin.Bus.Asx.FW;
using Eq = Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP {
    /// <summary>
    /// ライブ画面画面全体ContainerForm
    /// </summary>
    public partial class LiveMainFormIP : Form {

        #region Methods
        #region Event
        /// <summary>
        /// シーケンス表示メニューを押下したときの処理
        /// </summary>
        /// <param name="sender">イベント発火オブジェクト</param>
        /// <param name="e">イベント発火時引数</param>
        private void mnuSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //シーケンスListMenuItem
            string controlText = Text;

            // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
            if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
            {
                controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
            }
            else
            {
                controlText = controlText.Substring(0, controlText.IndexOf("("));
            }

            // The sender must be a SequenceListMenuItem, or this cast throws InvalidCastException
            // before any thread starts. The item is kept in the form field because the thread
            // below reads SequenceSeq from that field when it runs, not from a copy taken here.
            _sequenceListMenuItem = (SequenceListMenuItem)sender;

            // The notification runs on its own thread so the UI thread does not wait on a WCF call
            // to each monitor client. An exception thrown by a client call is caught and logged on
            // this thread, and the remaining clients are still notified.
            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                // One data object is built per click, and the same instance is passed to every
                // client together with SequenceType.None.
                ClSequenceNtyData clSequenceNtyData = new ClSequenceNtyData();
                // The number comes from the clicked list item, so each entry in the sequence list
                // sends its own SequenceSeq value.
                clSequenceNtyData.SequenceSeq = _sequenceListMenuItem.SequenceSeq;

                // With no registered clients the loop body never runs and the thread ends at once.
                foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                {
                    try
                    {
                        client.ClSequenceNty(clSequenceNtyData, ClSequenceNtyData.SequenceType.None);
                    }
                    catch (Exception ex)
                    {
                        // Only ex.Message goes to the TRACE log, so the stack trace of a failed
                        // call is not kept.
                        Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuSequenceToolStripMenuItem_Click() ClSequenceNty failed: " + ex.Message);
                    }
                }
            });

            // New Thread objects are foreground threads by default, so the process does not exit
            // until this loop over the clients has finished. The handler itself returns as soon as
            // Start is called.
            th.Start();
        }
        /// <summary> シーケンス表示メニューを押下したときの処理 </summary>
        private void mnuSequenceStartStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The entry is traced before any other work, so the log shows the click even if a
            // later step throws.
            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuSequenceStartStopToolStripMenuItem_Click()");
            //シーケンスListMenuItem
            string controlText = Text;

            // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
            if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
            {
                controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
            }
            else
            {
                controlText = controlText.Substring(0, controlText.IndexOf("("));
            }

            // tmrSequenceEnabled decides which SequenceSeq value is sent with
            // SequenceType.STArt_STop: 1 when it is true and 0 when it is false. This handler only
            // reads the flag and never changes it.
            if (tmrSequenceEnabled)
            {
                // The two branches differ only in the number written to SequenceSeq. Each branch
                // builds its data object inside its own thread.
                System.Threading.Thread th = new System.Threading.Thread(() =>
                {
                    ClSequenceNtyData clSequenceNtyData = new ClSequenceNtyData();
                    // Here SequenceSeq carries the fixed value 1 paired with STArt_STop, rather
                    // than a list item's sequence number as in the handler above.
                    clSequenceNtyData.SequenceSeq = 1;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClSequenceNty(clSequenceNtyData, ClSequenceNtyData.SequenceType.STArt_STop);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuSequenceStartStopToolStripMenuItem_Click()" + ex.Message);
                        }
                    }
                });

                th.Start();
            }
            else
            {
                System.Threading.Thread th = new System.Threading.Thread(() =>
                {
                    ClSequenceNtyData clSequenceNtyData = new ClSequenceNtyData();
                    // A client receives the same STArt_STop type in both branches and can tell
                    // them apart only by this 0 or the 1 above.
                    clSequenceNtyData.SequenceSeq = 0;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClSequenceNty(clSequenceNtyData, ClSequenceNtyData.SequenceType.STArt_STop);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuSequenceStartStopToolStripMenuItem_Click()" + ex.Message);
                        }
                    }
                });

                th.Start();
            }
        }
        /// <summary>
        /// ひょうしょうえいぞう「グループ」メニューを押下したときの処理
        /// </summary>
        private void mnuInfomationGroupToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // The trace is written before the m_parentMessage check, so the log also records
            // changes that are then ignored.
            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuInfomationGroupToolStripMenuItem_CheckStateChanged()");
            // OEMではLiveFormIPの新規オブジェクト生成時にCheckedChangedイベントを発生させておきたくないので、
            // イベントが操作で発生した物かどうか判断する必要あり。プロパティは余分なの作りたくないので、
            // そのルーチンは使わず、単純フラグで管理。
            if (m_parentMessage) {
                return;
            }

            //シーケンスListMenuItem
            string controlText = Text;

            // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
            if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
            {
                controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
            }
            else
            {
                controlText = controlText.Substring(0, controlText.IndexOf("("));
            }

            // Checked is read on the UI thread to pick the branch. Each thread then carries a
            // literal true or false, so toggling again before the thread runs cannot change what
            // that thread sends.
            if (mnuInfomationGroupToolStripMenuItem.Checked)
            {
                System.Threading.Thread th = new System.Threading.Thread(() =>
                {
                    ClMoniVisibleNtyData clMoniVisibleNtyData = new ClMoniVisibleNtyData();
                    // visibleFlg mirrors the menu state, and the VisibleType passed alongside it,
                    // here Group, tells the client which item the flag applies to.
                    clMoniVisibleNtyData.visibleFlg = true;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClMoniVisibleNty(clMoniVisibleNtyData, ClMoniVisibleNtyData.VisibleType.Group);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuInfomationGroupToolStripMenuItem_CheckStateChanged()" + ex.Message);
                        }
                    }
                });

                th.Start();
            }
            else
            {
                System.Threading.Thread th = new System.Threading.Thread(() =>
                {
                    ClMoniVisibleNtyData clMoniVisibleNtyData = new ClMoniVisibleNtyData();
                    clMoniVisibleNtyData.visibleFlg = false;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClMoniVisibleNty(clMoniVisibleNtyData, ClMoniVisibleNtyData.VisibleType.Group);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuInfomationGroupToolStripMenuItem_CheckStateChanged()" + ex.Message);
                        }
                    }
                });

                th.Start();
            }
        }
        /// <summary>
        /// ひょうしょうえいぞう「カメラ」メニューを押下したときの処理
        /// </summary>
        private void mnuInfomationCameraToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuInfomationCameraToolStripMenuItem_CheckStateChanged()");
            // OEMではLiveFormIPの新規オブジェクト生成時にCheckedChangedイベントを発生させておきたくないので、
            // イベントが操作で発生した物かどうか判断する必要あり。プロパティは余分なの作りたくないので、
            // そのルーチンは使わず、単純フラグで管理。
            if (m_parentMessage) {
                // This is the same guard as for the group item. With m_parentMessage set, neither
                // uiaImageArea nor the clients are updated.
                return;
            }

            //シーケンスListMenuItem
            string controlText = Text;
            
            // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
            if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
            {
                controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
            }
            else
            {
                controlText = controlText.Substring(0, controlText.IndexOf("("));
            }

            // Unlike the group item, the camera item also changes the local image area before
            // notifying the clients.
            if (mnuInfomationCameraToolStripMenuItem.Checked)
            {
                // ImageInformation is set on the UI thread, outside the worker thread, because
                // uiaImageArea is a control of this form. The local view therefore changes even if
                // every client call fails.
                uiaImageArea.ImageInformation = true;

                System.Threading.Thread th = new System.Threading.Thread(() =>
                {
                    ClMoniVisibleNtyData clMoniVisibleNtyData = new ClMoniVisibleNtyData();
                    clMoniVisibleNtyData.visibleFlg = true;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClMoniVisibleNty(clMoniVisibleNtyData, ClMoniVisibleNtyData.VisibleType.Camera);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuInfomationCameraToolStripMenuItem_CheckStateChanged()" + ex.Message);
                        }
                    }
                });

                th.Start();
            }
            else
            {
                // The flag is cleared before the thread starts, in the same order as in the
                // checked branch.
                uiaImageArea.ImageInformation = false;

                System.Threading.Thread th = new System.Threading.Thread(() =>
                {
                    ClMoniVisibleNtyData clMoniVisibleNtyData = new ClMoniVisibleNtyData();
                    clMoniVisibleNtyData.visibleFlg = false;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClMoniVisibleNty(clMoniVisibleNtyData, ClMoniVisibleNtyData.VisibleType.Camera);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuInfomationCameraToolStripMenuItem_CheckStateChanged()" + ex.Message);
                        }
                    }
                });

                th.Start();
            }
        }
        /// <summary>
        /// 表示項目：グループの文字列を切り替えます
        /// </summary>
        private void mnuInfomationGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the operation log is written here. The clients are notified from
            // mnuInfomationGroupToolStripMenuItem_CheckStateChanged. The ON or OFF key follows
            // Checked as it reads when Click is raised.
            if (mnuInfomationGroupToolStripMenuItem.Checked)
            {
                // Every operation log call in this file passes the same two zeros and
                // OPELOG_FORM_LIVE; only the key string changes.
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_GROUP_ON", 0, 0, OPELOG_FORM_LIVE);
            }
            else
            {
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_GROUP_OFF", 0, 0, OPELOG_FORM_LIVE);
            }
        }
        /// <summary>
        /// 表示項目：カメラの文字列を切り替えます
        /// </summary>
        private void mnuInfomationCameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This follows the same split as the group item: Click logs the ON or OFF operation,
            // and the camera CheckStateChanged handler updates uiaImageArea and the clients. The
            // m_parentMessage guard exists only in that handler, so this log entry is written
            // whether or not the flag is set.
            if (mnuInfomationCameraToolStripMenuItem.Checked)
            {
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_CAMERA_ON", 0, 0, OPELOG_FORM_LIVE);
            }
            else
            {
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_CAMERA_OFF", 0, 0, OPELOG_FORM_LIVE);
            }
        }
        /// <summary>
        /// 【右クリック】全画面に表示
        /// </summary>
        private void mnuAllScreenToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 全画面解除メニュー
        /// </summary>
        private void mnuAlarmModeCancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //シーケンスListMenuItem
            string controlText = Text;

            // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
            if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
            {
                controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
            }
            else
            {
                controlText = controlText.Substring(0, controlText.IndexOf("("));
            }

            // This loop runs on the UI thread, so the handler returns only after ClAlarmResetNty
            // has returned or thrown for each client in turn.
            foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
            {
                try
                {
                    // The call takes no data, so every client gets the same parameterless request.
                    client.ClAlarmResetNty();
                }
                catch (Exception ex)
                {
                    Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAlarmModeCancelToolStripMenuItem_Click()" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 全画面表示
        /// </summary>
        private void mnuAllScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //シーケンスListMenuItem
            string controlText = Text;

            // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
            if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
            {
                controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
            }
            else
            {
                controlText = controlText.Substring(0, controlText.IndexOf("("));
            }

            // ★20120702_機能追加_フルスクリーン（IP版）★

            // CT290の場合は
            // 起動時に入っていた情報が残って心配なので、一回全画面モードを抜ける

            // 全画面表示の状態の確認
            if (Fw.Common.ConstantManager.Lineup == Fw.Common.ConstantManager.LINEUPS.CT290)
            {
                // On the CT290 lineup, mnuFullScreenToolStripMenuItem is flipped before the sender
                // is examined. For example, if that item is unchecked it becomes checked, and if
                // it is also the sender, menuItem.Checked below reads true and the full screen
                // branch runs. The flip happens even when the method later returns because the
                // sender is not a ToolStripMenuItem.
                if (mnuFullScreenToolStripMenuItem.Checked)
                {
                    mnuFullScreenToolStripMenuItem.Checked = false;
                }
                else
                {
                    mnuFullScreenToolStripMenuItem.Checked = true;
                }
            }

            // The as cast yields null for any sender that is not a ToolStripMenuItem, and the
            // method then returns without logging or notifying.
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null)
            {
                return;
            }

            // The sender's own Checked state, not a stored field, decides the direction. Whichever
            // ToolStripMenuItem raised the click therefore chooses between entering and leaving
            // full screen.
            if (menuItem.Checked)
            {
                #region 全画面
                // The operation log is written once per click, before the client loop. It appears
                // even when no client is registered or every call fails.
                OperationLogWriter.Write("OPE_LOG_LIVE_FULL_SCREEN", 0, 0, OPELOG_FORM_LIVE);

                ClFullScreenNtyData clFullScreenNtyData = new ClFullScreenNtyData();
                // fullScreenFlg is true here and false in the else branch. The data type and the
                // client method are the same in both branches.
                clFullScreenNtyData.fullScreenFlg = true;

                // Like the alarm reset loop, this runs on the UI thread and calls each client in
                // turn.
                foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                {
                    try
                    {
                        client.ClFullScreenNty(clFullScreenNtyData);
                    }
                    catch (Exception ex)
                    {
                        Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAllScreenToolStripMenuItem_Click()" + ex.Message);
                    }
                }
                #endregion
            }
            else
            {
                #region 全画面解除
                // Leaving full screen writes its own OFF key, again before the clients are called.
                OperationLogWriter.Write("OPE_LOG_LIVE_FULL_SCREEN_OFF", 0, 0, OPELOG_FORM_LIVE);

                ClFullScreenNtyData clFullScreenNtyData = new ClFullScreenNtyData();
                clFullScreenNtyData.fullScreenFlg = false;

                foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                {
                    try
                    {
                        client.ClFullScreenNty(clFullScreenNtyData);
                    }
                    catch (Exception ex)
                    {
                        Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAllScreenToolStripMenuItem_Click()" + ex.Message);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 画面クリアメニュー
        /// </summary>
        private void mnuAllScreenClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //シーケンスListMenuItem
            string controlText = Text;

            // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
            if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
            {
                controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
            }
            else
            {
                controlText = controlText.Substring(0, controlText.IndexOf("("));
            }

            // No local control is changed in this handler. Only the clients receive ClVideoOffNty,
            // one after another on the UI thread.
            foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
            {
                try
                {
                    client.ClVideoOffNty();
                }
                catch (Exception ex)
                {
                    Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAllScreenClearToolStripMenuItem_Click()" + ex.Message);
                }
            }
        }
        /// <summary>
        /// アプリケーションの終了メニューを押下したときの処理
        /// </summary>
        private void mnuEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The handler traces, then closes. Unlike the close and exit menu items, it sends no
            // client notification.
            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuEndToolStripMenuItem_Click()");

            #region 閉じる
            // Close raises the form's closing events, where a handler can still cancel the close.
            Close();
            #endregion
        }
        /// <summary>
        /// 閉じるメニューを押下したときの処理
        /// </summary>
        private void mnuCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuCloseToolStripMenuItem_Click()");
            // The clients are told to close their sequence on a separate thread, while the full
            // screen reset below runs on the UI thread right after Start. The two can therefore
            // overlap in either order.
            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                {
                    try
                    {
                        client.ClSequenceCloseNty();
                    }
                    catch (Exception ex)
                    {
                        Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuCloseToolStripMenuItem_Click()" + ex.Message);
                    }
                }
            });

            th.Start();
            // 全画面表示ならば解除する
            if (_LiveMonitorIdx == 10)
            {
                // This block runs only when _LiveMonitorIdx equals 10. CT290 clears
                // mnuFullScreenToolStripMenuItem, and other lineups clear
                // cmnAllScreenStripMenuItem. Setting Checked to false raises the item's change
                // events only when it was true, so nothing further happens if it is already off.
                if (Fw.Common.ConstantManager.Lineup == Fw.Common.ConstantManager.LINEUPS.CT290)
                {
                    mnuFullScreenToolStripMenuItem.Checked = false;
                }
                else
                {
                    cmnAllScreenStripMenuItem.Checked = false;
                }

            }
        }
        /// <summary>
        /// 終了メニューを押下したときの処理
        /// </summary>
        private void mnuExitToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuCloseToolStripMenuItem_Click()");
            // Only ClMainExitNty is sent. This handler neither closes this form nor waits for the
            // clients, and it returns once the thread is started.
            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                {
                    try
                    {
                        client.ClMainExitNty();
                    }
                    catch (Exception ex)
                    {
                        Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuExitToolStripMenuItem_Click()" + ex.Message);
                    }
                }
            });

            th.Start();
        }
        /// <summary>
        /// フォームがリサイズされたときの処理
        /// </summary>
        private void LiveMainFormIP_Resize(object sender, EventArgs e)
        {
            // 画像表示エリアの位置を左上にセットする
            uiaImageArea.Location = new Point(0, 0);

            // 画像表示エリアサイズをフォームの内部サイズにセットする
            uiaImageArea.Size = new Size(ClientRectangle.Size.Width, ClientRectangle.Size.Height);


            // 顔検出機能利用可能かどうか
            if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_FACE_DETECT) &&
                Fw.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) && _LiveMonitorIdx == 10 &&
                uiaImageArea.FaceDetectStartFlg == false)
            {
                // サイズを変更した時、顔枠が残ったままになるのを防止する
                uiaImageArea.ClearFaceFrameForResize();
            }


            // サイズ変更後、音声取り込み中アイコンが存在している場合はアイコン表示を再度更新する
            if (uiaImageArea.CheckExtractionAudioIconMode())
            {
                // 音声取り込みモード（WindowsMessageHook）の実行を行う
                uiaImageArea.SetExtractionAudioMode(true);
            }

            // サイズ変更後、表示倍率枠の座標を自動補正する

            Eq.IVideoActiveX videoActiveX;           // 操作中のビデオを取得する
            // The && reads videoActiveX only after CheckCroppingAreaEnable has assigned it through
            // out. Both a true result and a non-null video for the selected position are required.
            // The cropping area is then rebuilt with the component's current CroppingMode passed
            // back, so the mode itself stays the same across the resize.
            if (uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out videoActiveX) && videoActiveX != null)
            {
                // 倍率の設定
                CroppingComponent.Instance.CreateCroppingArea(videoActiveX,
                                                              CroppingComponent.Instance.CroppingMode);
            }
        }
        #region ▼▼▼ リソース不足による画面消え対応 ▼▼▼
        /// <summary>
        /// This handles the Elapsed event of a System.Timers.Timer, which is raised on a
        /// thread-pool thread when no SynchronizingObject is set. The handler touches no controls,
        /// only the GC and the log.
        /// </summary>
        private void _releaseMemorytimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // GetTotalMemory(false) reads the managed heap size without collecting first, so this
            // is the size before the forced collection.
            Fw.APLogLib.APLog.Print("LiveMonitorMEMORY", Fw.APLogLib.APLog.LogLevel.INFO, "★ReleaseMemory Before= " + GC.GetTotalMemory(false));

            // GC.Collect() forces a blocking collection of all generations and reclaims only
            // managed memory. For example, Before= 80000000 and After= 52000000 in the log mean
            // about 28 MB of managed objects were freed by this call.
            GC.Collect();

            Fw.APLogLib.APLog.Print("LiveMonitorMEMORY", Fw.APLogLib.APLog.LogLevel.INFO, "☆ReleaseMemory After= " + GC.GetTotalMemory(false));

            // The two counts are read after the collection and logged together under a separate
            // LiveMonitorResource category, so memory and resource figures can be filtered apart.
            int ngdi = GetGuiResourcesGDICount();
            int nUser = GetGuiResourcesUserCount();

            Fw.APLogLib.APLog.Print("LiveMonitorResource", Fw.APLogLib.APLog.LogLevel.INFO, "■GDI Resource:" + ngdi + " ■USER Resource:" + nUser);
        }
        #endregion

        /// <summary>
        /// AVMD枠表示切替ボタン押下
        /// </summary>
        private void mnuAvmdFrame_CheckedChanged(object sender, EventArgs e)
        {
            // While _firstAvmdFrame is true, the whole handler is skipped: no log entry, no client
            // call and no change to mnuAvmdFrame2. Checked changes made while the flag is set
            // therefore reach no client.
            if (!_firstAvmdFrame)
            {
                Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuAvmdFrame_CheckedChanged");
                //シーケンスListMenuItem
                string controlText = Text;

                // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
                if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
                {
                    controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
                }
                else
                {
                    controlText = controlText.Substring(0, controlText.IndexOf("("));
                }

                // Param encodes the frame choice: 1 for this item, 2 for mnuAvmdFrame2, and 0 when
                // either item is unchecked.
                if (mnuAvmdFrame.Checked)
                {
                    ClAVMDFrameVisibleNtyData clAVMDFrameVisibleNtyData = new ClAVMDFrameVisibleNtyData();
                    clAVMDFrameVisibleNtyData.Param = 1;

                    // This loop runs on the UI thread, so the operation log and the clearing of
                    // mnuAvmdFrame2 below happen only after every client call has returned or
                    // failed.
                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClAVMDFrameVisibleNty(clAVMDFrameVisibleNtyData);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAvmdFrame_CheckedChanged()" + ex.Message);
                        }
                    }

                    // The log is written after the clients are called. Both frame items share
                    // OPE_LOG_AVMD_NOT_FRAME for the off case.
                    OperationLogWriter.Write("OPE_LOG_AVMD_FRAME", 0, 0, OPELOG_FORM_LIVE);

                    // The two frame items are kept exclusive. The partner's handler is detached
                    // before its Checked is cleared; otherwise clearing it would run
                    // mnuAvmdFrame2_CheckedChanged, whose unchecked branch sends Param 0 and
                    // undoes the 1 just sent. For example, with frame2 on, checking this item
                    // sends 1, clears frame2 silently, and the clients keep 1.
                    mnuAvmdFrame2.CheckedChanged -= mnuAvmdFrame2_CheckedChanged;
                    mnuAvmdFrame2.Checked = false;
                    // The cleared state of mnuAvmdFrame2 is written to the AVMD log, so the forced
                    // change shows there even though its own handler did not run.
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.PrintEx("AVMD情報変更", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "mnuAvmdFrame2 = " + mnuAvmdFrame2.Checked.ToString());
                    // The handler is attached again at once, so later user clicks on mnuAvmdFrame2
                    // are handled normally. The -= and += must stay paired, or that item stops
                    // notifying or notifies twice.
                    mnuAvmdFrame2.CheckedChanged += new EventHandler(mnuAvmdFrame2_CheckedChanged);
                }
                else
                {
                    // Unchecking sends Param 0 and does not touch mnuAvmdFrame2.
                    ClAVMDFrameVisibleNtyData clAVMDFrameVisibleNtyData = new ClAVMDFrameVisibleNtyData();
                    clAVMDFrameVisibleNtyData.Param = 0;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClAVMDFrameVisibleNty(clAVMDFrameVisibleNtyData);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAvmdFrame_CheckedChanged()" + ex.Message);
                        }
                    }

                    OperationLogWriter.Write("OPE_LOG_AVMD_NOT_FRAME", 0, 0, OPELOG_FORM_LIVE);
                }
            }
        }
        /// <summary>
        /// This mirrors mnuAvmdFrame_CheckedChanged with the roles swapped: checking sends Param 2
        /// and silently clears mnuAvmdFrame, and unchecking sends Param 0. It shares the
        /// _firstAvmdFrame guard, so one flag silences both items.
        /// </summary>
        private void mnuAvmdFrame2_CheckedChanged(object sender, EventArgs e)
        {
            if (!_firstAvmdFrame)
            {
                Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuAvmdFrame2_CheckedChanged");
                //シーケンスListMenuItem
                string controlText = Text;

                // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
                if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
                {
                    controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
                }
                else
                {
                    controlText = controlText.Substring(0, controlText.IndexOf("("));
                }

                if (mnuAvmdFrame2.Checked)
                {
                    ClAVMDFrameVisibleNtyData clAVMDFrameVisibleNtyData = new ClAVMDFrameVisibleNtyData();
                    clAVMDFrameVisibleNtyData.Param = 2;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClAVMDFrameVisibleNty(clAVMDFrameVisibleNtyData);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAvmdFrame2_CheckedChanged()" + ex.Message);
                        }
                    }

                    OperationLogWriter.Write("OPE_LOG_AVMD_FRAME2", 0, 0, OPELOG_FORM_LIVE);

                    // This is the same detach, clear, log and reattach sequence as in the other
                    // frame handler. Checking this item therefore does not trigger a Param 0
                    // broadcast from mnuAvmdFrame's unchecked branch.
                    mnuAvmdFrame.CheckedChanged -= mnuAvmdFrame_CheckedChanged;
                    mnuAvmdFrame.Checked = false;
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.PrintEx("AVMD情報変更", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "mnuAvmdFrame = " + mnuAvmdFrame.Checked.ToString());
                    mnuAvmdFrame.CheckedChanged += new EventHandler(mnuAvmdFrame_CheckedChanged);
                }
                else
                {
                    ClAVMDFrameVisibleNtyData clAVMDFrameVisibleNtyData = new ClAVMDFrameVisibleNtyData();
                    clAVMDFrameVisibleNtyData.Param = 0;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClAVMDFrameVisibleNty(clAVMDFrameVisibleNtyData);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAvmdFrame2_CheckedChanged()" + ex.Message);
                        }
                    }

                    OperationLogWriter.Write("OPE_LOG_AVMD_NOT_FRAME", 0, 0, OPELOG_FORM_LIVE);
                }
            }
        }
        /// <summary>
        /// AVMD追跡線 ボタン押下
        /// </summary>
        private void mnuAvmdTraceLine_CheckedChanged(object sender, EventArgs e)
        {
            // _firstAvmdTraceLine is separate from _firstAvmdFrame, so the trace line item can be
            // silenced independently of the frame items.
            if (!_firstAvmdTraceLine)
            {
                Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuAvmdTraceLine_CheckedChanged");
                //シーケンスListMenuItem
                string controlText = Text;

                // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
                if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
                {
                    controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
                }
                else
                {
                    controlText = controlText.Substring(0, controlText.IndexOf("("));
                }

                if (mnuAvmdTraceLine.Checked)
                {
                    // TraceLineValid receives 1 or 0 on the UI thread before the worker starts, so
                    // the local image area changes even if no client can be reached.
                    uiaImageArea.TraceLineValid = 1;

                    // Unlike the AVMD frame items, the trace line is sent on a worker thread, as a
                    // visibility flag with VisibleType.AVMDTraceLine rather than through
                    // ClAVMDFrameVisibleNty.
                    System.Threading.Thread th = new System.Threading.Thread(() =>
                    {
                        ClMoniVisibleNtyData clMoniVisibleNtyData = new ClMoniVisibleNtyData();
                        clMoniVisibleNtyData.visibleFlg = true;

                        foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClMoniVisibleNty(clMoniVisibleNtyData, ClMoniVisibleNtyData.VisibleType.AVMDTraceLine);
                            }
                            catch (Exception ex)
                            {
                                Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAvmdTraceLine_CheckedChanged()" + ex.Message);
                            }
                        }
                    });

                    th.Start();

                    // The operation log is written on the UI thread right after Start, so it may
                    // be recorded before any client has received the notice.
                    OperationLogWriter.Write("OPE_LOG_AVMD_TRACE", 0, 0, OPELOG_FORM_LIVE);
                }
                else
                {
                    uiaImageArea.TraceLineValid = 0;

                    System.Threading.Thread th = new System.Threading.Thread(() =>
                    {
                        ClMoniVisibleNtyData clMoniVisibleNtyData = new ClMoniVisibleNtyData();
                        clMoniVisibleNtyData.visibleFlg = false;

                        foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClMoniVisibleNty(clMoniVisibleNtyData, ClMoniVisibleNtyData.VisibleType.AVMDTraceLine);
                            }
                            catch (Exception ex)
                            {
                                Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuAvmdTraceLine_CheckedChanged()" + ex.Message);
                            }
                        }
                    });

                    th.Start();

                    OperationLogWriter.Write("OPE_LOG_AVMD_NOT_TRACE", 0, 0, OPELOG_FORM_LIVE);
                }
            }
        }
        /// <summary>
        /// There is no guard flag here, unlike the group, camera and AVMD handlers. Every change to
        /// mnuMenuPanel.Checked, whether made by a click or by code, is sent to the clients.
        /// </summary>
        private void mnuMenuPanel_CheckedChanged(object sender, EventArgs e)
        {
            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.INFO, "LiveMainFormIP.mnuMenuPanel_CheckedChanged");
            //シーケンスListMenuItem
            string controlText = Text;

            // シーケンスオプション時/シーケンス未選択時, (LM) タイトル後ろの一文字削除
            if (Fw.Common.ConstantManager.OptionList.Contains(Fw.Common.LicenceKeyManage.OptionFunction.FUNCTION_SEQUENCE))
            {
                controlText = controlText.Substring(0, controlText.IndexOf("-")) + ")";
            }
            else
            {
                controlText = controlText.Substring(0, controlText.IndexOf("("));
            }

            // Only the clients are updated for this item. No local control changes and no
            // operation log entry is written.
            if (mnuMenuPanel.Checked)
            {
                System.Threading.Thread th = new System.Threading.Thread(() =>
                {
                    ClMoniVisibleNtyData clMoniVisibleNtyData = new ClMoniVisibleNtyData();
                    clMoniVisibleNtyData.visibleFlg = true;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClMoniVisibleNty(clMoniVisibleNtyData, ClMoniVisibleNtyData.VisibleType.MenuPanel);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuMenuPanel_CheckedChanged()" + ex.Message);
                        }
                    }
                });

                th.Start();
            }
            else
            {
                System.Threading.Thread th = new System.Threading.Thread(() =>
                {
                    ClMoniVisibleNtyData clMoniVisibleNtyData = new ClMoniVisibleNtyData();
                    clMoniVisibleNtyData.visibleFlg = false;

                    foreach (IClient client in Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClMoniVisibleNty(clMoniVisibleNtyData, ClMoniVisibleNtyData.VisibleType.MenuPanel);
                        }
                        catch (Exception ex)
                        {
                            Fw.APLogLib.APLog.Print("TRACE", Fw.APLogLib.APLog.LogLevel.Error, "[WCF] mnuMenuPanel_CheckedChanged()" + ex.Message);
                        }
                    }
                });

                th.Start();
            }
        }
        #endregion
        #endregion
    }
}
