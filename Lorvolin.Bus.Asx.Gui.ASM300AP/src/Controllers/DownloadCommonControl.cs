/*
 * Turns selections made on a WPF operation screen into download jobs and hands them to a queue
 * service through DownloadQueueClientWcfCtrl. For recordings, DownloadProcess walks a checked tree
 * of recorders, cameras and folders and checks the options against equipment records. It then asks
 * for a target folder, builds per-file entries through CreateDownloadFileInfos, may rename them,
 * and DownloadQueueing sends one notification per file. The SD card flows, NewSDDownloadProcess
 * and OldSDDownloadProcess, start instead from checked rows of an alarm grid, map them to file
 * names and end in the same folder check and queueing. Each instance keeps its own last chosen
 * folder and display scale, while the flag that SetCameraIconAll uses is static and shared by all
 * instances.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
	using Dialogs;
	using FW.APLogLib;
	using FW.Common;
	using FW.DateLib;
	using FW.Equipments;
	using GuiLib;
	using Logic.ASDBRemoteObject;
	using Logic.DataModel.OperationDataModel;
	using Logic.Equipments;
	using Parts;
	using Properties;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Threading.Tasks;
	using System.Windows;
	using System.Windows.Controls;
	using TabItems.ItemContents;
	using ImageInfo = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImageInfo;

	/// <summary>
	/// Holds no controls of its own: every control it reads or writes is either passed in or
	/// reached through the owning OperationContent.
	/// </summary>
	public class DownloadCommonControl
	{
		// Fields
		private const string AM = "AM";
		private const string PM = "PM";
		private const string COMMAND_TYPE_DOWNLOAD = "Download";
		private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";
		private const string COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD = "SDMemoryCardCgiOperation";
		private const string COMMAND_TYPE_CAMERA_SDDOWNLOAD = "SDMemoryCardOperation";
		/// <summary>
		/// Has two roles: it is the argument StartupConnect passes to Connect, equal to the value
		/// DownloadQueueing derives from a scale of 1.0, and it is the page size that
		/// GetSelectFileList_S2_Amba reads as "more records may follow".
		/// </summary>
		private const int SEARCH_NUM = 100;
		/// <summary>
		/// Static, so all instances share it. It is raised only while SetCameraIconAll walks below
		/// an item whose EquipmentID matched, so that every leaf under that item gets the new error
		/// state.
		/// </summary>
		private static bool _checkEquipment;
		/// <summary>
		/// Folder last chosen in a folder dialog; every folder dialog here opens at it.
		/// DownloadProcess stores it as soon as OK is pressed, while the SD flows store it only
		/// after files were queued.
		/// </summary>
		private string _downloadSelectedPath;
		/// <summary>
		/// Scale of the queue display. Its property pushes changes to the queue service in whole
		/// percent.
		/// </summary>
		private double _downloadQueueDisplayScale;
		/// <summary>
		/// Owner whose DownloadTreeView the icon methods walk. Its window supplies the view model
		/// used for scaling and the owner of the dialogs.
		/// </summary>
		private OperationContent _ownerContent;

		// Methods
		static DownloadCommonControl()
		{
			_checkEquipment = false;
		}

		/// <summary>
		/// Starts with an empty remembered folder and a scale of 1.0, which the property setter
		/// counts as 100 percent.
		/// </summary>
		public DownloadCommonControl(OperationContent owner)
		{
			this._downloadSelectedPath = "";
			this._downloadQueueDisplayScale = 1.0;
			this._ownerContent = owner;
		}

		/// <summary>
		/// Goes through the property setter, so the queue service is notified only when the
		/// whole-percent value changes.
		/// </summary>
		public void ChangeDownloadQueueDisplaySize(double scale)
		{
			this.DownloadQueueDisplayScale = scale;
		}

		/// <summary>
		/// Fills a date picker and three combo boxes from one DateTime. The combo boxes are set by
		/// index, so each one must list its values in order starting from zero.
		/// </summary>
		public void SetDisplayDateTime(DateTime dt, DatePicker DateDatePicker, ComboBox HourCmbBox, ComboBox MinCmbBox, ComboBox SecCmbBox)
		{
			this.SetDisplayDate(DateDatePicker, dt);
			this.SetDisplayHour(HourCmbBox, dt);
			this.SetDisplayMinute(MinCmbBox, dt);
			this.SetDisplaySecond(SecCmbBox, dt);
		}

		public void SetDisplayDate(DatePicker DateDatePiker, DateTime dt)
		{
			DateDatePiker.SelectedDate = dt;
		}

		/// <summary>
		/// The hour is used directly as SelectedIndex; for example, 14:05:09 selects index 14.
		/// DownloadProcess reads the hour back from SelectedIndex in the same way, so the two stay
		/// in step.
		/// </summary>
		public void SetDisplayHour(ComboBox cb, DateTime dt)
		{
			int hour = dt.Hour;
			if ((0 <= hour) && (hour < 24))
			{
				cb.SelectedIndex = hour;
			}
		}

		public void SetDisplayMinute(ComboBox cb, DateTime dt)
		{
			int minute = dt.Minute;
			if ((0 <= minute) && (minute < 60))
			{
				cb.SelectedIndex = minute;
			}
		}

		public void SetDisplaySecond(ComboBox cb, DateTime dt)
		{
			int second = dt.Second;
			if ((0 <= second) && (second < 60))
			{
				cb.SelectedIndex = second;
			}
		}

		/// <summary>
		/// Disabling forces index 0 and greys the box out. The enabled path never turns IsEnabled
		/// back on: an index is applied only if the box is already enabled and the index is within
		/// its item count, and otherwise the selection stays as it is.
		/// </summary>
		public void SetDisplayFormat(ComboBox cb, int index, bool enabled)
		{
			if (!enabled)
			{
				cb.SelectedIndex = 0;
				cb.IsEnabled = false;
				return;
			}
			if (cb.IsEnabled && (0 <= index) && (index < cb.Items.Count))
			{
				cb.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Connects only when the queue server exists and no connection is open. It passes
		/// SEARCH_NUM (100), the same value DownloadQueueing derives from a display scale of 1.0.
		/// </summary>
		public static void StartupConnect()
		{
			if (DownloadQueueClientWcfCtrl.Instance.IsExistServer && !DownloadQueueClientWcfCtrl.Instance.IsConnected)
			{
				DownloadQueueClientWcfCtrl.Instance.Connect(SEARCH_NUM);
			}
		}

		/// <summary>
		/// Builds the time range from the controls and forwards it to the main overload with no
		/// fixed path, so a folder dialog is shown. Quick download is off, so audio options that do
		/// not fit produce errors instead of being dropped.
		/// </summary>
		public void DownloadProcess(TreeView DownloadTreeView, DatePicker StartDatePicker, ComboBox StartHourComboBox, ComboBox StartMinComboBox, ComboBox StartSecComboBox, DatePicker EndDatePicker, ComboBox EndHourComboBox, ComboBox EndMinComboBox, ComboBox EndSecComboBox, CheckBox ViewerCheckBox, CheckBox AudioCheckBox, CheckBox ReservedSDCheckBox, CheckBox FileNameChangeCheckBox, ComboBox FormatTypeComboBox)
		{
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().ReflectedType.Name + "." + MethodBase.GetCurrentMethod().Name + "()");
			DateTime startDate = StartDatePicker.SelectedDate.Value;
			// The hour comes from SelectedIndex, while minute and second are parsed from the combo
			// text; for example, index 9 with texts "05" and "30" gives 09:05:30 on the picked
			// date. SelectedDate must hold a value, because .Value is read directly.
			DateTime fromDateTime = new DateTime(startDate.Year, startDate.Month, startDate.Day, StartHourComboBox.SelectedIndex, Convert.ToInt32(StartMinComboBox.Text), Convert.ToInt32(StartSecComboBox.Text));
			DateTime endDate = EndDatePicker.SelectedDate.Value;
			DateTime toDateTime = new DateTime(endDate.Year, endDate.Month, endDate.Day, EndHourComboBox.SelectedIndex, Convert.ToInt32(EndMinComboBox.Text), Convert.ToInt32(EndSecComboBox.Text));
			// GetValueOrDefault makes an indeterminate check box count as unchecked.
			bool isViewerChecked = ViewerCheckBox.IsChecked.GetValueOrDefault();
			bool isAudioChecked = AudioCheckBox.IsChecked.GetValueOrDefault();
			bool isSDChecked = ReservedSDCheckBox.IsChecked.GetValueOrDefault();
			bool isFileNameChecked = FileNameChangeCheckBox.IsChecked.GetValueOrDefault();
			// The combo index is used as the format number that CreateDownloadFileInfos later
			// casts to EXTENSION.
			int formatType = FormatTypeComboBox.SelectedIndex;
			this.DownloadProcess(DownloadTreeView, fromDateTime, toDateTime, isViewerChecked, isAudioChecked, isSDChecked, isFileNameChecked, formatType, null, false);
		}

		public void ResetDownloadTreeCameraIcon(int camID)
		{
			this.ResetCameraIcon(this._ownerContent.DownloadTreeView.Items, camID);
		}

		/// <summary>
		/// Walks the tree depth first and changes only leaves; nodes that have children are only
		/// descended into. The return ends only the current level after its first matching leaf, so
		/// the remaining branches of the outer levels are still visited.
		/// </summary>
		private void ResetCameraIcon(ItemCollection items, int camID)
		{
			foreach (TreeViewItem item in items)
			{
				if (item.Items.Count > 0)
				{
					this.ResetCameraIcon(item.Items, camID);
				}
				else
				{
					CheckTreeViewItem checkItem = item as CheckTreeViewItem;
					if ((checkItem != null) && (checkItem.CameraID == camID))
					{
						checkItem.IsError = false;
						return;
					}
				}
			}
		}

		public void SetCameraIcon(int cameraId, bool error)
		{
			this.SetCameraIcon(this._ownerContent.DownloadTreeView.Items, cameraId, error);
		}

		/// <summary>
		/// Unlike ResetCameraIcon, this sets every matching leaf, not just the first one per level.
		/// The cast requires every tree item to be a CheckTreeViewItem.
		/// </summary>
		private void SetCameraIcon(ItemCollection items, int cameraId, bool error)
		{
			IEnumerator enumerator = ((IEnumerable) items).GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					CheckTreeViewItem treeItem = (CheckTreeViewItem) enumerator.Current;
					if (treeItem.Items.Count > 0)
					{
						this.SetCameraIcon(treeItem.Items, cameraId, error);
					}
					else if (treeItem.CameraID == cameraId)
					{
						treeItem.IsError = error;
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					((IDisposable) enumerator).Dispose();
				}
			}
		}

		public void SetCameraIconAll(int equipmentId, bool error)
		{
			this.SetCameraIconAll(this._ownerContent.DownloadTreeView.Items, equipmentId, error);
		}

		/// <summary>
		/// Marks a whole equipment subtree. When an item's EquipmentID matches and no marking is in
		/// progress, it raises the static flag, walks the item's children, sets the item itself and
		/// lowers the flag. While the flag is up, every leaf met gets the state and inner nodes are
		/// descended. Outside a matching subtree, nodes are only descended and leaves are left
		/// alone.
		/// </summary>
		private void SetCameraIconAll(ItemCollection items, int equipmentId, bool error)
		{
			IEnumerator enumerator = ((IEnumerable) items).GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					CheckTreeViewItem treeItem = (CheckTreeViewItem) enumerator.Current;
					if ((treeItem.EquipmentID == equipmentId) && !Controllers.DownloadCommonControl._checkEquipment)
					{
						Controllers.DownloadCommonControl._checkEquipment = true;
						this.SetCameraIconAll(treeItem.Items, equipmentId, error);
						treeItem.IsError = error;
						Controllers.DownloadCommonControl._checkEquipment = false;
					}
					else if (treeItem.Items.Count > 0)
					{
						this.SetCameraIconAll(treeItem.Items, equipmentId, error);
					}
					else if (Controllers.DownloadCommonControl._checkEquipment)
					{
						treeItem.IsError = error;
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					((IDisposable) enumerator).Dispose();
				}
			}
		}

		/// <summary>
		/// Main entry for recording downloads. fromDateTime and toDateTime bound the range, a
		/// non-null downloadPath skips the folder dialog, and isQuickDownload turns some blocking
		/// messages into silently cleared options. Any failed check shows a message box and returns
		/// before anything is queued.
		/// </summary>
		public void DownloadProcess(ItemsControl DownloadTarget, DateTime fromDateTime, DateTime toDateTime, bool isViewerChecked, bool isAudioChecked, bool isSDChecked, bool isFileNameChecked, int formatType, string downloadPath = null, bool isQuickDownload = false)
		{
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().ReflectedType.Name + "." + MethodBase.GetCurrentMethod().Name + "()");
			// Allows at most 1440 minutes (24 hours): 08:00 to 08:00 the next day passes, and
			// 08:00 to 08:00:01 the next day is rejected. An end before the start is not rejected
			// here.
			if (fromDateTime.AddMinutes(1440.0) < toDateTime)
			{
				MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_START_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
				return;
			}
			List<DownloadDeviceInfo> deviceList = new List<DownloadDeviceInfo>();
			int recorderCount = 0;
			int equipmentID = 0;
			bool isFolderSelected = false;
			// Each checked top-level item is one of three kinds: a recorder (EquipmentID set,
			// CameraID 0), a single camera (CameraID set) or a folder (both 0). Unchecked items
			// are skipped together with their children.
			foreach (CheckTreeViewItem item in DownloadTarget.Items)
			{
				if (!item.IsChecked)
				{
					continue;
				}
				// A recorder gets one Index, recorderCount, which is shared by all its cameras. A checked
				// recorder with no checked camera aborts the whole request.
				if ((item.EquipmentID != 0) && (item.CameraID == 0))
				{
					// Counts only this recorder's checked cameras, to decide whether the recorder
					// added anything.
					int index = 0;
					foreach (CheckTreeViewItem cameraItem in item.Items)
					{
						if (cameraItem.IsChecked)
						{
							CameraModel camera = null;
							ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraItem.CameraID, ref camera);
							DownloadDeviceInfo cameraDevice = new DownloadDeviceInfo {
								Index = recorderCount,
								CatalogName = "",
								EquipmentID = item.EquipmentID,
								RecorderName = item.Title,
								CameraID = cameraItem.CameraID,
								CameraCH = camera.ChannelId,
								CameraName = cameraItem.Title,
								ASR500AudioError = false
							};
							deviceList.Add(cameraDevice);
							index++;
						}
					}
					if (0 < index)
					{
						recorderCount++;
						// With several recorders this keeps the last one. It matters only when
						// recorderCount ends at 1.
						equipmentID = item.EquipmentID;
					}
					else
					{
						MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_CAMERA_NONE, MainAPResource.MF_MSG_DOWNLOAD_CAMERA_NONE_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
						return;
					}
					continue;
				}
				if (item.CameraID != 0)
				{
					// Entries built this way have Index 0. An entry is skipped if the same
					// equipment and camera pair is already listed, so a camera added earlier, for
					// example through its recorder, is not listed twice.
					DownloadDeviceInfo singleCameraDevice = this.GetDownloadDeviceInfoOfFolder(item);
					if (singleCameraDevice != null)
					{
						bool isNewDevice = true;
						foreach (DownloadDeviceInfo listedDevice in deviceList)
						{
							if ((singleCameraDevice.EquipmentID == listedDevice.EquipmentID) && (singleCameraDevice.CameraID == listedDevice.CameraID))
							{
								isNewDevice = false;
								break;
							}
						}
						if (isNewDevice)
						{
							deviceList.Add(singleCameraDevice);
						}
					}
					continue;
				}
				// The folder's contents are gathered recursively into the same list, with the same
				// duplicate check.
				isFolderSelected = true;
				ItemCollection subItems = item.Items;
				deviceList = this.GetDownloadDeviceInfoListOfFolder(subItems, deviceList);
			}
			// When any folder was selected, indexes are reassigned per distinct EquipmentID in
			// list order, continuing from the recorder count already reached. For example, with
			// one recorder already counted (recorderCount = 1), two new recorders in folders get indexes 1
			// and 2.
			if (isFolderSelected)
			{
				Dictionary<int, int> recorderIndexes = new Dictionary<int, int>();
				foreach (DownloadDeviceInfo info in deviceList)
				{
					if (!recorderIndexes.ContainsKey(info.EquipmentID))
					{
						recorderIndexes.Add(info.EquipmentID, recorderCount);
						recorderCount++;
					}
					info.Index = recorderIndexes[info.EquipmentID];
				}
				// deviceList[0] is read here, so at least one device is expected once a folder was
				// selected.
				if (recorderCount == 1)
				{
					equipmentID = deviceList[0].EquipmentID;
				}
			}
			// The checks on a single piece of equipment run only when exactly one recorder was
			// counted. A selection made only of top-level single cameras leaves recorderCount at 0
			// and skips them; those devices then meet only the per-device filter below.
			if (recorderCount == 1)
			{
				EquipmentModel equipment = null;
				if (equipmentID != 0)
				{
					ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref equipment);
				}
				// Some catalog names do not allow audio. A quick download clears the audio option
				// and carries on, while a normal download stops with a message.
				if (isAudioChecked)
				{
					if (string.Compare(equipment.CatalogName, "ND300") == 0)
					{
						if (isQuickDownload)
						{
							isAudioChecked = false;
						}
						else
						{
							MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_AUDIO_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
							return;
						}
					}
					if (string.Compare(equipment.CatalogName, "VI") == 0)
					{
						if (isQuickDownload)
						{
							isAudioChecked = false;
						}
						else
						{
							MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_VISERVER_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
							return;
						}
					}
				}
				// With SD selected, several catalog names stop the request, each with its own
				// message, and SD cannot be combined with audio.
				if (isSDChecked)
				{
					if ((string.Compare(equipment.CatalogName, "HD300") == 0) || (string.Compare(equipment.CatalogName, "HD600") == 0) || (string.Compare(equipment.CatalogName, "NV200") == 0))
					{
						MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_SD_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
						return;
					}
					if (string.Compare(equipment.CatalogName, "ASR500") == 0)
					{
						MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_ASR500_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
						return;
					}
					if (string.Compare(equipment.CatalogName, "VI") == 0)
					{
						MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_VISERVER_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
						return;
					}
					if (isAudioChecked)
					{
						MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_AUDIO_SD_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
						return;
					}
				}
				// The viewer option is refused for two of the catalog names.
				if (isViewerChecked)
				{
					if (string.Compare(equipment.CatalogName, "ASR500") == 0)
					{
						MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_ASR500_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
						return;
					}
					if (string.Compare(equipment.CatalogName, "VI") == 0)
					{
						MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_VISERVER_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
						return;
					}
				}
			}
			// downloadDeviceList keeps only the devices that will be downloaded. recorderList maps each
			// recorder Index to its IP address. CreateDownloadFileInfos later uses this map to
			// detect duplicate name prefixes.
			List<DownloadDeviceInfo> downloadDeviceList = new List<DownloadDeviceInfo>();
			Dictionary<int, string> recorderList = new Dictionary<int, string>();
			bool hasVIRecorder = false;
			// Unlike the single-recorder checks above, devices whose catalog cannot use SD are
			// skipped silently here when SD is selected, so a mixed selection downloads only the
			// other devices. Audio combined with SD stops the request at the first device that is
			// not skipped.
			foreach (DownloadDeviceInfo deviceInfo in deviceList)
			{
				EquipmentModel equipmentOfDevice = null;
				if (deviceInfo.EquipmentID != 0)
				{
					ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(deviceInfo.EquipmentID, ref equipmentOfDevice);
				}
				if (string.Compare(equipmentOfDevice.CatalogName, "VI") == 0)
				{
					hasVIRecorder = true;
				}
				if (isSDChecked)
				{
					if ((((string.Compare(equipmentOfDevice.CatalogName, "HD300") == 0) || (string.Compare(equipmentOfDevice.CatalogName, "HD600") == 0)) || (string.Compare(equipmentOfDevice.CatalogName, "NV200") == 0)) || ((string.Compare(equipmentOfDevice.CatalogName, "ASR500") == 0) || (string.Compare(equipmentOfDevice.CatalogName, "VI") == 0)))
					{
						continue;
					}
					if (isAudioChecked)
					{
						MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_AUDIO_SD_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
						return;
					}
				}
				// CatalogName is filled in only at this point; CreateDownloadFileInfos relies on
				// it to choose the file extension.
				deviceInfo.CatalogName = equipmentOfDevice.CatalogName;
				downloadDeviceList.Add(deviceInfo);
				// Devices that share an Index write the same key, so each recorder keeps one
				// entry, holding the IP address of its equipment.
				recorderList[deviceInfo.Index] = equipmentOfDevice.IPAddress;
			}
			// Reached when every device was filtered out or none was found. The SD error message
			// is shown in both cases.
			if (downloadDeviceList.Count <= 0)
			{
				MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_SD_ERR, MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
				return;
			}
			// If any device in the list has the catalog name tested for hasVIRecorder, a normal
			// download asks for confirmation first; a quick download goes ahead without asking.
			if (hasVIRecorder && !isQuickDownload)
			{
				if (MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_VISERVER_ASERT, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.None) == MessageBoxResult.Cancel)
				{
					return;
				}
			}
			List<DownloadFileInfo> downloadFileInfoList = new List<DownloadFileInfo>();
			if (downloadPath == null)
			{
				bool isFolderToBeChosenAgain = true;
				// CreateDownloadFileInfos returns true when the user declined to overwrite or the
				// folder check failed, and the folder dialog is then shown again. The list is
				// cleared before each pass so that a retry keeps no entries from the previous
				// folder. Cancelling the dialog ends the request.
				while (isFolderToBeChosenAgain)
				{
					using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
					{
						dialog.Description = MainAPResource.MF_ETC_DOWNLOAD_FOLDER;
						dialog.SelectedPath = this._downloadSelectedPath;
						if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
						{
							return;
						}
						this._downloadSelectedPath = dialog.SelectedPath;
						downloadFileInfoList.Clear();
						isFolderToBeChosenAgain = this.CreateDownloadFileInfos(downloadDeviceList, recorderList, fromDateTime, toDateTime, isAudioChecked, isSDChecked, formatType, dialog.SelectedPath, isFileNameChecked, ref downloadFileInfoList);
					}
				}
			}
			else if (this.CreateDownloadFileInfos(downloadDeviceList, recorderList, fromDateTime, toDateTime, isAudioChecked, isSDChecked, formatType, downloadPath, isFileNameChecked, ref downloadFileInfoList))
			{
				// With a fixed path there is no retry: an aborted check ends the request.
				return;
			}
			// Renaming is offered only when exactly one device is downloaded. In that case
			// CreateDownloadFileInfos also skips its overwrite question, and ChangeSaveFileNames
			// asks instead.
			if (isFileNameChecked && (downloadDeviceList.Count == 1))
			{
				if (!this.ChangeSaveFileNames(downloadFileInfoList))
				{
					return;
				}
			}
			// Recording downloads pass no SD list and an empty uid.
			this.DownloadQueueing(downloadFileInfoList, isViewerChecked, isAudioChecked, isSDChecked, null, "");
		}

		/// <summary>
		/// Queues the given names as they are, all for one equipment and camera: download and save
		/// names are the same, and no range, option or folder check is made.
		/// </summary>
		public void DownloadProcessReport(Collection<string> downloadFilesName, int equipmentID, string recorderName, string CameraName, bool isViewerChecked, bool isAudioChecked, bool isSDChecked, int formatType, string downloadPath = null)
		{
			List<DownloadFileInfo> downloadFileInfoList = new List<DownloadFileInfo>();
			int index = 0;
			while (index < downloadFilesName.Count)
			{
				DownloadFileInfo item = new DownloadFileInfo {
					EquipmentID = equipmentID,
					DirPath = downloadPath,
					DownloadFileName = downloadFilesName[index],
					SaveFileName = downloadFilesName[index],
					RecorderName = recorderName,
					CameraName = CameraName,
					FormatType = formatType,
					ASR500AudioError = false
				};
				downloadFileInfoList.Add(item);
				index++;
			}
			this.DownloadQueueing(downloadFileInfoList, isViewerChecked, isAudioChecked, isSDChecked, null, "");
		}

		/// <summary>
		/// Returns true when the request must stop, because overwriting was declined or the folder
		/// check failed, and false otherwise. It adds one entry to downloadFileInfoList for each
		/// file name a device reports. A device whose command cannot be obtained, or that reports
		/// no files, adds nothing and shows no message.
		/// </summary>
		private bool CreateDownloadFileInfos(List<DownloadDeviceInfo> downloadList, Dictionary<int, string> recorderList, DateTime fromDateTime, DateTime toDateTime, bool isAudioChecked, bool isSDChecked, int formatType, string selectedPath, bool isFileNameChecked, ref List<DownloadFileInfo> downloadFileInfoList)
		{
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().ReflectedType.Name + "." + MethodBase.GetCurrentMethod().Name + "()");
			bool isAborted = false;
			bool isOverwriteAccepted = false;
			foreach (DownloadDeviceInfo info in downloadList)
			{
				int equipmentID = info.EquipmentID;
				int[] targetChs = new int[] { info.CameraCH };
				AsDateTime startDate = EquipmentManager.ToAsDateTime(info.EquipmentID, fromDateTime);
				AsDateTime endDate = EquipmentManager.ToAsDateTime(info.EquipmentID, toDateTime);
				string commandType = COMMAND_TYPE_DOWNLOAD;
				// HttpDownload is chosen only when one of these two settings enables it and the
				// equipment supports that command; otherwise Download is used.
				if ((ConstantManager.Instance.GetAsString("HSMode") == "1") || (ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0))
				{
					if (EquipmentManager.Instance.IsQueryCommand(equipmentID, COMMAND_TYPE_HTTP_DOWNLOAD, null))
					{
						commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
					}
				}
				CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(equipmentID, commandType, null);
				// A CommandStatus of 0 means the command can be used; any other value skips the
				// device.
				if (0 == commandInfo.CommandStatus)
				{
					IFtpDownload command = (IFtpDownload) commandInfo.Command;
					// formatType is used as the extension only for the one catalog name compared
					// here; every other catalog gets HDC.
					EXTENSION extensionType = (EXTENSION) formatType;
					if (string.Compare(info.CatalogName, "NX400") != 0)
					{
						extensionType = EXTENSION.HDC;
					}
					Collection<string> downloadFileNames = command.GetDownloadFileNames(targetChs, startDate, endDate, isAudioChecked, extensionType);
					if (downloadFileNames.Count != 0)
					{
						// namePrefix is the part of the first name before its third underscore
						// from the end. For "A_B_C_D_E" the three searches find the underscores in
						// front of E, D and C, so the prefix is "A_B". Each name is expected to
						// contain at least three underscores.
						string downloadFilePath = downloadFileNames[0];
						int index = downloadFilePath.LastIndexOf("_");
						index = downloadFilePath.LastIndexOf("_", index - 1);
						index = downloadFilePath.LastIndexOf("_", index - 1);
						string namePrefix = downloadFilePath.Substring(0, index);
						// With one recorder, the prefix and the underscore after it are removed
						// from every name, which gives "C_D_E" in the example. The first name's
						// prefix length is applied to all names.
						if (recorderList.Count == 1)
						{
							for (int fileIndex = 0; fileIndex < downloadFileNames.Count; fileIndex++)
							{
								downloadFileNames[fileIndex] = downloadFileNames[fileIndex].Substring(namePrefix.Length + 1);
							}
						}
						else
						{
							// The prefix is compared with the IP addresses of the recorders that
							// have a lower Index. If n of them match, "(n+1)" is inserted right
							// after the prefix; for example, one earlier match turns "A_B_C_D_E"
							// into "A_B(2)_C_D_E".
							int samePrefixCount = 0;
							for (int i = 0; i < info.Index; i++)
							{
								if (recorderList.ContainsKey(i) && (recorderList[i] == namePrefix))
								{
									samePrefixCount++;
								}
							}
							if (samePrefixCount > 0)
							{
								int nameNumber = samePrefixCount + 1;
								for (int j = 0; j < downloadFileNames.Count; j++)
								{
									downloadFileNames[j] = downloadFileNames[j].Insert(namePrefix.Length, "(" + nameNumber.ToString() + ")");
								}
							}
						}
						// Only two results are acted on: 1 means some names already exist in the
						// folder, and -1 means the check failed. Any other value lets the names
						// through.
						int fileNameCheckResult = command.CheckFileNameINFolder(downloadFileNames, selectedPath, isSDChecked);
						if (fileNameCheckResult == 1)
						{
							// The overwrite question is asked at most once per call; after OK,
							// later devices with conflicts pass without asking. In single-device
							// rename mode no question is asked, because ChangeSaveFileNames checks
							// the new names itself.
							if (!isOverwriteAccepted)
							{
								if ((downloadList.Count <= 1) && isFileNameChecked)
								{
									isAborted = false;
								}
								else if (MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_REPETITION_ERR, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel, MessageBoxOptions.None) == MessageBoxResult.OK)
								{
									isOverwriteAccepted = true;
								}
								else
								{
									isAborted = true;
									break;
								}
							}
						}
						else if (fileNameCheckResult == -1)
						{
							MessageBox.Show(MainAPResource.BURN_FAILES, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK, MessageBoxOptions.None);
							isAborted = true;
							break;
						}
						// Download and save names start out equal. Only ChangeSaveFileNames or
						// DownloadQueueing change the save name later.
						for (int k = 0; k < downloadFileNames.Count; k++)
						{
							DownloadFileInfo item = new DownloadFileInfo {
								EquipmentID = info.EquipmentID,
								DirPath = selectedPath,
								DownloadFileName = downloadFileNames[k],
								SaveFileName = downloadFileNames[k],
								RecorderName = info.RecorderName,
								CameraName = info.CameraName,
								FormatType = formatType,
								ASR500AudioError = info.ASR500AudioError
							};
							downloadFileInfoList.Add(item);
						}
					}
				}
			}
			return isAborted;
		}

		/// <summary>
		/// Shows the rename dialog until the user cancels, which returns false, or picks a base
		/// name whose target files either do not exist or may be overwritten, which returns true.
		/// The dialog first shows the first file's name without its extension, and each retry
		/// starts from the name last entered.
		/// </summary>
		private bool ChangeSaveFileNames(List<DownloadFileInfo> downloadFileInfoList)
		{
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().ReflectedType.Name + "." + MethodBase.GetCurrentMethod().Name + "()");
			Window activeWindow = Window.GetWindow(this._ownerContent);
			AsmWindowViewModel dataContext = activeWindow.DataContext as AsmWindowViewModel;
			double scaleX = 1.0;
			double scaleY = 1.0;
			if (dataContext != null)
			{
				scaleX = dataContext.ScaleX;
				scaleY = dataContext.ScaleY;
			}
			// downloadFileInfoList must hold at least one entry.
			string baseFileName = global::System.IO.Path.GetFileNameWithoutExtension(downloadFileInfoList[0].SaveFileName);
			List<string> saveFilePaths;
			while (true)
			{
				// A new dialog is built on each pass, so its default size is scaled only once, by
				// the view model's ScaleX and ScaleY, or by 1.0 when there is no view model.
				DownloadReNameWindow dialog = new DownloadReNameWindow();
				dialog.Owner = activeWindow;
				dialog.DataContext = activeWindow.DataContext;
				dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
				dialog.ShowActivated = true;
				dialog.Width = dialog.Width * scaleX;
				dialog.Height = dialog.Height * scaleY;
				dialog.FileName = baseFileName;
				if (dialog.ShowDialog() != true)
				{
					return false;
				}
				baseFileName = dialog.FileName;
				saveFilePaths = new List<string>();
				// Video and audio files are numbered separately: the first file of each kind gets
				// the bare base name, and later ones get "(2)", "(3)" and so on. For example, base
				// "cam" with two .mp4 files and one .n3a file gives cam.mp4, cam(2).mp4 and
				// cam.n3a.
				int videoFileNumber = 1;
				int audioFileNumber = 1;
				foreach (DownloadFileInfo info in downloadFileInfoList)
				{
					string extension = global::System.IO.Path.GetExtension(info.SaveFileName);
					if (((string.Compare(extension, ".n3r") == 0) || (string.Compare(extension, ".mp4") == 0)) || (string.Compare(extension, ".avi") == 0))
					{
						if (videoFileNumber == 1)
						{
							saveFilePaths.Add(global::System.IO.Path.Combine(info.DirPath, baseFileName + global::System.IO.Path.GetExtension(info.SaveFileName)));
						}
						else
						{
							saveFilePaths.Add(global::System.IO.Path.Combine(info.DirPath, baseFileName + "(" + videoFileNumber.ToString() + ")" + global::System.IO.Path.GetExtension(info.SaveFileName)));
						}
						videoFileNumber++;
					}
					if (string.Compare(extension, ".n3a") == 0)
					{
						if (audioFileNumber == 1)
						{
							saveFilePaths.Add(global::System.IO.Path.Combine(info.DirPath, baseFileName + global::System.IO.Path.GetExtension(info.SaveFileName)));
						}
						else
						{
							saveFilePaths.Add(global::System.IO.Path.Combine(info.DirPath, baseFileName + "(" + audioFileNumber.ToString() + ")" + global::System.IO.Path.GetExtension(info.SaveFileName)));
						}
						audioFileNumber++;
					}
				}
				// One existing target file is enough to ask. Cancel discards the computed paths
				// and shows the rename dialog again.
				bool isAnyFileExisting = false;
				foreach (string saveFilePath in saveFilePaths)
				{
					if (File.Exists(saveFilePath))
					{
						isAnyFileExisting = true;
						break;
					}
				}
				if (!isAnyFileExisting || (MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_REPETITION_ERR, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel, MessageBoxOptions.None) == MessageBoxResult.OK))
				{
					break;
				}
				saveFilePaths.Clear();
			}
			// saveFilePaths[i] is matched to downloadFileInfoList[i] by position. This holds only when
			// every entry has one of the four extensions above.
			for (int i = 0; i < downloadFileInfoList.Count; i++)
			{
				downloadFileInfoList[i].SaveFileName = global::System.IO.Path.GetFileName(saveFilePaths[i]);
			}
			saveFilePaths.Clear();
			return true;
		}

		/// <summary>
		/// When downloadList is given, it must be parallel to downloadFileInfoList, because entry
		/// fileIndex is sent with the file at the same position.
		/// </summary>
		public void DownloadQueueing(List<DownloadFileInfo> downloadFileInfoList, bool isViewer, bool isAudio, bool isReservedSD, Collection<SDDownloadInfo> downloadList, string uid)
		{
			int registCount;
			int freeCount;
			int fileCount;
			int fileIndex;
			Window window;
			AsmWindowViewModel dataContext;
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, MethodBase.GetCurrentMethod().ReflectedType.Name + "." + MethodBase.GetCurrentMethod().Name + "()");
			DownloadQueueClientWcfCtrl instance = DownloadQueueClientWcfCtrl.Instance;
			// Connects only when the client reports that a connection is needed, passing the
			// display scale in whole percent; for example, ScaleX 1.25 gives 125. Setting
			// DownloadQueueDisplayScale here can also start the background notification in its
			// setter. Without a window, nothing is queued.
			if (instance.IsNeedConnect)
			{
				window = Window.GetWindow(this._ownerContent);
				if (window == null)
				{
					return;
				}
				dataContext = window.DataContext as AsmWindowViewModel;
				if (dataContext != null)
				{
					this.DownloadQueueDisplayScale = dataContext.ScaleX;
				}
				instance.Connect((int) Math.Truncate(100.0 * this.DownloadQueueDisplayScale));
			}
			fileCount = downloadFileInfoList.Count;
			registCount = 0;
			freeCount = 0;
			// The whole list is refused unless the service reports at least as many free slots as
			// there are files; for example, 3 free slots and 5 files show the fixed message and
			// queue nothing.
			instance.SvQueueingCountReq(out registCount, out freeCount);
			if (freeCount < fileCount)
			{
				string messageBoxText = "処理できる最大数を超えたため処理できません。\nしばらくした後、再度操作をお願いします。";
				string caption = "確認";
				MessageBox.Show(messageBoxText, caption, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK, MessageBoxOptions.None);
				return;
			}
			fileIndex = 0;
			foreach (DownloadFileInfo info in downloadFileInfoList)
			{
				string saveFileName = string.Empty;
				string ipAddress = string.Empty;
				EquipmentModel equipment = new EquipmentModel();
				// When MultiDownloadFolder is 1, every occurrence of the equipment's IP address
				// followed by an underscore is removed from the save name. The name sent for
				// download is not changed.
				if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 1)
				{
					ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(info.EquipmentID, ref equipment);
					ipAddress = equipment.IPAddress;
					saveFileName = info.SaveFileName.Replace(ipAddress + "_", "");
				}
				else
				{
					saveFileName = info.SaveFileName;
				}
				// Without an SD list, null is passed on. With one, each file gets a one-element
				// collection holding the entry at its own position.
				if (downloadList == null)
				{
					instance.SvDownloadInformationNty(info.EquipmentID, info.DirPath, info.DownloadFileName, isViewer, isAudio, isReservedSD, info.ASR500AudioError, saveFileName, info.RecorderName, info.CameraName, info.FormatType, downloadList, uid);
				}
				else
				{
					Collection<SDDownloadInfo> sdDownloadInfos = new Collection<SDDownloadInfo>();
					sdDownloadInfos.Add(downloadList[fileIndex]);
					instance.SvDownloadInformationNty(info.EquipmentID, info.DirPath, info.DownloadFileName, isViewer, isAudio, isReservedSD, info.ASR500AudioError, saveFileName, info.RecorderName, info.CameraName, info.FormatType, sdDownloadInfos, uid);
				}
				fileIndex++;
			}
		}

		/// <summary>
		/// Looks up the camera and then its equipment, and returns null when either lookup leaves
		/// its model null. Index 0 is a placeholder that DownloadProcess replaces only when a
		/// folder was selected. RecorderName comes from the equipment record, not from the tree.
		/// </summary>
		private DownloadDeviceInfo GetDownloadDeviceInfoOfFolder(CheckTreeViewItem subItem)
		{
			DownloadDeviceInfo info = null;
			CameraModel camera = null;
			ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(subItem.CameraID, ref camera);
			if (camera != null)
			{
				EquipmentModel equipment = null;
				ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(camera.EquipmentId, ref equipment);
				if (equipment != null)
				{
					info = new DownloadDeviceInfo {
						Index = 0,
						CatalogName = "",
						EquipmentID = equipment.EquipmentId,
						RecorderName = equipment.EquipmentName,
						CameraID = subItem.CameraID,
						CameraCH = camera.ChannelId,
						CameraName = subItem.Title,
						ASR500AudioError = false
					};
				}
			}
			return info;
		}

		/// <summary>
		/// Inside a folder, each checked item with a non-zero EquipmentID becomes one camera entry
		/// through its CameraID, and each item with EquipmentID 0 is treated as a subfolder and
		/// walked. Unchecked items are skipped together with their children. New entries are
		/// appended to deviceList, which is also the list returned.
		/// </summary>
		private List<DownloadDeviceInfo> GetDownloadDeviceInfoListOfFolder(ItemCollection subItems, List<DownloadDeviceInfo> deviceList)
		{
			foreach (CheckTreeViewItem subItem in subItems)
			{
				if (!subItem.IsChecked)
				{
					continue;
				}
				if (subItem.EquipmentID != 0)
				{
					DownloadDeviceInfo item = this.GetDownloadDeviceInfoOfFolder(subItem);
					if (item != null)
					{
						bool isNewDevice = true;
						foreach (DownloadDeviceInfo info in deviceList)
						{
							if ((item.EquipmentID == info.EquipmentID) && (item.CameraID == info.CameraID))
							{
								isNewDevice = false;
								break;
							}
						}
						if (isNewDevice)
						{
							deviceList.Add(item);
						}
					}
				}
				else
				{
					ItemCollection items = subItem.Items;
					deviceList = this.GetDownloadDeviceInfoListOfFolder(items, deviceList);
				}
			}
			return deviceList;
		}

		/// <summary>
		/// Lets the user pick a folder and queues the SD card files that match the checked alarm
		/// rows, using the CGI SD command for the folder check and the uid. The folder dialog opens
		/// again when the user declines to overwrite. The loop ends when files were queued, nothing
		/// matched, the check failed or the dialog was cancelled. Returns the last result of
		/// GetDownloadFileID.
		/// </summary>
		public int NewSDDownloadProcess(DataGrid dgvAlarm, List<LogListInfo> logAllListInfo, int sdslot_mode, ImageInfo imageInfo)
		{
			APLog.Print("DownloadCommonControl", APLog.LogLevel.TRACE, "NewSDDownloadProcess()");
			int downloadResult = 0;
			bool isFolderToBeChosenAgain = true;
			while (isFolderToBeChosenAgain)
			{
				System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
				dialog.Description = "";
				dialog.SelectedPath = this._downloadSelectedPath;
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					Collection<string> selectFileList = new Collection<string>();
					Collection<SDDownloadInfo> downloadList = new Collection<SDDownloadInfo>();
					for (int i = 0; i < dgvAlarm.Items.Count; i++)
					{
						sdlogfile logFile = (sdlogfile) dgvAlarm.Items[i];
						if (logFile.check)
						{
							// Each checked row adds one name and one SD entry for every matching
							// log entry. This keeps selectFileList and downloadList parallel, as
							// DownloadQueueing requires.
							downloadResult = this.GetDownloadFileID(logFile.TimeDate, sdslot_mode, logAllListInfo, ref selectFileList, ref downloadList);
							if (downloadResult != 0)
							{
								break;
							}
						}
					}
					if (selectFileList.Count > 0)
					{
						Collection<string> fileNames = new Collection<string>();
						int startIndex = -1;
						string fileName = string.Empty;
						for (int i = 0; i < selectFileList.Count; i++)
						{
							// Only the part after the last "/" is checked against the folder; the
							// full entry is still used below as both the download name and the
							// save name.
							if (selectFileList[i].Contains("/"))
							{
								startIndex = selectFileList[i].LastIndexOf("/") + 1;
								fileName = selectFileList[i].Substring(startIndex, selectFileList[i].Length - startIndex);
								fileNames.Add(fileName);
							}
							else
							{
								fileNames.Add(selectFileList[i]);
							}
						}
						int result = 0;
						string uid = null;
						List<DownloadFileInfo> downloadFileInfoList = new List<DownloadFileInfo>();
						CommandInfo info = EquipmentManager.Instance.QueryCommand(imageInfo.equipmentID, COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD, null);
						// If the command is not available or the check throws, result stays 0 and
						// uid stays null, so the files are queued without a conflict question.
						if (0 == info.CommandStatus)
						{
							try
							{
								ICameraFtpDownload command = (ICameraFtpDownload) info.Command;
								result = command.CheckFileNameINFolder(fileNames, dialog.SelectedPath);
								uid = command.Uid;
							}
							catch (Exception ex)
							{
								APLog.Print("MainAp", APLog.LogLevel.TRACE, "SDLogListDispPortalCGIForm.SDLogListDispPortalCGIForm() Exception=" + ex.ToString());
							}
						}
						// Cancel leaves isFolderToBeChosenAgain true, so the folder dialog opens
						// again.
						if (result == 1)
						{
							if (MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_REPETITION_ERR, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel, MessageBoxOptions.None) == MessageBoxResult.OK)
							{
								for (int i = 0; i < selectFileList.Count; i++)
								{
									DownloadFileInfo downloadFileInfo = new DownloadFileInfo {
										EquipmentID = imageInfo.equipmentID,
										DirPath = dialog.SelectedPath,
										DownloadFileName = selectFileList[i],
										SaveFileName = selectFileList[i],
										RecorderName = "",
										CameraName = imageInfo.cameraName,
										FormatType = 1,
										ASR500AudioError = false
									};
									downloadFileInfoList.Add(downloadFileInfo);
								}
								// The operation log entry is written before queueing, and the
								// remembered folder is updated only after queueing.
								OperationLogWriter.Write("OPE_LOG_SD_DOWNLOAD_START", imageInfo.equipmentID, imageInfo.cameraID, "OPE_LOG_FORMNAME_MAIN");
								this.DownloadQueueing(downloadFileInfoList, false, false, false, downloadList, uid);
								this._downloadSelectedPath = dialog.SelectedPath;
								isFolderToBeChosenAgain = false;
							}
						}
						else
						{
							if (result == -1)
							{
								MessageBox.Show(MainAPResource.BURN_FAILES, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.No, MessageBoxOptions.None);
								break;
							}
							for (int i = 0; i < selectFileList.Count; i++)
							{
								DownloadFileInfo downloadFileInfo = new DownloadFileInfo {
									EquipmentID = imageInfo.equipmentID,
									DirPath = dialog.SelectedPath,
									DownloadFileName = selectFileList[i],
									SaveFileName = selectFileList[i],
									RecorderName = "",
									CameraName = imageInfo.cameraName,
									FormatType = 1,
									ASR500AudioError = false
								};
								downloadFileInfoList.Add(downloadFileInfo);
							}
							OperationLogWriter.Write("OPE_LOG_SD_DOWNLOAD_START", imageInfo.equipmentID, imageInfo.cameraID, "OPE_LOG_FORMNAME_MAIN");
							this.DownloadQueueing(downloadFileInfoList, false, false, false, downloadList, uid);
							this._downloadSelectedPath = dialog.SelectedPath;
							isFolderToBeChosenAgain = false;
						}
					}
					else
					{
						isFolderToBeChosenAgain = false;
					}
				}
				else
				{
					isFolderToBeChosenAgain = false;
				}
				dialog.Dispose();
			}
			return downloadResult;
		}

		/// <summary>
		/// Collects every log entry whose AlarmDate text equals the row's time exactly, so several
		/// matches add several entries; sdslot holds the device value as text. Always returns 0.
		/// </summary>
		private int GetDownloadFileID(string dispAlarmtime, int mode, List<LogListInfo> logAllListInfo, ref Collection<string> SelectFileList, ref Collection<SDDownloadInfo> downloadList)
		{
			APLog.Print("MainAp", APLog.LogLevel.TRACE, "SDLogListDispPortalCGIForm.GetDownloadFileID()");
			int result = 0;
			foreach (LogListInfo info in logAllListInfo)
			{
				if (dispAlarmtime == info.AlarmDate)
				{
					SelectFileList.Add(dispAlarmtime);
					SDDownloadInfo item = new SDDownloadInfo();
					item.type = info.SendCGIAlarmType;
					item.sDate = info.RecStartDate;
					item.sdslot = info.sdDevice.ToString();
					downloadList.Add(item);
				}
			}
			return result;
		}

		/// <summary>
		/// dlProcType 0 uses the SD card operation command together with the FTP file list, and any
		/// other value uses the CGI command and asks the camera for MP4 lists. The folder, conflict
		/// and queueing steps follow NewSDDownloadProcess, except that files are saved under the
		/// part after the last "/" and no SD list is passed. Returns the MP4 listing error, or 0 if
		/// there is none.
		/// </summary>
		public int OldSDDownloadProcess(DataGrid dgvAlarm, List<LogListInfo> logAllListInfo, List<FoFtpFileListInfoDisp> fFtpFileList, ImageInfo imageInfo, bool stream2, int lastSearchType, int dlProcType)
		{
			int errorCode = 0;
			bool isFolderToBeChosenAgain = true;
			ICameraFtpDownload controller = null;
			ICameraFtpDownload cgiDownload = null;
			string uid = "";
			while (isFolderToBeChosenAgain)
			{
				System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
				dialog.Description = MainAPResource.MF_ETC_FTPDOWNLOAD_FOLDER;
				dialog.SelectedPath = this._downloadSelectedPath;
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					Collection<string> selectFileList = new Collection<string>();
					if (dlProcType == 0)
					{
						CommandInfo command = EquipmentManager.Instance.QueryCommand(imageInfo.equipmentID, COMMAND_TYPE_CAMERA_SDDOWNLOAD, null);
						if (0 == command.CommandStatus)
						{
							try
							{
								controller = (ICameraFtpDownload) command.Command;
							}
							catch (Exception ex)
							{
								APLog.Print("SDLogListDispForm", APLog.LogLevel.TRACE, "SDLogListDispForm() Exception=" + ex.ToString());
							}
						}
					}
					else
					{
						CommandInfo command = EquipmentManager.Instance.QueryCommand(imageInfo.equipmentID, COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD, null);
						if (0 == command.CommandStatus)
						{
							try
							{
								cgiDownload = (ICameraFtpDownload) command.Command;
							}
							catch (Exception exception)
							{
								APLog.Print("SDLogListDispForm", APLog.LogLevel.TRACE, "SDLogListDispForm() Exception=" + exception.ToString());
							}
						}
					}
					if (dlProcType == 0)
					{
						this.GetSelectFileList(dgvAlarm, fFtpFileList, ref selectFileList);
					}
					else
					{
						// A non-zero error ends the whole process at once, without queueing
						// anything.
						errorCode = this.GetSelectFileList_S2_Amba(cgiDownload, dgvAlarm, logAllListInfo, imageInfo, stream2, lastSearchType, ref selectFileList);
						if (errorCode != 0)
						{
							break;
						}
					}
					if (selectFileList.Count > 0)
					{
						Collection<string> fileNames = new Collection<string>();
						List<DownloadFileInfo> downloadFileInfoList = new List<DownloadFileInfo>();
						int startIndex = -1;
						string fileName = string.Empty;
						for (int i = 0; i < selectFileList.Count; i++)
						{
							if (selectFileList[i].Contains("/"))
							{
								startIndex = selectFileList[i].LastIndexOf("/") + 1;
								fileName = selectFileList[i].Substring(startIndex, selectFileList[i].Length - startIndex);
								fileNames.Add(fileName);
							}
							else
							{
								fileNames.Add(selectFileList[i]);
							}
						}
						int result = 0;
						if (dlProcType == 0)
						{
							// The controller may still be null at this point if the command status
							// was non-zero or the cast failed. Then result stays 0 and the files are
							// queued without the folder check.
							if (controller != null)
							{
								result = controller.CheckFileNameINFolder(fileNames, dialog.SelectedPath);
								uid = controller.Uid;
							}
						}
						else
						{
							result = cgiDownload.CheckFileNameINFolder(fileNames, dialog.SelectedPath);
							uid = cgiDownload.Uid;
						}
						if (result == 1)
						{
							if (MessageBox.Show(MainAPResource.MF_MSG_DOWNLOAD_REPETITION_ERR, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel, MessageBoxOptions.None) == MessageBoxResult.OK)
							{
								for (int i = 0; i < selectFileList.Count; i++)
								{
									// The download name keeps the full path, while the save name
									// is only its last segment.
									DownloadFileInfo info = new DownloadFileInfo {
										EquipmentID = imageInfo.equipmentID,
										DirPath = dialog.SelectedPath,
										DownloadFileName = selectFileList[i],
										SaveFileName = fileNames[i],
										RecorderName = "",
										CameraName = imageInfo.cameraName,
										FormatType = 1,
										ASR500AudioError = false
									};
									downloadFileInfoList.Add(info);
								}
								OperationLogWriter.Write("OPE_LOG_SD_DOWNLOAD_START", imageInfo.equipmentID, imageInfo.cameraID, "OPE_LOG_FORMNAME_MAIN");
								this.DownloadQueueing(downloadFileInfoList, false, false, false, null, uid);
								this._downloadSelectedPath = dialog.SelectedPath;
								isFolderToBeChosenAgain = false;
							}
						}
						else
						{
							if (result == -1)
							{
								MessageBox.Show(MainAPResource.BURN_FAILES, MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.No, MessageBoxOptions.None);
								break;
							}
							for (int i = 0; i < selectFileList.Count; i++)
							{
								DownloadFileInfo downloadFileInfo = new DownloadFileInfo {
									EquipmentID = imageInfo.equipmentID,
									DirPath = dialog.SelectedPath,
									DownloadFileName = selectFileList[i],
									SaveFileName = fileNames[i],
									RecorderName = "",
									CameraName = imageInfo.cameraName,
									FormatType = 1,
									ASR500AudioError = false
								};
								downloadFileInfoList.Add(downloadFileInfo);
							}
							OperationLogWriter.Write("OPE_LOG_SD_DOWNLOAD_START", imageInfo.equipmentID, imageInfo.cameraID, "OPE_LOG_FORMNAME_MAIN");
							this.DownloadQueueing(downloadFileInfoList, false, false, false, null, uid);
							this._downloadSelectedPath = dialog.SelectedPath;
							isFolderToBeChosenAgain = false;
						}
					}
					else
					{
						isFolderToBeChosenAgain = false;
					}
				}
				else
				{
					isFolderToBeChosenAgain = false;
				}
				dialog.Dispose();
			}
			return errorCode;
		}

		/// <summary>
		/// Collects the paths of FTP list entries whose alarm time equals a checked row's time.
		/// Both texts are parsed with the invariant culture first, so different spellings of the
		/// same instant match. Each path is added once. SelectFileList is replaced only when
		/// something matched; otherwise the caller's list stays as it was.
		/// </summary>
		private void GetSelectFileList(DataGrid dgvAlarm, List<FoFtpFileListInfoDisp> fFtpFileList, ref Collection<string> SelectFileList)
		{
			Collection<string> filePaths = new Collection<string>();
			List<string> alarmDates = new List<string>();
			int rowIndex = 0;
			while (rowIndex < dgvAlarm.Items.Count)
			{
				sdlogfile logFile = (sdlogfile) dgvAlarm.Items[rowIndex];
				if (logFile.check)
				{
					alarmDates.Add(logFile.TimeDate);
				}
				rowIndex++;
			}
			foreach (string imageDate in alarmDates)
			{
				foreach (FoFtpFileListInfoDisp info in fFtpFileList)
				{
					DateTime imageTime = DateTime.Parse(imageDate, CultureInfo.InvariantCulture);
					DateTime alarmTime = DateTime.Parse(info.cAlarmDate, CultureInfo.InvariantCulture);
					if ((imageTime == alarmTime) && !filePaths.Contains(info.cFilePath))
					{
						filePaths.Add(info.cFilePath);
					}
				}
			}
			if (filePaths.Count != 0)
			{
				SelectFileList = filePaths;
			}
		}

		/// <summary>
		/// For each checked row, every log entry with the same AlarmDate is queried in pages for
		/// its MP4 records between RecStartDate and RecEndDate. Returns the first non-zero camera
		/// error, or 0.
		/// </summary>
		private int GetSelectFileList_S2_Amba(ICameraFtpDownload httpDownLoadComponent, DataGrid dgvAlarm, List<LogListInfo> logAllListInfo, ImageInfo imageInfo, bool stream2, int lastSearchType, ref Collection<string> SelectFileList)
		{
			int errorCode = 0;
			Collection<string> filePaths = new Collection<string>();
			List<string> alarmDates = new List<string>();
			int streamnum = SEARCH_NUM;
			bool isConnectFailed = false;
			for (int i = 0; i < dgvAlarm.Items.Count; i++)
			{
				sdlogfile logFile = (sdlogfile) dgvAlarm.Items[i];
				if (logFile.check)
				{
					alarmDates.Add(logFile.TimeDate);
				}
			}
			foreach (string alarmDate in alarmDates)
			{
				foreach (LogListInfo logInfo in logAllListInfo)
				{
					if (alarmDate == logInfo.AlarmDate)
					{
						streamnum = SEARCH_NUM;
						GetMp4ListInfoCommon info = new GetMp4ListInfoCommon();
						info.LatestRecording = logInfo.RecStartDate;
						// A page with exactly SEARCH_NUM (100) streams may be followed by more, so
						// the query repeats; a shorter page ends the loop. Each query starts from
						// info.LatestRecording.
						while (streamnum == SEARCH_NUM)
						{
							try
							{
								bool isListed = httpDownLoadComponent.getMp4List(info.LatestRecording, logInfo.RecEndDate, stream2, ref info);
								streamnum = info.StreamNum;
								// A non-zero Error from the camera stops all further queries and
								// is returned.
								if (info.Error != 0)
								{
									errorCode = info.Error;
									break;
								}
								if (isListed)
								{
									string dataFrom = "";
									string dataTo = "";
									string dst = "";
									string filePath = "";
									string eventType = "";
									for (int index = 0; index < info.StreamNum; index++)
									{
										info.GetRecord(index, ref dataFrom, ref dataTo, ref dst, ref filePath, ref eventType);
										if (!filePaths.Contains(filePath))
										{
											// lastSearchType 0 keeps all records, 2 keeps only
											// "MN/SC" records, and 1 keeps only the others; any
											// other value keeps none. Paths already collected are
											// skipped.
											if (eventType == "MN/SC")
											{
												if ((lastSearchType == 0) || (lastSearchType == 2))
												{
													filePaths.Add(filePath);
												}
											}
											else if ((lastSearchType == 0) || (lastSearchType == 1))
											{
												filePaths.Add(filePath);
											}
										}
									}
								}
								if (errorCode != 0)
								{
									break;
								}
							}
							catch (Exception)
							{
								// Any exception counts as a connection failure: the message is
								// shown once, all loops end, and errorCode is returned as it was.
								isConnectFailed = true;
								break;
							}
						}
					}
					if (isConnectFailed)
					{
						MessageBox.Show(MainAPResource.MF_MSG_SD_RECORD_CONNECT_ERR, MainAPResource.MF_MSG_SD_RECORD_LIST_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
						break;
					}
				}
				if ((errorCode != 0) || isConnectFailed)
				{
					break;
				}
			}
			if (filePaths.Count != 0)
			{
				SelectFileList = filePaths;
			}
			return errorCode;
		}

		public double DownloadQueueDisplayScale
		{
			get
			{
				return this._downloadQueueDisplayScale;
			}
			set
			{
				// Values are compared in truncated whole percent: 1.0 and 1.004 both give 100 and
				// change nothing, while 1.25 gives 125. Only a changed value is stored and sent.
				int oldValue = (int) Math.Truncate(100.0 * this._downloadQueueDisplayScale);
				int downloadQueueDisplayScaleInt = (int) Math.Truncate(100.0 * value);
				if (oldValue != downloadQueueDisplayScaleInt)
				{
					this._downloadQueueDisplayScale = value;
					// The notification runs on a background task that receives the percent as its
					// state, so the caller does not wait. The task connects first when the server
					// exists and no connection is open, and does nothing when there is no server.
					Task.Factory.StartNew(state =>
					{
						int scale = (int) state;
						if (DownloadQueueClientWcfCtrl.Instance.IsExistServer)
						{
							if (!DownloadQueueClientWcfCtrl.Instance.IsConnected)
							{
								DownloadQueueClientWcfCtrl.Instance.Connect(scale);
							}
							DownloadQueueClientWcfCtrl.Instance.SvDisplaySizeNty(scale);
						}
					}, downloadQueueDisplayScaleInt);
				}
			}
		}
	}
}
