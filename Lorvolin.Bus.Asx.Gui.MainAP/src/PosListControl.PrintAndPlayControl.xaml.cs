/*
 * Handles the POS search-result screen's actions: printing or exporting the selected transaction
 * along with a frame from the video area, tracking whether the download window is open, showing or
 * hiding the playback panel, forwarding transport buttons to _uc2, and paging through results in
 * blocks of 1000. Print and export follow the same order: grab a frame from _uc2, stop if
 * CheckNoteUnsaved refuses, log the start, show a DialogControl to choose content, then dispose
 * the dialog and the frame's image in finally. The transport methods accept a null MouseEventArgs
 * so the WPF click handlers can call them. The paging handlers stop playback, reset play state,
 * run the query through a mode-3 DialogControl, and move the page counter only on an OK result.
 */
using System;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Threading;

using MessageBox = System.Windows.Forms.MessageBox;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using UserControl = System.Windows.Controls.UserControl;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.ImageWindowControl;
using Image = System.Windows.Controls.Image;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// PosListControl.xaml の相互作用ロジック
	/// </summary>
	public partial class PosListControl : UserControl, IDisposable
	{
		/// <summary>
		/// 印刷ボタン　クリック
		/// </summary>
		private void PrintClick(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.PrintClick()");

			// Declared outside the try so the finally block can dispose it whether or not the
			// print window was created.
			PrintForm printForm = null;
			VideoImage img = null;
			try
			{
				// The frame is grabbed before the unsaved-note check. If decoding throws, img
				// stays null, the error is logged, and printing continues without an image.
				img = _uc2.GetVideoDecodeImage(0);
			}
			catch (Exception ex)
			{
				// 印刷イベント発生時に画像取得に失敗した場合はエラーログを出力しImageInfoをNULLにして処理を継続する
				APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.PrintClick() Get Image Error : Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
				if (img != null && img.Image != null)
					img.Image.Dispose();
				img = null;
			}

			// メモ情報が編集済みの場合は破棄されていないか確認
			if (!CheckNoteUnsaved()) return;

			// Builds the log suffix by joining store, terminal, transaction and operator IDs with
			// no separator. It casts the selected item's Tag, so an item must already be selected
			// when this handler runs.
			string posLog = ((POSSearchResultModel)_selectSearchResultItem.Tag).StoreID +
			 ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID +
			 ((POSSearchResultModel)_selectSearchResultItem.Tag).TransactionID +
			 ((POSSearchResultModel)_selectSearchResultItem.Tag).OperatorID;

			// The same string is logged again with a final argument of 3 once the dialog is
			// confirmed. A cancel instead logs a separate cancel entry.
			OperationLogWriterLap("POS Server,OPE_LOG_IMG_PRINT," + posLog, false, false, false, 0);

			// The warning appears only when a camera is selected (cameraID non-zero) but no frame
			// came back. The dialog still opens afterwards, with a null image.
			if(img == null && _uc2.SelectAreaInfo.cameraID != 0)
			{
				MessageBox.Show(_mainRM.GetString("MF_MSG_IMAGE_GET_ERR"), _mainRM.GetString("MF_MSG_PRINT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
			}

			// Mode 1 opens the print-content chooser. OutputClick uses mode 2, and the paging
			// handlers use mode 3.
			DialogControl dialogControlForm = new DialogControl(1);
			dialogControlForm.ReceiptText = iWindow.InfoTextSpace;
			dialogControlForm.MemoText = iWindow.InfoMemoSpace;
			dialogControlForm.ImageInfo = img;
			dialogControlForm.ShowDialog();
			// プリント出力
			try
			{
				if (!dialogControlForm.CancelFlag)
				{
					PrinterSettings pSetting = new PrinterSettings();
					// Printing needs a valid default printer that is not a plotter. Otherwise
					// nothing is printed, yet the completion entry below is still logged.
					if (pSetting.IsValid && pSetting.IsPlotter == false)		// プリンタがインストールされているか
					{
						string iText = null;
						string iMemo = null;
						string iPrintDateTime = null;
						string iStartDateTime = null;
						string iEndDateTime = null;

						// When the user leaves the image option unchecked, img is cleared, so
						// PrintForm receives no picture and no print timestamp.
						if (dialogControlForm.ImageFlag)
						{
							if (img.PrintDateTime != null)
							{
								iPrintDateTime = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation).FormatDateTime(img.PrintDateTime);
							}
						}
						else
						{
							img = null;
						}

						// The receipt text and the memo text are each included only if their
						// checkbox was ticked; otherwise they are passed as null.
						if (dialogControlForm.TransactionDataFlag)
						{
							iText = iWindow.InfoTextSpace;
						}

						if (dialogControlForm.NoteFlag)
						{
							iMemo = iWindow.InfoMemoSpace;
						}

						// Start and end times are always printed. They are formatted with the
						// configured date format and time notation, the same way as the frame's
						// timestamp.
						AsDateTime chg = ((POSSearchResultModel)_selectSearchResultItem.Tag).StartTime;
						iStartDateTime = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation).FormatDateTime(chg);

						AsDateTime end = ((POSSearchResultModel)_selectSearchResultItem.Tag).EndTime;
						iEndDateTime = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation).FormatDateTime(end);

						// 印刷画面の起動
						printForm = new PrintForm(img, _posInfo.EquipmentName, _uc2.SelectAreaInfo.equipmentName, _uc2.SelectAreaInfo.cameraName,
																 iPrintDateTime, iStartDateTime, iMemo, iText, iEndDateTime);
						// Modal. The form is disposed in finally even if an exception is thrown
						// after it is created.
						printForm.ShowDialog();
					}
					OperationLogWriterLap("POS Server,OPE_LOG_IMG_PRINT," + posLog, false, false, false, 3);
				}
				else
				{
					OperationLogWriterLap("POS Server,OPE_LOG_POS_PRINT_CANCEL", false, false, false, 3);
				}
			}
			catch (Exception ex)
			{
				// Print failures are only logged at WARN. Unlike export, the user gets no message
				// box.
				APLog.Print("MainAp", APLog.LogLevel.WARN, "PosListControl.PrintClick() Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
			}
			finally
			{
				if (printForm != null)
				{
					printForm.Dispose();
					printForm = null;
				}

				if (dialogControlForm != null)
				{
					dialogControlForm.Dispose();
					dialogControlForm = null;
				}

				// Releases the decoded frame's bitmap, which stays in use until both dialogs are
				// done with it.
				if (img != null && img.Image != null)
					img.Image.Dispose();
			}
		}

		/// <summary>
		/// ファイルアウトプットボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OutputClick(object sender, RoutedEventArgs e)
		{
			// Same frame-capture, note-check and logging order as PrintClick, but with export log
			// keys and the export dialog title.
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.OutputClick()");

			VideoImage img = null;
			try
			{
				img = _uc2.GetVideoDecodeImage(0);
			}
			catch (Exception ex)
			{
				// 印刷イベント発生時に画像取得に失敗した場合はエラーログを出力しImageInfoをNULLにして処理を継続する
				APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.PrintClick() Get Image Error : Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
				if (img != null && img.Image != null)
					img.Image.Dispose();
				img = null;
			}

			// メモ情報が編集済みの場合は破棄されていないか確認
			if (!CheckNoteUnsaved()) return;

			string posLog = ((POSSearchResultModel)_selectSearchResultItem.Tag).StoreID +
			 ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID +
			 ((POSSearchResultModel)_selectSearchResultItem.Tag).TransactionID +
			 ((POSSearchResultModel)_selectSearchResultItem.Tag).OperatorID;

			OperationLogWriterLap("POS Server,OPE_LOG_POS_OUTPUT_FILE," + posLog, false, false, false, 0);

			if (img == null && _uc2.SelectAreaInfo.cameraID != 0)
			{
				MessageBox.Show(_mainRM.GetString("MF_MSG_IMAGE_GET_ERR"), _mainRM.GetString("POS_OUTPUT_FILE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
			}

			// These values default to the camera selected in the image area and may be replaced by
			// the terminal's linked camera below.
			int equipmentID = _uc2.SelectAreaInfo.equipmentID;
			string equipmentName = _uc2.SelectAreaInfo.equipmentName;
			int camereID = _uc2.SelectAreaInfo.cameraID;
			int camereCh = _uc2.SelectAreaInfo.cameraCH;
			string cameraName = _uc2.SelectAreaInfo.cameraName;
			int terminarID;

			// The linked camera is used only when the POSSearchMonitor_PlayEnable constant is 0.
			// TerminalID must parse, _posLinkCam must hold an entry for it whose CameraID is not
			// -1, and the logged-on user's camera partition must enable that camera.
			if (ConstantManager.Instance.GetAsInt("POSSearchMonitor_PlayEnable") == 0)
			{
				terminarID = 0;
				// NumberStyles.Any with the invariant culture accepts surrounding spaces and group
				// separators, so " 1,024 " parses as 1024. Text that does not parse leaves the
				// area-selection camera in place.
				if (int.TryParse(((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID, NumberStyles.Any, CultureInfo.InvariantCulture, out terminarID))
				{
					if (_posLinkCam.ContainsKey(terminarID) == true && _posLinkCam[terminarID].CameraID != -1 && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, _posLinkCam[terminarID].CameraID) == true)
					{
						//POS端末ID連動カメラがある場合
						camereID = _posLinkCam[terminarID].CameraID;
						cameraName = GetCameraName(camereID);
						camereCh = GetCameraCh(camereID);
						equipmentID = GetEquipmentID(camereID);
						equipmentName = GetEquipmentName(equipmentID);
					}
				}
			}

			// ファイルアウトプット画面の起動
			DialogControl dialogControlForm = new DialogControl(2);
			// The export dialog also gets the chosen camera ID and the log suffix.
			dialogControlForm.ReceiptText = iWindow.InfoTextSpace;
			dialogControlForm.MemoText = iWindow.InfoMemoSpace;
			dialogControlForm.ImageInfo = img;
			dialogControlForm.LinkageCameraID = camereID;
			dialogControlForm.LogStr = posLog;

			dialogControlForm.ShowDialog();
			// ファイルアウトプット
			try
			{
				if (!dialogControlForm.CancelFlag)
				{
					// Constructing FileOutput performs the export. DownloadOpen and DownloadClosed
					// are passed as callbacks so this control can track the download window.
					FileOutput fileOutput = new FileOutput(dialogControlForm, (POSSearchResultModel)_selectSearchResultItem.Tag, this._outputNumber,
						img, equipmentID, equipmentName, camereID, camereCh, cameraName, _posInfo.EquipmentName, iWindow.InfoTextSpace, iWindow.InfoMemoSpace,
						this.DownloadOpen, this.DownloadClosed);

					// The sequence number advances only after a successful folder output and wraps
					// from 9999 back to 1, so it stays within 1 to 9999. For example, 9999 becomes
					// 10000, which exceeds 9999 and is reset to 1.
					if (fileOutput.FolderOutputSuccessFlag)
					{
						this._outputNumber++;
						if (this._outputNumber > 9999)
						{
							this._outputNumber = 1;
						}
					}
				}
				else
				{
					// Export cancel is logged with a final argument of 4, while print cancel uses
					// 3.
					OperationLogWriterLap("POS Server,OPE_LOG_POS_EXPORT_CANCEL", false, false, false, 4);
				}
			}
			catch (UnauthorizedAccessException ex)
			{
				// A permission failure shows the not-writable message. Any other exception, caught
				// below, shows the general write-failure message.
				APLog.Print("MainAp", APLog.LogLevel.WARN, "PosListControl.PrintClick() UnauthorizedAccessException Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
				MessageBox.Show(_mainRM.GetString("POS_OUTPUT_NOT_WRITE"), _mainRM.GetString("POS_OUTPUT_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
			}
			catch (Exception ex)
			{
				APLog.Print("MainAp", APLog.LogLevel.WARN, "PosListControl.PrintClick() Exception Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
				MessageBox.Show(_mainRM.GetString("POS_OUTPUT_FILE_WRITE"), _mainRM.GetString("POS_OUTPUT_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
			}
			finally
			{
				if (dialogControlForm != null)
				{
					dialogControlForm.Dispose();
					dialogControlForm = null;
				}

				// The export path always disposes the frame's bitmap here, whether the export
				// succeeded, failed or was cancelled.
				if (img != null && img.Image != null)
					img.Image.Dispose();
			}
		}

		private void DownloadOpen(object sender, EventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.DownloadOpen()");
			// Marks the download window as open and keeps a reference to it only when the sender's
			// exact runtime type is DownloadForm; subclasses do not match.
			_isDownlodFormOpen = true;
			if (sender.GetType() == typeof(DownloadForm))
			{ this._dlForm = (DownloadForm)sender; }

			// Output stays disabled while a download window is open, so a second export cannot
			// start until DownloadClosed runs.
			this.OutputButton.IsEnabled = false;

			// Tells the subscriber that downloading has started by passing false; DownloadClosed
			// passes true.
			if (ChangeDownloadState != null)
			{ ChangeDownloadState(false); }
		}
		private void DownloadClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.DownloadClosed()");
			_isDownlodFormOpen = false;

			//周辺の状態情報が変更されていないか確認
			if (CheckDownloadState != null && (! CheckDownloadState()) && this._selectSearchResultItem!= null)
			{ this.OutputButton.IsEnabled = true; }

			if (ChangeDownloadState != null)
			{ ChangeDownloadState(true); }
			if(sender.GetType() == typeof(DownloadForm))
			{
				// Disposes the window stored by DownloadOpen and clears the reference so a later
				// download starts fresh.
				_dlForm.Dispose();
				_dlForm = null;
			}
		}

		/// <summary>
		/// 音声出力のコントロール表示、非表示のボタンのクリックイベント処理
		/// </summary>
		private void PlayControlDisplay_Click(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.PlayControlDisplay_Click()");
			// Any visibility other than Visible, whether Hidden or Collapsed, counts as hidden, so
			// the click shows the panel. The log entry records maximize or minimize to match.
			if (((UIElement)PlayControlGrid).Visibility != Visibility.Visible)
			{
				SetPlayControlVisible(true);
				OperationLogWriterLap("POS Server,OPE_LOG_POS_CONTROL_PANEL_MAXIMIZE", false, false, false, 0);
			}
			else
			{
				SetPlayControlVisible(false);
				OperationLogWriterLap("POS Server,OPE_LOG_POS_CONTROL_PANEL_MINIMIZE", false, false, false, 0);
			}
		}

		/// <summary>
		/// 音声制御のコントロールのサイズが変わった時の処理
		/// </summary>
		private void PlayControlGrid_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.PlayControlGrid_SizeChanged()");
			// Records the event list's height, then reruns the control's own size handler with
			// null arguments to lay everything out again.
			double evListheight = ((FrameworkElement)EventList).Height;
			UserControl_SizeChanged(null, (SizeChangedEventArgs)null);
			// If the list height changed, the image-area refresh is left to EventList_SizeChanged.
			// Otherwise ChangeImageAreaSize(false) and _uc2.ResumeLayout run here straight away.
			if (evListheight != ((FrameworkElement)EventList).Height)
			{
				((FrameworkElement)EventList).SizeChanged += new SizeChangedEventHandler(EventList_SizeChanged);
			}
			else
			{
				if (ChangeImageAreaSize != null)
				{
					ChangeImageAreaSize(false);
				}
				if (this._uc2 != null)
				{
					this._uc2.ResumeLayout();
				}
			}
		}

		#region " 再生ボタン "
		/// <summary>
		/// 再生ボタンの処理
		/// </summary>
		public void Play(object sender, MouseEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.Play()");
			// Only left clicks act. A null e, as passed by PlayButton_Click, skips this check.
			if (e != null && e.Button != System.Windows.Forms.MouseButtons.Left) return;

			if (_uc2 != null)
			{
				// Any PlayState other than IMAGE_STATE.Play resumes through StartPlay. When the
				// state equals IMAGE_STATE.Play, the selected transaction is loaded afresh from
				// its linked camera.
				if (_uc2.PlayState != ImageAreaUC2.IMAGE_STATE.Play)
				{
					// 再生可能状態 ⇒ 再開
					_uc2.StartPlay();

					// プレイを実行すればfalseリセットされる。
					if (sender != null)
					{
						OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true);
					}
				}
				else
				{
					//停止 Or 巻き戻し状態(一覧表示直後)
					if (this._selectSearchResultItem != null)
					{
						int terminarID = 0;

						ImageAreaUC2.ImageInfo imageInfo = new ImageAreaUC2.ImageInfo();
						
						// If TerminalID does not parse, or there is no linked camera the user may
						// view, this branch does nothing.
						if (int.TryParse(((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID, NumberStyles.Any, CultureInfo.InvariantCulture, out terminarID))
						{
							if (_posLinkCam.ContainsKey(terminarID) == true && _posLinkCam[terminarID].CameraID != -1 && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, _posLinkCam[terminarID].CameraID) == true)
							{
								//POS端末ID連動カメラがある場合
								Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.POSLinkageCameraModel camera = _posLinkCam[terminarID];
								// Builds the image request from the linked camera, looking up its
								// equipment, name, channel and icon type by camera ID.
								imageInfo.type = COMMAND_TYPE_LIVE;
								imageInfo.equipmentID = GetEquipmentID(camera.CameraID);
								imageInfo.equipmentName = GetEquipmentName(imageInfo.equipmentID);
								imageInfo.equipmentType = GetEquipmentType(imageInfo.equipmentID);
								imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "IconType", null);
								imageInfo.cameraID = camera.CameraID;
								imageInfo.cameraName = GetCameraName(camera.CameraID);
								imageInfo.cameraCH = GetCameraCh(camera.CameraID);
								imageInfo.getTarget = 1;

								// Playback starts POSSearchPrePlayTime seconds before the
								// transaction, keeping its time zone and summertime flag. For
								// example, a start of 10:00:00 GMT with a value of 5 begins at
								// 09:59:55. _endDateTime records the transaction's end time.
								int prePlayTime = ConstantManager.Instance.GetAsInt("POSSearchPrePlayTime");
								AsDateTime startTime = new AsDateTime(((POSSearchResultModel)_selectSearchResultItem.Tag).StartTime.Gmt.AddSeconds(-1 * prePlayTime), ((POSSearchResultModel)_selectSearchResultItem.Tag).StartTime.TimeZone, ((POSSearchResultModel)_selectSearchResultItem.Tag).StartTime.Summertime);
								_endDateTime = ((POSSearchResultModel)_selectSearchResultItem.Tag).EndTime;

								// Starts playback, hides the linked camera through
								// SetCameraInvisible, and enables the linkage-camera button.
								SingleStrokePlay(imageInfo, startTime);
								this.SetCameraInvisible(camera.CameraID);
								this.LinkageCameraButton.IsEnabled = true;

								string posLog = ((POSSearchResultModel)_selectSearchResultItem.Tag).StoreID +
								((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID +
								((POSSearchResultModel)_selectSearchResultItem.Tag).TransactionID +
								((POSSearchResultModel)_selectSearchResultItem.Tag).OperatorID;

								// Unlike the resume path, this entry is logged whatever the sender
								// is.
								OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_RESULT_PLAY," + posLog, true, true);
							}
						}
					}
				}
			}
		}
		#endregion
		#region " コマ戻しボタン "

		/// <summary>
		/// コマ戻しボタンの処理
		/// </summary>
		public void ReversePlay(object sender, MouseEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.ReversePlay()");
			if (e != null && e.Button != System.Windows.Forms.MouseButtons.Left) return;

			if (_uc2 != null)
			{
				// Delegates reverse playback to _uc2. The log entry is written only for a real
				// sender.
				_uc2.BackPlay();

				if (sender != null)
				{
					OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true);
				}
			}
		}
		#endregion
		#region " 早送りボタン "
		/// <summary>
		/// 早送りボタンの処理
		/// </summary>
		public void FastPlay(object sender, MouseEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.FastPlay()");
			if (e != null && e.Button != System.Windows.Forms.MouseButtons.Left) return;

			if (_uc2 != null)
			{
				// Same left-click filter and sender-dependent logging as the other transport
				// methods, using the control log key.
				_uc2.FastPlay();

				if (sender != null)
				{
					OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true);
				}
			}
		}
		#endregion
		#region " 早戻しボタン "
		/// <summary>
		/// 早戻しボタンの処理
		/// </summary>
		public void ReverseFastPlay(object sender, MouseEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.ReverseFastPlay()");
			if (e != null && e.Button != System.Windows.Forms.MouseButtons.Left) return;

			if (_uc2 != null)
			{
				_uc2.BackFastPlay();

				if (sender != null)
				{
					OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true);
				}
			}
		}
		#endregion

		#region " 次のフレームボタン "
		/// <summary>
		/// 次のフレームボタンの処理
		/// </summary>
		public void NextFrame(object sender, MouseEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.NextFrame()");
			if (e != null && e.Button != System.Windows.Forms.MouseButtons.Left) return;

			if (_uc2 != null)
			{
				// Steps forward one frame.
				_uc2.FramePlay(); // 1コマ進めの次フレーム再生

				if (sender != null)
				{
					OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true);
				}
			}
		}
		#endregion

		#region " 前のフレームボタン "
		/// <summary>
		/// 前のフレーム
		/// </summary>
		public void PrevFrame(object sender, MouseEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.PrevFrame()");
			if (e != null && e.Button != System.Windows.Forms.MouseButtons.Left) return;

			if (_uc2 != null)
			{
				// Steps back one frame.
				_uc2.BackFramePlay(); // 1コマ戻しの前フレーム再生

				if (sender != null)
				{
					OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true);
				}
			}
		}
		#endregion

		#region " シャトル "
		/// <summary>
		/// Shuttle jumps have no mouse filter and always log, because they receive a TimeSpan
		/// rather than a click.
		/// </summary>
		public void ReverseJump(TimeSpan ts)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.ReverseJump() TimeSpan = " + ts);
			if (_uc2 != null)
			{
				this._uc2.BackJump(ts);
				OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true);
			}
		}

		public void Jump(TimeSpan ts)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.Jump() TimeSpan = " + ts);
			if (_uc2 != null)
			{
				_uc2.Jump(ts);
				OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true);
			}
		}
		#endregion

		#region " 再生ボタン 追加ここから "
		/// <summary>
		/// スキップボタンの処理
		/// </summary>
		public void Skip(object sender, MouseEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.Skip()");
			if (e != null && e.Button != System.Windows.Forms.MouseButtons.Left) return;

			// Changes only the event-list selection; it does not call _uc2 here.
			EventList.SelectNextItem();
		}
		#endregion

		#region " 再生ボタン 追加ここから "
		/// <summary>
		/// バックスキップボタンの処理
		/// </summary>
		public void ReverseSkip(object sender, MouseEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.ReverseSkip()");
			if (e != null && e.Button != System.Windows.Forms.MouseButtons.Left) return;

			// Moves the event-list selection to the previous item.
			EventList.SelectPrevItem();
		}
		#endregion


		#region " 停止ボタンの処理 "
		/// <summary>
		/// 停止ボタンの処理
		/// </summary>
		public void Pause(object sender, MouseEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.Pause()");
			if (e != null && e.Button != System.Windows.Forms.MouseButtons.Left) return;

			if (_uc2 != null)
			{
				// The pause log entry is written here only for a real sender. PauseButton_Click
				// logs its own entry with a final argument of 1.
				_uc2.Pause();

				if (sender != null)
				{
					OperationLogWriterLap("POS Server,OPE_LOG_POS_PLAY_CONTROL_PAUSE", true, true);
				}
			}
		}
		#endregion

		private void PlayButton_Click(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.PlayButton_MouseLeftButtonDown()");
			// Passing nulls bypasses Play's button check and its resume-path log. If Play takes
			// the search-result branch, both that entry and this one are logged.
			this.Play(null, null);
			OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, false, 1);
		}
		private void PauseButton_Click(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.PauseButton_MouseLeftButtonDown()");
			this.Pause(null, null);
			OperationLogWriterLap("POS Server,OPE_LOG_POS_PLAY_CONTROL_PAUSE", true, true, false, 1);
		}
		private void FastPlayButton_Click(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.FastPlayButton_MouseLeftButtonDown()");
			this.FastPlay(null, null);
			OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false, 1);
		}
		private void RevFastPlayButton_Click(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.RevFastPlayButton_MouseLeftButtonDown()");
			this.ReverseFastPlay(null, null);
			OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, false, 1);
		}

		// ReturnButtonクリック処理
		private void ReturnButton_Click(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.ReturnButton_Click()");
			// Does nothing if no handler is attached to Return_Click.
			if (this.Return_Click != null)
			{
				//poslistからからpossearchｰisplayに戻る
				this.Return_Click();
			}
		}

		/// <summary>
		/// 前の１０００件ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PrevSearchButton_Click(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.PrevSearchButton_Click()");

			try
			{
				// メモ情報が編集済みの場合は破棄されていないか確認
				if (!CheckNoteUnsaved()) return;

				// プレイ中         ⇒ 停止
				// 逆再生中         ⇒ 停止
				// 静止中(変化なし) ⇒ なにもしない
				StopImageArea();
				// Playback is stopped and reset, and the filter name is cleared, before the query
				// runs, so a failed query still leaves playback stopped.
				InitializeForPlayState();
				//フィルタ属性を破棄
				this.ClearFilterName();

				// Mode 3 runs the POS query for the requested page. The using block disposes the
				// dialog.
				using (DialogControl detailForm = new DialogControl(3))
				{
					detailForm.SqlPOS = _sqlPos;
					detailForm.ScItemList = _lastSCList;
					detailForm.SearchPage = this._currentSearchPage - 1;
					detailForm.MessageType = 0;
					detailForm.ShowDialog();

					// SqlExecuted receives every result, including failures, before the OK check.
					this.SqlExecuted(detailForm.Result);

					// POS検索(前へ)結果0件でもボタンは配置したままとする
					if (detailForm.Result == SqlPOSInfo.SqlResult.OK && detailForm.RetList != null)
					{
						// The page counter moves only on OK with a non-null list. For example,
						// moving to page 2 with 1000 rows shows 2001 to 3000, and an empty page
						// shows 0 to 2000.
						this._currentSearchPage--;
						SetSearchResult(detailForm.RetList);
						this.txtStartNum.Text = ((detailForm.RetList.Count > 0) ? ((this._currentSearchPage * 1000) + 1) : 0).ToString();
						this.txtEndNum.Text = ((this._currentSearchPage * 1000) + detailForm.RetList.Count).ToString();
						// Previous is enabled for any page above 0. Next needs the query to report
						// HasNext and the page to be below MAX_SEARCH_PAGE.
						this.PrevSearchButton.IsEnabled = (this._currentSearchPage > 0) ? true : false;
						this.NextSearchButton.IsEnabled = (this._sqlPos.HasNext && (this._currentSearchPage < MAX_SEARCH_PAGE)) ? true : false;
						if (detailForm.RetList.Count == 0)
						{
							// An empty page only shows a notice; the list, labels and buttons have
							// already been updated.
							MessageBox.Show(_mainRM.GetString("POS_POPUP_NO_RESULT"),
								_mainRM.GetString("POS_POPUP_COMMON_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure in paging is logged at WARN and otherwise ignored.
				APLog.Print("MainAp", APLog.LogLevel.WARN, "PosListControl.PrevSearchButton_Click() Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
			}
		}

		/// <summary>
		/// 次の１０００件ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NextSearchButton_Click(object sender, RoutedEventArgs e)
		{
			APLog.Print("MainAp", APLog.LogLevel.OPERATE, "PosListControl.NextSearchButton_Click()");

			try
			{
				// メモ情報が編集済みの場合は破棄されていないか確認
				if (!CheckNoteUnsaved()) return;

				// プレイ中         ⇒ 停止
				// 逆再生中         ⇒ 停止
				// 静止中(変化なし) ⇒ なにもしない
				StopImageArea();
				InitializeForPlayState();
				//フィルタ属性を破棄
				this.ClearFilterName();

				using (DialogControl detailForm = new DialogControl(3))
				{
					detailForm.SqlPOS = _sqlPos;
					detailForm.ScItemList = _lastSCList;
					// Requests the following page. The counter, labels and buttons are updated
					// exactly as in PrevSearchButton_Click.
					detailForm.SearchPage = this._currentSearchPage + 1;
					detailForm.MessageType = 0;
					detailForm.ShowDialog();

					this.SqlExecuted(detailForm.Result);

					// POS検索(次へ)結果0件でもボタンは配置したままとする
					if (detailForm.Result == SqlPOSInfo.SqlResult.OK && detailForm.RetList != null)
					{
						// Incremented only after an OK result, so a failed query leaves the
						// counter on the current page.
						this._currentSearchPage++;
						SetSearchResult(detailForm.RetList);
						this.txtStartNum.Text = ((detailForm.RetList.Count > 0) ? ((this._currentSearchPage * 1000) + 1) : 0).ToString();
						this.txtEndNum.Text = ((this._currentSearchPage * 1000) + detailForm.RetList.Count).ToString();
						this.PrevSearchButton.IsEnabled = (this._currentSearchPage > 0) ? true : false;
						this.NextSearchButton.IsEnabled = (this._sqlPos.HasNext && (this._currentSearchPage < MAX_SEARCH_PAGE)) ? true : false;
						if (detailForm.RetList.Count == 0)
						{
							MessageBox.Show(_mainRM.GetString("POS_POPUP_NO_RESULT"),
								_mainRM.GetString("POS_POPUP_COMMON_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
			}
			catch (Exception ex)
			{
				APLog.Print("MainAp", APLog.LogLevel.WARN, "PosListControl.NextSearchButton_Click() Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
			}
		}
	}
}
