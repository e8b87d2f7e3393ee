using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	public partial class MainForm_4K : Form
    {
        private void EquipmentsLive(int cameraId, int cameraCh, int equipmentId, string equipmentName, int equipmentType, string cameraName)
        {
            APLog.Print("MainForm", APLog.LogLevel.LOG_APP_FUNC, "EquipmentsLive()");
            _cu950ControllerEventManager.DisposeDataMode = true;
            StopControlTimer();
            try {
                base.Cursor = Cursors.WaitCursor;

                //録画再生操作テーブルの情報停止＋設定も実施
                StopImageAreaReportEntry();

                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                _lastGroupID = 0;

                //  「音声ボタン」「拡大ボタン」が押されていれば，押されていない状態に戻す。
                if (cameraControlPanelPage == 2 | cameraControlPanelPage == 3) {
                    picMicReturn_MouseClick(null,null);
                }

                // image area were paused.
                if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue) {
                    //Timerの必要はなし
                    tmrStatus.Enabled = false;
                    allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                    allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);
                }

                string iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, "IconType");
                string message;
                int areaId = 0;
                int imageMode = 0;
                int areaEquipmentId = 0;
                int areaCameraId = 0;

                if (mnuOneDisplayMode.CheckState == CheckState.Checked)
                {
                    imageMode = 1;
                    areaEquipmentId = equipmentId;
                    areaCameraId = cameraId;
                    areaId = 0;
                    _selectArea = 0;
                    message = imageMode.ToString();
                    message = message + "," + areaId.ToString();
                    message = message + "," + areaEquipmentId.ToString();
                    message = message + "," + areaCameraId.ToString();
                    message = message + ",";
                    message = message ?? "";
    //画像を消して、停止させる

                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

                    _areaMode = ImageAreaUC.AreaModeType.OneMode;
                    ChangeRaiseNumberOfArea(_areaMode);
                    liveMainFormIP_resize();
                    allIP_SendMessageString(WMP_CAM_SELECT_0, message);
                    for (int cnt = 0; cnt <= 64 - 1; cnt++) {
                        if (cnt == areaId) {
                            Camera gsCamera = new Camera();
                            CameraModel gsCameraModel = null;
                            _areaInfo[cnt].imageInfo.equipmentID = areaEquipmentId;
                            _areaInfo[cnt].imageInfo.equipmentName = GetEquipmentName(areaEquipmentId);
                            _areaInfo[cnt].imageInfo.equipmentType = GetEquipmentType(areaEquipmentId);
                            _areaInfo[cnt].imageInfo.cameraID = areaCameraId;
                            _areaInfo[cnt].imageInfo.cameraCH = GetCameraCh(areaCameraId);
                            _areaInfo[cnt].imageInfo.cameraName = GetCameraName(areaCameraId);
                            _areaInfo[cnt].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[cnt].imageInfo.additionImageInfo.alarmMessage = "";
                            _areaInfo[cnt].imageInfo.getTarget = 0;
                            if (areaEquipmentId == 0) {
                                _areaInfo[cnt].imageInfo.iconType = "";
                            } else {
                                _areaInfo[cnt].imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(areaEquipmentId, "IconType");
                                if (gsCamera.GetCameraInfo(_areaInfo[cnt].imageInfo.cameraID, out gsCameraModel) == 0) {
                                    _areaInfo[cnt].imageInfo.getTarget = gsCameraModel.GetTarget;
                                }
                            }

                            gsCamera.Dispose();
                            gsCamera = null;
                        } else {
                            _areaInfo[cnt].imageInfo.equipmentID = 0;
                            _areaInfo[cnt].imageInfo.equipmentName = "";
                            _areaInfo[cnt].imageInfo.equipmentType = 0;
                            _areaInfo[cnt].imageInfo.cameraID = 0;
                            _areaInfo[cnt].imageInfo.cameraCH = 0;
                            _areaInfo[cnt].imageInfo.cameraName = "";
                            _areaInfo[cnt].imageInfo.type = COMMAND_TYPE_LIVE;
                            _areaInfo[cnt].imageInfo.additionImageInfo.alarmMessage = "";
                            _areaInfo[cnt].imageInfo.iconType = "";
                            _areaInfo[cnt].imageInfo.getTarget = 0;
                        }
                    }
                    if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue) {
                        PlayContinue(equipmentId);
                    } else {
                        _playState = ImageAreaUC.PlayStateType.Live;
                    }

                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

                    _singleAreaMode = false;

                } else if (_playState == ImageAreaUC.PlayStateType.Live || _areaInfo[_selectArea].imageInfo.cameraID != cameraId && SettingData.Instance.PlayContiniue)
                {
                    string AreaInfo = "";
                    areaEquipmentId = equipmentId;
                    areaCameraId = cameraId;
                    if (_singleAreaMode)
                    {
                        for (int Icnt = 0; Icnt <= 64 - 1; Icnt++)
                        {
                            if (_areaInfo[Icnt].imageInfo.cameraID == areaCameraId)
                            {
                                _areaInfo[Icnt].imageInfo.equipmentID = 0;
                                _areaInfo[Icnt].imageInfo.equipmentName = "";
                                _areaInfo[Icnt].imageInfo.equipmentType = 0;
                                _areaInfo[Icnt].imageInfo.cameraID = 0;
                                _areaInfo[Icnt].imageInfo.cameraCH = 0;
                                _areaInfo[Icnt].imageInfo.cameraName = "";
                                _areaInfo[Icnt].imageInfo.type = COMMAND_TYPE_LIVE;
                                _areaInfo[Icnt].imageInfo.additionImageInfo.alarmMessage = "";
                                _areaInfo[Icnt].imageInfo.iconType = "";
                                _areaInfo[Icnt].imageInfo.getTarget = 0;
                            }
                            if (Icnt == _selectArea)
                            {
                                Camera gsCamera = new Camera();
                                CameraModel gsCameraModel = null;
                                _areaInfo[Icnt].imageInfo.equipmentID = areaEquipmentId;
                                _areaInfo[Icnt].imageInfo.equipmentName = GetEquipmentName(areaEquipmentId);
                                _areaInfo[Icnt].imageInfo.equipmentType = GetEquipmentType(areaEquipmentId);
                                _areaInfo[Icnt].imageInfo.cameraID = areaCameraId;
                                _areaInfo[Icnt].imageInfo.cameraCH = GetCameraCh(areaCameraId);
                                _areaInfo[Icnt].imageInfo.cameraName = GetCameraName(areaCameraId);
                                _areaInfo[Icnt].imageInfo.type = COMMAND_TYPE_LIVE;
                                _areaInfo[Icnt].imageInfo.additionImageInfo.alarmMessage = "";
                                _areaInfo[Icnt].imageInfo.getTarget = 0;
                                if (areaEquipmentId == 0)
                                {
                                    _areaInfo[Icnt].imageInfo.iconType = "";
                                }
                                else
                                {
                                    _areaInfo[Icnt].imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(areaEquipmentId, "IconType");
                                    if (gsCamera.GetCameraInfo(_areaInfo[Icnt].imageInfo.cameraID, out gsCameraModel) == 0)
                                    {
                                        _areaInfo[Icnt].imageInfo.getTarget = gsCameraModel.GetTarget;
                                    }
                                }
                                gsCamera.Dispose();
                                gsCamera = null;
                            }
                        }
                        for (int Icnt = 0; Icnt <= 64 - 1; Icnt++)
                        {
                            if (Icnt == 0)
                            {
                                AreaInfo = AreaInfo + "Area" + Icnt.ToString("d2") + "ST:";
                                AreaInfo = AreaInfo + _areaInfo[_selectArea].width + ",";
                                AreaInfo = AreaInfo + _areaInfo[_selectArea].height + ",";
                                AreaInfo = AreaInfo + _areaInfo[_selectArea].locationX + ",";
                                AreaInfo = AreaInfo + _areaInfo[_selectArea].locationY + ",";
                                AreaInfo = AreaInfo + _areaInfo[_selectArea].imageInfo.equipmentID + ",";
                                AreaInfo = AreaInfo + _areaInfo[_selectArea].imageInfo.cameraID + ",";
                                AreaInfo = AreaInfo + _areaInfo[_selectArea].imageInfo.getTarget + ",";
                                AreaInfo = AreaInfo + _areaInfo[_selectArea].imageInfo.type + ",";
                                AreaInfo = AreaInfo + _areaInfo[_selectArea].imageInfo.additionImageInfo.alarmMessage;
                                AreaInfo = AreaInfo + ":Area" + Icnt.ToString("d2") + "ED";
                                AreaInfo = AreaInfo + "SelectArea:0:SelectArea";
                            }
                            else
                            {
                                AreaInfo = AreaInfo + "Area" + Icnt.ToString("d2") + "ST:";
                                AreaInfo = AreaInfo + "0,0,0,0,0,0,0,,";
                                AreaInfo = AreaInfo + ":Area" + Icnt.ToString("d2") + "ED";
                            }
                        }
                        AreaInfo = AreaInfo + "AreaMode:";
                        AreaInfo = AreaInfo + ((int)_areaMode);
                        AreaInfo = AreaInfo + ":AreaMode";

                        WaitMutex(m_MutexMessage, -1);
                        allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                        allIP_SendMessageString(WMP_IMAGE_INFO_SET, AreaInfo);
                        ReleaseMutex(m_MutexMessage);

                        if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue) {
                            PlayContinue(equipmentId);
                        } else {
                            _playState = ImageAreaUC.PlayStateType.Live;
                        }
                    }
                    else
                    {
                        for (int Icnt = 0; Icnt <= 64 - 1; Icnt++)
                        {
                            if (_areaInfo[Icnt].imageInfo.cameraID == areaCameraId)
                            {
                                string clearMessage = ((int)_areaMode) + "," + Icnt.ToString() + ",0,0,0";
                                allIP_SendMessageString(WMP_AREA_CLEAR, clearMessage);
                                _areaInfo[Icnt].imageInfo.equipmentID = 0;
                                _areaInfo[Icnt].imageInfo.equipmentName = "";
                                _areaInfo[Icnt].imageInfo.equipmentType = 0;
                                _areaInfo[Icnt].imageInfo.cameraID = 0;
                                _areaInfo[Icnt].imageInfo.cameraCH = 0;
                                _areaInfo[Icnt].imageInfo.cameraName = "";
                                _areaInfo[Icnt].imageInfo.type = COMMAND_TYPE_LIVE;
                                _areaInfo[Icnt].imageInfo.additionImageInfo.alarmMessage = "";
                                _areaInfo[Icnt].imageInfo.iconType = "";
                                _areaInfo[Icnt].imageInfo.getTarget = 0;
                            }
                        }
                        allIP_SendMessage(WM_MAIN_P_SELECT_POS, 0, IntPtr.Zero);
                        areaId = _selectArea;
                        message = imageMode.ToString();
                        message = message + "," + areaId.ToString();
                        message = message + "," + areaEquipmentId.ToString();
                        message = message + "," + areaCameraId.ToString();
                        message = message + ",";

                        allIP_SendMessageString(WMP_CAM_SELECT_1, message);
                        for (int Icnt = 0; Icnt <= 64 - 1; Icnt++)
                        {
                            if (Icnt == areaId)
                            {
                                Camera gsCamera = new Camera();
                                CameraModel gsCameraModel = null;
                                _areaInfo[Icnt].imageInfo.equipmentID = areaEquipmentId;
                                _areaInfo[Icnt].imageInfo.equipmentName = GetEquipmentName(areaEquipmentId);
                                _areaInfo[Icnt].imageInfo.equipmentType = GetEquipmentType(areaEquipmentId);
                                _areaInfo[Icnt].imageInfo.cameraID = areaCameraId;
                                _areaInfo[Icnt].imageInfo.cameraCH = GetCameraCh(areaCameraId);
                                _areaInfo[Icnt].imageInfo.cameraName = GetCameraName(areaCameraId);
                                _areaInfo[Icnt].imageInfo.type = COMMAND_TYPE_LIVE;
                                _areaInfo[Icnt].imageInfo.additionImageInfo.alarmMessage = "";
                                _areaInfo[Icnt].imageInfo.getTarget = 0;
                                if (areaEquipmentId == 0)
                                {
                                    _areaInfo[Icnt].imageInfo.iconType = "";
                                }
                                else
                                {
                                    _areaInfo[Icnt].imageInfo.iconType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(areaEquipmentId, "IconType");
                                    if (gsCamera.GetCameraInfo(_areaInfo[Icnt].imageInfo.cameraID, out gsCameraModel) == 0)
                                    {
                                        _areaInfo[Icnt].imageInfo.getTarget = gsCameraModel.GetTarget;
                                    }
                                }
                                gsCamera.Dispose();
                                gsCamera = null;
                            }
                        }
                        if (_playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue) {
                            PlayContinue(equipmentId);
                        } else {
                            _playState = ImageAreaUC.PlayStateType.Live;
                        }

                    }

                    popupMsgSendToBack();
                    allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
                    popupMsgBringToFront();
                }

                lblRecorderAndCamName.Text = GetEquipmentName(_areaInfo[_selectArea].imageInfo.equipmentID) + " " + GetCameraName(_areaInfo[_selectArea].imageInfo.cameraID);

                StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

            } catch {
                throw;
            } finally {
                if (tmrStatus.Enabled == false) {
                    tmrStatus.Enabled = true;
                }
                _cu950ControllerEventManager.DisposeDataMode = false;
                base.Cursor = Cursors.Default;
            }

        }

        private void ResetEquipmentTreeCameraIcon(int cameraId)
        {
            foreach (EventTreeControl.EventTreeNode Node in tvwEquipments.GetAllEventTreeNodes()) {
                if (ResetCameraIcon(Node, cameraId)) {
                    foreach (EventTreeControl.EventTreeNode Node2 in Node.ChildrenNodes) {
                        ResetCameraIcon(Node2, cameraId);
                    }
                    continue;
                }
                ChangeHierarchyNodeIcon((HierarchyEventNode)Node, GetEquipmentID(cameraId), cameraId, true);
            }
            foreach (EventTreeControl.EventTreeNode Node in tvwSearchRecorder.GetAllEventTreeNodes()) {
                if (ResetCameraIcon(Node, cameraId)) {
                    foreach (EventTreeControl.EventTreeNode Node2 in Node.ChildrenNodes) {
                        ResetCameraIcon(Node2, cameraId);
                    }
                    continue;
                }
                ChangeHierarchyNodeIcon((HierarchyEventNode)Node, GetEquipmentID(cameraId), cameraId, true);
            }
        }

        private bool ResetCameraIcon(EventTreeControl.EventTreeNode node, int cameraId)
        {
            int defaultImageIndex;
            int chkCameraId;
            if (node is EquipmentEventTreeNode)
            {
                defaultImageIndex = ((EquipmentEventTreeNode)node).ImageIndex;
                chkCameraId = ((EquipmentEventTreeNode)node).CameraId;
            }
            else
            {
                HierarchyEventNode Node = ((HierarchyEventNode)node);
                defaultImageIndex = Node.ImageIndex;
                if (Node.Tag is CameraModel)
                {
                    chkCameraId = ((CameraModel)Node.Tag).CameraId;
                }
                else
                {
                    return false;
                }
            }
            if (chkCameraId == cameraId)
            {
                int newImageIndex = IconManager.ChangeIconOK(defaultImageIndex);
                node.ImageIndex = newImageIndex;
                node.SelectedImageIndex = newImageIndex;
                node.Icon = GetIcon(newImageIndex, false);
            }
            return true;
        }

        //ブロー判定用の機器情報を取得する
        private void GetDisconnectedEquipment(out Collection<int> healthCheckNgEquipmentIdCollection, out Collection<int> disconnectedCameraIdCollection)
        {
            healthCheckNgEquipmentIdCollection = new Collection<int>();
            disconnectedCameraIdCollection = new Collection<int>();
            foreach (EventTreeControl.EventTreeNode Node in tvwEquipments.GetAllEventTreeNodes()) {
                int defaultImageIndex;
                int chkEquipmentId;
                if (Node is EquipmentEventTreeNode) {
                    EquipmentEventTreeNode parentNode = (EquipmentEventTreeNode)Node;
                    defaultImageIndex = parentNode.ImageIndex;
                    chkEquipmentId = parentNode.EquipmentId;
                    if (IconManager.CheckIconStatus(defaultImageIndex) == false) {
                        healthCheckNgEquipmentIdCollection.Add(chkEquipmentId);
                    }
                } else {
                    HierarchyEventNode parentNode = (HierarchyEventNode)Node;
                    defaultImageIndex = parentNode.ImageIndex;
                    CameraModel cam = parentNode.Tag as CameraModel;
                    if (cam != null) {
                        chkEquipmentId = cam.EquipmentId;
                        if (IconManager.CheckIconStatus(defaultImageIndex) == false) {
                            healthCheckNgEquipmentIdCollection.Add(chkEquipmentId);
                        }
                    }
                }
                foreach (EventTreeControl.EventTreeNode childNode in Node.ChildrenNodes) {
                    if (childNode is EquipmentEventTreeNode) {
                        EquipmentEventTreeNode Node2 = (EquipmentEventTreeNode)childNode;
                        //障害カメラ
                        if (IconManager.CheckIconStatus(childNode.ImageIndex) == false) {
                            disconnectedCameraIdCollection.Add(Node2.CameraId);
                        }
                    } else {
                        GetHealthNGCameraList((HierarchyEventNode)childNode, ref disconnectedCameraIdCollection);
                    }
                }
            }
            return;
        }

        private void DispDecoderForm(int equipmentId)
        {
            if (_flgDecoderControlForm) {
                return;
            }
            try {
                Cursor = Cursors.WaitCursor;
                _flgDecoderControlForm = true;
                Collection<int> healthCheckNgEquipmentIdCollection;
                Collection<int> disconnectedCameraIdCollection;

                GetDisconnectedEquipment(out healthCheckNgEquipmentIdCollection, out disconnectedCameraIdCollection);
                DecoderForm frmDecoder = new DecoderForm(equipmentId, healthCheckNgEquipmentIdCollection, disconnectedCameraIdCollection);
                //イベントを登録
                frmDecoder.FormClosed += DecoderControlFormClosedHandler;
                frmDecoder.Show(this);
            } catch {
                throw;
            } finally {
                Cursor = Cursors.Default;
            }

        }

        private void picSearchRecorder_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                try {
                    Cursor = Cursors.WaitCursor;
                    _lastSearchRecorderKey = txtSearchRecorder.Text;
                    SetSearchRecorderTree(_lastSearchRecorderKey);
                } catch {
                    throw;
                } finally {
                    Cursor = Cursors.Default;
                }

            }
        }

        private void txtSearchRecorder_TextChanged(object sender, System.EventArgs e)
        {
            txtSearchRecorder.TextChanged -= txtSearchRecorder_TextChanged;
            string searchKey = string.Empty;
            int cursolPosition = txtSearchRecorder.SelectionStart;

            for (int roopCounter = 0; roopCounter < txtSearchRecorder.Text.Length; roopCounter++) {
                string inputChar = txtSearchRecorder.Text.Substring(roopCounter, 1);
                CheckStringName strName = new CheckStringName(inputChar, 1, 1);
                if (strName.CheckInputData()) {
                    searchKey += strName.InputData;
                } else {
                    cursolPosition--;
                }
            }

            if (txtSearchRecorder.Text != searchKey) {
                txtSearchRecorder.Text = searchKey;
                if (cursolPosition <= txtSearchRecorder.Text.Length) {
                    txtSearchRecorder.SelectionStart = cursolPosition;
                }
            }
            txtSearchRecorder.TextChanged += txtSearchRecorder_TextChanged;
        }

        private void picSearchGroup_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                try {
                    Cursor = Cursors.WaitCursor;
                    SetSearchGroup(txtSearchGroup.Text);
                } catch {
                    throw;
                } finally {
                    Cursor = Cursors.Default;
                }
            }
        }

        private void txtSearchGroup_TextChanged(object sender, System.EventArgs e)
        {
            txtSearchGroup.TextChanged -= txtSearchGroup_TextChanged;
            string searchKey = string.Empty;
            int cursolPosition = txtSearchGroup.SelectionStart;

            for (int roopCounter = 0; roopCounter < txtSearchGroup.Text.Length; roopCounter++) {
                string inputChar = txtSearchGroup.Text.Substring(roopCounter, 1);
                CheckStringName strName = new CheckStringName(inputChar, 1, 1);
                if (strName.CheckInputData()) {
                    searchKey += strName.InputData;
                } else {
                    cursolPosition--;
                }
            }

            if (txtSearchGroup.Text != searchKey) {
                txtSearchGroup.Text = searchKey;
                if (cursolPosition <= txtSearchGroup.Text.Length) {
                    txtSearchGroup.SelectionStart = cursolPosition;
                }
            }
            txtSearchGroup.TextChanged += txtSearchGroup_TextChanged;
        }
        private const string COMMAND_TYPE_LIVE = "NW";

        public const int WMP_AREA_CLEAR = 69;
        public const int WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID = 125;
        public const int WMP_MAIN_P_SET_CROPPING_GROUP_ID = 142;
        public const int WM_MAIN_P_AREA_REFLESH = 2134;
        public const int WM_MAIN_P_AREA_IMAGEOFF = 2135;
        public const int WM_MAIN_P_AREA_IMAGEON = 2137;
        public const int WM_MAIN_P_SELECT_POS = 2098;
        public const int WM_MAIN_P_GET_PLAYTIME = 2120;
        public const int WM_MAIN_P_STOP_ALL_AREA = 2128;
        public const int WM_MAIN_P_PLAY_STATUS = 2154;

        private bool _flgDecoderControlForm = false;

        private Cu950ControllerEventManager_4K _cu950ControllerEventManager = null;

        //画面の状態
        private ImageAreaUC.AreaInfo[] _areaInfo;
        private ImageAreaUC.AreaModeType _areaMode;
        private bool _singleAreaMode;
        private string _lastSearchRecorderKey;

        //Application IDはない。Mutex
        private static System.Threading.Mutex m_MutexMessage = null;

        private int _lastGroupID;

        private TimeLineControl TLControl;
    }
}
