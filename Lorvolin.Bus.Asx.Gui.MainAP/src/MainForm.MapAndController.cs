/*
 * Reacts to child forms closing, to icon events raised by the map form, and to keys and joystick
 * moves from the external controller on behalf of the main form. Close handlers clear the matching
 * open flag, drop the form reference and re-enable controls, so the form can be opened again. Most
 * controller handlers build a comma-separated text message and broadcast it with
 * allIP_SendMessageString. That message starts with the numeric area mode, then the target area,
 * which is 0 in one-screen mode and _selectArea otherwise, then an operation value. _areaMode,
 * _selectArea and _playState are shared by every handler and decide both the target and whether
 * the action runs. _cu950ControllerEventManager.JudgmentFlag is set false during an operation and
 * set back to true in each finally block.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using ImageArea = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// メインフォーム
	/// </summary>
	public partial class MainForm : Form
	{
		#region ダウンロードフォーム関連

		/// <summary>
		/// ダウンロードフォーム画面のClosed
		/// </summary>
		/// <param name="sender">this</param>
		/// <param name="e">引数</param>
		private void frmDownload_Closed(object sender, System.EventArgs e)
		{		
			// Runs when the download form closes; it undoes the lock placed on the download range
			// inputs and on other screens while that form was open.
			APLog.Print("MainForm", APLog.LogLevel.INFO, "frmDownload_Closed()");

			// デバイス操作画面している状態のフラグ切り替え
			_flgDownloadForm = false;

			//ダウンロード範囲の制御したコントロールを有効にする。
			tvwDownload.Enabled = true;
			//開始
			dtpDownloadFromDate.Enabled = true;
			// The date pickers and hour/minute/second combo boxes together make up the from/to
			// download range, so both ends must be editable again.
			dtpDownloadToDate.Enabled = true;
			cboDownloadFromHour.Enabled = true;
			cboDownloadFromMinute.Enabled = true;
			cboDownloadFromSec.Enabled = true;
			//終了
			cboDownloadToHour.Enabled = true;
			cboDownloadToMinute.Enabled = true;
			cboDownloadToSec.Enabled = true;
			//オプション設定
			chkViewer.Enabled = true;
			chkReservedSD.Enabled = true;
			chkAudio.Enabled = true;
			chkDvdBurn.Enabled = true;

			// ダウンロードボタンとフォーマットボタンの活性、非活性制御設定
			this.CheckDownloadCondition();
			// ダウンロードフォームの破棄
			if (this._frmDownload != null)
			{
				// Disposing and nulling the field is what lets a later download request create a
				// new form; a stale non-null reference would still point at the closed form.
				this._frmDownload.Dispose();
				this._frmDownload = null;
			}

			// 帳票エントリフォーム画面のダウンロードを有効にする
			if (this._reportEntryForm != null)
			{
				// The report entry screen and the POS search screen may not exist, so each is
				// null-checked before its download action is switched back on.
				this._reportEntryForm.SetEnabledDownload(true);
			}

			// POS検索画面のダウンロードボタンの活性制御
			if (this._aeSearchForPos != null)
			{
				// POS search gets its download button back last, after the main form has
				// recomputed its own button states in CheckDownloadCondition.
				this._aeSearchForPos.SetEnableDownload(true);
			}
			
		}

		#endregion

		#region SDログ一覧表示フォーム関係

		/// <summary>
		/// SDログ一覧表示フォーム画面のClosed
		/// </summary>
		/// <param name="sender">this</param>
		/// <param name="e">引数</param>
		private void frmSDLogListDisp_Closed(object sender, System.EventArgs e)
		{		
			// Closing either SD log list form disposes both list form fields, whichever one raised
			// the event.
			APLog.Print("MainForm", APLog.LogLevel.INFO, "frmSDLogListDisp_Closed()");

			// Each field is disposed only when set and then nulled, so running this handler again
			// on already-null fields does nothing.
			if (this._frmSdLogList != null)
			{
				this._frmSdLogList.Dispose();
				this._frmSdLogList = null;
			}

			if (this._frmSdLogListPortalCGI != null)
			{
				// The PortalCGI variant is released the same way, so only one SD log list window
				// can be tracked at a time.
				this._frmSdLogListPortalCGI.Dispose();
				this._frmSdLogListPortalCGI = null;
			}
		}

		#endregion

		/// <summary>
		/// マップフォーム画面のカメライベントのハンドラ（WPF対応版）
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">カメラのIDと名称</param>
		private void MapCameraIconClickHandler(object sender, MainApEquipmentEventArgs e)
		{
			// Switches the main image area, or the full-screen form when it is showing, to live
			// video of the camera clicked on the map.
			APLog.Print("MainForm", APLog.LogLevel.INFO, "MapCameraIconClickHandler()");
			// The catch only rethrows unchanged, so any exception still reaches the caller as if
			// no try block were there.
			try
			{
				// POS検索が表示中であれば、画像エリアを閉じる.
				if (this.pnlPosSearch.Visible && this.ReturnMainForm())
				{
					// 画像エリアコントロールを閉じる
					this._aeSearchForPos.StopImageArea();
				}

				// マスキング設定が表示中であれば、マスキング設定画面を閉じる.
				if (this._pcMorRectEditControl != null && this._pcMorRectEditControl.Visible)
				{
					// マスキング設定画面のClosed
					if (this._pcMorRectEditControl.PcMorRectEditForm_Close(false))
					{
						// When PcMorRectEditForm_Close(false) returns true, the whole click is
						// dropped: no live video starts and no other screen state changes.
						return;
					}
					else
					{
						// Clearing CameraId before ReturnMainForm leaves the masking control
						// without a camera once the main screen shows again.
						this._pcMorRectEditControl.CameraId = 0;

						// メイン画面表示に戻す
						this._pcMorRectEditControl.ReturnMainForm();
					}
				}

				// 帳票エントリの画像エリアのStop
				this.StopImageAreaReportEntry();

				// In full-screen mode only the full-screen form gets the camera; the SD mode, area
				// mode and name label of the main form are left untouched.
				if (this._flgFullScreenForm)
				{
					// フルスクリーン
					if (this._fullScreenForm != null)
					{
						// StartLive takes EquipmentType before EquipmentName, while EquipmentsLive
						// below takes them the other way round, so argument order must follow each
						// callee.
						this._fullScreenForm.StartLive(e.CameraId, e.CameraCh, e.EquipmentId, e.EquipmentType,
							e.EquipmentName, e.CameraName);
					}
				}
				else
				{
					// SD検索状態でも通常状態に戻し
					this.SetDisplaySdPlayMode(Logic.Equipments.SdSearchStatus.NORMAL);

					// エリア選択状態でライブ開始
					EquipmentsLive(e.CameraId, e.CameraCh, e.EquipmentId, e.EquipmentName, e.EquipmentType,
						e.CameraName);

					// ライブ開始と合わせて、エリアモード制御を行う
					imageArea_AreaModeChange(this._areaMode);

					// 機器CH_RECORDERNAME
					lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " + GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);
				}
			}
			catch
			{
				throw;
			}

		}

		/// <summary>
		/// マップフォーム画面のAUXon.offのハンドラ（WPF対応版）
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">カメラのIDと名称</param>
		private void MapCameraIconOperateAuxHandler(object sender, MainApEquipmentAuxEventArgs e)
		{
			// Does the same screen switching and live start as the camera click handler, then
			// additionally sends an AUX on or off command for the clicked camera.
			APLog.Print("MainForm", APLog.LogLevel.INFO, "MapCameraIconOperateAuxHandler()");
			// As in the click handler, the catch rethrows without change.
			try
			{
				// POS検索が表示中であれば、画像エリアを閉じる.
				if (this.pnlPosSearch.Visible && this.ReturnMainForm())
				{
					// 画像エリアコントロールを閉じる
					this._aeSearchForPos.StopImageArea();
				}

				// マスキング設定が表示中であれば、マスキング設定画面を閉じる.
				if (this._pcMorRectEditControl != null && this._pcMorRectEditControl.Visible)
				{
					// マスキング設定画面のClosed
					if (this._pcMorRectEditControl.PcMorRectEditForm_Close(false))
					{
						// A true result from closing the masking screen stops the handler before
						// any AUX command is sent.
						return;
					}
					else
					{
						// The masking control loses its camera here so that it does not stay bound
						// to a camera once the main screen is shown.
						this._pcMorRectEditControl.CameraId = 0;

						// メイン画面表示に戻す
						this._pcMorRectEditControl.ReturnMainForm();
					}
				}

				// 帳票エントリの画像エリアのStop
				this.StopImageAreaReportEntry();

				// In full-screen mode the AUX operation is passed to the full-screen form with its
				// AUX number and on/off flag, and no message is sent from this form.
				if (this._flgFullScreenForm)
				{
					// フルスクリーン
					if (this._fullScreenForm != null)
					{
						// OperateAux gets the same six camera arguments as StartLive plus AuxNo
						// and AuxOperationType.
						this._fullScreenForm.OperateAux(e.CameraId, e.CameraCh, e.EquipmentId, e.EquipmentType,
							e.EquipmentName, e.CameraName, e.AuxNo, e.AuxOperationType);
					}
				}
				else
				{
					// SD検索状態でも通常状態に戻し
					this.SetDisplaySdPlayMode(Logic.Equipments.SdSearchStatus.NORMAL);

					// エリア選択状態でライブ開始
					EquipmentsLive(e.CameraId, e.CameraCh, e.EquipmentId, e.EquipmentName, e.EquipmentType,
						e.CameraName);

					// ライブ開始と合わせて、エリアモード制御を行う
					imageArea_AreaModeChange(this._areaMode);

					// 機器CH_RECORDERNAME
					lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " + GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);

					// The message is built only after EquipmentsLive and the area mode change, so
					// _areaMode and _selectArea already refer to the area now showing the clicked
					// camera.
					string MessageValue;

					// 制御対象エリア
					MessageValue = ((int)_areaMode).ToString("d") + ",";

					// In one-screen mode the area part is always 0, whatever _selectArea holds;
					// for example, if the mode's int value were 2 and _selectArea were 3, the
					// message so far would read "2,3,".
					if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
					{
						// 1画面
						MessageValue += 0;
					}
					else
					{
						// 4分割
						MessageValue += this._selectArea.ToString("d");
					}

					// With AuxNo 1 the full message then becomes mode, area and "1", such as
					// "2,3,1".
					MessageValue += ",";

					// AUX番号
					MessageValue += e.AuxNo.ToString("d");

					// AuxOperationType true selects the AUX open message ID and false selects the
					// close ID; the message text is the same in both cases.
					if (e.AuxOperationType)
					{
						// AUXオン制御
						allIP_SendMessageString(MainForm.WMP_MAIN_P_CAM_AUX_OPEN, MessageValue);
					}
					else
					{
						// AUXオフ制御
						allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_CLOSE, MessageValue);
					}
				}
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// マップフォーム画面のリセットイベントのハンドラ（WPF対応版）
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">機器のIDと名称</param>
		private void MapCameraIconOperateResetIconHandler(object sender, MainApEquipmentEventArgs e)
		{
			// Restores the camera icon of the given camera in both the equipment tree and the
			// download tree.
			APLog.Print("MainForm", APLog.LogLevel.INFO, "MapCameraIconOperateResetIconHandler()");

			// The catch only rethrows; if the first reset throws, the download tree reset is
			// skipped.
			try
			{
				// エラー状態で黒くなったツリーのカメラアイコンを標準に戻す
				// 機器ツリーとダウンロードツリー
				ResetEquipmentTreeCameraIcon(e.CameraId);
				// Both trees are reset from the same CameraId, so the two trees show the same icon
				// state for that camera afterwards.
				ResetDownloadTreeCameraIcon(e.CameraId);
			}
			catch
			{
				throw;
			}

		}

		/// <summary>
		/// マップフォーム画面のカメライベントのハンドラ（モニタ画面用）（WPF対応版）
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">カメラのIDと名称</param>
		private void MapPOSPlaybackClickHandler(object sender, MainApEquipmentEventArgs e)
		{
			// Starts POS search playback for the clicked camera; unlike the other map handlers,
			// this one logs failures instead of passing them on.
			APLog.Print("MainForm", APLog.LogLevel.INFO, "MapPOSPlaybackClickHandler()");
			// Every exception, including one from a null _aeSearchForPos, is caught and only
			// logged at INFO level with its message and stack trace.
			try
			{
				// The camera model is looked up before the playability check, so a lookup failure
				// ends up in the catch even when playback would have been refused.
				Logic.DataModel.OperationDataModel.CameraModel cameraModel
					= this.GetCameraInfo(e.CameraId);

				// Playback starts only when the POS search screen accepts the equipment ID;
				// otherwise the click does nothing.
				if (this._aeSearchForPos.CheckPlayableEquipment(e.EquipmentId))
				{
					// PlayStart gets the model looked up from CameraId, not the raw event fields.
					this._aeSearchForPos.PlayStart(cameraModel);
				}
			}
			catch (System.Exception ex)
			{
				// Uses INFO rather than an error level, so these failures show up among normal
				// trace lines.
				APLog.Print("MainForm", APLog.LogLevel.INFO,
					"MapPOSPlaybackClickHandler() Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
			}
		}

		/// <summary>
		/// マップフォーム画面のFormClosedのイベントのハンドラ
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">機器のIDと名称</param>
		private void MapFormClosedHandler(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Tears down the links between the main form and a map form that has closed.
			APLog.Print("MainForm", APLog.LogLevel.INFO, "MapFormClosedHandler()");

			// The cast assumes the sender is a MapForm; any other sender throws
			// InvalidCastException before the flag is cleared.
			MapForm mapForm = (MapForm)sender;

			// フラグ初期化
			this._flgMapForm = false;

			//マップ画面の情報を初期化
			this.ResetAlarmMapCameraIcon = null;
			// Setting these three members to null removes every handler they held, so the main
			// form no longer calls into the closed map.
			this.SetAlarmMapCameraIcon = null;
			this.ResetMapCameraIcon = null;

			// The closed form's alarm, hardware error and network error handlers are unhooked from
			// the shared ErrorEventManager, each by a new delegate built on the same form method.
			ErrorEventManager.Instance.DisconnectAlarmEventHandler(
				new System.EventHandler<AlarmEventArgs>(mapForm.AlarmEventHandler));
			// Each error kind has its own Disconnect method, so all three calls are needed to
			// unhook the form fully.
			ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(
				new System.EventHandler<HardwareErrorEventArgs>(mapForm.HardwareErrorEventHandler));
			// The network error handler is the last of the three error subscriptions to be
			// removed.
			ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(
				new System.EventHandler<NetworkErrorEventArgs>(mapForm.NetworkErrorEventHandler));

			// The POS-mode callback is cleared last, after the error subscriptions.
			this.SetMapMonitorPOSMode = null;
		}

		/// <summary>
		/// デコーダコントロール画面のFormClosedのイベントのハンドラ
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">機器のIDと名称</param>
		private void DecoderControlFormClosedHandler(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Only clears the decoder control form flag, so the form can be opened again.
			APLog.Print("MainForm", APLog.LogLevel.INFO, "DecoderControlFormClosedHandler()");

			// The cast throws if sender is not a DecoderForm; the resulting variable is not used
			// afterwards.
			DecoderForm decoderForm = (DecoderForm)sender;

			// デコーダコントロール画面フラグ変更
			this._flgDecoderControlForm = false;
		}

		/// <summary>
		/// Clears the controller event manager whenever the main form loses activation.
		/// </summary>
		private void MainForm_Deactivate(object sender, EventArgs e)
		{
			_cu950ControllerEventManager.Clear();
		}

		/// <summary>
		/// プリセットUPが押された時の処理
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void picSetPresetForController(object sender, Cu950KeyEventArgs e)
		{
			// When JudgeLiveIPCroppingMode returns anything but -1, the preset key is ignored;
			// this check sits outside the try, so cursor and JudgmentFlag are left untouched.
			if (JudgeLiveIPCroppingMode() != -1)
			{
				return;
			}

            // Sends a preset call for the target area; while the preset delete view is showing,
            // the key number is turned into a stored preset ID first.
            try
            {
                // A null event sends nothing, but the finally block still restores the cursor and
                // sets JudgmentFlag to true.
                if (e != null)
                {
					// JudgmentFlag is turned off for the duration of the send and turned back on
					// in finally, whether the send succeeds or throws.
					_cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // 対象エリア情報取得
                    string MessageValue;

                    // 制御対象エリア
                    MessageValue = ((int)_areaMode).ToString("d") + ",";

                    // In one-screen mode the area part is 0; in split mode it is _selectArea.
                    if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
                    {
                        // 1画面
                        MessageValue += 0;
                    }
                    else
                    {
                        // 4分割
                        MessageValue += this._selectArea.ToString("d");
                    }


					// Outside the delete view the raw key number is sent, so key 5 gives
					// "mode,area,5".
					if (!_presetDeleteVisible)
					{
						MessageValue += ",";

						// 送信するプリセット番号
						MessageValue += e.Number.ToString("d");
					}
					else
					{
						// プリセット削除表示中の場合は、該当する番号からプリセットIDを取り出して、送信する
						if (_viPresetList != null && _viPresetList.Count != 0 && e.Number < _viPresetList.Count)
						{
							// プリセットIDを
							CALRIVEX.Lib.VIApi.PresetInfo pi = (CALRIVEX.Lib.VIApi.PresetInfo)_viPresetList[e.Number];

							// e.Number serves as an index into _viPresetList here; with 3 stored
							// presets, keys 0 to 2 send their PresetID.
							MessageValue += ",";
							// 送信するプリセット番号
							MessageValue += pi.PresetID.ToString();
						}
						else
						{
							// 送信するプリセット番号
							MessageValue += ",";
							// An empty or null list, or an index at or past Count, sends 0 in
							// place of a preset ID; with 3 presets, key 3 sends "mode,area,0".
							MessageValue += "0";
						}
					}

                    // PRESET
                    allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET, MessageValue);

                    // The operation log entry is written only after the message has been sent.
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET");

                }
            }
            catch
            {
                // The catch rethrows unchanged; the finally below still runs.
                throw;
            }
            finally
            {
                // The cursor is set to Default even if it was never changed, as happens when e is
                // null.
                this.Cursor = System.Windows.Forms.Cursors.Default;
				// JudgmentFlag is set to true on every path through the try, including the
				// null-event path that never set it to false.
				_cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

		/// <summary>
		/// プリセット登録が押された時の処理
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void picRegistrationPresetForController(object sender, Cu950KeyEventArgs e)
		{
			// Like the preset call, registration is refused outside the try whenever
			// JudgeLiveIPCroppingMode returns anything but -1.
			if (JudgeLiveIPCroppingMode() != -1)
			{
				return;
			}

            // Registration has two steps: a judge message first, then, if this._JudgeImage is true
            // afterwards and the user confirms, the preset save message.
            try
            {
                // For a null event nothing is sent, and finally still restores the cursor and the
                // flag.
                if (e != null)
                {
                    // 対象エリア情報取得
                    string MessageValue;

                    // 制御対象エリア
                    MessageValue = ((int)_areaMode).ToString();
                    // Here the mode is formatted with plain ToString(); for an int this gives the
                    // same decimal digits as ToString("d").
                    MessageValue += ",";

                    // The judge message carries only mode and area, with no preset number.
                    if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
                    {
                        // 1画面
                        MessageValue += 0;
                    }
                    else
                    {
                        // 4分割
                        MessageValue += this._selectArea.ToString("d");
                    }

                    // 登録確認用の判定メッセージ送信
                    allIP_SendMessageString(MainForm.WMP_MAIN_P_JUDGE_IMAEG, MessageValue);
          
					// プリセット削除が押下されていない且つ、自動調整が押下されていない場合は、登録確認を行い、確認された場合のみ登録する
                    if (this._JudgeImage && !_presetDeleteVisible && e.Number != 0)
                    {
                        // ポップアップメッセージを最背面に送る
						_cu950ControllerEventManager.JudgmentFlag = false;
                        // The popup is sent to the back and the area redrawn before the
                        // confirmation box, and the popup is brought to the front again before the
                        // box opens.
                        popupMsgSendToBack();

						// エリア再描画
						allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, IntPtr.Zero);

						// ポップアップメッセージを最前面に戻す
                        popupMsgBringToFront();

						// The registration question and title come from _mainRM resources;
						// anything other than OK returns without saving, and finally restores the
						// flag.
						if (MessageBox.Show(this._mainRM.GetString("MF_MSG_PRESET_REGISTRATION"),
							this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
							MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button1, 0) != DialogResult.OK)
						{
							// キャンセル押下
							return;
						}
                    }
                    else
                    {
                        // Registration also stops here when _JudgeImage is false, when the delete
                        // view is showing, or when the key number is 0.
                        return;
                    }

                    // The wait cursor is set only after confirmation, so it is not shown while the
                    // dialog is open.
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // 制御対象エリア
                    MessageValue = ((int)_areaMode).ToString("d") + ",";

                    // The message is built again from scratch with the same mode and area rules,
                    // then the key number is added, for example "mode,area,4" for key 4.
                    if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
                    {
                        // 1画面
                        MessageValue += 0;
                    }
                    else
                    {
                        // 4分割
                        MessageValue += this._selectArea.ToString("d");
                    }

                    // For registration the key number is sent as is, never mapped through
                    // _viPresetList as in the preset call.
                    MessageValue += ",";

                    // 送信するプリセット番号
                    MessageValue += e.Number.ToString("d");

                    //プリセット登録
                    // ポップアップメッセージを最背面に送る
                    popupMsgSendToBack();

                    // The save message is sent between pushing the popup to the back and bringing
                    // it to the front again.
                    allIP_SendMessageString(MainForm.WMP_MAIN_P_CAM_PRESET_SAVE, MessageValue);

                    // ポップアップメッセージを最前面に戻す
                    popupMsgBringToFront();

                    // The registration log entry is written only after the save message has been
                    // sent.
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_RESIST");

                }

            }
            catch
            {
                // The catch rethrows; the finally still resets the cursor and JudgmentFlag.
                throw;
            }
            finally
            {
                // Default cursor and JudgmentFlag true are restored even on the early returns
                // above.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // The flag ends up true even on paths that returned before it was ever set to
                // false.
                _cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

		/// <summary>
		/// 夜間ON押された時の処理
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void picNightModeOnForController(object sender, Cu950KeyEventArgs e)
		{
			// The early return is inside the try, so the finally resets cursor and JudgmentFlag
			// even when nothing is sent.
			try
			{
	            // Runs only with a non-null event, while _playState is UnPlay and while the
	            // VideoTecMode constant is 1.
	            if (e == null || _playState != ImageAreaUC.PlayStateType.UnPlay || ConstantManager.Instance.GetAsInt("VideoTecMode") != 1)
	            {
	                return;
	            }

				// JudgmentFlag stays off only while the message is built and sent.
				_cu950ControllerEventManager.JudgmentFlag = false;
				// The wait cursor stays until the finally block.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // 対象エリア情報取得
                string MessageValue;

                // 制御対象エリア
                MessageValue = ((int)_areaMode).ToString("d") + ",";

                // The target area follows the same one-screen or split rule as every other handler
                // here.
                if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
                {
                    // 1画面
                    MessageValue += 0;
                }
                else
                {
                    // 4分割
                    MessageValue += this._selectArea.ToString("d");
                }

                // The third field is a fixed control code, not a preset number, but it goes out on
                // the preset save message ID.
                MessageValue += ",";

                // 制御内容
                MessageValue += "88";


                // PRESET
                allIP_SendMessageString(MainForm.WMP_MAIN_P_CAM_PRESET_SAVE, MessageValue);

                // The night-on log entry follows the send.
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_NIGHTMODE_ON");
            }
			finally
            {
                // Restored on every path, including the guard return.
                this.Cursor = System.Windows.Forms.Cursors.Default;
				// Set true even when the guard returned before JudgmentFlag was set to false.
				_cu950ControllerEventManager.JudgmentFlag = true;
            }

        }

		/// <summary>
		/// 夜間OFF押された時の処理
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void picNightModeOffForController(object sender, Cu950KeyEventArgs e)
		{
			// Mirrors the night-on handler; the only difference is the fixed control code and the
			// log key.
			try
			{
	            // Same three guards as night-on: non-null event, UnPlay state and VideoTecMode
	            // equal to 1.
	            if (e == null || _playState != ImageAreaUC.PlayStateType.UnPlay || ConstantManager.Instance.GetAsInt("VideoTecMode") != 1)
	            {
	                return;
	            }

				// JudgmentFlag is off only while the message is built and sent.
				_cu950ControllerEventManager.JudgmentFlag = false;
				// The wait cursor stays until the finally block.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // 対象エリア情報取得
                string MessageValue;

                // 制御対象エリア
                MessageValue = ((int)_areaMode).ToString("d") + ",";

                // The target area follows the one-screen or split rule.
                if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
                {
                    // 1画面
                    MessageValue += 0;
                }
                else
                {
                    // 4分割
                    MessageValue += this._selectArea.ToString("d");
                }

                // The control code that follows is also sent on the preset save message ID.
                MessageValue += ",";
                // 制御内容
                MessageValue += "89";

                // PRESET
                allIP_SendMessageString(MainForm.WMP_MAIN_P_CAM_PRESET_SAVE, MessageValue);

                // The night-off log entry follows the send.
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_NIGHTMODE_OFF");
            }
			finally
            {
                // Restored on every path.
                this.Cursor = System.Windows.Forms.Cursors.Default;
				// Set true even after the guard return.
				_cu950ControllerEventManager.JudgmentFlag = true;
            }

        }

		/// <summary>
		/// AUX1_OPENが押された時の処理
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void picOpenAux1OnForController(object sender, Cu950KeyEventArgs e)
		{
			// Opens AUX 1 on the target area; the event argument is not read, and nothing happens
			// unless _playState is UnPlay.
			try
			{
				// While any playback state is active the key is ignored, and the finally still
				// resets cursor and flag.
				if (this._playState == ImageAreaUC.PlayStateType.UnPlay)
				{
					// The flag is off only while the message is built and sent.
					_cu950ControllerEventManager.JudgmentFlag = false;
					// The wait cursor stays until the finally block.
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

	                // 対象エリア情報取得
	                string MessageValue;

	                // 制御対象エリア
	                MessageValue = ((int)_areaMode).ToString("d") + ",";

	                // The target area follows the one-screen or split rule.
	                if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
	                {
	                    // 1画面
	                    MessageValue += 0;
	                }
	                else
	                {
	                    // 4分割
	                    MessageValue += this._selectArea.ToString("d");
	                }

	                // The third field is the AUX number, so in one-screen mode the text is
	                // "mode,0,1".
	                MessageValue += ",";

	                // 制御内容
	                MessageValue += 1.ToString("d");


	                // PRESET
	                allIP_SendMessageString(MainForm.WMP_MAIN_P_CAM_AUX_OPEN, MessageValue);

	                // The AUX1 open log entry follows the send.
	                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_OPEN");
	            }
			}
			finally
			{
				// Runs whether or not the UnPlay branch ran.
				this.Cursor = System.Windows.Forms.Cursors.Default;
				// Set true even when the branch was skipped.
				_cu950ControllerEventManager.JudgmentFlag = true;
			}

        }

		/// <summary>
		/// AUX1_CLOSEが押された時の処理
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void picCloseAux1OffForController(object sender, Cu950KeyEventArgs e)
		{
			// Same as the AUX 1 open handler, but sent on the open message ID plus 1.
			try
			{
				// Ignored unless _playState is UnPlay.
				if (this._playState == ImageAreaUC.PlayStateType.UnPlay)
				{
	                // The flag is off while the message is built and sent.
	                _cu950ControllerEventManager.JudgmentFlag = false;
					// The wait cursor stays until the finally block.
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

	                // 対象エリア情報取得
	                string MessageValue;

	                // 制御対象エリア
	                MessageValue = ((int)_areaMode).ToString("d") + ",";

	                // The target area follows the one-screen or split rule.
	                if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
	                {
	                    // 1画面
	                    MessageValue += 0;
	                }
	                else
	                {
	                    // 4分割
	                    MessageValue += this._selectArea.ToString("d");
	                }

	                // The AUX number 1 is the same field as in the open handler; only the message
	                // ID differs.
	                MessageValue += ",";

	                // 制御内容
	                MessageValue += 1.ToString("d");

	                // PRESET
	                allIP_SendMessageString(MainForm.WMP_MAIN_P_CAM_AUX_OPEN + 1, MessageValue);

	                // The AUX1 close log entry follows the send.
	                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_CLOSE");
	            }
			}
			finally
			{
				// Runs on both branches.
				this.Cursor = System.Windows.Forms.Cursors.Default;
				// Set true even when the branch was skipped.
				_cu950ControllerEventManager.JudgmentFlag = true;
			}
        }

		/// <summary>
		/// AUX2_OPENが押された時の処理
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void picOpenAux2OnForController(object sender, Cu950KeyEventArgs e)
		{
			// Opens AUX 2; it is built like AUX 1 open, with the third field set to 2.
			try
			{
				// Ignored unless _playState is UnPlay.
				if (this._playState == ImageAreaUC.PlayStateType.UnPlay)
				{
					// The flag is off while the message is built and sent.
					_cu950ControllerEventManager.JudgmentFlag = false;
					// The wait cursor stays until the finally block.
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

	                // 対象エリア情報取得
	                string MessageValue;

	                // 制御対象エリア
	                MessageValue = ((int)_areaMode).ToString("d") + ",";


	                // The target area follows the one-screen or split rule.
	                if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
	                {
	                    // 1画面
	                    MessageValue += 0;
	                }
	                else
	                {
	                    // 4分割
	                    MessageValue += this._selectArea.ToString("d");
	                }

	                // Split mode with _selectArea 1 gives "mode,1,2".
	                MessageValue += ",";

	                // 制御内容
	                MessageValue += 2.ToString("d");


	                // PRESET
	                allIP_SendMessageString(MainForm.WMP_MAIN_P_CAM_AUX_OPEN, MessageValue);

	                // The AUX2 open log entry follows the send.
	                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_OPEN");
	            }
			}
			finally
			{
				// Runs on both branches.
				this.Cursor = System.Windows.Forms.Cursors.Default;
				// Set true even when the branch was skipped.
				_cu950ControllerEventManager.JudgmentFlag = true;
			}
		}

		/// <summary>
		/// AUX2_CLOSEが押された時の処理
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void picCloseAux2OffForController(object sender, Cu950KeyEventArgs e)
		{
			// Closes AUX 2 with the third field 2, sent on the open message ID plus 1.
			try
			{
				// Ignored unless _playState is UnPlay.
				if (this._playState == ImageAreaUC.PlayStateType.UnPlay)
				{
					// The flag is off while the message is built and sent.
					_cu950ControllerEventManager.JudgmentFlag = false;
					// The wait cursor stays until the finally block.
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

	                // 対象エリア情報取得
	                string MessageValue;

	                // 制御対象エリア
	                MessageValue = ((int)_areaMode).ToString("d") + ",";

	                // The target area follows the one-screen or split rule.
	                if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
	                {
	                    // 1画面
	                    MessageValue += 0;
	                }
	                else
	                {
	                    // 4分割
	                    MessageValue += this._selectArea.ToString("d");
	                }

	                // Only the message ID separates this from AUX 2 open.
	                MessageValue += ",";

	                // 制御内容
	                MessageValue += 2.ToString("d");

	                // PRESET
	                allIP_SendMessageString(MainForm.WMP_MAIN_P_CAM_AUX_OPEN + 1, MessageValue);

	                // The AUX2 close log entry follows the send.
	                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_CLOSE");
	            }
			}
			finally
			{
				// Runs on both branches.
				this.Cursor = System.Windows.Forms.Cursors.Default;
				// Set true even when the branch was skipped.
				_cu950ControllerEventManager.JudgmentFlag = true;
			}
        }

		/// <summary>
		/// AUX4_CLOSE_を押された時の処理
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void picCloseAux4OffForController(object sender, Cu950KeyEventArgs e)
		{
			// Closes AUX 4; unlike the AUX 1 and 2 handlers, it also needs VideoTecMode to be 1,
			// and it does not check e for null.
			try
			{
	            // The return is inside the try, so the finally still runs.
	            if (_playState != ImageAreaUC.PlayStateType.UnPlay || ConstantManager.Instance.GetAsInt("VideoTecMode") != 1)
	            {
	                // Nothing is sent in this case, but the cursor and JudgmentFlag are still
	                // reset.
	                return;
	            }

				// The flag is off while the message is built and sent.
				_cu950ControllerEventManager.JudgmentFlag = false;
				// The wait cursor stays until the finally block.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // 対象エリア情報取得
                string MessageValue;

                // 制御対象エリア
                MessageValue = ((int)_areaMode).ToString("d") + ",";

                // The target area follows the one-screen or split rule.
                if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
                {
                    // 1画面
                    MessageValue += 0;
                }
                else
                {
                    // 4分割
                    MessageValue += this._selectArea.ToString("d");
                }

                // The AUX number here is the literal string "4" rather than a formatted int; the
                // text sent is the same.
                MessageValue += ",";

                // 制御内容
                MessageValue += "4";

                // PRESET
                allIP_SendMessageString(MainForm.WMP_MAIN_P_CAM_AUX_OPEN + 1, MessageValue);

                // The AUX4 close log entry follows the send.
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX4_CLOSE");
            }
			finally
            {
                // Restored on every path.
                this.Cursor = System.Windows.Forms.Cursors.Default;
				// Set true even after the guard return.
				_cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

		/// <summary>
		/// ブルズアイの十字早送り・早戻しイベントハンドラー
		/// </summary>
		/// <param name="directStep">倍速</param>
		public void picDirectFastPlayForController(int directStep)
		{
            // Fast-forwards the main image area during playback; when nothing is playing it passes
            // the request to POS search only if that monitor is showing.
            try
            {
                // With no playback and no POS search monitor showing, nothing happens apart from
                // the finally reset.
                if (this._playState != ImageAreaUC.PlayStateType.UnPlay)
                {
                    // With the enhanced reproduction option licensed, enhancement is switched on
                    // only for step 1 and off for any other step, before the step is sent.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EnhancedReproduction) == true)
                    {
                        // オプションキー(AR)の拡張再生の場合はエッジ録画映像も送りを戻しも使用可能
						if (directStep == 1)
						{
							// Step 1 is the only value that turns enhancement on.
							ChangeEnhancementEnable(true, this._areaMode);
						}
						else
						{
							// Any other step, 2 or higher and also 0 or negative, turns
							// enhancement off.
							ChangeEnhancementEnable(false, this._areaMode);
						}

					}

					// JudgmentFlag and the cursor are changed only in the playback branch, yet the
					// finally resets them on every path.
					_cu950ControllerEventManager.JudgmentFlag = false;
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // ダイレクト早送り処理
					DirectFastPlaySetting(true, directStep);

                    // ログに記録処理
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
				}
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // POS検索画面起動中の場合
                    this._aeSearchForPos.DirectFastPlaySetting(true, directStep);
                }

            }
            catch
            {
                // The catch rethrows unchanged.
                throw;
            }
            finally
            {
                // Restored on every path.
                this.Cursor = System.Windows.Forms.Cursors.Default;
				// Set true even on the POS path that never changed it.
				_cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

		/// <summary>
		/// ブルズアイの十字早送り・早戻しイベントハンドラー
		/// </summary>
		/// <param name="directStep">倍速</param>
		public void picDirectBackFastPlayForController(int directStep)
		{
            // Rewind version of the fast-forward handler: with the option licensed, enhancement is
            // always switched off, whatever the step.
            try
            {
				// Only playback or a showing POS search monitor lead to any action.
				if (this._playState != ImageAreaUC.PlayStateType.UnPlay)
                {
                    // Unlike fast-forward, this branch never looks at directStep.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EnhancedReproduction) == true)
                    {
                        // オプションキー(AR)の拡張再生の場合はエッジ録画映像も送りを戻しも使用可能
						ChangeEnhancementEnable(false, this._areaMode);
					}

					// The flag is off while the rewind is sent.
					_cu950ControllerEventManager.JudgmentFlag = false;
					// The wait cursor stays until the finally block.
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // ダイレクト早戻し処理
					DirectFastPlaySetting(false, directStep);

                    // ログに記録処理
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
				}
                else if (this._isPOSSearchMonitorDisplay)
                {
                    // POS検索画面起動中の場合
                    this._aeSearchForPos.DirectFastPlaySetting(false, directStep);
                }
            }
            catch
            {
                // The catch rethrows unchanged.
                throw;
            }
            finally
            {
                // Restored on every path.
                this.Cursor = System.Windows.Forms.Cursors.Default;
				// Set true even on paths that never set it to false.
				_cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

		/// <summary>
		/// ブルズアイの十字早送り・早戻し処理
		/// </summary>
		/// <param name="playFlags">true:早送り false:早戻し</param>
		/// <param name="directStep">倍速</param>
		private void DirectFastPlaySetting(bool playFlags, int directStep)
		{
            // Picks edge recording control or live direct play from the play state and the
            // equipment type of the selected area.
            string MessageValue;

            //エッジ録画映像
            if (_playState == ImageArea.PlayStateType.PlaySD ||
                (_areaInfo[_selectArea].imageInfo.equipmentType == 1))
            {
				// In the edge branch only fast-forward sends anything; a rewind request sends no
				// message at all.
				if (playFlags)
				{
					// The step is capped at 5, so a request of 8 is sent as 5; values of 5 or less
					// pass through unchanged.
					if (directStep > 5)
					{
						// Only this local copy changes; the caller's value is not touched.
						directStep = 5;
					}

					// The edge message text comes from EdgeCommonManager, built from the selected
					// area, the direct fast play mode and the capped step, with -1 and null for
					// the last two arguments.
					allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL,
						EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(
						_selectArea,
						EdgeCommonManager.CameraSDPalyModeType.DIRECT_FASTPLAY,
						directStep,
						-1,
						null));
				}
			}
			//ライブ映像
			else
			{
                //不正計測中はコントロール不可とする
                if (_pcMorCheckFlag && JudgeAllLiveIPPCMORMode())
				{
					// While the PC MOR check flag is set and JudgeAllLiveIPPCMORMode returns true,
					// an error message is shown and nothing is sent.
					PCMORErrorMassageDisplay();
					// The return skips the send, and the caller then goes on to write its
					// operation log entry.
					return;
				}

                // 対象エリア情報取得
                MessageValue = "";

				// 操作フラグ
				if (playFlags)
				{
					// 早送り
					MessageValue += "1";
				}
				else
				{
					// 早戻し
					MessageValue += "0";
				}

				// The live message is "direction,step", so a forward step of 3 gives "1,3" and a
				// rewind step of 2 gives "0,2"; unlike the edge branch, the step is not capped.
				MessageValue += ",";

				// 倍速（値の判定はMAINAPで行うのでRAWデータを送る）
				MessageValue += directStep.ToString();

				// ブルズアイの早送り
                allIP_SendMessageString(WMP_MAIN_P_DIRECT_FIRST_PLAY, MessageValue);
			}

		}

		/// <summary>
		/// キーパッドのPan/Tilt Press
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void ControllerPanTiltStart(object sender, Cu950JoystickEventArgs e)
		{
			// Joystick moves are ignored outside the try when JudgeLiveIPCroppingMode returns
			// anything but -1.
			if (JudgeLiveIPCroppingMode() != -1)
			{
				return;
			}

            // Starts a pan/tilt/zoom move; the matching end message is sent by
            // ControllerPanTiltEnd.
            try
            {
                // e.Pan is read for the log line here, before the null check further down.
                APLog.Print("MainForm", APLog.LogLevel.INFO,
                    "ControllerPanTiltStart() Pan = " + e.Pan.ToString());

                // JudgmentFlag is not touched by the joystick handlers, only the cursor.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // 対象エリア情報取得
                string MessageValue;

                // The message holds six fields: mode, area, pan, tilt, zoom and the direct value,
                // for example "mode,0,p,t,z,d" in one-screen mode.
                if (e != null)
                {
                    // 制御対象エリア
                    MessageValue = ((int)_areaMode).ToString() + ",";

                    // The target area follows the one-screen or split rule.
                    if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
                    {
                        // 1画面
                        MessageValue += 0;
                    }
                    else
                    {
                        // 4分割
                        MessageValue += this._selectArea.ToString();
                    }

                    // Each axis value is appended with ToString() and followed by a comma; the
                    // direct value is last and has no comma after it.
                    MessageValue += ",";

                    // Pan
                    MessageValue += e.Pan.ToString() + ",";

                    // Tilt
                    MessageValue += e.Tilt.ToString() + ",";

                    // Zoom
                    MessageValue += e.Zoom.ToString() + ",";

                    // Direct
                    MessageValue += e.Direct;

                    // Only the start message is sent here; stopping the move is left to the
                    // release event.
                    allIP_SendMessageString(WMP_MAIN_P_CONTROLLER_PT_START, MessageValue);
                }
            }
            catch
            {
                // The catch rethrows unchanged.
                throw;
            }
            finally
            {
                // Restored whether or not the send succeeded.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

		/// <summary>
		/// キーパッドのPan/TiltのリリースイベントのControllerPanTiltEndを実行
		/// </summary>
		/// <param name="sender">ハンドラーを呼び出した元のイベントを発生させたイベントジェネレータ。</param>
		/// <param name="e">一番上の画像エリアが押されたことを通知するパラメータ。</param>
		public void ControllerPanTiltEnd(object sender, Cu950JoystickEventArgs e)
		{
			// The stop message is sent before the pan-tilt log entry is written; the event
			// argument is not used.
			ControllerPanTiltEnd();

			// One log entry is written per joystick release, not per start.
			this.OperationLogWriterLap("OPE_LOG_CU_CAM_STICK_PAN-TILT");
		}

		/// <summary>
		/// キーパッドのPan/Tilt Release
		/// </summary>
		public void ControllerPanTiltEnd()
		{
            // Sends the stop message for the current target area; the public overload without
            // arguments can be called without a joystick event.
            try
            {
                // Logged at INFO like the start handler.
                APLog.Print("MainForm", APLog.LogLevel.INFO, "ControllerPanTiltEnd()");

                // Only the cursor is changed; JudgmentFlag is left as it is.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // 対象エリア情報取得
                string MessageValue;

                // 制御対象エリア
                MessageValue = ((int)_areaMode).ToString() + ",";

                // The area must be resolved the same way as at the start, so the stop reaches the
                // area that received the move if mode and selection have not changed in between.
                if ((int)_areaMode == (int)ImageArea.AreaModeType.ONE_SCREEN_MODE)
                {
                    // 1画面
                    MessageValue += 0;
                }
                else
                {
                    // 4分割
                    MessageValue += this._selectArea.ToString();
                }

                // The stop message carries only "mode,area" with no axis values, for example
                // "mode,0" in one-screen mode.
                allIP_SendMessageString(WMP_MAIN_P_CONTROLLER_PT_END, MessageValue);
            }
            catch
            {
                // The catch rethrows unchanged.
                throw;
            }
            finally
            {
                // Restored whether or not the send succeeded.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

	}
}
