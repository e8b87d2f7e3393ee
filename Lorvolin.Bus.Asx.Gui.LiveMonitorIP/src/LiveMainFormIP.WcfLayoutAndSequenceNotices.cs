/*
 * Receives notifications from the WCF live-monitor server and applies them to this form's image
 * area, menus and monitor state. Most handlers queue their work on the UI thread with BeginInvoke
 * and return at once. The group-change handler uses Invoke and waits. The date/time request and
 * camera-layout handlers run on the caller's thread. Each handler logs START, switches on the
 * notified type or value, then logs END; an exception skips END and is logged instead. The
 * date/time handler is the one path that sends data outward, pushing the selected frame's time to
 * every connected client from a background thread.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region WCF通知イベント

        /// <summary>
        /// 日付・時刻要求通知
        /// </summary>
        /// <param name="data">日付・時刻要求通知</param>

        public void SvCamDateTimeReqEvent(SvCamDateTimeReqData data)
        {
            // Runs on the caller's thread without marshalling. Any exception, including one from
            // reading the image area, is logged and swallowed here, so the WCF caller never sees
            // it.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvCamDateTimeReqEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");
                ClCamDateTimeNtyData response = null;

                // Only answers when a frame is selected in the image area. With no selection,
                // nothing is sent to any client and only the START and END lines are logged.
                if (uiaImageArea.SelectFrame == true)
                {
                    AsDateTime adt = this.uiaImageArea.SelectAreaTime;
                    // A selection without a time leaves response null. The broadcast below still
                    // runs in that case, so every client is called with a null notification.
                    if (adt != null)
                    {
                        response = new ClCamDateTimeNtyData();
                        // The time goes out as its GMT value together with its zone and
                        // summer-time flag, so a client has what it needs to rebuild the local
                        // time itself.
                        response.selectAreaTime = adt.Gmt;
                        response.timeZone = adt.TimeZone;
                        response.summertime = adt.Summertime != false;
                    }


                    // The push to clients runs on a new thread, so this handler returns without
                    // waiting for any client call. The one response object is captured by the
                    // lambda and shared by every client call.
                    Thread thForSendToClients = new Thread(() => {
                        foreach (Logic.WcfLiveIP.Client.IClient client in Logic.WcfLiveIP.Server.ServerImpl.Clients)
                        {
                            // Each client call has its own try, so a client whose call throws is
                            // logged and the loop goes on to the next client.
                            try
                            {
                                client.ClSvCamDateTimeNty(response);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamDateTimeReqEvent()" + ex.Message);
                            }
                        }
                    });

                    // The thread is started and never joined. Nothing in this method waits on it
                    // or tracks when it finishes.
                    thForSendToClients.Start();
                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");

            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamDateTimeReqEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// 非常接点状態通知
        /// </summary>
        /// <param name="val">非常接点状態</param>

        public void SvAlarmLinkageNtyEvent(int val)
        {
            // BeginInvoke queues the work on the UI thread and returns before the state change
            // happens. Exceptions inside the lambda are logged there rather than reaching the WCF
            // caller.
            this.BeginInvoke(new Action(() =>
            { 
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvAlarmLinkageNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                    // The value is compared only to the STOP member. STOP moves the monitor into
                    // AlarmState, and every other value, known or not, moves it to NothingState.
                    if (val == (int)SvAlarmLinkageNtyData.AlarmActive.STOP)
                    {
                        ChangeMonitaState(MonitaStateType.AlarmState);
                    }
                    else
                    {
                        ChangeMonitaState(MonitaStateType.NothingState);
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAlarmLinkageNtyEvent()" + ex.Message);
                }
            }
            ));

        }

        /// <summary>
        /// 監視再起動要求通知
        /// </summary>        
        /// <param name="data">監視再起動要求データ</param>
        /// <param name="type">監視再起動要求種別</param>

        public void SvMoniRestartNtyEvent(SvMoniRestartNtyData.RestartType type, SvMoniRestartNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            { 
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvMoniRestartNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                    switch (type)
                    {
                        // Both restart kinds apply only when the image area is stopped or this
                        // monitor's _LiveMonitorIPIdx is 0; otherwise the request is dropped
                        // silently. For example, with PlayState Play and _LiveMonitorIPIdx 2,
                        // nothing restarts.
                        case SvMoniRestartNtyData.RestartType.REQUEST:
                            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Stop
                                || _LiveMonitorIPIdx == 0)
                            {
                                // The equipment and camera ids come from the notification data. A
                                // null data object makes this throw, and the outer catch logs it.
                                uiaImageArea.DeleteAreaAndRestart(data.EquipmentId, data.CameraId);
                                // PlayState is read again after the restart, so the stream-checked
                                // flags are cleared only when the area ends up playing.
                                if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                                {
                                    ClearStreamCheckedFlag();
                                }
                            }
                            break;

                        case SvMoniRestartNtyData.RestartType.FROM_NO_GOOD:
                            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Stop
                                || _LiveMonitorIPIdx == 0)
                            {
                                uiaImageArea.RestartFromNoGood(data.EquipmentId, data.CameraId);
                                if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                                {
                                    ClearStreamCheckedFlag();
                                }
                                // Unlike REQUEST, this path repaints the whole form at once after
                                // restarting the area from the no-good state.
                                this.Refresh();
                            }                            
                            break;
                        default:
                            break;
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvMoniRestartNtyEvent()" + ex.Message);
                }
            }
            ));

        }

        /// <summary>
        /// カメラ配置通知
        /// </summary>        
        /// <param name="val">カメラ存在フラグ</param>

        public void SvCamLayoutNtyEvent(int val)
        {
            // Runs on the caller's thread and only writes the cameraExists field; no control is
            // touched here.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvCamLayoutNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                // Only the EXIST value sets the flag. Any other integer, including ones outside
                // the enum, counts as no camera to display.
                if (val == (int)SvCamLayoutNtyData.CameraExists.EXIST)
                {
                    // 表示カメラ有フラグ
                    cameraExists = true;
                }
                else
                {
                    // 表示カメラ無フラグ
                    cameraExists = false;

                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamLayoutNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// アラーム自動復帰変更通知
        /// </summary>
        /// <param name="val">アラーム自動復帰状態</param>

        public void SvAlarmAutoRetNtyEvent(int val)
        {
            this.BeginInvoke(new Action(() => 
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvAlarmAutoRetNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                    // ALARM returns the monitor to NothingState, and every other value switches it
                    // to GroupState.
                    if (val == (int)SvAlarmAutoRetNtyData.AlarmAuto.ALARM)
                    {
                        ChangeMonitaState(MonitaStateType.NothingState);
                    }
                    else
                    {
                        ChangeMonitaState(MonitaStateType.GroupState);
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAlarmAutoRetNtyEvent()" + ex.Message);
                }

            }
            ));

        }

        /// <summary>
        /// 表示切替通知
        /// </summary>
        /// <param name="type">表示切替種別</param>
        /// <param name="data">表示切替通知データ</param>

        public void SvVideoOffNtyEvent(SvVideoOffNtyData.VideoOffType type, SvVideoOffNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvVideoOffNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                    // The UI culture is rebuilt from SettingData before any LocRM text lookup, so
                    // the menu text set below follows the stored culture. An invalid culture name
                    // throws here, skipping the whole switch, and the outer catch logs it.
                    System.Threading.Thread.CurrentThread.CurrentUICulture
                       = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

                    switch (type)
                    {
                        // ALLVIDEOOFF clears the group menu checks and group-sequence checks as
                        // well as the image area. ARADELETE below does the same work except for
                        // those two clear calls.
                        case SvVideoOffNtyData.VideoOffType.ALLVIDEOOFF:
                            APLog.Print("TRACE", APLog.LogLevel.INFOR, "LiveMainFormIP.mnuGroupToolStripMenuItem_Click()");
                            
                            // Both cases write the same operation-log entry with zero for both
                            // numeric arguments.
                            OperationLogWriter.Write("OPE_LOG_ALLCLEAR", 0, 0, OPELOG_FORM_LIVE);

                            try
                            {
                                // カーソルをwaitモードに
                                this.Cursor = Cursors.WaitCursor;

                                // The start/stop item is reset to its stop text and disabled,
                                // since no sequence runs once the area is cleared. The START path
                                // of SvSequenceNtyEvent is what enables it again.
                                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                                mnuSequenceStartStopToolStripMenuItem.Enabled = false;

                                ClearsCheckingOfGroupMenu();

                                ClearsCheckingOfGroupSequence();

                                uiaImageArea.Clear();
                                this.Refresh();
                                // This is the same field that SvCamLayoutNtyEvent writes. Clearing
                                // the area marks the monitor as having no camera until a later
                                // layout notification says otherwise.
                                cameraExists = false;
                            }
                            catch
                            {
                                // The finally below runs first and restores the cursor. The
                                // exception then reaches the outer catch, which logs it, and the
                                // END line is not written.
                                throw;
                            }
                            finally
                            {
                                // カーソル砂時計解除
                                this.Cursor = Cursors.Default;
                            }
                            break;

                        case SvVideoOffNtyData.VideoOffType.ARADELETE:
                            APLog.Print("TRACE", APLog.LogLevel.INFOR, "LiveMainFormIP.mnuGroupToolStripMenuItem_Click()");

                            OperationLogWriter.Write("OPE_LOG_ALLCLEAR", 0, 0, OPELOG_FORM_LIVE);

                            try
                            {
                                // カーソルをwaitモードに
                                this.Cursor = Cursors.WaitCursor;

                                // ARADELETE resets the start/stop item the same way, but keeps the
                                // current group and sequence menu checks.
                                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                                mnuSequenceStartStopToolStripMenuItem.Enabled = false;

                                uiaImageArea.Clear();
                                this.Refresh();
                                cameraExists = false;
                            }
                            catch
                            {
                                throw;
                            }
                            finally
                            {
                                // カーソル砂時計解除
                                this.Cursor = Cursors.Default;
                            }
                            break;

                        default:
                            break;
                    }
                    // END is logged for every type, including ones that fall to the default case
                    // and change nothing.
                    APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvVideoOffNtyEvent()" + ex.Message);
                }
            }
            ));

        }

        /// <summary>
        /// 映像サイズ変更通知
        /// </summary>
        /// <param name="val">フル画面</param>

        public void SvFullScreenNtyEvent(int val)
        {
            // Marshalled to the UI thread through BeginInvoke because it sets menu Checked
            // properties.
            this.BeginInvoke(new Action(() =>
            {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvFullScreenNtyEvent() ");
                APLog.Print("TRACE", APLog.LogLevel.INFOR, "LiveMainFormIP.mnuAllScreenToolStripMenuItem_CheckStateChanged()");
                APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                // Only ON checks an item, and every other value clears it. The item depends on
                // _LiveMonitorIdx. Index 10 picks mnuFullScreen on the NW290 lineup and
                // cmnAllScreen otherwise. Any other index, 11 included, uses mnuAllScreen.
                if (val == (int)SvFullScreenNtyData.FullScreenType.ON)
                {
                    if (_LiveMonitorIdx == 10)
                    {
                        if (ConstantManager.Lineup == ConstantManager.LinupType.NW290)
                        {
                            mnuFullScreenToolStripMenuItem.Checked = true;
                        }
                        else
                        {
                            cmnAllScreenStripMenuItem.Checked = true;
                        }

                    }
                    else if (_LiveMonitorIdx == 11)
                    {
                        mnuAllScreenToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        mnuAllScreenToolStripMenuItem.Checked = true;
                    }
                }
                else
                {
                    // Mirrors the ON branch, choosing the same item for each index and lineup but
                    // clearing its check.
                    if (_LiveMonitorIdx == 10)
                    {
                        if (ConstantManager.Lineup == ConstantManager.LinupType.NW290)
                        {
                            mnuFullScreenToolStripMenuItem.Checked = false;
                        }
                        else
                        {
                            cmnAllScreenStripMenuItem.Checked = false;
                        }
                    }
                    else if (_LiveMonitorIdx == 11)
                    {
                        mnuAllScreenToolStripMenuItem.Checked = false;
                    }
                    else
                    {
                        mnuAllScreenToolStripMenuItem.Checked = false;
                    }
                }
                APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");

            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvFullScreenNtyEvent()" + ex.Message);
            }
            }
            ));
        }

        /// <summary>
        /// 監視表示チェック状態通知
        /// </summary>
        /// <param name="type">チェック種別</param>
        /// <param name="data">チェック状態データ</param>

        public void SvMoniCheckNtyEvent(SvMoniCheckNtyData.MoniCheckType type, SvMoniCheckNtyData data)
        {
            this.BeginInvoke(new Action(() =>
           {
               // Here the START logging sits outside the try, unlike the other handlers, so only
               // exceptions from the switch are caught and logged.
               APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvMoniCheckNtyEvent() ");
               APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

               try
               {
                   switch (type)
                   {
                       case SvMoniCheckNtyData.MoniCheckType.MNUGROUP:
                           // m_parentMessage brackets the Checked change. Setting Checked raises
                           // the item's CheckedChanged event synchronously, so any handler it
                           // triggers sees the flag true. The flag is lowered right after.
                           m_parentMessage = true;

                           // Only APPROVAL checks the item; any other value unchecks it.
                           if (data.val == (int)SvMoniCheckNtyData.MoniCheckPermission.APPROVAL)
                           {
                               mnuInfomationGroupToolStripMenuItem.Checked = true;
                           }
                           else
                           {
                               mnuInfomationGroupToolStripMenuItem.Checked = false;
                           }
                           m_parentMessage = false;
                           break;

                       case SvMoniCheckNtyData.MoniCheckType.MNUCAMERA:
                           m_parentMessage = true;

                           if (data.val == (int)SvMoniCheckNtyData.MoniCheckPermission.APPROVAL)
                           {
                               // The camera case sets the image area's information display as well
                               // as the menu check, so the two stay in step.
                               uiaImageArea.ImageInformation = true;
                               mnuInfomationCameraToolStripMenuItem.Checked = true;
                           }
                           else
                           {
                               uiaImageArea.ImageInformation = false;
                               mnuInfomationCameraToolStripMenuItem.Checked = false;
                           }
                           m_parentMessage = false;
                           break;

                       case SvMoniCheckNtyData.MoniCheckType.MNUAVMDFRAME:
                           // _firstAvmdFrame stays raised for the whole AVMD update, the same way
                           // m_parentMessage does for the menu cases.
                           _firstAvmdFrame = true;
                           // The value maps to AvmdFrameValid. APPROVAL gives 1 with only
                           // mnuAvmdFrame checked, and APPROVAL2 gives 2 with only mnuAvmdFrame2
                           // checked. Any other value gives 0 with both cleared. This code never
                           // leaves both items checked.
                           if (data.val == (int)SvMoniCheckNtyData.MoniCheckPermission.APPROVAL)
                           {
                               uiaImageArea.AvmdFrameValid = 1;

                               // Checked is assigned only when it differs from the wanted state,
                               // so no change event is raised for an item that is already correct.
                               if (!mnuAvmdFrame.Checked)
                               {
                                   mnuAvmdFrame.Checked = true;
                               }

                               if (mnuAvmdFrame2.Checked)
                               {
                                   mnuAvmdFrame2.Checked = false;
                               }

                               APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFOR, "mnuAvmdFrame = " + mnuAvmdFrame.Checked.ToString());
                               APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFOR, "mnuAvmdFrame2 = " + mnuAvmdFrame2.Checked.ToString());
                           }
                           else if (data.val == (int)SvMoniCheckNtyData.MoniCheckPermission.APPROVAL2)
                           {
                               uiaImageArea.AvmdFrameValid = 2;

                               if (mnuAvmdFrame.Checked)
                               {
                                   mnuAvmdFrame.Checked = false;
                               }

                               if (!mnuAvmdFrame2.Checked)
                               {
                                   mnuAvmdFrame2.Checked = true;
                               }
                               APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFOR, "mnuAvmdFrame = " + mnuAvmdFrame.Checked.ToString());
                               APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFOR, "mnuAvmdFrame2 = " + mnuAvmdFrame2.Checked.ToString());
                           }
                           else
                           {
                               // The 0 case writes none of the AVMD log lines that the other two
                               // cases write.
                               uiaImageArea.AvmdFrameValid = 0;

                               if (mnuAvmdFrame.Checked)
                               {
                                   mnuAvmdFrame.Checked = false;
                               }

                               if (mnuAvmdFrame2.Checked)
                               {
                                   mnuAvmdFrame2.Checked = false;
                               }
                           }
                           _firstAvmdFrame = false;
                           break;
                       case SvMoniCheckNtyData.MoniCheckType.MNUAVMDTRACELINE:
                           // The trace-line and face-frame cases set only the menu check. They set
                           // neither m_parentMessage nor any image area property, so a
                           // CheckedChanged handler sees m_parentMessage false here.
                           if (data.val == (int)SvMoniCheckNtyData.MoniCheckPermission.APPROVAL)
                           {
                              
                               mnuAvmdTraceLine.Checked = true;    
                           }
                           else
                           {
                               mnuAvmdTraceLine.Checked = false;
                           }                           
                           break;
                       case SvMoniCheckNtyData.MoniCheckType.MNUFACEFRAME:
                           if (data.val == (int)SvMoniCheckNtyData.MoniCheckPermission.APPROVAL)
                           {
                               mnuFaceFrame.Checked = true;
                           }
                           else
                           {
                               mnuFaceFrame.Checked = false;
                           }
                           break;
                       default:
                           break;
                   }


                   APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");
               }
               catch (Exception ex)
               {
                   APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvMoniCheckNtyEvent()" + ex.Message);
               }
           }
           ));
        }

        /// <summary>
        /// グループ・シーケンス表示種別切替通知
        /// </summary>        
        /// <param name="type">グループ・シーケンス表示種別切替要求フラグ</param>
        /// <param name="data">グループ・シーケンス表示種別切替データ</param>

        public void SvSequenceNtyEvent(SvSequenceNtyData data, SvSequenceNtyData.SequenceType type)
        {
            this.BeginInvoke(new Action(() =>
           { 
               try
               {
                   APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvSequenceNtyEvent() ");
                   APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                   System.Threading.Thread.CurrentThread.CurrentUICulture
                       = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

                   switch (type)
                   {
                       // START clears the existing group and sequence checks, then searches the
                       // sequence drop-down for the first item whose SequenceSeq matches. The
                       // foreach casts each drop-down entry to SequenceListMenuItem, so the list
                       // must hold only that type or the cast throws.
                       case SvSequenceNtyData.SequenceType.START:
                           APLog.Print("TRACE", APLog.LogLevel.INFOR, "LiveMainForm.mnuSequenceToolStripMenuItem_Click()");

                           try
                           {
                               // カーソルをwaitモードに
                               this.Cursor = Cursors.WaitCursor;

                               ClearsCheckingOfGroupMenu();

                               ClearsCheckingOfGroupSequence();

                               SequenceListMenuItem sequenceListMenuItem = null;

                               foreach (SequenceListMenuItem item in mnuSequenceChangToolStripMenuItem.DropDownItems)
                               {
                                   if (item.SequenceSeq == data.SequenceSeq)
                                   {
                                       sequenceListMenuItem = item;
                                       break;
                                   }
                               }
                               // 通知されたシーケンスメニューのチェック有効
                               if (sequenceListMenuItem != null)
                               {
                                   // With no match, nothing is checked and _sequenceListMenuItem
                                   // keeps its earlier value. The state still becomes
                                   // SequenceState below.
                                   sequenceListMenuItem.Checked = true;
                                   _sequenceListMenuItem = sequenceListMenuItem;
                               }

                               // The state field is assigned directly rather than through
                               // ChangeMonitaState. After that, the sequence image info is built,
                               // click screen switching is turned off, and the timer flag starts
                               // the sequence.
                               _monitaStateType = MonitaStateType.SequenceState;

                               SetSeqImageInfoDictionary();

                               uiaImageArea.ClickScreenChanges = false;

                               mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                               // Unlike the clear and group-change paths, START leaves the
                               // start/stop item enabled so the running sequence can be paused.
                               mnuSequenceStartStopToolStripMenuItem.Enabled = true;
                               tmrSequenceEnabled = true;
                           }
                           catch
                           {
                               throw;
                           }
                           finally
                           {
                               // カーソル砂時計解除
                               this.Cursor = Cursors.Default;
                           }
                           break;

                       case SvSequenceNtyData.SequenceType.SEQUENCECONTINUE:
                           // Here SequenceSeq carries a stop/resume flag, not a sequence number.
                           // The STOP value pauses the timer flag and offers the resume text; any
                           // other value resumes and offers the stop text. The item's Enabled
                           // state is left unchanged.
                           if (data.SequenceSeq == (int)SvSequenceNtyData.SequenceStop.STOP)
                           {
                               // シーケンスフラグをOFFに
                               tmrSequenceEnabled = false;
                               mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCERESUMPTION");
                           }
                           else
                           {
                               // シーケンスフラグをONに
                               tmrSequenceEnabled = true;
                               mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                           }

                           break;

                       default:
                           break;
                   }
                   APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");

               }
               catch (Exception ex)
               {
                   APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvSequenceNtyEvent()" + ex.Message);
               }
           }
           ));
        }

        /// <summary>
        /// グループ切替通知
        /// </summary>
        /// <param name="data">グループ切り替え通知データ</param>

        public void SvGroupChangeNtyEvent(SvGroupChangeNtyData data)
        {
            // Runs on the UI thread through Invoke, and unlike the other handlers it
            // rethrows to the caller after logging.
            this.Invoke(new Action(() =>
            {
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvGroupChangeNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                // The culture is set before the cursor changes. If the CultureInfo constructor
                // throws, the catch logs the exception and rethrows it through Invoke to the WCF
                // caller, and the finally still restores the cursor.
                System.Threading.Thread.CurrentThread.CurrentUICulture
                    = new System.Globalization.CultureInfo(SettingData.Instance.Culture);
                // カーソルをwaitモードに
                this.Cursor = Cursors.WaitCursor;

                GroupListMenuItem groupListMenuItem = null;

                // A group change ends any sequence. The start/stop item gets its stop text and is
                // disabled, and both group and sequence checks are cleared before the new group is
                // checked.
                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                mnuSequenceStartStopToolStripMenuItem.Enabled = false;

                ClearsCheckingOfGroupMenu();

                ClearsCheckingOfGroupSequence();

                // Finds the first drop-down item whose GroupSeq equals the notified groupSeq. A
                // number with no matching item leaves every group unchecked. As with sequences,
                // each entry must be a GroupListMenuItem for the cast to succeed.
                foreach (GroupListMenuItem item in mnuGroupChangToolStripMenuItem.DropDownItems)
                {
                    if (item.GroupSeq == data.groupSeq)
                    {
                        groupListMenuItem = item;
                        break;
                    }
                }
                if (groupListMenuItem != null)
                {
                    groupListMenuItem.Checked = true;
                }
                APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");

            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvGroupChangeNtyEvent()" + ex.Message);
                throw;
            }
            finally
            {
                // カーソル砂時計解除
                this.Cursor = Cursors.Default;
            }
            }
            ));

        }

        /// <summary>
        /// 監視全域再起動通知
        /// </summary>
        /// <param name="data">監視全域再起動データ</param>

        public void SvRestartAllAreaNtyEvent(SvRestartAllAreaNtyData data)
        {
            this.BeginInvoke(new Action(() =>
           { 
               try
               {
                   APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvRestartAllAreaNtyEvent() ");
                   APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                   // data.val is cast straight to PlayStateType, so an integer outside the enum
                   // still passes the cast and simply fails the Stop comparison.
                   ImageAreaUC.PlayStateType val = (ImageAreaUC.PlayStateType)data.val;
                   // A Stop request always applies. Any other requested state applies only on the
                   // monitor whose _LiveMonitorIPIdx is 0. For example, Play sent to index 1 is
                   // ignored, while Stop sent to index 1 sets Stop and restarts the area.
                   if (val == ImageAreaUC.PlayStateType.Stop
                       || _LiveMonitorIPIdx == 0)
                   {
                       uiaImageArea.PlayState = val;
                       uiaImageArea.Restart();
                       // PlayState is read after Restart, so the stream flags are cleared only
                       // when the area is actually playing afterwards.
                       if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                       {
                           ClearStreamCheckedFlag();
                       }
                   }

                   APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");
               }
               catch (Exception ex)
               {
                   APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvRestartAllAreaNtyEvent()" + ex.Message);
               }
           }
           ));
        }

        /// <summary>
        /// 拡大電子モード監視知
        /// </summary>
        /// <param name="data">拡大電子モード監視データ</param>
        /// <param name="type">種別</param>

        public void SvEvmodeCheckNtyEvent(SvEvmodeCheckNtyData.EvmodeCheckType type, SvEvmodeCheckNtyData data)
        {
            this.BeginInvoke(new Action(() =>
           {
               try
               {
                   APLog.Print("TRACE", APLog.LogLevel.INFOR, "[WCF] SvEvmodeCheckNtyEvent() ");
                   APLog.Print("WCF   ←", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " START");

                   // EVMODE sets EvModeValid to 1, and any other value sets it to 0. The menu
                   // check changes only when the type is MNU, so other types change the area
                   // without touching mnuEvMode.
                   if (data.val == (int)SvEvmodeCheckNtyData.EvMode.EVMODE)
                   {
                       uiaImageArea.EvModeValid = 1;

                       // 拡大電子→1倍に変える
                       if (uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes)
                       {
                           // Entering EV mode first returns any electronic zoom to one times. It
                           // does this by running the zoom-1 click handler directly with a null
                           // sender and null arguments, so that handler must not depend on them.
                           cmnElectronicZoom1_Click(null, null);
                       }

                       if (type == SvEvmodeCheckNtyData.EvmodeCheckType.MNU)
                       {
                           mnuEvMode.Checked = true;
                       }
                   }
                   else
                   {
                       uiaImageArea.EvModeValid = 0;
                       if (type == SvEvmodeCheckNtyData.EvmodeCheckType.MNU)
                       {
                           mnuEvMode.Checked = false;
                       }
                   }

                   APLog.Print("WCF   \u3000", APLog.LogLevel.INFOR, MethodBase.GetCurrentMethod().Name + " END");
               }
               catch (Exception ex)
               {
                   APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvEvmodeCheckNtyEvent()" + ex.Message);
               }
           }
           ));
        }
        #endregion
    }
}
