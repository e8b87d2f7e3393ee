/*
 * Rebuilds the whole image-area layout from the group the user left-clicks in the group list, then
 * hands that layout to the image processes. It first stops timers and reporting, and either
 * records the current equipment so playback can continue or ends playback. For each selected item
 * it fills all 64 `_areaInfo` slots from the group's per-layout arrays. It serializes them, with
 * the area mode and selected area, into one string sent under `m_MutexMessage`. The finally block
 * re-enables the status timer, clears `DisposeDataMode` and restores the cursor, even when a step
 * throws.
 */
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Runtime.CompilerServices;
using System;
using System.Windows.Forms;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
public partial class MainForm_4K : Form
{
/// <summary>
/// Clicks with any button other than the left one are ignored.
/// </summary>
private void lvwGroup_MouseClick(object sender, MouseEventArgs e)
{
if (e.Button == System.Windows.Forms.MouseButtons.Left)
{
APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.LOGLEVEL_INFO, "lvwGroup_MouseClick()");
try
{
int continueEquipmentId;
this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
// `DisposeDataMode` stays true for the whole rebuild and is reset to false in the finally block.
this._cu950ControllerEventManager.DisposeDataMode = true;
this.StopControlTimer();
this.StopImageAreaReportEntry();
// A value of 0 means there is no equipment to continue on. It stays 0 whenever the first branch
// below is not taken.
continueEquipmentId = 0;
// Playback can continue across the switch only when not live and the continue-play setting is on.
// The equipment of the currently selected area is kept in continueEquipmentId so PlayContinue can resume on it
// later.
if (this._playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
{
    // The status timer is switched off only on this path, but the finally block turns it back on
    // whenever it is off.
    this.tmrStatus.Enabled = false;
    continueEquipmentId = this._areaInfo[this._selectArea].imageInfo.equipmentID;
    // The play time and play status are requested before the images are turned off.
    this.allIP_SendMessage(MainForm_4K.WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
    this.allIP_SendMessage(MainForm_4K.WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);
    this.allIP_SendMessage(MainForm_4K.WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
    this.SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.SD_NOT_SEARCH);
}
else
{
    this.allIP_SendMessage(MainForm_4K.WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
    this.SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.SD_NOT_SEARCH);
    // Without continue-play, a non-live playback is stopped here and the status is read again.
    if (this._playState != ImageAreaUC.PlayStateType.Live)
    {
        this.StopPlay();
        this.GetStatus();
    }
}
// When the "GroupSearch" constant is 1, the selection is taken from `lvwSearchGroup` rather than
// `lvwGroup`.
ListView.SelectedListViewItemCollection view = this.lvwGroup.SelectedItems;
if(1 == Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("GroupSearch"))
{
view = this.lvwSearchGroup.SelectedItems;
}
foreach (ListViewItem item in view)
{
    // The cast requires every item to be a `GroupListItem`. Any other item throws, and the
    // exception is rethrown after the finally block runs.
    GroupListItem groupListItem = (GroupListItem)item;
    int screenCount = groupListItem.ScreenCount;
    // Audio extraction and cropping both receive the group sequence as text before the layout
    // changes.
    this.allIP_SendMessageString(MainForm_4K.WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, groupListItem.GroupSeq.ToString());
    this.allIP_SendMessageString(MainForm_4K.WMP_MAIN_P_SET_CROPPING_GROUP_ID, groupListItem.GroupSeq.ToString());
    this._lastGroupID = groupListItem.GroupSeq;
    // When the camera control panel is on page 2 or 3, it is closed through the mic-return
    // handler, called with null arguments.
    if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
    {
        this.picMicReturn_MouseClick(null, null);
    }
    this._areaMode = this.ScreenCntToAreaMode(groupListItem.ScreenCount);
    this.ChangeRaiseNumberOfArea(this._areaMode);
    this.liveMainFormIP_resize();
    int layoutNo = 0;
    string str = "";
    bool raise = false;
    int screenNumberForAreaNo = groupListItem.ScreenCount;
    // A three-screen group has two layouts, so the area numbering is looked up as `THREE_A_SCREEN`
    // or `THREE_B_SCREEN` depending on the mode just derived.
    if (screenNumberForAreaNo == 3)
    {
        if (this._areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
        {
            screenNumberForAreaNo = MainForm_4K.THREE_A_SCREEN;
        }
        else
        {
            screenNumberForAreaNo = MainForm_4K.THREE_B_SCREEN;
        }
    }
    int[] areaNoArray = this._screenComponent.GetAreaNo(screenNumberForAreaNo);
    // All 64 slots are visited, not only the group's screens, so slots outside the layout are
    // cleared instead of keeping the previous group's data.
    for (int i = 0; i < 64; i++)
    {
        CameraModel cameraModel;
        bool raiseArea = false;
        // -1 means slot i is not in the group's layout. When `raiseArea` is true, the data goes to
        // area `areaNoArray[layoutNo]` instead of slot i.
        layoutNo = this.fullAreaNoToGroupLayoutNo(groupListItem.ScreenCount, i, areaNoArray, out raiseArea);
        if (layoutNo != -1)
        {
            Lorvolin.Bus.Asx.Logic.AsDB.Camera camera = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();
            cameraModel = null;
            if (raiseArea)
            {
                this._areaInfo[areaNoArray[layoutNo]].imageInfo.equipmentID = groupListItem.EquipmentId[layoutNo];
                this._areaInfo[areaNoArray[layoutNo]].imageInfo.equipmentName = groupListItem.EquipmentName[layoutNo];
                this._areaInfo[areaNoArray[layoutNo]].imageInfo.equipmentType = groupListItem.EquipmentType[layoutNo];
                this._areaInfo[areaNoArray[layoutNo]].imageInfo.cameraID = groupListItem.CameraId[layoutNo];
                this._areaInfo[areaNoArray[layoutNo]].imageInfo.cameraCH = groupListItem.CameraCh[layoutNo];
                this._areaInfo[areaNoArray[layoutNo]].imageInfo.cameraName = groupListItem.CameraName[layoutNo];
                // `getTarget` defaults to audio-output-off and is replaced only when the camera
                // lookup returns 0.
                this._areaInfo[areaNoArray[layoutNo]].imageInfo.type = "NW";
                this._areaInfo[areaNoArray[layoutNo]].imageInfo.additionImageInfo.alarmMessage = "";
                this._areaInfo[areaNoArray[layoutNo]].imageInfo.getTarget = (byte)Lorvolin.Bus.Asx.Logic.AsDB.Camera.CameraGetTarget.AUDIO_OUTPUT_OFF;
                // Equipment id 0 marks an empty position, so there is no icon and no camera
                // lookup.
                if (groupListItem.EquipmentId[layoutNo] == 0)
                {
                    this._areaInfo[areaNoArray[layoutNo]].imageInfo.iconType = "";
                }
                else
                {
                    this._areaInfo[areaNoArray[layoutNo]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(groupListItem.EquipmentId[layoutNo], "IconType", null);
                    if (camera.GetCameraInfo(this._areaInfo[areaNoArray[layoutNo]].imageInfo.cameraID, out cameraModel) == 0)
                    {
                        this._areaInfo[areaNoArray[layoutNo]].imageInfo.getTarget = cameraModel.GetTarget;
                    }
                }
            }
            else
            {
                this._areaInfo[i].imageInfo.equipmentID = groupListItem.EquipmentId[layoutNo];
                this._areaInfo[i].imageInfo.equipmentName = groupListItem.EquipmentName[layoutNo];
                this._areaInfo[i].imageInfo.equipmentType = groupListItem.EquipmentType[layoutNo];
                this._areaInfo[i].imageInfo.cameraID = groupListItem.CameraId[layoutNo];
                this._areaInfo[i].imageInfo.cameraCH = groupListItem.CameraCh[layoutNo];
                this._areaInfo[i].imageInfo.cameraName = groupListItem.CameraName[layoutNo];
                this._areaInfo[i].imageInfo.type = "NW";
                this._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                this._areaInfo[i].imageInfo.getTarget = (byte)Lorvolin.Bus.Asx.Logic.AsDB.Camera.CameraGetTarget.AUDIO_OUTPUT_OFF;
                if (groupListItem.EquipmentId[layoutNo] == 0)
                {
                    this._areaInfo[i].imageInfo.iconType = "";
                }
                else
                {
                    this._areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(groupListItem.EquipmentId[layoutNo], "IconType", null);
                    if (camera.GetCameraInfo(this._areaInfo[i].imageInfo.cameraID, out cameraModel) == 0)
                    {
                        this._areaInfo[i].imageInfo.getTarget = cameraModel.GetTarget;
                    }
                }
            }
            // A new `Camera` is created and disposed for each slot that has a layout position.
            camera.Dispose();
            camera = null;
            // `raise` becomes true when any slot has nonzero equipment of type 0. It controls both
            // the 16-area fallback and `PlayContinue` below.
            if (groupListItem.EquipmentId[layoutNo] != 0 && groupListItem.EquipmentType[layoutNo] == 0)
            {
                raise = true;
            }
        }
        else
        {
            // A slot outside the layout has its size, position and image info zeroed or emptied.
            this._areaInfo[i].width = 0;
            this._areaInfo[i].height = 0;
            this._areaInfo[i].locationX = 0;
            this._areaInfo[i].locationY = 0;
            this._areaInfo[i].imageInfo.equipmentID = 0;
            this._areaInfo[i].imageInfo.equipmentName = "";
            this._areaInfo[i].imageInfo.equipmentType = 0;
            this._areaInfo[i].imageInfo.cameraID = 0;
            this._areaInfo[i].imageInfo.cameraCH = 0;
            this._areaInfo[i].imageInfo.cameraName = "";
            this._areaInfo[i].imageInfo.type = "";
            this._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
            this._areaInfo[i].imageInfo.iconType = "";
            this._areaInfo[i].imageInfo.getTarget = (byte)Lorvolin.Bus.Asx.Logic.AsDB.Camera.CameraGetTarget.AUDIO_OUTPUT_OFF;
        }
        // The slot that was actually written is serialized: area `areaNoArray[layoutNo]` for a
        // raised slot, otherwise slot i.
        if (!raiseArea)
        {
            str += this.imageInfoToString(i, this._areaInfo);
        }
        else
        {
            str += this.imageInfoToString(areaNoArray[layoutNo], this._areaInfo);
        }
    }
    // Modes with 25 or more areas fall back to 16 areas during non-live playback with
    // continue-play on. For example, a 36-screen group containing one type-0 equipment switches to
    // `SixteenMode` and is resized again.
    switch (this._areaMode)
    {
        case ImageAreaUC.AreaModeType.TwentyFiveMode:
        case ImageAreaUC.AreaModeType.ThirtySixMode:
        case ImageAreaUC.AreaModeType.FortyNineMode:
        case ImageAreaUC.AreaModeType.SixtyFourMode:
            if (this._playState != ImageAreaUC.PlayStateType.Live)
            {
                if (raise && SettingData.Instance.PlayContiniue)
                {
                    this._areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                    this.liveMainFormIP_resize();
                }
            }
            break;
    }
    // Each value in the string is wrapped as "Name:value:Name". For example, mode 4 appends
    // "AreaMode:4:AreaMode".
    str += "AreaMode:";
    str += ((int)this._areaMode).ToString();
    str += ":AreaMode";
    // Single-area mode always selects area 0. Other modes let `selectAreaNoCheck` adjust
    // `_selectArea` to suit the mode.
    if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
    {
        str += "SelectArea:0:SelectArea";
        this._selectArea = 0;
    }
    else
    {
        this._singleAreaMode = false;
        this.selectAreaNoCheck(this._areaMode, ref this._selectArea);
        str += "SelectArea:";
        str += this._selectArea.ToString();
        str += ":SelectArea";
    }
    // The wait has no timeout (-1). The stop-all message and the new image info are both sent
    // while the mutex is held.
    this.WaitMutex(MainForm_4K.m_MutexMessage, -1);
    this.allIP_SendMessage(MainForm_4K.WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
    this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, str);
    this.ReleaseMutex(MainForm_4K.m_MutexMessage);
    this.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);
    // The label shows the equipment and camera names of the area that is now selected.
    this.lblRecorderAndCamName.Text = this.GetEquipmentName(this._areaInfo[this._selectArea].imageInfo.equipmentID) + " " + this.GetCameraName(this._areaInfo[this._selectArea].imageInfo.cameraID);
    this.imageArea_AreaModeChange(this._areaMode);
    // The condition matches the 16-area downgrade above. PlayContinue resumes with the equipment
    // captured in continueEquipmentId before the switch.
    if (this._playState != ImageAreaUC.PlayStateType.Live && raise != false && SettingData.Instance.PlayContiniue)
    {
        this.PlayContinue(continueEquipmentId);
    }
    else
    {
        // When playback is not continued, the state becomes `Live`, so a click ends any playback.
        this._playState = ImageAreaUC.PlayStateType.Live;
    }
}
// The area refresh carries this process number and is sent while the popup message is behind the
// other windows.
this.popupMsgSendToBack();
this.allIP_SendMessage(MainForm_4K.WM_MAIN_P_AREA_REFLESH, this._procNumber, IntPtr.Zero);
this.popupMsgBringToFront();
this._singleAreaMode = false;

// The timeline range runs from one day before `DisplayDate` to one second before two days after
// it. If `DisplayDate` is midnight of day D, the range is D-1 00:00:00 to D+1 23:59:59.
this.StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
}
catch
{
// The exception is rethrown unchanged, after the finally block has run.
throw;
}
finally
{
// The timer is enabled whenever it is off, including on paths where this method never disabled it.
if (!this.tmrStatus.Enabled)
{
    this.tmrStatus.Enabled = true;
}
this._cu950ControllerEventManager.DisposeDataMode = false;
this.Cursor = System.Windows.Forms.Cursors.Default;
}
}
}

}
}
