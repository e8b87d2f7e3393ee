using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// The operation tab's buttons the markup names and no handler served (ASM300OperationContent.xaml):
    /// the download panel's download and file conversion, the toolbar's full screen, report entry,
    /// fish-eye and decoder; and the map tab's camera icon (MapContent.MapCameraMouseDown).
    /// </summary>
    public partial class OperationContent
    {
        /// <summary>
        /// ダウンロードボタン: the checked cameras of the download tree, from start to end, to the
        /// download queue (DownloadCommonControl.DownloadProcess).
        /// </summary>
        private void DownloadBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "DownloadBtn_Click()");
            OperationLogWriterLap("OPE_LOG_DOWNLOAD");
            _downloadCommonControl.DownloadProcess(DownloadTreeView,
                DLStartDatePicker, DLStartHourComboBox, DLStartMinComboBox, DLStartSecComboBox,
                DLEndDatePicker, DLEndHourComboBox, DLEndMinComboBox, DLEndSecComboBox,
                DLViewerCheckBox, DLAudioCheckBox, DLReservedSDCheckBox, DLFileNameChangeCheckBox, DLFormatTypeComboBox);
        }

        /// <summary>
        /// ファイル変換ボタン: the file conversion tool (constants.xml FileConversionName, 049 N3rConvertTool), one copy.
        /// </summary>
        private void FileConversionButton_Click(object sender, RoutedEventArgs e)
        {
            OperationLogWriterLap("OPE_LOG_FILE_CONVERSION");
            StartExternalApplication("FileConversionName", "FileConversionWaitTime", "FileConversionArguments", true);
        }

        /// <summary>
        /// 全画面ボタン: full screen on or off, as the viewer's full-screen request does it (the viewers
        /// are told over WCF, then the window follows).
        /// </summary>
        private void ToolbarFullScreen_Click(object sender, RoutedEventArgs e)
        {
            OperationLogWriterLap(_fullStatus ? "OPE_LOG_BACK_FULLSCREEN" : "OPE_LOG_DISP_FULL_SCREEN");
            ClFullScreenNtyEvent(new ClFullScreenNtyData { fullScreenFlg = !_fullStatus });
        }

        /// <summary>
        /// 帳票ボタン: the report entry form (one; brought to the front when open).
        /// </summary>
        private void ToolbarReporting_Click(object sender, RoutedEventArgs e)
        {
            if (_reportEntryForm != null && !_reportEntryForm.IsDisposed)
            {
                _reportEntryForm.Activate();
                return;
            }
            OperationLogWriterLap("OPE_LOG_DISP_REPORTING");
            _reportEntryForm = new ReportEntryForm(this);
            _reportEntryForm.FormClosed += (s, args) => { _reportEntryForm = null; };
            _reportEntryForm.Show();
        }

        /// <summary>
        /// 魚眼ボタン: the viewer checks whether the selected area shows fish-eye video and opens its
        /// fish-eye control (or tells why not).
        /// </summary>
        private void ToolbarFishEyeButton_Click(object sender, RoutedEventArgs e)
        {
            if (_commonData._judgeCroppingMode != -1)
            {
                return;
            }
            _liveIP_Assist.WcfCtl.FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType.Check, 0, 0);
        }

        /// <summary>
        /// デコーダボタン: the decoder form (one at a time), handed the equipment and cameras the device
        /// tree shows in error.
        /// </summary>
        private void ToolbarDecorder_Click(object sender, RoutedEventArgs e)
        {
            if (_flgDecoderControlForm)
            {
                return;
            }
            _flgDecoderControlForm = true;
            Collection<int> healthCheckNgEquipmentIdCollection = new Collection<int>();
            Collection<int> disconnectedCameraIdCollection = new Collection<int>();
            GetDisconnectedEquipment(DeviceTreeView.Items, healthCheckNgEquipmentIdCollection, disconnectedCameraIdCollection);
            _decoderForm = new DecoderForm(0, healthCheckNgEquipmentIdCollection, disconnectedCameraIdCollection);
            _decoderForm.FormClosed += (s, args) =>
            {
                _decoderForm = null;
                _flgDecoderControlForm = false;
            };
            _decoderForm.Show();
        }

        /// <summary>Equipment items in error (health check NG) and camera items in error (disconnected).</summary>
        private static void GetDisconnectedEquipment(ItemCollection items, Collection<int> healthCheckNgEquipmentIdCollection, Collection<int> disconnectedCameraIdCollection)
        {
            foreach (object item in items)
            {
                DeviceTreeViewItem device = item as DeviceTreeViewItem;
                if (device != null && device.IsError)
                {
                    if (device.CameraID == 0 && device.EquipmentID != 0)
                    {
                        healthCheckNgEquipmentIdCollection.Add(device.EquipmentID);
                    }
                    else if (device.CameraID != 0)
                    {
                        disconnectedCameraIdCollection.Add(device.CameraID);
                    }
                }
                TreeViewItem treeItem = item as TreeViewItem;
                if (treeItem != null)
                {
                    GetDisconnectedEquipment(treeItem.Items, healthCheckNgEquipmentIdCollection, disconnectedCameraIdCollection);
                }
            }
        }

        /// <summary>
        /// マップのカメラアイコン (MapContent.MapCameraMouseDown): live of that camera in the selected
        /// area, as the CU-950 camera key starts it.
        /// </summary>
        public void MapCameraLive(int equipmentID, int cameraID)
        {
            CameraModel camera = null;
            EquipmentModel equipment = null;
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraID, ref camera) != 0 || camera == null
                || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)CameraPartition.SearchType.live, cameraID)
                || ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref equipment) != 0 || equipment == null)
            {
                return;
            }
            _commonControl.SetDisplaySdPlayMode(Logic.Equipments.SdSearchStatus.None);
            _displayControl.EquipmentsLive(camera.CameraId, camera.ChannelId, equipment.EquipmentId, equipment.EquipmentName, equipment.EquipmentType, camera.CameraName);
        }
    }
}
