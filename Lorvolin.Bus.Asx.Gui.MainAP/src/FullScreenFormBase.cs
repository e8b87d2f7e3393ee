/*
 * Base form shared by the full-screen views. Each view's viewer window handle sits in appWin and
 * its process in appProc. Every command from the main window goes to all of those windows, either
 * as a window message or as a WM_COPYDATA string, through LiveIPWindowMessenger. A System.Timers
 * tick polls the viewers for replies and restarts any that stay silent or time out, then resends
 * the display state. Requests that rebuild the screen follow a fixed order:
 * ControllerDisposeDataMode set to true, control timer stopped, group IDs reset, iaAreaImageData
 * rewritten, layout sent, images back on, and a refresh with popups pushed behind and then brought
 * forward.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// What both full-screen views do with their live viewers (asm300liveIP, MonitorNo=11, one
    /// process per viewer, embedded over the whole form): the messages to them, their life
    /// check and restart, and the requests the main window hands on while it is in full screen
    /// (visibility enhancement, audio extraction, cropping, preset linkage, live start, one-shot
    /// playback ...). Each view supplies what is typed to its own main window.
    /// </summary>
    public abstract partial class FullScreenFormBase : Form
    {
        #region 種別

        /// <summary>
        /// 最後に閉じたポップアップメッセージ（メイン画面へ戻るとき、その種別の履歴欄を開く）
        /// </summary>
        public enum ClosePopupMessage
        {
            None,
            Alarm,
            HardwareError,
            NetworkError,
        }

        /// <summary>
        /// カメラ接続のエリア: メイン画面の「1画面表示」(OneArea) か「選択枠表示」(SelectArea)
        /// </summary>
        public enum CameraSetModeType
        {
            /// <summary>
            /// StartLive checks this: OneArea always forces a one-screen layout with the camera in
            /// area 0, while SelectArea replaces only the selected area's camera.
            /// </summary>
            OneArea,
            SelectArea,
        }

        /// <summary>ライブIPの起動（UIスレッドへ渡す）</summary>
        protected delegate void DelegateCreateIP(int idx);

        /// <summary>
        /// Lets parameterless UI methods call themselves again through Invoke or BeginInvoke when
        /// they run off the UI thread.
        /// </summary>
        private delegate void DelegateNoArgument();

        #endregion 種別

        #region ライブIP

        /// <summary>フルスクリーンのライブIPが開くWCFサーバーのURL（ポートはこの番号にライブIP番号を足す）。
        /// メイン画面のライブIP（MonitorNo=10）とは別のポート</summary>
        private const string LIVEIP_URL_FORMAT = "net.tcp://localhost:{0}/LiveIP/11/{1}/";
        /// <summary>
        /// Each viewer gets the base port plus its index, so viewer 2 listens on port 50012 at path
        /// LiveIP/11/2/.
        /// </summary>
        private const int LIVEIP_WCF_BASE_PORT = 50010;

        /// <summary>
        /// ライブIP（016 asm300liveIP）の起動引数 Url=: the viewer hosts its WCF server there and
        /// ends at once without it
        /// </summary>
        protected static string LiveIPUrl(int idx)
        {
            // Both placeholders come from idx, so the port and the trailing path segment always
            // match for one viewer.
            return string.Format(LIVEIP_URL_FORMAT, LIVEIP_WCF_BASE_PORT + idx, idx);
        }

        /// <summary>
        /// ライブIPの起動: each view starts its viewer process and embeds its window
        /// </summary>
        protected abstract void createIP(int idx);

        /// <summary>
        /// 制御タイマー（フォーカス・明るさ操作）の停止
        /// </summary>
        public abstract void StopControlTimer();

        /// <summary>
        /// このビューのポップアップメッセージ（アラーム、トラブル、ライセンス登録）、表示中のもの
        /// </summary>
        protected abstract Form[] PopupMessageForms { get; }

        /// <summary>
        /// CU-950 の受信データを捨てるか（操作中はライブIPからの通知で上書きしない）
        /// </summary>
        protected abstract bool ControllerDisposeDataMode { set; }

        /// <summary>
        /// 全ライブIPへ送る（応答しないライブIPには以後送らない: ライフチェックで起動し直す）
        /// </summary>
        protected void allIP_SendMessage(int msg, int wParam, IntPtr lParam)
        {
            // The shared _SendMsgTimeout array goes with every send. The life-check tick treats a
            // set flag for a viewer the same as a missing reply and restarts that viewer.
            LiveIPWindowMessenger.SendMessage(appWin, msg, wParam, lParam, _SendMsgTimeout, SEND_MESSAGE_TIMEOUT_TICK);
        }

        /// <summary>
        /// 全ライブIPへ文字列を送る（WM_COPYDATA, wParam = WMP コード）
        /// </summary>
        protected void allIP_SendMessageString(int wParam, string msgData)
        {
            // Same timeout bookkeeping as allIP_SendMessage, but the payload is a string and
            // wParam is the WMP code that tells the viewer how to read it.
            LiveIPWindowMessenger.SendMessageString(appWin, wParam, msgData, _SendMsgTimeout, SEND_MESSAGE_TIMEOUT_TICK);
        }

        /// <summary>
        /// ライブIPをフォーム全体に合わせる
        /// </summary>
        protected void liveMainFormIP_resize()
        {
            // This can be reached from the life-check timer, which runs on a thread-pool thread.
            // The call is marshalled to the UI thread so the form's ClientRectangle is read there.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateNoArgument(liveMainFormIP_resize));
                return;
            }
            // Every embedded viewer window is sized to the whole client area of the form.
            LiveIPWindowMessenger.Resize(appWin, this.ClientRectangle);
        }

        /// <summary>
        /// エリア1つ分の画像情報: "AreaNNST:幅,高さ,X,Y,機器ID,カメラID,取得対象,種別,メッセージ:AreaNNED"
        /// (the layout text the main windows send their viewers, MainForm.imageInfoToString)
        /// </summary>
        protected string imageInfoToString(int childIdx, ImageAreaUC.AreaInfo[] areaInfo)
        {
            // Each field is written as plain ToString text with no padding except the index. For
            // childIdx 3 the block starts "Area03ST:" and ends ":Area03ED", and the alarm message
            // is the last field.
            string buffString = "Area" + childIdx.ToString("d2") + "ST:";
            buffString += areaInfo[childIdx].width.ToString() + ",";
            buffString += areaInfo[childIdx].height.ToString() + ",";
            buffString += areaInfo[childIdx].locationX.ToString() + ",";
            buffString += areaInfo[childIdx].locationY.ToString() + ",";
            buffString += areaInfo[childIdx].imageInfo.equipmentID.ToString() + ",";
            buffString += areaInfo[childIdx].imageInfo.cameraID.ToString() + ",";
            buffString += areaInfo[childIdx].imageInfo.getTarget.ToString() + ",";
            buffString += areaInfo[childIdx].imageInfo.type + ",";
            buffString += areaInfo[childIdx].imageInfo.additionImageInfo.alarmMessage;
            buffString += ":Area" + childIdx.ToString("d2") + "ED";
            return buffString;
        }

        /// <summary>
        /// 全エリアの画像情報とエリアモード・選択エリア（ライブIPの起動し直し後に送り直す）
        /// </summary>
        protected string AllAreaImageInfoString()
        {
            string message = "";
            // All SIXTY_FOUR_SCREEN areas are written whatever the current mode is, so
            // iaAreaImageData must have at least that many entries.
            for (int area = 0; area < SIXTY_FOUR_SCREEN; area++)
            {
                message += imageInfoToString(area, iaAreaImageData);
            }
            // The mode and the selected area are sent as their integer values, each wrapped in its
            // own opening and closing tag.
            message += "AreaMode:" + ((int)iaAreaMode).ToString("d") + ":AreaMode";
            message += "SelectArea:" + SelectAreaNo.ToString("d") + ":SelectArea";
            return message;
        }

        /// <summary>
        /// ライブIPからの生存通知（メイン画面が WM_FULL_C_LIFE_CHECK で受けて渡す、wParam = ライブIP番号）
        /// </summary>
        public void IPLifeCheckStateSet(int idx, int state)
        {
            // Replies with a null array or an index outside it are ignored. A nonzero state marks
            // that viewer as alive until the next tick clears it.
            if (_IPLifeCheck != null && idx >= 0 && idx < _IPLifeCheck.Length)
            {
                _IPLifeCheck[idx] = state;
            }
        }

        /// <summary>
        /// ライブIPの生存確認タイマーの開始・停止（メイン画面の終了時に止める）
        /// </summary>
        public void IPLifeCheckTimerEnableSet(bool enable)
        {
            if (ipLifeCheckTimer != null)
            {
                ipLifeCheckTimer.Enabled = enable;
            }
        }

        /// <summary>
        /// ライブIPの生存確認: 前回の確認に応答しなかった（または送信がタイムアウトした）ライブIPは
        /// 起動し直す。規定時間内に規定回数を超えたときは PC を再起動する（PCReboot）
        /// </summary>
        protected void ipLifeCheckTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Nothing is checked while the form is ending or hidden, or when the IPLifeCheck
            // constant is missing or is not 1.
            if (_procEnding || _hiding || !ConstantManager.Instance.CheckKey("IPLifeCheck") || ConstantManager.Instance.GetAsInt("IPLifeCheck") != 1)
            {
                return;
            }
            // WaitOne(0) does not block. If an earlier tick still holds the mutex, or no mutex
            // exists, this tick is skipped rather than queued.
            if (m_IpRebootEventMutex == null || !m_IpRebootEventMutex.WaitOne(0, false))
            {
                return;
            }
            try
            {
                for (int idx = 0; idx < appWin.Length; idx++)
                {
                    // A zero state means the viewer has not replied since the previous tick
                    // cleared it. A set timeout flag means a send to it timed out.
                    if (_IPLifeCheck[idx] == 0 || _SendMsgTimeout[idx])
                    {
                        APLog.Print("FullScreenForm", APLog.LogLevel.Error, "ipLifeCheckTimer_Elapsed() ipRestart ipIdx=" + idx);
                        // With PCReboot at 1, restarts are counted from the time of the first one.
                        // For example, with PCRebootCount 3 and PCRebootTime 10, the third restart
                        // within ten minutes shuts the PC down. If it comes later, the counter
                        // goes back to 0 and the restart goes ahead.
                        if (ConstantManager.Instance.GetAsInt("PCReboot") == 1)
                        {
                            if (ipRestartCount == 0)
                            {
                                firstRestartTime = DateTime.Now;
                            }
                            if (++ipRestartCount >= ConstantManager.Instance.GetAsInt("PCRebootCount"))
                            {
                                ipRestartCount = 0;
                                if ((DateTime.Now - firstRestartTime) < new TimeSpan(0, ConstantManager.Instance.GetAsInt("PCRebootTime"), 0))
                                {
                                    APLog.Print("FullScreenForm", APLog.LogLevel.Error, "ipLifeCheckTimer_Elapsed() PCReboot");
                                    ShutdownManagement.Instance.ClosedOperation = ClosedOperationType.ShutdownPC;
                                    // The main window is found by its title and told to stop, with
                                    // the shutdown set as the closing operation. The return skips
                                    // the remaining viewers, but finally still releases the mutex.
                                    _hWnd = FindWindow(null, _mainFromName);
                                    if (_hWnd != 0)
                                    {
                                        SendMessage((IntPtr)_hWnd, WM_FULL_C_STOP, 0, IntPtr.Zero);
                                    }
                                    return;
                                }
                            }
                        }
                        RestartIP(idx);
                    }
                    // Both flags are cleared after any restart, so every viewer must reply again
                    // before the next tick.
                    _IPLifeCheck[idx] = 0;
                    _SendMsgTimeout[idx] = false;
                }
                // 応答は WM_FULL_C_LIFE_CHECK でメイン画面に返る（IPLifeCheckStateSet）
                allIP_SendMessage(WM_FULL_P_LIFE_CHECK, 0, IntPtr.Zero);
            }
            finally
            {
                // Released in finally, so an exception or the early return for a PC reboot never
                // leaves the mutex held.
                m_IpRebootEventMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// ライブIPを終了させて起動し直し、表示設定と画面構成を送り直す
        /// </summary>
        private void RestartIP(int idx)
        {
            try
            {
                // Only a process that is still running is killed. Any exception from the check or
                // from Kill is logged and the restart goes on.
                if (appProc[idx] != null && !appProc[idx].HasExited)
                {
                    appProc[idx].Kill();
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FullScreenForm", APLog.LogLevel.Error, "RestartIP() " + ex.Message);
            }
            // The handle and process are cleared before createIP fills them in again for this
            // index.
            appWin[idx] = IntPtr.Zero;
            appProc[idx] = null;
            createIP(idx);
            // The resend is posted to the UI thread without blocking the timer thread that holds
            // the mutex. It goes to every viewer: window size, sequence mode, volume, mute, date
            // display, the full layout (only when area data exists), and finally a refresh.
            this.BeginInvoke(new DelegateNoArgument(() =>
            {
                liveMainFormIP_resize();
                allIP_SendMessage(WM_FULL_P_SET_SEQ_MODE, (int)_fullScreenMode, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, iaVolume, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_SET_MUTE, iaMute, IntPtr.Zero);
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, iaImageInformation ? 1 : 0, IntPtr.Zero);
                if (iaAreaImageData != null)
                {
                    allIP_SendMessageString(WMP_IMAGE_INFO_SET, AllAreaImageInfoString());
                }
                allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
            }));
        }

        #endregion ライブIP

        #region ポップアップ・デザイン

        /// <summary>
        /// ポップアップメッセージを背面へ（エリアの更新中）
        /// </summary>
        public void popupMsgSendToBack()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateNoArgument(popupMsgSendToBack));
                return;
            }
            // The view supplies the list. Null entries are slots whose popup is not open.
            foreach (Form popup in PopupMessageForms)
            {
                if (popup != null)
                {
                    popup.SendToBack();
                }
            }
        }

        /// <summary>
        /// ポップアップメッセージを前面へ
        /// </summary>
        public void popupMsgBringToFront()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateNoArgument(popupMsgBringToFront));
                return;
            }
            foreach (Form popup in PopupMessageForms)
            {
                if (popup != null)
                {
                    popup.BringToFront();
                }
            }
        }

        /// <summary>
        /// ポップアップメッセージを閉じる（メイン画面へ戻るとき: メイン画面が状態を引き継いだ後）
        /// </summary>
        public void popupClose()
        {
            // Form.Close is called directly without marshalling, so this must run on the UI
            // thread. Popups that are already disposed are skipped.
            foreach (Form popup in PopupMessageForms)
            {
                if (popup != null && !popup.IsDisposed)
                {
                    popup.Close();
                }
            }
            // The display flags are cleared after closing, so the main window must have taken over
            // the popup state before this runs.
            _displayAlarmMessageState = false;
            _displayTroubleMessageState = false;
            _displayLicenceRegistMessageState = false;
        }

        /// <summary>
        /// デザイン変更（画面の背景色）
        /// </summary>
        protected void ChageDesigner()
        {
            // Only the three listed designs change BackColor. Any other design keeps the color
            // already set.
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                case SettingData.DesignType.Silver:
                case SettingData.DesignType.Black:
                    this.BackColor = Color.FromArgb(unchecked((int)0xFF323232));
                    break;
            }
        }

        /// <summary>
        /// PC-MOR のデータ更新中の操作を断るメッセージ
        /// </summary>
        protected void PCMORErrorMassageDisplay()
        {
            // Both strings are read from the MainAPString resources in this assembly, and the box
            // is shown modal to this form.
            ResourceManager resource = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(FullScreenFormBase).Assembly);
            MessageBox.Show(this, resource.GetString("COM_MSG_ERROR_PC_MOR_PLAYBACK_CONTROL"),
                resource.GetString("MF_MSG_PC_MOR_PLAYBACK_CONTROL_ERROR_TITLE"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion ポップアップ・デザイン

        #region タイマー・メニュー

        /// <summary>
        /// ステータス取得: ライブIPへステータス通信を求める（応答はメイン画面のステータスに反映される）
        /// </summary>
        protected void tmrGetStatus_Tick(object sender, EventArgs e)
        {
            // No status request is sent while the form is ending or hidden.
            if (_procEnding || _hiding)
            {
                return;
            }
            allIP_SendMessageString(WMP_FULL_P_STATUS_TIMER, "");
        }

        /// <summary>
        /// 表示枠のリセット: エリアの表示を定期的にやり直す（ResetFrameWindow 分ごと）
        /// </summary>
        protected void tmrReset_Tick(object sender, EventArgs e)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "tmrReset_Tick()");
            // Popups are pushed behind while the viewers redraw every area and brought forward
            // again afterwards.
            popupMsgSendToBack();
            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
            popupMsgBringToFront();
        }

        /// <summary>
        /// 終了メニュー（メイン画面を持たないラインナップ: 終了の確認は FormClosing）
        /// </summary>
        protected void mnuExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where the exit is confirmed.
            this.Close();
        }

        #endregion タイマー・メニュー

        #region メイン画面からの要求

        /// <summary>見やすさ強調（メイン画面が作ったメッセージ）</summary>
        public void SetVisibilityEnhancement(string message)
        {
            // The message text is built by the main window and passed on unchanged. The methods
            // down to InitializeStatus only choose the WMP code.
            allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT, message);
        }

        /// <summary>見やすさ強調の解除</summary>
        public void ClearVisibilityEnhancement(string message)
        {
            allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR, message);
        }

        /// <summary>見やすさ強調の対象・除外エリア</summary>
        public void SetEnhancementExclusionArea(string message)
        {
            allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_SET_AREA, message);
        }

        /// <summary>見やすさ強調の対象・除外エリアの消去</summary>
        public void ClearEnhancementExclusionArea(string message)
        {
            allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR_AREA, message);
        }

        /// <summary>手動での差分送信の開始</summary>
        public void StartSendImage()
        {
            allIP_SendMessageString(WMP_MAIN_P_START_IMAGE_SEND, "");
        }

        /// <summary>手動での差分送信の停止</summary>
        public void StopSendImage()
        {
            allIP_SendMessageString(WMP_MAIN_P_STOP_IMAGE_SEND, "");
        }

        /// <summary>見やすさ強調の状態の初期化</summary>
        public void InitializeStatus()
        {
            allIP_SendMessageString(WMP_MAIN_P_STATUS_INITIALIZE, "");
        }

        /// <summary>
        /// 表示カメラ情報のテロップ設定値（"表示,位置"）
        /// </summary>
        protected void SetVisibilityEnhancementText()
        {
            // The value is "flag,position". For example, titles on with position 2 gives "1,2".
            string message = SettingData.Instance.SystemSettingData.CameraTitleUseFlag ? "1," : "0,";
            message += SettingData.Instance.SystemSettingData.CameraTitlePosition.ToString();
            allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_TEXT, message);
        }

        /// <summary>
        /// 選択エリアの画像が解析できるか（応答で JudgeImage が設定される）: "エリアモード,エリア"
        /// </summary>
        public void GetJudgeImage()
        {
            // The viewer's answer reaches JudgeImage by another route. This only sends the request
            // for the selected area.
            allIP_SendMessageString(WMP_MAIN_P_JUDGE_IMAEG, SelectedAreaPrefix());
        }

        /// <summary>
        /// 再生時刻の取得（ライブIPがメイン画面へ返し、メイン画面が Playtime に設定する）
        /// </summary>
        public void GetPlayTime()
        {
            // This has no return value; the time comes back to the main window as a reply message.
            allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero);
        }

        /// <summary>全エリアの停止</summary>
        public void StopAllArea()
        {
            allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
        }

        /// <summary>外部装置のプリセット連動（メイン画面が作ったメッセージ）</summary>
        public void PTZPresetLinkage(string message)
        {
            allIP_SendMessageString(WMP_MAIN_P_PRESET_LINKAGE, message);
        }

        /// <summary>
        /// 魚眼の切り出し位置をレジストリへ書く・から読む（WM_MAIN_P_FISHEYE_REGISTRY_WRITE / READ）
        /// </summary>
        public void ReadWriteFishEyeCropInfo(int message)
        {
            // The caller passes the message ID itself, the write or read code, and it is sent with
            // no arguments.
            allIP_SendMessage(message, 0, IntPtr.Zero);
        }

        /// <summary>音声取り出しの設定を登録する</summary>
        public void RegistExtractionAudioSetting()
        {
            allIP_SendMessageString(WMP_MAIN_P_REGIST_EXTARACTION_AUDIO, "");
        }

        /// <summary>音声取り出しアイコンの常時表示</summary>
        public void SetExtractionAudioIconMode(bool alwaysDisplay)
        {
            // The viewers receive "1" for always display and "0" otherwise.
            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_MODE, alwaysDisplay ? "1" : "0");
        }

        /// <summary>音声取り出しの確認と開始</summary>
        public void ExtractionAudioCheckAndStartForFullScreen()
        {
            // The payload "1" goes with the check-and-start code, while the plain check below
            // sends an empty string.
            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START, "1");
        }

        /// <summary>音声取り出しの確認</summary>
        public void ExtractionAudioCheckForFullScreen()
        {
            allIP_SendMessageString(WMP_MAIN_P_EXTRACTION_AUDIO_CHECK, "");
        }

        /// <summary>
        /// 指定エリアの解放（PC-MOR・解像度の結果: 条件に合わないエリア）: 各エリアをライブIPに
        /// 解放させて画像情報を空にする
        /// </summary>
        public void SpecificAreaClear(int[] areaNo)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.TRACE, "SpecificAreaClear()");
            // Nothing is cleared when there is no list or no area data.
            if (areaNo == null || iaAreaImageData == null)
            {
                return;
            }
            // Controller data is discarded from here until finally, so controller input cannot
            // overwrite the areas while they are being cleared.
            ControllerDisposeDataMode = true;
            try
            {
                StopControlTimer();
                // The audio-extraction and cropping groups are reset in the viewers and in
                // _lastGroupID before any area changes.
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;
                foreach (int area in areaNo)
                {
                    // Area numbers outside iaAreaImageData are skipped without an error.
                    if (area < 0 || area >= iaAreaImageData.Length)
                    {
                        continue;
                    }
                    // For area 5 the payload is the mode value followed by ",5,0,0,0". The local
                    // entry is then blanked so a later layout resend keeps the area empty.
                    allIP_SendMessageString(WMP_AREA_CLEAR, ((int)iaAreaMode).ToString() + "," + area.ToString() + ",0,0,0");
                    SetAreaImage(area, 0, 0);
                }
            }
            finally
            {
                ControllerDisposeDataMode = false;
            }
        }

        /// <summary>
        /// ライブ開始（マップのカメラ、CU-950 のカメラ切替）: 1画面表示（CameraSetMode = OneArea）か
        /// 1画面のときは1画面の左上（"1,0,機器ID,カメラID,"、メッセージ 2）、そうでなければ選択エリアの
        /// カメラを替えて画面構成を送り直す（メッセージ 5）。MainForm の EquipmentsLive と同じ
        /// </summary>
        public void StartLive(int cameraId, int cameraCh, int equipmentId, int equipmentType, string equipmentName, string cameraName)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.Debug, "StartLive() equipmentId=" + equipmentId + ", cameraId=" + cameraId);
            // Without area data there is no layout to change, so the request is dropped.
            if (iaAreaImageData == null)
            {
                return;
            }
            ControllerDisposeDataMode = true;
            StopControlTimer();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Optional callback, invoked before anything else changes.
                if (StopElseImageArea != null)
                {
                    StopElseImageArea();
                }
                // Group IDs are reset here just as in SpecificAreaClear and OneStrokePlay.
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;

                // Images stay off while the layout changes and are turned back on with
                // WM_MAIN_P_AREA_IMAGEON below.
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                // One-screen is used when the camera-set mode is OneArea or when the screen is
                // already in one-screen mode. Either way the mode becomes OneMode with area 0
                // selected.
                if (_cameraSetMode == CameraSetModeType.OneArea || iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
                {
                    iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                    PrevAreaMode = iaAreaMode;
                    SelectAreaNo = 0;
                    // All SIXTY_FOUR_SCREEN entries are rewritten. Only area 0 gets the camera,
                    // and every other area is blanked.
                    for (int i = 0; i < SIXTY_FOUR_SCREEN; i++)
                    {
                        SetAreaImage(i, (i == 0) ? equipmentId : 0, (i == 0) ? cameraId : 0);
                    }
                    allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                    liveMainFormIP_resize();
                    // For equipment 12 and camera 7 the payload is "1,0,12,7," with a trailing
                    // comma.
                    allIP_SendMessageString(WMP_CAM_SELECT_0, "1,0," + equipmentId.ToString("d") + "," + cameraId.ToString("d") + ",");
                }
                else
                {
                    // In a multi-screen layout only the selected area changes, and the whole
                    // layout is resent under the message mutex.
                    SetAreaImage(SelectAreaNo, equipmentId, cameraId);
                    SendAllAreaImageInfo();
                }

                // Whatever was playing before, the screen is now live.
                iaPlayState = ImageAreaUC.PlayStateType.Live;
                _fullScreenMode = FullScreenModeType.Live;
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                popupMsgSendToBack();
                allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
                popupMsgBringToFront();
                // The camera click is logged as coming from the full-screen form.
                OperationLogWriter.Write("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", equipmentId, cameraId, "OPE_LOG_FORMNAME_FULLSCREEN");

                // The enhancement state callback runs only when the image-processing option is
                // licensed. It receives whether the screen is one-screen, and the mode.
                if (ChangeEnhancementEnable != null && ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageProcessing))
                {
                    ChangeEnhancementEnable(iaAreaMode == ImageAreaUC.AreaModeType.OneMode, iaAreaMode);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                ControllerDisposeDataMode = false;
            }
        }

        /// <summary>
        /// マップからの補助出力（AUX）: カメラのライブを始めてから AUX を開く・閉じる
        /// （"エリアモード,エリア,AUX番号"）
        /// </summary>
        public void OperateAux(int cameraId, int cameraCh, int equipmentId, int equipmentType, string equipmentName, string cameraName, int auxNo, bool auxOn)
        {
            // StartLive runs first so the mode and selected area are final before the AUX prefix
            // is built. For example, in one-screen mode AUX 2 sends "<mode>,0,2".
            StartLive(cameraId, cameraCh, equipmentId, equipmentType, equipmentName, cameraName);
            string message = SelectedAreaPrefix() + "," + auxNo.ToString("d");
            allIP_SendMessageString(auxOn ? WMP_MAIN_P_CAM_AUX_OPEN : WMP_MAIN_P_CAM_AUX_CLOSE, message);
        }

        /// <summary>
        /// 1カメラの再生（検索結果、アラーム履歴、SD 検索）: 1画面にして画面構成を送り（メッセージ 5）、
        /// 指定時刻からの再生を送る（"機器ID,CH,カメラID,GMT 年,月,日,時,分,秒,ミリ秒,タイムゾーン,サマータイム,
        /// 検索状態"、EDGE 機器は ",SDストリーム,SD配信開始位置" を付けて SD 録画再生で）。MainForm の
        /// OneStrokePlay と同じ。alarmKind は呼び出し側の種別で、再生の指定には入らない
        /// </summary>
        public void OneStrokePlay(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, int alarmKind, int sdStream, int sdDstType)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.Debug, "OneStrokePlay() equipmentId=" + imageInfo.equipmentID + ", cameraId=" + imageInfo.cameraID + ", alarmKind=" + alarmKind);
            // The request is dropped when there is no area data, no play time, or no permission
            // for the play category.
            if (iaAreaImageData == null || playTime == null || !PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                return;
            }
            ControllerDisposeDataMode = true;
            StopControlTimer();
            try
            {
                if (StopElseImageArea != null)
                {
                    StopElseImageArea();
                }
                // A running sequence is stopped, both the local timer and the viewers' sequence
                // state.
                tmrSequence.Enabled = false;
                allIP_SendMessage(WM_FULL_P_SET_SEQ_STATE, 0, IntPtr.Zero);
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;

                // Playback always uses one screen with area 0 selected, and every other area is
                // blanked.
                iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
                PrevAreaMode = iaAreaMode;
                SelectAreaNo = 0;
                for (int i = 0; i < SIXTY_FOUR_SCREEN; i++)
                {
                    SetAreaImage(i, (i == 0) ? imageInfo.equipmentID : 0, (i == 0) ? imageInfo.cameraID : 0);
                }

                // Images go off, then the window is resized and the layout sent, and images come
                // back on after the play command.
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                liveMainFormIP_resize();
                SendAllAreaImageInfo();

                // Date and time fields are the GMT parts written unpadded, followed by time zone,
                // summer time as 1 or 0, and the search status as an integer.
                DateTime gmt = playTime.Gmt;
                string message = imageInfo.equipmentID.ToString() + "," + imageInfo.cameraCH.ToString() + "," + imageInfo.cameraID.ToString() + ","
                    + gmt.Year + "," + gmt.Month + "," + gmt.Day + "," + gmt.Hour + "," + gmt.Minute + "," + gmt.Second + "," + gmt.Millisecond + ","
                    + playTime.TimeZone.ToString() + "," + (playTime.Summertime ? "1" : "0") + "," + ((int)sdSearchStatus).ToString();
                // Every equipment type except Edge uses search play. Edge equipment gets the same
                // text plus the SD stream and destination type, and the stream is kept in
                // _sdStream.
                if (imageInfo.equipmentType != (int)ImageAreaUC.EquipmentType.Edge)
                {
                    allIP_SendMessageString(WMP_MAIN_P_SEARCH_PLAY, message);
                }
                else
                {
                    _sdStream = sdStream;
                    allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING, message + "," + sdStream.ToString() + "," + sdDstType.ToString());
                }
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

                // The play time is kept both as the area's time and in _playTime.
                iaPlaytime = playTime;
                _playTime = playTime;
                // Live search status means Play and anything else means PlaySD. _fullScreenMode
                // follows the same choice.
                iaPlayState = sdSearchStatus.Equals(SdSearchStatus.Live) ? ImageAreaUC.PlayStateType.Play : ImageAreaUC.PlayStateType.PlaySD;
                _fullScreenMode = (iaPlayState == ImageAreaUC.PlayStateType.PlaySD) ? FullScreenModeType.SDPlay : FullScreenModeType.Play;
                popupMsgSendToBack();
                allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
                popupMsgBringToFront();
            }
            finally
            {
                ControllerDisposeDataMode = false;
            }
        }

        /// <summary>
        /// 再生の継続（カメラを替えた後、再生中だった時刻・モード・速度で続ける）: 全エリア停止、
        /// 全エリア再開（再生状態）、再生継続（"エリアモード,モード,速度"、モードか速度が -1 なら送らない）。
        /// ライブ中はライブのまま
        /// </summary>
        protected void PlayContinue(int playMode, int playSpeed)
        {
            // Only Play is continued. Any other state, PlaySD included, is set to Live and nothing
            // is sent.
            if (iaPlayState != ImageAreaUC.PlayStateType.Play)
            {
                iaPlayState = ImageAreaUC.PlayStateType.Live;
                return;
            }
            // Every area is stopped and then restarted with the current play state as wParam.
            allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
            allIP_SendMessage(WM_FULL_P_RESTART_ALL_AREA, (int)iaPlayState, IntPtr.Zero);
            // A value of -1 in either argument means no position to resume, so only the restart is
            // sent.
            if (playMode != -1 && playSpeed != -1)
            {
                allIP_SendMessageString(WM_MAIN_P_PLAY_CONTINUE, ((int)iaAreaMode).ToString() + "," + playMode.ToString() + "," + playSpeed.ToString());
            }
        }

        #region シーケンス

        /// <summary>シーケンスの最初の切替までの時間（ms）: 表示してすぐ最初のグループを出す</summary>
        private const int SEQUENCE_FIRST_TICK = 100;

        /// <summary>
        /// シーケンスの準備: 各グループ（SeqCameraGroupData の順）の画面数、カメラ（エリアの順）、
        /// グループID を段ごとに作り、シーケンスタイマーを始める（最初の段は表示の直後）。
        /// 表示できるグループがなければ false
        /// </summary>
        protected bool PrepareSequence(SequenceListModel seqListModel, int seqInterval, Dictionary<int, int> screenCounts,
            Dictionary<int, ImageAreaUC.ImageInfo[]> images, Dictionary<int, int> groupIds)
        {
            // false is returned with the dictionaries untouched when there is no group list, the
            // list is empty, or the interval is not positive.
            if (seqListModel == null || seqListModel.SeqCameraGroupData == null || seqListModel.SeqCameraGroupData.Count == 0 || seqInterval <= 0)
            {
                return false;
            }
            // The caller's dictionaries are refilled, keyed by step 0, 1, 2 … in the order of
            // SeqCameraGroupData.
            screenCounts.Clear();
            images.Clear();
            groupIds.Clear();
            int step = 0;
            foreach (CameraGroupModel group in seqListModel.SeqCameraGroupData)
            {
                // Screen counts 301 and 302 both size the step as three screens. screenCounts
                // still keeps the raw value.
                int screens = (group.ScreenCount == 301 || group.ScreenCount == 302) ? 3 : group.ScreenCount;
                int cameras = (group.CameraGroupData == null) ? 0 : group.CameraGroupData.Count;
                // The length is the larger of the screen count and the camera count, at least 1.
                // For 4 screens and 2 cameras there are 4 entries, and the last two keep default
                // IDs with live type and empty names.
                ImageAreaUC.ImageInfo[] stepImages = new ImageAreaUC.ImageInfo[Math.Max(Math.Max(screens, cameras), 1)];
                for (int i = 0; i < stepImages.Length; i++)
                {
                    stepImages[i].type = COMMAND_TYPE_LIVE;
                    stepImages[i].equipmentName = "";
                    stepImages[i].cameraName = "";
                    stepImages[i].iconType = "";
                    if (i < cameras)
                    {
                        CameraGroupDataModel camera = group.CameraGroupData[i];
                        stepImages[i].equipmentID = camera.EquipmentId;
                        stepImages[i].cameraID = camera.CameraId;
                        stepImages[i].cameraCH = camera.ChannelId;
                        stepImages[i].cameraName = camera.CameraName ?? "";
                    }
                }
                // Each step stores the raw screen count, its image array and its GroupSeq under
                // the same key.
                screenCounts.Add(step, group.ScreenCount);
                images.Add(step, stepImages);
                groupIds.Add(step, group.GroupSeq);
                step++;
            }

            // _seqInterval holds the period for later switches. The first tick comes after
            // SEQUENCE_FIRST_TICK so the first group appears right after display.
            _seqInterval = seqInterval;
            _sequenceCount = 0;
            _sequenceStartFlag = true;
            iaPlayState = ImageAreaUC.PlayStateType.Live;
            _fullScreenMode = FullScreenModeType.SequenceLive;
            tmrSequence.Interval = SEQUENCE_FIRST_TICK;
            tmrSequence.Enabled = true;
            return true;
        }

        /// <summary>
        /// 通常モード（シーケンスなし）: シーケンスタイマーを止め、表示中の画面構成のままライブにする
        /// </summary>
        protected void PrepareNonSequence()
        {
            // Stops any sequence and resets its counters, leaving the current layout live.
            tmrSequence.Enabled = false;
            _sequenceStartFlag = false;
            _sequenceCount = 0;
            iaPlayState = ImageAreaUC.PlayStateType.Live;
            _fullScreenMode = FullScreenModeType.Live;
        }

        /// <summary>
        /// 全エリアを止めて、画面構成と全エリアの画像情報をライブIPに送る（メッセージの排他の中で）
        /// </summary>
        private void SendAllAreaImageInfo()
        {
            // WaitOne blocks. The stop-all message and the layout message are sent as a pair that
            // other senders taking m_MutexMessage cannot interleave.
            m_MutexMessage.WaitOne();
            try
            {
                allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                allIP_SendMessageString(WMP_IMAGE_INFO_SET, AllAreaImageInfoString());
            }
            finally
            {
                m_MutexMessage.ReleaseMutex();
            }
        }

        /// <summary>
        /// 通常モードの表示: メイン画面から渡された画面構成（AreaMode）とカメラ（AreaImageData）をライブIPに送る
        /// </summary>
        public void ShowAreaLayout()
        {
            // The layout goes first, then images on, then a refresh of iaProcNumber areas.
            SendAllAreaImageInfo();
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
        }

        #endregion シーケンス

        #endregion メイン画面からの要求

        #region 共通

        /// <summary>
        /// "エリアモード,エリア": 1画面ではエリア 0、それ以外は選択エリア
        /// </summary>
        protected string SelectedAreaPrefix()
        {
            // In one-screen mode the area is always 0. Otherwise it is SelectAreaNo, so selected
            // area 5 gives "<mode>,5".
            return ((int)iaAreaMode).ToString("d") + "," + (iaAreaMode == ImageAreaUC.AreaModeType.OneMode ? "0" : SelectAreaNo.ToString("d"));
        }

        /// <summary>
        /// エリアの画像情報をライブのカメラ（機器 0 なら空）にする
        /// </summary>
        protected void SetAreaImage(int area, int equipmentId, int cameraId)
        {
            // Every field is reset first. Equipment 0 then returns here and leaves the area blank.
            iaAreaImageData[area].imageInfo.equipmentID = equipmentId;
            iaAreaImageData[area].imageInfo.cameraID = cameraId;
            iaAreaImageData[area].imageInfo.equipmentName = "";
            iaAreaImageData[area].imageInfo.equipmentType = 0;
            iaAreaImageData[area].imageInfo.cameraCH = 0;
            iaAreaImageData[area].imageInfo.cameraName = "";
            iaAreaImageData[area].imageInfo.type = COMMAND_TYPE_LIVE;
            iaAreaImageData[area].imageInfo.additionImageInfo.alarmMessage = "";
            iaAreaImageData[area].imageInfo.iconType = "";
            iaAreaImageData[area].imageInfo.getTarget = 0;
            if (equipmentId == 0)
            {
                return;
            }
            // The icon type comes from EquipmentManager and is set before the camera and equipment
            // lookups.
            iaAreaImageData[area].imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipmentId, "IconType", null);
            using (Camera camera = new Camera())
            {
                CameraModel cameraModel;
                // The camera fields are filled only for a nonzero camera ID whose lookup returns 0
                // with a model. Otherwise they stay blank.
                if (cameraId != 0 && camera.GetCameraInfo(cameraId, out cameraModel) == 0 && cameraModel != null)
                {
                    iaAreaImageData[area].imageInfo.cameraCH = cameraModel.ChannelId;
                    iaAreaImageData[area].imageInfo.cameraName = cameraModel.CameraName;
                    iaAreaImageData[area].imageInfo.getTarget = cameraModel.GetTarget;
                }
            }
            using (EquipmentInfo equipment = new EquipmentInfo())
            {
                EquipmentModel equipmentModel;
                // The name and type are filled only when the equipment lookup returns 0 with a
                // model. Otherwise the name stays empty and the type stays 0.
                if (equipment.GetEquipmentInfo(equipmentId, out equipmentModel) == 0 && equipmentModel != null)
                {
                    iaAreaImageData[area].imageInfo.equipmentName = equipmentModel.EquipmentName;
                    iaAreaImageData[area].imageInfo.equipmentType = equipmentModel.EquipmentType;
                }
            }
        }

        /// <summary>
        /// 機器とカメラがまだ登録されているか（アラーム画像を出す前）
        /// </summary>
        protected static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            using (Camera camera = new Camera())
            {
                CameraModel cameraModel;
                // Both IDs must be nonzero, the camera must be found, and it must belong to the
                // given equipment.
                return equipmentId != 0 && cameraId != 0
                    && camera.GetCameraInfo(cameraId, out cameraModel) == 0 && cameraModel != null
                    && cameraModel.EquipmentId == equipmentId;
            }
        }

        /// <summary>
        /// 操作ログ（カメラの操作）: 選択エリアの機器・カメラで（isAbleToken: 画面構成の全エリアで）
        /// </summary>
        /// <param name="logMasseg">ログメッセージ</param>
        /// <param name="isAbleFromLogic">選択エリアの機器IDを出す</param>
        /// <param name="isAbleFromMAP">選択エリアのカメラIDを出す</param>
        /// <param name="isAbleToken">表示中の全エリアのカメラについて出す</param>
        protected void OperationLogWriterLap(string logMasseg, bool isAbleFromLogic, bool isAbleFromMAP, bool isAbleToken)
        {
            const string formName = "OPE_LOG_FORMNAME_FULLSCREEN";
            // With no area data, one entry is written with both IDs set to 0.
            if (iaAreaImageData == null)
            {
                OperationLogWriter.Write(logMasseg, 0, 0, formName);
                return;
            }
            List<int> areas = new List<int>();
            // The whole-layout logging applies only to multi-screen modes. In one-screen mode the
            // single area is logged.
            if (isAbleToken && iaAreaMode != ImageAreaUC.AreaModeType.OneMode)
            {
                int screens = AreaModeScreenCount(iaAreaMode);
                // The three-screen layouts are looked up as 301 for ThreeAMode and 302 for
                // ThreeBMode, matching the codes handled in PrepareSequence.
                if (screens == 3)
                {
                    screens = (iaAreaMode == ImageAreaUC.AreaModeType.ThreeAMode) ? 301 : 302;
                }
                // There is no layout when no screen component is set or the mode has no count (0).
                // In that case the code falls back below.
                int[] layout = (_screenComponent != null && screens > 0) ? _screenComponent.GetAreaNo(screens) : null;
                if (layout != null)
                {
                    areas.AddRange(layout);
                }
            }
            // The fallback logs area 0 in one-screen mode, or the selected area otherwise.
            if (areas.Count == 0)
            {
                areas.Add(iaAreaMode == ImageAreaUC.AreaModeType.OneMode ? 0 : SelectAreaNo);
            }
            foreach (int area in areas)
            {
                // Area numbers from the layout that fall outside iaAreaImageData are skipped.
                if (area < 0 || area >= iaAreaImageData.Length)
                {
                    continue;
                }
                // A false flag writes 0 for that ID instead of the area's value.
                int equipmentID = isAbleFromLogic ? iaAreaImageData[area].imageInfo.equipmentID : 0;
                int cameraID = isAbleFromMAP ? iaAreaImageData[area].imageInfo.cameraID : 0;
                OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);
            }
        }

        /// <summary>
        /// 操作ログ（録画）: 表示中の機器ごとに一度
        /// </summary>
        protected void OperationLogWriterLapForRec(string logMasseg)
        {
            // Each distinct nonzero equipment is logged once, in the order it first appears in the
            // areas, with camera 0.
            List<int> equipments = new List<int>();
            if (iaAreaImageData != null)
            {
                foreach (ImageAreaUC.AreaInfo area in iaAreaImageData)
                {
                    int equipmentID = area.imageInfo.equipmentID;
                    if (equipmentID != 0 && !equipments.Contains(equipmentID))
                    {
                        equipments.Add(equipmentID);
                        OperationLogWriter.Write(logMasseg, equipmentID, 0, "OPE_LOG_FORMNAME_FULLSCREEN");
                    }
                }
            }
            // When no area has equipment, a single entry with both IDs set to 0 is written.
            if (equipments.Count == 0)
            {
                OperationLogWriter.Write(logMasseg, 0, 0, "OPE_LOG_FORMNAME_FULLSCREEN");
            }
        }

        /// <summary>
        /// エリアモードの画面数（ScreenComponent.GetAreaNo の画面数）
        /// </summary>
        private static int AreaModeScreenCount(ImageAreaUC.AreaModeType areaMode)
        {
            // Modes not listed, OneMode included, return 0, so OperationLogWriterLap falls back to
            // the single area.
            switch (areaMode)
            {
                case ImageAreaUC.AreaModeType.FourAMode: return 4;
                case ImageAreaUC.AreaModeType.SixBMode: return 6;
                case ImageAreaUC.AreaModeType.NineMode: return 9;
                case ImageAreaUC.AreaModeType.SixteenMode: return 16;
                case ImageAreaUC.AreaModeType.TwentyFiveMode: return 25;
                case ImageAreaUC.AreaModeType.ThirtySixMode: return 36;
                case ImageAreaUC.AreaModeType.FortyNineMode: return 49;
                case ImageAreaUC.AreaModeType.SixtyFourMode: return 64;
                case ImageAreaUC.AreaModeType.ThreeAMode:
                case ImageAreaUC.AreaModeType.ThreeBMode: return 3;
                case ImageAreaUC.AreaModeType.SevenMode: return 7;
                case ImageAreaUC.AreaModeType.TenMode: return 10;
                case ImageAreaUC.AreaModeType.ThirteenMode: return 13;
                default: return 0;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here before the base class cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 共通
    }
}
