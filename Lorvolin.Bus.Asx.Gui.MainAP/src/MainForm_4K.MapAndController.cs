/*
 * Handles events from the map window, the download and SD-log child forms and the Cu950 controller
 * for the 4K main form. Most events become comma-separated command strings sent through
 * allIP_SendMessageString. Most commands start with the numeric area mode and the selected area,
 * where area 0 is sent in all-split mode, followed by fields specific to the handler such as a
 * preset, an AUX number or pan/tilt/zoom values. The shared fields _areaMode, _selectArea and
 * _playState decide what a controller key does: AUX and night-mode keys act only in live play, and
 * fast-play keys act mainly outside it. The key handlers show a wait cursor while working, and
 * their finally blocks restore the default cursor and set JudgmentFlag to true even when nothing
 * was sent. Child-form close handlers dispose their forms, clear open flags and detach delegates
 * and error-event handlers tied to the map.
 */
using System;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using PresetInfo = CALRIVEX.Lib.VIApi.PresetInfo;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
    /// MainForm_4K ( Screen 1 ) 
	/// </summary>
    public partial class MainForm_4K : Form
	{
		#region Constant



		#endregion



       
        /// <summary>
        /// Index of the selected image area; it is used to read _areaInfo and is sent as the area
        /// field of commands, except in all-split mode where 0 is sent instead.
        /// </summary>
        private int _selectArea;                            // 通信先区切り
        /// <summary>
        /// Compared with Live to decide whether AUX and night-mode keys act, or whether fast-play
        /// keys go to local playback instead of the POS search view.
        /// </summary>
        private ImageAreaUC.PlayStateType _playState;       // D-FF GUIへの再生状態
        /// <summary>
        /// Passed as the parameter of the area refresh message sent during preset registration.
        /// </summary>
        private int _procNumber;                            // ImageAreaのprocNumber
        


        /// <summary>
        /// While true, the set-preset key sends a PresetID taken from _viPresetList instead of the
        /// raw key number, and the register key skips registration after the judge message.
        /// </summary>
        private bool _presetDeleteVisible;                  // プリセット削除ボタン可視制御フラグ

        #region カメラアイコン制御関連デリゲート
        #endregion

		#region ﾀﾞｳﾝﾛｰﾄﾞ条件設定関連
		#endregion
		#region ﾀﾞｳﾝﾛｰﾄﾞ条件設定関連（4K）
		#endregion

        /// <summary>
        /// Supplies the confirmation text and title for the preset registration dialog.
        /// </summary>
        private ResourceManager _mainRM;

        /// <summary>
        /// When set, direct fast play first checks JudgeAllLiveIPPCMORMode and shows an error
        /// instead of sending a command.
        /// </summary>
        private bool _pcMorCheckFlag;                           // ピクセルカウント／モーション検知チェックフラグ

        /// <summary>
        /// Entries are cast to PresetInfo and indexed by the controller key number while preset
        /// deletion is shown.
        /// </summary>
        private System.Collections.ArrayList _viPresetList;      // プリセットリスト(Asから受け取ったもの)

		/// <summary>
		/// ダウンロードフォームClosedイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmDownload_Closed(object sender, System.EventArgs e)
        {
            // Runs when the download form closes. It clears the open flag and re-enables the tree,
            // the date pickers, the hour/minute/second combo boxes and the option check boxes. It
            // then re-evaluates the download button, disposes the form and lets the report entry
            // and POS search views enable downloading again.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "frmDownload_Closed()");

			//ダウンロードフォーム起動フラグクリア
			_flgDownloadForm = false;

			//条件設定まわりのActive設定
            tvwDownload.Enabled = true;

            dtpDownloadFromDate.Enabled = true;
			dtpDownloadToDate.Enabled = true;
            cboDownloadFromHour.Enabled = true;
			cboDownloadFromMinute.Enabled = true;
			cboDownloadFromSec.Enabled = true;
            cboDownloadToHour.Enabled = true;
			cboDownloadToMinute.Enabled = true;
			cboDownloadToSec.Enabled = true;
			chkViewer.IsEnabled = true;
			chkReservedSD.IsEnabled = true;
			chkAudio.IsEnabled = true;
			chkDvdBurn.IsEnabled = true;

            //ダウンロードボタンの有効性検査
            CheckDownloadCondition();

			// The condition check above runs only after the controls are re-enabled. The form is
			// then disposed and the field set to null, so later null tests treat no download form
			// as open.
			if (this._frmDownload != null)
			{
				this._frmDownload.Dispose();
                this._frmDownload = null;
			}

			// Either companion view may be absent, so each is re-enabled only when its reference
			// is set.
			if (_reportEntryForm != null)
			{
				_reportEntryForm.SetEnabledDownload(true);
			}

            if (_aeSearchForPos != null)
            {
                _aeSearchForPos.SetEnableDownload(true);
            }
		}
		/// <summary>
		/// SDログ一覧フォームClosedイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void frmSDLogListDisp_Closed(object sender, System.EventArgs e)
        {
            // Either the plain list form or the portal CGI variant may be held. Each non-null one
            // is disposed and cleared, so this handler works whichever variant was shown.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "frmSDLogListDisp_Closed()");

			//キャンセルボタンで終了時はここでダウンロードフォームのリソース開放
			//ダウンロードボタンで終了時はあらかじめフォーム表示前に開放しています           
			if (this._frmSdLogList != null)
			{
				this._frmSdLogList.Dispose();
				this._frmSdLogList = null;
			}

            if (this._frmSdLogListPortalCGI != null)
            {
                this._frmSdLogListPortalCGI.Dispose();
                this._frmSdLogListPortalCGI = null;
            }
		}

		/// <summary>
		/// [イベントハンドラ]マップカメラアイコンがクリックされたときのイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">MainApEquipmentEventArgsオブジェクト</param>
		private void MapCameraIconClickHandler(object sender, MainApEquipmentEventArgs e)
        {
            // Switches the view to the clicked map camera. Other playback and the rectangle editor
            // are stopped first. Then live is started either in the open full-screen form, or in
            // the main image area, where SD play display is turned off, the area mode is reapplied
            // and the recorder/camera label is refreshed.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "MapCameraIconClickHandler()");

            try
            {
                // POS search playback is stopped only when its panel is visible and ReturnMainForm
                // reports true.
                if (this.pnlPosSearch.Visible == true && this.ReturnMainForm() == true)
                {
                    this._aeSearchForPos.StopImageArea();
                }

                // An open PC-MOR rectangle editor is closed first. When
                // PcMorRectEditForm_Close(false) returns true, the whole click is abandoned;
                // otherwise the editor's camera id is reset to 0 and it returns to the main form.
                if (this._pcMorRectEditControl != null && this._pcMorRectEditControl.Visible == true)
                {
                    if (this._pcMorRectEditControl.PcMorRectEditForm_Close(false) == true)
                    {
                        return;
                    }
                    this._pcMorRectEditControl.CameraId = 0;
                    this._pcMorRectEditControl.ReturnMainForm();                    
                }

                this.StopImageAreaReportEntry();

                // If the full-screen flag is set but no full-screen form instance exists, nothing
                // is started at all.
                if (this._flgFullScreenForm)
                {
                    if (this._fullScreenForm != null)
                    {
                        // The full-screen form gets the camera, channel, equipment id, type and
                        // names and starts live itself; the main image area is left untouched in
                        // this branch.
                        this._fullScreenForm.StartLive(e.CameraId, e.CameraCh, e.EquipmentId,
                            e.EquipmentType,e.EquipmentName,e.CameraName);
                    }
                }
                else
                {
                    this.SetDisplaySdPlayMode(SdSearchStatus.off);
                    // EquipmentsLive runs before the label update below. The label reads the
                    // equipment and camera ids from _areaInfo at _selectArea, so it shows
                    // whichever area is selected after the live start.
                    this.EquipmentsLive(e.CameraId, e.CameraCh, e.EquipmentId, e.EquipmentName, e.EquipmentType, e.CameraName);
                    this.imageArea_AreaModeChange(this._areaMode);

                    //プレイ対象機器の表示更新
                    this.lblRecorderAndCamName.Text = this.GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " + this.GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);
                }
            }
            catch
            {
                // 上位層に投げる
                throw;
            }
			
		}


        /// <summary>
        /// [イベントハンドラ]マップカメラアイコンでAUX動作された時のハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">MainApEquipmentAuxEventArgsオブジェクト</param>
        private void MapCameraIconOperateAuxHandler(object sender, MainApEquipmentAuxEventArgs e)
        {
            // Uses the same preparation and the same full-screen/main split as the camera click.
            // In the main branch, live is started first and an AUX open or close command for the
            // selected area follows.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "MapCameraIconOperateAuxHandler()");

            try
            {
                if (this.pnlPosSearch.Visible == true && ReturnMainForm() == true)
                {
                    this._aeSearchForPos.StopImageArea();
                }

                if (this._pcMorRectEditControl != null && this._pcMorRectEditControl.Visible == true)
                {
                    if (this._pcMorRectEditControl.PcMorRectEditForm_Close(false) == true)
                    {
                        return;
                    }
                    this._pcMorRectEditControl.CameraId = 0;
                    this._pcMorRectEditControl.ReturnMainForm();                    
                }

                this.StopImageAreaReportEntry();

                if (this._flgFullScreenForm)
                {
                    if (this._fullScreenForm != null)
                    {
                        // In full-screen mode the AUX number and the open/close type are handed to
                        // the form, and no message is sent from this handler.
                        this._fullScreenForm.OperateAux(e.CameraId, e.CameraCh, e.EquipmentId, e.EquipmentType, e.EquipmentName, e.CameraName, e.AuxNo,e.AuxOperationType);
                    }
                }
                else
                {
                    this.SetDisplaySdPlayMode(SdSearchStatus.off);
                    this.EquipmentsLive(e.CameraId, e.CameraCh, e.EquipmentId, e.EquipmentName, e.EquipmentType, e.CameraName);
                    this.imageArea_AreaModeChange(this._areaMode);

                    //プレイ対象機器の表示更新
                    this.lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " + this.GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);

                    // Aux動作指示
                    string message;
                    // Builds 'areaMode,area,auxNo'. For example, a mode whose value is 2 with
                    // selected area 3 and AUX 1 gives "2,3,1", while all-split mode puts 0 in the
                    // area field.
                    message = ((int)this._areaMode).ToString("d");
                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }
                    message += ",";
                    message += e.AuxNo.ToString("d");


                    // AuxOperationType true selects the AUX open message and false the close
                    // message; the string content is the same for both.
                    if (e.AuxOperationType)
                    {
                        this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_OPEN, message);
                    }
                    else
                    {
                        this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_CLOSE, message);
                    }
                }
            }
            catch
            {
                // 上位層に投げる
                throw;
            }
            
        }

        /// <summary>
        /// [イベントハンドラ]マップカメラアイコン再表示フラグONにした時のハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">MainApEquipmentEventArgsオブジェクト</param>
        private void MapCameraIconOperateResetIconHandler(object sender, MainApEquipmentEventArgs e)
        {
            // Resets the icon of the given camera in the equipment tree and then in the download
            // tree; exceptions from either call are rethrown unchanged.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "MapCameraIconOperateResetIconHandler()");

            // カメラアイコン表示リセット
            
            try
            {
                this.ResetEquipmentTreeCameraIcon(e.CameraId);
                this.ResetDownloadTreeCameraIcon(e.CameraId);
            }
            catch
            {
                // 上位層に投げる
                throw;
            }
          
        }
        /// <summary>
        /// [イベントハンドラ] Playbackアイコンがクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">MainApEquipmentEventArgsオブジェクト</param>
        private void MapPOSPlaybackClickHandler(object sender, MainApEquipmentEventArgs e)
        {
            // Plays the POS search result for the clicked camera only when the POS search view
            // accepts the equipment id. Camera info is looked up before that check. Any exception
            // is logged at Trace level and swallowed, so a failure here never propagates to the
            // map.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "MapPOSPlaybackClickHandler()");

            try
            {
                CameraModel cameraModel = this.GetCameraInfo(e.CameraId);
                if (this._aeSearchForPos.CheckPlayableEquipment(e.EquipmentId)==true)
                {
                    this._aeSearchForPos.PlayStart(cameraModel);
                }
            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                        "MapPOSPlaybackClickHandler() Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }
        }

        /// <summary>
        /// マップフォーム閉じられた時のハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void MapFormClosedHandler(object sender, FormClosedEventArgs e)
        {
            // Tears down the link to the closed map. It clears the open flag, sets the three map
            // camera icon delegates and SetMapMonitorPOSMode to null, and disconnects the map's
            // alarm, hardware-error and network-error handlers from the shared ErrorEventManager
            // instance.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "MapFormClosedHandler()");

            // The sender must be the MapForm, because its own handler instances are what get
            // disconnected below; any other sender makes this cast throw InvalidCastException.
            MapForm map = (MapForm)sender;

            this._flgMapForm = false;

            // マップカメラアイコン制御関連のデリゲートをクリア
            this.ResetAlarmMapCameraIcon = null;
            this.SetAlarmMapCameraIcon = null;
            this.ResetMapCameraIcon = null;

            // アラームイベント受信ハンドラの登録解除
            ErrorEventManager.Instance.DisconnectAlarmEventHandler(map.AlarmEventHandler);

            // ハードウェア故障受信ハンドラの登録解除
            ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(map.HardwareErrorEventHandler);

            // ネットワーク故障受信ハンドラの登録解除

            ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(map.NetworkErrorEventHandler);

            this.SetMapMonitorPOSMode = null;
        }

        /// <summary>
        /// デコーダコントロールフォーム閉じられた時のハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void DecoderControlFormClosedHandler(object sender, FormClosedEventArgs e)
        {
            // Only clears the decoder control open flag; the cast still requires the sender to be
            // a DecoderForm.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "DecoderControlFormClosedHandler()");

            DecoderForm decoder = (DecoderForm)sender;

            this._flgDecoderControlForm = false;
        }

        /// <summary>
        /// MainForm非アクティブ化イベント
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">発生イベント</param>
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            // Clears the controller event manager every time the main form loses activation.
            this._cu950ControllerEventManager.Clear();
        }


        #region Cu950
        /// <summary>
        /// 【イベントハンドラ】コントローラ通知プリセット設定ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picSetPresetForController(object sender, Cu950KeyEventArgs e)
        {
            // Preset keys are ignored unless JudgeLiveIPCroppingMode returns -1. This return comes
            // before the try, so the finally does not run and the cursor and JudgmentFlag are left
            // as they were.
            if (JudgeLiveIPCroppingMode() != -1)
            {
                return;
            }

            try
            {
                // With a null event argument nothing is sent, but the finally still restores the
                // cursor and sets JudgmentFlag to true.
                if (e != null)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    string message;
                    message = ((int)this._areaMode).ToString("d");
                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }

                    // _presetDeleteVisible changes the meaning of the third field. Normally it is
                    // the raw key number; while preset deletion is shown, it is the PresetID of
                    // the list entry at that index.
                    if (!_presetDeleteVisible) // プリセット削除していない時
                    {
                        message += ",";
                        message += e.Number.ToString("d");
                    }
                    else // プリセット削除時はプリセットカード番号を渡す
                    {
                        // An absent or empty list, or a key number at or past the end of the list,
                        // sends 0. For example, with three presets, key 3 sends "0" while key 1
                        // sends the PresetID of the second entry.
                        if (_viPresetList == null || _viPresetList.Count == 0 || e.Number >= _viPresetList.Count)
                        {
                            message += ",";
                            message += "0"; // プリセット削除制御 0が指定される事はないので空番号を指定する
                        }
                        else
                        {
                            PresetInfo info = (PresetInfo)_viPresetList[e.Number];

                            message += ",";
                            message += info.PresetID.ToString(); // プリセットカード番号を渡す
                        }
                    }

                    // The command is 'areaMode,area,preset'. For example, all-split mode with key
                    // 5 outside deletion gives the mode value followed by ",0,5". The operation
                    // log is written only after sending.
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET, message);
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET", true, true, false);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }
        /// <summary>
        /// 【イベントハンドラ】コントローラのプリセット登録/暗視ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picRegistrationPresetForController(object sender, Cu950KeyEventArgs e)
        {
            // Uses the same cropping-mode guard as the set-preset key, with the same early return
            // that skips the finally.
            if (JudgeLiveIPCroppingMode() != -1)
            {
                return;
            }

            try
            {
                if (e != null)
                {
                    string message;

                    //エリアモードの取得
                    message = ((int)this._areaMode).ToString("d");
                    message += ",";
                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }
                    //判定と配列変更
                    this.allIP_SendMessageString(WMP_MAIN_P_JUDGE_IMAEG, message);
                   
                    // Full registration runs only when _JudgeImage is true, deletion mode is off
                    // and the key number is non-zero. _JudgeImage is read after the judge message
                    // above has been sent. In every other case only the judge message goes out.
                    if (_JudgeImage == true && !_presetDeleteVisible && e.Number != 0)
                    {
                        //全部の映像監視アプリケーションにプレイバックのみであることを通知
                        this._cu950ControllerEventManager.JudgmentFlag = false;

                        //すべての検索フォーム,プリセット登録フォームを最小化
                        this.popupMsgSendToBack();

                        //全部の映像監視アプリケーションにエリアリフレッシュ通知
                        this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);

                        //すべての検索フォーム,プリセット登録フォームを戻す
                        this.popupMsgBringToFront();
                        // Registration requires confirmation, and Cancel sends nothing further.
                        // Popups are sent back and brought forward around the area refresh and
                        // again around the save message.
                        if (MessageBox.Show(
                            this._mainRM.GetString("MF_MSG_PRESET_REGISTRATION")
                            , this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE")
                            , MessageBoxButtons.OKCancel
                            , MessageBoxIcon.Question
                            , MessageBoxDefaultButton.Button1) == DialogResult.OK)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            //エリアモードの取得
                            message = ((int)this._areaMode).ToString("d");
                                                        
                            message += ",";
                            //全分割モードの場合はエリア番号0を指定
                            if (this._areaMode == ImageAreaUC.AreaModeType.all)
                            {
                                message += "0";
                            }
                            else
                            {
                                message += this._selectArea.ToString("d");
                            }

                            // The key number becomes the preset slot to save. For example, key 7
                            // with a mode value of 1 and area 2 gives "1,2,7"; the message is
                            // rebuilt from scratch rather than extending the judge message.
                            message += ",";
                            message += e.Number.ToString("d");
                            //すべての検索フォーム,プリセット登録フォームを最小化
                            this.popupMsgSendToBack();
                            this.allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_SAVE, message);
                            //すべての検索フォーム,プリセット登録フォームを戻す
                            this.popupMsgBringToFront();
                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_RESIST", true, true, false);
                        }
                    }
                }
            }
            finally
            {
                // JudgmentFlag is set to true here even on paths that never cleared it, such as
                // when only the judge message was sent.
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }


        /// <summary>
        /// 【イベントハンドラ】コントローラのプリセット登録/暗視ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picNightModeOnForController(object sender, Cu950KeyEventArgs e)
        {
            // Acts only with a non-null argument, live play state and the VideoTecMode constant
            // equal to 1. The request reuses the preset save message with a fixed number instead
            // of a key number, e.g. "2,1,88" for mode value 2 and area 1.
            try
            {
                if (e != null
                   && this._playState == ImageAreaUC.PlayStateType.Live
                   && ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    string message;
                    message = ((int)this._areaMode).ToString("d");
                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }
                    message += ",";

                    //88:暗視ON
                    message += "88";
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_SAVE, message);
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_NIGHTMODE_ON", true, true, false);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }


        /// <summary>
        /// 【イベントハンドラ】コントローラのプリセット登録/暗視ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picNightModeOffForController(object sender, Cu950KeyEventArgs e)
        {
            // Uses the same conditions as night mode on and the same preset save message, with 89
            // in the number field.
            try
            {
                if (e != null
                   && this._playState == ImageAreaUC.PlayStateType.Live
                   && ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    string message;
                    message = ((int)this._areaMode).ToString("d");
                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }
                    message += ",";

                    //89:暗視OFF
                    message += "89";
                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_SAVE, message);
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_NIGHTMODE_OFF", true, true, false);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }

        /// <summary>
        /// 【イベントハンドラ】コントローラAux1-OPENボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picOpenAux1OnForController(object sender, Cu950KeyEventArgs e)
        {
            // Acts only in live play; the event argument is not read and VideoTecMode is not
            // checked. It sends 'areaMode,area,1' with the AUX open message.
            try
            {
                if (this._playState == ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    //AUX-1 OPEN
                    string message;
                    message = ((int)this._areaMode).ToString("d");

                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }

                    message += ",";
                    // 1.ToString("d") yields "1", the AUX number for this key.
                    message += 1.ToString("d");

                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_OPEN, message);
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_OPEN", true, true, false);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }

        /// <summary>
        /// 【イベントハンドラ】コントローラAux1-CLOSEボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picCloseAux1OffForController(object sender, Cu950KeyEventArgs e)
        {
            // Mirrors the AUX 1 open key but sends the AUX close message, also only in live play.
            try
            {
                if (this._playState == ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    //AUX-1 CLOSE
                    string message;
                    message = ((int)this._areaMode).ToString("d");

                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }

                    message += ",";
                    message += 1.ToString("d");

                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_CLOSE, message);
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_CLOSE", true, true, false);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }

        /// <summary>
        /// 【イベントハンドラ】コントローラAux2-OPENボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picOpenAux2OnForController(object sender, Cu950KeyEventArgs e)
        {
            // Mirrors the AUX 1 open key with AUX number 2.
            try
            {
                if (this._playState == ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    //AUX-2 OPEN
                    string message;
                    message = ((int)this._areaMode).ToString("d");

                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }

                    message += ",";
                    message += 2.ToString("d");

                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_OPEN, message);
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_OPEN", true, true, false);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }

        /// <summary>
        /// 【イベントハンドラ】コントローラAux2-CLOSEボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picCloseAux2OffForController(object sender, Cu950KeyEventArgs e)
        {
            // Mirrors the AUX 1 close key with AUX number 2.
            try
            {
                if (this._playState == ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    //AUX-2 CLOSE
                    string message;
                    message = ((int)this._areaMode).ToString("d");

                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }

                    message += ",";
                    message += 2.ToString("d");

                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_CLOSE, message);
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_CLOSE", true, true, false);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }

        /// <summary>
        /// 【イベントハンドラ】コントローラAux4-CLOSEボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void picCloseAux4OffForController(object sender, Cu950KeyEventArgs e)
        {
            // Unlike the AUX 1 and AUX 2 keys, this one also requires VideoTecMode to be 1. It
            // sends 'areaMode,area,4' with the AUX close message.
            try
            {
                if (this._playState == ImageAreaUC.PlayStateType.Live
                   && ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    //AUX-4(IR) CLOSE
                    string message;
                    message = ((int)this._areaMode).ToString("d");

                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString("d");
                    }

                    message += ",";
                    message += "4";

                    this.allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_CLOSE, message);
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX4_CLOSE", true, true, false);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }

        }

        /// <summary>
        /// Forward fast play for a controller step. Outside live play, image enhancement is turned
        /// on only for step 1 and off for any other step, and then DirectFastPlaySetting sends the
        /// command. In live play the request goes to the POS search view instead, and only while
        /// its monitor display is shown.
        /// </summary>
        public void picDirectFastPlayForController(int directStep)
        {
            try
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    // Enhancement is switched only when the ImageEnhancement option is present in
                    // ConstantManager.OptionList.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageEnhancement))
                    {
                        if (directStep == 1)
                        {
                            this.ChangeEnhancementEnable(true, this._areaMode);
                        }
                        else
                        {
                            this.ChangeEnhancementEnable(false, this._areaMode);
                        }
                    }

                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    this.DirectFastPlaySetting(true, directStep);
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // POS search fast play goes straight to the search view; no operation log is
                    // written, and JudgmentFlag and the cursor are only reset in the finally.
                    this._aeSearchForPos.DirectFastPlaySetting(true, directStep);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }


        /// <summary>
        /// Reverse fast play mirrors the forward handler with playFlags false. When licensed,
        /// enhancement is always switched off, whatever the step.
        /// </summary>
        public void picDirectBackFastPlayForController(int directStep)
        {
            try
            {
                if (this._playState != ImageAreaUC.PlayStateType.Live)
                {
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageEnhancement))
                    {
                        this.ChangeEnhancementEnable(false, this._areaMode);
                    }

                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;

                    this.DirectFastPlaySetting(false, directStep);
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
                else if (this._isPOSSearchMonitorDisplay)
                {
                    this._aeSearchForPos.DirectFastPlaySetting(false, directStep);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// Chooses between a normal direct fast-play command and an edge SD playback command, based
        /// on the play state and the equipment type of the selected area.
        /// </summary>
        private void DirectFastPlaySetting(bool playFlags, int directStep)
        {
            //エッジ記録プレイバック
            if (this._playState != ImageAreaUC.PlayStateType.PlaySD && this._areaInfo[this._selectArea].imageInfo.equipmentType != (int)ImageAreaUC.EquipmentType.Edge)
            {
                //D-FFプレイバックのPCMOR対応
                if (this._pcMorCheckFlag && this.JudgeAllLiveIPPCMORMode())
                {
                    // With _pcMorCheckFlag set and JudgeAllLiveIPPCMORMode true, an error message
                    // is shown and no command goes out.
                    this.PCMORErrorMassageDisplay();
                    return;
                }
                // Builds 'direction,step' with 1 for forward and 0 for reverse. For example,
                // forward step 3 gives "1,3" and reverse step 2 gives "0,2".
                string d_message = "";

                if (playFlags)
                {
                    d_message += "1";
                }
                else
                {
                    d_message += "0";
                }
                d_message += ",";
                d_message += directStep.ToString();

                this.allIP_SendMessageString(WMP_MAIN_P_DIRECT_FIRST_PLAY, d_message);
            }
            else
            {
                // On the SD-play or edge path, only forward requests send anything; reverse
                // requests are dropped without a message. The step is capped at 5, so step 8 is
                // sent as 5, and EdgeCommonManager builds the message from the selected area and
                // that step.
                if (playFlags)
                {
                    if (directStep > 5)
                    {
                        directStep = 5;
                    }

                    this.allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
                        EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.EdgeSDPlayback, directStep));
                }
            }
        }
        #endregion

        #region Cu950
        /// <summary>
        /// [イベントハンドラ]XYZキー押下開始イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void ControllerPanTiltStart(object sender, Cu950JoystickEventArgs e)
        {
            // Uses the same cropping guard as the preset keys. Unlike them, this handler never
            // touches JudgmentFlag, and its finally only restores the cursor.
            if (JudgeLiveIPCroppingMode() != -1)
            {
                return;
            }

            try
            {
                //Log
                APLog.Print("MainForm", APLog.LogLevel.Trace, "ControllerPanTiltStart() Pan = " + e.Pan.ToString());

                this.Cursor = Cursors.WaitCursor;

                // Pan、Tilt、Zoomの操作命令
                string message;

                // Builds 'areaMode,area,pan,tilt,zoom,direct' with default ToString formatting.
                // For example, mode value 1, area 2, pan 5, tilt -3 and zoom 0 give "1,2,5,-3,0,"
                // followed by the Direct value.
                if (e != null)
                {
                    // エリアモードの取得
                    message = ((int)this._areaMode).ToString();
                    message += ",";

                    //全分割モードの場合はエリア番号0を指定
                    if (this._areaMode == ImageAreaUC.AreaModeType.all)
                    {
                        message += "0";
                    }
                    else
                    {
                        message += this._selectArea.ToString();
                    }
                    message += ",";

                    // Pan、Tilt、Zoomの操作命令
                    message += e.Pan.ToString();
                    message += ",";

                    message += e.Tilt.ToString();
                    message += ",";

                    message += e.Zoom.ToString();

                    message += ",";
                    message += e.Direct;

                    this.allIP_SendMessageString(WMP_MAIN_P_CONTROLLER_PT_START, message);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// [イベントハンドラ]XYZキー押下終了イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void ControllerPanTiltEnd(object sender, Cu950JoystickEventArgs e)
        {
            // The event overload stops the movement first and then writes the stick operation log;
            // the parameterless overload below only sends the stop.
            ControllerPanTiltEnd();
            OperationLogWriterLap("OPE_LOG_CU_CAM_STICK_PAN-TILT", true, true, false);
        }

        /// <summary>
        /// コントローラーでの X, Y, Zキー離したイベント処理
        /// </summary>
        public void ControllerPanTiltEnd()
        {
            // The stop command carries only 'areaMode,area', e.g. "1,2", or area 0 in all-split
            // mode. It has no cropping guard, so a stop is sent even where a start would have been
            // ignored.
            try
            {
                //Log
                APLog.Print("MainForm", APLog.LogLevel.Trace, "ControllerPanTiltEnd()");

                this.Cursor = Cursors.WaitCursor;

                // Pan、Tilt、Zoomの操作命令
                string message;

                // エリアモードの取得
                message = ((int)this._areaMode).ToString();
                message += ",";

                //全分割モードの場合はエリア番号0を指定
                if (this._areaMode == ImageAreaUC.AreaModeType.all)
                {
                    message += "0";
                }
                else
                {
                    message += this._selectArea.ToString();
                }

                this.allIP_SendMessageString(WMP_MAIN_P_CONTROLLER_PT_END, message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
	}
}
