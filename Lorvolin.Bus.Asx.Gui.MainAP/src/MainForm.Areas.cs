using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using OPE = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The network-error and trouble lists, the image-area events, one-stroke play, the SD play
    /// mode, the area raise, the equipment and camera look-ups, the status and expiration timers
    /// and the alarm and hardware-error handlers: MainForm_4K's own bodies (MainForm_4K.14-16)
    /// over this window's controls and fields of the same names.
    /// </summary>
    public partial class MainForm : Form
    {
		/// <summary>
		/// Sorts the trouble list in up to two passes with the shared _itemSorter, whose
		/// ColumnCount, SortColumn and Column are set again on every click. The first pass runs
		/// with SortColumn past the displayed columns (Columns.Count + 1) and Column on the clicked
		/// one. A click on column 0 adds a second pass with SortColumn at Columns.Count. SortColumn
		/// is then left on the clicked column, so the sorter keeps this click's state until the
		/// next one.
		/// </summary>
		private void lvwTroubleNotice_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The same _itemSorter instance also serves lvwNwAlarmNotice, so ColumnCount must be
			// set from this list's own columns before sorting, or the other list's count would be
			// used.
			this._itemSorter.ColumnCount = this.lvwTroubleNotice.Columns.Count;
			this._itemSorter.SortColumn = this.lvwTroubleNotice.Columns.Count + 1;
			this.lvwTroubleNotice.ListViewItemSorter = this._itemSorter;
			this._itemSorter.Column = e.Column;
			this.lvwTroubleNotice.Sort();
			if (e.Column == 0)
			{
				this._itemSorter.SortColumn = this.lvwTroubleNotice.Columns.Count;
				this.lvwTroubleNotice.Sort();
			}
			this._itemSorter.SortColumn = e.Column;
		}

		/// <summary>
		/// Stops the buzzer on a left click. A null event argument also passes the check, so code
		/// can call this handler directly with null to stop the buzzer without a real mouse click.
		/// </summary>
		private void picTroubleNoticeBuzzerStop_MouseClick(object sender, MouseEventArgs e)
		{
			// LEFT Button Check
			if (e == null || e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// The operation log entry is written before StopBuzzer runs, so the click is
				// recorded even if stopping the buzzer throws.
				OperationLogWriterLap(
					"OPE_LOG_BUZZER_STOP_CLICK"
					, false
					, false
					, false
					);

				StopBuzzer();
			}
		}

		/// <summary>
		/// ネットワークエラーログを取得する。
		/// </summary>
		/// <param name="alarmUpdateFlg">アラームの更新かどうか</param>
		private void GetNwAlarmNoticeInfo(bool alarmUpdateFlg)
		{
			// If the network-error-log command is missing or its status is not Success, nothing
			// happens and the list keeps its current rows.
			CommandInfo commandInfo;
			PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORKERRORLOG, null, out commandInfo);

			if (commandInfo != null && commandInfo.CommandStatus.Equals(CommandStatus.Success))
			{
				INetworkErrorLog INetworkErrorLog = (INetworkErrorLog)commandInfo.Command;

				// ネットワークエラーログ情報
				Collection<LogInfoModel> nwAlarmNoticeInfoModels = new Collection<LogInfoModel>();

				// An update fetches only entries from _latestLogDate up to now and merges them
				// into the shown rows. A full load clears the list and _lvwRemoveItems together
				// and then fetches the whole log. If that full fetch fails, the list stays empty.
				// _latestLogDate is set by SetNwAlarmNoticeInfo from the first entry it receives.
				if (alarmUpdateFlg)
				{
					if (INetworkErrorLog.GetNetworkErrorLog(false, this._latestLogDate, DateTime.Now, out nwAlarmNoticeInfoModels) == (int)DBConstant.DBReturnCode.Success)
					{
						SetNwAlarmNoticeInfo(nwAlarmNoticeInfoModels, alarmUpdateFlg);
					}
				}
				else
				{
					// リストボックスの値を消す
					this.lvwNwAlarmNotice.Items.Clear();
					// _lvwRemoveItems mirrors the shown rows in the order they are trimmed, so it
					// must be emptied whenever the list is. Otherwise the trimming in
					// SetNwAlarmNoticeInfo would remove rows that are no longer shown.
					this._lvwRemoveItems.Clear();
					if (INetworkErrorLog.GetNetworkErrorLog(false, out nwAlarmNoticeInfoModels) == (int)DBConstant.DBReturnCode.Success)
					{
						SetNwAlarmNoticeInfo(nwAlarmNoticeInfoModels, alarmUpdateFlg);
					}
				}
			}
		}

		/// <summary>
		/// ネットワークエラーログをアラーム通知画面に表示する。
		/// </summary>
		/// <param name="nwAlarmNoticeInfoModels">ネットワークエラーログ情報リスト</param>
		/// <param name="alarmUpdateFlg">アラームの更新かどうか</param>
		private void SetNwAlarmNoticeInfo(Collection<LogInfoModel> nwAlarmNoticeInfoModels, bool alarmUpdateFlg)
		{
			// BeginUpdate and EndUpdate bracket only a full reload. An incremental update repaints
			// on each insert and leaves column widths as they are.
			if (!alarmUpdateFlg)
			{
				this.lvwNwAlarmNotice.BeginUpdate();
			}

			// In an update, index is the display position for the next new row. New rows go in
			// from the top in the collection's order, so the first returned entry ends up on top
			// and later ones below it.
			int index = 0;
			bool firstFlg = true;

			// The sorter is cleared on each pass so that the positional Insert and Add below keep
			// the order given, instead of being re-ordered by a column sort. A later column click
			// sets the sorter again.
			foreach (LogInfoModel logInfo in nwAlarmNoticeInfoModels)
			{

				// Sort解除
				lvwNwAlarmNotice.ListViewItemSorter = null;

				//最新のログの検索日時を取得
				if (firstFlg == true)
				{
					// The first entry's SearchDateTime becomes _latestLogDate, which is the start
					// of the next incremental query in GetNwAlarmNoticeInfo. It is taken before
					// the duplicate check, so it moves even when that entry is already shown. An
					// empty collection leaves _latestLogDate unchanged.
					_latestLogDate = logInfo.SearchDateTime;
					firstFlg = false;
				}

				// The display time is built from the outbreak time together with its own time zone
				// and summer-time flag, then formatted by _asDateformatter with '/' and ':' as
				// separators.
				AsDateTime datetime = new AsDateTime(logInfo.OutbreakTime, logInfo.TimeZone, logInfo.SummerTimeFlag);

				String timeString = _asDateformatter.FormatDateTime(datetime, "/", ":");
				// Each row carries six values. The first four fill the displayed columns: time,
				// localized log text, equipment and camera. The sort-format search time and the
				// log sequence sit past them, at indices Columns.Count and Columns.Count + 1 when
				// the list has four columns. Those are the indices that the duplicate check and
				// the column-click sort read.
				string[] strLogValues = new string[] {
						timeString,
						_logRM.GetString(logInfo.LogContents),
						logInfo.DispEquipmentName,
						logInfo.DispCameraName,
						logInfo.SearchDateTime.ToString(SORT_DATE_FORMAT, System.Globalization.CultureInfo.CurrentCulture),
						logInfo.LogSeq.ToString(System.Globalization.CultureInfo.CurrentCulture) };

				ListViewItem nwAlarmNoticeList = new ListViewItem(strLogValues);

				// アラームの更新時
				if (alarmUpdateFlg)
				{
					// 画面に表示しているログ数がコレクションに含まれるログの数と合致していたら終了
					// 上記で、互いの表示できる最大数が異なる場合に対応する
					if (index > _lvwRemoveItems.Count)
					{
						break;
					}

					// Rows are matched on the log sequence text only. The scan runs over every
					// shown row without stopping early, so each new entry costs one full pass over
					// the list.
					bool addFlg = true;

					// LOG_SEQをキーに重複チェックを行う
					foreach (ListViewItem item in this.lvwNwAlarmNotice.Items)
					{
						if (item.SubItems[lvwNwAlarmNotice.Columns.Count + 1].Text == logInfo.LogSeq.ToString(System.Globalization.CultureInfo.CurrentCulture))
						{
							addFlg = false;
						}
					}

					if (addFlg)
					{
						// _lvwRemoveItems keeps oldest rows first and newest last. With tracked
						// rows [a, b, c] and two new entries n1 then n2, n1 goes in at 3 - 0 = 3,
						// giving [a, b, c, n1]. Then n2 goes in at 4 - 1 = 3, giving [a, b, c, n2,
						// n1], while the list shows n1 and then n2 on top. This insert must happen
						// before index grows, because the offset depends on it.
						_lvwRemoveItems.Insert(_lvwRemoveItems.Count - index, nwAlarmNoticeList);

						this.lvwNwAlarmNotice.Items.Insert(index, nwAlarmNoticeList);
						index++;

						//行数が設定した最大表示行数を超える場合、古い行から削除して行く
						if (_maxDispNetworkErrorLog < this.lvwNwAlarmNotice.Items.Count + 1)
						{
							// The oldest tracked row, _lvwRemoveItems[0], is removed from both the
							// list and the tracker once the list holds _maxDispNetworkErrorLog
							// rows or more after the insert. For example, with a limit of 50 and
							// 49 rows shown, the insert that brings the count to 50 makes 50 < 51
							// true and removes one row. At most one row goes per insert.
							this.lvwNwAlarmNotice.Items.Remove(_lvwRemoveItems[0]);
							_lvwRemoveItems.RemoveAt(0);
						}
					}
				}
				else
				{
					// A full load appends rows in collection order while pushing each one to the
					// front of _lvwRemoveItems. The tracker therefore ends up in reverse display
					// order, with the bottom row at index 0. No row limit is applied on this path.
					this.lvwNwAlarmNotice.Items.Add(nwAlarmNoticeList);
					_lvwRemoveItems.Insert(0, nwAlarmNoticeList);
				}
			}

			// アラーム更新の場合は描画を行わない
			if (!alarmUpdateFlg)
			{
				//アラーム表示領域幅サイズ自動調整
				foreach (ColumnHeader col in lvwNwAlarmNotice.Columns)
				{

					// A width of -2 makes each column size itself to fit its header and contents.
					// The two sort-key values have no column, so they are never shown.
					col.Width = -2;
				}

				this.lvwNwAlarmNotice.EndUpdate();
			}
		}

		/// <summary>
		/// Uses the same two-pass sort as the trouble list. Here Columns.Count + 1 is the
		/// log-sequence value and Columns.Count is the sort-format search time written by
		/// SetNwAlarmNoticeInfo. A click on the time column (0) therefore ends with a pass whose
		/// SortColumn points at the search time.
		/// </summary>
		private void lvwNwAlarmNotice_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			this._itemSorter.ColumnCount = this.lvwNwAlarmNotice.Columns.Count;
			this._itemSorter.SortColumn = this.lvwNwAlarmNotice.Columns.Count + 1;
			this.lvwNwAlarmNotice.ListViewItemSorter = this._itemSorter;
			this._itemSorter.Column = e.Column;
			this.lvwNwAlarmNotice.Sort();
			if (e.Column == 0)
			{
				this._itemSorter.SortColumn = this.lvwNwAlarmNotice.Columns.Count;
				this.lvwNwAlarmNotice.Sort();
			}
			this._itemSorter.SortColumn = e.Column;
		}

		/// <summary>
		/// Uses the same left-click or null-argument check, and the same log-then-stop sequence
		/// under the same log key, as the trouble list's buzzer icon.
		/// </summary>
		private void picNwAlarmNoticeBuzzerStop_MouseClick(object sender, MouseEventArgs e)
		{
			// LEFT Button Check
			if (e == null || e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				OperationLogWriterLap(
					"OPE_LOG_BUZZER_STOP_CLICK"
					, false
					, false
					, false
					);

				StopBuzzer();
			}
		}

		/// <summary>
		/// １Ｐメイン表示エリアのエリアをクリックした場合<br />
		/// [ImageAreaUC.AreaClickHandler]
		/// </summary>
		private void imageArea_AreaClick() {
			// The label shows the selected area's equipment name and camera name separated by a
			// space. Either part is empty when its ID is 0 or its look-up fails, which leaves a
			// lone space for an empty area.
			this.lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " +
											GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);

			// Clearイベント管理部
			_cu950ControllerEventManager.Clear();

			// Status is sent to the panes only when PlayContiniue is off. DisplayPartialHddPanel
			// runs in both cases, after the event manager has been cleared.
			if (!SettingData.Instance.PlayContiniue)
			{
				GetStatus();
			}
			DisplayPartialHddPanel();
		}

		/// <summary>
		/// １Ｐメイン表示エリアの分割モードを変更した場合<br />
		/// [ImageAreaUC.AreaModeChangeHandler]
		/// </summary>
		/// <param name="areMode">分割モードの番号</param>
		private void imageArea_AreaModeChange(ImageAreaUC.AreaModeType areMode) {
			// ChangeRaiseNumberOfArea runs first, so menus, toolbar and panels already match the
			// new mode before the status message is sent and the label is refreshed.
			ChangeRaiseNumberOfArea(areMode);

			if (!SettingData.Instance.PlayContiniue)
			{
				GetStatus();
			}

			this.lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " +
											GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);

			DisplayPartialHddPanel();
		}

		/// <summary>
		///	mutexを捕獲する<br />
		///	[WaitMutex]
		/// </summary>
		/// <param name="mutex"></param>
		/// <param name="timeout"></param>
		/// <returns>true:取得成功,false:取得失敗</returns>
		private bool WaitMutex(Mutex mutex, int timeout = Timeout.Infinite)
		{
			// The play methods pass Timeout.Infinite, so there the call blocks until the mutex is
			// free, and they do not check the result. A finite timeout can return false.
			bool returnValue = false;
			try
			{
				// This returns false on timeout. An abandoned mutex is logged and reported as true,
				// as this thread now owns it.
				returnValue = mutex.WaitOne(timeout,false);
			}
			catch (AbandonedMutexException ame)
			{
				APLog.Print(
					 "Program.WaitMutex",
					 APLog.LogLevel.ERROR,
					 ame.ToString()
				);
				// When WaitOne throws AbandonedMutexException, ownership has still passed to this
				// thread. Returning true keeps the caller's later ReleaseMutex call matched to it.
				returnValue = true;
			}
			return returnValue;
		}

		/// <summary>
		///	mutexを解放する<br />
		///	[ReleaseMutex]
		/// </summary>
		/// <param name="mutex"></param>
		private void ReleaseMutex(Mutex mutex)
		{
			// A null mutex is ignored. Only AbandonedMutexException is caught and logged. Any
			// other exception from ReleaseMutex, such as the one for releasing a mutex this thread
			// does not own, reaches the caller.
			try
			{
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
			}
			catch (AbandonedMutexException ame)
			{
				APLog.Print(
					"Program.ReleaseMutex",
					APLog.LogLevel.ERROR,
					ame.ToString()
				);
			}
		}

		/// <summary>
		/// リスト　検索メニューより、連続再生を開始<br/>
		/// [OneStrokePlay]
		/// </summary>
		private void OneStrokePlay(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, int sdStream) {
			// The whole switch runs only when the play category is permitted; otherwise the call
			// does nothing. DisposeDataMode on _cu950ControllerEventManager is held true for the
			// whole switch and cleared as the last step.
			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
			{
				_cu950ControllerEventManager.DisposeDataMode = true;

				// タイマを止める
				StopControlTimer();

				// Update the audio group ID.
				allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
				// Update the cropping group ID.
				allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
				// _lastGroupID is zeroed together with the "0" audio and cropping group IDs just
				// sent to every pane, which keeps this form's record in step with the panes.
				this._lastGroupID = 0;

				// On camera control panel pages 2 and 3, the mic return handler is invoked with
				// null arguments to stop audio monitoring before the panes are reloaded.
				if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
				{
					// 音声モニター停止
					picMicReturn_MouseClick(null, null);
				}

				// sdSearchStatus perform sd mode detection if SD
				if (sdSearchStatus == SdSearchStatus.SD) {
					// SD status disables every split-mode menu and toolbar entry; any other status
					// enables them again. This happens before the area table and panes are
					// touched.
					SetDisplaySdPlayMode(SdSearchStatus.SD);
				}else {
					SetDisplaySdPlayMode(SdSearchStatus.Live);
				}

				// 選択エリアの設定
				this._selectArea = 0;
				// Playback always uses a single area: area 0 is selected and the mode is forced to
				// OneMode before the table is rebuilt. The Edge SD check that follows reads area 0
				// before it is overwritten. So an SD play already running on an Edge device in
				// area 0 gets a play-control message for area 0, with -1 arguments, before the new
				// request replaces it.
				this._areaMode = ImageAreaUC.AreaModeType.OneMode;

				// EDGE機器のSD再生中の場合
				if (this._playState == ImageAreaUC.PlayStateType.PlaySD && this._areaInfo[this._selectArea].imageInfo.equipmentType == ((int)ImageAreaUC.EquipmentType.Edge))
				{
					// SD再生制御メッセージを送る
					allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.Play, -1, -1, null));
				}
					// 画像エリア情報配列を再作成
					for (int i = 0; i < MAX_AREA; i++)
					{
						// Area 0 takes the requested equipment and camera, with its name, type,
						// channel and camera name looked up again from the IDs. Every other area
						// up to MAX_AREA is reset to zeros and empty strings. All areas get type
						// COMMAND_TYPE_LIVE and an empty alarm message.
						if (i == this._selectArea)
						{
							// A Camera DB object is created for area 0 only and disposed right
							// after. It is used just to read GetTarget, which stays 0 when the
							// camera read fails.
							Camera camera = new Camera();
							CameraModel cameraModel = null;
							this._areaInfo[i].imageInfo.equipmentID = imageInfo.equipmentID;
							this._areaInfo[i].imageInfo.equipmentName = GetEquipmentName(imageInfo.equipmentID);
							this._areaInfo[i].imageInfo.equipmentType = GetEquipmentType(imageInfo.equipmentID);
							this._areaInfo[i].imageInfo.cameraID = imageInfo.cameraID;
							this._areaInfo[i].imageInfo.cameraCH = GetCameraCh(imageInfo.cameraID);
							this._areaInfo[i].imageInfo.cameraName = GetCameraName(imageInfo.cameraID);
							this._areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;
							this._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
							this._areaInfo[i].imageInfo.getTarget = 0;
							// Equipment ID 0 marks an empty selection. The icon type stays empty,
							// no camera read is made, and getTarget keeps its 0.
							if (imageInfo.equipmentID == 0)
							{
								this._areaInfo[i].imageInfo.iconType = "";
							}
							else
							{
								// 機器ﾏｽﾀ情報がﾒﾓﾘに存在しているので取得可
								//	アイコン種別の設定
								this._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "IconType", null);

								if (camera.GetCameraInfo(this._areaInfo[i].imageInfo.cameraID, out cameraModel) == (int)DBConstant.DBReturnCode.Success)
								{
									this._areaInfo[i].imageInfo.getTarget = cameraModel.GetTarget;
								}
							}
							
							camera.Dispose();
							camera = null;
						}
						else
						{
							this._areaInfo[i].imageInfo.equipmentID = 0;
							this._areaInfo[i].imageInfo.equipmentName = "";
							this._areaInfo[i].imageInfo.equipmentType = 0;
							this._areaInfo[i].imageInfo.cameraID = 0;
							this._areaInfo[i].imageInfo.cameraCH = 0;
							this._areaInfo[i].imageInfo.cameraName = "";
							this._areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;
							this._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
							this._areaInfo[i].imageInfo.iconType = "";
							this._areaInfo[i].imageInfo.getTarget = 0;
						}
					}

					// 表示情報配列からmessageのstring型配列データを作成.
					string message = "";
					// The pane message is each area's imageInfoToString text in area order,
					// followed by the mode and the selection wrapped in tags. It ends as
					// ...AreaMode:<n>:AreaModeSelectArea:0:SelectArea, where <n> is the integer
					// value of OneMode.
					for (int i = 0; i < MAX_AREA; i++)
					{
						message += imageInfoToString(i, _areaInfo);
					}

					// エリアモードを見る
					message += "AreaMode:";		message += ((int)(this._areaMode)).ToString();		message += ":AreaMode";

					// 選択エリアを見る
					message += "SelectArea:"; 	message += (this._selectArea).ToString();			message += ":SelectArea";

					// 画像表示OFFのメッセージ送信
					allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, System.IntPtr.Zero);

					// Images are switched off and the layout is resized before the mutex is taken.
					// The stop-all and the new image info are then sent as one step under
					// m_MutexMessage, so no other holder of that mutex can send between them.
					liveMainFormIP_resize();

					WaitMutex(m_MutexMessage, Timeout.Infinite);

					allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, System.IntPtr.Zero);

					allIP_SendMessageString(WMP_IMAGE_INFO_SET, message);
					
					ReleaseMutex(m_MutexMessage);


					// 再生時刻をString化
					string strPlayTime = "";
					// The play string is comma-separated. It holds the equipment ID, channel and
					// camera ID from the caller's imageInfo, then playTime's GMT year, month, day,
					// hour, minute, second and millisecond, its time zone, 1 or 0 for summer time,
					// and the SdSearchStatus as an integer: 13 fields in all. Numbers use plain
					// ToString, so a minute of 5 is sent as 5, not 05.
					strPlayTime += imageInfo.equipmentID.ToString(); 				strPlayTime += ",";
					strPlayTime += imageInfo.cameraCH.ToString(); 					strPlayTime += ",";
					strPlayTime += imageInfo.cameraID.ToString(); 					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Year.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Month.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Day.ToString();						strPlayTime += ",";
					strPlayTime += playTime.Gmt.Hour.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Minute.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Second.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Millisecond.ToString();				strPlayTime += ",";
					strPlayTime += playTime.TimeZone.ToString();					strPlayTime += ",";
					if (playTime.Summertime == true)								{ 
						strPlayTime += "1";
					} else {
						strPlayTime += "0";
					}																strPlayTime += ",";
					strPlayTime += ((int)(sdSearchStatus)).ToString();

					// The choice of play message follows the caller's imageInfo.equipmentType, not
					// the rebuilt area entry. A non-Edge device gets the 13-field search-play
					// string.
					if (imageInfo.equipmentType != (int)ImageAreaUC.EquipmentType.Edge) {
				// 再生開始
						allIP_SendMessageString(WMP_MAIN_P_SEARCH_PLAY, strPlayTime);
					}
					else
					{
						// An Edge device gets two more fields, the SD stream and _sdDstType, for
						// 15 in all, and the stream is also kept in _playSDStream. Face-frame and
						// AVMD are disabled here. ChangeRaiseNumberOfArea at the end enables them
						// again only when it is not SD play on equipment type 1, or keeps them off
						// while EV mode is checked.
						this._playSDStream = sdStream;
						// SD配信モードを付加する
						strPlayTime += ","; strPlayTime += sdStream.ToString();
						// SD配信開始位置情報('0':配信先頭、'1':再生基準時刻)
						strPlayTime += ','; strPlayTime += this._sdDstType.ToString();
						allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING, strPlayTime);

						// SD再生検索、エッジ顔枠表示機能、移動物体枠表示機能は選択不可にする
						// (再生モードではサービスが使用できないため)
						mnuFaceFrame.Enabled = false;
						mnuAvmdInfo.Enabled = false;
					}

					// Images go back on only after the play request has been sent. The play state
					// is then taken from sdSearchStatus: Live gives Play, and anything else gives
					// PlaySD. It must be set before ChangeRaiseNumberOfArea, which reads
					// _playState for the EV mode menu and the face-frame rule.
					allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, System.IntPtr.Zero);

					// 再生モードをセットする
					if (sdSearchStatus.Equals(SdSearchStatus.Live))
					{
						this._playState = ImageAreaUC.PlayStateType.Play;
					}
					else
					{
						this._playState = ImageAreaUC.PlayStateType.PlaySD;
					}

					this.lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " +
													GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);

					// This pass brings the menus, toolbar, input and speed controls, fisheye and
					// panels in line with OneMode and the newly selected camera.
					ChangeRaiseNumberOfArea(this._areaMode);

					// 再生後に最新の時間情報を取得する
					StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

					// The timeline thread started just above fetches from one day before
					// TLControl.DisplayDate to one second short of two days after it, a span of 3
					// days less a second. _forceSyncMove is set before DisposeDataMode is cleared.
					_forceSyncMove = true;
				_cu950ControllerEventManager.DisposeDataMode = false;

			}
		}

		/// <summary>
		/// 検索結果一覧リストから、検索メニュー表示エリアへの指定された機器、カメラの情報を送る<br/>
		/// （連続再生機能向け）<br/>
		/// [OneStrokePlayForSearch]
		/// </summary>
		private void OneStrokePlayForSearch(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus) {

			// Performs the same switch as OneStrokePlay, with these differences. Entry and exit
			// markers are logged at ERROR level. ChangeRaiseNumberOfArea runs both before the
			// rebuild and at the end. No Edge SD control message is sent. Playback always goes
			// through the 13-field search-play string, whatever the equipment type, with no SD
			// stream field.
			APLog.Print("MainForm", APLog.LogLevel.ERROR, "★★★★★ OneStrokePlayForSearch()");

			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
			{
				_cu950ControllerEventManager.DisposeDataMode = true;

				// タイマを止める
				StopControlTimer();

				// Update the audio group ID.
				allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
				// Update the cropping group ID.
				allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
				this._lastGroupID = 0;

				if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
				{
					// 音声モニター停止
					picMicReturn_MouseClick(null, null);
				}

				// sdSearchStatus perform sd mode detection if SD
				if (sdSearchStatus == SdSearchStatus.SD) {
					SetDisplaySdPlayMode(SdSearchStatus.SD);
				}else {
					SetDisplaySdPlayMode(SdSearchStatus.Live);
				}

				// 選択エリアの設定
				this._selectArea = 0;
				// ChangeRaiseNumberOfArea runs here, before area 0 is rebuilt, so this first pass
				// works from the previous area 0 entry. The call near the end repeats it with the
				// new camera.
				this._areaMode = ImageAreaUC.AreaModeType.OneMode;

				// Edgeでは分割表示不可のため、１画像のみ情報を設定する。
				ChangeRaiseNumberOfArea(this._areaMode);

					// 画像エリア情報配列を再作成
					for (int i = 0; i < MAX_AREA; i++)
					{
						if (i == this._selectArea)
						{
							// The area rebuild, pane message, mutex hand-off and play string are
							// built the same way as in OneStrokePlay, including the Camera object
							// disposed after reading GetTarget.
							Camera camera = new Camera();
							CameraModel cameraModel = null;
							this._areaInfo[i].imageInfo.equipmentID = imageInfo.equipmentID;
							this._areaInfo[i].imageInfo.equipmentName = GetEquipmentName(imageInfo.equipmentID);
							this._areaInfo[i].imageInfo.equipmentType = GetEquipmentType(imageInfo.equipmentID);
							this._areaInfo[i].imageInfo.cameraID = imageInfo.cameraID;
							this._areaInfo[i].imageInfo.cameraCH = GetCameraCh(imageInfo.cameraID);
							this._areaInfo[i].imageInfo.cameraName = GetCameraName(imageInfo.cameraID);
							this._areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;
							this._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
							this._areaInfo[i].imageInfo.getTarget = 0;
							if (imageInfo.equipmentID == 0)
							{
								this._areaInfo[i].imageInfo.iconType = "";
							}
							else
							{
								// 機器ﾏｽﾀ情報がﾒﾓﾘに存在しているので取得可
								//	アイコン種別の設定
								this._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "IconType", null);

								if (camera.GetCameraInfo(this._areaInfo[i].imageInfo.cameraID, out cameraModel) == (int)DBConstant.DBReturnCode.Success)
								{
									this._areaInfo[i].imageInfo.getTarget = cameraModel.GetTarget;
								}
							}
							
							camera.Dispose();
							camera = null;
						}
						else
						{
							this._areaInfo[i].imageInfo.equipmentID = 0;
							this._areaInfo[i].imageInfo.equipmentName = "";
							this._areaInfo[i].imageInfo.equipmentType = 0;
							this._areaInfo[i].imageInfo.cameraID = 0;
							this._areaInfo[i].imageInfo.cameraCH = 0;
							this._areaInfo[i].imageInfo.cameraName = "";
							this._areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;
							this._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
							this._areaInfo[i].imageInfo.iconType = "";
							this._areaInfo[i].imageInfo.getTarget = 0;
						}
					}

					// 表示情報配列からmessageのstring型配列データを作成.
					string message = "";
					for (int i = 0; i < MAX_AREA; i++)
					{
						message += imageInfoToString(i, _areaInfo);
					}

					// エリアモードを見る
					message += "AreaMode:"; message += ((int)(this._areaMode)).ToString(); message += ":AreaMode";

					// 選択エリアを見る
					message += "SelectArea:"; message += (this._selectArea).ToString(); message += ":SelectArea";

					// 画像表示OFFのメッセージ送信
					allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, System.IntPtr.Zero);

					liveMainFormIP_resize();

				WaitMutex(m_MutexMessage, Timeout.Infinite);

				allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, System.IntPtr.Zero);

				allIP_SendMessageString(WMP_IMAGE_INFO_SET, message);

				ReleaseMutex(m_MutexMessage);


					// 再生時刻をString化
					string strPlayTime = "";
					strPlayTime += imageInfo.equipmentID.ToString(); 				strPlayTime += ",";
					strPlayTime += imageInfo.cameraCH.ToString(); 					strPlayTime += ",";
					strPlayTime += imageInfo.cameraID.ToString(); 					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Year.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Month.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Day.ToString();						strPlayTime += ",";
					strPlayTime += playTime.Gmt.Hour.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Minute.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Second.ToString();					strPlayTime += ",";
					strPlayTime += playTime.Gmt.Millisecond.ToString();				strPlayTime += ",";
					strPlayTime += playTime.TimeZone.ToString();					strPlayTime += ",";
					if (playTime.Summertime == true) {
						strPlayTime += "1";
					} else {
						strPlayTime += "0";
					}																	strPlayTime += ",";
					strPlayTime += ((int)(sdSearchStatus)).ToString();

					// 再生開始
					allIP_SendMessageString(WMP_MAIN_P_SEARCH_PLAY, strPlayTime);


					allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, System.IntPtr.Zero);

					// 再生モードをセットする
					if (sdSearchStatus.Equals(SdSearchStatus.Live))
					{
						this._playState = ImageAreaUC.PlayStateType.Play;
					}
					else
					{
						this._playState = ImageAreaUC.PlayStateType.PlaySD;
					}

					// The label reads area 0 directly, which is the selected area after the reset
					// above.
					this.lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[0].imageInfo.equipmentID) + " " +
													GetCameraName(this._areaInfo[0].imageInfo.cameraID);

					ChangeRaiseNumberOfArea(this._areaMode);

					// 再生後に最新の時間情報を取得する
					StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

					_forceSyncMove = true;
				_cu950ControllerEventManager.DisposeDataMode = false;

			}

			// The exit marker is logged whether or not the play category was permitted.
			APLog.Print("MainForm", APLog.LogLevel.ERROR, "☆☆☆☆☆ OneStrokePlayForSearch()");
		}

		/// <summary>
		/// 連続再生を停止<br />
		/// [StopPlay]
		/// </summary>
		private void StopPlay() {
			
			// 魚眼切り出しリストを削除する(対応が必要なIPの場合のみ処理される)
			allIP_SendMessage(WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST, 0, System.IntPtr.Zero);

			// 再生停止でLiveモードへ戻る
			this._playState = ImageAreaUC.PlayStateType.Live;
			
			// The fisheye crop-list delete goes out first, then _playState returns to Live, and
			// only then is the HDD stop-play command sent to every pane. The area table, menus and
			// timers are left as they are.
			allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_STOP_PLAY, System.IntPtr.Zero);
		}

		/// <summary>
		/// SD再生時は分割表示の切替を無効にする
		/// </summary>
		/// 
		private void SetDisplaySdPlayMode(SdSearchStatus sdMode) {
			// SD disables all 16 split-mode entries in both the menu and the toolbar. The
			// single-area entries mnuStrokesSwitch1 and tbrStrokesSwitch1 are not touched, so
			// one-area display stays selectable. Any other status, Live included, enables all 32
			// entries again.
			if (sdMode == SdSearchStatus.SD)
			{
				this.mnuStrokesSwitch4A.Enabled = false;
				this.mnuStrokesSwitch4B.Enabled = false;
				this.mnuStrokesSwitch4C.Enabled = false;
				this.mnuStrokesSwitch4D.Enabled = false;
				this.mnuStrokesSwitch6.Enabled = false;
				this.mnuStrokesSwitch9.Enabled = false;
				this.mnuStrokesSwitch16.Enabled = false;
				this.mnuStrokesSwitch25.Enabled = false;
				this.mnuStrokesSwitch36.Enabled = false;
				this.mnuStrokesSwitch49.Enabled = false;
				this.mnuStrokesSwitch64.Enabled = false;
				this.mnuStrokesSwitch3A.Enabled = false;
				this.mnuStrokesSwitch3B.Enabled = false;
				this.mnuStrokesSwitch7.Enabled = false;
				this.mnuStrokesSwitch10.Enabled = false;
				this.mnuStrokesSwitch13.Enabled = false;

				this.tbrStrokesSwitch4A.Enabled = false;
				this.tbrStrokesSwitch4B.Enabled = false;
				this.tbrStrokesSwitch4C.Enabled = false;
				this.tbrStrokesSwitch4D.Enabled = false;
				this.tbrStrokesSwitch6.Enabled = false;
				this.tbrStrokesSwitch9.Enabled = false;
				this.tbrStrokesSwitch16.Enabled = false;
				this.tbrStrokesSwitch25.Enabled = false;
				this.tbrStrokesSwitch36.Enabled = false;
				this.tbrStrokesSwitch49.Enabled = false;
				this.tbrStrokesSwitch64.Enabled = false;
				this.tbrStrokesSwitch3A.Enabled = false;
				this.tbrStrokesSwitch3B.Enabled = false;
				this.tbrStrokesSwitch7.Enabled = false;
				this.tbrStrokesSwitch10.Enabled = false;
				this.tbrStrokesSwitch13.Enabled = false;
			}
			else
			{
				this.mnuStrokesSwitch4A.Enabled = true;
				this.mnuStrokesSwitch4B.Enabled = true;
				this.mnuStrokesSwitch4C.Enabled = true;
				this.mnuStrokesSwitch4D.Enabled = true;
				this.mnuStrokesSwitch6.Enabled = true;
				this.mnuStrokesSwitch9.Enabled = true;
				this.mnuStrokesSwitch16.Enabled = true;
				this.mnuStrokesSwitch25.Enabled = true;
				this.mnuStrokesSwitch36.Enabled = true;
				this.mnuStrokesSwitch49.Enabled = true;
				this.mnuStrokesSwitch64.Enabled = true;
				this.mnuStrokesSwitch3A.Enabled = true;
				this.mnuStrokesSwitch3B.Enabled = true;
				this.mnuStrokesSwitch7.Enabled = true;
				this.mnuStrokesSwitch10.Enabled = true;
				this.mnuStrokesSwitch13.Enabled = true;

				this.tbrStrokesSwitch4A.Enabled = true;
				this.tbrStrokesSwitch4B.Enabled = true;
				this.tbrStrokesSwitch4C.Enabled = true;
				this.tbrStrokesSwitch4D.Enabled = true;
				this.tbrStrokesSwitch6.Enabled = true;
				this.tbrStrokesSwitch9.Enabled = true;
				this.tbrStrokesSwitch16.Enabled = true;
				this.tbrStrokesSwitch25.Enabled = true;
				this.tbrStrokesSwitch36.Enabled = true;
				this.tbrStrokesSwitch49.Enabled = true;
				this.tbrStrokesSwitch64.Enabled = true;
				this.tbrStrokesSwitch3A.Enabled = true;
				this.tbrStrokesSwitch3B.Enabled = true;
				this.tbrStrokesSwitch7.Enabled = true;
				this.tbrStrokesSwitch10.Enabled = true;
				this.tbrStrokesSwitch13.Enabled = true;
			}
		}

        /// <summary>
        /// Change Area Mode
        /// </summary>
        /// <param name="areaMode">Area Mode</param>
        private void ChangeRaiseNumberOfArea(ImageAreaUC.AreaModeType areaMode)
        {
            // Starts by setting the POS search monitor and MOR rect edit modes. POS mode is called
            // with true when it is not displayed, and MOR edit with true when its panel is hidden.
            // Near the end, each is called with false if it is showing. The mic setup control is
            // disabled in between.
            if (!_isPOSSearchMonitorDisplay)
            {
                SetPOSSearchMonitorMode(!_isPOSSearchMonitorDisplay);
            }

            if (!this.pnlPcMorRectEdit.Visible)
            {
                SetMORRRectEditMonitorMode(true);
            }
            // Doesn't need mic Setup Control Close-button Near the end button area of each panel such as area change
            MicSetupControlEnable(false);

            // Prev AreaMode Register
            this._prevAreaMode = areaMode;
            // _prevAreaMode takes the argument. The judge message is built from the field
            // this._areaMode and sends the selection as 0 when that field is OneMode, so with area
            // 5 selected in OneMode it reads "<mode>,0".
            int tempSelectArea = this._selectArea;
            if(this._areaMode == ImageAreaUC.AreaModeType.OneMode)
            {
                tempSelectArea = 0;
            }
            string messageString = ((int)(this._areaMode)).ToString();
            messageString = messageString + "," + tempSelectArea.ToString();
            // Judge Window Monitor
            allIP_SendMessageString(WMP_MAIN_P_JUDGE_IMAEG, messageString);
            if (areaMode == ImageAreaUC.AreaModeType.OneMode)
            {
                // 選択領域表示
                this.mnuStrokesSwitch1.Checked = true;
                this.tbrStrokesSwitch1.Checked = true;

                // In single mode the input-text controls are hidden for icon types ND400, HD600,
                // NV200, ASR500 and VI, and shown for every other type. The speed controls are
                // shown only for an empty area (camera ID 0) or an HD300 icon.
                if (_areaInfo[_selectArea].imageInfo.iconType == "ND400" || _areaInfo[_selectArea].imageInfo.iconType == "HD600"
                || _areaInfo[_selectArea].imageInfo.iconType == "NV200" || _areaInfo[_selectArea].imageInfo.iconType == "ASR500"
                || _areaInfo[_selectArea].imageInfo.iconType == "VI")
                {
                    this.picInputText.Visible = false;
                    this.lblInputText.Visible = false;
                }
                else
                {
                    this.picInputText.Visible = true;
                    this.lblInputText.Visible = true;
                }
                if (_areaInfo[_selectArea].imageInfo.cameraID == 0 || _areaInfo[_selectArea].imageInfo.iconType == "HD300")
                {
                    this.lblSpeedAdjust.Visible = true;
                    this.picSpeedDown.Visible = true;
                    this.picSpeedup.Visible = true;
                }
                else
                {
                    this.lblSpeedAdjust.Visible = false;
                    this.picSpeedDown.Visible = false;
                    this.picSpeedup.Visible = false;
                }
                // Single mode enables SD play and unchecks every split-mode entry, so only the
                // single-area entries stay checked.
                chkSdPlay.Enabled = true;
                this.mnuStrokesSwitch4A.Checked = false;
                this.mnuStrokesSwitch4B.Checked = false;
                this.mnuStrokesSwitch4C.Checked = false;
                this.mnuStrokesSwitch4D.Checked = false;
                this.mnuStrokesSwitch6.Checked = false;
                this.mnuStrokesSwitch9.Checked = false;
                this.mnuStrokesSwitch16.Checked = false;
                this.mnuStrokesSwitch25.Checked = false;
                this.mnuStrokesSwitch36.Checked = false;
                this.mnuStrokesSwitch49.Checked = false;
                this.mnuStrokesSwitch64.Checked = false;
                this.mnuStrokesSwitch3A.Checked = false;
                this.mnuStrokesSwitch3B.Checked = false;
                this.mnuStrokesSwitch7.Checked = false;
                this.mnuStrokesSwitch10.Checked = false;
                this.mnuStrokesSwitch13.Checked = false;

                this.tbrStrokesSwitch4A.Checked = false;
                this.tbrStrokesSwitch4B.Checked = false;
                this.tbrStrokesSwitch4C.Checked = false;
                this.tbrStrokesSwitch4D.Checked = false;
                this.tbrStrokesSwitch6.Checked = false;
                this.tbrStrokesSwitch9.Checked = false;
                this.tbrStrokesSwitch16.Checked = false;
                this.tbrStrokesSwitch25.Checked = false;
                this.tbrStrokesSwitch36.Checked = false;
                this.tbrStrokesSwitch49.Checked = false;
                this.tbrStrokesSwitch64.Checked = false;
                this.tbrStrokesSwitch3A.Checked = false;
                this.tbrStrokesSwitch3B.Checked = false;
                this.tbrStrokesSwitch7.Checked = false;
                this.tbrStrokesSwitch10.Checked = false;
                this.tbrStrokesSwitch13.Checked = false;

                // Still-picture save and print follow _JudgeImage only when the print category is
                // permitted. Without that permission, their enabled state is left as it was.
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRINT)) {
                    if (_JudgeImage) {
                        this.mnuStillPicturePreservation.Enabled = true;
                        this.tbrStillPicturePreservation.Enabled = true;
                        this.mnuPrint.Enabled = true;
                        this.tbrPrint.Enabled = true;
                    } else {
                        this.mnuStillPicturePreservation.Enabled = false;
                        this.tbrStillPicturePreservation.Enabled = false;
                        this.mnuPrint.Enabled = false;
                        this.tbrPrint.Enabled = false;
                    }
                }

                // Enhancement is enabled only in single mode, with a judge image and the
                // VisivilityEnhance option licensed. The split-mode branch always passes false.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisivilityEnhance))
                {
                    if (_JudgeImage)
                    {
                        this.ChangeEnhancementEnable(true, _areaMode);
                    }
                    else
                    {
                        this.ChangeEnhancementEnable(false, _areaMode);
                    }
                }
            }
            else
            {
                // 選択領域表示解除
                this.mnuStrokesSwitch1.Checked = false;
                // Split modes clear every check, disable still-picture save and print, hide the
                // input and speed controls, and turn SD play off and unchecked. The switch then
                // checks only the menu and toolbar entry for the requested mode. A mode without a
                // case leaves every entry unchecked.
                this.mnuStrokesSwitch4A.Checked = false;
                this.mnuStrokesSwitch4B.Checked = false;
                this.mnuStrokesSwitch4C.Checked = false;
                this.mnuStrokesSwitch4D.Checked = false;
                this.mnuStrokesSwitch6.Checked = false;
                this.mnuStrokesSwitch9.Checked = false;
                this.mnuStrokesSwitch16.Checked = false;
                this.mnuStrokesSwitch25.Checked = false;
                this.mnuStrokesSwitch36.Checked = false;
                this.mnuStrokesSwitch49.Checked = false;
                this.mnuStrokesSwitch64.Checked = false;
                this.mnuStrokesSwitch3A.Checked = false;
                this.mnuStrokesSwitch3B.Checked = false;
                this.mnuStrokesSwitch7.Checked = false;
                this.mnuStrokesSwitch10.Checked = false;
                this.mnuStrokesSwitch13.Checked = false;

                this.tbrStrokesSwitch1.Checked = false;
                this.tbrStrokesSwitch4A.Checked = false;
                this.tbrStrokesSwitch4B.Checked = false;
                this.tbrStrokesSwitch4C.Checked = false;
                this.tbrStrokesSwitch4D.Checked = false;
                this.tbrStrokesSwitch6.Checked = false;
                this.tbrStrokesSwitch9.Checked = false;
                this.tbrStrokesSwitch16.Checked = false;
                this.tbrStrokesSwitch25.Checked = false;
                this.tbrStrokesSwitch36.Checked = false;
                this.tbrStrokesSwitch49.Checked = false;
                this.tbrStrokesSwitch64.Checked = false;
                this.tbrStrokesSwitch3A.Checked = false;
                this.tbrStrokesSwitch3B.Checked = false;
                this.tbrStrokesSwitch7.Checked = false;
                this.tbrStrokesSwitch10.Checked = false;
                this.tbrStrokesSwitch13.Checked = false;

                this.mnuStillPicturePreservation.Enabled = false;
                this.tbrStillPicturePreservation.Enabled = false;

                this.mnuPrint.Enabled = false;
                this.tbrPrint.Enabled = false;

                this.picInputText.Visible = false;
                this.lblInputText.Visible = false;

                this.lblSpeedAdjust.Visible = false;
                this.picSpeedDown.Visible = false;
                this.picSpeedup.Visible = false;
                chkSdPlay.Enabled = false;
                chkSdPlay.Checked = false;

                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisivilityEnhance))
                {
                    this.ChangeEnhancementEnable(false, _areaMode);
                }

                switch (areaMode)
                {
                    case ImageAreaUC.AreaModeType.FourAMode:
                        this.mnuStrokesSwitch4A.Checked = true;
                        this.tbrStrokesSwitch4A.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.FourBMode:
                        this.mnuStrokesSwitch4B.Checked = true;
                        this.tbrStrokesSwitch4B.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.FourCMode:
                        this.mnuStrokesSwitch4C.Checked = true;
                        this.tbrStrokesSwitch4C.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.FourDMode:
                        this.mnuStrokesSwitch4D.Checked = true;
                        this.tbrStrokesSwitch4D.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.SixBMode:
                        this.mnuStrokesSwitch6.Checked = true;
                        this.tbrStrokesSwitch6.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.NineMode:
                        this.mnuStrokesSwitch9.Checked = true;
                        this.tbrStrokesSwitch9.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.SixteenMode:
                        this.mnuStrokesSwitch16.Checked = true;
                        this.tbrStrokesSwitch16.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        this.mnuStrokesSwitch25.Checked = true;
                        this.tbrStrokesSwitch25.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        this.mnuStrokesSwitch36.Checked = true;
                        this.tbrStrokesSwitch36.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.FortyNineMode:
                        this.mnuStrokesSwitch49.Checked = true;
                        this.tbrStrokesSwitch49.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                        this.mnuStrokesSwitch64.Checked = true;
                        this.tbrStrokesSwitch64.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.ThreeAMode:
                        this.mnuStrokesSwitch3A.Checked = true;
                        this.tbrStrokesSwitch3A.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.ThreeBMode:
                        this.mnuStrokesSwitch3B.Checked = true;
                        this.tbrStrokesSwitch3B.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.SevenMode:
                        this.mnuStrokesSwitch7.Checked = true;
                        this.tbrStrokesSwitch7.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.TenMode:
                        this.mnuStrokesSwitch10.Checked = true;
                        this.tbrStrokesSwitch10.Checked = true;
                        break;

                    case ImageAreaUC.AreaModeType.ThirteenMode:
                        this.mnuStrokesSwitch13.Checked = true;
                        this.tbrStrokesSwitch13.Checked = true;
                        break;

                    default:
                        break;
                }
            }

            // update variable ScreenCnt
            AreaModeToScreenCnt(areaMode);

            // CameraInfoにアクセスして、0以外のカメラが少なくとも１つ以上あった場合
            bool isFishEyeType = false;
            // The fisheye and PTZ flags stay false unless the camera-info command is OK and the
            // selected area has a camera. The fisheye flag comes from the catalog name and
            // version. The PTZ flag comes from the pan-tilt type for equipment type 0, or from the
            // wiper check for type 1, and other types leave it false. isPtzType later decides
            // between the wiper panel and the privacy-mode panel.
            bool isPtzType = false;
            CommandInfo commInfo;
            ICameraInfo mtd;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commInfo);

            if (commInfo != null && _areaInfo[_selectArea].imageInfo.cameraID != 0
                && commInfo.CommandStatus == CommandStatus.OK)
            {
                mtd = (ICameraInfo)commInfo.Command;
                OPE.CameraModel camera;
                mtd.GetCameraInfo(_areaInfo[_selectArea].imageInfo.cameraID, out camera);

                isFishEyeType= CapabilityInfoCommon.CheckFishEyeFunction(camera.DispCatalogName, camera.VersionNo);

                if (_areaInfo[_selectArea].imageInfo.equipmentType == 0)
                {
                    if (camera.PanTiltType == PAN_TILT_UNIT)
                    {
                        // PT(φ)
                        isPtzType = true;
                    }
                }
                else if (_areaInfo[_selectArea].imageInfo.equipmentType == 1)
                {
                    isPtzType = CapabilityInfoCommon.CheckWiperFunction(camera.DispCatalogName, camera.VersionNo);
                }
            }

            // カメラ制御ボタン
            // Judge Imageが取れいない場合は無効にする。
            if (_JudgeImage)
            {
                // The fisheye button needs all of these: a judge image, icon type ND400, NV200 or
                // FishEyeCamera, fisheye capability, distortion correction enabled for the
                // selected area, the control category permitted, and _pcMorCheckFlag off. Every
                // other case disables it.
                if ((this._areaInfo[this._selectArea].imageInfo.iconType == "ND400") ||
                    (this._areaInfo[this._selectArea].imageInfo.iconType == "NV200") ||
                    (this._areaInfo[this._selectArea].imageInfo.iconType == "FishEyeCamera"))
                {
                    if (isFishEyeType && GetSelectAreaDistortionCorrectionEnable() &&
                        PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
                        && !_pcMorCheckFlag)
                    {
                        this.tbrFishEye.Enabled = true;
                    }
                    else
                    {
                        this.tbrFishEye.Enabled = false;
                    }
                }
                else
                {
                    this.tbrFishEye.Enabled = false;
                }
            }
            else
            {
                this.tbrFishEye.Enabled = false;
            }
            // EV Mode
            if (AreaModeToScreenCnt(this._areaMode) <= ConstantManager.Instance.GetAsInt("EvModeScreenNumber")
                && _playState == ImageAreaUC.PlayStateType.Live)
            {
                // EV mode is offered only in the Live play state, and only when the screen count
                // for this._areaMode is at most the EvModeScreenNumber setting. A mode with a
                // screen count of 9 against a setting of 4 disables the menu.
                this.mnuEvMode.Enabled = true;
            }
            else
            {
                this.mnuEvMode.Enabled = false;
            }
            // While EV mode is checked, face frame, AVMD, print, still-picture save, enhancement
            // and fisheye are all disabled, even if earlier steps in this method enabled them.
            // These steps therefore have to stay after those earlier ones.
            if (mnuEvMode.Checked)
            {
                //EVモード中は顔枠表示⇒非活性
                //EVモード中はavmd⇒非活性
                this.mnuFaceFrame.Enabled = false;
                this.mnuAvmdInfo.Enabled = false;
                //印刷⇒非活性
                this.mnuPrint.Enabled = false;
                //静止画保存制御⇒非活性
                this.mnuStillPicturePreservation.Enabled = false;
                this.tbrStillPicturePreservation.Enabled = false;
                this.tbrPrint.Enabled = false;
                //鮮明化⇒非活性
                this.tbrVisibilityEnhancement.Enabled = false;
                //4VGARear魚眼制御 EVモード中は機能しないため。
                this.tbrFishEye.Enabled = false;

                // With the FourVga option, the fisheye crop info is written out through
                // ReadWriteFishEyeCropInfo whenever EV mode is checked.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FourVga))
                {
                    //4VGARearのレジストリ書き込み EVモード中は機能しないため。
                    ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_WRITE);
                }

                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisivilityEnhance))
                {
                    // The Closed handlers are detached before Close, so closing these forms here
                    // does not run VisibilityEnhancementSelectForm_Closed or
                    // VisibilityEnhancementForm_Closed. Each form is then disposed and its field
                    // set to null.
                    if (_ieSelectForm != null)
                    {
                        //鮮明化選択
                        _ieSelectForm.Closed -= new System.EventHandler(this.VisibilityEnhancementSelectForm_Closed);
                        _ieSelectForm.Close();
                        _ieSelectForm.Dispose();
                        _ieSelectForm = null;
                    }
                    if (_ieForm != null)
                    {
                        //鮮明化(設定値は初期画像の作成状態に関わらず表示させる)
                        _ieForm.Closed -= new System.EventHandler(this.VisibilityEnhancementForm_Closed);
                        _ieForm.Close();
                        _ieForm.Dispose();
                        _ieForm = null;
                    }
                }

                //SDインターンプリタ起動中の場合、SDインターンプリタを終了
                //CompensationValue, FrameCuttingValue, Iris を表示。
                if ((this.cameraControlPanelPage == 2) || (this.cameraControlPanelPage == 3))
                {
                    picMicReturn_MouseClick(null, null);
                }
            }
            else
            {
                //SD再生中は顔枠とAVMD情報を操作不可にしたくない
                if (!(_playState == ImageAreaUC.PlayStateType.PlaySD && _areaInfo[_selectArea].imageInfo.equipmentType == 1))
                {
                    // Outside EV mode, face frame and AVMD are enabled again, except during SD
                    // play on equipment type 1, where they keep whatever state they had.
                    this.mnuFaceFrame.Enabled = true;
                    this.mnuAvmdInfo.Enabled = true;
                }
            }
            //複数ターゲット枠ボタン制御
            this.tbrFiveCroppingArea.Enabled = false;
            //複数ターゲット枠ボタンボタンチェック状態解除
            this.tbrFiveCroppingArea.Checked = false;
            // 単一ターゲット枠ボタン制御
            this.tbrOneCroppingArea.Enabled = false;
            //単一ターゲット枠ボタンボタンチェック状態解除
            this.tbrOneCroppingArea.Checked = false;

            //補正値設定ボタン制御
            SetCompensationValueSettingEnable();

            // Both cropping-area buttons were disabled and unchecked just above on every call,
            // whatever the mode. The POS search monitor and MOR edit modes are switched off here
            // if they are showing.
            if (_isPOSSearchMonitorDisplay)
            {
                // POS SearchMonitor Mode ESC.
                SetPOSSearchMonitorMode(!_isPOSSearchMonitorDisplay);
            }

            if (this.pnlPcMorRectEdit.Visible)
            {
                // MOR Rect EditMonitor Mode ESC.
                SetMORRRectEditMonitorMode(false);
            }

            // A PTZ result shows the wiper panel and hides the privacy-mode panel. Otherwise the
            // wiper panel is hidden and privacy-mode visibility is left to SetPrivacyModeVisible.
            if (isPtzType)
            {
                this.pnlWiper.Visible = true;
                this.pnlPrivacyMode.Visible = false;
            }
            else
            {
                this.pnlWiper.Visible = false;
                //プライバシーモードの表示切替
                this.SetPrivacyModeVisible();
            }

            // NS800 start:カメラ制御パネル表示時にカメラ情報パネルiが更新されない不具合修正
            if (_flgFullScreenForm == false)
            {
                // The preset controls follow the main window's selected area, or in full-screen
                // mode the full-screen form's own selected area. If full-screen is flagged but
                // there is no form, the presets are left as they were.
                SetPresetControl(_areaInfo[_selectArea]);
            }
            else
            {
                if (_fullScreenForm != null)
                {
                    SetPresetControl(_fullScreenForm.AreaImageData[_fullScreenForm.SelectAreaNo]);
                }
            }
            // NS800 end:カメラ制御パネル表示時にカメラ情報パネルiが更新されない不具合修正
        }

        /// <summary>
        /// 機器情報を取得。
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器情報</returns>
        private int GetEquipmentType(int equipmentId)
        {
            // Returns -1 when the equipment-info command is not OK, the ID is 0, or the look-up
            // does not return 0, its success code. Types 0 and 1 are tested as real types
            // elsewhere, so -1 is the value for an unknown device.
            CommandInfo commInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commInfo);

            if (commInfo != null && commInfo.CommandStatus == CommandStatus.OK)
            {
                IEquipmentInfo mtd = (IEquipmentInfo)commInfo.Command;
                OPE.EquipmentModel data;

                if (equipmentId != 0
                    && mtd.GetEquipmentInfo(equipmentId, out data) == 0)
                {
                    return data.EquipmentType;
                }
            }
            return -1;
        }

        /// <summary>
        /// 機器情報を取得。
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器情報</returns>
        private string GetEquipmentName(int equipmentId)
        {
            // ID 0, a command that is not OK, or a failed look-up gives an empty string. Devices
            // with FourStreamMode other than 1 return EquipmentName.
            CommandInfo commInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commInfo);

            if (commInfo != null && commInfo.CommandStatus == CommandStatus.OK)
            {
                IEquipmentInfo mtd = (IEquipmentInfo)commInfo.Command;
                OPE.EquipmentModel data;

                if (equipmentId != 0
                    && mtd.GetEquipmentInfo(equipmentId, out data) == 0)
                {
                    //4台マルチ対応によりカメラ名称が異なるため、下記の通り修正
                    if (data.FourStreamMode == 1)
                    {
                        CommandInfo commInfoCamera;
                        PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commInfoCamera);
                        // As with the equipment query above, commInfoCamera is null-checked
                        // before use.
                        if (commInfoCamera != null && commInfoCamera.CommandStatus == CommandStatus.OK)
                        {
                            ICameraInfo mtdCamera = (ICameraInfo)commInfoCamera.Command;
                            Collection<OPE.CameraModel> cameraList = new Collection<OPE.CameraModel>();

                            // A four-stream device is named by the first camera in its list,
                            // through FourStreamChName, fetched with a second camera-info query.
                            // If that query or the list read fails, the method falls through to
                            // the empty string.
                            if (mtdCamera.GetCameraList(data.EquipmentId, out cameraList) == 0)
                            {
                                return cameraList[0].FourStreamChName;
                            }
                        }
                    }
                    else
                    {
                        return data.EquipmentName;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// カメラ情報の取得。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns></returns>
        private string GetCameraName(int cameraId)
        {
            // Returns an empty string for ID 0, a command that is not OK, or an unknown camera.
            // Callers such as the name label join it with the equipment name without a null check.
            CommandInfo commInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commInfo);

            if (commInfo != null && commInfo.CommandStatus == CommandStatus.OK)
            {
                ICameraInfo mtd = (ICameraInfo)commInfo.Command;
                OPE.CameraModel data;
                if (cameraId != 0
                    && mtd.GetCameraInfo(cameraId, out data) == 0)
                {
                    return data.CameraName;
                }
            }
            return "";
        }

        /// <summary>
        /// チャンネルIDを取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>チャンネルID</returns>
        private int GetCameraCh(int cameraId)
        {
            // Returns 0 for ID 0 or any failure. OneStrokePlay stores this value as the area's
            // channel.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainFormIP.GetCameraCh()");

            CommandInfo commInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commInfo);

            if (commInfo != null && commInfo.CommandStatus == CommandStatus.OK)
            {
                ICameraInfo mtd = (ICameraInfo)commInfo.Command;
                OPE.CameraModel data;

                if (cameraId != 0
                    && mtd.GetCameraInfo(cameraId, out data) == 0)
                {
                    return data.ChannelId;
                }
            }
            return 0;
        }

        /// <summary>
        /// 機器IDの取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>機器ID</returns>
        private int GetEquipmentID(int cameraId)
        {
            // Returns the ID of the equipment the camera belongs to, or 0 when the camera ID is 0,
            // the command is not OK, or the look-up fails.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LiveMainFormIP.GetCameraCh()");

            CommandInfo commInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commInfo);

            if (commInfo != null && commInfo.CommandStatus == CommandStatus.OK)
            {
                ICameraInfo mtd = (ICameraInfo)commInfo.Command;
                OPE.CameraModel data;

                if (cameraId != 0
                    && mtd.GetCameraInfo(cameraId, out data) == 0)
                {
                    return data.EquipmentId;
                }
            }
            return 0;
        }

        /// <summary>
        /// 4台マルチモードを取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>4台マルチモード</returns>
        private Lorvolin.Bus.Asx.Logic.Equipments.FourStreamModeType GetCameraFourStreamMode(int cameraId)
        {
            // Returns None for ID 0 or any failure. Otherwise the stored integer is cast straight
            // to FourStreamModeType.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainForm.GetCameraFourStreamMode()");

            CommandInfo commInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commInfo);

            if (commInfo != null && commInfo.CommandStatus == CommandStatus.OK)
            {
                ICameraInfo mtd = (ICameraInfo)commInfo.Command;
                OPE.CameraModel data;

                if (cameraId != 0
                    && mtd.GetCameraInfo(cameraId, out data) == 0)
                {
                    return (Lorvolin.Bus.Asx.Logic.Equipments.FourStreamModeType)data.FourStreamMode;
                }
            }
            return Lorvolin.Bus.Asx.Logic.Equipments.FourStreamModeType.None;
        }

        /// <summary>
        /// Returns the whole camera model, or null for ID 0, a command that is not OK, or a failed
        /// look-up, so callers must check for null before use.
        /// </summary>
        private OPE.CameraModel GetCameraInfo(int cameraId)
        {
            CommandInfo commInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commInfo);

            if (commInfo != null && commInfo.CommandStatus == CommandStatus.OK)
            {
                ICameraInfo mtd = (ICameraInfo)commInfo.Command;
                OPE.CameraModel data;
                if (cameraId != 0
                    && mtd.GetCameraInfo(cameraId, out data) == 0)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// アプリケーション情報の要求 受信時処理
        /// </summary>
        private void GetStatus()
        {
            // Builds seven comma-separated fields: the area mode as an integer; 1 or 0 for a
            // download in progress (download form flag, POS download form or CheckDownloadState);
            // 1 or 0 for the control panel check; 1 or 0 for live audio; the sound state; _volume;
            // and _volume2317, with no trailing comma. Mode 1, no download, panel checked, audio
            // on, state 0 and volumes 5 and 7 give "1,0,1,1,0,5,7".
            string messageString = "";

            // モード
            messageString = messageString + ((int)(this._areaMode)).ToString() + ",";

            // システム環境設定画面
            if (this._flgDownloadForm || IsDownloadingFormForPos() || CheckDownloadState())
            {
                messageString = messageString + "1,";
            }
            else
            {
                messageString = messageString + "0,";
            }

            // ControlPanel
            if (this.mnuControlPanel.Checked)
            {
                messageString = messageString + "1,";
            }
            else
            {
                messageString = messageString + "0,";
            }

            // サウンド出力ON/OFF
            if (SettingData.Instance.AudioLivePlay)
            {
                messageString = messageString + "1,";
            }
            else
            {
                messageString = messageString + "0,";
            }

            // ミュートサウンド
            messageString = messageString + ((int)(this._soundState)).ToString() + ",";

            // ポータブルサウンド
            messageString = messageString + (this._volume).ToString() + ",";

            // 2317サウンド
            messageString = messageString + this._volume2317.ToString();

            allIP_SendMessageString(WMP_GET_STATUS, messageString);
        }

        private void tmrExpiration_Tick(object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "tmrExpiration_Tick() Start");

            try
            {
                // The timer is stopped for the length of the tick and restarted at the end only
                // when the form is not closing. If an exception occurs, it is rethrown with the
                // timer left off and the End log skipped.
                tmrExpiration.Enabled = false;

                // ライセンス登録メッセージの定期表示
                if (ConstantManager.Edition == ConstantManager.EditionType.DEMO)
                {
                    // In the DEMO edition the registration popup shows when
                    // DispLicenceRegistMessageEnable is absent or 1, and the elapsed time since
                    // the last popup is at least _dispLicenceRegistMessageInterval hours or
                    // negative because the clock went back. With an interval of 24 and the last
                    // popup 25 hours ago, it shows and the stamp resets to now.
                    if (!ConstantManager.Instance.CheckKey("DispLicenceRegistMessageEnable")
                        || ConstantManager.Instance.GetAsInt("DispLicenceRegistMessageEnable") == 1
                        )
                    {
                        TimeSpan ts = DateTime.Now - _dispLicenceRegistMessageTime ;
                        if (ts.TotalHours >= _dispLicenceRegistMessageInterval || ts.TotalHours < 0)
                        {
                            AsDateTime tStamp = new AsDateTime(DateTime.Now);
                            ShowPopUpAlarmMessage(0, 0, string.Empty, string.Empty, string.Empty, tStamp, 3, _dispPopupMessageCount);
                            _dispLicenceRegistMessageTime = DateTime.Now;
                        }
                    }
                }

                // Retrieve the main license (always once because it is only one)
                bool MainExpiredFlg = false;
                // The main license counts as expired only in the DEMO edition, when its
                // registration period check fails, the current time is before the license
                // StartDate, or the current time is before _expiredProcessingTime, meaning the
                // clock was set back since the previous tick.
                RegistKeyInfoMain registKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
                if (ConstantManager.Edition == ConstantManager.EditionType.DEMO)
                {
                    int code = 0;

                    if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(registKeyInfoMain.RegistrationDate, ref code))
                    {
                        MainExpiredFlg = true;
                    }

                    else if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                    {
                        MainExpiredFlg = true;
                    }
                    else if (DateTime.Now < _expiredProcessingTime)
                    {
                        // 時刻が前回処理時刻より戻されている
                        MainExpiredFlg = true;
                    }
                }

                #region オプションライセンスチェック
                List<RegistKeyInfoOption> registKeyOptionList = LicenceKeyManage.Instance.RegistKeyInfoOption;

                // Options are checked in every edition. Each registered option in OptionList with
                // Category 2 goes through the same three checks and sets the same flag, so an
                // expired option closes the form just as the main license does. An option with
                // Function 2 that fails its period check also runs LiveMonitorMaxCompensation.
                for (int iOption = 0; iOption < registKeyOptionList.Count; iOption++)
                {
                    if (ConstantManager.OptionList.Contains((LicenceKeyManage.OptionFunction)registKeyOptionList[iOption].Function) &&
                        registKeyOptionList[iOption].Category == 2 )
                    {

                        int code = 0;

                        if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(registKeyOptionList[iOption].RegistrationDate, ref code))
                        {
                            MainExpiredFlg = true;
                            if (registKeyOptionList[iOption].Function == 2)
                            {
                                MaxMonitorSetting maxMonitorSetting = new MaxMonitorSetting();
                                maxMonitorSetting.LiveMonitorMaxCompensation();
                            }
                        }

                        else if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                        {
                            MainExpiredFlg = true;
                        }

                        else if (DateTime.Now < _expiredProcessingTime)
                        {
                            // 時刻が前回処理時刻より戻されている
                            MainExpiredFlg = true;
                           
                        }

                    }
                }
                #endregion

                // The processing time is stamped after all checks, so the next tick compares the
                // clock against this tick's time.
                _expiredProcessingTime = DateTime.Now;


                // Expiry in full-screen state closes the form with no message. Otherwise an expiry
                // shows the three-line localized message and then closes. _frmClosingFlg is raised
                // before Close in both cases.
                if (_expiredStateForFullScreen == true)
                {
                    // 試用期間終了時のフルスクリーン表示
                    _frmClosingFlg = true;
                    this.Close();
                }
                else if (MainExpiredFlg)
                {
                    MessageBox.Show(
                        this,
                        _mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR1") + Environment.NewLine + _mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR2") + Environment.NewLine + _mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR3"),
                        _mainRM.GetString("TIM_MSG_CAPTION_DEMO_EXPIRED"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        0);

                    _frmClosingFlg = true;
                    this.Close();
                }
                else
                {
                    this.tmrExpiration.Enabled = true;
                }
            }
            catch
            {
                throw;
            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "tmrExpiration_Tick() End");
        }

        private void tmrFullScreenHide_Tick(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "tmrFullScreenHide_Tick() Start");

            try
            {
                // Runs as a one-shot: the timer disables itself first, so the full-screen form is
                // hidden once per start. With no form, the tick only stops the timer.
                tmrFullScreenHide.Enabled = false;
                
                if (null != this._fullScreenForm)
                {
                    this._fullScreenForm.Hide();
                }
            }
            catch
            {
                throw;
            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "tmrFullScreenHide_Tick() End");
        }

        /// <summary>
        /// AlarmByAECtrl_4K.cs からの参照元：BindAlarmEvent()
        /// Command="E_NEW_ALARM_COME"で受信通知されたとき(メインでアラーム受信イベントを登録したとき)
        /// 受信通知：1)Command="E_NEW_ALARM_COME" 対象データ：”No”
        ///           テーブル：each_equipment(指定した装置の指定したカメラID)の
        ///           割込みタイプ”INTERRUPT_TYPE”が1(注目イベント割込み)の時、
        ///           そのイベント名称”EVENT_NAME”を使用して、
        ///           alarmテーブルから最新の１行の”No”を引いて通知する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AlarmEventHandler(object sender, AlarmEventArgs e)
        {
            // A null argument skips all alarm work but still counts toward the repaint at the end
            // of this handler.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AlarmEventHandler start:" + System.Environment.TickCount);
            if (null != e)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AlarmEventHandler EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", message=" + e.Message);
                // External device linkage runs first, before the window is restored or any display
                // work, and regardless of AlarmDispFlag. A minimized window is restored to
                // _mainFormWindowState.
                ExDeviceLinkage(e);
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = this._mainFormWindowState;
                }
                if (SettingData.Instance.SystemSettingData.AlarmDispFlag)
                {
                    // The alarm log is reloaded in update mode only when its category is permitted
                    // and the last opened time-panel row is 6.
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG) &&
                        6 == this._lastTimePanelOpenRowNo)
                    {
                        GetAlarmLogInfo(true);
                    }

                    // 地図移動
                    if (SetAlarmMapCameraIcon != null)
                    {
                        // If a map icon handler is attached, it is called directly. Otherwise,
                        // when auto map monitor is 1 and the camera is in _mapIconCameraList, the
                        // map form is opened through its menu handler and the handler is called
                        // after that.
                        SetAlarmMapCameraIcon(e.CameraId, e.Map);
                    }
                    else
                    {
                        if (_alaramAutoMapMonitor == 1)
                        {
                            if (_mapIconCameraList.Contains(e.CameraId))
                            {
                                mnuMapForm_Click(this, null);
                                SetAlarmMapCameraIcon(e.CameraId, e.Map);
                            }
                        }
                    }

                    // AF表示
                    if (e.FMAlarmData != null)
                    {
                        AutoFSMonitorShow(e.EquipmentId, e.CameraId, e.Date.Gmt, e.FMAlarmData.DctPath);
                    }

                    // For face-search alarms only the text before the first comma is kept, so
                    // "<face-search text>,extra" becomes "<face-search text>". e.Message itself is
                    // changed, so the popup and the sound-file look-up below both see the
                    // shortened text.
                    if (e.Message.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg) &&
                        e.Message.Contains(","))
                    {
                        e.Message = e.Message.Split(',')[0];
                    }
                    string equipmentName = GetEquipmentName(e.EquipmentId);
                    string cameraName = "";
                    string ip = "";

                    CommandInfo commandInfo;
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
                    // Camera name and IP stay empty when the camera-info command is not NORMAL,
                    // the camera ID is 0, or the look-up fails. _alarmCameraInfo is replaced only
                    // on success, so in those cases it still holds the camera from an earlier
                    // alarm.
                    if (null != commandInfo && CommandStatus.NORMAL == commandInfo.CommandStatus)
                    {
                        ICameraInfo cameraCommand = (ICameraInfo)commandInfo.Command;
                        CameraModel model;
                        if ((0 != e.CameraId) && (0 == cameraCommand.GetCameraInfo(e.CameraId, out model)))
                        {
                            // ポップアップ画面のボタン動作用にカメラ情報を保管しておく
                            _alarmCameraInfo = model;
                            cameraName = model.CameraName;
                            ip = model.IPAddress;
                        }
                    }

                    // ポップアップ画面がフルスクリーンであり、フルスクリーン表示中の場合は、フルスクリーンのメッセージ描画は行わない
                    // その代わり、フルスクリーンで通常のポップアップを表示していることを記憶しておく(フルスクリーンが解除になった場合は、ポップアップを追加で表示する）
                    _fullScreenPopupMessageFlg = false;

                    // Alarm popups use kind 0. The hardware-error handlers use kind 1, and
                    // tmrExpiration_Tick uses kind 3 for the license message.
                    if (e.Popup)
                    {
                        this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, e.Message, e.Date, 0, _dispPopupMessageCount, ip, e.Picout, e.IsFourStreamMatch, e.FMAlarmData);
                    }
                }

                // The buzzer sounds for popup alarms even when AlarmDispFlag is off. A sound file
                // from ExDeviceBuzzer takes precedence; if it returns null, the file configured
                // for the message is used.
                if (e.Popup)
                {
                    string soundFile = ExDeviceBuzzer(e);
                    if (soundFile == null)
                    {
                        soundFile = SettingData.Instance.GetSoundFile(e.Message);
                    }
                    this.SoundBuzzer(0, soundFile);
                }
            }

            // アラーム受信に伴うメイン画面の更新回数指定
            if (0 < _numberOfUpdateMainPerAlarmReceived)
            {
                // After every _numberOfUpdateMainPerAlarmReceived alarms, the form repaints
                // synchronously with Update and the count restarts. With 3, the third, sixth and
                // later multiples repaint. A value of zero or less turns this off.
                if (++_countOfUpdateMainPerAlarmReceived >= _numberOfUpdateMainPerAlarmReceived)
                {
                    this.Update();
                    _countOfUpdateMainPerAlarmReceived = 0;
                }
            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AlarmEventHandler end:" + System.Environment.TickCount);
        }

        public void HardwareErrorEventHandler(HardwareErrorEventArgs e, HardwareErrorEventArgs.CameraConnectionState cameraState)
        {
            // The connection state arrives separately from the event data. A minimized window is
            // restored. If TroubleDispFlag is set, the trouble list is reloaded in update mode
            // when row 7 is open and the category is permitted, and a kind-1 popup is shown.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() Start");
            if (null != e)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", message=" + e.Message);
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = this._mainFormWindowState;
                }

                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) &&
                        7 == this._lastTimePanelOpenRowNo)
                    {
                        GetTroubleNoticeInfo(true);
                    }

                    string equipmentName = GetEquipmentName(e.EquipmentId);

                    string cameraName = GetCameraName(e.CameraId);

                    // ポップアップ画面がフルスクリーンであり、フルスクリーン表示中の場合は、フルスクリーンのメッセージ描画は行わない
                    // その代わり、フルスクリーンで通常のポップアップを表示していることを記憶しておく(フルスクリーンが解除になった場合は、ポップアップを追加で表示する）
                    _fullScreenPopupMessageFlg = false;

                    string message;
                    // Errors from an FM server equipment ID are turned into text by
                    // ConvertErrorIDToErrorInfo; others use the raw message. The invalid-sound mic
                    // error is then replaced by its localized popup string, overriding either
                    // result.
                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId))
                    {
                        message = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }
                    else
                    {
                        message = e.Message;
                    }
                    if (e.Message == "NW_LOG_NETWORK_MIC_INVALID_SOUND")
                    {
                        message = _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_INVALID_SOUND");
                    }                    

                    this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, message, e.Date, 1, _dispPopupMessageCount);
                }
                // The hardware buzzer sounds, as kind 1 with no file, on every error, even when
                // TroubleDispFlag is off.
                this.SoundBuzzer(1, null);
                // Unless the state is NON, the camera icon is updated in the equipment,
                // search-recorder and download trees and in the POS search monitor.
                if (cameraState != HardwareErrorEventArgs.CameraConnectionState.NON)
                {
                    SetCameraIcon(cameraState, e.EquipmentId, e.CameraId, this.tvwEquipments);
                    SetCameraIcon(cameraState, e.EquipmentId, e.CameraId, this.tvwSearchRecorder);
                    SetCameraIcon(cameraState, e.EquipmentId, e.CameraId, this.tvwDownload);

                    SetCameraIconForPOSSearchMonitor(e.CameraState, e.EquipmentId, e.CameraId);
                }

            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() End");
        }

        /// <summary>
        /// Works like HardwareErrorEventHandler with two differences: the connection state comes
        /// from e.CameraState, and there is no special case for the mic invalid-sound message. The
        /// list refresh, kind-1 popup, buzzer and icon updates follow the same steps.
        /// </summary>
        public void HardwareErrorEvent2Handler(object sender, HardwareErrorEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() Start");
            if (null != e)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", message=" + e.Message);
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = this._mainFormWindowState;
                }

                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) &&
                        7 == this._lastTimePanelOpenRowNo)
                    {
                        GetTroubleNoticeInfo(true);
                    }

                    string equipmentName = GetEquipmentName(e.EquipmentId);

                    string cameraName = GetCameraName(e.CameraId);

                    // ポップアップ画面がフルスクリーンであり、フルスクリーン表示中の場合は、フルスクリーンのメッセージ描画は行わない
                    // その代わり、フルスクリーンで通常のポップアップを表示していることを記憶しておく(フルスクリーンが解除になった場合は、ポップアップを追加で表示する）
                    _fullScreenPopupMessageFlg = false;

                    string message;
                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId))
                    {
                        message = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }
                    else
                    {
                        message = e.Message;
                    }
                    

                    this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, message, e.Date, 1, _dispPopupMessageCount);
                }
                this.SoundBuzzer(1, null);
                if (e.CameraState != HardwareErrorEventArgs.CameraConnectionState.NON)
                {
                    SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId, this.tvwEquipments);
                    SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId, this.tvwSearchRecorder);
                    SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId, this.tvwDownload);

                    SetCameraIconForPOSSearchMonitor(e.CameraState, e.EquipmentId, e.CameraId);
                }

            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() End");
        }
    }
}
