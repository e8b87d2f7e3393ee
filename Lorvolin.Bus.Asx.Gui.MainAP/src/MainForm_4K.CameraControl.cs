/*
 * Turns clicks on the large-display window's camera buttons into string messages passed to
 * allIP_SendMessageString, plus one playback command sent through allIP_SendMessage. Each payload
 * starts with the area mode number and a camera field that is "0" in all-area mode and _selectArea
 * otherwise; preset, AUX and pad handlers append more comma-separated fields. The handlers share
 * _playState, _areaMode and _selectArea, and the pan-tilt pad keeps its press state in
 * _mousePanTiltStartFlg, _mousPanTiltCoordinatesMovwFlg and _panTiltHitCheck. A pad drive is
 * started by MouseDown and steered by MouseMove only after a circle press. It is ended by
 * StopPanTilt, called from MouseUp, MouseLeave, MouseMove or the next MouseDown, which sends at
 * most one end message per started drive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using PresetInfo = CALRIVEX.Lib.VIApi.PresetInfo;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// メインフォーム(4K) のカメラ操作ボタン (画像変更、プリセット、AUX、パン・チルトパッド、逆再生高速送り):
	/// MainForm (MainForm.PresetAuxAndPanTilt.cs) と同じ処理を、同じ名前のこの画面のコントロールとフィールドで行う
	/// </summary>
	public partial class MainForm_4K : Form
	{
		#region 画像変更ボタン

		// --------------------------------------------------
		// ﾋﾟｸﾁｬｰﾎﾞｯｸｽ下限　(画像変更　（ｵｰﾄ解除）)
		// --------------------------------------------------
		public void picEndAuto_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A null e lets other code call the handler directly as a left click; any other mouse
			// button is ignored.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// モードマイク,警告中（AreaInfo[i].imageInfo.alarmRect.x != -1）でも操作可能にするため状態判定は無し

				// ｶﾒﾗが接続出来ない場合は処理しない。
				if (_playState == ImageAreaUC.PlayStateType.Play && JudgeLiveIPCroppingMode() == -1)
				{
					// Reached only in Play state and when JudgeLiveIPCroppingMode returns -1; any
					// other result drops the click without sending or logging.
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picEndAuto_MouseClick()");
					try
					{
						// JudgmentFlag stays false only while the message is sent; the finally
						// block sets it back to true even when the send throws.
						this._cu950ControllerEventManager.JudgmentFlag = false;
						this.Cursor = Cursors.WaitCursor;

						// Payload is "<area mode>,<camera>", for example an area mode value of 2
						// with _selectArea 5 gives "2,5", and all-area mode gives "2,0".
						string sendData = ((int)_areaMode).ToString("d") + ",";
						
						// 全分割表示の場合、カメラ番号は"0"
						if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
						{
							sendData += "0";
						}
						else
						{
							sendData += _selectArea.ToString("d");
						}
						// 端点座標指定解除
						allIP_SendMessageString(WMP_MAIN_P_CAM_AUTO_END, sendData);

						// The operation log is written only after the send returns, so a throwing
						// send leaves no log entry.
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_END_AUTO", true, true, false);
					}
					catch
					{
						throw;
					}
					finally
					{
						// Restores the cursor on both the normal and the exception path.
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}
		// --------------------------------------------------
		// ﾋﾟｸﾁｬｰﾎﾞｯｸｽ下限　(画像変更　輝度調整[-])
		// --------------------------------------------------
		public void picDownLuminosity_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Brightness down starts on MouseDown and is ended by picLuminosity_MouseUp, which
			// sends WMP_MAIN_P_CAM_LUMI_END. Unlike the auto-end button, no
			// JudgeLiveIPCroppingMode check is made here.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// モードマイク,警告中、プレイ中（AreaInfo[i].imageInfo.alarmRect.x != -1）でも操作可能にするため状態判定は無し

				// ｶﾒﾗが接続出来ない場合は処理しない。
				if (_playState == ImageAreaUC.PlayStateType.Play)
				{
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picDownLuminosity_MouseDown()");
					try
					{
						// As in the auto-end handler, JudgmentFlag is cleared around the send and
						// restored in finally.
						this._cu950ControllerEventManager.JudgmentFlag = false;
						this.Cursor = Cursors.WaitCursor;

						// Same "<area mode>,<camera>" payload as the other image buttons.
						string sendData = ((int)_areaMode).ToString("d") + ",";

						// 全分割表示の場合、カメラ番号は"0"
						if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
						{
							sendData += "0";
						}
						else
						{
							sendData += _selectArea.ToString("d");
						}
						//輝度下降
						allIP_SendMessageString(WMP_MAIN_P_CAM_LUMI_DOWN, sendData);

						// Logged after the down message is sent; the matching MouseUp writes no
						// log.
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_DARK", true, true, false);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}
		// --------------------------------------------------
		// ﾋﾟｸﾁｬｰﾎﾞｯｸｽ下限　(画像変更　通常=輝度調整[0])
		// --------------------------------------------------
		private void picNormalLuminosity_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Standard brightness is a single click message with no matching end message.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// モードマイク,警告中、プレイ中（AreaInfo[i].imageInfo.alarmRect.x != -1）でも操作可能にするため状態判定は無し

				// ｶﾒﾗが接続出来ない場合は処理しない。
				if (_playState == ImageAreaUC.PlayStateType.Play)
				{
					// Unlike the down, up and end handlers, this one leaves
					// _cu950ControllerEventManager.JudgmentFlag untouched.
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picNormalLuminosity_MouseClick()");
					try
					{
						this.Cursor = Cursors.WaitCursor;
						string sendData = ((int)_areaMode).ToString("d") + ",";

						// 全分割表示の場合、カメラ番号は"0"
						if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
						{
							sendData += "0";
						}
						else
						{
							sendData += _selectArea.ToString("d");
						}
						//輝度標準
						allIP_SendMessageString(WMP_MAIN_P_CAM_LUMI_NORMAL, sendData);

						OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_STANDARD", true, true, false);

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
		}
		// --------------------------------------------------
		// ﾋﾟｸﾁｬｰﾎﾞｯｸｽ下限　(画像変更　輝度調整[+])
		// --------------------------------------------------
		public void picUpLuminosity_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Brightness up pairs with picLuminosity_MouseUp in the same way as
			// picDownLuminosity_MouseDown.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// モードマイク,警告中、プレイ中（AreaInfo[i].imageInfo.alarmRect.x != -1）でも操作可能にするため状態判定は無し

				// ｶﾒﾗが接続出来ない場合は処理しない。
				if (_playState == ImageAreaUC.PlayStateType.Play)
				{
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picUpLuminosity_MouseDown()");
					try
					{
						// JudgmentFlag is false from here until the finally block below.
						this._cu950ControllerEventManager.JudgmentFlag = false;

						this.Cursor = Cursors.WaitCursor;
						string sendData = ((int)_areaMode).ToString("d") + ",";

						// 全分割表示の場合、カメラ番号は"0"
						if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
						{
							sendData += "0";
						}
						else
						{
							sendData += _selectArea.ToString("d");
						}
						//輝度上昇
						allIP_SendMessageString(WMP_MAIN_P_CAM_LUMI_UP, sendData);

						// Logged only after WMP_MAIN_P_CAM_LUMI_UP has been sent.
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_LIGHT", true, true, false);

					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}
		// --------------------------------------------------
		// ﾋﾟｸﾁｬｰﾎﾞｯｸｽ下限　(画像変更　輝度調整[ﾎﾞﾀﾝ上がり])
		// --------------------------------------------------
		public void picLuminosity_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Shared MouseUp for both brightness buttons: it ends whichever adjustment the
			// MouseDown started. It is gated by the same Play-state test, so releasing outside
			// Play state sends no end message.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// モードマイク,警告中、プレイ中（AreaInfo[i].imageInfo.alarmRect.x != -1）でも操作可能にするため状態判定は無し

				// ｶﾒﾗが接続出来ない場合は処理しない。
				if (_playState == ImageAreaUC.PlayStateType.Play)
				{
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picLuminosity_MouseUp()");
					try
					{
						this._cu950ControllerEventManager.JudgmentFlag = false;
						this.Cursor = Cursors.WaitCursor;
						// The payload carries no direction; the receiver gets only area mode and
						// camera.
						string sendData = ((int)_areaMode).ToString("d") + ",";

						// 全分割表示の場合、カメラ番号は"0"
						if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
						{
							sendData += "0";
						}
						else
						{
							sendData += _selectArea.ToString("d");
						}
						//輝度調整終了
						allIP_SendMessageString(WMP_MAIN_P_CAM_LUMI_END, sendData);
					}
					catch
					{
						throw;
					}
					finally
					{
						this.Cursor = Cursors.Default;
						this._cu950ControllerEventManager.JudgmentFlag = true;
					}
				}
			}
		}

		#endregion

		#region プリセット・AUX一覧

		// --------------------------------------------------
		// ﾋﾟｸﾁｬｰﾎﾞｯｸｽ下限　(ﾌﾟﾘｾｯﾄ一覧)
		// --------------------------------------------------
		private void picSetPreset_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Gated only by JudgeLiveIPCroppingMode, not by _playState, so the preset list works
			// in every play state.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// ｶﾒﾗが接続出来ない場合は処理しない。
				if (JudgeLiveIPCroppingMode() == -1)
				{
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picSetPreset_MouseClick()");
					try
					{
						this.Cursor = Cursors.WaitCursor;

						// Starts the "<area mode>,<camera>" prefix; a third field with the preset
						// is added below.
						string sendData = ((int)_areaMode).ToString("d") + ",";

						// 全分割表示の場合、カメラ番号は"0"
						if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
						{
							sendData += "0";
						}
						else
						{
							sendData += _selectArea.ToString("d");
						}
						// The third field depends on _presetDeleteVisible: when it is false the
						// combo index itself is sent; when it is true the PresetID of the list
						// entry at that index is sent, or 0 for a null or empty list.
						if (!_presetDeleteVisible)
						{
							sendData += ",";
							sendData += cboPreset.SelectedIndex.ToString();
						}
						else
						{
							//プリセットリストが0件の場合、プリセットIDは0とする
							if ((_viPresetList != null) && (_viPresetList.Count != 0))
							{
								// SelectedIndex is used directly as the position in _viPresetList,
								// so the combo items must be in the list's order. For example,
								// index 1 holding PresetID 7 gives "<mode>,<camera>,7".
								PresetInfo info = (PresetInfo)_viPresetList[cboPreset.SelectedIndex];
								sendData += ",";
								sendData += info.PresetID.ToString();
							}
							else
							{
								sendData += ",";
								sendData += "0";
							}
						}
						//プリセット一覧
						allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET, sendData);

						// One log entry per send, whichever form the third field took.
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET", true, true, false);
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
		}

		#endregion

		#region プリセット登録

		// --------------------------------------------------
		// ﾋﾟｸﾁｬｰﾎﾞｯｸｽ下限　(プリセット登録)
		// --------------------------------------------------
		private void picRegistrationPreset_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			//プリセット登録ボタン押下時にモードImage判定を行う
			//MainAP側プロパティにアクセス出来るのはここしかない為、ボタン押下時のみにしか動作しません。
			string sendData = ((int)_areaMode).ToString();
			// The prefix is built without the "d" format, which gives the same decimal text for an
			// int.
			sendData += ",";

			// 全分割表示の場合、カメラ番号は"0"
			if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
			{
				sendData += "0";
			}
			else
			{
				sendData += _selectArea.ToString("d");
			}

			//条件判断前に実行すると、Liveモード中のみ、Mode_Imageの判定を行う事が最も安価で実行可能。
			allIP_SendMessageString(WMP_MAIN_P_JUDGE_IMAEG, sendData);

			// The judge message above goes out for every mouse button and every play state; only
			// the steps from here on need a left click.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// プレイ中の場合は処理しない
				// ｶﾒﾗが接続出来ない場合は処理しない。
				if (_playState == ImageAreaUC.PlayStateType.Play && _JudgeImage && JudgeLiveIPCroppingMode() == -1)
				{
					// Registration needs Play state, a true _JudgeImage and a -1 result from
					// JudgeLiveIPCroppingMode; the judge message is sent before _JudgeImage is
					// read.
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picRegistrationPreset_MouseClick()");
					try
					{
						// 編集の場合は削除モードの場合は保存メッセージは表示しない
						if (!_presetDeleteVisible)
						{
							// メッセージ：プリセット登録：
							// プリセットを登録して宜しいですか？ (はい／いいえ))
							if (cboPreset.SelectedIndex != 0 && MessageBox.Show(_mainRM.GetString("MF_MSG_PRESET_REGISTRATION"), _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
							{
								// Index 0 never shows the confirmation or sends anything, because
								// SelectedIndex != 0 is tested before MessageBox.Show; a Cancel
								// answer also sends nothing.
								this.Cursor = Cursors.WaitCursor;
								string sendData2 = ((int)_areaMode).ToString("d") + ",";

								// 全分割表示の場合、カメラ番号は"0"
								if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
								{
									sendData2 += "0";
								}
								else
								{
									sendData2 += _selectArea.ToString("d");
								}
								sendData2 += ",";
								// The third field is the selected slot, for example index 3 gives
								// "<mode>,<camera>,3".
								sendData2 += cboPreset.SelectedIndex.ToString();
								// プリセット指定登録
								allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_SAVE, sendData2);

								OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_RESIST", true, true, false);

							}
						}

						// 削除の場合はコメントを入力する
						else
						{
							// プリセット登録のコメントをユーザ入力
							CommentInputDialog dialog = new CommentInputDialog(); 
							// Owning the dialog keeps it tied to this form; ShowDialog then blocks
							// this handler until it closes.
							AddOwnedForm(dialog);
							
							// モーダレスダイアログではshwoでなく、showDialog使用
							dialog.ShowDialog();

							// OKボタン以外はFALSE動作する
							if (dialog.DialogResult == DialogResult.OK)
							{
								// Nothing is written or sent unless the dialog returns OK.
								this.Cursor = Cursors.WaitCursor;

								string sendData2 = ((int)_areaMode).ToString("d") + ",";

								// 全分割表示の場合、カメラ番号は"0"
								if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
								{
									sendData2 += "0";
								}
								else
								{
									sendData2 += _selectArea.ToString("d");
								}
								// The third field is cboPreset.Items.Count + 1, not the selection:
								// with 5 items listed the payload ends in ",6". The dialog's
								// CameraText is written to DragDropMemoryMap before the save
								// message is sent.
								sendData2 += ",";
								//登録以外で一律
								sendData2 += (cboPreset.Items.Count + 1).ToString();

								//ドラッグアンドドロップの消去経過判断情報書き込み
								DragDropMemoryMap.WriteMemoryMap(dialog.CameraText);

								//プリセット指定登録
								allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_SAVE, sendData2);

								// Uses the same log key as the confirmed-slot branch above.
								OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_RESIST", true, true, false);
							}
						}
					}
					catch
					{
						throw;
					}
					finally
					{
						// Also resets the cursor when no branch changed it.
						this.Cursor = Cursors.Default;
					}
				}
			}
		}

		#endregion

		#region 起動中止ボタン

		// --------------------------------------------------
		// ﾋﾟｸﾁｬｰﾎﾞｯｸｽ下限　(起動中止)
		// --------------------------------------------------
		public void picOpenAux_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// AUX open is gated only by Play state; JudgeLiveIPCroppingMode is not consulted.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// モードマイク,警告中、プレイ中（AreaInfo[i].imageInfo.alarmRect.x != -1）でも操作可能にするため状態判定は無し

				// ｶﾒﾗが接続出来ない場合は処理しない。
				if (_playState == ImageAreaUC.PlayStateType.Play)
				{
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picOpenAux_MouseClick()");
					try
					{
						this.Cursor = Cursors.WaitCursor;

						string sendData = ((int)_areaMode).ToString("d") + ",";

						// 全分割表示の場合、カメラ番号は"0"
						if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
						{
							sendData += "0";
						}
						else
						{
							sendData += _selectArea.ToString("d");
						}
						sendData += ",";
						// The AUX number is the combo index plus one, for example index 2 gives
						// "<mode>,<camera>,3".
						sendData += (cboAux.SelectedIndex + 1).ToString("d");
						// 1=AUXいずれか1
						// 2=AUX2
						// 3=AUX3
						// 4=AUX4
						allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_OPEN, sendData);

						// The log key is picked from the same number; a value outside 1–4
						// (SelectedIndex -1 gives 0) still sends the message but logs nothing.
						switch (cboAux.SelectedIndex + 1)
						{
							case 1:

								OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_OPEN", true, true, false);
								break;
							case 2:

								OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_OPEN", true, true, false);
								break;
							case 3:

								OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX3_OPEN", true, true, false);
								break;
							case 4:

								OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX4_OPEN", true, true, false);
								break;
						}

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
		}

		#endregion

		#region 終了中止ボタン

		// --------------------------------------------------
		// ﾋﾟｸﾁｬｰﾎﾞｯｸｽ下限　(終了中止)
		// --------------------------------------------------
		public void picCloseAux_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Mirrors picOpenAux_MouseClick with WMP_MAIN_P_CAM_AUX_CLOSE and the close log keys.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// モードマイク,警告中、プレイ中（AreaInfo[i].imageInfo.alarmRect.x != -1）でも操作可能にするため状態判定は無し

				// ｶﾒﾗが接続出来ない場合は処理しない。
				if (_playState == ImageAreaUC.PlayStateType.Play)
				{
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picCloseAux_MouseClick()");
					try
					{
						this.Cursor = Cursors.WaitCursor;
						string sendData = ((int)_areaMode).ToString("d") + ",";

						// 全分割表示の場合、カメラ番号は"0"
						if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
						{
							sendData += "0";
						}
						else
						{
							sendData += _selectArea.ToString("d");
						}
						sendData += ",";
						// The third field is built the same way as for AUX open, so index 0 sends
						// 1.
						sendData += (cboAux.SelectedIndex + 1).ToString("d");
						// 1=AUXいずれか1
						// 2=AUX2
						// 3=AUX3
						// 4=AUX4
						allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_CLOSE, sendData);

						// As in the open handler, only numbers 1–4 write a log entry.
						switch (cboAux.SelectedIndex + 1)
						{
							case 1:

								OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_CLOSE", true, true, false);
								break;
							case 2:

								OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_CLOSE", true, true, false);
								break;
							case 3:

								OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX3_CLOSE", true, true, false);
								break;
							case 4:

								OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX4_CLOSE", true, true, false);
								break;
						}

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
		}
		#endregion 終了中止ボタン

		#region パン・チルトパッド・ズーム

		/// <summary>
		/// パンチルトエリアマウスダウン処理。
		/// </summary>
		/// <param name="e">イベント</param>
		private void picPanTilt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// ｶﾒﾗが接続出来ない場合は処理しない。
			if (JudgeLiveIPCroppingMode() != -1)
			{ return; }

			// パンチルトを停止する。
			StopPanTilt();

			// StopPanTilt has just ended any drive still marked started, so both flags begin false
			// for the new press.
			_mousePanTiltStartFlg = false;
			_mousPanTiltCoordinatesMovwFlg = false;

			// Only the left button starts a drive; other buttons leave both flags false, so later
			// moves and stops send nothing.
			if (e.Button == MouseButtons.Left)
			{
				string sendData = ((int)_areaMode).ToString("d") + ",";

				// 全分割表示の場合、カメラ番号は"0"
				if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
				{
					sendData += "0";
				}
				else
				{
					sendData += _selectArea.ToString("d");
				}

				APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picPanTilt_MouseDown()");

				// The press's hit is kept in _panTiltHitCheck; StopPanTilt reads it later to
				// choose the end message, and MouseMove does not change it.
				_panTiltHitCheck = CheckPanTiltHit(e.X, e.Y);
				switch (_panTiltHitCheck)
				{
					// Outside every region nothing is sent and the start flag stays false.
					case PanTiltHitCheck.NoHit:		// ...範囲外
						break;
					// The eight arrow regions each send their own direction message with only
					// "<mode>,<camera>" and set just the start flag, so MouseMove sends no x,y for
					// them.
					case PanTiltHitCheck.Up:		// ...上▲
						_mousePanTiltStartFlg = true;
						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_UP, sendData);
						// 操作ログ
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
						break;
					case PanTiltHitCheck.RightUp:	// ...右上▲
						_mousePanTiltStartFlg = true;
						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_RUP, sendData);
						// 操作ログ
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
						break;
					case PanTiltHitCheck.Right:		// ...右▲
						_mousePanTiltStartFlg = true;
						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_RIGHT, sendData);
						// 操作ログ						
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
						break;
					case PanTiltHitCheck.RightDown:	// ...右下▲
						_mousePanTiltStartFlg = true;
						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_RDOWN, sendData);
						// 操作ログ
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
						break;
					case PanTiltHitCheck.Down:		// ...下▲
						_mousePanTiltStartFlg = true;
						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_DOWN, sendData);
						// 操作ログ
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
						break;
					case PanTiltHitCheck.LeftDown:	// ...左下▲
						_mousePanTiltStartFlg = true;
						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_LDOWN, sendData);
						// 操作ログ
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
						break;
					case PanTiltHitCheck.Left:		// ...左▲
						_mousePanTiltStartFlg = true;
						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_LEFT, sendData);
						// 操作ログ
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
						break;
					case PanTiltHitCheck.LeftUp:	// ...左上▲
						_mousePanTiltStartFlg = true;
						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_LUP, sendData);
						// 操作ログ
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
						break;
					case PanTiltHitCheck.CircleUp:	// ...●上
					{
						// Circle hits send x,y in the range 0 to 32 through 32 - pos * 32 / size
						// with integer division. For example, width 64 and posi.X 16 give 32 - 8 =
						// 24; posi.X 0 gives 32. CircleUp fixes y at 32.
						System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
						Rectangle circleRect = GetCircleRect();
						int x = 32
							- posi.X * 32 / circleRect.Width;
						int y = 32;

						// The coordinates flag is set only for circle hits; it is what lets
						// MouseMove keep sending x,y while the button is held.
						_mousPanTiltCoordinatesMovwFlg = true;
						_mousePanTiltStartFlg = true;

						// Payload becomes "<mode>,<camera>,<x>,<y>".
						sendData += ",";
						sendData += x.ToString();
						sendData += ",";
						sendData += y.ToString();

						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);

						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);

						break;
					}
					case PanTiltHitCheck.CircleRight:	// ...●右
					{
						// CircleRight fixes x at 0 and scales y only, for example height 64 and
						// posi.Y 32 give y = 32 - 16 = 16.
						System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
						Rectangle circleRect = GetCircleRect();
						int x = 0;
						int y = 32
							- posi.Y * 32 / circleRect.Height;

						_mousPanTiltCoordinatesMovwFlg = true;
						_mousePanTiltStartFlg = true;

						sendData += ",";
						sendData += x.ToString();
						sendData += ",";
						sendData += y.ToString();

						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);

						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);

						break;
					}
					case PanTiltHitCheck.CircleDown:	// ...●下
					{
						// CircleDown fixes y at 0 and scales x as for CircleUp.
						System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
						Rectangle circleRect = GetCircleRect();
						int x = 32
							- posi.X * 32 / circleRect.Width;
						int y = 0;

						_mousPanTiltCoordinatesMovwFlg = true;
						_mousePanTiltStartFlg = true;

						sendData += ",";
						sendData += x.ToString();
						sendData += ",";
						sendData += y.ToString();

						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);

						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);

						break;
					}
					case PanTiltHitCheck.CircleLeft:	// ...●左
					{
						// CircleLeft fixes x at 32 and scales y as for CircleRight.
						System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
						Rectangle circleRect = GetCircleRect();
						int x = 32;
						int y = 32
							- posi.Y * 32 / circleRect.Height;

						_mousPanTiltCoordinatesMovwFlg = true;
						_mousePanTiltStartFlg = true;

						sendData += ",";
						sendData += x.ToString();
						sendData += ",";
						sendData += y.ToString();

						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);

						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);

						break;
					}
					case PanTiltHitCheck.CircleRect:	// ...●円内
					{
						// Inside the circle both axes are scaled, for example a 64×64 circle and
						// posi (48,16) give x = 32 - 24 = 8 and y = 32 - 8 = 24.
						System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
						Rectangle circleRect = GetCircleRect();
						int x = 32
							- posi.X * 32 / circleRect.Width;
						int y = 32
							- posi.Y * 32 / circleRect.Height;

						_mousPanTiltCoordinatesMovwFlg = true;
						_mousePanTiltStartFlg = true;

						sendData += ",";
						sendData += x.ToString();
						sendData += ",";
						sendData += y.ToString();

						allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);

						// 操作ログ
						OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);

						break;
					}
				}
			}
		}

		/// <summary>
		/// パンチルトエリアマウス移動処理。
		/// </summary>
		/// <param name="e">イベント</param>
		private void picPanTilt_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// ｶﾒﾗが接続出来ない場合は処理しない。
			if (JudgeLiveIPCroppingMode() != -1)
			{ return; }

			// Any exception raised while moving is swallowed, so a failed send does not stop later
			// mouse events.
			try
			{
				PictureBox picPanTilt = (PictureBox)sender;

				// A pointer on or past any edge of the picture box (X 0 or X equal to Width, for
				// example) ends the drive and skips the rest.
				if (e.X <= 0 || e.X >= picPanTilt.Width || e.Y <= 0 || e.Y >= picPanTilt.Height)
				{
					// パンチルトを停止する。
					StopPanTilt();
					return;
				}

				// With the left button held, x,y updates are sent only when the press hit the
				// circle; arrow drives keep their direction until stopped.
				if (e.Button == MouseButtons.Left)
				{
					if (_mousPanTiltCoordinatesMovwFlg)
					{
						string sendData = ((int)_areaMode).ToString("d") + ",";

						// 全分割表示の場合、カメラ番号は"0"
						if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
						{
							sendData += "0";
						}
						else
						{
							sendData += _selectArea.ToString("d");
						}

						// The hit is re-checked at the current pointer without updating
						// _panTiltHitCheck, so the end message still follows the press's region.
						switch (CheckPanTiltHit(e.X, e.Y))
						{
							case PanTiltHitCheck.NoHit:
								// パンチルトを停止する。
								StopPanTilt();
								break;

							// Each move inside a circle region sends one x,y message, using the
							// same formulas as MouseDown.
							case PanTiltHitCheck.CircleUp:	// ...●上
							{
								System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
								Rectangle circleRect = GetCircleRect();
								int x1 = 32
									- posi.X * 32 / circleRect.Width;
								int y1 = 32;
								sendData += ",";
								sendData += x1.ToString();
								sendData += ",";
								sendData += y1.ToString();

								allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);
								break;
							}
							case PanTiltHitCheck.CircleRight:	// ...●右
							{
								System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
								Rectangle circleRect = GetCircleRect();
								int x2 = 0;
								int y2 = 32
									- posi.Y * 32 / circleRect.Height;
								sendData += ",";
								sendData += x2.ToString();
								sendData += ",";
								sendData += y2.ToString();

								allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);
								break;
							}
							case PanTiltHitCheck.CircleDown:	// ...●下
							{
								System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
								Rectangle circleRect = GetCircleRect();
								int x3 = 32
									- posi.X * 32 / circleRect.Width;
								int y3 = 0;
								sendData += ",";
								sendData += x3.ToString();
								sendData += ",";
								sendData += y3.ToString();

								allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);
								break;
							}
							case PanTiltHitCheck.CircleLeft:	// ...●左
							{
								System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
								Rectangle circleRect = GetCircleRect();
								int x4 = 32;
								int y4 = 32
									- posi.Y * 32 / circleRect.Height;
								sendData += ",";
								sendData += x4.ToString();
								sendData += ",";
								sendData += y4.ToString();

								allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);
								break;
							}
							case PanTiltHitCheck.CircleRect:	// ...●円内
							{
								System.Drawing.Point posi = ToPanTiltPosition(e.X, e.Y);
								Rectangle circleRect = GetCircleRect();
								int x5 = 32
									- posi.X * 32 / circleRect.Width;
								int y5 = 32
									- posi.Y * 32 / circleRect.Height;
								sendData += ",";
								sendData += x5.ToString();
								sendData += ",";
								sendData += y5.ToString();

								allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_XY, sendData);
								break;
							}
							// Dragging from the circle into an arrow region lands here and ends
							// the drive.
							default:
								// パンチルトを停止する。
								StopPanTilt();
								break;
						}
					}
				}
				else
				{
					// パンチルトを停止する。
					StopPanTilt();
				}
			}
			catch
			{
				// ...例外はスルー
			}
		}

		/// <summary>
		/// パンチルトエリアマウスアップ処理。
		/// </summary>
		/// <param name="e">イベント</param>
		private void picPanTilt_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// ｶﾒﾗが接続出来ない場合は処理しない。
			if (JudgeLiveIPCroppingMode() != -1)
			{ return; }

			// Runs only when JudgeLiveIPCroppingMode gives -1; otherwise StopPanTilt is not
			// reached and the flags keep their values.
			APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picPanTilt_MouseUp()");

			// パンチルトを停止する。
			StopPanTilt();
		}

		/// <summary>
		/// パンチルトエリアマウスリーブ処理。
		/// </summary>
		/// <param name="e">イベント</param>
		private void picPanTilt_MouseLeave(object sender, System.EventArgs e)
		{
			// ｶﾒﾗが接続出来ない場合は処理しない。
			if (JudgeLiveIPCroppingMode() != -1)
			{ return; }

			// Leaving the pad ends the drive the same way as releasing the button.
			APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picPanTilt_MouseLeave()");

			// パンチルトを停止する。
			StopPanTilt();
		}

		/// <summary>
		/// パンチルトを停止する処理。
		/// </summary>
		private void StopPanTilt()
		{
			// Nothing is sent unless a drive was started, so MouseUp followed by MouseLeave
			// produces a single end message.
			if (_mousePanTiltStartFlg)
			{
				string sendData = ((int)_areaMode).ToString("d") + ",";

				// 全分割表示の場合、カメラ番号は"0"
				if (_areaMode == ImageAreaUC.AreaModeType.AllAreaMode)
				{
					sendData += "0";
				}
				else
				{
					sendData += _selectArea.ToString("d");
				}
				// Both flags are cleared before sending, so a second call made while this one is
				// in progress sends nothing.
				_mousPanTiltCoordinatesMovwFlg = false;
				_mousePanTiltStartFlg = false;

				// 円内かどうかで停止を使い分け
				if (IsInCircle(_panTiltHitCheck))
				{
					// A press inside the circle is ended with PAD_END and an arrow press with
					// PANTILT_END, chosen from the region saved at MouseDown.
					allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_PAD_END, sendData);
				}
				else
				{
					allIP_SendMessageString(WMP_MAIN_P_CAM_PANTILT_END, sendData);
				}
			}
		}



		#endregion 

		#region 逆再生高速送り

		/// <summary>
		/// 逆方向の高速再生。逆再生 (picReversePlay_MouseClick) と同じ条件で、エッジ機器のSD映像は
		/// 受け付けない。ライブ中は POS連携監視の早戻しになる
		/// </summary>
		public void picReverseHighSpeedPlay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A null e again stands for a left click.
			if (e == null || e.Button == MouseButtons.Left)
			{
				// Outside Live state this sends the playback command; in Live state only the POS
				// monitor branch below can act.
				if (_playState != ImageAreaUC.PlayStateType.Live)
				{
					APLog.Print("MainForm", APLog.LogLevel.DEBUG, "picReverseHighSpeedPlay_MouseClick()");

					// SD選択なら押下不可
					if ((_playState == ImageAreaUC.PlayStateType.PlaySD) && (_areaInfo[_selectArea].imageInfo.equipmentType == (int)ImageAreaUC.EquipmentType.Edge))
					{
						// An edge unit's SD playback on the selected area ignores the button.
						return;
					}

					// IPデータの更新が終了するまでは再生させない
					if (_pcMorCheckFlag && JudgeAllLiveIPPCMORMode())
					{
						// When both checks hold, the PC-MOR error is shown and no command is sent.
						PCMORErrorMassageDisplay();
						return;
					}

					// With the MFP option, enhancement is turned off for the current area mode
					// before the reverse fast play starts.
					if (ConstantManager.OptionList.Contains(OptionFunction.MFP))
					{
						ChangeEnhancementEnable(false, this._areaMode);
					}
					try
					{
						// The command goes out as WM_MAIN_P_HDD_COMMAND with wParam
						// REVERSE_HI_PLAY (2) and lParam zero.
						this.Cursor = Cursors.WaitCursor;
						// 逆方向、高速送り再生
						allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, (int)HDD_CMD.REVERSE_HI_PLAY, IntPtr.Zero);
						// Uses the single-argument log overload, unlike the camera buttons above.
						OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL");
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
				else
				{
					// POS連携監視の場合はボタンの押下に連動して、逆再生、高速送りに設定されます。
					if (_isPOSSearchMonitorDisplay)
					{
						// In Live state the click acts only while the POS search monitor is shown,
						// passing null sender and arguments; otherwise it does nothing.
						this._aeSearchForPos.ReverseFastPlay(null, null);
					}
				}
			}
		}

		#endregion 逆再生高速送り

		/// <summary>
		/// ライブIPへの再生操作コマンド (WM_MAIN_P_HDD_COMMAND の wParam)
		/// </summary>
		private enum HDD_CMD
		{
			/// <summary>早戻し</summary>
			REVERSE_HI_PLAY = 2,
			/// <summary>コマ戻し</summary>
			REVERSE_SKIP = 3,
			/// <summary>逆再生</summary>
			REVERSE_PLAY = 4,
			/// <summary>再生</summary>
			PLAY = 5,
			/// <summary>コマ送り</summary>
			SKIP = 6,
			/// <summary>早送り</summary>
			HI_PLAY = 7,
			/// <summary>逆ジャンプ</summary>
			REVERSE_JUMP = 8,
			/// <summary>逆シーン送り</summary>
			REVERSE_SCENESENDING = 9,
			/// <summary>停止</summary>
			PLAYSTOP = 11,
			/// <summary>シーン送り</summary>
			SCENESENDING = 12,
			/// <summary>ジャンプ</summary>
			JUMP = 13,
			/// <summary>速度アップ</summary>
			SPEEDUP = 14,
			/// <summary>速度ダウン</summary>
			SPEEDDOWN = 15,
			/// <summary>録画開始</summary>
			REC_START = 16,
		}
	}
}
