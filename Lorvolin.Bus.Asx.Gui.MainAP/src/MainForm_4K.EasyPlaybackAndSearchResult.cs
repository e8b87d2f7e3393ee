using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メインフォーム。
    /// メイン機能を含むフォーム
    /// </summary>
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
        /// <summary>
        /// シーケンス動作の開始
        /// </summary>
        private void StartMonitorSequence()
        {
            // DisposeDataMode stays true for the whole body and is set back to false only by the
            // last statement, after the sequence block has run or been skipped.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "StartMonitorSequence()");

            //Cu950Controllerは映像データ受信処理の実施状態フラグを「実施中」にする。
            _cu950ControllerEventManager.DisposeDataMode = true;

            // 制御タイマを停止する
            StopControlTimer();

            // 押し出し用グループID保持Ｍａｉｌ通知
            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
            // Both group IDs are reset to "0", and the local copy is cleared to match, so the
            // full-screen form created or restarted below receives a group ID of 0.
            allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
            _lastGroupID = 0;

            // 台形補正モードの解除
            if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
            {
                // The return handler is called directly with null sender and event arguments
                // whenever the camera control panel is on page 2 or 3.
                picMicReturn_MouseClick(null, null);
            }
            // An empty string is sent as the payload of this registration message.
            allIP_SendMessageString(WMP_MAIN_P_REGIST_EXTARACTION_AUDIO, "");
            // Stays 0 if the combo box index is outside 0 to 12, for example -1 when nothing is
            // selected, and the full-screen form then receives an interval of 0 ms.
            int setSeconds = 0;
            // Index 0 maps to 3 seconds, and each index from 1 to 12 maps to 5 times the index, so
            // index 4 gives 20 seconds and index 12 gives 60 seconds.
            switch (this.cboSequenceInterval.SelectedIndex) 
            {
                case 0:
                    setSeconds = 3;
                    break;
                case 1:
                    setSeconds = 5;
                    break;
                case 2:
                    setSeconds = 10;
                    break;
                case 3:
                    setSeconds = 15;
                    break;
                case 4:
                    setSeconds = 20;
                    break;
                case 5:
                    setSeconds = 25;
                    break;
                case 6:
                    setSeconds = 30;
                    break;
                case 7:
                    setSeconds = 35;
                    break;
                case 8:
                    setSeconds = 40;
                    break;
                case 9:
                    setSeconds = 45;
                    break;
                case 10:
                    setSeconds = 50;
                    break;
                case 11:
                    setSeconds = 55;
                    break;
                case 12:
                    setSeconds = 60;
                    break;
            }

            // A value of 0 means no sequence is chosen, so no full-screen form is opened and only
            // the resets above and the flag reset at the end take effect.
            if (_startSequenceSeq != 0)
            {
                // This counter runs alongside the foreach loop and is used as the list index, so
                // _sequenceListModel[startSequenceCount] is the same entry as model on each pass.
                int startSequenceCount = 0;
                foreach (SequenceListModel model in _sequenceListModel)
                {
                    // Only the first entry whose SequenceSeq matches is started, because the break
                    // at the end of this block leaves the loop; if no entry matches, nothing is
                    // opened.
                    if (_startSequenceSeq == _sequenceListModel[startSequenceCount].SequenceSeq)
                    {
                        // 魚眼画像補正位置情報退避Ｍａｉｌ通知
                        ReadWriteFishEyeCropInfo(MainForm_4K.WM_MAIN_P_FISHEYE_REGISTRY_WRITE);
                        //画像出力監視を一時停止する
                        this.ExpirationStop();
                        //異常再生中画像監視タイマを一時停止する
                        this.ResetFrameStop();
                        // 再生画像のストップ
                        if (_areaInfo[_selectArea].imageInfo.equipmentType == 1 && _playState == ImageAreaUC.PlayStateType.PlaySD)
                        {
                            {
                                // The message is "area,size,speed" with both numbers 0, so for
                                // selected area 3 the text sent is "3,0,0".
                                string message111 = "";
                                message111 += _selectArea.ToString();
                                message111 += ",";
                                message111 += "0"; // int size
                                message111 += ",";
                                message111 += "0"; // int nSpeedNumerator
                                allIP_SendMessageString(MainForm_4K.WMP_MAIN_P_EDGE_RECORDING_CONTROL, message111);
                            }
                            //画像停止
                            _playState = ImageAreaUC.PlayStateType.Live;
                            // ＳＤ（復元）表示の解除
                            this.SetDisplaySdPlayMode(SdSearchStatus.none);
                        }
                        // Holds whichever form is used for this run, the newly built one or the
                        // reused _fullScreenForm, so the code after the if and else works on both
                        // paths the same way.
                        FullScreenForm_4K tempFullScreenForm = null;
                        // The first start builds the form; later starts reuse the stored instance
                        // through Restart, which takes _evModeValid instead of the constructor's
                        // longer list of delegates.
                        if (_fullScreenForm == null)
                        {
                            // The full-screen form gets the seconds in milliseconds. For example,
                            // index 1 gives 5 * 1000.
                            FullScreenForm_4K formObject = new FullScreenForm_4K(true, _sequenceListModel[startSequenceCount], setSeconds * 1000, _cu950ControllerEventManager,
                                _dispLicenceRegistMessageTime, this.Text, m_IP,
                                new FullScreenForm_4K.StopReportEntry(StopImageAreaReportEntry),
                                new FullScreenForm_4K.AutoFSMonitorShow(AutoFSMonitorShow),
                                new FullScreenForm_4K.ChangeEnhancementEnableDelegate(ChangeEnhancementEnable),
                                new FullScreenForm_4K.SetEnhancementExclusionAreaDelegate(SetEnhancementExclusionAreaForResolutionChange),
                                new FullScreenForm_4K.SetVisibilityEnhancementDelegate(SetVisibilityEnhancementForResolutionChange),
                                new FullScreenForm_4K.ClearVisibilityEnhancementForNWErrorDelegate(ClearVisibilityEnhancementForNWError),
                                new FullScreenForm_4K.ExDeviceLinkageDelegate(ExDeviceLinkage),
                                0,
                                new FullScreenForm_4K.ExDeviceBuzzerDelegate(ExDeviceBuzzer),
                                _lastGroupID,
                                new FullScreenForm_4K.FaceAlarmDeleteDelegate(FaceAlarmDelete));
                            // Storing the form in the field is what makes the next sequence start
                            // take the Restart path.
                            _fullScreenForm = formObject;
                            // This handler is attached only when the form is created, so reusing
                            // the form does not add a second subscription.
                            _fullScreenForm.MessageBoxOutDisplay += new MessageBoxOutDisplay(MessageBoxOutDisplay);
                            tempFullScreenForm = formObject;
                        }
                        else
                        {
                            // The information bar is assigned before Restart and assigned again
                            // after the handlers below, in the same way as on the creation path.
                            _fullScreenForm.InformationBar = _imageInformation;
                            _fullScreenForm.Restart(true, _sequenceListModel[startSequenceCount], setSeconds * 1000, _cu950ControllerEventManager,
                                _dispLicenceRegistMessageTime, new FullScreenForm_4K.StopReportEntry(StopImageAreaReportEntry), _evModeValid, _lastGroupID);
                            tempFullScreenForm = _fullScreenForm;
                        }
                        //画像補正有効判定
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DialogueAssist))
                        {
                            // With the DialogueAssist option licensed, the status is reset and
                            // enhancement is turned on for the current area mode before the popup
                            // appears; it is turned off again after the form is placed on screen.
                            InitializeStatus(false);
                            ChangeEnhancementEnable(true, _areaMode);
                        }
                        //ポップアップ表示
                        ShowFullScreenPopupMessage(tempFullScreenForm);

                        // These handlers are attached on every start, whether the form was just
                        // created or reused; each is removed first, so it stays attached once.
                        tempFullScreenForm.AlarmImageFormDisplayCount -= this.AlarmImageFormDisplayCount;
                        tempFullScreenForm.AlarmImageFormDisplayCount += this.AlarmImageFormDisplayCount;
                        tempFullScreenForm.AlarmImageFormDisplayCountAdd -= this.AlarmImageFormDisplayCountAdd;
                        tempFullScreenForm.AlarmImageFormDisplayCountAdd += this.AlarmImageFormDisplayCountAdd;
                        tempFullScreenForm.AlarmImageFormClosed -= this._alarmImageForm_FormClosed;
                        tempFullScreenForm.AlarmImageFormClosed += this._alarmImageForm_FormClosed;
                        tempFullScreenForm.InformationBar = _imageInformation;
						// The closed-before notice also uses the remove-then-add pattern, so
						// repeated sequence starts leave exactly one FullScreenFormClosedHandler
						// attached.
						tempFullScreenForm.FormClosedBefore -=new EventHandler(FullScreenFormClosedHandler);
						tempFullScreenForm.FormClosedBefore +=new EventHandler(FullScreenFormClosedHandler);
						// Marks the full-screen form as open.
						_flgFullScreenForm = true;
                        // Makes the main form the owner of the full-screen form.
                        this.AddOwnedForm(tempFullScreenForm);
                        // A Checked one-display menu item selects OneArea; Unchecked or
                        // Indeterminate selects SelectArea.
                        if (this.mnuOneDisplayMode.CheckState == System.Windows.Forms.CheckState.Checked)
                        {
                            tempFullScreenForm.CameraSetMode = FullScreenForm_4K.CameraSetModeType.OneArea;
                        }
                        else
                        {
                            tempFullScreenForm.CameraSetMode = FullScreenForm_4K.CameraSetModeType.SelectArea;
                        }

                        // Hands the current area table to the full-screen form.
                        tempFullScreenForm.AreaImageData = _areaInfo;

                        // 魚眼画像補正位置情報読込みＭａｉｌ通知
                        tempFullScreenForm.ReadWriteFishEyeCropInfo(MainForm_4K.WM_MAIN_P_FISHEYE_REGISTRY_READ);
                        // 挿し込みのアイコン表示設定
                        tempFullScreenForm.SetExtractionAudioIconMode(_exAudioIconAlwaysDispleayMode);
                        // The form is shown and set to Normal before it is moved, so the
                        // MoveWindow calls below size a restored window to a screen's working
                        // area.
                        tempFullScreenForm.Show();
                        tempFullScreenForm.WindowState = FormWindowState.Normal;

                        // Win32 GetWindowPlacement requires the structure's length field to hold
                        // its own size before the call.
                        WINDOWPLACEMENT wp = new WINDOWPLACEMENT();

                        wp.Length = Marshal.SizeOf(wp);
                        // rcNormalPosition is the main form's restored rectangle, so the screen
                        // test below uses it whether the main form is currently normal, minimized
                        // or maximized.
                        GetWindowPlacement(this.Handle, ref wp);

						// Set when some screen's working area contains the main form's top-left
						// corner.
						bool isWindowLocatedInDisplayArea = false;
                        // Screens are checked in AllScreens order, and the first working area
                        // containing the corner wins. For example, with screen 0 spanning x 0 to
                        // 1920 and screen 1 spanning 1920 to 3840, a corner at x 1930 selects
                        // screen 1.
                        Screen[] arr = Screen.AllScreens;
                        int i = 0;
                        for (int bound = arr.GetUpperBound(0); i <= bound; i++)
						{
                            Rectangle dispArea = arr[i].WorkingArea;

                            // All four edge tests are inclusive, so a corner lying exactly on a
                            // shared edge such as x 1920 is matched by the first screen in the
                            // list.
                            if (dispArea.Left <= wp.rcNormalPosition.left && 
                                wp.rcNormalPosition.left <= dispArea.Right == true && 
                                dispArea.Top <= wp.rcNormalPosition.top &&
								wp.rcNormalPosition.top <= dispArea.Bottom)
							{
								// フルスクリーンをモニターの外に同期表示した場合の対応
								MoveWindow(tempFullScreenForm.Handle, dispArea.Left, dispArea.Top, dispArea.Width, dispArea.Height, true);
								// The break keeps the full-screen form on the first matching
								// screen only.
								isWindowLocatedInDisplayArea = true;
                                break;
							}
						}
						// When the main form's corner lies on no working area, the form goes to
						// the first screen in the list, and the main form is moved to the
						// full-screen form's location.
						if (!isWindowLocatedInDisplayArea)
						{
							// arr[0] is the first entry of Screen.AllScreens.
							Rectangle dispArea = arr[0].WorkingArea;
							MoveWindow(tempFullScreenForm.Handle, dispArea.Left, dispArea.Top, dispArea.Width, dispArea.Height, true);

							// Moves the main form to the same location as the full-screen form.
							this.Location = tempFullScreenForm.Location;
						}

                        // Gives the controller event manager the running full-screen form as its
                        // sequence object.
                        _cu950ControllerEventManager.SetSequenceObject = tempFullScreenForm;
                        // Only a Normal main form saves its location and moves under the
                        // full-screen form; a minimized or maximized main form keeps its location.
                        if (this.WindowState == FormWindowState.Normal)
                        {
                            this._mainFormLocation = this.Location;
                            this.Location = tempFullScreenForm.Location;
                        }

                        //画像補正有効判定
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DialogueAssist))
                        {
                            // Runs after the form is on screen, undoing the enhancement turned on
                            // before the popup: the previous visibility setting is sent, image
                            // sending is stopped if _ieForm exists, and enhancement is then
                            // disabled.
                            SendPrevVisibilityEnhancementSetting();
                            if (_ieForm != null)
                            {
                                StopSendImage();
                            }
                            ChangeEnhancementEnable(false, _areaMode);
                        }

                        //シーケンス動作開始処理に伴う処理を停止する
                        this.Enabled = false;
                        // Leaves the search loop once one sequence has been started.
                        break;
                    }

                    // Kept in step with the foreach loop so that the index used above stays
                    // aligned with the entry being checked.
                    startSequenceCount++;
                }
            }

            //Cu950Controllerは映像データ受信処理の実施状態フラグを「停止中」にする。
            _cu950ControllerEventManager.DisposeDataMode = false;
        }
        /// <summary>
        /// 「Latest」ラベルと「Latest」ピクチャボックスがクリックされた場合の処理
        /// </summary>
        /// <param name="sender">ピクチャボックスのオブジェクト</param>
        /// <param name="e">マウスイベント引数</param>
        /// <returns>なし</returns>
        public void picGoToLast_MouseClick(object sender, MouseEventArgs e)
        {
            // A null e is accepted, so code can call this handler with null arguments; otherwise
            // only the left button acts.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "picGoToLast_MouseClick()");

                // The catch only rethrows. The finally block restores the cursor, DisposeDataMode
                // and JudgmentFlag even when one of the steps throws.
                try
                {
                    // 再生画像のストップする

					//マルチスレッド制御
                    _cu950ControllerEventManager.DisposeDataMode = true;
                    // 制御タイマを停止する
                    StopControlTimer();
                    // 表示されている画像の制御情報をリセットする
                    StopImageAreaReportEntry();

                    // 押し出し用グループID保持Ｍａｉｌ通知
                    allIP_SendMessageString(MainForm_4K.WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                    // Resets both group IDs and the local copy, in the same way as the sequence
                    // start.
                    allIP_SendMessageString(MainForm_4K.WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                    _lastGroupID = 0;

                    // 台形補正モードの解除
                    if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                    {
                        // The return handler is called directly with null arguments when the
                        // camera control panel is on page 2 or 3.
                        picMicReturn_MouseClick(null, null);
                    }

                    // 16分割以上の場合
                    if (_areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode || _areaMode == ImageAreaUC.AreaModeType.ThirtySixMode || _areaMode == ImageAreaUC.AreaModeType.FortyNineMode || _areaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                    {
                        // DLL へ 画像処理終了メッセージの送信
                        allIP_SendMessage(MainForm_4K.WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                        // ライブ映像のエリアモードを 16 分割に変更
                        _areaMode = ImageAreaUC.AreaModeType.SixteenMode;

                        ////AVCAP コンポーネントを 16 分割映像用にリサイズ
                        liveMainFormIP_resize();

                        // 選択エリアを最初にして、フルスクリーンに 16 分割用の画像位置とエリア情報を送信
                        // 16分割ボタンを押した際と同様の処理を施す
                        selectAreaNoCheck(_areaMode, ref _selectArea);

                        // イメージエリアの再生モードを変更する
                        ChangeRaiseNumberOfArea(_areaMode);

                        // 画像エリアの状態を DLL へ送信
                        string message = "";
                        // The message always carries all 64 area entries, whatever the area mode,
                        // followed by "AreaMode:<mode>:AreaMode" and
                        // "SelectArea:<area>:SelectArea", where mode is the enum's integer value
                        // and area is the selected index.
                        for (int i = 0; i < 64; i++)
                            message += imageInfoToString(i, _areaInfo);
                        message += "AreaMode:";
                        message += ((int)_areaMode).ToString();
                        message += ":AreaMode";
                        message += "SelectArea:";
                        message += _selectArea.ToString();
                        message += ":SelectArea";

                        // The stop-all request and the area-info message are sent while holding
                        // m_MutexMessage, and the mutex is released right after both, so the pair
                        // goes out together under the lock.
                        WaitMutex(m_MutexMessage, Timeout.Infinite);

                        // DLL に 全エリア停止要求を送信
                        allIP_SendMessage(MainForm_4K.WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        // DLL にエリア情報を送信
                        allIP_SendMessageString(WMP_IMAGE_INFO_SET, message);

                        // Released only after both messages above have been sent.
                        ReleaseMutex(m_MutexMessage);

                        // 16分割されたエリアの一つが選択された状態にして、映像を表示する
                        imageArea_AreaClick();
                    }
                    // JudgmentFlag is false while the latest playback is requested and is set back
                    // to true in the finally block.
                    _cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    // ＳＤ（復元）表示の解除
                    this.SetDisplaySdPlayMode(SdSearchStatus.none);

                    // ライブ映像を要求
                    _playState = ImageAreaUC.PlayStateType.Play;
                    // The HDD "play last" command is sent before image output is turned back on
                    // for the areas.
                    allIP_SendMessage(MainForm_4K.WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_PLAY_LAST, IntPtr.Zero);
                    allIP_SendMessage(MainForm_4K.WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

                    // Writes the operation log entry for the "Latest" click.
                    OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE", true, true, true);

                    // タイムライン用データ取得スレッド起動
                    StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1),
                                                        TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

                    // タイムライン同期移動フラグ ON
                    _forceSyncMove = true;
                    
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    _cu950ControllerEventManager.DisposeDataMode = false;

                    _cu950ControllerEventManager.JudgmentFlag = true;                   
                }
            }
        }

        /// <summary>
        /// 「ジャンプ」ボタンがクリックされたの場合の処理
        /// </summary>
        /// <param name="sender">「ジャンプ」ボタンのオブジェクト</param>
        /// <param name="e">マウスイベント引数</param>
        private void picGoToDate_MouseClick(object sender, MouseEventArgs e)
        {
            // Unlike picGoToLast_MouseClick, this handler reads e.Button without a null check, so
            // callers must pass real mouse arguments.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "picGoToDate_MouseClick()");
                            
                // The catch only rethrows. The finally block restores DisposeDataMode and the
                // cursor, including when the SD check below returns early.
                try
                {
                    // 再生画像のストップする

                    //マルチスレッド制御
                    _cu950ControllerEventManager.DisposeDataMode = true;
                    // 制御タイマを停止する
                    StopControlTimer();
                    // 表示されている画像の制御情報をリセットする
                    StopImageAreaReportEntry();

                    // 押し出し用グループID保持Ｍａｉｌ通知
                    allIP_SendMessageString(MainForm_4K.WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                    // Resets both group IDs and the local copy, as the other playback entry points
                    // do.
                    allIP_SendMessageString(MainForm_4K.WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                    _lastGroupID = 0;

                    // 台形補正モードの解除
                    if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
                    {
                        // The return handler is called with null arguments when the camera control
                        // panel is on page 2 or 3.
                        picMicReturn_MouseClick(null, null);
                    }

                    // 16分割以上の場合
                    if (_areaMode == ImageAreaUC.AreaModeType.TwentyFiveMode || _areaMode == ImageAreaUC.AreaModeType.ThirtySixMode || _areaMode == ImageAreaUC.AreaModeType.FortyNineMode || _areaMode == ImageAreaUC.AreaModeType.SixtyFourMode)
                    {
                        // DLL へ 画像処理終了メッセージの送信
                        allIP_SendMessage(MainForm_4K.WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                        // ライブ映像のエリアモードを 16 分割に変更
                        _areaMode = ImageAreaUC.AreaModeType.SixteenMode;

                        ////AVCAP コンポーネントを 16 分割映像用にリサイズ
                        liveMainFormIP_resize();

                        // 選択エリアを最初にして、フルスクリーンに 16 分割用の画像位置とエリア情報を送信
                        // 16分割ボタンを押した際と同様の処理を施す
                         selectAreaNoCheck(_areaMode, ref _selectArea);

                        // イメージエリアの再生モードを変更する
                        ChangeRaiseNumberOfArea(_areaMode);

                        // 画像エリアの状態を DLL へ送信
                        string message = "";
                        // The same 64-entry area message as in picGoToLast_MouseClick, followed by
                        // the area mode and the selected area.
                        for (int i = 0; i < 64; i++)
                        {
                            message += imageInfoToString(i, _areaInfo);
                        }
                        message += "AreaMode:";
                        message += ((int)_areaMode).ToString();
                        message += ":AreaMode";
                        message += "SelectArea:";
                        message += _selectArea.ToString();
                        message += ":SelectArea";

                        // The stop-all request and the area-info message are sent together while
                        // holding m_MutexMessage.
                        WaitMutex(m_MutexMessage, Timeout.Infinite);

                        // DLL に 全エリア停止要求を送信
                        allIP_SendMessage(MainForm_4K.WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        // DLL にエリア情報を送信
                        allIP_SendMessageString(WMP_IMAGE_INFO_SET, message);

                        ReleaseMutex(m_MutexMessage);

                        // 16分割されたエリアの一つが選択された状態にして、映像を表示する
                        imageArea_AreaClick();
                    }

                    // SD再生が指定され、SD再生に対応しない装置が選択されている場合はエラー表示
                    if (chkSdPlay.Checked)
                    {
                        // An equipment ID of 0 skips the check, so SD playback proceeds when the
                        // selected area has no equipment.
                        int equipmentId = _areaInfo[_selectArea].imageInfo.equipmentID;
                        if (equipmentId != 0)
                        {
                            // The listed icon types are rejected for SD playback with a message
                            // box.
                            if ((_areaInfo[_selectArea].imageInfo.iconType == "HD300" ||
                                 _areaInfo[_selectArea].imageInfo.iconType == "HD600" ||
                                 _areaInfo[_selectArea].imageInfo.iconType == "NV200" ||
                                 _areaInfo[_selectArea].imageInfo.iconType == "ASR500" ||
                                 _areaInfo[_selectArea].imageInfo.iconType == "VI"))
                            {
                                MessageBox.Show(_mainRM.GetString("MF_MSG_SIMPLE-PLAY_SD_ERR"), _mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR_TITLE"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                // Returning here happens after the timer stop, group ID reset and
                                // area-mode change have already been applied; the finally block
                                // still restores DisposeDataMode and the cursor.
                                return;
                            }
                        }
                    }

                    this.Cursor = Cursors.WaitCursor;

                    // The date text is built as year/month/day hour:minute from the calendar and
                    // the two combo boxes and parsed with the invariant culture; non-numeric combo
                    // text makes Parse throw, and the catch rethrows it.
                    AsDateTime asSearchDateTime = new AsDateTime(
                                            DateTime.Parse(monthCalendar.SelectionStart.Year.ToString() + "/" +
                                                                    monthCalendar.SelectionStart.Month.ToString() + "/" +
                                                                    monthCalendar.SelectionStart.Day.ToString() + " " +
                                                                    cboEasinessPlayBackHour.Text + ":" + cboEasinessPlayBackMinute.Text,
                                                                 CultureInfo.InvariantCulture));

                    // The same text is parsed again and kept unwrapped, so SetEasinessPlayBackTime
                    // can put the calendar and combo boxes back to this jump.
                    _goToDateTime = DateTime.Parse(monthCalendar.SelectionStart.Year.ToString() + "/" +
                                                                    monthCalendar.SelectionStart.Month.ToString() + "/" +
                                                                    monthCalendar.SelectionStart.Day.ToString() + " " +
                                                                    cboEasinessPlayBackHour.Text + ":" + cboEasinessPlayBackMinute.Text,
                                                                 CultureInfo.InvariantCulture);
                    // Tells SetEasinessPlayBackTime to restore _goToDateTime instead of using the
                    // current time.
                    _displayGoToDateFlg = true;

                    // The message is seven comma-separated date fields taken from
                    // AsDateTime.LocalTime (year, month, day, hour, minute, second, millisecond)
                    // followed by an SD flag.
                    string message2 = "";
                    message2 += asSearchDateTime.LocalTime.Year.ToString();
                    message2 += ",";
                    message2 += asSearchDateTime.LocalTime.Month.ToString();
                    message2 += ",";
                    message2 += asSearchDateTime.LocalTime.Day.ToString();
                    message2 += ",";
                    message2 += asSearchDateTime.LocalTime.Hour.ToString();
                    message2 += ",";
                    message2 += asSearchDateTime.LocalTime.Minute.ToString();
                    message2 += ",";
                    message2 += asSearchDateTime.LocalTime.Second.ToString();
                    message2 += ",";
                    message2 += asSearchDateTime.LocalTime.Millisecond.ToString();
                    message2 += ",";

                    // ＳＤ（復元）表示の設定
                    if (chkSdPlay.Checked.Equals(true))
                    {
                        // With SD playback checked, the flag is 1, the SD display shows searching
                        // and the play state becomes PlaySD; otherwise the flag is 0 and the state
                        // is Play.
                        this.SetDisplaySdPlayMode(SdSearchStatus.searching);
                        message2 += 1.ToString();
                        _playState = ImageAreaUC.PlayStateType.PlaySD;
                    }
                    else
                    {
                        this.SetDisplaySdPlayMode(SdSearchStatus.none);
                        message2 += 0.ToString();
                        _playState = ImageAreaUC.PlayStateType.Play;
                    }

                    // The search-play request goes out before image output is turned on for the
                    // areas.
                    allIP_SendMessageString(MainForm_4K.WMP_MAIN_P_EASY_SEARCH_PLAY, message2);

                    // ライブ映像を要求
                    allIP_SendMessage(MainForm_4K.WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

                    // Writes the operation log entry for the time search.
                    OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_SEARCH_TIME", true, true, true);

                    // タイムライン用データ取得スレッド起動
                    StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1),
                                                        TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                    // タイムライン同期移動フラグ ON
                    _forceSyncMove = true;
                    
                }
                catch
                {
                    throw;
                }
                finally
                {
                    _cu950ControllerEventManager.DisposeDataMode = false;

                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// ＨＳ指定日時再生
        /// </summary>
        private void StartGotoDateHsMode(bool sdFlag)
        {
            // Unlike the click handlers, this method does not raise DisposeDataMode, stop the
            // control timer or reset group IDs; it only resets the area control state and sends
            // the search-play request.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "StartGotoDateHsMode()");

            try
            {

                // The cursor is restored in the finally block; the catch only rethrows.
                this.Cursor = Cursors.WaitCursor;

                // 表示されている画像の制御情報をリセットする
                StopImageAreaReportEntry();
                DateTime gotoDateTime;
                try
                {
                    // The stored HS play time must match SORT_DATE_FORMAT exactly; any parse
                    // failure, including a null value, falls back to the current time.
                    gotoDateTime = DateTime.ParseExact(MaintenanceData.Instance.HsOpePlayTime, SORT_DATE_FORMAT, CultureInfo.InvariantCulture);
                }
                catch
                {
                    // With this fallback, the message carries the current time's real second and
                    // millisecond values.
                    gotoDateTime = DateTime.Now;
                }

                // Same field order as the date jump (year, month, day, hour, minute, second,
                // millisecond, SD flag), but the fields are read straight from gotoDateTime
                // without an AsDateTime wrapper.
                string message2 = "";
                message2 += gotoDateTime.Year.ToString();
                message2 += ",";
                message2 += gotoDateTime.Month.ToString();
                message2 += ",";
                message2 += gotoDateTime.Day.ToString();
                message2 += ",";
                message2 += gotoDateTime.Hour.ToString();
                message2 += ",";
                message2 += gotoDateTime.Minute.ToString();
                message2 += ",";
                message2 += gotoDateTime.Second.ToString();
                message2 += ",";
                message2 += gotoDateTime.Millisecond.ToString();
                message2 += ",";

                // ＳＤ（復元）表示の設定
                if (sdFlag == true)
                {
                    // sdFlag picks the SD flag and play state: true gives 1 and PlaySD with the
                    // searching display, false gives 0 and Play.
                    this.SetDisplaySdPlayMode(SdSearchStatus.searching);
                    message2 += 1.ToString();
                    _playState = ImageAreaUC.PlayStateType.PlaySD;
                }
                else
                {
                    this.SetDisplaySdPlayMode(SdSearchStatus.none);
                    message2 += 0.ToString();
                    _playState = ImageAreaUC.PlayStateType.Play;
                }
                // The search-play request goes out before image output is turned on for the areas.
                allIP_SendMessageString(MainForm_4K.WMP_MAIN_P_EASY_SEARCH_PLAY, message2);
                // ライブ映像を要求
                allIP_SendMessage(MainForm_4K.WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Restores the cursor after the requests, whether they succeed or throw.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 早送り再生時間の初期値設定
        /// </summary>
        private void SetEasinessPlayBackTime()
        {
			// After a date jump, the pickers show that jump again. Otherwise they show the current
			// time when it lies inside the calendar range, and the range start when it does not.
			if (_displayGoToDateFlg)
            {
                monthCalendar.SelectionStart = _goToDateTime.Date;
                // The hour is written as unpadded digits, so 9 o'clock is shown as "9".
                cboEasinessPlayBackHour.Text = Convert.ToInt32(_goToDateTime.Hour).ToString();
                cboEasinessPlayBackMinute.Text = Convert.ToInt32(_goToDateTime.Minute).ToString();
			}
            else
            {
                // Both range bounds are parsed with the invariant culture, and both ends are
                // inclusive.
                if (DateTime.Now >= DateTime.Parse(MainForm_4K.FROM_DATETIME_RANGE, CultureInfo.InvariantCulture) &&
                    DateTime.Now <= DateTime.Parse(MainForm_4K.TO_DATETIME_RANGE, CultureInfo.InvariantCulture))
                {
                    // Only SelectionStart is set in this branch, unlike the out-of-range branch,
                    // which sets both ends.
                    monthCalendar.SelectionStart = DateTime.Now;
                    SetDisplayTimeToComboBox(DateTime.Now, cboEasinessPlayBackHour);
                    // Indexes the minute list by the current minute, which requires Items to hold
                    // one entry per minute in order from 0; for example, minute 45 reads
                    // Items[45].
                    cboEasinessPlayBackMinute.Text = this.cboEasinessPlayBackMinute.Items[DateTime.Now.Minute].ToString();
                }
                else
                {
                    // DateTime.Now がカレンダーの範囲外になった場合は、
                    // 決められたデフォルト値を表示
                    monthCalendar.SelectionStart = DateTime.Parse(MainForm_4K.FROM_DATETIME_RANGE, CultureInfo.InvariantCulture);
                    // Setting SelectionEnd to the same range start makes the selection a single
                    // day.
                    monthCalendar.SelectionEnd = DateTime.Parse(MainForm_4K.FROM_DATETIME_RANGE, CultureInfo.InvariantCulture);
                    // Both combo boxes fall back to their first entries.
                    cboEasinessPlayBackHour.Text = cboEasinessPlayBackHour.Items[0].ToString();
                    cboEasinessPlayBackMinute.Text = cboEasinessPlayBackMinute.Items[0].ToString();
                }
            }
        }

        /// <summary>
        /// 「おまかせSDカード再生」のチェック状態が変更された場合の処理
        /// </summary>
        private void chkSdPlay_CheckedChanged(object sender, EventArgs e)
        {
            // 「おまかせSDカード再生」のチェックが入った入っていない場合の処理
            if (chkSdPlay.Checked == true)
            {
                // Checking SD playback disables the "Latest" label and picture box.
                lblGoToLast.Enabled = false;
                picGoToLast.Enabled = false;
            }
            else
            {
                // Unchecking re-enables "Latest" only when the selected area's equipment type is 0
                // or its camera ID is 0; otherwise both controls stay disabled.
                if (_areaInfo[_selectArea].imageInfo.equipmentType == 0 ||
                    _areaInfo[_selectArea].imageInfo.cameraID == 0)
                {
                    lblGoToLast.Enabled = true;
                    picGoToLast.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 「再検索」ボタンがクリックされたの場合の処理
        /// </summary>
        /// <param name="sender">「再検索」ボタンのオブジェクト</param>
        /// <param name="e">マウスイベント引数</param>
        /// <returns>なし</returns>
        private void picReSearch_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button opens the search form; the cursor is restored in the finally
            // block.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "picReSearch_MouseClick()");

                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // メニュー「検索」の検索フォーム表示処理
                    mnuSearchForm_Click(null, e);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 結果一覧表が「Column」部分をクリックされた場合の処理
        /// </summary>
        /// <param name="sender">一覧表のオブジェクト</param>
        /// <param name="e">クリック列のイベント引数</param>
        /// <returns>なし</returns>
        private void lvwSearchResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "lvwSearchResult_ColumnClick()");

            // ListViewItemComparer に、ソート条件となる列と昇順または降順を指定
            _itemSorter.ColumnCount = lvwSearchResult.Columns.Count;
            _itemSorter.SortColumn = lvwSearchResult.Columns.Count + 1;
            // The comparer is attached before the target column is set, and the list is then
            // sorted.
            lvwSearchResult.ListViewItemSorter = _itemSorter;
            _itemSorter.Column = e.Column;

            // Every click triggers this first sort with SortColumn set to the column count plus 1.
            lvwSearchResult.Sort();
            // Column 0 gets a second sort with SortColumn equal to the column count. For example,
            // with 5 columns, a click on column 0 sorts with SortColumn 6 and then 5, while a
            // click on column 2 sorts once with SortColumn 6.
            if (e.Column == 0)
            {
                _itemSorter.SortColumn = lvwSearchResult.Columns.Count;
                lvwSearchResult.Sort();
            }
            // After sorting, SortColumn is left at the clicked column's index.
            _itemSorter.SortColumn = e.Column;
        }

        /// <summary>
        /// 結果一覧表がクリックされた場合の処理
        /// </summary>
        /// <param name="sender">結果一覧表のオブジェクト</param>
        /// <param name="e">クリックされた場所の座標引数</param>
        /// <returns>なし</returns>
        private void lvwSearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click plays the selected result; the finally block resets the wait
            // cursor that SetOneStrokePlayImageInfo sets.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "lvwSearchResult_MouseClick()");

                try
                {
                    // ワンストローク再生に必要な装置情報を設定する
                    SetOneStrokePlayImageInfo();

                    // 画像エリアの再生モードを 1 エリアに
                    imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 結果一覧表でキーのイベントが発生した場合に呼ばれる処理
        /// </summary>
        /// <param name="sender">結果一覧表のオブジェクト</param>
        /// <param name="e">検出されたキーの引数</param>
        /// <returns>なし</returns>
        private void lvwSearchResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "lvwSearchResult_KeyPress()");

                // Keys are ignored when nothing is selected; only Enter ('\r') starts playback.
                if (lvwSearchResult.SelectedItems.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // 改行コードが押された場合の処理
                    if (e.KeyChar == '\r')
                    {
                        // ワンストローク再生に必要な装置情報を設定する
                        SetOneStrokePlayImageInfo();

                        // 画像エリアの再生モードを 1 エリアに
                        imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Restores the cursor for every key press, including keys other than Enter.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ワンストローク再生に必要な装置情報を設定する
        /// </summary>
        private void SetOneStrokePlayImageInfo()
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "SetOneStrokePlayImageInfo()");

            // The cursor is left as the wait cursor here; the calling handlers restore it in their
            // finally blocks.
            this.Cursor = Cursors.WaitCursor;

            // 表示されている画像の制御情報をリセットする
            StopImageAreaReportEntry();

            // One ImageInfo is reused for every selected row; each pass overwrites its fields
            // before starting playback and logging for that row.
            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
            // 一覧表で選択された情報をラベルへ反映する
            foreach (ListViewItem item in lvwSearchResult.SelectedItems)
            {
                // Each row's Tag must hold a SearchResultItem; any other object makes this cast
                // throw.
                SearchResultItem tag = (SearchResultItem)item.Tag;

                imageInfo.equipmentID = tag.EquipmentId;
                imageInfo.equipmentName = GetEquipmentName(tag.EquipmentId);
                imageInfo.equipmentType = GetEquipmentType(tag.EquipmentId);
                imageInfo.cameraCH = tag.ChannelId;
                imageInfo.cameraID = tag.CameraId;
                imageInfo.cameraName = GetCameraName(tag.CameraId);

                // イメージの再生モード返信用変数情報
                imageInfo.type = MainForm_4K.COMMAND_TYPE_LIVE;
                // The icon type is looked up by equipment ID with null as the default.
                imageInfo.iconType = EquipmentManager.Instance.GetInfo(tag.EquipmentId, "IconType", null);
                // The alarm message is cleared, and the info is marked as not live with a live
                // command type.
                imageInfo.additionImageInfo.alarmMessage = "";
                imageInfo.getTarget = 0;
                imageInfo.isLive = false;

                // SD search status is used only for an event search with SD backup present; every
                // other search plays with no SD status. _searchForm must be set before this runs.
                if (_searchForm.SearchInfo.searchType == SearchForm_4K.KindOfSearch.Event)
                {
                    if (_searchForm.SearchInfo.eventSearchCondition.SdBackupSearch == SearchEventExistence.Present)
                    {
                        OneStrokePlayForSearch(imageInfo, tag.RecordDateTime, SdSearchStatus.searching);
                    }
                    else
                    {
                        OneStrokePlayForSearch(imageInfo, tag.RecordDateTime, SdSearchStatus.none);
                    }
                }
                else
                {
                    OneStrokePlayForSearch(imageInfo, tag.RecordDateTime, SdSearchStatus.none);
                }

                // Writes one operation log entry per played row, with its equipment and camera
                // IDs.
                OperationLogWriterLap("OPE_LOG_SEARCH_RET_CLICK_PLAY", imageInfo.equipmentID, imageInfo.cameraID);
            }
        }
    }

}
