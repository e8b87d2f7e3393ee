/*
 * Restores the main window's saved placement when the form is first shown, starts monitoring,
 * re-lays out the image areas on resize, and on close saves state and shuts down. The Shown
 * handler reads position, size, window state and the remote-control resume state from
 * MaintenanceData. FormClosed writes those same values back, so each launch starts from what the
 * last close left. Shown also sets _mainFormSaveLocation and _mainFormSaveSize. When the window is
 * not Normal at close, those two values are saved in place of the live bounds, so Shown must have
 * run before FormClosed. The ResizeEnd handler is attached only inside Shown.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using LiveMonitorRemoteObject = Lorvolin.Bus.Asx.Gui.LiveMonitor.LiveMonitorRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.MainAP {
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form {

		#region メインフォームがShownイベントにフックするイベントハンドラ

		/// <summary>
		/// Runs once the form is visible. It places and sizes the window, builds the panel bar and
		/// image areas, then starts pattern, sequence, camera or date playback. The choice depends
		/// on whether remote-control mode is resuming and on the start-screen setting. Any
		/// exception in the main block resets the cursor and is rethrown, so the area-mode change,
		/// photo cleanup and remote-object registration after the try are skipped.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e) {
			try {
				#region 処理ロジック

				#region 事前準備

				#region メインウィンドウ／各画像エリアの配置

				//画面サーバで設定した表示位置からのズレを算出
				APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm_Shown()");
				this.SuspendLayout();
				// The offset is the gap between the window rectangle WindowInfo reports and the
				// form's Location. The saved point is a rectangle corner (see the close handler),
				// so the offset is subtracted to land the rectangle back on it.
				int diffTop = WindowInfo.GetWindowRectangle(this.Handle).Top - this.Location.Y;
				int diffLeft = WindowInfo.GetWindowRectangle(this.Handle).Left - this.Location.X;
				APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm.MainForm_Shown() Location Diff Top:" + diffTop + ", Left:" + diffLeft);

				//20以上の場合は、タイトルバーが消えて移動できなくなる、初期化する。
				if (Math.Abs(diffTop) >= 20) {
					// A gap of 20 or more pixels is treated as unreliable and ignored. For
					// example, a top gap of 25 becomes 0 instead of moving the form 25 pixels.
					APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm.MainForm_Shown() Location Diff Top Zero");
					diffTop = 0;
				}
				if (Math.Abs(diffLeft) >= 20) {
					APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm.MainForm_Shown() Location Diff Left Zero");
					diffLeft = 0;
				}
				// Worked example: saved point (100, 50) with diffLeft 8 and diffTop 0 gives
				// Location (92, 50), so the reported rectangle starts at x = 100 again.
				this.Location = new Point(MaintenanceData.Instance.MainFormWindowPoint.X - diffLeft, MaintenanceData.Instance.MainFormWindowPoint.Y - diffTop);

				//フォームの位置を保存
				_mainFormSaveLocation = this.Location;

				//マルチディスプレイ対応：他モニタ位置の妥当性確認
				if (!WindowInfo.CheckWindowInDisplay(this.Handle)) {
					// The window lies outside every display, so the offsets are measured again at
					// the new position. The form is then moved so its reported rectangle starts at
					// the screen origin: diffLeft 8 gives Location.X = -8.
					diffTop = WindowInfo.GetWindowRectangle(this.Handle).Top - this.Location.Y;
					diffLeft = WindowInfo.GetWindowRectangle(this.Handle).Left - this.Location.X;
					APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm_Load() Invalid Location. Diff Top:" + diffTop + ", Left:" + diffLeft);

					//20以上の場合は、タイトルバーが消えて移動できなくなる、初期化する。
					if (Math.Abs(diffTop) >= 20) {
						APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm.MainForm_Shown() Location Diff Top Zero");
						diffTop = 0;
					}
					if (Math.Abs(diffLeft) >= 20) {
						APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm.MainForm_Shown() Location Diff Left Zero");
						diffLeft = 0;
					}
					this.Location = new Point(-diffLeft, -diffTop);
				}

				//フォームのサイズ
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
				// Minimum and maximum limits are set before the saved size, so an out-of-range
				// stored width or height is clamped by the form. _mainFormSaveSize still keeps the
				// stored, unclamped value.
				this.MinimumSize = MINIMUM_SIZE;
				this.MaximumSize = MAXIMUM_SIZE;

				Size size = new Size(MaintenanceData.Instance.MainFormWidth, MaintenanceData.Instance.MainFormHeight);
				this.Size = size;

				//フォームサイズを保存
				_mainFormSaveSize = size;
				// The window state is applied after Size, so a maximized start still has the saved
				// size as its normal bounds.
				this.WindowState = MaintenanceData.Instance.MainFormWindowState;

				//フォームサイズが変更された時に、呼び出されるイベントハンドラを追加
				this.ResizeEnd += new EventHandler(MainForm_ResizeEnd);
				// ResizeEnd is wired only here, after placement is finished, so the setup above
				// does not run the resize-end layout.
				this.ResumeLayout();

				//cu-950/cu-850一覧取得／一覧表示設定／各一覧取得
				this.SetPanelBar();
				// The image areas are laid out only after SetPanelBar, because the panel bar
				// decides how much client area they get.
				liveMainFormIP_resize();

				//アクティブにならない再描画階
				this.Refresh();
				#endregion メインウィンドウ／各画像エリアの配置
				#region 起動時／再起動時のオペレーション
				// The resume path needs two things: HsMode = 1 saved at the last close (set only
				// when _hsStopFlag was true), and the HSMode or RemoteReset constant at 1 now. The
				// meaning of HsOpePlayState depends on the branch. In full screen it was saved
				// from FullScreenMode, and 1 means sequence, 2 date and 3 one hour earlier. In
				// normal view it was saved from _playState, and 1 means date and 2 one hour
				// earlier.
				if ((1 == MaintenanceData.Instance.HsMode) && ((1 == ConstantManager.Instance.GetAsInt("HSMode")) || (1 == ConstantManager.Instance.GetAsInt("RemoteReset")))) {
					//リモート制御稼動モードON

					if (MaintenanceData.Instance.HsOpeFullScreenState) {
						//全画面フォーム表示状態
						if (MaintenanceData.Instance.HsOpePlayState == 1) {
							//再生状態：シーケンス再生
							_startMonitorStatus = 1;
							// The sequence to resume is the one the full-screen form reported when
							// the app last closed.
							_startSequenceSeq = MaintenanceData.Instance.HsOpeSequenceNumber;
							StartMonitorSequence();
						}
						else {
							//再生状態：リアルタイムまたは日時指定再生
							if (StartMonitorCameraHsMode()) {
								//各エリアカメラ塗る-再生抑止時
								if (MaintenanceData.Instance.HsOpePlayState == 2) {
									//再生状態：日時検索再生
									StartGotoDateHsMode(false);
								}
								else if (MaintenanceData.Instance.HsOpePlayState == 3) {
									//再生状態：日時検索再生（１時間前）
									StartGotoDateHsMode(true);
								}
							}
							// Full screen is entered only after the cameras and any date jump are
							// started, so the full-screen form opens on areas that are already set
							// up.
							this.mnuFullScreen_Click(null, null);
						}
					} else {
						//各画像エリア
						if (StartMonitorCameraHsMode()) {
							//各エリアカメラ塗る-再生抑止時
							if (MaintenanceData.Instance.HsOpePlayState == 1) {
								//再生状態：日時検索再生
								StartGotoDateHsMode(false);
							}
							else if (MaintenanceData.Instance.HsOpePlayState == 2) {
								//再生状態：日時検索再生（１時間前）
								StartGotoDateHsMode(true);
							}
						}
					}
					Cursor = Cursors.Default;
					// The label combines the equipment and camera names of the selected area.
					// _selectArea must be a valid index into _areaInfo.
					this.lblRecorderAndCamName.Text = this.GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " + this.GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);
				} else {
					//リモート制御稼動モードOFF

					if (_startMonitorStatus == 0) {
						//自局パターン再生
						StartMonitorGroup();
					} else if (_startMonitorStatus == 1) {
						//自局シーケンス再生
						StartMonitorSequence();
					}
					Cursor = Cursors.Default;
					// In the non-resume path, _startMonitorStatus 0 starts the group pattern and 1
					// starts the sequence. Any other value starts nothing but still sets the
					// cursor and label.
					this.lblRecorderAndCamName.Text = this.GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " + this.GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);
					// With the full-screen start setting, full screen is opened unless the
					// sequence start already produced a full-screen form.
					if (SettingData.Instance.StartScreenMode == SettingData.StartScreenModeType.FullScreenStart) {

						//「全画面または４分割 (FullScreenStart)」で、（画像取得開始無しまたはFullScreenFormがnull）、なら
						if (((_startMonitorStatus != 1) || ((_startMonitorStatus == 1) && (_fullScreenForm == null)))) {
							//マルチ画像表示時に全画面表示イベントを行う
							mnuFullScreen_Click(null, null);
						}
					}
				}
				#endregion 起動時／再起動時のオペレーション
				#endregion 事前準備
				#endregion 処理ロジック
			}
			catch {
				// The cursor is restored before rethrowing, so a failed start does not leave a
				// busy cursor.
				Cursor = Cursors.Default;
				throw;
			}

			// The current area mode is applied again after all playback has started.
			imageArea_AreaModeChange(_areaMode);

			//オプション：フォトプリント機能が有効の場合
			if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PhotoPrint)) {
				//画像ファイル削除処理
				DeleteImageFilesInSavePath();
			}
            //リモートコントロール
			if ((1 == ConstantManager.Instance.GetAsInt("HSMode")) || (1 == ConstantManager.Instance.GetAsInt("RemoteReset"))) {
                //Asmオブジェクトを登録する。
                SetAsmRemoteObject();
			}
			else {
				// The remote object is registered only when the HSMode or RemoteReset constant is
				// 1. Otherwise the skip is just logged.
				APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm() ★HSモードOFFの為ASMリモートオブジェクトサーバー登録なし");
			}
		}
		#endregion メインフォームがShownイベントにフックするイベントハンドラ

		#region メインフォームがResizeイベントにフックするイベントハンドラ

		/// <summary>
		/// Minimized resizes are ignored, so _mainFormWindowState is only ever Normal or Maximized
		/// here.
		/// </summary>
		private void MainForm_Resize(object sender, System.EventArgs e) {
			if (WindowState != System.Windows.Forms.FormWindowState.Minimized) {
				//フォームサイズ変更が発行された際の、フォーム状態を保存するグローバル変数
				_mainFormWindowState = WindowState;

				//フォームサイズ変更中フラグがtrueの場合、movewindowで連動して動作する。
				//サイズ変更中フラグがfalseの場合、resizeEndで処理する。
				//メインフォームサイズをドラッグ操作中かどうかを判定
				if ((MouseButtons & MouseButtons.Left) == MouseButtons.Left) {
					//メインフォームサイズを更新中
					liveMainFormIP_resize_ShowNoActive();
				}
				else {
					// If the left mouse button is held, the user is dragging the border, and the
					// lighter no-activate layout keeps up with the drag. Otherwise the full layout
					// runs at once. After a drag, ResizeEnd performs the full layout.
					liveMainFormIP_resize();
				}

				// The alarm message form's width follows the main form after every non-minimized
				// resize.
				AdjustAlarmMessageFormWidth();
			}
		}

		/// <summary>
		/// Runs when a drag ends. It restores the fixed minimum size if something changed it, then
		/// does the full layout that was deferred during the drag.
		/// </summary>
		private void MainForm_ResizeEnd(object sender, System.EventArgs e) {
			if (WindowState != System.Windows.Forms.FormWindowState.Minimized) {
				//フォームサイズ変更が発行された際の、フォーム状態を保存するグローバル変数
				_mainFormWindowState = WindowState;

                //最小サイズを画面表示時のサイズに戻す
                if (!MinimumSize.Equals(MINIMUM_SIZE))
                {
                    MinimumSize = MINIMUM_SIZE;
                    APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm.MainForm_ResizeEnd() MinimumSize Change:" + MinimumSize + ", Defined Size" + MINIMUM_SIZE);
                }
                //メインフォームサイズ変更終了
                liveMainFormIP_resize();

				AdjustAlarmMessageFormWidth();
			}
		}
		#endregion

        #region メインAP Activateイベント

        /// <summary>
        /// Only logs the activation; it changes no state.
        /// </summary>
        void MainForm_Activated(object sender, EventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm_Activated");
        }

        #endregion　メインAP Activateイベント

		#region 保存先画像ファイル削除

		/// <summary>
		/// Clears the still-picture save folder named by the FtpStillPictureSavePath constant. It
		/// runs both at startup and at close when the photo-print option is licensed. Any
		/// exception, such as a missing folder or a locked file, is logged and swallowed, so
		/// startup and shutdown go on.
		/// </summary>
		private void DeleteImageFilesInSavePath() {
			APLog.Print("TRACE", APLog.LogLevel.FL_MANAGED, "MainForm.DeleteImageFilesInSavePath()");
			try {
				//静止画保存先フォルダ内を削除
				DeleteSpecificDirectory(ConstantManager.Instance.GetAsString("FtpStillPictureSavePath"), true);
			}
			catch (Exception ex) {
				APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "DeleteImageFilesInSavePath() ★ex=" + ex.ToString());
			}
		}

		/// <summary>
		/// Deletes recursively but keeps the top folder. Example: with root/a.jpg and
		/// root/sub/b.jpg, a.jpg is deleted, then the call for sub deletes b.jpg and sub itself,
		/// and root is left empty. Read-only files are set to Normal first so Delete does not
		/// refuse them.
		/// </summary>
		private void DeleteSpecificDirectory(string stDirPath, bool bTopDir) {
			DirectoryInfo dirInfo = new DirectoryInfo(stDirPath);

			//フォルダ内のファイルを削除
			foreach (FileInfo fileInfo in dirInfo.GetFiles()) {
				if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
					fileInfo.Attributes = FileAttributes.Normal;
				}
				fileInfo.Delete();
			}

			//サブフォルダを再帰的に削除
			foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories()) {
				DeleteSpecificDirectory(subDirInfo.FullName, false);
			}

			if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
				// Replacing the attributes with Directory alone clears the read-only flag, so the
				// folder can be deleted when bTopDir is false.
				dirInfo.Attributes = FileAttributes.Directory;
			}

			//最上位フォルダは残す
			if (!bTopDir) {
				// Only subfolders reach here with bTopDir false. Delete(true) removes whatever is
				// still inside.
				dirInfo.Delete(true);
			}
		}

		#endregion 保存先画像ファイル削除

        #region メインフォームがFormClosedにフックするイベントハンドラ

        /// <summary>
        /// Shuts the application down in this order: stop timers, then save or reset the
        /// remote-control resume state, then close child windows and helper processes, then save
        /// the layout and view settings, then free shared memory, mutexes, the device controller
        /// and background threads. _procEnding is set early so other code can see that closing has
        /// begun.
        /// </summary>
        private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			APLog.Print("MainForm", APLog.LogLevel.FL_MANAGED, "MainForm_FormClosed()");

			// The auto-reboot timer may not exist, so it is stopped only when it is non-null.
			if (_autoRebootTimer != null)
			{
				//自動再起動のタイマを停止する
				_autoRebootTimer.Stop();
			}

			//IPメッセージ処理の一時停止
			this.ipLifeCheckTimer.Enabled = false;

			//終了中
			_procEnding = true;

			//全画面表示中は、全画面表示のIP通知を停止
			if (_fullScreenForm != null) {
				// The full-screen form's own life-check timer is stopped too, so neither form
				// keeps sending notices during shutdown.
				_fullScreenForm.IPLifeCheckTimerEnableSet(false);
			}

			//======================
			// HSモード 稼動チェック
			//======================
			if ((1 == ConstantManager.Instance.GetAsInt("HSMode")) || 1 == ConstantManager.Instance.GetAsInt("RemoteReset")) {
				// Resume state is written only when _hsStopFlag is set. In remote mode without the
				// flag, the HsOpe values from earlier runs are left unchanged.
				if (_hsStopFlag) {
					//ログイン情報の保存
					Lorvolin.Bus.Asx.FW.Account.UserInfo userInfo = PermissionController.Instance.LogOnUserInfo;
					if (userInfo != null) {
						//ログイン情報の保存
						ExceptionManager.WriteLogOnInfoToRegistry(userInfo.UserId);
					}

					//リモート制御稼動モードON
					MaintenanceData.Instance.HsMode = 1;

					//アプリ状態を保存する。

					//フルスクリーン状態
					MaintenanceData.Instance.HsOpeFullScreenState = _flgFullScreenForm;
					// A null search key means no recorder search ran, so Execute is saved as false
					// with an empty key.
					if (_lastSearchRecorderKey != null) {
						MaintenanceData.Instance.HsOpeSearchRecorderExecute = true;
						MaintenanceData.Instance.HsOpeSearchRecorderKey = _lastSearchRecorderKey;
					} else {
						MaintenanceData.Instance.HsOpeSearchRecorderExecute = false;
						MaintenanceData.Instance.HsOpeSearchRecorderKey = string.Empty;
					}

					if (_flgFullScreenForm) {
						//フルスクリーン状態の場合、全画面の情報を保存
						if (_fullScreenForm != null) {
							//再生モード
							MaintenanceData.Instance.HsOpePlayState = (int)_fullScreenForm.FullScreenMode;
							//表示モード
							MaintenanceData.Instance.HsOpeAreaMode = (int)_fullScreenForm.AreaMode;
							//シーケンスNo
							MaintenanceData.Instance.HsOpeSequenceNumber = _fullScreenForm.SequenceNumber;

							//選択エリア番号
							MaintenanceData.Instance.HsOpeSelectAreaNumber = _fullScreenForm.SelectAreaNo;
							//画像エリア情報
							MaintenanceData.Instance.HsOpeAreaInfo = "";
							// Each area that has a camera ID above zero adds
							// "<area,equipment,camera>". For example, area 0 with equipment 3 and
							// camera 5, plus area 2 with equipment 1 and camera 7, gives
							// "<0,3,5><2,1,7>".
							for (int i = 0; i < _fullScreenForm.AreaImageData.Length; i++) {
								if (_fullScreenForm.AreaImageData[i].imageInfo.cameraID > 0) {
									MaintenanceData.Instance.HsOpeAreaInfo += "<" + i + "," + _fullScreenForm.AreaImageData[i].imageInfo.equipmentID + "," + _fullScreenForm.AreaImageData[i].imageInfo.cameraID + ">";
								}
							}
							//再生時刻
							if ((_fullScreenForm.FullScreenMode == FullScreenModeType.Play) || (_fullScreenForm.FullScreenMode == FullScreenModeType.SDPlay)) {
								// The stored play time is read from _playTime after this call. For
								// non-playback modes an empty string is saved.
								_fullScreenForm.GetPlayTime();
								MaintenanceData.Instance.HsOpePlayTime = _playTime.LocalTime.ToString(SORT_DATE_FORMAT);
							} else {
								MaintenanceData.Instance.HsOpePlayTime = string.Empty;
							}
							//画像エリアを全停止する
							_fullScreenForm.StopAllArea();
						}
					}
					else {
						//通常表示状態の場合、基本表示の情報を保存
						//再生モード
						MaintenanceData.Instance.HsOpePlayState = (int)_playState;
						//表示モード
						MaintenanceData.Instance.HsOpeAreaMode = (int)_areaMode;
						//シーケンスNo
						MaintenanceData.Instance.HsOpeSequenceNumber = 0;

						//選択エリア番号
						MaintenanceData.Instance.HsOpeSelectAreaNumber = _selectArea;
						//画像エリア情報
						MaintenanceData.Instance.HsOpeAreaInfo = "";
						// Builds the same "<area,equipment,camera>" list from the main form's own
						// areas.
						for (int i = 0; i < _areaInfo.Length; i++) {
							if (_areaInfo[i].imageInfo.cameraID > 0) {
								MaintenanceData.Instance.HsOpeAreaInfo += "<" + i + "," + _areaInfo[i].imageInfo.equipmentID + "," + _areaInfo[i].imageInfo.cameraID + ">";
							}
						}
						//再生時刻
						if ((_playState == ImageAreaUC.PlayStateType.Play) || (_playState == ImageAreaUC.PlayStateType.PlaySD)) {
							//一括再生の時に、まだカメラが変更されていない時は、再生時刻が一括再生時間より優先されて取得される
							allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, System.IntPtr.Zero);
							// After the play-time request has been sent to every image area,
							// _playTime is formatted with SORT_DATE_FORMAT for the next start.
							MaintenanceData.Instance.HsOpePlayTime = _playTime.LocalTime.ToString(SORT_DATE_FORMAT);
						} else {
							MaintenanceData.Instance.HsOpePlayTime = string.Empty;
						}
					}
				}
			} else {
				//リモート制御稼動モードOFF
				MaintenanceData.Instance.HsMode = 0;

				//アプリ状態を初期化する
				MaintenanceData.Instance.HsOpeFullScreenState = false;
				// With both remote flags off, every resume value is reset, so the next start
				// cannot take the resume path in Shown.
				MaintenanceData.Instance.HsOpeSearchRecorderExecute = false;
				MaintenanceData.Instance.HsOpeSearchRecorderKey = string.Empty;
				MaintenanceData.Instance.HsOpePlayState = 0;
				MaintenanceData.Instance.HsOpeAreaMode = 0;
				MaintenanceData.Instance.HsOpeSequenceNumber = 0;
				MaintenanceData.Instance.HsOpeSelectAreaNumber = 0;
				MaintenanceData.Instance.HsOpeAreaInfo = string.Empty;
				MaintenanceData.Instance.HsOpePlayTime = string.Empty;
			}

            #region IE表示ウィンドウ終了処理

            // The Closed handlers are removed before each IE form is closed, so closing does not
            // run the usual refresh of the recorder and camera selection.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancement))
            {
                if (_ieSelectForm != null)
                {
                    //フォームの閉じる処理中に録画機やカメラ選択画面が更新されないようにイベントハンドラを削除する
                    _ieSelectForm.Closed -= new EventHandler(VisibilityEnhancementSelectForm_Closed);
                    //環境光調整(IE)選択画面を閉じる
                    _ieSelectForm.Close();
                }
                if (_ieForm != null)
                {
                    //フォームの閉じる処理中に録画機やカメラ選択画面が更新されないようにイベントハンドラを削除する
                    _ieForm.Closed -= new EventHandler(VisibilityEnhancementForm_Closed);
                    //環境光調整(IE)画面を閉じる
                    _ieForm.Close();
                }
            }

            #endregion IE表示ウィンドウ終了処理

            #region POS一覧画面終了処理
            //各エリア終了確認
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AEPosSearch))
            {
                if (_aeSearchForPos != null)
                {
                    // The POS search view's image area is stopped here. Its panel visibility is
                    // saved further down.
                    _aeSearchForPos.StopImageArea();
                }
            }
            #endregion 終了処理
			//音声抽出切替 (リアルタイム音声ウィンドウ終了)
			allIP_SendMessageString(WMP_MAIN_P_REGIST_EXTARACTION_AUDIO, "");
			// The full-screen form is closed before WM_CLOSE is sent to all image areas.
			if (_fullScreenForm != null) {
				_fullScreenForm.Close();
			}
			allIP_SendMessage(WM_CLOSE, 0, System.IntPtr.Zero);

			#region 画面表示状態の保存

			#region メインフォームの表示状態を保存

			//フォームの状態を保存
			MaintenanceData.Instance.MainFormWindowState = WindowState;
			//メニュー表示状態を保存
			MaintenanceData.Instance.InformationBar = mnuStatusIndication.Checked;
			// The menu check marks are the source of the saved visibility of the status bar and
			// control panel.
			MaintenanceData.Instance.MainFormPanelVisible = mnuControlPanel.Checked;

			// The operation panel state is saved only for users who have the control or play
			// command category. Otherwise the stored value is left unchanged.
			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) || PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) {
				MaintenanceData.Instance.MainFormOperationPanelVisible = mnuOperationPanel.Checked;
			}
			MaintenanceData.Instance.CameraSelectDisplayMode = mnuOneDisplayMode.Checked;

            //インターバルを保存
            MaintenanceData.Instance.SequenceInterval = cboSequenceInterval.SelectedIndex;
            // The combo boxes' selected indexes are saved, not their text, so the next start
            // restores them by position.
            MaintenanceData.Instance.JumpInterval = cboJumpInterval.SelectedIndex;
            MaintenanceData.Instance.SDJumpInterval = cboSDJumpInterval.SelectedIndex;
            MaintenanceData.Instance.AutoPan = cboAuto.SelectedIndex;
            MaintenanceData.Instance.Aux = cboAux.SelectedIndex;

			//MAPフォーム状態を保存
			MaintenanceData.Instance.MapFormWindowVisible = _flgMapForm;

            //ワイパー時間を保存
            MaintenanceData.Instance.Wiper = cboWiper.SelectedIndex;

			//顔照合機能 状態を保存
			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)) {
				// With face-operation permission, a face form closed by an error is saved as
				// hidden. An open one is saved as visible and then closed. No form at all is saved
				// as hidden.
				if (m_frmFm != null) {
					if (m_frmFm.IsClose) {
						//エラーで閉じてたら表示OFF
						MaintenanceData.Instance.FSMonitorVisible = false;
					}
					else {
						//顔照合機能が 開いてたら 表示ONと顔照合機能フォームを閉じる
						MaintenanceData.Instance.FSMonitorVisible = true;
						m_frmFm.Close();
					}
				}
			    else { 
					//顔照合機能 が無い場合は表示無しにする
					MaintenanceData.Instance.FSMonitorVisible = false;
				}
				//前回表示タブを保存する
				_fmWinPrevTab = SettingData.Instance.FSMonitorStarter;
			}

			//タイムライン表示ウィンドウ 終了処理
			if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.TimeLine))
            {            
				if (m_frmTlw != null){
					((System.Windows.Window)m_frmTlw).Close();
					// The reference is cleared after closing, so later code sees the timeline
					// window as gone.
					m_frmTlw = null;
				}
            }

			//POS一覧画面状態を保存
			if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AEPosSearch))
			{
				if (_aeSearchForPos != null)
				{
					// POS panel visibility and jump interval are saved only when the POS option is
					// licensed and its form exists.
					MaintenanceData.Instance.POS_SearchConditionPanelVisible = _aeSearchForPos.GetSearchGridVisible();
					MaintenanceData.Instance.POS_PlayControlPanelVisible = _aeSearchForPos.GetPlayControlVisible();
                    //ジャンプ間隔を保存
                    MaintenanceData.Instance.JumpIntervalForPOS = this.cboJumpIntervalForPOS.SelectedIndex;
				}
			}

			#region リアルタイムウィンドウの状態を判定
			// The value starts as false, so it stays hidden if no live window is found.
			MaintenanceData.Instance.LiveFormWindowVisible = false;

			// モニタ郡の ライブウインドウ・マルチモニタ表示機能
			String stMutexName = "";
			Boolean bExistsLiveForm1 = false;
			Boolean bExistsLiveForm2 = false;
			Boolean bExistsLiveForm3 = false;
			Boolean bExistsLiveForm4 = false;
			// Checks four live-window instances named LiveMonitorRemoteObject and
			// LiveMonitorRemoteObject1 to 3. A name with no registered mutex name is skipped.
			string strRemoteObjName0 = "LiveMonitorRemoteObject";
			string strRemoteObjName = "";

			Mutex liveMutex = null;

			// LIVE FORM1 - 4 全検索
			for (int i = 0; i < 4; ++i) {
				strRemoteObjName = strRemoteObjName0;
				if (i > 0) {
					strRemoteObjName += i.ToString();
				}
				stMutexName = RemoteObjectManager.Instance.GetRemoteMutexName(strRemoteObjName);
				if (stMutexName.Length > 0) {
					// Opens or creates the named mutex without taking ownership of it.
					liveMutex = new Mutex(false, stMutexName);

					// ライブビュー　家の数　ミューテックスチェック
					if (WaitMutex(liveMutex, 0) == false) {

						// 生存チェック
						if (RemoteObjectManager.Instance.CheckRemoteObjectClient(strRemoteObjName)) {

							// リモートオブジェクト管理クラスから、生存リモートオブジェクトを取得する
							LiveMonitorRemoteObject liveForm = (LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(strRemoteObjName);

							// If WaitMutex(…, 0) fails, another process holds the mutex. That
							// window is counted as visible only if its remote object answers and
							// reports a visible main form. Any exception in the remote call leaves
							// it counted as hidden.
							try {
								// LIVE Form 生存
								if (liveForm.IsMainFormVisible()) {
									switch (i) {
										case 0:
											bExistsLiveForm1 = true;
											break;
										case 1:
											bExistsLiveForm2 = true;
											break;
										case 2:
											bExistsLiveForm3 = true;
											break;
										case 3:
											bExistsLiveForm4 = true;
											break;
										default:
											break;
									}
								}
							}
							catch {
							}
						}
					}
					else {
						// If the zero-timeout wait succeeded, no live window holds the mutex, so
						// it is released right away.
						this.ReleaseMutex(liveMutex);
					}
					// 片付け
					if (liveMutex != null) {
						// This closes the local handle only. The live window keeps its own
						// ownership.
						liveMutex.Close();
					}
				}
			}
			// Instance 0 is saved to LiveFormWindowVisible and instances 1 to 3 to LiveForm1 to
			// LiveForm3.
			MaintenanceData.Instance.LiveFormWindowVisible = bExistsLiveForm1;
			MaintenanceData.Instance.LiveForm1WindowVisible = bExistsLiveForm2;
			MaintenanceData.Instance.LiveForm2WindowVisible = bExistsLiveForm3;
			MaintenanceData.Instance.LiveForm3WindowVisible = bExistsLiveForm4;
			#endregion リアルタイムウィンドウの状態を判定
			#endregion メインフォームの表示状態を保存
			#endregion　画面表示状態の保存
			// The loop runs backwards because each Close removes the form from OpenForms. Alarm
			// message forms are skipped and left open.
			for (int i = System.Windows.Forms.Application.OpenForms.Count - 1; 0 <= i; i--) {
				//アラーム表示部は残す
				if (!(System.Windows.Forms.Application.OpenForms[i] is AlarmMessageForm)) {
					System.Windows.Forms.Application.OpenForms[i].Close();
				}
			}

			//ファン声・ハエ撃退機能 終了
			_cu950ControllerEventManager.Stop();

			//ファイル変換アプリケーションを停止する
			StopExternalApplication("FileConversionName", "FileConversionWaitTime", true);

			StopExternalApplication("HeatmapName", "HeatmapWaitTime", false);

			// ブザー鳴動停止
			StopBuzzer();

			//共有メモリのクローズ
			MainForm.UnmapViewOfFile(m_memAreaPointer);
			// The mapped view is released before its mapping handle is closed.
			MainForm.CloseHandle(m_memAreaHandle);

			#region 起動位置/サイズの保存

			//拡大状態では正常位置を保持
			if (WindowState == FormWindowState.Normal) {
				//現在位置を設定保存
				Rectangle rect = WindowInfo.GetWindowRectangle(this.Handle);
				// The reported rectangle corner is saved, and Shown subtracts the frame offset to
				// restore it. When the window is maximized or minimized, the location kept from
				// Shown is saved instead.
				MaintenanceData.Instance.MainFormWindowPoint = new System.Drawing.Point(rect.Left, rect.Top);
			} else {
				//最小化状態ではなぜか高さと幅が0になる、強引に最小化(WinでいえばWin+Dキー)を通過すると、
				//再度起動の時にフォーム位置が最小化(WinでいえばWin+Dキー)の時の値になってしまっていた。
				//これを防ぐため、リサイズイベントで保持しておいた値を利用    
				MaintenanceData.Instance.MainFormWindowPoint = _mainFormSaveLocation;
			}

			//拡大状態では正常位置を保持
			if (WindowState == FormWindowState.Normal) {
				// The width and height are saved only from the Normal state. Otherwise the size
				// recorded in Shown is used, because a minimized window reports a zero size.
				MaintenanceData.Instance.MainFormWidth = this.Width;
				MaintenanceData.Instance.MainFormHeight = this.Height;
			} else {
				//最小化状態ではなぜか高さと幅が0になる、強引に最小化(WinでいえばWin+Dキー)を通過すると、
				//再度起動の時にフォーム位置が最小化(WinでいえばWin+Dキー)の時の値になってしまっていた。
				//これを防ぐため、リサイズイベントで保持しておいた値を利用
				MaintenanceData.Instance.MainFormWidth = _mainFormSaveSize.Width;
				MaintenanceData.Instance.MainFormHeight = _mainFormSaveSize.Height;
			}
			#endregion 起動位置/サイズの保存

			#region 動体枠表示関係

			//動体枠表示有効/無効
			MaintenanceData.Instance.OpeFrameDisplay = _avmdFrameValid;
			#endregion 動体枠表示関係

			#region トレースライン表示関連

			//トレースライン表示有効/無効
			MaintenanceData.Instance.OpeTraceDisplay = _traceLineValid;
			#endregion トレースライン表示関連

			#region 顔枠表示関係

			//顔枠表示有効/無効
			MaintenanceData.Instance.OpeFaceFrameDisplay = _faceFrameValid;
			#endregion 顔枠表示関係

			#region EV-Modeアイコン表示関係

			//EV-Modeアイコン表示有効/無効
			MaintenanceData.Instance.OpeEvModeDisplay = _evModeValid;
			#endregion EV-Modeアイコン表示関係

			#region 音声抽出アイコンモード設定の保存
			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_EXTRACTIONAUDIO)) {
				// The audio-extraction icon mode is saved only for users with that command
				// category.
				MaintenanceData.Instance.ExtractionAudioIconMode = _exAudioIconAlwaysDispleayMode;
			}
			#endregion 音声抽出アイコンモード設定の保存

			#region 切出し枠表示設定の保存
			if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot) {
				// The cropping-frame mode is saved unless images are shown dot by dot.
				MaintenanceData.Instance.CroppingRectDisplayMode = _croppingRectDisplayMode;
			}
			#endregion 切出し枠表示設定の保存

			#region 画面操作パネルの開閉状態の保存
			if (SettingData.Instance.PanelBarFlag) {
				// The panel open or closed flags are saved only when the panel bar is enabled.
				MaintenanceData.Instance.ControlPanelCloseFlag = _tlpControlPanelCloseFlg;
				MaintenanceData.Instance.OperationPanelCloseFlag = _tlpOperationPanelCloseFlg;
			}
			#endregion

			#region ミューテックスの開放

			//二重起動防止ミューテックス開放
			if (m_MutexMessage != null) {
				// Each mutex field is closed only if it was created, so a feature that never
				// started does not throw here.
				m_MutexMessage.Close();
			}

			//二重起動防止ミューテックス開放
			if (m_NoticeEventMutex != null) {
				m_NoticeEventMutex.Close();
			}

			//二重起動防止ミューテックス開放
			if (m_Mutex != null) {
				m_Mutex.Close();
			}

			//二重起動防止ミューテックス開放
			if (m_NoticeFaceTrackResultMutex != null) {
				m_NoticeFaceTrackResultMutex.Close();
			}

			//アラーム削除反映周期制御用ミューテックスの開放
			if (m_NoticeAlarmDeleteMutex != null) {
				m_NoticeAlarmDeleteMutex.Close();
			}

			//二重起動防止ミューテックス開放
			if (m_IpRebootEventMutex != null) {
				m_IpRebootEventMutex.Close();
			}

			//二重クリック防止ミューテックス開放
			if (_onClickMutex != null) {
				_onClickMutex.Close();
			}

			//オプション：フォトプリント機能が有効の場合
			if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PhotoPrint)) {
				//画像ファイル削除処理
				DeleteImageFilesInSavePath();
			}
			#endregion ミューテックスの開放

			#region 外部装置制御クラスの終了

			if (m_ExDeviceControl != null) {
				// The external device is used only when both its setting and the ExDevice constant
				// enable it. Its status is cleared, then after a 100 ms pause the controller is
				// terminated.
				if ((m_ExDeviceSetting.ExDeviceUse) && (ConstantManager.Instance.GetAsInt("ExDevice") == 1)) {
					m_ExDeviceControl.ExDeviceStatusClear();
					System.Threading.Thread.Sleep(100);
					m_ExDeviceControl.Terminate();
				}
			}
			#endregion 外部装置制御クラスの終了

			// タイムラインデータ取得スレッドを終了する
			_tlDataGetThreadManager.EndTimeLineDataThread();

			#region ヘルスチェック終了処理

			//ローカルTLサーバが無効
			if (!_systemModel.LocalTLServerEnable)
			{
				//ヘルスチェックを終了する
				_tlDataGetThreadManager.EndTimeLineHelthCheck();
			}
            #endregion ヘルスチェック終了処理

            //FaceThumbnailLoadThreadを終了する
            FaceThumbThreadManager.Instance.FinishFaceThumbThread();

			// ディスプレイ状態変更ハンドラを削除
			SystemEvents.DisplaySettingsChanged -= new EventHandler(SystemEvents_DisplaySettingChanged);
		}
		#endregion メインフォームがFormClosedにフックするイベントハンドラ
	}

}
