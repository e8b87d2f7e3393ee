/*
 * Shows network-fault notices and drives one-stroke (single-area) playback for the main form.
 * Network error log entries are fetched through a PermissionController command and written to
 * lvwNwAlarmNotice, either as a full reload or as an incremental insert. The incremental path
 * relies on _latestLogDate, which carries the newest search time from one call to the next, and on
 * _lvwRemoveItems, which tracks row age so the oldest row can be evicted at the display limit.
 * Both playback methods rebuild the 64-entry _areaInfo array around one camera in area 0. They
 * then send the serialized layout under m_MutexMessage and follow it with a comma-separated
 * play-time string.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Resources;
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
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP {
	public partial class MainForm_4K : Form {

		#region 回線故障　Communication fault
		//--------------------------回線故障　Communication fault----------------------//

		private void lvwTroubleNotice_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The sorter is shared by both notice lists, so its column count is reset on every
			// click. SortColumn is first pointed one past the column count and Column holds the
			// clicked column for the first Sort. Clicking column 0 sorts a second time with
			// SortColumn at the column count.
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
			// SortColumn is left at the clicked column after sorting, and the sorter stays
			// attached to the list, so later comparisons see this value.
			this._itemSorter.SortColumn = e.Column;
		}

		/// <summary>
		/// A null event argument is accepted like a left click, so the handler can also be called
		/// directly with null. The click is written to the operation log before the buzzer is
		/// stopped.
		/// </summary>
		private void picTroubleNoticeBuzzerStop_MouseClick(object sender, MouseEventArgs e)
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
		/// ネットワークエラーログを取得する。
		/// </summary>
		/// <param name="alarmUpdateFlg">アラームの更新かどうか</param>
		private void GetNwAlarmNoticeInfo(bool alarmUpdateFlg)
		{
			CommandInfo commandInfo;
			// Nothing happens unless the command can be obtained and its status is Success; a
			// failed query is silently skipped.
			PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORKERRORLOG, null, out commandInfo);

			if (commandInfo != null && commandInfo.CommandStatus.Equals(CommandStatus.Success))
			{
				INetworkErrorLog INetworkErrorLog = (INetworkErrorLog)commandInfo.Command;

				// ネットワークエラーログ情報
				Collection<LogInfoModel> nwAlarmNoticeInfoModels = new Collection<LogInfoModel>();

				if (alarmUpdateFlg)
				{
					// This is the incremental path: it queries only from _latestLogDate, set by
					// the previous SetNwAlarmNoticeInfo call, up to now. Rows already on screen
					// and _lvwRemoveItems are kept.
					if (INetworkErrorLog.GetNetworkErrorLog(false, this._latestLogDate, DateTime.Now, out nwAlarmNoticeInfoModels) == (int)DBConstant.DBReturnCode.Success)
					{
						SetNwAlarmNoticeInfo(nwAlarmNoticeInfoModels, alarmUpdateFlg);
					}
				}
				else
				{
					// リストボックスの値を消す
					this.lvwNwAlarmNotice.Items.Clear();
					// _lvwRemoveItems is cleared together with the list because it must hold
					// exactly the displayed rows, in age order, for eviction to remove the right
					// row.
					this._lvwRemoveItems.Clear();
					// This is the full-reload path: the overload without dates is used after both
					// the list and the tracking list have been emptied.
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
			// BeginUpdate is called only for a full reload and is paired with the EndUpdate at the
			// end. Incremental updates therefore redraw row by row.
			if (!alarmUpdateFlg)
			{
				this.lvwNwAlarmNotice.BeginUpdate();
			}

			// index counts rows inserted at the top during this call, and each new row goes below
			// the ones already inserted. firstFlg marks the first entry of the collection.
			int index = 0;
			bool firstFlg = true;

			foreach (LogInfoModel logInfo in nwAlarmNoticeInfoModels)
			{

				// Sort解除
				lvwNwAlarmNotice.ListViewItemSorter = null;

				//最新のログの検索日時を取得
				if (firstFlg == true)
				{
					// The first entry's SearchDateTime becomes the start of the next incremental
					// query, so the collection is expected newest first. An empty collection
					// leaves _latestLogDate unchanged.
					_latestLogDate = logInfo.SearchDateTime;
					firstFlg = false;
				}

				AsDateTime datetime = new AsDateTime(logInfo.OutbreakTime, logInfo.TimeZone, logInfo.SummerTimeFlag);

				String timeString = _asDateformatter.FormatDateTime(datetime, "/", ":");
				// Six values are stored: time, localized contents, equipment and camera names, a
				// SORT_DATE_FORMAT date and LogSeq. The duplicate check reads LogSeq back from
				// SubItems[Columns.Count + 1], and the column-click sort uses the positions around
				// it.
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
						// index only exceeds the tracked count after evictions at the limit have
						// kept _lvwRemoveItems from growing. From then on the remaining entries
						// are dropped.
						break;
					}

					bool addFlg = true;

					// LOG_SEQをキーに重複チェックを行う
					foreach (ListViewItem item in this.lvwNwAlarmNotice.Items)
					{
						// Every displayed row is compared and the loop does not stop early. Any
						// match on LogSeq text keeps the entry out.
						if (item.SubItems[lvwNwAlarmNotice.Columns.Count + 1].Text == logInfo.LogSeq.ToString(System.Globalization.CultureInfo.CurrentCulture))
						{
							addFlg = false;
						}
					}

					if (addFlg)
					{
						// Keeps _lvwRemoveItems ordered oldest first. Example: with [a, b] and new
						// entries n1 then n2 (newest first), n1 goes to 2−0=2 giving [a, b, n1],
						// and n2 goes to 3−1=2 giving [a, b, n2, n1]. Meanwhile the list shows n1
						// at row 0 and n2 at row 1.
						_lvwRemoveItems.Insert(_lvwRemoveItems.Count - index, nwAlarmNoticeList);

						this.lvwNwAlarmNotice.Items.Insert(index, nwAlarmNoticeList);
						index++;

						//行数が設定した最大表示行数を超える場合、古い行から削除して行く
						if (_maxDispNetworkErrorLog < this.lvwNwAlarmNotice.Items.Count + 1)
						{
							// Eviction happens once Items.Count reaches _maxDispNetworkErrorLog.
							// Index 0 of _lvwRemoveItems is the oldest tracked row, and it is
							// removed from both collections.
							this.lvwNwAlarmNotice.Items.Remove(_lvwRemoveItems[0]);
							_lvwRemoveItems.RemoveAt(0);
						}
					}
				}
				else
				{
					// On a full reload the list is appended in input order, newest at the top.
					// Inserting each row at index 0 of _lvwRemoveItems reverses that, so the
					// tracking list ends oldest first.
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

					// A width of -2 makes the ListView size each column to fit its contents and
					// header.
					col.Width = -2;
				}

				this.lvwNwAlarmNotice.EndUpdate();
			}
		}

		/// <summary>
		/// Same two-step sort as the trouble list. Here subitem Columns.Count holds the
		/// SORT_DATE_FORMAT date and Columns.Count + 1 holds LogSeq, as written by
		/// SetNwAlarmNoticeInfo.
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
		/// Same behaviour as the trouble-notice buzzer button: a null event or a left click logs
		/// the operation, then stops the buzzer.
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

		#endregion

		#region 1Pメイン表示エリアイベント 1PMainViewAreaEvent

		/// <summary>
		/// １Ｐメイン表示エリアのエリアをクリックした場合<br />
		/// [ImageAreaUC.AreaClickHandler]
		/// </summary>
		private void imageArea_AreaClick() {
			// The label is built from the newly selected area's equipment and camera IDs, joined
			// by a space.
			this.lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " +
											GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);

			// Clearイベント管理部
			_cu950ControllerEventManager.Clear();

			// Status is refetched only when continuous play is off.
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
			// The layout change is applied first, so the status query and label refresh that
			// follow see the new area arrangement.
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
		/// CmnImageAreaのOpeningイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmnImageArea_Opening(object sender, CancelEventArgs e)
		{
		}

		#endregion

		#region 1Pメイン表示エリア関連 1PMainViewArea

		/// <summary>
		///	mutexを捕獲する<br />
		///	[WaitMutex]
		/// </summary>
		/// <param name="mutex"></param>
		/// <param name="timeout"></param>
		/// <returns>true:取得成功,false:取得失敗</returns>
		private bool WaitMutex(Mutex mutex, int timeout)
		{
			// Returns false on timeout, and callers passing Timeout.Infinite wait without limit.
			// The result is not checked by the playback methods in this file.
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
			try
			{
                // A null mutex is ignored. Only AbandonedMutexException is caught; any other
                // exception from ReleaseMutex reaches the caller.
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
		#endregion

		#region ワンストローク再生 OneStrokePlay

		/// <summary>
		/// 画像エリアをクリアする<br/>
		/// [ClearImageArea]
		/// </summary>
		private void ClearImageArea()
		{

			// クリアメッセージ発行 ---------------------
			allIP_SendMessage(WM_MAIN_P_IMAGEAREA_CLEAR, 0, System.IntPtr.Zero);

			// ------------------------------------------

			/**	情報配列を初期化 **/
			for (int i = 0; i < 64; i++) {
				// All 64 entries are reset, including size and position, which the playback
				// methods leave untouched when they rebuild the array.
				_areaInfo[i].width = 0;
				_areaInfo[i].height = 0;
				_areaInfo[i].locationX = 0;
				_areaInfo[i].locationY = 0;
				_areaInfo[i].imageInfo.equipmentID = 0;
				_areaInfo[i].imageInfo.equipmentName = "";
				_areaInfo[i].imageInfo.equipmentType = 0;
				_areaInfo[i].imageInfo.cameraID = 0;
				_areaInfo[i].imageInfo.cameraCH = 0;
				_areaInfo[i].imageInfo.cameraName = "";
				_areaInfo[i].imageInfo.type = "";
				_areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
				_areaInfo[i].imageInfo.iconType = "";
				_areaInfo[i].imageInfo.getTarget = 0;
			}
			// 画像数変更時の表示位置処理を行うため、再度 `imageArea_AreaModeChange` を呼ぶ
			imageArea_AreaModeChange(_areaMode);
			
			// Returning to live mode re-enables the layout switches. The timeline is then reloaded
			// from one day before DisplayDate up to one second before two days after it: for
			// DisplayDate at midnight, that is the previous midnight through 23:59:59 of the next
			// day.
			SetDisplaySdPlayMode(SdSearchStatus.Live);

			// 再生後に最新の時間情報を取得する
			StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
		}

		/// <summary>
		/// リスト　検索メニューより、連続再生を開始<br/>
		/// [OneStrokePlay]
		/// </summary>
		private void OneStrokePlay(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, int sdStream) {
			// The whole method runs only when the play category is permitted; otherwise the call
			// does nothing.
			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
			{
				// DisposeDataMode stays true for the whole switch and is set back to false at the
				// end.
				_cu950ControllerEventManager.DisposeDataMode = true;

				// タイマを止める
				StopControlTimer();

				// Update the audio group ID.
				allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
				// Update the cropping group ID.
				allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
				// Both group IDs are reset to "0" on all panels, and the cached _lastGroupID is
				// matched to that value.
				this._lastGroupID = 0;

				// On camera control panel pages 2 and 3 the audio monitor is stopped by invoking
				// its return handler with null arguments.
				if (cameraControlPanelPage == 2 || cameraControlPanelPage == 3)
				{
					// 音声モニター停止
					picMicReturn_MouseClick(null, null);
				}

				// sdSearchStatus perform sd mode detection if SD
				if (sdSearchStatus == SdSearchStatus.SD) {
					// SD playback disables all split-layout switches, and any other status
					// re-enables them.
					SetDisplaySdPlayMode(SdSearchStatus.SD);
				}else {
					SetDisplaySdPlayMode(SdSearchStatus.Live);
				}

				// 選択エリアの設定
				this._selectArea = 0;
				// Area 0 is selected before the Edge SD check below. That check therefore reads
				// area 0's previous equipment type, because the array is rebuilt only afterwards.
				this._areaMode = ImageAreaUC.AreaModeType.OneMode;

				// EDGE機器のSD再生中の場合
				if (this._playState == ImageAreaUC.PlayStateType.PlaySD && this._areaInfo[this._selectArea].imageInfo.equipmentType == ((int)ImageAreaUC.EquipmentType.Edge))
				{
					// SD再生制御メッセージを送る
					allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING_CONTROL, EdgeCommonManager.Instance.GetCameraSDPlayControlMessage(this._selectArea, EdgeCommonManager.CameraSDPalyModeType.Play, -1, -1, null));
				}
					// 画像エリア情報配列を再作成
					for (int i = 0; i < 64; i++)
					{
						// Only area 0 receives the requested camera and the other 63 entries are
						// emptied, matching the forced single-area mode.
						if (i == this._selectArea)
						{
							// A Camera is created for the lookup and disposed after the entry is
							// filled.
							Camera camera = new Camera();
							CameraModel cameraModel = null;
							this._areaInfo[i].imageInfo.equipmentID = imageInfo.equipmentID;
							this._areaInfo[i].imageInfo.equipmentName = GetEquipmentName(imageInfo.equipmentID);
							this._areaInfo[i].imageInfo.equipmentType = GetEquipmentType(imageInfo.equipmentID);
							this._areaInfo[i].imageInfo.cameraID = imageInfo.cameraID;
							// Channel and names are looked up from the IDs rather than copied from
							// imageInfo. The play-time string below still uses imageInfo.cameraCH.
							this._areaInfo[i].imageInfo.cameraCH = GetCameraCh(imageInfo.cameraID);
							this._areaInfo[i].imageInfo.cameraName = GetCameraName(imageInfo.cameraID);
							this._areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;
							this._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
							this._areaInfo[i].imageInfo.getTarget = 0;
							// With equipment ID 0, no icon type or camera lookup is made.
							// getTarget also stays 0 whenever GetCameraInfo does not succeed.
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
							// Only image information is cleared for the other areas; width, height
							// and location keep their current values.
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
					// The message is the 64 per-area strings followed by the markers
					// "AreaMode:<mode number>:AreaMode" and "SelectArea:0:SelectArea".
					for (int i = 0; i < 64; i++)
					{
						message += imageInfoToString(i, _areaInfo);
					}

					// エリアモードを見る
					message += "AreaMode:";		message += ((int)(this._areaMode)).ToString();		message += ":AreaMode";

					// 選択エリアを見る
					message += "SelectArea:"; 	message += (this._selectArea).ToString();			message += ":SelectArea";

					// 画像表示OFFのメッセージ送信
					allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, System.IntPtr.Zero);

					// The resize happens after images are switched off and before the new layout
					// is sent.
					liveMainFormIP_resize();

					// The stop-all and image-info messages are sent while holding m_MutexMessage,
					// so they go out as a pair.
					WaitMutex(m_MutexMessage, Timeout.Infinite);

					allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, System.IntPtr.Zero);

					allIP_SendMessageString(WMP_IMAGE_INFO_SET, message);
					
					ReleaseMutex(m_MutexMessage);


					// 再生時刻をString化
					string strPlayTime = "";
					// The play-time string holds thirteen comma-separated fields in this order:
					// equipment ID, channel, camera ID, then year, month, day, hour, minute,
					// second and millisecond of playTime.Gmt. These are followed by the time zone,
					// 1 or 0 for summer time, and the numeric SdSearchStatus.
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

					// Non-Edge equipment gets the thirteen-field search-play message. Edge
					// equipment gets fifteen fields through the Edge recording message instead.
					if (imageInfo.equipmentType != (int)ImageAreaUC.EquipmentType.Edge) {
				// 再生開始
						allIP_SendMessageString(WMP_MAIN_P_SEARCH_PLAY, strPlayTime);
					}
					else
					{
						// The stream is stored so it is known for later SD control while this
						// playback runs.
						this._playSDStream = sdStream;
						// SD配信モードを付加する
						strPlayTime += ","; strPlayTime += sdStream.ToString();
						// SD配信開始位置情報('0':配信先頭、'1':再生基準時刻)
						strPlayTime += ','; strPlayTime += this._sdDstType.ToString();
						allIP_SendMessageString(WMP_MAIN_P_EDGE_RECORDING, strPlayTime);

						// SD再生検索、エッジ顔枠表示機能、移動物体枠表示機能は選択不可にする
						// (再生モードではサービスが使用できないため)
						mnuFaceFrame.Enabled = false;
						// The face frame and moving-object frame menus stay disabled after SD
						// playback starts.
						mnuAvmdInfo.Enabled = false;
					}

					// Images are switched back on only after the play request has been sent.
					allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, System.IntPtr.Zero);

					// 再生モードをセットする
					if (sdSearchStatus.Equals(SdSearchStatus.Live))
					{
						// Any status other than Live is recorded as SD playback.
						this._playState = ImageAreaUC.PlayStateType.Play;
					}
					else
					{
						this._playState = ImageAreaUC.PlayStateType.PlaySD;
					}

					this.lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " +
													GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);

					ChangeRaiseNumberOfArea(this._areaMode);

					// 再生後に最新の時間情報を取得する
					StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

					// The sync-move flag is set only after playback, layout and timeline requests
					// have been issued.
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

			// Entry and exit are logged at ERROR level with marker strings. The exit line is
			// written even when permission is denied.
			APLog.Print("MainForm", APLog.LogLevel.ERROR, "★★★★★ OneStrokePlayForSearch()");

			if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
			{
				// Same sequence as OneStrokePlay, with three differences. The single-area layout
				// is applied before the array is rebuilt as well as after. No Edge SD control
				// message is sent. Every equipment type receives the search-play message with no
				// SD stream fields.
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
				// Area 0 is selected and single-area mode is forced before the layout is applied.
				this._areaMode = ImageAreaUC.AreaModeType.OneMode;

				// Edgeでは分割表示不可のため、１画像のみ情報を設定する。
				ChangeRaiseNumberOfArea(this._areaMode);

					// 画像エリア情報配列を再作成
					for (int i = 0; i < 64; i++)
					{
						// Area 0 takes the requested camera and all other entries are cleared.
						// Size and position are left as they are.
						if (i == this._selectArea)
						{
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

								// getTarget stays 0 if the camera record cannot be read.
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
					// The layout message has the same format as in OneStrokePlay: 64 area strings
					// plus the AreaMode and SelectArea markers.
					for (int i = 0; i < 64; i++)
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

				// The mutex is held across stop-all and image-info so the two messages are sent
				// together.
				WaitMutex(m_MutexMessage, Timeout.Infinite);

				allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, System.IntPtr.Zero);

				allIP_SendMessageString(WMP_IMAGE_INFO_SET, message);

				ReleaseMutex(m_MutexMessage);


					// 再生時刻をString化
					string strPlayTime = "";
					// The field order matches OneStrokePlay's thirteen-field string, ending with
					// the numeric SdSearchStatus.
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


					// Images are switched on after the play request.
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

					// The label reads area 0 directly, which is the selected area set above.
					this.lblRecorderAndCamName.Text = GetEquipmentName(this._areaInfo[0].imageInfo.equipmentID) + " " +
													GetCameraName(this._areaInfo[0].imageInfo.cameraID);

					ChangeRaiseNumberOfArea(this._areaMode);

					// 再生後に最新の時間情報を取得する
					StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

					// The sync-move flag is set once the play and timeline requests have been
					// issued.
					_forceSyncMove = true;
				_cu950ControllerEventManager.DisposeDataMode = false;

			}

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
			
			// The play state is set back to Live before the stop command is sent. The layout
			// switches are not touched here.
			allIP_SendMessage(WM_MAIN_P_HDD_COMMAND, WMP_MAIN_P_HDD_STOP_PLAY, System.IntPtr.Zero);
		}
		#endregion

		#region SD画像検索 SD Playback

		/// <summary>
		/// SD再生時は分割表示の切替を無効にする
		/// </summary>
		/// 
		private void SetDisplaySdPlayMode(SdSearchStatus sdMode) {
			// The same sixteen layouts are toggled as menu items and as toolbar buttons, so a
			// layout added to one set needs its counterpart in the other. SD disables all of them,
			// and any other mode enables all of them.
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

				// The toolbar buttons mirror the menu items above.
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

				// The toolbar buttons are re-enabled together with the menu items.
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

		#endregion
	}
}
