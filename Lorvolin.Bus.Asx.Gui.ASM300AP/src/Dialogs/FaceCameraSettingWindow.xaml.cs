/*
 * Builds a dialog that lists, one tab per web server, the cameras of a selected recording server,
 * and lets the user edit each camera's name, catalog name, pan-tilt type and target camera. The
 * constructor groups cameras by matching their HttpPortNo to a server ID and numbers them 1, 2,
 * ... per server. It stores that number in FtpPortNo and files the matching-camera lists under it
 * in _dicMatchingCameras before calling GetTargetItem, which reads FtpPortNo to find them.
 * OkBtn_Click uses the same FtpPortNo key, plus IP address and channel ID, to pair each row with
 * its CameraModel. Only users whose AdminFlag is nonzero can save.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System.Text;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// FaceCameraSettingWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class FaceCameraSettingWindow : MetroWindow
    {
        #region メンバー宣言

        /// <summary>Camera List</summary>
        private Collection<EquipmentModel> _equipments;

        /// <summary>Camera List</summary>
        private SortedList<int, CameraModel> _cameraInfoList = new SortedList<int, CameraModel>();

        /// <summary>Matching Camera List</summary>
        private Dictionary<int, Collection<CameraModel>> _dicMatchingCameras = new Dictionary<int, Collection<CameraModel>>();

        /// <summary>SelectGetTypeIndexCamListDic</summary>
        private Dictionary<string, SortedList<int, CameraModel>> _selectGetTypeIndexCamListDic = new Dictionary<string, SortedList<int, CameraModel>>();
        #endregion

        #region 定数
        /// <summary>表示カメラ台数(ND300はｻｰﾊﾞｰあたり32台)</summary>
        private const int DISP_ND300_CAMERA_COUNT = 32;
        /// <summary>表示カメラ最大台数</summary>
        private readonly int DISP_MAX_CAMERA_COUNT = 200;

        /// <summary>連携カメラと判断する台数</summary>
        private const int BORDER_CAMERA_COUNT = 16;
        private const string CATALOG_NAME_OTHER = "other";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Constructor
        /// </summary>
        public FaceCameraSettingWindow()
        {
            // This form only loads the XAML; no tabs are added and _cameraInfoList stays empty, so
            // OK writes no camera edits.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eqModel">選択された録画サーバの機器情報</param>
        /// <param name="equipments">機器情報リスト</param>
        /// <param name="matchingCam">カメラ組み合わせ</param>
        /// <param name="svrInfo">WebServer情報リスト</param>
        public FaceCameraSettingWindow(EquipmentModel eqModel, Collection<EquipmentModel> equipments, Dictionary<int, Collection<CameraModel>> matchingCam, ServerNodeInfoData svrInfo)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentCameraSettingForm.MiddleItemEquipmentCameraSettingForm()");
            InitializeComponent();
            _equipments = equipments;

            // Per-server tabs are built only when there is at least one web server and at least
            // one camera; otherwise the else branch shows a single empty tab for the recording
            // server.
            if (svrInfo.Items.Count != 0 && eqModel.CameraList.Count != 0)
            {
                int maxCount;
                string maxCameraCount = FMServerDataManager.Instance.GetFMServerInfoFromEquipmets("MaxCameraConnection");
                // A setting that parses as an integer replaces the default of 200, which a
                // readonly field allows inside a constructor; a missing or non-numeric value keeps
                // 200.
                if (Int32.TryParse(maxCameraCount, out maxCount))
                {
                    DISP_MAX_CAMERA_COUNT = maxCount;
                }

                foreach (var server in svrInfo.Items)
                {
                    FaceServerViewModel faceSvrVm = new FaceServerViewModel();
                    // Channel numbers restart at 1 for each server, so two servers can each have a
                    // camera with CH 1.
                    var id = 1;

                    foreach (var cameras in eqModel.CameraList)
                    {
                        // A camera belongs to this server when its HttpPortNo holds the server's
                        // ID; a camera matching no server gets no row and keeps its old FtpPortNo.
                        if (cameras.Value.HttpPortNo == server.ID)
                        {
                            faceSvrVm.ServerIpAddress = server.IPAddress;
                            FaceCameraSettingViewModel faceCamSettingVm = new FaceCameraSettingViewModel();
                            faceCamSettingVm.CH = id;
                            // Writing CH into the shared CameraModel links the row to its data:
                            // GetTargetItem and OkBtn_Click both look up _dicMatchingCameras by
                            // FtpPortNo, so this must be set before GetTargetItem is called.
                            cameras.Value.FtpPortNo = id;
                            faceCamSettingVm.CameraName = cameras.Value.CameraName;
                            // The row shows the catalog name after conversion by
                            // NameChangeManager, and that converted text is what OK writes back
                            // into DispCatalogName.
                            faceCamSettingVm.DispCatalogName = NameChangeManager.Instance.GetAfterName(cameras.Value.DispCatalogName);
                            faceCamSettingVm.PantiltCmb = GetPantiltCmbItem(cameras.Value.PanTiltType);
                            faceCamSettingVm.PanTiltType = cameras.Value.PanTiltType;
                            faceCamSettingVm.IpAddress = cameras.Value.IPAddress;
                            faceCamSettingVm.ChannelId = cameras.Value.ChannelId;

                            // matchingCam is keyed by channel ID; the entry for this camera's
                            // ChannelId is filed again under CH so that lookups by FtpPortNo find
                            // it.
                            foreach (var camModel in matchingCam)
                            {
                                if (camModel.Key == faceCamSettingVm.ChannelId)
                                {
                                    // Keyed by CH, which restarts per server; a later server's
                                    // camera with the same CH replaces the entry.
                                    _dicMatchingCameras[faceCamSettingVm.CH] = camModel.Value;
                                }
                            }

                            // target carries a view of the selectable cameras and the CameraId to
                            // preselect, so SelectedTargetValue holds a camera ID, not a row
                            // position.
                            var target = GetTargetItem(cameras.Value);
                            faceCamSettingVm.GetTarget = (System.Collections.IList)target.Dt;
                            faceCamSettingVm.SelectedTargetValue = (int)target.SelectedIndex;

                            faceSvrVm.Children.Add(faceCamSettingVm);
                            id = id + 1;
                        }
                    }

                    // A server with no cameras gets no tab.
                    if (faceSvrVm.Children.Count > 0)
                    {
                        tabCameraList.Items.Add(new FaceDialogInnerTabItemPart() { DataContext = faceSvrVm });
                    }
                }

                // The dialog keeps the caller's own SortedList, so the edits made in OkBtn_Click
                // change the CameraModel objects the caller passed in eqModel.
                _cameraInfoList = eqModel.CameraList;
            }
            else
            {
                // Without cameras, the caller's dictionary is kept as is, still keyed by channel
                // ID, and _cameraInfoList stays empty.
                _dicMatchingCameras = matchingCam;

                FaceServerViewModel faceSvrVm = new FaceServerViewModel();
                faceSvrVm.ServerIpAddress = eqModel.IPAddress;
                tabCameraList.Items.Add(new FaceDialogInnerTabItemPart() { DataContext = faceSvrVm });
            }
        }

        /// <summary>
        /// Get PantiltCmbItem
        /// </summary>
        /// <param name="panTiltType">パン・チルト種別</param>
        /// <returns>パン・チルト種別リスト</returns>
        private System.Data.DataTable GetPantiltCmbItem(int panTiltType)
        {
            // Builds a fixed list of pan-tilt choices for a combo box: Text is the localized label
            // and Value is the integer stored as PanTiltType. The rows are in display order, not
            // sorted by Value.
            System.Data.DataTable ret = new System.Data.DataTable();

            ret.Columns.Add("Text", typeof(string));
            ret.Columns.Add("Value", typeof(int));

            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_0, 1);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_8, 9);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_9, 10);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_10, 11);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_5, 6);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_7, 8);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_12, 13);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_11, 12);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_16, 17);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_17, 18);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_23, 24);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_24, 25);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_1, 2);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_3, 4);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_4, 5);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_25, 19);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_19, 20);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_199, 200);
            ret.Rows.Add(SettingMessageResource.EQP_CTL_PANTILTTYPE_200, 201);

            return ret;
        }
        #endregion

        #region イベント ハンドラー

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">ルーティング イベント情報。</param>
        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentCameraSettingForm.btnOk_Click()");
            UserDataModel userData = null;
            // userData is filled through the ref argument for the logged-on user's sequence
            // number.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);

            // An AdminFlag of 0 shows a message and returns before any edit is copied, so the
            // dialog stays open and DialogResult is not set.
            if (userData.AdminFlag == 0)
            {
                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_NO_ORDER, SettingMessageResource.COM_MSG_CAPTION_SET, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            Collection<CameraModel> lstMatchingCameras;
            // Every row of every tab is compared against every camera in _cameraInfoList. A
            // CameraModel is updated only when it has a non-empty matching list under its
            // FtpPortNo and its IP address and channel ID equal the row's. A camera without a
            // matching list therefore keeps its old name, catalog name and pan-tilt type even if
            // they were edited.
            foreach (TabItem tabTemp in tabCameraList.Items)
            {
                foreach (FaceCameraSettingViewModel cameraTemp in (tabTemp.DataContext as FaceServerViewModel).Children)
                {
                    foreach (KeyValuePair<int, CameraModel> dicCameraTemp in _cameraInfoList)
                    {
                        // The lookup key is the per-server CH stored in FtpPortNo, the same key
                        // _dicMatchingCameras uses.
                        _dicMatchingCameras.TryGetValue(dicCameraTemp.Value.FtpPortNo, out lstMatchingCameras);

                        // TryGetValue leaves lstMatchingCameras null when the key is absent, which
                        // is why null is checked before Count.
                        if (lstMatchingCameras != null && lstMatchingCameras.Count != 0 && dicCameraTemp.Value.IPAddress == cameraTemp.IpAddress && dicCameraTemp.Value.ChannelId == cameraTemp.ChannelId)
                        {
                            // CameraId takes the value of the chosen target, which GetTargetItem
                            // filled from the matching camera's CameraId.
                            dicCameraTemp.Value.CameraId = cameraTemp.SelectedTargetValue;
                            dicCameraTemp.Value.CameraName = cameraTemp.CameraName;
                            dicCameraTemp.Value.DispCatalogName = cameraTemp.DispCatalogName;
                            dicCameraTemp.Value.PanTiltType = cameraTemp.PanTiltType;

                        }


                    }

                }
            }

            // Setting DialogResult tells the caller of ShowDialog that the edits were applied.
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Create SelectTarget Items
        /// </summary>
        /// <param name="camInfo">camera info</param>
        /// <returns>ターゲットリスト</returns>
        private dynamic GetTargetItem(CameraModel camInfo)
        {
            StringBuilder buff;
            Collection<CameraModel> lstMatchingCameras = new Collection<CameraModel>();

            // The choices come from the matching-camera list filed under camInfo.FtpPortNo; an
            // absent key is treated as an empty list.
            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("Display", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentCameraSettingForm.SetGetTargetItem()");

            if (!_dicMatchingCameras.TryGetValue(camInfo.FtpPortNo, out lstMatchingCameras))
            {
                lstMatchingCameras = new Collection<CameraModel>();
            }
            List<string> selectItems = new List<string>();
            int selectedIndex = 0;
            var idx = 0;

            // An equipment with the same EquipmentId whose EquipmentType is not 0 ends the inner
            // loop, so a matching camera on such equipment adds no row from that point.
            foreach (CameraModel matchCam in lstMatchingCameras)
            {
                foreach (EquipmentModel equip in _equipments)
                {
                    if (matchCam.EquipmentId == equip.EquipmentId)
                    {
                        if (equip.EquipmentType != 0)
                        {
                            break;
                        }

                        // For example, two matching cameras on equipment named Cam with channel
                        // IDs 1 and 2 appear as "Cam / ch:1" and "Cam / ch:2", while a lone
                        // matching camera appears as just "Cam"; the count includes cameras that
                        // were skipped.
                        buff = new StringBuilder();
                        buff.Append(equip.EquipmentName);

                        // Add channel ID (only when there are 2 or more cameras in case of multiple channel camera)
                        if (lstMatchingCameras.Count > 1)
                        {
                            buff.Append(" / ch:");
                            buff.Append(matchCam.ChannelId);
                        }

                        selectItems.Add(buff.ToString());
                        dt.Rows.Add(buff.ToString(), matchCam.CameraId);

                        // selectedIndex ends up as the CameraId of the matching camera whose
                        // CameraId equals this camera's, or 0 when none does; it is a CameraId,
                        // not a row position.
                        if (camInfo.CameraId == matchCam.CameraId)
                        {
                            selectedIndex = matchCam.CameraId;
                        }

                        idx++;
                    }
                }
            }

            // With no rows, the list gets a single "--" placeholder; idx is still 0 then, so its
            // value is 0.
            if (dt.Rows.Count == 0)
            {
                dt.Rows.Add("--", idx);
            }

            // IListSource.GetList on a DataTable returns its default DataView, which the
            // constructor casts to IList; returning the anonymous object as dynamic lets the
            // caller read Dt and SelectedIndex by name.
            dynamic target = new { Dt = ((System.ComponentModel.IListSource)dt).GetList(), SelectedIndex = selectedIndex };

            return target;
        }

        /// <summary>
        /// Create SelectTarget Items
        /// </summary>
        private void CreateSelectItems()
        {
        }
        #endregion
    }
}
